using System;

namespace DSStructon
{
	/// <summary>
	/// 网站统计:前台页面的来访记录(DS_Counter)与各项统计。
	/// </summary>
	public partial class clsMain
	{
		//一次来访:时间、访问者IP、来访网站(来源页的主机名,无来源为空)、浏览器、操作系统
		public struct stCounterInf
		{
			public int CounterID;
			public DateTime VisitTime;
			public string VisitIP;
			public string VisitSite;
			public string Browser;
			public string OS;
		}

		//统计的一项:名称、访问次数、占全部的百分比
		public struct stCounterStat
		{
			public string ItemName;
			public int ItemCount;
			public float Percent;
		}
	}
}
