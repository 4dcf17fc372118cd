using System;
using System.Web.UI.WebControls;

namespace BririRa.TP1
{
	/// <summary>
	/// 在线支付返回页(NetPayReceive.aspx)的主体:显示网关返回的订单(OrderID)的付款结果。
	/// 付款状态由网关的服务器通知(CBAutoReceive、mTenPayNotifyUrl)写入,本页只读取订单。
	/// </summary>
	public class NetPayReceiveMain : System.Web.UI.UserControl
	{
		protected LanguagesManage myLanguagesDeal;
		protected Label lbMessage;
		protected Label lbOFID;
		protected Label lbMoneySum;
		protected Label lbPayMode;
		private DSLibrary.clsMain mMain = new DSLibrary.clsMain();

		protected void Page_Load(object sender, EventArgs e)
		{
			mMain.Connection = Application["ConnectionString"].ToString();
			string strOFID = Request["OrderID"] ?? "";
			DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
			mInParamter.intType = 0;
			mInParamter.strPar1 = mMain.CharacterReplace(strOFID.Trim());
			DSStructon.clsMain.stOrderForm myOrderForm = mMain.getOrderForm(mInParamter);
			if (myOrderForm.OFID == null)
			{
				lbMessage.Text = myLanguagesDeal.GetMyString("TextNetPaymentErrorMsg1");
				return;
			}
			lbOFID.Text = myOrderForm.OFID;
			lbMoneySum.Text = myOrderForm.OFMoneySum.ToString("0.00");
			lbPayMode.Text = myOrderForm.OFPayMode;
			lbMessage.Text = myLanguagesDeal.GetMyString(myOrderForm.OFSGathering == 1 ? "TextNetPaymentSuccessMsg1" : "TextNetPaymentErrorMsg1");
		}
	}
}
