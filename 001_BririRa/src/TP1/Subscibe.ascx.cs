/*
 * Records a newsletter-style subscription when the hosting page posts a non-blank "emailaddress"
 * form field, then redirects back to the same URL. Page_Load first makes sure a configuration
 * struct is cached in application state, reloading it when the cached copy has no template URL.
 * The subscriber name comes from the "textfield" field or, failing that, from the email address,
 * and the client IP is taken alongside it. GetMessageString looks up localized text from a
 * resource file chosen by the cached configuration's CharSet, so Page_Load must have run before it
 * is called.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DSLibrary;
using DSStructon;
namespace BririRa.TP1
{
	/// <summary>
	/// Subscibe 的摘要说明
	/// </summary>
	public class Subscibe : System.Web.UI.UserControl
	{
		DSLibrary.clsMain mFun = new DSLibrary.clsMain();
		string userName;          /*Name*/
		string userEmail;          /*Email*/
		string userIp;            /*IP*/
		protected DSStructon.clsMain.stConfigInf mConfigInf;     

        protected void Page_Load(object sender, EventArgs e)
        {
            // The connection string must be set before any mFun call, since the configuration load
            // below goes through mFun.
            mFun.Connection = Application["ConnectionString"].ToString();

            if (Application["ConfigInf"] == null)
            {
                mConfigInf = mFun.getConfigInf();
                Application["ConfigInf"] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
                // A cached struct with an empty template URL is treated as stale and reloaded.
                if (mConfigInf.strTemplateUrl == null || mConfigInf.strTemplateUrl.Length == 0)
                {
                    mConfigInf = mFun.getConfigInf();
                    Application["ConfigInf"] = mConfigInf;
                }
            }

            if (this.Page.Request.Form["emailaddress"] != null && this.Page.Request.Form["emailaddress"].Trim() != "")
            {
                userEmail = Convert.ToString(this.Page.Request.Form["emailaddress"]);
                userIp = mFun.getUserRealIp();
                try
                {
                    userName = Convert.ToString(this.Page.Request.Form["textfield"]);
                }
                catch
                {
                    userName = "";
                }
                if (userName == null || userName == "")
                {
                    try
                    {
                        userName = userEmail.Substring(0, userEmail.IndexOf("@"));
                    }
                    catch
                    {
                        userName = userEmail;
                    }
                }
                SaveSubscibeInfo();
                // Redirecting to the same URL turns the post into a fresh GET, so a browser
                // refresh does not resubmit the subscription.
                this.Page.Response.Redirect(this.Page.Request.RawUrl);
            }
        }

		/// <summary>
		/// 获取消息字符串
		/// </summary> 
		/// <param name="Key">消息标识名称</param>
		protected string GetMessageString(string Key)
		{
			if(Application["MessageString"] == null)
			{
				string FilePath = Request.PhysicalApplicationPath;
				if(!FilePath.EndsWith("\\"))
				{
					FilePath += "\\";
				}
				// For example, "C:\site" becomes "C:\site\Languages\<CharSet>\Resources.xml".
				FilePath += "Languages\\" + mConfigInf.CharSet + "\\Resources.xml";
				DSStructon.clsMain.stMessageString[] mMessageString = mFun.getAllMessageString(FilePath);
				// The message table is cached application-wide, so it keeps the CharSet of
				// whichever request loaded it first.
				Application["MessageString"] = mMessageString;
			}
			DSStructon.clsMain.stMessageString[] oMessageString = (DSStructon.clsMain.stMessageString[])Application["MessageString"];
			string 结果 = mFun.getMessageKey(oMessageString,Key);
			return 结果;	
		}
	

		private void SaveSubscibeInfo()
		{
			DSStructon.clsMain.stSubscibeInf mSubscibeInf = new DSStructon.clsMain.stSubscibeInf();
			// The time is the web server's local clock.
			mSubscibeInf.SubscibeTime = DateTime.Now;
			mSubscibeInf.UserEmail = userEmail;
			mSubscibeInf.UserName = userName;
			mSubscibeInf.UserIP = userIp;
			mSubscibeInf.SubscibeType = 0;
			mFun.SaveSubscibe(mSubscibeInf);
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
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

	}
}
