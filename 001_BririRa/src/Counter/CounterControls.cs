using System;
using System.Text;
using System.Web;

namespace BririRa.Counter
{
	/// <summary>
	/// 网站统计的报表控件(Site_Counter 载入):DS_Counter 中各项的访问次数与百分比,没有记录时显示"暂无访问记录。"。
	/// 每日、每月统计取表单中所选的年份 CounterYear、月份 CounterMonth,默认为当前年月。
	/// </summary>
	public abstract class CounterControl : System.Web.UI.UserControl
	{
		protected DSLibrary.clsMain mMain = new DSLibrary.clsMain();
		protected int intYear = DateTime.Now.Year;
		protected int intMonth = DateTime.Now.Month;
		protected string mstrMonthOption = "";
		protected string mstrList = "";

		//getCounterStat 的 intType、项目的列名与显示格式
		protected abstract int CounterType { get; }
		protected abstract string ItemTitle { get; }
		protected virtual string ItemFormat { get { return "{0}"; } }

		protected void Page_Load(object sender, EventArgs e)
		{
			mMain.Connection = Application["ConnectionString"].ToString();
			int intValue;
			if (int.TryParse(Request.Form["CounterYear"], out intValue) && intValue >= 1 && intValue <= 9999) intYear = intValue;
			if (int.TryParse(Request.Form["CounterMonth"], out intValue) && intValue >= 1 && intValue <= 12) intMonth = intValue;
			for (int i = 1; i <= 12; i++)
			{
				mstrMonthOption += "<option value='" + i.ToString() + "'" + (i == intMonth ? " selected='selected'" : "") + ">" + i.ToString() + "</option>";
			}

			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.intType = CounterType;
			myInParamter.strPar1 = CounterType == 4 ? intYear.ToString("0000") + "-" + intMonth.ToString("00") : intYear.ToString("0000");
			DSStructon.clsMain.stCounterStat[] arrStat = mMain.getCounterStat(myInParamter);
			if (arrStat == null)
			{
				mstrList = "<p>暂无访问记录。</p>";
				return;
			}
			StringBuilder myRes = new StringBuilder("<table><tr><th>" + ItemTitle + "</th><th>访问次数</th><th>百分比</th></tr>");
			foreach (DSStructon.clsMain.stCounterStat myStat in arrStat)
			{
				string strName = CounterType == 0 && myStat.ItemName.Length == 0 ? "直接访问" : string.Format(ItemFormat, myStat.ItemName);
				myRes.Append("<tr><td>" + HttpUtility.HtmlEncode(strName) + "</td><td>" + myStat.ItemCount.ToString() + "</td><td>" + myStat.Percent.ToString("0.00") + "%</td></tr>");
			}
			mstrList = myRes.Append("</table>").ToString();
		}
	}

	//来访网站(来源页的主机名;没有来源页的为"直接访问")
	public class CounterSite : CounterControl { protected override int CounterType { get { return 0; } } protected override string ItemTitle { get { return "来访网站"; } } }
	//来访地区:本系统没有 IP 与地区的对照数据,按访问者 IP 统计
	public class CounterArea : CounterControl { protected override int CounterType { get { return 1; } } protected override string ItemTitle { get { return "访问者IP"; } } }
	//浏览器
	public class CounterBrowser : CounterControl { protected override int CounterType { get { return 2; } } protected override string ItemTitle { get { return "浏览器"; } } }
	//操作系统
	public class CounterOS : CounterControl { protected override int CounterType { get { return 3; } } protected override string ItemTitle { get { return "操作系统"; } } }
	//所选月份的每日访问
	public class CounterMonth : CounterControl
	{
		protected override int CounterType { get { return 4; } }
		protected override string ItemTitle { get { return "日期"; } }
		protected override string ItemFormat { get { return intMonth.ToString() + "月{0}日"; } }
	}
	//所选年份的每月访问
	public class CounterYear : CounterControl
	{
		protected override int CounterType { get { return 5; } }
		protected override string ItemTitle { get { return "月份"; } }
		protected override string ItemFormat { get { return "{0}月"; } }
	}
}
