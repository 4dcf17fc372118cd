using System;

namespace BririRa.TP1
{
	/// <summary>
	/// 首页投票框的位置。没有任何文件调用投票的数据,只有模板中的位置。
	/// </summary>
	public class UserVote : System.Web.UI.UserControl
	{
	}
}
