using System;
using System.Web;

namespace BririRa
{
	/// <summary>
	/// 多语言处理控件:按网站配置的 CharSet 从 Languages\CharSet\Resources.xml 取得字符串。
	/// 页面和控件在标记中以 id="myLanguagesDeal" 放置它。
	/// </summary>
	public class LanguagesDeal : System.Web.UI.UserControl
	{
		public string GetMyString(string Key)
		{
			HttpApplicationState myApplication = HttpContext.Current.Application;
			DSLibrary.clsMain myMain = new DSLibrary.clsMain();
			if (myApplication["MessageString"] == null)
			{
				DSStructon.clsMain.stConfigInf myConfigInf;
				if (myApplication["ConfigInf"] == null)
				{
					myMain.Connection = myApplication["ConnectionString"].ToString();
					myConfigInf = myMain.getConfigInf();
					myApplication["ConfigInf"] = myConfigInf;
				}
				else
				{
					myConfigInf = (DSStructon.clsMain.stConfigInf)myApplication["ConfigInf"];
				}
				string strAppPath = HttpContext.Current.Request.PhysicalApplicationPath;
				if (!strAppPath.EndsWith("\\"))
				{
					strAppPath += "\\";
				}
				myApplication["MessageString"] = myMain.getAllMessageString(strAppPath + "Languages\\" + myConfigInf.CharSet + "\\Resources.xml");
			}
			return myMain.getMessageKey((DSStructon.clsMain.stMessageString[])myApplication["MessageString"], Key);
		}
	}

	/// <summary>LanguagesDeal under the name that the storefront's controls use.</summary>
	public class LanguagesManage : LanguagesDeal
	{
	}
}
