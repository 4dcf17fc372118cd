using System;
using System.IO;
using System.Reflection;
using System.Web.UI.WebControls;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace BririRa.Admin
{
	//订单管理:查找订单、按订单模板打印(OrderFormManage.aspx?OrderID=订单号)、导出 Excel。两个部分共用的字段与互相调用的方法在这里
	public partial class OrderFormManage
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesDeal myLanguagesDeal;
		protected TextBox txtKey;
		protected TextBox txtStartDate;
		protected TextBox txtEndDate;
		protected Button btFind;
		protected LinkButton lkbOFToExcel;
		protected System.Web.UI.WebControls.ImageButton btAddNew;
		protected DataGrid dgShopping;
		protected DataGrid dgShopping2;
		protected DataGrid dgShopping3;
		private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
		private DSStructon.clsMain.stProductInf[] arrProduct;
		private DSStructon.clsMain.stBrandInf[] arrBrand;

		//导出时默认的字段
		private const string strDefaultExcelField = "OFID,OFTime,PayUserName,InUserName,InTel,InHandset,InAddress,OFPayMode,OFSendMode,OFMoneySum";

		override protected void OnInit(EventArgs e)
		{
			dgShopping.ItemDataBound += new DataGridItemEventHandler(dgShopping_ItemDataBound);
			base.OnInit(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			myMain.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = myMain.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			if (mConfigInf.SessionTimeOut > 0 && Session["SignedInAdmin"] == null && Request.Cookies["AdminSignIn"] != null)
			{
				string strName = Request.Cookies["AdminSignIn"]["Name"];
				if (myMain.CheckAdmin(strName, BririRa.Admin.Index.SignInPassword(Request.Cookies["AdminSignIn"])))
				{
					myInParamter.intType = 0;
					myInParamter.strPar1 = strName;
					Session["SignedInAdmin"] = myMain.GetAdminInf(myInParamter);
				}
			}
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("Index.aspx");
			}
			DSStructon.clsMain.stAdminInf myAdmin = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (myAdmin.intGrade != -1 && !myMain.CheckPurview(myAdmin.Purview, "205"))
			{
				Response.End();
			}
			if (Request.QueryString["OrderID"] != null)
			{
				myInParamter.intType = -1;
				arrProduct = myMain.getAllProductInf(myInParamter);
				Response.Write(Supplier.NavMenu.ClearConsignPlaceholders(BuildOrderPrintHtml(Request.QueryString["OrderID"])));
				Response.End();
			}
			if (!IsPostBack)
			{
				Session["OrderSearchDone"] = null;
				BindOrderList();
			}
		}

		protected void btFind_Click(object sender, EventArgs e)
		{
			Session["OrderSearchDone"] = "Find";
			BindOrderList();
		}

		//查找的订单:按订单号/收货人/会员姓名关键字与下单日期
		private DSStructon.clsMain.stOrderForm[] FindOrders()
		{
			DSStructon.clsMain.stOFSearchParamter mySearch = new DSStructon.clsMain.stOFSearchParamter();
			mySearch.OFState = -2;
			mySearch.intDepotID = -1;
			if (Convert.ToString(Session["OrderSearchDone"]) == "Find")
			{
				mySearch.SearchKey = txtKey.Text.Trim();
				mySearch.strStartDate = myMain.CheckIsDateType(txtStartDate.Text.Trim()) ? txtStartDate.Text.Trim() : "";
				mySearch.strEndDate = myMain.CheckIsDateType(txtEndDate.Text.Trim()) ? txtEndDate.Text.Trim() : "";
			}
			return myMain.SearchAllOrderFormInf(mySearch);
		}

		private void BindOrderList()
		{
			System.Data.DataTable myTable = new System.Data.DataTable();
			myTable.Columns.Add("OFID", typeof(string));
			myTable.Columns.Add("OFTime", typeof(DateTime));
			myTable.Columns.Add("InUserName", typeof(string));
			myTable.Columns.Add("OFMoneySum", typeof(float));
			DSStructon.clsMain.stOrderForm[] arrOrder = FindOrders();
			for (int i = 0; arrOrder != null && i < arrOrder.Length; i++)
			{
				myTable.Rows.Add(arrOrder[i].OFID, arrOrder[i].OFTime, arrOrder[i].InUserName, arrOrder[i].OFMoneySum);
			}
			dgShopping.DataSource = myTable;
			dgShopping.DataBind();
		}

		private string Base64Decode(string strText)
		{
			return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(strText);
		}

		//一级地区(intType 1 全部地区)、二级地区(intType 2)的名称
		private string GetAreaOneName(int intAreaID)
		{
			return GetAreaName(intAreaID, "AllParamterAreaOne", 1);
		}

		private string GetAreaTwoName(int intAreaID)
		{
			return GetAreaName(intAreaID, "OrderAdminAreasTwo", 2);
		}

		private string GetAreaName(int intAreaID, string strKey, int intType)
		{
			if (intAreaID == 0) return "";
			DSStructon.clsMain.stParamterArea[] arrArea = (DSStructon.clsMain.stParamterArea[])Application[strKey];
			if (arrArea == null)
			{
				DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
				myInParamter.intType = intType;
				arrArea = myMain.getAllParameter_AreaInf(myInParamter);
				Application[strKey] = arrArea;
			}
			for (int i = 0; arrArea != null && i < arrArea.Length; i++)
			{
				if (arrArea[i].AreaID == intAreaID) return arrArea[i].AreaName;
			}
			return "";
		}

		private void DownListToExcel(int intMode)
		{
			DownListToExcel(strDefaultExcelField, intMode);
		}

		//导出查找的订单(未查找时为全部订单),每张订单一行,列为 strFields(订单的列名,以逗号分隔)
		private void DownListToExcel(string strFields, int intMode)
		{
			DSStructon.clsMain.stOrderForm[] arrOrder = FindOrders();
			string[] arrField = strFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			HSSFWorkbook myBook = new HSSFWorkbook();
			ISheet mySheet = myBook.CreateSheet("OrderForm");
			IRow myRow = mySheet.CreateRow(0);
			for (int j = 0; j < arrField.Length; j++) myRow.CreateCell(j).SetCellValue(arrField[j].Trim());
			for (int i = 0; arrOrder != null && i < arrOrder.Length; i++)
			{
				myRow = mySheet.CreateRow(i + 1);
				for (int j = 0; j < arrField.Length; j++)
				{
					object o = GetOrderField(arrOrder[i], arrField[j].Trim());
					if (o is float || o is int) myRow.CreateCell(j).SetCellValue(Convert.ToDouble(o));
					else if (o is DateTime) myRow.CreateCell(j).SetCellValue(myMain.FormatDateTime((DateTime)o, 1));
					else myRow.CreateCell(j).SetCellValue(Convert.ToString(o));
				}
			}
			MemoryStream myStream = new MemoryStream();
			myBook.Write(myStream);
			Response.Clear();
			Response.ContentType = "application/vnd.ms-excel";
			Response.AddHeader("Content-Disposition", "attachment; filename=OrderForm.xls");
			Response.BinaryWrite(myStream.ToArray());
			Response.End();
		}

		//订单结构中名为列名(或列名加 str/int/fl/dt 前缀)的字段
		private static object GetOrderField(DSStructon.clsMain.stOrderForm myOrder, string strField)
		{
			foreach (string strPrefix in new string[] { "", "str", "int", "fl", "dt" })
			{
				FieldInfo myField = typeof(DSStructon.clsMain.stOrderForm).GetField(strPrefix + strField);
				if (myField != null) return myField.GetValue(myOrder);
			}
			return "";
		}
	}
}
