namespace BririRa
{
	//文章、专栏、页脚、网站消息、报名、图片、订阅、防伪码查询的宿主页(TemplatePage:WebTop、主控件、WebBottom)
	//新闻列表:News.aspx
	public class NewsPage : TemplatePage { protected override string MainControl { get { return "/ArticleMode.ascx"; } } }
	//专栏:Column.aspx?ColumnID=
	public class ColumnPage : TemplatePage { protected override string MainControl { get { return "/ColumnMain.ascx"; } } }
	//页脚(帮助与友情链接):Bottom.aspx
	public class BottomPage : TemplatePage { protected override string MainControl { get { return "/Bottom11.ascx"; } } }
	//底部菜单:BottomHelp.aspx
	public class BottomHelpPage : TemplatePage { protected override string MainControl { get { return "/BottomHelp.ascx"; } } }
	//网站消息:SiteMessage.aspx
	public class SiteMessagePage : TemplatePage { protected override string MainControl { get { return "/SiteMessage.ascx"; } } }
	//报名活动列表:EnrolNewsList.aspx
	public class EnrolNewsListPage : TemplatePage { protected override string MainControl { get { return "/EnrolNewsMod.ascx"; } } }
	//报名活动:EnrolNews.aspx
	public class EnrolNewsPage : TemplatePage { protected override string MainControl { get { return "/EnrolNewsMain.ascx"; } } }
	//图片新闻:ViewPicNews.aspx?InfID=
	public class ViewPicNewsPage : TemplatePage { protected override string MainControl { get { return "/ViewPicNews.ascx"; } } }
	//图片及其所属商品:ViewPicture.aspx?PicID=
	public class ViewPicturePage : TemplatePage { protected override string MainControl { get { return "/ViewPicture.ascx"; } } }
	//注册协议:RegTreaty.aspx
	public class RegTreatyPage : TemplatePage { protected override string MainControl { get { return "/ViewRegTreaty.ascx"; } } }
	//邮件订阅:Subscibe.aspx
	public class SubscibePage : TemplatePage { protected override string MainControl { get { return "/Subscibe.ascx"; } } }
	//防伪码查询:CheckVerifyCode.aspx
	public class CheckVerifyCodePage : TemplatePage { protected override string MainControl { get { return "/CheckVerifyCodeMode.ascx"; } } }
}
