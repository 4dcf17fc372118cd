/*
 * Shows the details of one express company to an administrator. Page_Load shares the
 * cached-config, cookie-login, redirect and permission steps of the other admin pages. It then
 * insists on an integer id in the query string: a missing, empty or non-numeric value goes to
 * ShowErrorMessage, which writes a localized error and ends the response. A valid id goes to
 * ShowMessage, which fetches the company and copies its fields into the labels.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Drawing.Imaging;
using ZXing;
using ICSharpCode.SharpZipLib.Zip;


namespace BririRa.Admin
{
	public class ViewExpressCorpDetail : System.Web.UI.Page
	{
		/// <summary>
		/// One helper per page instance; its Connection is set from Application state before any
		/// database call.
		/// </summary>
		private DSLibrary.clsMain m_clsDB = new DSLibrary.clsMain();
		protected LanguagesDeal myLanguagesDeal;
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lbCorpName;
		protected System.Web.UI.WebControls.Label lbLinkMan;
		protected System.Web.UI.WebControls.Label lbLinkTel;
		protected System.Web.UI.WebControls.Label lbCorpEmail;
		protected System.Web.UI.WebControls.Label lbFax;
		protected System.Web.UI.WebControls.Label lbCorpUrl;
		protected System.Web.UI.WebControls.Label lbTaxNumber;
		protected System.Web.UI.WebControls.Label lbPostCode;
		protected System.Web.UI.WebControls.Label lbOpenBank;
		protected System.Web.UI.WebControls.Label lbBankAccount;
		protected System.Web.UI.WebControls.Label lbCorpKind;
		protected System.Web.UI.WebControls.Label lbCorpAddress;
		protected System.Web.UI.WebControls.Label lbInvoiceAddress;
		protected System.Web.UI.WebControls.Label lbInquireAddress;
		protected System.Web.UI.WebControls.Label lbRemark;
		

		protected void Page_Load(object sender, System.EventArgs e)
		{
			m_clsDB.Connection=Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
			if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]==null)
			{
				mConfigInf =m_clsDB.getConfigInf();
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]=mConfigInf;
				
			}
			else
			{
				mConfigInf =(DSStructon.clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];

			}
			
			//检测管理状态，如果未登陆则跳转到登陆页面
			if (mConfigInf.SessionTimeOut>0 &&  Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null && System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]!=null)
			{
				// Reached only when timeouts are enabled, the session holds no admin and the
				// cookie exists. The cookie's name and password are verified by CheckAdmin before
				// the admin record is put in session.
				string v_AdminName=System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
				string v_AdminPass=System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
				if (m_clsDB.CheckAdmin(v_AdminName,v_AdminPass))
				{
					DSStructon.clsMain.stInParamter InParamter;
					InParamter=new  DSStructon.clsMain.stInParamter();
					InParamter.intType=0;
					InParamter.strPar1=v_AdminName;
					DSStructon.clsMain.stAdminInf adminLogin =m_clsDB.GetAdminInf(InParamter);
					Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]=adminLogin;
				}
			}
			if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
			}
			m_clsDB.Connection=Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
			DSStructon.clsMain.stAdminInf clsAdminInf;
			clsAdminInf =(DSStructon.clsMain.stAdminInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
			
			//检测权限
			if (clsAdminInf.intGrade!=-1 && m_clsDB.CheckPurview(clsAdminInf.Purview, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQAxADQA")) == false)
			{
				
				// Denied when the grade is not -1 and CheckPurview rejects the permission code;
				// Response.End stops the page before the id is read.
				Response.End();
			}
			int _ID;
			_ID=0;
			// Three guards share one error path: null, empty, and a value Convert.ToInt32 cannot
			// parse. For example, "abc" throws FormatException and "99999999999" throws
			// OverflowException. Each ShowErrorMessage call ends the response, so ShowMessage is
			// reached only with a parsed id.
			if (Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBEAA==")]==null)
			{
				ShowErrorMessage();
			}
			if (Convert.ToString(Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBEAA==")])=="")
			{
				ShowErrorMessage();
			}
			try
			{
				_ID = Convert.ToInt32(Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBEAA==")]);
			}
			catch
			{
				ShowErrorMessage();
			}

			// A query value of "42", for example, arrives here as the int 42.
			ShowMessage(_ID);
		}
		/// <summary>
		/// Writes the localized parameter-error text between fixed prefix and suffix strings, then
		/// ends the response, so callers never continue past it.
		/// </summary>
		private void ShowErrorMessage()
		{
			Response.Write(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABQAGEAcgBhAG0AZQB0AGUAcgBFAHIAcgBvAHIA")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAHAAPgA="));
			Response.End();
		}
		/// <summary>
		/// Turns the int id back into a string for the lookup with intType 0. The labels are left
		/// as rendered when the returned CorpName is empty.
		/// </summary>
		private void ShowMessage(int lID)
		{
			DSStructon.clsMain.stExpressCorp clsExpressCorp;
			DSStructon.clsMain.stInParamter InParamter;
			InParamter=new  DSStructon.clsMain.stInParamter();
			InParamter.intType=0;
			InParamter.strPar1=lID.ToString();
			clsExpressCorp=m_clsDB.getExpressCorpInf(InParamter);
			if (clsExpressCorp.CorpName!="")
			{
				lbBankAccount.Text=clsExpressCorp.BankAccount;
				lbCorpAddress.Text=clsExpressCorp.CorpAddress;
				lbCorpEmail.Text=clsExpressCorp.CorpEmail;
				lbCorpKind.Text=clsExpressCorp.CorpKind;
				lbCorpName.Text=clsExpressCorp.CorpName;
				lbCorpUrl.Text=clsExpressCorp.CorpUrl;
				lbFax.Text=clsExpressCorp.Fax;
				lbInvoiceAddress.Text=clsExpressCorp.InvoiceAddress;
				lbLinkMan.Text=clsExpressCorp.LinkMan;
				lbLinkTel.Text=clsExpressCorp.LinkTel;
				lbOpenBank.Text=clsExpressCorp.OpenBank;
				lbPostCode.Text=clsExpressCorp.PostCode;
				lbRemark.Text=clsExpressCorp.Remark;
				lbTaxNumber.Text=clsExpressCorp.TaxNumber;
				// The InquireUrl field feeds the label named for the inquiry address.
				lbInquireAddress.Text=clsExpressCorp.InquireUrl;
			}
		}

		/// <summary>
		/// InitializeComponent is empty, so only the base initialization does any work here.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{ 
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
		
	}
}
