using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>The storefront's articles, columns, footers, site messages, enrolment, pictures, subscription, code check and share page.</summary>
	public class ArticleTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ArticleTests(SiteFixture site) { this.site = site; }

		[Fact]
		public void AShopperSeesArticlesAColumnTheFooterTheBottomMenusAndTheMessagesValidForTheTerminal()
		{
			var web = site.NewSession();
			web.Get("News.aspx");
			Assert.Contains("<a href='news2.aspx' target='' title='春节发货安排'><font color='#f00'>春节发货安排</font></a>", web.Html);
			Assert.Contains("<b>商城开业公告</b>", web.Html);

			//a hidden column is not shown; the page reads the column cache that ColumnManage clears
			UserSite.Scalar(site, "INSERT INTO DS_Column (ColumnID, Title, Content, IsShow) VALUES (2, '内部专栏', '<p>不公开</p>', 0)");
			web.Get("Column.aspx?ColumnID=1");
			Assert.Contains("<p>BririRa 是一家网上商城。</p>", web.Html);
			web.Get("Column.aspx?ColumnID=2");
			Assert.Equal(200, web.Status);
			Assert.DoesNotContain("不公开", web.Html);

			web.Get("Bottom.aspx");
			Assert.Contains("<A class='a2' href='http://qinghe.example/' target='青禾电器' border=0> 青禾电器</A> |", web.Html);
			Assert.Contains("<A href='http://huaxing.example/' target='华星科技'><IMG src='images/link/huaxing.gif'", web.Html);
			Assert.Contains("<a target='_blank' href='../customer/helpdoc.aspx?id=1' class='a3e'>购物流程</a>", web.Html);
			Assert.Contains("公司地址：北京市海淀区", web.Html);

			web.Get("BottomHelp.aspx");
			Assert.Matches("新手上路[\\s\\S]*<a href=\" Help.aspx\\?ID=1 \">购物流程</a>[\\s\\S]*会员注册[\\s\\S]*配送方式[\\s\\S]*target=\"_blank\">配送说明", web.Html);
			web.Get("Mobile/BottomHelp.aspx");
			Assert.Matches("<dt>新手上路</dt>\\s*<dd><a href=\"Help.aspx\\?ID=1\">购物流程</a></dd>", web.Html);

			web.Get("/SiteMessage.aspx");
			Assert.Contains("<b>全场满 99 元包邮</b>", web.Html);
			Assert.DoesNotContain("手机专享", web.Html);
			Assert.DoesNotContain("元旦特卖已结束", web.Html);
		}

		[Fact]
		public void AMemberAppliesForAnEnrolmentEventOnceAndASecondApplicationIsRefused()
		{
			var guest = site.NewSession();
			guest.Get("EnrolNews.aspx?ID=1");
			Assert.Contains("新品试用报名", guest.Html);
			Assert.DoesNotContain("txtTrueName", guest.Html);

			UserSite.AddUser(site, "enrol1", "secret1", "enrol1@example.com");
			var web = site.NewSession();
			UserSite.SignIn(web, "enrol1", "secret1");
			string html = web.Get("EnrolNews.aspx?ID=1");
			Assert.Contains("value=\"enrol1@example.com\"", html);
			string form = html;
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtTel"), "13900000000" }, { UserSite.Name(html, "txtRemark1"), "两人" } },
				UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("EnrolNewsTexSaveSuccessMsg"), web.Html);
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_EnrolApply WHERE NewsID = 1 AND UserTel = '13900000000' AND Remark1 = '两人'"));
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT EnrolSum FROM DS_EnrolNews WHERE NewsID = 1"));

			web.Get("EnrolNews.aspx?ID=1");
			Assert.DoesNotContain("txtTrueName", web.Html);
			web.Html = form;
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(form, "txtTel"), "13900000000" } }, UserSite.Name(form, "btSubmit"));
			Assert.Contains(UserSite.Text("EnrolNewsTexSaveErrorMsg"), web.Html);
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_EnrolApply WHERE NewsID = 1"));
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT EnrolSum FROM DS_EnrolNews WHERE NewsID = 1"));

			//the event list links each event, and its picture thumbnails, to the page that reads ?ID=
			web.Get("EnrolNewsList.aspx");
			Assert.Contains("<a href='EnrolNews.aspx?ID=1'><img src='images/enrol/x1.jpg' width='120' height='90'", web.Html);
		}

		[Fact]
		public void AShopperOpensPictureNewsAPictureWithItsProductAndTheRegistrationTreaty()
		{
			var web = site.NewSession();
			web.Get("ViewPicNews.aspx?InfID=1");
			Assert.Contains("<h2>新店实拍</h2>", web.Html);
			Assert.Contains("<img src=\"images/picnews/shop.jpg\"", web.Html);
			Assert.Contains("<p>门店开业当天的照片。</p>", web.Html);

			web.Get("ViewPicture.aspx?PicID=1");
			Assert.Contains("<img src='images/pic/x1-front.jpg' alt='华星智能手机 X1 正面'", web.Html);
			Assert.Contains("黑色款正面图", web.Html);
			Assert.Matches("<a href=\"[^\"]*1\\.aspx\"><img src=\"images/product/x1.jpg\" alt=\"华星智能手机 X1\"", web.Html);
			web.Get("ViewPicture.aspx?PicID=99");
			Assert.Equal(200, web.Status);
			Assert.DoesNotContain("images/product/x1.jpg", web.Html);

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
		public void AVisitorChecksProductCodesBehindTheCaptcha()
		{
			var web = site.NewSession();
			string html = web.Get("CheckVerifyCode.aspx");
			Func<string, string, string> check = (number, captcha) => web.PostBack(new Dictionary<string, string>
				{ { UserSite.Name(html, "txtCodeNumber"), number }, { UserSite.Name(html, "txtVerifyCode"), captcha } }, UserSite.Name(html, "btSubmint"));

			string code = UserSite.Captcha(web);
			check("8860001", code == "0000" ? "1111" : "0000");
			Assert.Contains(UserSite.Text("LoginVerifyCodeError"), web.Html);
			Assert.Equal(0L, UserSite.Scalar(site, "SELECT CheckCount FROM DS_CheckVerifyCode WHERE CodeNumber = '8860001'"));

			check("8860001", code);
			Assert.Contains(UserSite.Text("CheckVerifyCodTextSuccessMsg"), web.Html);
			check("8860001", code);
			Assert.Matches("此防伪码已被查询过 1 次，上次查询时间：[^<]*" + DateTime.Now.Year, web.Html);
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT CheckCount FROM DS_CheckVerifyCode WHERE CodeNumber = '8860001'"));
			Assert.Equal("127.0.0.1", UserSite.Scalar(site, "SELECT CheckIP FROM DS_CheckVerifyCode WHERE CodeNumber = '8860001'"));

			check("<b>123</b>", code);
			Assert.Contains("防伪码 &lt;b&gt;123&lt;/b&gt; 不存在", web.Html);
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
