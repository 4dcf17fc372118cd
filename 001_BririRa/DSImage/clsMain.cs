using System;
using System.Web;

namespace DSImage
{
	/// <summary>
	/// 图片与 Flash 的 HTML 输出
	/// </summary>
	public partial class clsMain
	{
		public clsMain()
		{
		}

		//高宽为 0 时不写该属性
		private static string getSizeAttr(int intHeight, int intWidth)
		{
			string strRes = "";
			if (intWidth > 0) strRes += " width='" + intWidth.ToString() + "'";
			if (intHeight > 0) strRes += " height='" + intHeight.ToString() + "'";
			return strRes;
		}

		//图片
		public string getstrImage(string strUrl, int intHeight, int intWidth)
		{
			if (strUrl == null || strUrl == "") return "";
			return "<img src='" + HttpUtility.HtmlAttributeEncode(strUrl) + "'" + getSizeAttr(intHeight, intWidth) + " border='0' />";
		}

		//图片,带说明文字
		public string getstrImage2(string strUrl, int intHeight, int intWidth, string strAlt)
		{
			if (strUrl == null || strUrl == "") return "";
			string strText = HttpUtility.HtmlAttributeEncode(strAlt ?? "");
			return "<img src='" + HttpUtility.HtmlAttributeEncode(strUrl) + "'" + getSizeAttr(intHeight, intWidth) + " alt='" + strText + "' title='" + strText + "' border='0' />";
		}

		//Flash 动画
		public string getstrFlash(string strUrl, int intHeight, int intWidth)
		{
			if (strUrl == null || strUrl == "") return "";
			string strSize = getSizeAttr(intHeight, intWidth);
			string strSrc = HttpUtility.HtmlAttributeEncode(strUrl);
			return "<object classid='clsid:D27CDB6E-AE6D-11cf-96B8-444553540000'" + strSize + "><param name='movie' value='" + strSrc + "' />"
				+ "<param name='quality' value='high' /><param name='wmode' value='transparent' />"
				+ "<embed src='" + strSrc + "'" + strSize + " quality='high' wmode='transparent' type='application/x-shockwave-flash'></embed></object>";
		}
	}
}
