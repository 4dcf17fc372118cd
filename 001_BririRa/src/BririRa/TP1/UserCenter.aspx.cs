/*
 * Serves a signed-in user's account area as a user control. Page_Load sets the database connection
 * from application state and reads the site configuration and the full ad list, both cached in
 * Application. It signs the user in from a cookie when the session is empty, and redirects when no
 * user ends up in session. It then loads one child control chosen by the query string into the
 * placeholder, builds the ad and customer-service strings that the markup prints, and finally
 * checks the site state and license. The helper methods read the fields that Page_Load fills
 * (mConfigInf, mAdInfArr, mUserInf), so they depend on running after those assignments.
 */
#region
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
#endregion

namespace BririRa.TP1
{
    /// <summary>
    /// 用户中心 的摘要说明
	/// </summary>
    public class UserCenter : System.Web.UI.UserControl
    {
        /// <summary>
        /// 个人资料列表框
		/// </summary>
        protected System.Web.UI.WebControls.Panel PanBaseInf;

        /// <summary>
        /// 订单列表框
		/// </summary>
        protected System.Web.UI.WebControls.Panel PanOrderForm;

        /// <summary>
        /// 修改资料列表框
		/// </summary>
        protected System.Web.UI.WebControls.Panel PanEditInf;

        /// <summary>
        /// 商品收藏列表框
		/// </summary>
        protected System.Web.UI.WebControls.Panel PanCollection;

        /// <summary>
        /// 修改登录密码列表框
		/// </summary>
        protected System.Web.UI.WebControls.Panel PanChangePass;

        /// <summary>
        /// 漂浮广告信息
		/// </summary>
        protected string	strFlutterMsg;

        /// <summary>
        /// 对联广告信息
		/// </summary>
        protected string	strCoupletMsg;

        /// <summary>
        /// 轮换广告信息
		/// </summary>
        protected string	strRotatorMsg;

        /// <summary>
        /// 暂停广告信息
		/// </summary>
        protected string	strSuspendMsg;

        /// <summary>
        /// Html代码广告信息
		/// </summary>
        protected string	stradHtmlCodeMsg;

        /// <summary>
        /// 用戶信息
		/// </summary>
        protected DSStructon.clsMain.stUserInf mUserInf;

        /// <summary>
        /// 广告信息
		/// </summary>
        private DSStructon.clsMain.stadInf[] mAdInfArr;

        /// <summary>
        /// 配置信息
		/// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;

        /// <summary>
        /// 语言管理类
		/// </summary>
        protected LanguagesManage myLanguagesDeal;

        /// <summary>
        /// 是否为推荐者
		/// </summary>
        protected bool mblIsRecommender;

        /// <summary>
        /// 用戶等级,根据会员等级价格变动
		/// </summary>
        protected int mintUserGradeID;
        /// <summary>
        /// 左右栏 的摘要说明
		/// </summary>
        protected System.Web.UI.WebControls.Panel PanLeft1;

        /// <summary>
        /// Left 的摘要说明。
		/// </summary>
        protected Left Left1;

        /// <summary>
        /// 文件头标题
		/// </summary>
        protected System.Web.UI.WebControls.Label lbUserCenterTop;

        /// <summary>
        /// 占位符
		/// </summary>
        protected System.Web.UI.WebControls.PlaceHolder PHUserCenter;

        /// <summary>
        /// 系统公共处理类
		/// </summary>
        private DSLibrary.clsMain myMainDeal = new DSLibrary.clsMain();

        /// <summary>
        /// Nothing is initialised here; all per-request state is set in Page_Load, which runs after
        /// OnInit.
        /// </summary>
        public UserCenter()
        {
        }

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The connection string is read from application state on every load. If that entry is
			// absent, ToString is called on null, which throws, and the load stops here before
			// anything else runs.
			myMainDeal.Connection=Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTQ29ubmVjdGlvblN0cmluZw==")].ToString();	//設置數據庫連接串

			//****获取参数配置信息*****
			if(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTQ29uZmlnSW5mb3JtYXRpb24=")]==null)
			{
				// The first request that finds no cached configuration builds it from the database
				// and stores it in Application. Every later request in every session reuses that
				// value, so configuration changes in the database are not seen until this
				// Application entry is cleared.
				mConfigInf=myMainDeal.getConfigInf();
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTQ29uZmlnSW5mb3JtYXRpb24=")]=mConfigInf;
			}
			else
			{
				// The cached object is cast back to the configuration type; anything else stored
				// under the same key would make this cast throw.
				mConfigInf=(DSStructon.clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTQ29uZmlnSW5mb3JtYXRpb24=")];
			}
			
			// Cookie sign-in is tried only when all three conditions hold: the configured session
			// timeout is positive, no user is in session yet, and the request carries the cookie.
			// With a timeout of 0 the cookie is ignored, and a visitor without a session is
			// redirected below.
			if ((mConfigInf.SessionTimeOut>0) && (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")]==null)&&(HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAFUAcwBlAHIA")]!=null))
			{
				//如果使用cookie自動登錄，則先執行登錄程式，獲取 mUserInf 相關信息
				string strUserName=HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAFUAcwBlAHIA")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBOAGEAbQBlAA==")];
				// The user name and password both come from values inside the same cookie. Either
				// can be null if the cookie lacks that value, and both are passed to CheckUser as
				// they are.
				string strPassWord=HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAFUAcwBlAHIA")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAGEAcwBzAA==")];
			
				// The user record is loaded only after a successful check. On failure the session
				// stays empty and the redirect below takes over.
				if(myMainDeal.CheckUser(strUserName,strPassWord))	// 如果返回 true，則為操作成功
				{
					DSStructon.clsMain.stInParamter StructIN;
					StructIN=new DSStructon.clsMain.stInParamter();
				
					StructIN.intType=0;
					StructIN.strPar1=strUserName;
				
					mUserInf=myMainDeal.GetUserInf(StructIN);
					// The browse history is fetched by the numeric ID of the record just loaded,
					// so GetUserInf must run first.
					mUserInf.BrowseHisArr=myMainDeal.getBrowseHistory(mUserInf.intUserID);		//獲取用戶瀏覽歷史紀錄

                    // A product list already held in session takes priority over the cart saved
                    // with the account. Only when that list is absent does getBuyInf rebuild the
                    // list from the record's cart string.
                    if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")] != null)
					{
                        mUserInf.BuyInfArr = (DSStructon.clsMain.stProductInf[])Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")];
					}
					else
					{
                        mUserInf.BuyInfArr = this.getBuyInf(mUserInf);
					}

                    // The temporary session list is cleared once it has been merged, so a later
                    // cookie sign-in does not apply it again. Storing the record in session lets
                    // the checks below, and later requests, find the user without the cookie path.
                    Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")] = null;
					Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")]=mUserInf;
				}
			}
			
			// If the session is still empty here, neither an earlier sign-in nor the cookie path
			// succeeded, and the response is redirected.
			if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")]!=null)
			{
				mUserInf=(DSStructon.clsMain.stUserInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")];
			}
			else
			{
				Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAC4AYQBzAHAAeAA="));
			}

			// The session is read again to set the left panel visibility and the grade ID used for
			// member pricing; with no user the grade is 0. In that case showControl is called with
			// an empty module name and the method returns before the ads and license checks. Any
			// exception inside this block is swallowed and loading continues.
			try
			{
				if(Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")]!=null)
				{
					mUserInf=(DSStructon.clsMain.stUserInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")];
					PanLeft1.Visible=true;
					mintUserGradeID=mUserInf.intGradeID;
				}
				else
				{
					PanLeft1.Visible=false;
					mintUserGradeID=0;

					this.showControl("");
					return;
				}
			}
			catch
			{
			}

			if(Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VXNlckluZm8=")]!=null)
			{
				// IsRecommender is stored as an integer. Only the value 1 sets the flag; any other
				// value, including 0 or 2, clears it.
				if(mUserInf.IsRecommender==1)
				{
					mblIsRecommender=true;
				}
				else
				{
					mblIsRecommender=false;
				}
			}

			//*****获取所有广告信息****
			if(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTYWxsQWRJbmZvcg==")]==null)
			{
				// All ads are loaded once per application with query type 4 and cached. Every ad
				// getter below filters this single array through myMainDeal instead of querying
				// the database again, so a changed ad shows only after this Application entry is
				// reset.
				DSStructon.clsMain.stInParamter ST_In;
				ST_In=new DSStructon.clsMain.stInParamter();

				ST_In.intType=4;
				mAdInfArr=myMainDeal.getAlladInf(ST_In);
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTYWxsQWRJbmZvcg==")]=mAdInfArr;
			}
			else
			{
				mAdInfArr=(DSStructon.clsMain.stadInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTYWxsQWRJbmZvcg==")];
			}

			//****跳轉****
			string strModule=this.Page.Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bW9kdWxl")];
			// The module name comes straight from the query string and is null when the parameter
			// is missing. showControl maps it to one title and one child control.
			this.showControl(strModule);

			// These getters all read mAdInfArr, so they must run after it has been assigned above.
			// Their results are protected fields that the control's markup prints.
			strCoupletMsg=getstrCoupletInfo();
			strRotatorMsg=getstrRotatorInfo();
			strSuspendMsg=getstrSuspendInfo();
			strFlutterMsg=getstrFlutterInfo();
			stradHtmlCodeMsg=getadHtmlCodeMsg();

			// The customer-service code is appended to the floating-ad string rather than kept in
			// a field of its own, so markup that prints strFlutterMsg also prints this code. When
			// the code is empty nothing changes.
			strFlutterMsg+=getstrMyOnlineKFInfo();	//记录客服对象


			// The state and license check runs last, after the child control has been added. If
			// the check ends the response, the page never renders, and only the message written by
			// the check is sent.
			CheckWebLicense();
		}


        /// <summary>
        /// 显示模块
		/// </summary>
        private void showControl(string e)
        {
            // Lowercasing makes the match case-insensitive, so "ABC" and "abc" pick the same
            // branch. A null name is left unchanged, which avoids calling ToLower on null.
            if (e != null)
            {
                e = e.ToLower();
            }

            // The branches are tested in order and the first match wins. Each branch sets the
            // header label from the language resource and adds exactly one control to the
            // placeholder. Because the control is added dynamically, it must be added again on
            // every request, including postbacks, for its events and view state to work.
            if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBJAG4AZABlAHgA"));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBTAHQAYQB0AEkAbgBmAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwByAGQAZQByAGYAbwByAG0A"))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBPAHIAZABlAHIARgBvAHIAbQA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ALgBhAHMAYwB4AA==")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))
            {
                // This branch and the next use the same title key.
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAG8AbABsAGUAYwB0AGkAbwBuAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YwBvAGwAbABlAGMAdABpAG8AbgA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAG8AbABsAGUAYwB0AGkAbwBuAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZQBkAGkAdABpAG4AZgA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBCAGEAcwBlAEkAbgBmAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBFAGQAaQB0AEkAbgBmAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZQB4AGMAaABhAG4AZwBlAHAAbwBpAG4AdA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBFAHgAYwBoAGEAbgBnAGUAUABvAGkAbgB0AA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQB4AGMAaABhAG4AZwBlAFAAcgBlAHMAZQBuAHQAUABvAGkAbgB0AC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dgBvAHUAYwBoAGUAcgA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBWAG8AdQBjAGgAZQByAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBWAG8AdQBjAGgAZQByAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YwBoAGEAbgBnAGUAcABhAHMAcwA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAGgAYQBnAGUAUABhAHMAcwA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGgAYQBuAGcAZQBQAGEAcwBzAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBuAGMAZQBwAHQAaQBuAGYA"))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAHAAcgBlAHMAdABUAGUAeAB0AEYAdQBuAGQAUgBlAGMAbwByAGQA"));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBJAG0AcAByAGUAcwBlAHQASQBuAGYALgBhAHMAYwB4AA==")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cgBlAGMAbwBtAG0AZQBuAGQAZQByAA=="))
            {
                // This branch and the recommender-order branch further down share the same title
                // key but load different controls.
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAFQAZQB4AHQAUgBlAHQAdQByAG4ATABpAHMAdAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAYwBvAG0AbQBlAG4AZABlAHIALgBhAHMAYwB4AA==")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cgBlAGMAbwBtAG0AZQBuAGQAZQByAHIAZQBnAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAFQAZQB4AHQAUgBlAGcAVQBzAGUAcgBMAGkAcwB0AA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cgBlAGMAbwBtAG0AZQBuAGQAZQByAG8AcgBkAGUAcgA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAFQAZQB4AHQAUgBlAHQAdQByAG4ATABpAHMAdAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAYwBvAG0AbQBlAG4AZABlAHIATwByAGQAZQByAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBuAHQAZQByAG4AYQBsAGwAZQB0AHQAZQByAGIAbwB4"))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAHQAZQByAG4AYQBsAEwAZQB0AHQAZQByAE0AeQBMAGUAdAB0AGUAcgBiAG8AeAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBMAGUAdAB0AGUAcgBCAG8AeAAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgBvAG8AawBpAG4AZwA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBvAG8AawBpAG4AZwBUAGUAeAB0AG0AeQBCAG8AbwBrAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBCAG8AbwBrAGkAbgBnAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dABvAHAAdQBwAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABvAHAAVQBwAFQAZQB4AHQAVABpAHQAbABlAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBUAG8AcAB1AHAALgBhAHMAYwB4AA==")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dABvAHAAdQBwAHIAZQBjAG8AcgBkAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABvAHAAVQBwAFQAZQB4AHQATQB5AFUAcABSAGUAYwBvAHIAZAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBUAG8AcAB1AHAATABpAHMAdAAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZgBpAG4AYQBuAGMAZQA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBGAGkAbgBhAG4AYwBlAFQAZQB4AHQAVABpAHQAbABlAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cgBlAHMAaABpAHAAYQBwAHAAbAB5AA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AFQAaQB0AGwAZQA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cgBlAHMAaABpAHAAbABpAHMAdAA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABMAGkAcwB0AFQAZQB4AHQAVABpAHQAbABlAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZQBkAGkAdABvAHIAZABlAHIA"))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBFAGQAaQB0AE8AcgBkAGUAcgBGAG8AcgBtAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBFAGQAaQB0AE8AcgBkAGUAcgBGAG8AcgBtAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBtAHAAbwByAHQAbwByAGQAZQByAA=="))
            {
                // This branch and the next share a title key but load different controls. The next
                // branch loads the same control as the later order branch.
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdAAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZgBvAHIAbQA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ARABvAHcAbgAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dQBwAHQAbwB0AGEAbwBiAGEAbwA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBVAHAAVABvAFQAYQBvAGIAYQBvAFQAZQB4AHQAVABpAHQAbABlAA=="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBwAHQAbwBUAGEAbwBiAGEAbwAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwByAGQAZQByAGkAbgA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBUAGEAbwBiAGEAbwBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdAA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBUAGEAbwBiAGEAbwBPAEYASQBtAHAAbwByAHQALgBhAHMAYwB4AA==")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwByAGQAZQByAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBEAFMATwByAGQAZQByAEYAbwByAG0ASQBtAHAAbwByAHQA"));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ARABvAHcAbgAuAGEAcwBjAHgA")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBuAGYAbwA="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VwBpAHQAaABEAHIAYQB3AEMAYQBzAGgATQBvAGQALgBhAHMAYwB4AA==")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dQBzAGUAcgBjAGUAbgB0AGUAcgBjAHUAcwB0AG8AbQAxAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAHUAcwB0AG8AbQAxAFQAaQB0AGwAZQA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAHUAcwB0AG8AbQAxAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dQBzAGUAcgBjAGUAbgB0AGUAcgBjAHUAcwB0AG8AbQAyAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAHUAcwB0AG8AbQAyAFQAaQB0AGwAZQA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAHUAcwB0AG8AbQAyAC4AYQBzAGMAeAA=")));
            }
            else if (e == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dQBzAGUAcgBjAGUAbgB0AGUAcgBjAHUAcwB0AG8AbQAzAA=="))
            {
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAHUAcwB0AG8AbQAzAFQAaQB0AGwAZQA="));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBDAHUAcwB0AG8AbQAzAC4AYQBzAGMAeAA=")));
            }
            else
            {
                // Any module name that matches no branch falls back to the same title key and
                // control as the first branch, so an unknown value shows the default view instead
                // of failing.
                lbUserCenterTop.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgBJAG4AZABlAHgA"));
                PHUserCenter.Controls.Add(LoadControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBTAHQAYQB0AEkAbgBmAC4AYQBzAGMAeAA=")));
            }
        }

        /// <summary>
        /// 對聯廣告信息獲取
		/// </summary>
        private string getstrCoupletInfo()
        {
            // One couplet ad is picked from the cached array by getOneadInf using query type 2 and
            // two fixed parameter values. An ad whose Explain is null or empty counts as no ad and
            // yields an empty string; otherwise getstrCouplet builds the markup from the ad
            // record.
            string strShow="";

			//查找數據
            DSStructon.clsMain.stInParamter StructIN;
			StructIN=new DSStructon.clsMain.stInParamter();

            StructIN.intType=2;
			StructIN.strPar1=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NQA=");
			StructIN.strPar2=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NwA=");		
		
			DSStructon.clsMain.stadInf stadInfr=myMainDeal.getOneadInf(mAdInfArr,StructIN);

            if ((stadInfr.Explain == null) || (stadInfr.Explain == ""))
			{
				return strShow;
			}
			else
			{
                strShow = myMainDeal.getstrCouplet(stadInfr);		
			}   

			return strShow;
        }

        /// <summary>
        ///使用輪換廣告 的摘要說明。
		/// </summary>
        private string getstrRotatorInfo()
        {
            // Selects one rotator ad the same way as the couplet getter but with a different first
            // parameter. Unlike the other getters, this one assembles the markup itself from fixed
            // fragments, inserting the ad's ID, then Par3, then Par2.
            string strShow="";

			//查找數據
            DSStructon.clsMain.stInParamter StructIN;
			StructIN=new DSStructon.clsMain.stInParamter();

            StructIN.intType=2;
			StructIN.strPar1=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MwA=");
			StructIN.strPar2=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NwA=");		
		
			DSStructon.clsMain.stadInf stadInfr=myMainDeal.getOneadInf(mAdInfArr,StructIN);

            if ((stadInfr.Explain == null) || (stadInfr.Explain == ""))
			{
				return strShow;
			}
			else
			{
                strShow = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABJAEYAUgBBAE0ARQAgAG0AYQByAGcAaQBuAFcAaQBkAHQAaAA9ADAAIABtAGEAcgBnAGkAbgBIAGUAaQBnAGgAdAA9ADAAIABzAHIAYwA9ACcASQBGAHIAYQBtAGUAVwBlAGIALgBhAHMAcAB4AD8ASQBGAFQAeQBwAGUAPQBSAG8AdABhAHQAbwByACYASQBEAD0A") + stadInfr.adID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAgAGYAcgBhAG0AZQBCAG8AcgBkAGUAcgA9ADAAIABuAG8AUgBlAHMAaQB6AGUAIAB3AGkAZAB0AGgAPQAnAA==") + stadInfr.Par3 + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAgAHMAYwByAG8AbABsAGkAbgBnAD0AbgBvACAA");

                // When Par4 equals the fixed flag value, Par2 is parsed as an integer and 18 is
                // added, so "100" becomes "118". Convert.ToInt32 throws FormatException for
                // non-numeric text, and a null Par2 gives 18. For any other Par4, Par2 is inserted
                // as text unchanged.
                if (stadInfr.Par4 == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQA="))
                {
					strShow=strShow+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + System.Convert.ToString(System.Convert.ToInt32(stadInfr.Par2)+18) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAgAA==");
				}
				else
				{
					strShow=strShow+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + stadInfr.Par2 + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAgAA==");
				}		
		
				strShow+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");

				// A fixed closing fragment is always appended last, so every non-empty result ends
				// with it.
				strShow+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAEkARgBSAEEATQBFAD4A");
			}

			return strShow;
        }

        /// <summary>
        /// 暫停廣告信息獲取
		/// </summary>
        private string getstrSuspendInfo()
        {
            // Uses the overload of getAlladInf that filters the cached array and returns every
            // match, not just one. An empty match list yields an empty string; otherwise
            // getstrSuspend builds the combined markup for all matches.
            string strShow="";

			//查找數據
            DSStructon.clsMain.stInParamter StructIN;
			StructIN=new DSStructon.clsMain.stInParamter();

            StructIN.intType=2;
			StructIN.strPar1=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NAA=");
			StructIN.strPar2=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NwA=");		
		
			DSStructon.clsMain.stadInf[] arrInfr=myMainDeal.getAlladInf(mAdInfArr,StructIN);

            if (arrInfr.Length == 0)
			{
				return strShow;
			}
			else
			{
                strShow = myMainDeal.getstrSuspend(arrInfr);		
			}   

			return strShow;
        }

        /// <summary>
        /// 懸浮廣告信息獲取
		/// </summary>
        private string getstrFlutterInfo()
        {
            // Same pattern as the suspend getter with a different first parameter. The resulting
            // string also receives the customer-service code in Page_Load.
            string strShow="";

			//查找數據
            DSStructon.clsMain.stInParamter StructIN;
			StructIN=new DSStructon.clsMain.stInParamter();

			StructIN.intType=2;
			StructIN.strPar1=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MgA=");
			StructIN.strPar2=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NwA=");		

			DSStructon.clsMain.stadInf[] arrInfr=myMainDeal.getAlladInf(mAdInfArr,StructIN);

			if (arrInfr.Length==0)
			{
				return strShow;
			}
			else
			{
				strShow=myMainDeal.getstrFlutter(arrInfr);		
			}  
   
			return strShow;
        }

        /// <summary>
        ///Html代码广告信息
		/// </summary>
        private string getadHtmlCodeMsg()
        {
            // Uses query type 8 with its own parameter pair. The ad's Content is returned as
            // stored, without any wrapping markup, and a null or empty Content yields an empty
            // string.
            string strShow="";

			//查找數據
            DSStructon.clsMain.stInParamter StructIN;
			StructIN=new DSStructon.clsMain.stInParamter();

			StructIN.intType=8;
			StructIN.strPar1=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NwA=");
			StructIN.strPar2=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA=");		
		
			DSStructon.clsMain.stadInf stadInfr=myMainDeal.getOneadInf(mAdInfArr,StructIN);

			if ((stadInfr.Content==null)||(stadInfr.Content==""))
			{
				return strShow;
			}
			else
			{		
				return stadInfr.Content;				
			}   	
     
        }

		/// OnInit 覆蓋位置
		override protected void OnInit(System.EventArgs e)
		{
			// InitializeComponent runs before base.OnInit, so any handlers it wires are attached
			// before the Init event is raised.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <remarks>
		/// 設計器支援需要 - 不要使用代碼編輯器修改
		/// 這個方法的內容。
		/// </remarks>
		private void InitializeComponent()
		{    

		}

		/// <summary>
        /// 根據Key得到message XML文件里的內容。
		/// </summary>
        protected string GetMessageString(string Key)
        {
            // Looks up Key in a message table that is loaded once per application. The table comes
            // from an XML file under the application's physical folder, in a subfolder chosen by
            // mConfigInf.CharSet. mConfigInf must already be set by Page_Load when this is called.
            DSStructon.clsMain.stMessageString[] MsgArr;
			string strFilePath;

			if(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTTWVzc2FnZUluZm8=")]==null)
			{
				strFilePath=Request.PhysicalApplicationPath;

				// The separator is appended only when the path does not already end with it, so
				// the separator is never doubled.
				if(!strFilePath.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
				{
					strFilePath+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
				}

				strFilePath+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")+mConfigInf.CharSet+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XABSAGUAcwBvAHUAcgBjAGUAcwAuAHgAbQBsAA==");
                // The first load fixes the table for the whole application. A later change to
                // CharSet does not switch files until this Application entry is cleared.
                MsgArr = myMainDeal.getAllMessageString(strFilePath);		
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTTWVzc2FnZUluZm8=")]=MsgArr;
			}
			else
			{
				MsgArr = (DSStructon.clsMain.stMessageString[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("R0VTTWVzc2FnZUluZm8=")];
			}

            // How a missing key is handled is decided by getMessageKey; the result is returned
            // unchanged.
            string strMsg = myMainDeal.getMessageKey(MsgArr, Key);

			return strMsg;
        }

        /// <summary>
        /// 檢查網站狀態
		/// </summary>
		private void CheckWebLicense()
		{
			//暫停網站檢查
			if(mConfigInf.intWebState==1)
			{
				// A site state of 1 writes the configured explanation and ends the response. In
				// ASP.NET on .NET Framework, Response.End aborts the request thread, so the
				// license check and page rendering do not run.
				Page.Response.Write(mConfigInf.strStateExplain);
				Page.Response.End();
				return;
			}

			DSStructon.clsMain.stInParamter StructIN;
			StructIN=new DSStructon.clsMain.stInParamter();
			// The host name is lowercased before being passed, so host case does not affect the
			// license lookup. A result of 1 or 2 writes the matching localized message and ends
			// the response; any other result lets the page render normally.
			StructIN.strPar1=Page.Request.Url.Host.ToLower();

			int intReturn=myMainDeal.CheckLicense(StructIN);

			if(intReturn==1) 
			{
				Page.Response.Write(myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAHMAcwBBAGMAYwByAGUAZABpAHQATQBzAGcA")));
				Page.Response.End();
			}
			else if(intReturn==2) 
			{
				Page.Response.Write(myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RwBlAG4AZQByAGEAbABFAHIAcgBvAHIATQBzAGcA")));
				Page.Response.End();
			}
		}

        /// <summary>
        /// 獲取線上即時通訊客服程式碼。
		/// </summary>
        private string getstrMyOnlineKFInfo()
        {
            string strKFMsg;

            // The customer-service configuration is read once from the database and cached in
            // Application. It is always passed to getOnlineKFCodes together with the account name
            // and URL.
            DSStructon.clsMain.stKFConfig StructKFConfig;
            DSStructon.clsMain.stInParamter StructIN;			//入口參數
			StructIN=new DSStructon.clsMain.stInParamter();

			#region 獲取線上即時通訊客服信息配置參數
			//从配置缓存读取
			if(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")]==null)
			{
				StructIN.intType=0;
				StructKFConfig=myMainDeal.getKFConfigInf(StructIN);

				// For KFType 1, 2 or 3 the URL is replaced by a value from appSettings. Any other
				// type keeps the strUrl that getKFConfigInf returned, and a missing appSettings
				// key gives null.
				switch(StructKFConfig.KFType)
				{
                    case 1:		//QQ客服
						StructKFConfig.strUrl=System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
						break;
                    case 2:		//淘宝旺旺
						StructKFConfig.strUrl=System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABRAGsAZgBVAHIAbAA=")];
						break;

					case 3:		//智能客服
						StructKFConfig.strUrl=System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
						break;
				}

				// The URL resolved here is cached with the configuration, so later edits to
				// appSettings take effect only after this Application entry is cleared.
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")]=StructKFConfig; 
			}
			else
			{
                StructKFConfig = (DSStructon.clsMain.stKFConfig)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")];
			}

			StructIN.strPar1=StructKFConfig.AccountName;
			StructIN.strPar2=StructKFConfig.strUrl;
			#endregion

			// Code is produced only when IsPageShow0 is 0 and IsPageShow7 is 1. Every other
			// combination returns an empty string.
			if(StructKFConfig.IsPageShow0==0)	//智能客服指定为PC端输出线上咨询人工客服才有效
			{
				if(StructKFConfig.IsPageShow7==1)	//只有PC端才会输出线上咨询人工客服
				{
					strKFMsg = myMainDeal.getOnlineKFCodes(StructIN, StructKFConfig);
				}
				else
				{
					strKFMsg = "";
				}
			}
			else
			{
				strKFMsg = "";
			}

			return strKFMsg;
        }

        /// <summary>
        ///获取买过和关注过的商品
		/// </summary>
		private DSStructon.clsMain.stProductInf[] getBuyInf(DSStructon.clsMain.stUserInf UserInfrTemp)
		{
			// Rebuilds the product list from the user's cart string. Entries are separated by '|',
			// and each entry holds comma-separated fields: product ID, amount, buy type and a
			// speciality text, as in "12,2,t,red|30,1,t,". The buy type chooses between regular,
			// exchange and special-price lookups, and an entry whose type matches none of them
			// leaves its slot empty.
			int i,m,j;
			string[] arrShoppingCar;
			string[] ProductArr;
			
			// An empty cart string returns the record's existing BuyInfArr unchanged, without
			// building any lookup tables.
			if(UserInfrTemp.strShoppingCar.Length == 0)
			{
				return UserInfrTemp.BuyInfArr;
			}

			arrShoppingCar=UserInfrTemp.strShoppingCar.Split('|');
			j=arrShoppingCar.Length;
			
			DSStructon.clsMain.stProductInf[] arr_N;

			// When intDatSizeType is not 1, regular products are matched against the cached list
			// of all products, which may be null. When it is 1, each product is fetched from the
			// database individually.
			if(mConfigInf.intDatSizeType !=1)
			{
				//缓存数据
                arr_N = (DSStructon.clsMain.stProductInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")];
			}
			else
			{
				arr_N=null;
			}

            // Both the exchange and special-price arrays are built before the loop, even when the
            // cart holds no entries of those types.
            DSStructon.clsMain.stProductInf[] SpecArr = EXCHANGE_PRODUCT_ARR_ALL();
            DSStructon.clsMain.stProductInf[] PriceArr = SPECIAL_ALL_ARR();
			
			// There is one slot per cart entry. Slots that find no product keep their default
			// value and are dropped by the ProductID > 0 filter below.
			DSStructon.clsMain.stProductInf[] buy_arr=new DSStructon.clsMain.stProductInf[j];

            if (j > 0)
			{
				for(i=0;i<arrShoppingCar.Length;i++)
				{
					ProductArr=arrShoppingCar[i].Split(',');
		
					// An entry with fewer than four fields aborts the whole method and returns
					// null, rather than skipping that entry. Page_Load then stores null as
					// BuyInfArr.
					if(ProductArr.Length<4)
					{
						return null;
					}

					if(ProductArr[2]==XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))	//不是兑换商品则需要查找
					{
						if(mConfigInf.intDatSizeType !=1)
						{
							if(arr_N!=null)
							{
								for(m=0;m<arr_N.Length;m++)
								{
                                    // A cached product matches only if its ID text equals the
                                    // first field and its AddTime is not in the future. The first
                                    // match wins because of the break.
                                    if (arr_N[m].AddTime <= System.DateTime.Now && ProductArr[0] == arr_N[m].ProductID.ToString())
									{
										buy_arr[i]=arr_N[m];
										buy_arr[i].intAmount=System.Convert.ToInt32(ProductArr[1]);
										buy_arr[i].intBuyType=System.Convert.ToInt32(ProductArr[2]);
										buy_arr[i].strSpeciality=ProductArr[3];				

										break;
									}
								}
							}							
						}
						else
						{
							// Convert.ToInt32 throws FormatException if the ID or amount field is
							// not numeric. The speciality field is copied on both the cached and
							// the database path.
							buy_arr[i]=myMainDeal.getProductInf(System.Convert.ToInt32(ProductArr[0]));
							buy_arr[i].intAmount=System.Convert.ToInt32(ProductArr[1]);
							buy_arr[i].intBuyType=System.Convert.ToInt32(ProductArr[2]);
							buy_arr[i].strSpeciality=ProductArr[3];							
						}
					}

					// Exchange entries take the amount and buy type from the cart but not the
					// speciality text. A null exchange array leaves the slot empty.
					if(ProductArr[2]==XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQA="))	//兑换产品
					{
						if(SpecArr!=null)
						{
							for(m=0;m<SpecArr.Length;m++)
							{								
								if(ProductArr[0]== SpecArr[m].ProductID.ToString())
								{
									buy_arr[i]=SpecArr[m];
									buy_arr[i].intAmount=System.Convert.ToInt32(ProductArr[1]);
									buy_arr[i].intBuyType=System.Convert.ToInt32(ProductArr[2]);

									break;
								}
							}
						}
					}

					// Special-price entries are matched against the filtered special-price list.
					// If SPECIAL_ALL_ARR returned null, because of no data or an exception, the
					// slot stays empty.
					if(ProductArr[2]==XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MwA="))	//特价商品
					{
						if(PriceArr!=null)
						{
							for(m=0;m<PriceArr.Length;m++)
							{
								if(ProductArr[0]== PriceArr[m].ProductID.ToString())
								{
                                    buy_arr[i] = PriceArr[m];                                    
									buy_arr[i].intAmount=System.Convert.ToInt32(ProductArr[1]);
									buy_arr[i].intBuyType=System.Convert.ToInt32(ProductArr[2]);	

									break;
								}
							}
						}
					}
				}
			}

			int tempint1,tempint2;

			tempint1=0;
			tempint2=0;

			// Two passes compact the result: the first counts slots with a positive ProductID, and
			// the second copies those slots in their original order. For example, slots with IDs
			// 12, 0 and 30 give a two-element array holding 12 then 30.
			for(i=0;i<buy_arr.Length;i++)
			{
				if(buy_arr[i].ProductID>0)
				{
					tempint2=tempint2+1;
				}                             
			}

			DSStructon.clsMain.stProductInf[] buyARR=new DSStructon.clsMain.stProductInf[tempint2];

			for(i=0;i<buy_arr.Length;i++)
			{
				if(buy_arr[i].ProductID>0)
				{
					buyARR[tempint1]=buy_arr[i];
					tempint1=tempint1+1;
				}
			}

			return buyARR;
		}

        /// <summary>
        /// 获取兑换商品所有信息
		/// </summary>
        DSStructon.clsMain.stProductInf[] EXCHANGE_PRODUCT_ARR_ALL()
        {
            // Uses the cached exchange-product list when present. Otherwise it queries with type 8
            // and -1 parameters, but the result is not stored back, so the query repeats on each
            // call until that Application entry is set.
            DSStructon.clsMain.stInParamter ST_IN;			//入口參數
            ST_IN = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stProductInf[] arr_zero;
            DSStructon.clsMain.stProductInf[] arr_all;
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdABQAHIAbwBkAHUAYwB0AA==")] == null)
            {
                ST_IN.intType = 8;
                ST_IN.strPar1 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA==");
                ST_IN.intNum1 = -1;

                arr_all = myMainDeal.getAllProductInf(ST_IN);
            }
            else
            {
                arr_all = (DSStructon.clsMain.stProductInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdABQAHIAbwBkAHUAYwB0AA==")];
            }

            int i;
            int tempint1 = 0;

            // Keeps only products whose exchange window contains the current time, with both ends
            // inclusive. A first pass counts the matches to size the array, and a second pass
            // copies them in order. No matches give an empty array, not null.
            for (i = 0; i < arr_all.Length; i++)
            {
                if (arr_all[i].ExchangeStart <= System.DateTime.Now && arr_all[i].ExchangeEnd >= System.DateTime.Now)
                {
                    tempint1 = tempint1 + 1;
                }
            }

            arr_zero = new DSStructon.clsMain.stProductInf[tempint1];

            int j = 0;

            if (tempint1 > 0)
            {
                for (i = 0; i < arr_all.Length; i++)
                {
                    if (arr_all[i].ExchangeStart <= System.DateTime.Now && arr_all[i].ExchangeEnd >= System.DateTime.Now)
                    {
                        arr_zero[j] = arr_all[i];
                        j = j + 1;
                    }
                }
            }

            return arr_zero;
        }

        /// <summary>
        /// 获取特价产品信息
		/// </summary>
        DSStructon.clsMain.stProductInf[] SPECIAL_ALL_ARR()
        {
            DSStructon.clsMain.stInParamter ST_IN;			//入口參數
            ST_IN = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stProductInf[] arr_all;            //所有特价商品

            // The full special-price list is cached in Application on first use. A null result is
            // stored as null, so the query runs again on the next call, and this method then
            // returns null.
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] == null)
            {
                arr_all = myMainDeal.getAllSpecialPriceInf(ST_IN);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] = arr_all;
            }
            else
            {
                arr_all = (DSStructon.clsMain.stProductInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")];
            }

            if (arr_all == null)
            {
                return null;
            }

            // The cached list is filtered by the second overload with type 0 and -1 parameters.
            // Any exception there is swallowed and null is returned, which getBuyInf treats as no
            // special-price products.
            try
            {
                ST_IN.intType = 0;
                ST_IN.strPar1 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA==");
                ST_IN.intNum1 = -1;

                return myMainDeal.getAllSpecialPriceInf(arr_all, ST_IN);
            }
            catch
            {
                return null;
            }            
        }
	}
}
