using System;

namespace DSStructon
{
	/// <summary>
	/// 文章与前台信息:新闻、图片新闻、帮助、底部菜单、友情链接、网站消息、报名活动、订阅、防伪码、专栏。
	/// </summary>
	public partial class clsMain
	{
		//新闻、图片新闻、帮助文章(Title_Split 为按长度截取后的标题)
		public struct stTextInf
		{
			public int InfID;
			public int ClassID;
			public string Title;
			public string Title_Split;
			public string Content;
			public string LinkUrl;
			public string TitleColor;
			public int IsBold;
			public DateTime Time;
			public string strPicUrl;
			public string strBrief;
			public int IsPcShow;
			public int IsMobileShow;
			public int IsMiniShow;
		}

		//新闻分类(ClassType 为前台调用的栏目类型)
		public struct stNewsClass
		{
			public int ClassID;
			public string ClassTitle;
			public int ClassOrder;
			public int ClassType;
			public int IsBold;
			public int IsShow;
			public string TitleColor;
		}

		//友情链接
		public struct stFriendLink
		{
			public int LinkID;
			public string strCorpName;
			public string strLogoURL;
			public string strLinkURL;
			public int IsShow;
			public int Order;
		}

		//底部菜单(FatherID 0 为一级菜单,MenuType 为菜单位置)
		public struct stBottomHelpInf
		{
			public int HelpID;
			public int FatherID;
			public int MenuType;
			public string HelpTitle;
			public string ImgTitle;
			public int IsBold;
			public int TitleSize;
			public string TitleColor;
			public string strLinkUrl;
			public int TargetMode;
			public int IsShow;
			public int IsPcShow;
			public int IsMobileShow;
			public int HelpOrder;
		}

		//网站消息
		public struct stMessageInf
		{
			public int MsgID;
			public string MsgTitle;
			public string MsgLink;
			public string TitleColor;
			public int IsBold;
			public int MsgOrder;
			public DateTime StartTime;
			public DateTime EndTime;
			public int IsPcShow;
			public int IsMobileShow;
			public int IsMiniShow;
		}

		//报名活动(UserGrade 为可报名的会员等级ID列表)
		public struct stEnrolNews
		{
			public int NewsID;
			public string Title;
			public string TitleColor;
			public int IsBold;
			public DateTime StartTime;
			public DateTime EndTime;
			public int EnrolSum;
			public string Content;
			public string UserGrade;
		}

		//报名申请
		public struct stEnrolInf
		{
			public int ApplyID;
			public int NewsID;
			public int UserID;
			public string TrueName;
			public string UserAddress;
			public string UserTel;
			public string Email;
			public string Remark1;
			public string Remark2;
			public string Remark3;
			public DateTime ApplyTime;
		}

		//邮件订阅
		public struct stSubscibeInf
		{
			public int SubscibeID;
			public DateTime SubscibeTime;
			public string UserEmail;
			public string UserName;
			public string UserIP;
			public int SubscibeType;
		}

		//专栏
		public struct stColumnInf
		{
			public int ColumnID;
			public string Title;
			public string Content;
			public int ColumnType;
			public int FatherID;
			public string ImgTitle;
			public int IsBold;
			public int IsShow;
			public int IsPcShow;
			public int IsMobileShow;
			public int IsMiniShow;
			public string LinkUrl;
			public int Order;
			public int PageType;
			public int TargetMode;
			public string TitleColor;
			public string strDescription;
			public string strKeywords;
			public string strWebTitle;
		}

		//防伪码查询
		public struct stCheckVerifyCode
		{
			public int CodeID;
			public string CodeNumber;
			public int CodeType;
			public int CheckCount;
			public DateTime CheckDate;
			public string CheckIP;
		}

		//网站语言(LanguageKey 为语言的 CharSet)
		public struct stLanguageInf
		{
			public string LanguageKey;
			public string LanguageTitle;
			public int IsDefault;
		}

		//图片的显示尺寸
		public struct stImageAttribute
		{
			public int intWidth;
			public int intHeight;
			public string strUrl;
		}
	}
}
