using System;

namespace BririRa.Supplier
{
	/// <summary>
	/// 订单模板(DS_OrderConfig.OFPrintFormat)的占位符(各取常量名中间的部分)与配货单用到的文字。
	/// </summary>
	public static class NavMenu
	{
		//订单
		public const string mStrWebNameReplace = "{WebName}";
		public const string mStrWebURLReplace = "{WebURL}";
		public const string mStrNumberReplace = "{Number}";
		public const string mStrOrderTimeReplace = "{OrderTime}";
		public const string mStrPayModeReplace = "{PayMode}";
		public const string mStrSendModeReplace = "{SendMode}";
		public const string mStrPayStateReplace = "{PayState}";
		public const string mStrMoneyTotalReplace = "{MoneyTotal}";
		public const string mStrFreightReplace = "{Freight}";
		public const string mStrUserIDReplace = "{UserID}";
		public const string mStrUserNameBillReplace = "{UserNameBill}";
		public const string mStrTrueNameReplace = "{TrueName}";
		public const string mStrTelReplace = "{Tel}";
		public const string mStrHandsetReplace = "{Handset}";
		public const string mStrRemarkReplace = "{Remark}";
		public const string mStrTrueName2Replace = "{TrueName2}";
		public const string mStrTel2Replace = "{Tel2}";
		public const string mStrPostCodeReplace = "{PostCode}";
		public const string mStrHandset2Replace = "{Handset2}";
		public const string mStrAddressReplace = "{Address}";
		public const string mStrEmailReplace = "{Email}";
		public const string mStrEmail2Replace = "{Email2}";
		public const string mStrAddress2Replace = "{Address2}";
		public const string mStrPostCode2Replace = "{PostCode2}";
		public const string mStrOtherRemark1Replace = "{OtherRemark1}";
		public const string mStrOtherRemark2Replace = "{OtherRemark2}";
		public const string mStrTaxRateReplace = "{TaxRate}";
		public const string mStrProSubtotalReplace = "{ProSubtotal}";
		public const string mStrCouponAmountReplace = "{CouponAmount}";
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
		public const string mStrConsignNumberReplace = "{ConsignNumber}";
		public const string mStrConsignMoneyReplace = "{ConsignMoney}";
		public const string mStrConsignTimeReplace = "{ConsignTime}";
		public const string mStrConsignRemarkReplace = "{ConsignRemark}";
		//商品(mStrStart 与 mStrEnd 之间;PreparinggoodsManage 跳过 mStrStart 的 17 个字符)
		public const string mStrStart = "<!--ItemsBegin-->";
		public const string mStrEnd = "<!--ItemsEnd-->";
		public const string mStrItemNumberReplace = "{ItemNumber}";
		public const string mStrItemNameReplace = "{ItemName}";
		public const string mStrItemPriceReplace = "{ItemPrice}";
		public const string mStrItemAmountReplace = "{ItemAmount}";
		public const string mStrItemSumReplace = "{ItemSum}";
		public const string mStrItemName2Replace = "{ItemName2}";
		public const string mStrItemNumReplace = "{ItemNum}";
		public const string mStrItemBrandName1Replace = "{ItemBrandName1}";
		public const string mStrItemBrandName2Replace = "{ItemBrandName2}";
		public const string mStrItemSpeckReplace = "{ItemSpeck}";
		public const string mStrItemSpec2Replace = "{ItemSpec2}";
		public const string mStrStrAttribute01Replace = "{StrAttribute01}";
		public const string mStrStrAttribute02Replace = "{StrAttribute02}";
		public const string mStrStrAttribute03Replace = "{StrAttribute03}";
		public const string mStrStrAttribute04Replace = "{StrAttribute04}";
		public const string mStrStrAttribute05Replace = "{StrAttribute05}";
		public const string mStrStrAttribute06Replace = "{StrAttribute06}";
		public const string mStrStrAttribute07Replace = "{StrAttribute07}";
		public const string mStrStrAttribute08Replace = "{StrAttribute08}";
		public const string mStrStrAttribute09Replace = "{StrAttribute09}";
		public const string mStrStrAttribute10Replace = "{StrAttribute10}";
		public const string mStrStrAttribute11Replace = "{StrAttribute11}";
		public const string mStrStrAttribute12Replace = "{StrAttribute12}";
		public const string mStrStrAttribute13Replace = "{StrAttribute13}";
		public const string mStrStrAttribute14Replace = "{StrAttribute14}";
		public const string mStrStrAttribute15Replace = "{StrAttribute15}";
		public const string mStrStrImageAttribute01Replace = "{StrImageAttribute01}";
		public const string mStrStrImageAttribute02Replace = "{StrImageAttribute02}";
		public const string mStrStrImageAttribute03Replace = "{StrImageAttribute03}";
		public const string mStrStrImageAttribute04Replace = "{StrImageAttribute04}";
		public const string mStrStrImageAttribute05Replace = "{StrImageAttribute05}";
		public const string mStrItemSmallPicReplace = "{ItemSmallPic}";
		public const string mStrItemBigPicReplace = "{ItemBigPic}";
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
		public const string mStrOrderFormPreferential = "OrderFormPreferential";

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
