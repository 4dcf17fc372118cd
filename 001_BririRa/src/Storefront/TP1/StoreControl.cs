using System;
using System.Text;
using System.Web;
using System.Web.UI;

namespace BririRa.TP1
{
	/// <summary>
	/// 模板中各小控件(品牌列表、品牌分组、左栏、积分兑换、网站地图各部分)共用:连接、网站配置、分类与商品缓存。
	/// </summary>
	public class StoreControl : System.Web.UI.UserControl
	{
		protected DSLibrary.clsMain mMain = new DSLibrary.clsMain();
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesManage myLanguagesDeal;

		protected void LoadConfig()
		{
			mMain.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = mMain.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
		}

		//全部分类(缓存同 ListMain)
		protected DSStructon.clsMain.stClassInf[] getAllClass()
		{
			if (Application["StoreClasses"] == null)
			{
				Application["StoreClasses"] = mMain.getAllClassInf(new DSStructon.clsMain.stInParamter());
			}
			return (DSStructon.clsMain.stClassInf[])Application["StoreClasses"] ?? new DSStructon.clsMain.stClassInf[0];
		}

		//分类树:intFatherID 的下级分类,逐级缩进
		protected string getClassTree(DSStructon.clsMain.stClassInf[] arrClass, int intFatherID, int intLevel)
		{
			StringBuilder myRes = new StringBuilder();
			foreach (DSStructon.clsMain.stClassInf myClass in arrClass)
			{
				if (myClass.FatherID != intFatherID || intLevel > 10) continue;
				myRes.Append("<li class='ClassLevel" + intLevel + "'><a href='" + getClassUrl(myClass.ClassID) + "'>" + HttpUtility.HtmlEncode(myClass.ClassName) + "</a>");
				string strChild = getClassTree(arrClass, myClass.ClassID, intLevel + 1);
				if (strChild != "") myRes.Append("<ul>" + strChild + "</ul>");
				myRes.Append("</li>");
			}
			return myRes.ToString();
		}

		protected static string getClassUrl(int intClassID) { return "ListDetails.aspx?ListType=class&Class=" + intClassID.ToString(); }
		protected static string getBrandUrl(int intBrandID) { return "ListDetails.aspx?ListType=brand&Class=" + intBrandID.ToString(); }
		protected static string getProductUrl(int intProductID) { return "ViewDetails.aspx?Product=" + intProductID.ToString(); }
	}
}
