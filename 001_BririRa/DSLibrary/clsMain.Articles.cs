using System;
using System.Collections.Generic;
using System.Data;

namespace DSLibrary
{
	/// <summary>
	/// 文章与前台信息:新闻、图片新闻、帮助、底部菜单、友情链接、网站消息、报名活动、图片、订阅、防伪码、专栏。
	/// </summary>
	public partial class clsMain
	{
		#region 语言
		//语言代码不是某个非默认语言时,即为默认语言
		public bool CheckIsDefaultLanguage(DSStructon.clsMain.stLanguageInf[] arrLanguage, string strLanguageKey)
		{
			if (arrLanguage == null || strLanguageKey == null) return true;
			foreach (DSStructon.clsMain.stLanguageInf myLanguage in arrLanguage)
			{
				if (string.Equals(myLanguage.LanguageKey, strLanguageKey, StringComparison.OrdinalIgnoreCase)) return myLanguage.IsDefault == 1;
			}
			return true;
		}
		#endregion

		#region 新闻
		//intType 0:全部分类;1:strPar1 语言的分类名称
		public DSStructon.clsMain.stNewsClass[] getAllNewsClassInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			if (myInParamter.intType == 1)
			{
				return ToArray<DSStructon.clsMain.stNewsClass>(GetTable("SELECT c.ClassID, l.ClassTitle, c.ClassOrder, c.ClassType, c.IsBold, c.IsShow, c.TitleColor "
					+ "FROM DS_NewsClass c INNER JOIN DS_NewsClassLanguage l ON l.ClassID = c.ClassID WHERE l.LanguageKey = @p0 ORDER BY c.ClassOrder, c.ClassID", myInParamter.strPar1));
			}
			return ToArray<DSStructon.clsMain.stNewsClass>(GetTable("SELECT * FROM DS_NewsClass ORDER BY ClassOrder, ClassID"))
				?? new DSStructon.clsMain.stNewsClass[0];
		}

		//intType 0:显示的新闻,最新的在前,intNum1 大于 0 时为条数;2:strPar1 语言的新闻
		public DSStructon.clsMain.stTextInf[] getAllNewsInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			if (myInParamter.intType == 2)
			{
				return ToArray<DSStructon.clsMain.stTextInf>(GetTable("SELECT n.NewsID AS InfID, n.ClassID, l.Title, l.Content, n.LinkUrl, n.TitleColor, n.IsBold, "
					+ "n.AddTime AS Time, n.PicUrl, n.IsPcShow, n.IsMobileShow, n.IsMiniShow FROM DS_News n INNER JOIN DS_NewsLanguage l ON l.NewsID = n.NewsID "
					+ "WHERE n.IsShow = 1 AND l.LanguageKey = @p0 ORDER BY n.AddTime DESC, n.NewsID DESC", myInParamter.strPar1));
			}
			string strSql = "SELECT NewsID AS InfID, ClassID, Title, Content, LinkUrl, TitleColor, IsBold, AddTime AS Time, PicUrl, IsPcShow, IsMobileShow, IsMiniShow "
				+ "FROM DS_News WHERE IsShow = 1 ORDER BY AddTime DESC, NewsID DESC";
			if (myInParamter.intNum1 > 0) strSql += " LIMIT " + myInParamter.intNum1.ToString();
			return ToArray<DSStructon.clsMain.stTextInf>(GetTable(strSql)) ?? new DSStructon.clsMain.stTextInf[0];
		}

		//intType 4:strPar1 分类的新闻,strPar3 为显示终端(1 电脑,2 手机,3 小程序),最多 intNum1 条
		public DSStructon.clsMain.stTextInf[] getAllNewsInf(DSStructon.clsMain.stTextInf[] arrNews, DSStructon.clsMain.stInParamter myInParamter)
		{
			if (arrNews == null) return null;
			List<DSStructon.clsMain.stTextInf> myList = new List<DSStructon.clsMain.stTextInf>();
			int intClassID = ToInt(myInParamter.strPar1);
			int intTerminal = ToInt(myInParamter.strPar3);
			foreach (DSStructon.clsMain.stTextInf myNews in arrNews)
			{
				if (myInParamter.intType == 4 && myNews.ClassID != intClassID) continue;
				if ((intTerminal == 1 && myNews.IsPcShow != 1) || (intTerminal == 2 && myNews.IsMobileShow != 1) || (intTerminal == 3 && myNews.IsMiniShow != 1)) continue;
				if (myInParamter.intNum1 > 0 && myList.Count >= myInParamter.intNum1) break;
				myList.Add(myNews);
			}
			return myList.ToArray();
		}

		//标题截取为 intNum1 个字,截去时加上 strPar2
		public DSStructon.clsMain.stTextInf[] DealNewsTitleLen(DSStructon.clsMain.stTextInf[] arrNews, DSStructon.clsMain.stInParamter myInParamter)
		{
			if (arrNews == null) return null;
			for (int i = 0; i < arrNews.Length; i++)
			{
				string strTitle = (arrNews[i].Title ?? "").Trim();
				if (myInParamter.intNum1 > 0 && strTitle.Length > myInParamter.intNum1)
				{
					strTitle = strTitle.Substring(0, myInParamter.intNum1) + myInParamter.strPar2;
				}
				arrNews[i].Title_Split = strTitle;
			}
			return arrNews;
		}

		//图片新闻,intNum1 大于 0 时为条数
		public DSStructon.clsMain.stTextInf[] getAllPicNewsInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			string strSql = "SELECT InfID, ClassID, Title, Content, Brief, PicUrl, LinkUrl, TitleColor, IsBold, AddTime AS Time FROM DS_PicNews WHERE IsShow = 1 ORDER BY AddTime DESC, InfID DESC";
			if (myInParamter.intNum1 > 0) strSql += " LIMIT " + myInParamter.intNum1.ToString();
			return ToArray<DSStructon.clsMain.stTextInf>(GetTable(strSql)) ?? new DSStructon.clsMain.stTextInf[0];
		}
		#endregion

		#region 帮助与底部菜单
		//某类帮助文章(2:页脚)
		public DSStructon.clsMain.stTextInf[] getAllHelpInf(int intType)
		{
			return ToArray<DSStructon.clsMain.stTextInf>(GetTable("SELECT HelpID AS InfID, ClassID, Title, Content, LinkUrl FROM DS_HelpInf WHERE HelpType = @p0 ORDER BY \"Order\", HelpID", intType));
		}

		public DSStructon.clsMain.stBottomHelpInf[] getAllBottomHepInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stBottomHelpInf>(GetTable("SELECT * FROM DS_BottomHelp ORDER BY HelpOrder, HelpID"));
		}

		//intType 0:strPar1 位置的一级菜单;1:strPar1 菜单的下级菜单
		public DSStructon.clsMain.stBottomHelpInf[] FilterBottomHelpInf(DSStructon.clsMain.stInParamter myInParamter, DSStructon.clsMain.stBottomHelpInf[] arrHelp)
		{
			if (arrHelp == null) return null;
			int intPar = ToInt(myInParamter.strPar1);
			return Array.FindAll(arrHelp, x => myInParamter.intType == 0 ? (x.FatherID == 0 && x.MenuType == intPar) : x.FatherID == intPar);
		}

		//intType 1:显示的友情链接;其他:全部
		public DSStructon.clsMain.stFriendLink[] getAllFriendLinkInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stFriendLink>(GetTable("SELECT * FROM DS_FriendLink" + (myInParamter.intType == 1 ? " WHERE IsShow = 1" : "") + " ORDER BY \"Order\", LinkID"));
		}
		#endregion

		#region 网站消息
		//intType 0:未过期的消息;其他:全部
		public DSStructon.clsMain.stMessageInf[] getAllMessageInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			if (myInParamter.intType == 0)
			{
				return ToArray<DSStructon.clsMain.stMessageInf>(GetTable("SELECT * FROM DS_Message WHERE EndTime >= @p0 ORDER BY MsgOrder, MsgID", DateTime.Now));
			}
			return ToArray<DSStructon.clsMain.stMessageInf>(GetTable("SELECT * FROM DS_Message ORDER BY MsgOrder, MsgID"));
		}
		#endregion

		#region 报名活动
		public DSStructon.clsMain.stEnrolNews[] getAllEnrolNewsInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stEnrolNews>(GetTable("SELECT * FROM DS_EnrolNews ORDER BY NewsID DESC"));
		}

		//intType 0:strPar1 为活动ID;没有时 NewsID 为 0
		public DSStructon.clsMain.stEnrolNews getEnrolNewsInf(DSStructon.clsMain.stEnrolNews[] arrNews, DSStructon.clsMain.stInParamter myInParamter)
		{
			int intNewsID = ToInt(myInParamter.strPar1);
			if (arrNews != null)
			{
				foreach (DSStructon.clsMain.stEnrolNews myNews in arrNews)
				{
					if (myNews.NewsID == intNewsID) return myNews;
				}
			}
			return new DSStructon.clsMain.stEnrolNews();
		}

		//保存报名:0 成功;1 该会员已报过名
		public int SaveEnrolApplyInf(DSStructon.clsMain.stEnrolInf myEnrolInf, DSStructon.clsMain.stInParamter myInParamter)
		{
			DSStructon.clsMain.stInParamter myCheck = new DSStructon.clsMain.stInParamter();
			myCheck.strPar1 = myEnrolInf.NewsID.ToString();
			myCheck.strPar2 = myEnrolInf.UserID.ToString();
			if (CheckUserEnrolNewsApply(myCheck)) return 1;
			InsertRow("INSERT INTO DS_EnrolApply (NewsID, UserID, TrueName, UserAddress, UserTel, Email, Remark1, Remark2, Remark3, ApplyTime) "
				+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", myEnrolInf.NewsID, myEnrolInf.UserID, myEnrolInf.TrueName,
				myEnrolInf.UserAddress, myEnrolInf.UserTel, myEnrolInf.Email, myEnrolInf.Remark1, myEnrolInf.Remark2, myEnrolInf.Remark3, myEnrolInf.ApplyTime);
			return 0;
		}

		//intType 1:报名人数加 1
		public int UpdateEnrolNewsInf(DSStructon.clsMain.stEnrolNews myNews, DSStructon.clsMain.stInParamter myInParamter)
		{
			if (myInParamter.intType != 1) return 1;
			return ExecuteSql("UPDATE DS_EnrolNews SET EnrolSum = EnrolSum + 1 WHERE NewsID = @p0", myNews.NewsID) > 0 ? 0 : 1;
		}

		//strPar1 活动ID,strPar2 会员ID:已报名时为 true
		public bool CheckUserEnrolNewsApply(DSStructon.clsMain.stInParamter myInParamter)
		{
			return Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_EnrolApply WHERE NewsID = @p0 AND UserID = @p1",
				ToInt(myInParamter.strPar1), ToInt(myInParamter.strPar2))) > 0;
		}
		#endregion

		#region 图片、订阅、防伪码
		//intType 0:strPar1 为图片ID;没有时 PicUrl 为空串
		public DSStructon.clsMain.stPicInf getPicInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_PicInf WHERE PicID = @p0", ToInt(myInParamter.strPar1));
			return ToStruct<DSStructon.clsMain.stPicInf>(myTable.Rows.Count > 0 ? myTable.Rows[0] : myTable.NewRow());
		}

		//保存订阅:0 成功;1 没有邮件地址
		public int SaveSubscibe(DSStructon.clsMain.stSubscibeInf mySubscibe)
		{
			if (mySubscibe.UserEmail == null || mySubscibe.UserEmail.Trim() == "") return 1;
			InsertRow("INSERT INTO DS_Subscibe (SubscibeTime, UserEmail, UserName, UserIP, SubscibeType) VALUES (@p0, @p1, @p2, @p3, @p4)",
				mySubscibe.SubscibeTime, mySubscibe.UserEmail.Trim(), mySubscibe.UserName, mySubscibe.UserIP, mySubscibe.SubscibeType);
			return 0;
		}

		//intType 1:strPar1 防伪码,strPar2 类型;没有时 CodeID 为 0
		public DSStructon.clsMain.stCheckVerifyCode getCheckVerifyCodeInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			DataTable myTable = myInParamter.intType == 1
				? GetTable("SELECT * FROM DS_CheckVerifyCode WHERE CodeNumber = @p0 AND CodeType = @p1", (myInParamter.strPar1 ?? "").Trim(), ToInt(myInParamter.strPar2))
				: GetTable("SELECT * FROM DS_CheckVerifyCode WHERE CodeID = @p0", ToInt(myInParamter.strPar1));
			return myTable.Rows.Count > 0 ? ToStruct<DSStructon.clsMain.stCheckVerifyCode>(myTable.Rows[0]) : new DSStructon.clsMain.stCheckVerifyCode();
		}

		//记下查询的IP与时间,查询次数加 1
		public int UpdateCheckVerifyCodeInf(DSStructon.clsMain.stCheckVerifyCode myCode)
		{
			return ExecuteSql("UPDATE DS_CheckVerifyCode SET CheckCount = CheckCount + 1, CheckDate = @p0, CheckIP = @p1 WHERE CodeID = @p2",
				myCode.CheckDate, myCode.CheckIP, myCode.CodeID) > 0 ? 0 : 1;
		}
		#endregion

		#region 商品
		//strPar1 为商品ID;没有时为空结构
		public DSStructon.clsMain.stProductInf getProductInf(DSStructon.clsMain.stProductInf[] arrProduct, DSStructon.clsMain.stInParamter myInParamter)
		{
			int intProductID = ToInt(myInParamter.strPar1);
			for (int i = 0; arrProduct != null && i < arrProduct.Length; i++)
			{
				if (arrProduct[i].ProductID == intProductID) return arrProduct[i];
			}
			return new DSStructon.clsMain.stProductInf();
		}
		#endregion

		#region 付款方式
		//按ID读取一种付款方式(没有时为空结构)
		public DSStructon.clsMain.stPayMode GetPayModeByID(int intPayID)
		{
			return GetPayModeByID(getPayModeInf(new DSStructon.clsMain.stInParamter()), intPayID);
		}
		#endregion

		#region 专栏
		//intType 0:全部专栏;1:strPar1 语言的专栏(没有译文的取原文)
		public DSStructon.clsMain.stColumnInf[] getAllColumnInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			if (myInParamter.intType == 1)
			{
				return ToArray<DSStructon.clsMain.stColumnInf>(GetTable("SELECT c.ColumnID, COALESCE(l.Title, c.Title) AS Title, COALESCE(l.Content, c.Content) AS Content, "
					+ "c.ColumnType, c.FatherID, c.ImgTitle, c.IsBold, c.IsShow, c.IsPcShow, c.IsMobileShow, c.IsMiniShow, c.LinkUrl, c.\"Order\", c.PageType, c.TargetMode, "
					+ "c.TitleColor, c.Description, c.Keywords, c.WebTitle FROM DS_Column c LEFT JOIN DS_ColumnLanguage l ON l.ColumnID = c.ColumnID AND l.LanguageKey = @p0 "
					+ "ORDER BY c.\"Order\", c.ColumnID", myInParamter.strPar1));
			}
			return ToArray<DSStructon.clsMain.stColumnInf>(GetTable("SELECT * FROM DS_Column ORDER BY \"Order\", ColumnID"));
		}
		#endregion
	}
}
