using System;
using System.Web.UI.WebControls;

namespace BririRa.TP1
{
	/// <summary>
	/// 申请退换货(会员中心的退换货申请):选择一张已发货的订单,填写说明后提交;申请见退换货列表。
	/// </summary>
	public class UserReShipApply : System.Web.UI.UserControl
	{
		protected LanguagesManage myLanguagesDeal;
		protected Panel PanApply;
		protected DropDownList drlOFID;
		protected TextBox txtApplyRemark;
		protected Button btSubmit;
		protected Label lbInfo;
		private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
		private DSStructon.clsMain.stUserInf mUserInf;

		protected void Page_Load(object sender, EventArgs e)
		{
			myMain.Connection = Application["ConnectionString"].ToString();
			if (Session["UserInf"] == null)
			{
				PanApply.Visible = false;
				return;
			}
			mUserInf = (DSStructon.clsMain.stUserInf)Session["UserInf"];
			btSubmit.Text = myLanguagesDeal.GetMyString("UserReshipTextButton");
			if (!Page.IsPostBack)
			{
				DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
				myInParamter.intType = 1;
				myInParamter.strPar1 = mUserInf.intUserID.ToString();
				DSStructon.clsMain.stOrderForm[] arrOrder = myMain.getReShipOrderInf(myInParamter);
				for (int i = 0; arrOrder != null && i < arrOrder.Length; i++)
				{
					drlOFID.Items.Add(new ListItem(arrOrder[i].OFID + " " + myMain.FormatDateTime(arrOrder[i].OFTime, 3) + " " + arrOrder[i].OFMoneySum.ToString("0.00"), arrOrder[i].OFID));
				}
				if (drlOFID.Items.Count == 0)
				{
					lbInfo.Text = myLanguagesDeal.GetMyString("UserReshipTextNoOrder");
					btSubmit.Enabled = false;
				}
			}
		}

		protected void btSubmit_Click(object sender, EventArgs e)
		{
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.intType = 0;
			myInParamter.strPar1 = drlOFID.SelectedValue;
			DSStructon.clsMain.stOrderForm myOrder = myMain.getOrderForm(myInParamter);
			if (myOrder.OFID == null || myOrder.UserID != mUserInf.intUserID || myOrder.OFSConsigment != 1 || !myMain.StringCheck(txtApplyRemark.Text))
			{
				lbInfo.Text = myLanguagesDeal.GetMyString("GeneralErrorMsg");
				return;
			}
			DSStructon.clsMain.stOFReShip myReShip = new DSStructon.clsMain.stOFReShip();
			myReShip.OFID = myOrder.OFID;
			myReShip.UserID = mUserInf.intUserID;
			myReShip.InUserName = myOrder.InUserName;
			myReShip.InAddress = myOrder.InAddress;
			myReShip.InEmail = myOrder.InEmail;
			myReShip.InHandset = myOrder.InHandset;
			myReShip.InPostCode = myOrder.InPostCode;
			myReShip.InTel = myOrder.InTel;
			myReShip.ReShipMoney = myOrder.OFGoodsMoney;
			myReShip.ApplyRemark = txtApplyRemark.Text.Trim();
			myReShip.ItemArr = myOrder.ItemArr;
			if (myMain.SaveOFReShipInf(myReShip) == 0)
			{
				PanApply.Visible = false;
				lbInfo.Text = myLanguagesDeal.GetMyString("UserReshipTextApplySuccessMsg") + " <a href='UserCenter.aspx?Part=reshiplist'>" + myLanguagesDeal.GetMyString("UserReshipListTextTitle") + "</a>";
			}
			else
			{
				lbInfo.Text = myLanguagesDeal.GetMyString("GeneralErrorMsg");
			}
		}
	}
}
