using System;
using System.IO;
using System.Web;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace BririRa.Admin
{
	//商品分类、品牌、商品导出为 Excel 文件(保存在数据库所在的文件夹)
	public partial class EDBIOManage
	{
		DSLibrary.clsMain myClass = new DSLibrary.clsMain();

		protected void Page_Load(object sender, EventArgs e)
		{
			myClass.Connection = Application["ConnectionString"].ToString();
			DSStructon.clsMain.stConfigInf mConfigInf;
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = myClass.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
			if (mConfigInf.SessionTimeOut > 0 && Session["SignedInAdmin"] == null && Request.Cookies["AdminSignIn"] != null)
			{
				string mAdmin = Request.Cookies["AdminSignIn"]["Name"];
				if (myClass.CheckAdmin(mAdmin, BririRa.Admin.Index.SignInPassword(Request.Cookies["AdminSignIn"])))
				{
					DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
					myInParamter.intType = 0;
					myInParamter.strPar1 = mAdmin;
					Session["SignedInAdmin"] = myClass.GetAdminInf(myInParamter);
				}
			}
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("Index.aspx");
			}
			DSStructon.clsMain.stAdminInf myAdmin = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (myAdmin.intGrade != -1 && !myClass.CheckPurview(myAdmin.Purview, "233"))
			{
				Response.End();
			}
		}

		protected void btSaveClass_Click(object sender, EventArgs e)
		{
			DSStructon.clsMain.stClassInf[] myList = myClass.getAllClassInf(new DSStructon.clsMain.stInParamter());
			int n = myList == null ? 0 : myList.Length;
			object[][] myRows = new object[n][];
			for (int i = 0; i < n; i++)
			{
				myRows[i] = new object[] { myList[i].ClassID, myList[i].ClassName, myList[i].ClassLevel, myList[i].FatherID };
			}
			SaveExcel("ClassInf.xls", new string[] { "ClassID", "ClassName", "ClassLevel", "FatherID" }, myRows);
		}

		protected void btSaveBrand_Click(object sender, EventArgs e)
		{
			DSStructon.clsMain.stBrandInf[] myList = myClass.getAllBrandInf(new DSStructon.clsMain.stInParamter());
			int n = myList == null ? 0 : myList.Length;
			object[][] myRows = new object[n][];
			for (int i = 0; i < n; i++)
			{
				myRows[i] = new object[] { myList[i].BrandID, myList[i].BrandName, myList[i].BrandName2 };
			}
			SaveExcel("BrandInf.xls", new string[] { "BrandID", "BrandName", "BrandName2" }, myRows);
		}

		protected void btSaveProduct_Click(object sender, EventArgs e)
		{
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.intType = -1;
			myInParamter.strPar1 = "-1";
			myInParamter.intNum1 = -1;
			DSStructon.clsMain.stProductInf[] myList = myClass.getAllProductInf(myInParamter);
			int n = myList == null ? 0 : myList.Length;
			object[][] myRows = new object[n][];
			for (int i = 0; i < n; i++)
			{
				myRows[i] = new object[] { myList[i].ProductID, myList[i].ProductNumber, myList[i].ProductName, myList[i].ProductSpec,
					myList[i].ClassName, myList[i].strBrand, myList[i].flMarketPrice, myList[i].flPrice, myList[i].flWeight, myList[i].intAmount };
			}
			SaveExcel("ProductInf.xls", new string[] { "ProductID", "ProductNumber", "ProductName", "ProductSpec", "ClassName", "Brand",
				"MarketPrice", "Price", "Weight", "Amount" }, myRows);
		}

		//第一行为列名,其后每行一条记录
		private void SaveExcel(string strFileName, string[] arrHead, object[][] myRows)
		{
			try
			{
				HSSFWorkbook myBook = new HSSFWorkbook();
				ISheet mySheet = myBook.CreateSheet(Path.GetFileNameWithoutExtension(strFileName));
				IRow myRow = mySheet.CreateRow(0);
				for (int j = 0; j < arrHead.Length; j++) myRow.CreateCell(j).SetCellValue(arrHead[j]);
				for (int i = 0; i < myRows.Length; i++)
				{
					myRow = mySheet.CreateRow(i + 1);
					for (int j = 0; j < myRows[i].Length; j++)
					{
						object o = myRows[i][j];
						if (o is int || o is float) myRow.CreateCell(j).SetCellValue(Convert.ToDouble(o));
						else myRow.CreateCell(j).SetCellValue(Convert.ToString(o));
					}
				}
				string strPath = Path.Combine(GetSaveFolder(), strFileName);
				using (FileStream myStream = new FileStream(strPath, FileMode.Create, FileAccess.Write))
				{
					myBook.Write(myStream);
				}
				lblMessage.Text = myLanguagesDeal.GetMyString("EDBIOTextSaveSuccessMsg") + " " + strPath;
			}
			catch (Exception)
			{
				lblMessage.Text = myLanguagesDeal.GetMyString("EDBIOTextSaveErrorMsg");
			}
		}

		//数据库文件(appSettings "DatabaseFile")所在的文件夹
		private string GetSaveFolder()
		{
			string strDbl = System.Web.Configuration.WebConfigurationManager.AppSettings["DatabaseFile"];
			return Path.GetDirectoryName(Server.MapPath("~/" + DSLibrary.clsMain.LocalPath(strDbl)));
		}
	}
}
