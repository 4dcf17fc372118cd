using System;
using System.Text;
using System.Web;

namespace BririRa.TP1
{
	/// <summary>
	/// 网站地图:商品分类。
	/// </summary>
	public class ClassMap : StoreControl
	{
		protected string mstrMap = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			mstrMap = getClassTree(getAllClass(), 0, 1);
		}
	}

	/// <summary>
	/// 网站地图:各分类下显示的商品。
	/// </summary>
	public class ProductMap : StoreControl
	{
		protected string mstrMap = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.intType = 14;
			myInParamter.strPar1 = "-1";
			myInParamter.intNum1 = -1;
			DSStructon.clsMain.stProductInf[] arrProduct = mMain.getAllProductInf(myInParamter);
			StringBuilder myRes = new StringBuilder();
			foreach (DSStructon.clsMain.stClassInf myClass in getAllClass())
			{
				StringBuilder myItems = new StringBuilder();
				for (int i = 0; arrProduct != null && i < arrProduct.Length; i++)
				{
					if (arrProduct[i].ClassID != myClass.ClassID) continue;
					myItems.Append("<li><a href='" + getProductUrl(arrProduct[i].ProductID) + "'>" + HttpUtility.HtmlEncode(arrProduct[i].ProductName) + "</a></li>");
				}
				if (myItems.Length > 0) myRes.Append("<li>" + HttpUtility.HtmlEncode(myClass.ClassName) + "<ul>" + myItems + "</ul></li>");
			}
			mstrMap = myRes.ToString();
		}
	}

	/// <summary>
	/// 网站地图:新闻分类及其新闻。
	/// </summary>
	public class NewsMap : StoreControl
	{
		protected string mstrMap = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			DSStructon.clsMain.stNewsClass[] arrClass = mMain.getAllNewsClassInf(myInParamter);
			DSStructon.clsMain.stTextInf[] arrNews = mMain.getAllNewsInf(myInParamter);
			StringBuilder myRes = new StringBuilder();
			for (int i = 0; arrClass != null && i < arrClass.Length; i++)
			{
				if (arrClass[i].IsShow != 1) continue;
				myRes.Append("<li><a href='news.aspx?Class=" + arrClass[i].ClassID + "'>" + HttpUtility.HtmlEncode(arrClass[i].ClassTitle) + "</a><ul>");
				myInParamter.intType = 4;
				myInParamter.strPar1 = arrClass[i].ClassID.ToString();
				foreach (DSStructon.clsMain.stTextInf myNews in mMain.getAllNewsInf(arrNews, myInParamter) ?? new DSStructon.clsMain.stTextInf[0])
				{
					myRes.Append("<li><a href='news.aspx?Article=" + myNews.InfID + "'>" + HttpUtility.HtmlEncode(myNews.Title) + "</a></li>");
				}
				myRes.Append("</ul></li>");
			}
			mstrMap = myRes.ToString();
		}
	}

	/// <summary>
	/// 网站地图:帮助文章(类型 2)。
	/// </summary>
	public class HelpInfMap : StoreControl
	{
		protected string mstrMap = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			StringBuilder myRes = new StringBuilder();
			foreach (DSStructon.clsMain.stTextInf myHelp in mMain.getAllHelpInf(2) ?? new DSStructon.clsMain.stTextInf[0])
			{
				myRes.Append("<li><a href='Help.aspx?Article=" + myHelp.InfID + "'>" + HttpUtility.HtmlEncode(myHelp.Title) + "</a></li>");
			}
			mstrMap = myRes.ToString();
		}
	}
}
