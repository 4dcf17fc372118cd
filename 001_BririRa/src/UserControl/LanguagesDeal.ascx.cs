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

		//商品小图的实际尺寸(读不到图片时为网站设定的小图尺寸)
		public DSStructon.clsMain.stProductInf getProductImgSize(DSStructon.clsMain.stProductInf myProductInf)
		{
			DSStructon.clsMain.stConfigInf myConfigInf = (DSStructon.clsMain.stConfigInf)HttpContext.Current.Application["ConfigInf"];
			myProductInf.SmallImgAttribute.intHeight = myConfigInf.SmallPicH;
			myProductInf.SmallImgAttribute.intWidth = myConfigInf.SmallPicW;
			try
			{
				using (System.Drawing.Image myImage = System.Drawing.Image.FromFile(HttpContext.Current.Server.MapPath(myProductInf.SmallPic)))
				{
					myProductInf.SmallImgAttribute.intHeight = myImage.Height;
					myProductInf.SmallImgAttribute.intWidth = myImage.Width;
				}
			}
			catch (Exception)
			{
			}
			return myProductInf;
		}
	}

	/// <summary>LanguagesDeal under the name that the storefront's controls use.</summary>
	public class LanguagesManage : LanguagesDeal
	{
	}
}
