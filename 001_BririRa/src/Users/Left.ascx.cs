namespace BririRa.TP1
{
	/// <summary>
	/// 左栏(会员中心、积分兑换、栏目页的左侧):会员中心各模块的链接,见 TP1/Left.ascx。
	/// </summary>
	public class Left : System.Web.UI.UserControl
	{
		protected LanguagesManage myLanguagesDeal;
	}
}
