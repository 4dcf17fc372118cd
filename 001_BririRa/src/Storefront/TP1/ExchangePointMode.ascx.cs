using System;
using System.Text;
using System.Web;

namespace BririRa.TP1
{
	/// <summary>
	/// 积分兑换商品:当前在兑换期内的商品及所需积分(缓存同会员中心)。
	/// </summary>
	public class ExchangePointMode : StoreControl
	{
		protected string mstrExchangeList = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			DSStructon.clsMain.stProductInf[] arrProduct;
			if (Application["StoreExchangeProducts"] == null)
			{
				DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
				myInParamter.intType = 8;
				myInParamter.strPar1 = "-1";
				myInParamter.intNum1 = -1;
				arrProduct = mMain.getAllProductInf(myInParamter);
				Application["StoreExchangeProducts"] = arrProduct;
			}
			else
			{
				arrProduct = (DSStructon.clsMain.stProductInf[])Application["StoreExchangeProducts"];
			}
			DSImage.clsMain myImage = new DSImage.clsMain();
			StringBuilder myRes = new StringBuilder();
			for (int i = 0; arrProduct != null && i < arrProduct.Length; i++)
			{
				if (arrProduct[i].ExchangeStart > DateTime.Now || arrProduct[i].ExchangeEnd < DateTime.Now) continue;
				myRes.Append("<li><a href='" + getProductUrl(arrProduct[i].ProductID) + "'>" + myImage.getstrImage2(arrProduct[i].SmallPic, mConfigInf.SmallPicH, mConfigInf.SmallPicW, arrProduct[i].ProductName)
					+ "<span class='ProductName'>" + HttpUtility.HtmlEncode(arrProduct[i].ProductName) + "</span></a> <span class='ExchangePoint'>" + arrProduct[i].ExchangePrice.ToString("0") + " 积分</span></li>");
			}
			mstrExchangeList = myRes.ToString();
		}
	}
}
