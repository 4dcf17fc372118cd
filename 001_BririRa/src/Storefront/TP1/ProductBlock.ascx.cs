using System;
using System.Text;
using System.Web;

namespace BririRa.TP1
{
	/// <summary>
	/// 首页商品块:ListType 1 新品,2 热销,3 推荐,4 特价(getAllProductInf 的类型),条数为网站配置的 intNewSum、intSaleSum、intCommendSum、intSpecialSum。
	/// </summary>
	public class ProductBlock : StoreControl
	{
		public int ListType;
		protected string mstrProductList = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.intType = ListType;
			myInParamter.strPar1 = "-1";
			switch (myInParamter.intType)
			{
				case 1: myInParamter.intNum1 = mConfigInf.intNewSum; break;
				case 2: myInParamter.intNum1 = mConfigInf.intSaleSum; break;
				case 3: myInParamter.intNum1 = mConfigInf.intCommendSum; break;
				case 4: myInParamter.intNum1 = mConfigInf.intSpecialSum; break;
			}
			if (myInParamter.intNum1 <= 0) return;
			DSImage.clsMain myImage = new DSImage.clsMain();
			StringBuilder myRes = new StringBuilder();
			foreach (DSStructon.clsMain.stProductInf myProduct in mMain.getAllProductInf(myInParamter) ?? new DSStructon.clsMain.stProductInf[0])
			{
				myRes.Append("<li><a href='" + getProductUrl(myProduct.ProductID) + "'>" + myImage.getstrImage2(myProduct.SmallPic, mConfigInf.SmallPicH, mConfigInf.SmallPicW, myProduct.ProductName)
					+ "<span class='ProductName'>" + HttpUtility.HtmlEncode(myProduct.ProductName) + "</span></a> <span class='Price'>￥" + myProduct.flPrice.ToString("0.00") + "</span></li>");
			}
			mstrProductList = myRes.ToString();
		}
	}
}
