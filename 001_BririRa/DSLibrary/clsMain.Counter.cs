using System;
using System.Web;
using stInParamter = DSStructon.clsMain.stInParamter;
using stCounterInf = DSStructon.clsMain.stCounterInf;
using stCounterStat = DSStructon.clsMain.stCounterStat;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 网站统计
		//用户代理中的关键字与名称,依次比较(微信、Edge、Opera 的用户代理也含 Chrome,iOS 的也含 Mac OS)
		private static readonly string[,] arrCounterBrowser = { { "MicroMessenger", "微信" }, { "Edg", "Edge" }, { "OPR", "Opera" }, { "Opera", "Opera" },
			{ "Firefox", "Firefox" }, { "Chrome", "Chrome" }, { "Safari", "Safari" }, { "MSIE", "Internet Explorer" }, { "Trident", "Internet Explorer" } };
		private static readonly string[,] arrCounterOS = { { "Windows", "Windows" }, { "Android", "Android" }, { "iPhone", "iOS" }, { "iPad", "iOS" },
			{ "Mac OS", "Mac OS" }, { "Linux", "Linux" } };

		private static string getAgentName(string strUserAgent, string[,] arrName)
		{
			for (int i = 0; i < arrName.GetLength(0); i++)
			{
				if (strUserAgent.Contains(arrName[i, 0])) return arrName[i, 1];
			}
			return "其它";
		}

		//记录当前请求的一次来访;0 成功,1 失败
		public int SaveCounterInf()
		{
			try
			{
				HttpRequest myRequest = HttpContext.Current.Request;
				Uri myReferrer;
				string strSite = Uri.TryCreate(myRequest.Headers["Referer"] ?? "", UriKind.Absolute, out myReferrer) ? myReferrer.Host : "";
				string strUserAgent = myRequest.UserAgent ?? "";
				ExecuteSql("INSERT INTO DS_Counter (VisitTime, VisitIP, VisitSite, Browser, OS) VALUES (@p0, @p1, @p2, @p3, @p4)",
					DateTime.Now, getUserRealIp(), strSite, getAgentName(strUserAgent, arrCounterBrowser), getAgentName(strUserAgent, arrCounterOS));
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0 按来访网站,1 按访问者IP,2 按浏览器,3 按操作系统(次数多的在前);4 strPar1(yyyy-MM)月的每日,5 strPar1(yyyy)年的每月;
		//各项的访问次数与百分比,没有记录时返回 null
		public stCounterStat[] getCounterStat(stInParamter myInParamter)
		{
			string[] arrColumn = { "VisitSite", "VisitIP", "Browser", "OS", "CAST(strftime('%d', VisitTime) AS INTEGER)", "CAST(strftime('%m', VisitTime) AS INTEGER)" };
			string strWhere = myInParamter.intType == 4 ? " WHERE strftime('%Y-%m', VisitTime) = @p0" : myInParamter.intType == 5 ? " WHERE strftime('%Y', VisitTime) = @p0" : "";
			string strOrder = myInParamter.intType >= 4 ? "ItemName" : "ItemCount DESC, ItemName";
			stCounterStat[] arrStat = ToArray<stCounterStat>(GetTable("SELECT " + arrColumn[myInParamter.intType] + " AS ItemName, COUNT(*) AS ItemCount FROM DS_Counter"
				+ strWhere + " GROUP BY 1 ORDER BY " + strOrder, myInParamter.strPar1 ?? ""));
			if (arrStat == null) return null;
			int intTotal = 0;
			foreach (stCounterStat myStat in arrStat) intTotal += myStat.ItemCount;
			for (int i = 0; i < arrStat.Length; i++) arrStat[i].Percent = arrStat[i].ItemCount * 100f / intTotal;
			return arrStat;
		}

		//来访明细,最近的在前:第 PageIndex 页(从1起),每页 PageSize 条;没有记录时返回 null
		public stCounterInf[] getCounterList(stInParamter myInParamter)
		{
			int intPageSize = myInParamter.PageSize > 0 ? myInParamter.PageSize : 20;
			int intPageIndex = myInParamter.PageIndex > 0 ? myInParamter.PageIndex : 1;
			return ToArray<stCounterInf>(GetTable("SELECT * FROM DS_Counter ORDER BY VisitTime DESC, CounterID DESC LIMIT " + intPageSize.ToString()
				+ " OFFSET " + ((intPageIndex - 1) * intPageSize).ToString()));
		}

		//来访总次数
		public int getCounterCount()
		{
			return Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_Counter"));
		}
		#endregion
	}
}
