using System;

namespace DSStructon
{
	/// <summary>
	/// 数据分发(DSDataDistribution)的结构:下载用户、商品多图、订单与订单搜索条件。
	/// </summary>
	public partial class clsMain
	{
		//数据下载用户:DownBrand/DownClass 为 "0" 全部,"" 无,否则为以逗号分隔的ID;DownStartTime/DownEndTime 只用时刻,未设为 DateTime.MinValue
		public struct stDataDownUser
		{
			public int UserID;
			public string UserName;
			public string DomainName;
			public DateTime DownStartTime1;
			public DateTime DownEndTime1;
			public DateTime DownStartTime2;
			public DateTime DownEndTime2;
			public string DownBrand;
			public string DownClass;
			public int DownMarketPrice;
			public int DownMemberPrice;
			public int DownVIPPrice;
			public string Remark;
			public DateTime AddTime;
		}

		//图片(DependType 0:商品,DependID 为商品ID)
		public struct stPicInf
		{
			public int PicID;
			public int DependType;
			public int DependID;
			public string PicTitle;
			public string PicExplain;
			public string PicUrl;
			public string PicSmallUrl;
			public int Order;
		}

		//订单搜索条件
		public struct stOFSearchParamter
		{
			public int KeyType;
			public string SearchKey;
			public int SearchType;
			public int intOrder;
			public int OFState;
			public string strStartDate;
			public string strEndDate;
			public bool blOrderMode;
			public int intDepotID;
		}

		//订单(ItemArr 为订单商品)
		public struct stOrderForm
		{
			public string OFID;
			public string OutOFID;
			public DateTime OFTime;
			public int UserID;
			public string TrueName;
			public string PayUserName;
			public string OFPayMode;
			public string OFSendMode;
			public float OFMoneySum;
			public int OFAmount;
			public string InUserName;
			public string InHandset;
			public string InTel;
			public string InEmail;
			public string InPostCode;
			public int InSelAreaID;
			public string InAddress;
			public string Remark;
			public string ManageRemark;
			public int DepotID;
			public int OFSSure;
			public int OFSPayment;
			public int OFSGathering;
			public int OFIsStock;
			public int OFSConsigment;
			public int OFSReceipt;
			public int OFIsInvalid;
			public stProductInf[] ItemArr;
			public float OFGoodsMoney;
			public float OFSendMoney;
			public float flOFTax;
			public float PayCharge;
			public int OFPayModeID;
			public int OFSendModeID;
			public string InUserName2;
			public bool InUserSex;
			public string InAreaOne;
			public string InAreaTwo;
			public string InCity;
			public int VoucherID;
			public float VoucherMoney;
			public string VoucherNum;
			public int PackID;
			public float PackPrice;
			public int OFState;
			public int RecommenderID;
			public string OtherRemark1;
			public string OtherRemark2;
			public int CurrencyID;
			public int PresentPointSum;
			public string PayUserTrueName;
			public string PayUserTrueName2;
			public string PayTel;
			public string PayHandset;
			public string PayEmail;
			public string PayAddress;
			public string PayPostCode;
			public string PayCity, PayAreaOne, PayAreaTwo;
			public int UserTerminal;
		}
	}
}
