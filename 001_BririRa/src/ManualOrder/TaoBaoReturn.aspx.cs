using System;

namespace BririRa
{
	/// <summary>
	/// 淘宝授权的回调页:记下淘宝给的会话 key(Session["taobaosessionKey"]),回到授权前的页面(Cookie "TaoBaoReturn" 的 ReturnPage)。
	/// </summary>
	public class TaoBaoReturn : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(Request.QueryString["top_session"]))
			{
				Session["taobaosessionKey"] = Request.QueryString["top_session"];
			}
			string strReturnPage = Request.Cookies["TaoBaoReturn"] == null ? null : Request.Cookies["TaoBaoReturn"]["ReturnPage"];
			Response.Redirect(string.IsNullOrEmpty(strReturnPage) ? "UserCenter.aspx" : strReturnPage);
		}
	}
}
