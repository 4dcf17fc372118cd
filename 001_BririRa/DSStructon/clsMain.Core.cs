using System;

namespace DSStructon
{
	public partial class clsMain
	{
		//会员(DS_UserInf)
		public struct stUserInf
		{
			public int intUserID;
			public string strUserName;
			public string strPassWord;
			public string strEmail;
			public string strTrueName;
			public string strTrueName2;
			public int intSex;
			public string strTel;
			public string strHandset;
			public string strAddress;
			public string strPostCode;
			public string strCity;
			public string strIDCard;
			public DateTime dtRegDate;
			public int intGradeID;
			public bool blIsVip;
			public stUserGrade myGradeInf;
			public int intUserType;
			public int intPointSum;
			public float flFund;
			public int intSendMode;
			public int intPayMode;
			public string IMNumber;
			public int IMTypeID;
			public int AreaOneID;
			public int AreaTwoID;
			public string AreaTwoOther;
			//收货信息
			public string strInTrueName;
			public string strInTrueName2;
			public int intInSex;
			public string strInTel;
			public string strInAddress;
			public string strInEmail;
			public string strInPostCode;
			public string strInCity;
			public int intInAreaOneID;
			public int intInSendMode;
			public int intInPayMode;
			public string strInOtherRemark1;
			public string strInOtherRemark2;
			//推荐人
			public int IsRecommender;
			public int RecommenderID;
			public int RecommenderGrade;
			public string RecommenderNumber;
			public string ExpressPrintName;
			public int IsTaobaoUp;
			//购物车与浏览记录(购物车存于 ShoppingCar 列)
			public string strShoppingCar;
			public stProductInf[] BuyInfArr;
			public stProductInf[] BrowseHisArr;
			public stVoucher myVoucher;
		}

		//优惠券
		public struct stVoucher
		{
			public int VoucherID;
			public string VoucherNum;
			public float flVoucherMoney;
		}
	}
}
