using System;

namespace DSStructon
{
	/// <summary>
	/// 订单管理后台:快递单模板、销售分析、动态二维码、推荐人查询、商品购买方式。
	/// </summary>
	public partial class clsMain
	{
		//快递单打印模板(DS_ExpressConfig):PrintFormat 由 ExpressPrint 填写
		public struct stExpressConfig
		{
			public int ExpressID;
			public string ExpressName;
			public string PrintFormat;
			public int IsPreview;
		}

		//销售分析:SearchType 0 按日(OFDate),1 按一级地区(OFAreaID),2 按地区列表(OFArea)
		public struct stOFAnalysis
		{
			public string OFDate;
			public int OFAreaID;
			public string OFArea;
			public float OFSum;
			public int OFCount;
		}

		//动态二维码(DS_DynamichQR):二维码指向本站的固定地址,扫码后转到可随时修改的 LinkUrl
		public struct stDynamichQRInf
		{
			public int QRID;
			public string QRTitle;
			public string LinkUrl;
			public DateTime AddTime;
		}

		//推荐人查询:SearchType 2 为推荐人 UserID 名下的会员(UserID 0 为自行注册的会员)
		public struct stRecommenderSearchParamter
		{
			public int SearchType;
			public int UserID;
		}

		//订单商品的购买方式
		public enum enBuyType
		{
			normal = 0,
			exchangePoint = 1,
			preferential = 2
		}
	}
}
