using System;

namespace BririRa.Supplier
{
	//配货单:PreparinggoodsManage.aspx?OrderID=订单号,按订单模板生成(管理员,订单管理权限 205)
	public partial class PreparinggoodsManage
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesDeal myLanguagesDeal;
		protected string mstrContent = "";
		private DSLibrary.clsMain myMain = new DSLibrary.clsMain();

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
				Response.Redirect("../Admin/Index.aspx");
			}
			DSStructon.clsMain.stAdminInf myAdmin = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (myAdmin.intGrade != -1 && !myMain.CheckPurview(myAdmin.Purview, "205"))
			{
				Response.End();
			}
			myInParamter.intType = 0;
			myInParamter.strPar1 = Request.QueryString["OrderID"] ?? "";
			DSStructon.clsMain.stOrderForm myOrder = myMain.getOrderForm(myInParamter);
			if (myOrder.OFID == null)
			{
				mstrContent = myLanguagesDeal.GetMyString("TextParameterError");
				return;
			}
			//订单模板中配货单的填写方法不管的城市与地区
			string strTemplate = NavMenu.FillCityAndAreas(myMain.getOrderConfigInf(new DSStructon.clsMain.stInParamter()).OFPrintFormat,
				myOrder, myMain.getAllParameter_AreaInf(new DSStructon.clsMain.stInParamter()));
			mstrContent = NavMenu.ClearConsignPlaceholders(CreatePreparingGoodsSheet(myOrder, strTemplate));
		}

		private DSStructon.clsMain.stExpressCorp getExpressCorp(int intCorpID)
		{
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.strPar1 = intCorpID.ToString();
			return myMain.getExpressCorpInf(myInParamter);
		}

		//品牌名称:1 中文名,2 英文名
		private string SubString(int intBrandID, int intNameType)
		{
			DSStructon.clsMain.stBrandInf[] arrBrand = myMain.getAllBrandInf(new DSStructon.clsMain.stInParamter());
			for (int i = 0; arrBrand != null && i < arrBrand.Length; i++)
			{
				if (arrBrand[i].BrandID == intBrandID) return intNameType == 2 ? arrBrand[i].BrandName2 : arrBrand[i].BrandName;
			}
			return "";
		}
	}
}
