using System;

namespace BririRa.Supplier
{
	/// <summary>
	/// 订单模板(DS_OrderConfig.OFPrintFormat)的占位符与配货单用到的文字。
	/// 各处模板对同一项有几种写法({Date}/{Time}/{OFTime} 等),UnifyPlaceholders 先统一为这里的写法再填写。
	/// </summary>
	public static class NavMenu
	{
		//订单
		public const string mStrWebNameReplace = "{WebName}";
		public const string mStrWebURLReplace = "{WebUrl}";
		public const string mStrNumberReplace = "{Number}";
		public const string mStrOrderTimeReplace = "{OFTime}";
		public const string mStrPayModeReplace = "{PayMode}";
		public const string mStrSendModeReplace = "{SendMode}";
		public const string mStrPayStateReplace = "{PayState}";
		public const string mStrMoneyTotalReplace = "{MoneySum}";
		public const string mStrFreightReplace = "{Postage}";
		public const string mStrUserIDReplace = "{UserID}";
		public const string mStrUserNameBillReplace = "{UserName}";
		public const string mStrTrueNameReplace = "{TrueName}";
		public const string mStrTelReplace = "{TEL}";
		public const string mStrHandsetReplace = "{Handset}";
		public const string mStrRemarkReplace = "{Leaveword}";
		public const string mStrTrueName2Replace = "{TrueName2}";
		public const string mStrTel2Replace = "{TEL2}";
		public const string mStrPostCodeReplace = "{Postcode}";
		public const string mStrHandset2Replace = "{Handset2}";
		public const string mStrAddressReplace = "{Address}";
		public const string mStrEmailReplace = "{Email1}";
		public const string mStrEmail2Replace = "{Email}";
		public const string mStrAddress2Replace = "{Address1}";
		public const string mStrPostCode2Replace = "{Postcode1}";
		public const string mStrOtherRemark1Replace = "{OtherRemark1}";
		public const string mStrOtherRemark2Replace = "{OtherRemark}";
		public const string mStrTaxRateReplace = "{Tax}";
		public const string mStrProSubtotalReplace = "{Subtotal}";
		public const string mStrCouponAmountReplace = "{Coupon}";
		public const string mStrCityReplace = "{City}";
		public const string mStrAreaOneReplace = "{AreaOne}";
		public const string mStrAreaTwoReplace = "{AreaTwo}";
		public const string mStrCity2Replace = "{City2}";
		public const string mStrAreaOne2Replace = "{AreaOne2}";
		public const string mStrAreaTwo2Replace = "{AreaTwo2}";
		//发货
		public const string mStrExpressCorpReplace = "{ExpressCorp}";
		public const string mStrExpressInquireUrlReplace = "{ExpressInquireUrl}";
		public const string mStrExpressNumReplace = "{ExpressNum}";
		public const string mStrConsignNumberReplace = "{ConsignNum}";
		public const string mStrConsignMoneyReplace = "{ConsignMoney}";
		public const string mStrConsignTimeReplace = "{ConsignTime}";
		public const string mStrConsignRemarkReplace = "{Remark}";
		//商品(<!--Item Start--> 与 <!--Item End--> 之间)
		public const string mStrStart = "<!--Item Start-->";
		public const string mStrEnd = "<!--Item End-->";
		public const string mStrItemNumberReplace = "{ItemNumber}";
		public const string mStrItemNameReplace = "{ItemName}";
		public const string mStrItemPriceReplace = "{ItemPrice}";
		public const string mStrItemAmountReplace = "{ItemAmount}";
		public const string mStrItemSumReplace = "{ItemSum}";
		public const string mStrItemName2Replace = "{ItemName2}";
		public const string mStrItemNumReplace = "{Num}";
		public const string mStrItemBrandName1Replace = "{ItemBrandName1}";
		public const string mStrItemBrandName2Replace = "{ItemBrandName2}";
		public const string mStrItemSpeckReplace = "{ItemSpec}";
		public const string mStrItemSpec2Replace = "{ItemSpec2}";
		public const string mStrStrAttribute01Replace = "{strAttribute01}";
		public const string mStrStrAttribute02Replace = "{strAttribute02}";
		public const string mStrStrAttribute03Replace = "{strAttribute03}";
		public const string mStrStrAttribute04Replace = "{strAttribute04}";
		public const string mStrStrAttribute05Replace = "{strAttribute05}";
		public const string mStrStrAttribute06Replace = "{strAttribute06}";
		public const string mStrStrAttribute07Replace = "{strAttribute07}";
		public const string mStrStrAttribute08Replace = "{strAttribute08}";
		public const string mStrStrAttribute09Replace = "{strAttribute09}";
		public const string mStrStrAttribute10Replace = "{strAttribute10}";
		public const string mStrStrAttribute11Replace = "{strAttribute11}";
		public const string mStrStrAttribute12Replace = "{strAttribute12}";
		public const string mStrStrAttribute13Replace = "{strAttribute13}";
		public const string mStrStrAttribute14Replace = "{strAttribute14}";
		public const string mStrStrAttribute15Replace = "{strAttribute15}";
		public const string mStrStrImageAttribute01Replace = "{strImageAttribute01}";
		public const string mStrStrImageAttribute02Replace = "{strImageAttribute02}";
		public const string mStrStrImageAttribute03Replace = "{strImageAttribute03}";
		public const string mStrStrImageAttribute04Replace = "{strImageAttribute04}";
		public const string mStrStrImageAttribute05Replace = "{strImageAttribute05}";
		public const string mStrItemSmallPicReplace = "{SmallPic}";
		public const string mStrItemBigPicReplace = "{LargePic}";
		public const string mStrItemMarketPriceReplace = "{ItemMarketPrice}";
		public const string mStrItemMemberPriceReplace = "{ItemMemberPrice}";
		public const string mStrItemVIPPriceReplace = "{ItemVIPPrice}";
		public const string mStrItemCodeNumberReplace = "{ItemCodeNumber}";
		//其他
		public const string mSpace = " ";
		public const string mStrYuanDefault = "0.00";
		public const string mStrBracketLeft = "(";
		public const string mStrBracketRight = ")";
		public const string mStrOrderFormTextUserPaid = "OrderFormTextUserPaid";
		public const string mStrOrderFormTextUserUnpaid = "OrderFormTextUserUnpaid";
		public const string mStrOrderFormExchangePoint = "OrderFormExchangePoint";
		public const string mStrOrderFormPreferential = "OrderFormPreferectial";

		//同一项的其他写法(默认模板的 {Time}/{Total},GetOFToHTML 的 {Date}/{Email2}/{OtherRemark2}/{BigPic})
		private static readonly string[,] arrVariant = {
			{ "{Date}", mStrOrderTimeReplace }, { "{Time}", mStrOrderTimeReplace }, { "{Total}", mStrMoneyTotalReplace },
			{ "{Email2}", mStrEmail2Replace }, { "{OtherRemark2}", mStrOtherRemark2Replace }, { "{BigPic}", mStrItemBigPicReplace } };

		//把模板中各种写法的占位符统一为上面的写法
		public static string UnifyPlaceholders(string strTemplate)
		{
			if (strTemplate == null) return "";
			for (int i = 0; i < arrVariant.GetLength(0); i++)
			{
				strTemplate = strTemplate.Replace(arrVariant[i, 0], arrVariant[i, 1]);
			}
			return strTemplate;
		}

		//城市与地区:购货人的地区是地区ID(在 arrArea 中找名称),收货人的是文字
		public static string FillCityAndAreas(string strHtml, DSStructon.clsMain.stOrderForm myOrder, DSStructon.clsMain.stParamterArea[] arrArea)
		{
			string strAreaOne = "", strAreaTwo = "";
			for (int i = 0; arrArea != null && i < arrArea.Length; i++)
			{
				if (arrArea[i].AreaID.ToString() == myOrder.PayAreaOne) strAreaOne = arrArea[i].AreaName;
				if (arrArea[i].AreaID.ToString() == myOrder.PayAreaTwo) strAreaTwo = arrArea[i].AreaName;
			}
			return strHtml.Replace(mStrCityReplace, myOrder.PayCity).Replace(mStrAreaOneReplace, strAreaOne).Replace(mStrAreaTwoReplace, strAreaTwo)
				.Replace(mStrCity2Replace, myOrder.InCity).Replace(mStrAreaOne2Replace, myOrder.InAreaOne).Replace(mStrAreaTwo2Replace, myOrder.InAreaTwo);
		}

		//填写后还留着的发货项(订单还没有发货单)留空
		public static string ClearConsignPlaceholders(string strHtml)
		{
			foreach (string s in new string[] { mStrExpressCorpReplace, mStrExpressInquireUrlReplace, mStrExpressNumReplace, mStrConsignNumberReplace,
				mStrConsignMoneyReplace, mStrConsignTimeReplace, mStrConsignRemarkReplace })
			{
				strHtml = strHtml.Replace(s, "");
			}
			return strHtml;
		}
	}
}
