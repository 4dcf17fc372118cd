using System;
using System.Text;
using System.Web;

namespace BririRa.Admin
{
	/// <summary>
	/// 访问明细(Site_Counter 转到此页):最近的来访在前,每页 intListShowCount 条,?Page= 翻页;登录与权限(302)同 Site_Counter。
	/// </summary>
	public class CounterVisitorList : System.Web.UI.Page
	{
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected string mstrList = "";
		protected string mstrPage = "";
		DSLibrary.clsMain Main_Info = new DSLibrary.clsMain();

		protected void Page_Load(object sender, EventArgs e)
		{
			Main_Info.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = Main_Info.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}

			#region begin 无须修改
			if (mConfigInf.SessionTimeOut > 0 && Session["SignedInAdmin"] == null)
			{
				if (HttpContext.Current.Request.Cookies["AdminSignIn"] != null)
				{
					string strAdminName = HttpContext.Current.Request.Cookies["AdminSignIn"]["Name"];
					string strAdminPassWord = BririRa.Admin.Index.SignInPassword(HttpContext.Current.Request.Cookies["AdminSignIn"]);
					if (Main_Info.CheckAdmin(strAdminName, strAdminPassWord))
					{
						DSStructon.clsMain.stInParamter MyInParamter = new DSStructon.clsMain.stInParamter();
						MyInParamter.intType = 0;
						MyInParamter.strPar1 = strAdminName;
						Session["SignedInAdmin"] = Main_Info.GetAdminInf(MyInParamter);
					}
				}
			}
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("Index.aspx");
			}
			DSStructon.clsMain.stAdminInf MyAdminInf = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (MyAdminInf.intGrade != -1 && !Main_Info.CheckPurview(MyAdminInf.Purview, "302"))
			{
				Response.End();
			}
			#endregion

			int intCount = Main_Info.getCounterCount();
			if (intCount == 0)
			{
				mstrList = "<p>暂无访问记录。</p>";
				return;
			}
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.PageSize = Math.Max(mConfigInf.intListShowCount, 1);
			int intPageCount = (intCount + myInParamter.PageSize - 1) / myInParamter.PageSize;
			int.TryParse(Request.QueryString["Page"], out myInParamter.PageIndex);
			myInParamter.PageIndex = Math.Min(Math.Max(myInParamter.PageIndex, 1), intPageCount);

			StringBuilder myRes = new StringBuilder("<table><tr><th>访问时间</th><th>访问者IP</th><th>来访网站</th><th>浏览器</th><th>操作系统</th></tr>");
			foreach (DSStructon.clsMain.stCounterInf myCounter in Main_Info.getCounterList(myInParamter))
			{
				myRes.Append("<tr><td>" + myCounter.VisitTime.ToString("yyyy-MM-dd HH:mm:ss") + "</td><td>" + HttpUtility.HtmlEncode(myCounter.VisitIP) + "</td><td>"
					+ (myCounter.VisitSite.Length == 0 ? "直接访问" : HttpUtility.HtmlEncode(myCounter.VisitSite)) + "</td><td>" + HttpUtility.HtmlEncode(myCounter.Browser)
					+ "</td><td>" + HttpUtility.HtmlEncode(myCounter.OS) + "</td></tr>");
			}
			mstrList = myRes.Append("</table>").ToString();
			mstrPage = "第 " + myInParamter.PageIndex.ToString() + "/" + intPageCount.ToString() + " 页 共 " + intCount.ToString() + " 次"
				+ (myInParamter.PageIndex > 1 ? " <a href='CounterVisitorList.aspx?Page=" + (myInParamter.PageIndex - 1).ToString() + "'>上一页</a>" : "")
				+ (myInParamter.PageIndex < intPageCount ? " <a href='CounterVisitorList.aspx?Page=" + (myInParamter.PageIndex + 1).ToString() + "'>下一页</a>" : "");
		}
	}
}
