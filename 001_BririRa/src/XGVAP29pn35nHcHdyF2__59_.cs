/*
 * Shows one bill record read-only to an administrator. Page_Load reuses the cached config and
 * restores the admin session from a cookie when allowed. It redirects when there is still no
 * session and ends the response when the permission check fails. Only then does it read the record
 * id from the query string and hand it to ShowMessage, which runs up to two lookups and fills the
 * labels. Exceptions from reading the id and from the lookup are swallowed, so the page then
 * renders with its labels unset.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.ComponentModel;
using System.Drawing.Imaging;
using ZXing;
using ICSharpCode.SharpZipLib.Zip;


namespace BririRa.Admin
{
	public class ViewOFBill : System.Web.UI.Page
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		DSLibrary.clsMain m_clsDB = new DSLibrary.clsMain();
		protected LanguagesDeal myLanguagesDeal;
		protected System.Web.UI.WebControls.Label lbBillNum;
		protected System.Web.UI.WebControls.Label lbOFID;
		protected System.Web.UI.WebControls.Label lbBillOperator;
		protected System.Web.UI.WebControls.Label lbBillGatheringTime;
		protected System.Web.UI.WebControls.Label lbBillPaymentMan;
		protected System.Web.UI.WebControls.Label lbBillGatheringMode;
		protected System.Web.UI.WebControls.Label lbBillAccountCode;
		protected System.Web.UI.WebControls.Label lbBillAccountName;
		protected System.Web.UI.WebControls.Label lbBillPaymentMode;
		protected System.Web.UI.WebControls.Label lbBillPaymentMoney;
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

			// Cookie login is tried only when session timeouts are on and the session is empty. A
			// successful CheckAdmin stores the admin record under the same session key tested just
			// below.
			if (mConfigInf.SessionTimeOut>0 &&  Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null && System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]!=null)
			{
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
			// With no admin in session, Response.Redirect ends the request here, so the cast below
			// never sees null.
			if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
			}

			DSStructon.clsMain.stAdminInf clsAdminInf;
			clsAdminInf =(DSStructon.clsMain.stAdminInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
			
			//检测权限
			if (clsAdminInf.intGrade!=-1 && m_clsDB.CheckPurview(clsAdminInf.Purview, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) == false)
			{
				Response.End();
			}
			string _ID;
			_ID="";
			try
			{
				// A missing query-string value makes ToString throw. The empty catch below absorbs
				// it and no lookup happens.
				_ID = this.Page.Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
				if (_ID!="" ) 
				{
					ShowMessage(_ID);
					
				} 
			}
			catch{}
			
		}
		/// <summary>
		/// Looks the bill up with intType 1. If that yields no OFID, it repeats the query with
		/// intTemp 1 as a second source. Labels are set only when one of the two lookups returns a
		/// record.
		/// </summary>
		private void ShowMessage(string lID)
		{
			DSStructon.clsMain.stOFBillInf clsOFBill;
			DSStructon.clsMain.stInParamter InParamter;
			InParamter=new  DSStructon.clsMain.stInParamter();
			InParamter.intType=1;
			InParamter.strPar1=lID;
			clsOFBill=m_clsDB.getOFBillInf(InParamter);
			if (clsOFBill.OFID==null) 
			{
				InParamter.intType=1;
				InParamter.intTemp=1;
				InParamter.strPar1=lID;
				clsOFBill=m_clsDB.getOFBillInf(InParamter);
			}
			if (clsOFBill.OFID !=null)
			{
				lbOFID.Text=clsOFBill.OFID;
				lbBillOperator.Text=clsOFBill.Operator;
				// FormatDateTime with mode 1 turns the stored time into display text.
				// ConvertGatheringMode followed by GetMyString turns the stored mode into
				// localized text; myLanguagesDeal is dereferenced here, so it has to be assigned
				// before ShowMessage runs.
				lbBillGatheringTime.Text=m_clsDB.FormatDateTime(clsOFBill.GatheringTime,1);
				lbBillNum.Text=clsOFBill.BillNum;
				lbBillGatheringMode.Text=myLanguagesDeal.GetMyString(m_clsDB.ConvertGatheringMode(clsOFBill.GatheringMode));
				lbBillAccountName.Text=clsOFBill.GatheringBank;
				lbBillPaymentMode.Text=clsOFBill.PaymentMode;
				// The amount is formatted with a fixed format string rather than the culture
				// default.
				lbBillPaymentMoney.Text=clsOFBill.GathieringMoney.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
				lbRemark.Text=clsOFBill.Remark;
				lbBillAccountCode.Text=clsOFBill.GatheringAccount;
				
				lbBillPaymentMan.Text=clsOFBill.PaymentMan;
				
			}
		}
		#region Web Form Designer generated code
		/// <summary>
		/// Runs the designer's InitializeComponent before the base Page initialization.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
		#endregion
		
	}
}
