using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>The storefront's columns, bottom menu, picture news, treaty, subscription and share page.</summary>
	public class ArticleTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ArticleTests(SiteFixture site) { this.site = site; }

		[Fact]
		public void AShopperSeesAColumnAndTheMobileBottomMenu()
		{
			var web = site.NewSession();
			//a hidden column is not shown; the page reads the column cache that ColumnManage clears
			UserSite.Scalar(site, "INSERT INTO DS_Column (ColumnID, Title, Content, IsShow) VALUES (2, '内部专栏', '<p>不公开</p>', 0)");
			web.Get("Column.aspx?ColumnID=1");
			Assert.Contains("<p>BririRa 是一家网上商城。</p>", web.Html);
			web.Get("Column.aspx?ColumnID=2");
			Assert.Equal(200, web.Status);
			Assert.DoesNotContain("不公开", web.Html);

			web.Get("Mobile/BottomHelp.aspx");
			Assert.Matches("<dt>新手上路</dt>\\s*<dd><a href=\"Help.aspx\\?Article=1\">购物流程</a></dd>", web.Html);
		}

		[Fact]
		public void AShopperOpensPictureNewsAndTheRegistrationTreaty()
		{
			var web = site.NewSession();
			web.Get("ViewPicNews.aspx?InfID=1");
			Assert.Contains("<h2>新店实拍</h2>", web.Html);
			Assert.Contains("<img src=\"images/picnews/shop.jpg\"", web.Html);
			Assert.Contains("<p>门店开业当天的照片。</p>", web.Html);

			web.Get("RegTreaty.aspx");
			Assert.Contains("注册即表示您同意遵守本站的购物与隐私条款", web.Html);
		}

		[Fact]
		public void AVisitorSubscribesByMailAndAnEmptyAddressIsNotSaved()
		{
			var web = site.NewSession();
			web.Get("Subscibe.aspx");
			web.PostBack(new Dictionary<string, string> { { "emailaddress", "" }, { "textfield", "" } }, "btSubscibe");
			Assert.Equal(0L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_Subscibe"));
			web.PostBack(new Dictionary<string, string> { { "emailaddress", "li.si@example.com" }, { "textfield", "" } }, "btSubscibe");
			Assert.Equal(200, web.Status);
			Assert.Equal("li.si", UserSite.Scalar(site, "SELECT UserName FROM DS_Subscibe WHERE UserEmail = 'li.si@example.com'"));
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_Subscibe"));
		}

		[Fact]
		public void AWeChatVisitorGetsAWxConfigSignedForThePageUrl()
		{
			var web = site.NewSession();
			string url = site.BaseUrl + "Mobile/Share.aspx?from=timeline";
			string html = web.Get(url);
			Func<string, string> field = name => Regex.Match(html, name + ":\\s*'?([^',]*)'?,").Groups[1].Value;
			Assert.Equal("wx5f0a1c2b3d4e5f60", field("appId"));

			string secret = (string)UserSite.Scalar(site, "SELECT Remark4 FROM DS_PayMode WHERE PayID = 16");
			string token, ticket;
			using (var client = new WebClient { Encoding = Encoding.UTF8 })
			{
				token = Regex.Match(client.DownloadString(site.StandInUrl + "weixin/cgi-bin/token?grant_type=client_credential&appid=wx5f0a1c2b3d4e5f60&secret=" + secret),
					"\"access_token\":\"([^\"]*)\"").Groups[1].Value;
				ticket = Regex.Match(client.DownloadString(site.StandInUrl + "weixin/cgi-bin/ticket/getticket?type=jsapi&access_token=" + token),
					"\"ticket\":\"([^\"]*)\"").Groups[1].Value;
			}
			Assert.NotEqual("", ticket);
			string signed = "jsapi_ticket=" + ticket + "&noncestr=" + field("nonceStr") + "&timestamp=" + field("timestamp") + "&url=" + url;
			string sha1 = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(signed))).Replace("-", "").ToLower();
			Assert.Equal(sha1, field("signature"));
		}
	}

	/// <summary>The rules the article pages rest on, on a scratch database.</summary>
	public class ArticleRuleTests
	{
		[Fact]
		public void NewsAreFilteredByClassTerminalAndCountAndTitlesCutWithTheSuffix()
		{
			using (var db = new ScratchDatabase())
			{
				db.Scalar("INSERT INTO DS_News (NewsID, Title, AddTime, ClassID, IsPcShow, IsMobileShow) VALUES (10, '只在手机上显示的公告', '2026-02-01 00:00:00', 1, 0, 1), "
					+ "(11, '另一分类', '2026-02-02 00:00:00', 2, 1, 1), (12, '隐藏的公告', '2026-02-03 00:00:00', 1, 1, 1)");
				db.Scalar("UPDATE DS_News SET IsShow = 0 WHERE NewsID = 12");
				var all = db.Main.getAllNewsInf(new DSStructon.clsMain.stInParamter());
				Assert.Equal(new[] { 11, 10, 2, 1 }, Array.ConvertAll(all, x => x.InfID));

				var p = new DSStructon.clsMain.stInParamter { intType = 4, strPar1 = "1", strPar3 = "1", intNum1 = 5 };
				Assert.Equal(new[] { 2, 1 }, Array.ConvertAll(db.Main.getAllNewsInf(all, p), x => x.InfID));
				p.strPar3 = "2"; p.intNum1 = 2;
				Assert.Equal(new[] { 10, 2 }, Array.ConvertAll(db.Main.getAllNewsInf(all, p), x => x.InfID));

				var cut = db.Main.DealNewsTitleLen(db.Main.getAllNewsInf(all, p), new DSStructon.clsMain.stInParamter { intNum1 = 4, strPar2 = "..." });
				Assert.Equal("只在手机...", cut[0].Title_Split);
				Assert.Equal("春节发货...", cut[1].Title_Split);
			}
		}

		[Fact]
		public void BottomMenusSplitIntoTopItemsOfAPlaceAndTheirChildren()
		{
			using (var db = new ScratchDatabase())
			{
				db.Scalar("INSERT INTO DS_BottomHelp (HelpID, FatherID, MenuType, HelpTitle) VALUES (20, 0, 2, '顶部导航')");
				var all = db.Main.getAllBottomHepInf(new DSStructon.clsMain.stInParamter());
				var top = db.Main.FilterBottomHelpInf(new DSStructon.clsMain.stInParamter { intType = 0, strPar1 = "4" }, all);
				Assert.Equal(new[] { "新手上路", "配送方式" }, Array.ConvertAll(top, x => x.HelpTitle));
				var children = db.Main.FilterBottomHelpInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "1" }, all);
				Assert.Equal(new[] { "购物流程", "会员注册" }, Array.ConvertAll(children, x => x.HelpTitle));
			}
		}

		[Fact]
		public void ACodeIsFoundOnlyUnderItsTypeAndAnApplicationOnlyOncePerMember()
		{
			using (var db = new ScratchDatabase())
			{
				Assert.Equal(1, db.Main.getCheckVerifyCodeInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = " 8860001 ", strPar2 = "0" }).CodeID);
				Assert.Equal(0, db.Main.getCheckVerifyCodeInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "8860001", strPar2 = "1" }).CodeID);

				var apply = new DSStructon.clsMain.stEnrolInf { NewsID = 1, UserID = 7, TrueName = "赵六", ApplyTime = DateTime.Now };
				Assert.Equal(0, db.Main.SaveEnrolApplyInf(apply, new DSStructon.clsMain.stInParamter()));
				Assert.Equal(1, db.Main.SaveEnrolApplyInf(apply, new DSStructon.clsMain.stInParamter()));
				apply.UserID = 8;
				Assert.Equal(0, db.Main.SaveEnrolApplyInf(apply, new DSStructon.clsMain.stInParamter()));
				Assert.True(db.Main.CheckUserEnrolNewsApply(new DSStructon.clsMain.stInParamter { strPar1 = "1", strPar2 = "7" }));
				Assert.False(db.Main.CheckUserEnrolNewsApply(new DSStructon.clsMain.stInParamter { strPar1 = "1", strPar2 = "9" }));
			}
		}
	}
}
