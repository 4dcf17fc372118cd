using System;

namespace DSStructon
{
	/// <summary>
	/// 后台:页面区域、动态(集锦)及其内容块与分类。
	/// </summary>
	public partial class clsMain
	{
		//页面区域(ShowSite 1 首页,2 分类页,3 品牌页;ClassID 为分类或品牌;IsShow 1 显示,0 停用(页面上勾选"停用");ProductIDInf 为逗号分隔的商品ID)
		public struct stPageArea
		{
			public int AreaID;
			public string AreaTitle;
			public string TitleColor;
			public int IsBold;
			public string ImageUrl;
			public int ImageH;
			public int ImageW;
			public int intOrder;
			public int ShowSite;
			public int ClassID;
			public int ShowNumber;
			public int ColumnsNumber;
			public int IsShow;
			public string ProductIDInf;
			public string Explain;
			public string MoreUrl;
		}

		//动态
		public struct stMoments
		{
			public int MomentsID;
			public string strID;
			public string Title;
			public string TitleImage;
			public int ClassID;
			public int ShopID;
			public int VisitCount;
			public int IsShow;
			public int IsTop;
			public int IsReview;
			public DateTime AddTime;
			public stMomentsItem[] ItemArr;
		}

		//动态的内容块(ItemType 1 图片,2 视频,3 文字)
		public struct stMomentsItem
		{
			public int ItemID;
			public int ItemType;
			public int ItemOrder;
			public string ItemContent;
			public string FileUrl;
		}

		//动态分类
		public struct stMomentsClass
		{
			public int ClassID;
			public string ClassName;
		}
	}
}
