/*
 * Admin page that, depending on a request parameter, shows either a form for entering a check code
 * or a panel with the software version. Each of the two panels sits behind its own purview code.
 * Page_Load shares the config caching, cookie session restore and login redirect of the other
 * admin pages, but runs the purview test inside the first-load branch the parameter selects.
 * btSubmit_Click saves the trimmed code through UpdateConfigInf only when its length is a multiple
 * of 40, then drops the cached config entry.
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
	public class SoftWareInf : System.Web.UI.Page
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		DSLibrary.clsMain Main_Info=new DSLibrary.clsMain();
		protected LanguagesDeal myLanguagesDeal;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Panel Pan1;
		protected System.Web.UI.WebControls.TextBox txtCheckCode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button btSubmit;
		protected System.Web.UI.WebControls.Label lbMessage;
		protected System.Web.UI.WebControls.Panel Pan2;
		protected System.Web.UI.WebControls.Label lbVerNumber;
		protected System.Web.UI.WebControls.Label lbVerName;
		#region Web Form 设计器生成的代码

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Main_Info.Connection = Application[Base.Base64.StringDecoder.Decode("")].ToString();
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
			// The cookie login is tried only with a positive SessionTimeOut and no admin record in
			// session.
			if(mConfigInf.SessionTimeOut>0 && Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				if(HttpContext.Current.Request.Cookies[Base.Base64.StringDecoder.Decode("")]!=null)
				{
					string strAdminName=HttpContext.Current.Request.Cookies[Base.Base64.StringDecoder.Decode("")][Base.Base64.StringDecoder.Decode("QQBOAGEAbQBlAA==")];
					string strAdminPassWord=HttpContext.Current.Request.Cookies[Base.Base64.StringDecoder.Decode("")][Base.Base64.StringDecoder.Decode("QQBQAGEAcwBzAA==")];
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
			if(Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				Response.Redirect(Base.Base64.StringDecoder.Decode("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
			}
			DSStructon.clsMain.stAdminInf MyAdminInf;
			// Unlike the other admin pages, no purview test follows here, because the required
			// code depends on which panel is requested.
			MyAdminInf=(DSStructon.clsMain.stAdminInf)Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")];
			#endregion

			if(!this.Page.IsPostBack)
			{
				// strType picks the panel: the first match shows the check-code form, the second
				// shows the version panel, and any other value hides both.
				string strType=this.Page.Request[Base.Base64.StringDecoder.Decode("")];
				if(strType==Base.Base64.StringDecoder.Decode(""))
				{
					// The check-code form needs one encoded purview code unless the grade is -1.
					if(MyAdminInf.intGrade!=-1 && !Main_Info.CheckPurview(MyAdminInf.Purview,Base.Base64.StringDecoder.Decode("NAAwADEA")))
					{
						Response.End();
					}
					Pan1.Visible=true;
					Pan2.Visible=false;
				}
				else if(strType==Base.Base64.StringDecoder.Decode("YQBiAG8AdQB0AA=="))
				{
					// The version panel needs a different encoded purview code; failing it ends
					// the response before MyPageLoad fills any label.
					if(MyAdminInf.intGrade!=-1 && !Main_Info.CheckPurview(MyAdminInf.Purview,Base.Base64.StringDecoder.Decode("NAAwADYA")))
					{
						Response.End();
					}
					MyPageLoad();
					Pan1.Visible=false;
					Pan2.Visible=true;
				}
				else
				{
					Pan1.Visible=false;
					Pan2.Visible=false;
				}
				// Captions are set on the first load whatever branch was taken, even when both
				// panels are hidden.
				SetMyLanguage();
			}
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

		protected void btSubmit_Click(object sender, System.EventArgs e)
		{
			string strCheckCodeString=this.txtCheckCode.Text.Trim();
			// Length must be a multiple of 40: 80 characters passes, while 79 shows the error
			// message and returns without saving. A trimmed length of 0 gives 0 % 40 = 0 and so
			// also passes this check.
			if(strCheckCodeString.Length%40!=0)
			{
				this.lbMessage.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBvAGYAdABXAGEAcgBlAGIAdABJAG4AcAB1AHQARQByAHIAbwByAG0AcwBnAA=="));
				return;
			}
			// Only strCheckCode is changed; the rest of the cached config goes to UpdateConfigInf
			// with intType 3, where a return of 0 means success.
			this.mConfigInf.strCheckCode=strCheckCodeString;
			DSStructon.clsMain.stInParamter MyInParamter=new DSStructon.clsMain.stInParamter();
			MyInParamter.intType=3;
			if(Main_Info.UpdateConfigInf(MyInParamter,mConfigInf)==0)
			{
				this.lbMessage.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBvAGYAdABXAGEAcgBlAGIAdABTAGEAdgBlAFMAdQBjAGMAZQBzAHMA"));
			}
			else
			{
				this.lbMessage.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBvAGYAdABXAGEAcgBlAGIAdABTAGEAdgBlAEYAYQBpAGwA"));
			}
		    // This runs after either outcome, so the next request rebuilds the config through
		    // getConfigInf instead of reusing the entry edited here.
		    this.Application.Remove(Base.Base64.StringDecoder.Decode(""));
		}
		
		private void MyPageLoad()
		{
			string strVerNumber="";
			// The version number and edition name come from fixed encoded strings, not from
			// config.
			this.lbVerNumber.Text=Base.Base64.StringDecoder.Decode("NgAuADAALgAwAA==");
			strVerNumber=Base.Base64.StringDecoder.Decode("RgByAGUAZQA=");
			strVerNumber+=Base.Base64.StringDecoder.Decode("KABBAEMAQwBFAFMAUwApAA==");
			this.lbVerName.Text=strVerNumber+Base.Base64.StringDecoder.Decode("");
			return;
		}
		#region 设置语言
		/// <summary>
		/// Sets the submit caption and the required-field validator's message from the language
		/// lookup.
		/// </summary>
		private void SetMyLanguage()
		{
			this.btSubmit.Text=myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBvAGYAdABXAGEAcgBlAGIAdABJAG4AcAB1AHQAQwBvAGQAZQA="));
			this.RequiredFieldValidator1.ErrorMessage=myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBvAGYAdABXAGEAcgBlAEkAbgBwAHUAdABDAG8AZABlAE0AcwBnAA=="));
		}
		#endregion
	}
}
