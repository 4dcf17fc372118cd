using System;

namespace DSStructon
{
	/// <summary>
	/// 结算与订单:付款方式、配送地区、包装、批发规则、浮动价格、税率规则、发票、发货单。
	/// </summary>
	public partial class clsMain
	{
		//付款方式(intModeType:1 一般,3 预存款,4-23 在线支付;ChargeMode 1 固定手续费,2 按比例)
		public struct stPayMode
		{
			public int intPayID;
			public string strPayMode;
			public string Explain;
			public int intModeType;
			public int Order;
			public bool IsShow;
			public string strRemark1;
			public string strRemark2;
			public string strRemark3;
			public string strRemark4;
			public string UserGrade;
			public int CurrencyID;
			public int IsExchangePay;
			public int ChargeMode;
			public float ChargeVale;
		}

		//配送地区(SendMode、PayMode 为可用方式的ID列表)
		public struct stSendArea
		{
			public int AreaID;
			public string AreaName;
			public int AreaOrder;
			public int IsDefault;
			public string SendMode;
			public string PayMode;
			public int IsShow;
		}

		//礼品包装
		public struct stPackInf
		{
			public int PackID;
			public string PackTitle;
			public string Explain;
			public int intOrder;
			public float Price;
			public int IsShow;
			public string SmallPicUrl;
			public string BigPicUrl;
			public int IsDefault;
		}

		//批发规则(WholesaleMode 0 按购物车合计数量,1 按单个商品数量;ChargeMode 0 折扣率,1 固定价,2 减价)
		public struct stWholesale
		{
			public int WholesaleID;
			public string WholesaleName;
			public int WholesaleMode;
			public int MinAmount;
			public int ChargeMode;
			public string ProductID;
			public string ClassID;
			public stWholesaleItem[] ArrItem;
		}

		public struct stWholesaleItem
		{
			public int ItemID;
			public int WholesaleID;
			public int MinAmount;
			public float WholesaleCharge;
		}

		//浮动运费(按配送方式的 FloatType 取 FloatPrice1/2/3)
		public struct stFloatPrice
		{
			public int FloatID;
			public string FloatName;
			public float FloatPrice1;
			public float FloatPrice2;
			public float FloatPrice3;
		}

		//税率规则(AreaName、PostCode 为空时适用所有;TaxType 0 按商品金额,1 按商品金额+运费)
		public struct stTaxRule
		{
			public int TaxID;
			public string AreaName;
			public string PostCode;
			public int TaxType;
			public float TaxRate;
		}

		//订单发票(InvoiceType 1 个人,2 单位)
		public struct stInvoice
		{
			public int InvoiceID;
			public string OFID;
			public int InvoiceType;
			public string InvoiceTitle;
			public string CorpName;
			public string InvoiceContent;
			public string RegNumber;
			public string RegAddress;
			public string RegTel;
			public string OpenBank;
			public string BankAccount;
			public string LinkAddress;
			public string LinkMan;
			public string LinkTel;
			public string Remark;
		}

		//订单发货信息
		public struct stOFConsignInf
		{
			public int ConsignID;
			public string OFID;
			public int ExpressCorpID;
			public string ExpressNum;
			public string ConsignNum;
			public float ConsignMoney;
			public DateTime ConsignTime;
			public string Remark;
		}

		//商品加强属性的选项(价格差)
		public struct stIntensifyItem
		{
			public int ItemID;
			public string ItemName;
			public float PriceDiff;
			public int AttributeID;
			public string AttributeName;
			public int AttributeNum;
			public int AttributeStock;
			public string CodeNumber;
		}

		//图片尺寸
		public struct stImgSize
		{
			public int intHeight;
			public int intWidth;
		}
	}
}
