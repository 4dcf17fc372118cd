using System;

namespace BririRa.Supplier
{
	//配货单:PreparinggoodsManage.aspx?OrderID=订单号,按订单模板生成(管理员,订单管理权限 205)
	public partial class PreparinggoodsManage
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesDeal myLanguagesDeal;
		protected string mstrContent = "";
		private DSLibrary.clsMain cxh = new DSLibrary.clsMain();

		protected void Page_Load(object sender, EventArgs e)
		{
			cxh.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = cxh.getConfigInf();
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
				if (cxh.CheckAdmin(strName, Request.Cookies["AdminSignIn"]["Password"]))
				{
					myInParamter.intType = 0;
					myInParamter.strPar1 = strName;
					Session["SignedInAdmin"] = cxh.GetAdminInf(myInParamter);
				}
			}
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("../Admin/Index.aspx");
			}
			DSStructon.clsMain.stAdminInf myAdmin = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (myAdmin.intGrade != -1 && !cxh.CheckPurview(myAdmin.Purview, "205"))
			{
				Response.End();
			}
			myInParamter.intType = 0;
			myInParamter.strPar1 = Request.QueryString["OrderID"] ?? "";
			DSStructon.clsMain.stOrderForm myOrder = cxh.getOrderForm(myInParamter);
			if (myOrder.OFID == null)
			{
				mstrContent = myLanguagesDeal.GetMyString("TextParameterError");
				return;
			}
			//订单模板中配货单的填写方法不管的城市与地区
			string strTemplate = NavMenu.FillCityAndAreas(cxh.getOrderConfigInf(new DSStructon.clsMain.stInParamter()).OFPrintFormat,
				myOrder, cxh.getAllParameter_AreaInf(new DSStructon.clsMain.stInParamter()));
			mstrContent = NavMenu.ClearConsignPlaceholders(CreatePreparingGoodsSheet(myOrder, strTemplate));
		}

		private DSStructon.clsMain.stExpressCorp getExpressCorp(int intCorpID)
		{
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.strPar1 = intCorpID.ToString();
			return cxh.getExpressCorpInf(myInParamter);
		}

		//品牌名称:1 中文名,2 英文名
		private string SubString(int intBrandID, int intNameType)
		{
			DSStructon.clsMain.stBrandInf[] arrBrand = cxh.getAllBrandInf(new DSStructon.clsMain.stInParamter());
			for (int i = 0; arrBrand != null && i < arrBrand.Length; i++)
			{
				if (arrBrand[i].BrandID == intBrandID) return intNameType == 2 ? arrBrand[i].BrandName2 : arrBrand[i].BrandName;
			}
			return "";
		}
	}
}
