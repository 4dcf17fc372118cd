using System;

namespace DSStructon
{
	/// <summary>
	/// 前台首页与商品列表的结构:品牌分组、图片新闻分类、商品标签。
	/// </summary>
	public partial class clsMain
	{
		//品牌分组:BrandID 为以逗号分隔的品牌ID
		public struct stBrandSort
		{
			public int SortID;
			public string SortTitle;
			public string TitleColor;
			public int IsShow;
			public int IsBold;
			public int SortOrder;
			public string LogoUrl;
			public int LogoH;
			public int LogoW;
			public string BrandID;
		}

		//图片新闻分类
		public struct stPicNewsClass
		{
			public int ClassID;
			public string ClassTitle;
			public int ClassType;
			public int ClassOrder;
		}

		//商品标签:ProductIDInf 为以逗号分隔的商品ID
		public struct stTagProduct
		{
			public int TagID;
			public string TagName;
			public string ProductIDInf;
			public stProductInf[] ProductArr;
		}
	}
}
