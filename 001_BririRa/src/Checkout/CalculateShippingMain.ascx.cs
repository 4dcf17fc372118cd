using System;
using System.Data;
using System.Web.UI.WebControls;

namespace BririRa.TP1
{
	/// <summary>
	/// 运费计算(CalculateShipping.aspx)的主体:选地区、填重量,列出各配送方式的运费(DSLibrary.GetSendModeCharge)。
	/// </summary>
	public class CalculateShippingMain : System.Web.UI.UserControl
	{
		protected LanguagesManage myLanguagesDeal;
		protected DropDownList drlArea1;
		protected DropDownList drlArea2;
		protected TextBox txtWeight;
		protected Button btCalculate;
		protected DataGrid dgSendMode;
		protected Label lbMessage;
		private DSLibrary.clsMain mMain = new DSLibrary.clsMain();
		private DSStructon.clsMain.stParamterArea[] mArrArea;

		protected void Page_Load(object sender, EventArgs e)
		{
			mMain.Connection = Application["ConnectionString"].ToString();
			DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
			mInParamter.intType = 1;
			mArrArea = mMain.getAllParameter_AreaInf(mInParamter);
			if (!IsPostBack)
			{
				BindArea(drlArea1, "0");
				BindArea(drlArea2, drlArea1.SelectedValue);
			}
		}

		private void BindArea(DropDownList drlArea, string strFatherID)
		{
			drlArea.Items.Clear();
			for (int i = 0; mArrArea != null && i < mArrArea.Length; i++)
			{
				if (mArrArea[i].FatherID.ToString() == strFatherID)
				{
					drlArea.Items.Add(new ListItem(mArrArea[i].AreaName, mArrArea[i].AreaID.ToString()));
				}
			}
			drlArea.Visible = drlArea.Items.Count > 0;
		}

		protected void drlArea1_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindArea(drlArea2, drlArea1.SelectedValue);
		}

		protected void btCalculate_Click(object sender, EventArgs e)
		{
			float flWeight;
			if (!float.TryParse(txtWeight.Text.Trim(), out flWeight) || flWeight < 0f)
			{
				lbMessage.Text = myLanguagesDeal.GetMyString("TextInputNumberMsg");
				return;
			}
			lbMessage.Text = "";
			string strAreaID = drlArea1.SelectedValue;
			if (drlArea2.Visible && drlArea2.Items.Count > 0)
			{
				strAreaID = drlArea2.SelectedValue + "," + strAreaID;
			}
			DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
			mInParamter.intType = 1;
			DSStructon.clsMain.stSendMode[] mArrSendMode = mMain.getSendModeInf(mInParamter);
			DataTable myTable = new DataTable();
			myTable.Columns.Add("SendMode", typeof(string));
			myTable.Columns.Add("Charge", typeof(string));
			myTable.Columns.Add("Explain", typeof(string));
			for (int i = 0; mArrSendMode != null && i < mArrSendMode.Length; i++)
			{
				DataRow myRow = myTable.NewRow();
				myRow[0] = mArrSendMode[i].strSendMode;
				myRow[1] = mMain.GetSendModeCharge(mArrSendMode[i], strAreaID, flWeight, 0f, 0).ToString("0.00");
				myRow[2] = mArrSendMode[i].Explain;
				myTable.Rows.Add(myRow);
			}
			dgSendMode.DataSource = myTable;
			dgSendMode.DataBind();
		}
	}
}
