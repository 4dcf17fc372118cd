/*
 * Admin page for viewing and saving the site's state and its explanation text, kept separately for
 * the normal and the mobile site. Page_Load runs the same config caching, cookie session restore,
 * login redirect and purview gate as the other admin pages. Only on the first load does it copy
 * the cached config into the form and label the controls. On save, SaveSiteState writes the form
 * back into mConfigInf, persists it through UpdateConfigInf, shows a result message and drops the
 * cached config entry.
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
	public class SiteSwitch : System.Web.UI.Page
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		DSLibrary.clsMain Main_Info=new DSLibrary.clsMain();
		protected string mChildFolder;
		protected LanguagesDeal myLanguagesDeal;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.RadioButtonList rblWebState;
		protected System.Web.UI.HtmlControls.HtmlTextArea txtContent;
		protected System.Web.UI.WebControls.RadioButtonList rblMobileWebState;
		protected System.Web.UI.HtmlControls.HtmlTextArea txtMobileContent;
		protected System.Web.UI.WebControls.Button btSave;
		protected System.Web.UI.WebControls.Label lbMessage;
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
			MyAdminInf=(DSStructon.clsMain.stAdminInf)Session[Base.Base64.StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")];
			// Same grade and purview gate as the counter page, but with this page's own encoded
			// code.
			if(MyAdminInf.intGrade!=-1 && !Main_Info.CheckPurview(MyAdminInf.Purview,Base.Base64.StringDecoder.Decode("MQAwADUA")))
			{
				Response.End();
			}
			#endregion

			// Stored values are loaded only on the first load, so that on postback the user's
			// posted choices stay in place for SaveSiteState to read.
			if(!this.Page.IsPostBack)
			{
				MyPageLoad();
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

		private void MyPageLoad()
		{
			// The stored state number is used as a list position, so each item's position must
			// equal its value for a save to round-trip; for example, state 1 selects the second
			// item, which must have value "1". A number outside the item range makes this
			// assignment throw.
			this.rblWebState.SelectedIndex=this.mConfigInf.intWebState;
			this.txtContent.InnerHtml=this.mConfigInf.strStateExplain;
			this.rblMobileWebState.SelectedIndex=this.mConfigInf.intMobileWebState;
			this.txtMobileContent.InnerHtml=this.mConfigInf.strMobileStateExplain;
		}

		private void SaveSiteState()
		{
			// SelectedValue is parsed as an int, so every item value must be numeric; with nothing
			// selected it is an empty string and Convert.ToInt32 throws.
			this.mConfigInf.intWebState=Convert.ToInt32(this.rblWebState.SelectedValue);
			this.mConfigInf.strStateExplain=this.txtContent.InnerText;
			this.mConfigInf.intMobileWebState=Convert.ToInt32(this.rblMobileWebState.SelectedValue);
			this.mConfigInf.strMobileStateExplain=this.txtMobileContent.InnerText;
			DSStructon.clsMain.stInParamter MyInParamter=new DSStructon.clsMain.stInParamter();
			// The whole config is passed with intType 4; a return of 0 counts as success and any
			// other value as failure.
			MyInParamter.intType=4;
			if(Main_Info.UpdateConfigInf(MyInParamter,mConfigInf)==0)
			{
				this.lbMessage.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBTAFQAZQB4AHQAUwBhAHYAZQBTAHUAYwBjAGUAcwBzAE0AcwBnAA=="));
			}
			else
			{
				this.lbMessage.Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("QwBTAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA"));
			}
		    // This runs after either outcome, and it uses the same key expression as Page_Load, so
		    // the next request fetches the config again through getConfigInf.
		    this.Application.Remove(Base.Base64.StringDecoder.Decode(""));
		}

		protected void btSave_Click(object sender, System.EventArgs e)
		{
			SaveSiteState();
		}

		#region 设置语言
		private void SetMyLanguage()
		{
			this.btSave.Text=myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode(""));
			int n;
			for(n=0;n<this.rblWebState.Items.Count;n++)
			{
				// The caption key is the encoded prefix joined with the item's value, e.g. prefix
				// + "2" for value 2; both lists share the prefix, so items with equal values get
				// the same caption.
				this.rblWebState.Items[n].Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBpAHQAZQBTAHcAaQB0AGMAaABXAGUAYgBTAHQAYQB0AGUA")+this.rblWebState.Items[n].Value.ToString());
			}
			for(n=0;n<this.rblMobileWebState.Items.Count;n++)
			{
				this.rblMobileWebState.Items[n].Text=this.myLanguagesDeal.GetMyString(Base.Base64.StringDecoder.Decode("UwBpAHQAZQBTAHcAaQB0AGMAaABXAGUAYgBTAHQAYQB0AGUA")+this.rblMobileWebState.Items[n].Value.ToString());
			}
		}
		#endregion

}
}
