using System;

namespace BririRa
{
	/// <summary>
	/// 淘宝授权的回调页:记下淘宝给的会话 key(Session["TaobaoTopSession"]),回到授权前的页面(Cookie "TaobaoReturnTo" 的 Page)。
	/// </summary>
	public class TaoBaoReturn : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(Request.QueryString["top_session"]))
			{
				Session["TaobaoTopSession"] = Request.QueryString["top_session"];
			}
			string strReturnPage = Request.Cookies["TaobaoReturnTo"] == null ? null : Request.Cookies["TaobaoReturnTo"]["Page"];
			Response.Redirect(string.IsNullOrEmpty(strReturnPage) ? "UserCenter.aspx" : strReturnPage);
		}
	}
}
