/*
 * Admin page that lets an authorised user open one of several counter statistics views. Each
 * request first takes the site config from application state, or fetches it with
 * Main_Info.getConfigInf and caches it there when the entry is missing. When a session timeout is
 * configured, it rebuilds the admin session from a cookie. It then redirects when no admin record
 * is in session and ends the response when the admin lacks this page's purview code. Every
 * link-button handler but one loads a user control into PlaceHolder3, while the list button
 * redirects elsewhere.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DSLibrary;
using DSStructon;

namespace BririRa.Admin
{
	public class SiteCounter : System.Web.UI.Page
	{
		/// <summary>
		/// Config record for this request, shared by all later application-state readers; its
		/// SessionTimeOut decides whether the cookie login below is tried.
		/// </summary>
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesDeal myLanguagesDeal;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.LinkButton lkbSite;
		protected System.Web.UI.WebControls.LinkButton lkbArea;
		protected System.Web.UI.WebControls.LinkButton lkbBrowser;
		protected System.Web.UI.WebControls.LinkButton lkbOS;
		protected System.Web.UI.WebControls.LinkButton lkbMonth;
		protected System.Web.UI.WebControls.LinkButton lkbYear;
		protected System.Web.UI.WebControls.LinkButton lkbCounterList;
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder3;
		/// <summary>
		/// Data-access object; its Connection is set at the top of Page_Load, before any other call
		/// on it.
		/// </summary>
		DSLibrary.clsMain Main_Info=new DSLibrary.clsMain();
		#region Web Form 设计器生成的代码
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Main_Info.Connection = Application[Base.Base64.StringDecoder.Decode("")].ToString();
			// On a miss the config is fetched once and stored under the same key expression, so
			// later requests skip getConfigInf.
			if(Application[Base.Base64.StringDecoder.Decode("")]==null)
			{
				mConfigInf=Main_Info.getConfigInf();
				Application[Base.Base64.StringDecoder.Decode("")]=mConfigInf;
			}
			else
			{
				mConfigInf=(DSStructon.clsMain.stConfigInf)Application[Base.Base64.StringDecoder.Decode("")];
			}

			#region begin 无须修改
			// The cookie login is tried only when SessionTimeOut is positive and no admin record
			// is in session yet; with zero or less the cookie is ignored and the redirect below
			// decides.
			if(mConfigInf.SessionTimeOut>0 && Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				if(HttpContext.Current.Request.Cookies[Base.Base64.StringDecoder.Decode("")]!=null)
				{
					string strAdminName=HttpContext.Current.Request.Cookies[Base.Base64.StringDecoder.Decode("")][Base.Base64.StringDecoder.Decode("QQBOAGEAbQBlAA==")];
					string strAdminPassWord=HttpContext.Current.Request.Cookies[Base.Base64.StringDecoder.Decode("")][Base.Base64.StringDecoder.Decode("QQBQAGEAcwBzAA==")];
					// GetAdminInf runs only after CheckAdmin accepts the cookie's name and
					// password; it is asked with intType 0 and the name in strPar1, and its record
					// becomes the session entry tested next.
					if(Main_Info.CheckAdmin(strAdminName,strAdminPassWord))
					{
						DSStructon.clsMain.stInParamter MyInParamter=new DSStructon.clsMain.stInParamter();
						MyInParamter.intType=0;
						MyInParamter.strPar1=strAdminName;
						DSStructon.clsMain.stAdminInf myAdminInf=Main_Info.GetAdminInf(MyInParamter);
						Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")]=myAdminInf;
					}
				}
			}
			#endregion

			#region begin 无须修改
			// Still no admin record after the cookie step, so the user is sent to the encoded
			// start page.
			if(Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				Response.Redirect(Base.Base64.StringDecoder.Decode("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
			}
			DSStructon.clsMain.stAdminInf MyAdminInf;
			MyAdminInf=(DSStructon.clsMain.stAdminInf)Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")];
			// Grade -1 skips the purview test; any other grade must hold this page's encoded code,
			// or Response.End stops the request before captions are set or any click handler runs.
			if(MyAdminInf.intGrade!=-1 && !Main_Info.CheckPurview(MyAdminInf.Purview,Base.Base64.StringDecoder.Decode("MwAwADIA")))
			{
				Response.End();
			}
			#endregion
			// Captions are set on every request, postbacks included, since this page has no
			// IsPostBack branch.
			SetMyLanguage();
		}

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }
		#endregion

		/// <summary>
		/// The control is added for this request only and is not re-added on the next postback, so
		/// each click shows just the view that was clicked.
		/// </summary>
		protected void lkbSite_Click(object sender, System.EventArgs e)
		{
			this.PlaceHolder3.Controls.Add(this.LoadControl(Base.Base64.StringDecoder.Decode("LgAuAC8AQwBvAHUAbgB0AGUAcgAvAEMAbwB1AG4AdABlAHIAUwBpAHQAZQAuAGEAcwBjAHgA")));
		}

		protected void lkbArea_Click(object sender, System.EventArgs e)
		{
			this.PlaceHolder3.Controls.Add(this.LoadControl(Base.Base64.StringDecoder.Decode("LgAuAC8AQwBvAHUAbgB0AGUAcgAvAEMAbwB1AG4AdABlAHIAQQByAGUAYQAuAGEAcwBjAHgA")));
		}

		protected void lkbBrowser_Click(object sender, System.EventArgs e)
		{
			this.PlaceHolder3.Controls.Add(this.LoadControl(Base.Base64.StringDecoder.Decode("LgAuAC8AQwBvAHUAbgB0AGUAcgAvAEMAbwB1AG4AdABlAHIAQgByAG8AdwBzAGUAcgAuAGEAcwBjAHgA")));
		}

		protected void lkbOS_Click(object sender, System.EventArgs e)
		{
			this.PlaceHolder3.Controls.Add(this.LoadControl(Base.Base64.StringDecoder.Decode("LgAuAC8AQwBvAHUAbgB0AGUAcgAvAEMAbwB1AG4AdABlAHIATwBTAC4AYQBzAGMAeAA=")));
		}

		protected void lkbMonth_Click(object sender, System.EventArgs e)
		{
			this.PlaceHolder3.Controls.Add(this.LoadControl(Base.Base64.StringDecoder.Decode("LgAuAC8AQwBvAHUAbgB0AGUAcgAvAEMAbwB1AG4AdABlAHIATQBvAG4AdABoAC4AYQBzAGMAeAA=")));
		}

		protected void lkbYear_Click(object sender, System.EventArgs e)
		{
			this.PlaceHolder3.Controls.Add(this.LoadControl(Base.Base64.StringDecoder.Decode("LgAuAC8AQwBvAHUAbgB0AGUAcgAvAEMAbwB1AG4AdABlAHIAWQBlAGEAcgAuAGEAcwBjAHgA")));
		}

		protected void lkbCounterList_Click(object sender, System.EventArgs e)
		{
			// Leaves the page instead of loading a control into PlaceHolder3.
			this.Page.Response.Redirect(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBWAGkAcwBpAHQAbwByAEwAaQBzAHQALgBhAHMAcAB4AA=="));
		}

		#region 设置语言
		/// <summary>
		/// Each caption comes from the language lookup, keyed by a fixed encoded resource name.
		/// </summary>
		private void SetMyLanguage()
		{
			this.lkbSite.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBUAGUAeAB0AFMAaQB0AGUA"));
			this.lkbArea.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBUAGUAeAB0AEEAcgBlAGEA"));
			this.lkbBrowser.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBUAGUAeAB0AEIAcgBvAHcAcwBlAHIA"));
			this.lkbOS.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode(""));
			this.lkbMonth.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBUAGUAeAB0AEQAYQB5AA=="));
			this.lkbYear.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBUAGUAeAB0AE0AbwBuAHQAaAA="));
			this.lkbCounterList.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBvAHUAbgB0AGUAcgBUAGUAeAB0AEwAaQBzAHQA"));
		}
		#endregion
}
}
