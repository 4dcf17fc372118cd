using System;
using System.Text;
using System.Web;

namespace BririRa.TP1
{
	/// <summary>
	/// 品牌分组(首页):显示的分组及其品牌。
	/// </summary>
	public class BrandSort : StoreControl
	{
		protected string mstrBrandSort = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			DSStructon.clsMain.stBrandSort[] arrSort;
			if (Application["StoreBrandGroups"] == null)
			{
				arrSort = mMain.getAllBrandSortInf(new DSStructon.clsMain.stInParamter());
				Application["StoreBrandGroups"] = arrSort;
			}
			else
			{
				arrSort = (DSStructon.clsMain.stBrandSort[])Application["StoreBrandGroups"];
			}
			DSStructon.clsMain.stBrandInf[] arrBrand = mMain.getAllBrandInf(new DSStructon.clsMain.stInParamter());
			StringBuilder myRes = new StringBuilder();
			for (int i = 0; arrSort != null && i < arrSort.Length; i++)
			{
				if (arrSort[i].IsShow != 1) continue;
				myRes.Append("<dl class='BrandSort'><dt" + (arrSort[i].TitleColor != "" ? " style='color:" + arrSort[i].TitleColor + "'" : "") + ">"
					+ HttpUtility.HtmlEncode(arrSort[i].SortTitle) + "</dt>");
				for (int j = 0; arrBrand != null && j < arrBrand.Length; j++)
				{
					if (arrBrand[j].IsShow == 1 && mMain.CheckSplitStringArray(arrSort[i].BrandID, arrBrand[j].BrandID.ToString()))
					{
						myRes.Append("<dd><a href='" + getBrandUrl(arrBrand[j].BrandID) + "'>" + HttpUtility.HtmlEncode(arrBrand[j].BrandName) + "</a></dd>");
					}
				}
				myRes.Append("</dl>");
			}
			mstrBrandSort = myRes.ToString();
		}
	}
}
