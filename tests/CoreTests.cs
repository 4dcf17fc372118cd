using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin sign-in (Admin/Index.aspx), the sign-in block of an added admin page (OrderFormManage) and its language text.</summary>
	public class CoreSiteTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public CoreSiteTests(SiteFixture site) { this.site = site; }

		[Fact]
		public void AdminSignsInAtIndexAndReachesTheAdminPagesAndAWrongPasswordIsRefused()
		{
			var web = site.NewSession();
			web.Get("Admin/Index.aspx");
			web.PostBack(new Dictionary<string, string> { { "txtAdminName", "admin" }, { "txtPassWord", "wrong" } }, "btLogin");
			Assert.EndsWith("Admin/Index.aspx", web.Url);
			Assert.Contains("管理员名或密码不正确", web.Html);

			web.PostBack(new Dictionary<string, string> { { "txtAdminName", "admin" }, { "txtPassWord", "admin888" } }, "btLogin");
			Assert.EndsWith("Admin/Site_Switch.aspx", web.Url);	//the first commit's page, which stops at its hidden literals
			string cookie = web.Cookies.GetCookieHeader(new Uri(site.BaseUrl));
			Assert.Contains("AdminSignIn=Name=admin&Password=", cookie);
			Assert.DoesNotContain("7FEF6171469E80D32C0559F88B377245", cookie);	//the MD5 password is not kept in the cookie
			Assert.True(web.Cookies.GetCookies(new Uri(site.BaseUrl))["AdminSignIn"].HttpOnly);	//page scripts can't read it
			web.Get("/Admin/OrderFormManage.aspx");
			Assert.EndsWith("Admin/OrderFormManage.aspx", web.Url);
			Assert.Contains("id=\"btFind\"", web.Html);
		}

		[Fact]
		public void AVisitorWithoutASessionIsSentToIndexAndTheSignInCookieSignsInButNotOneHoldingThePassword()
		{
			var web = site.NewSession();
			web.Get("Admin/OrderFormManage.aspx");
			Assert.EndsWith("Admin/Index.aspx", web.Url);
			Assert.Contains("txtPassWord", web.Html);

			var signedIn = site.NewSession();
			signedIn.SignInAdmin();
			web.Cookies.Add(signedIn.Cookies.GetCookies(new Uri(site.BaseUrl))["AdminSignIn"]);
			web.Get("Admin/OrderFormManage.aspx");
			Assert.EndsWith("Admin/OrderFormManage.aspx", web.Url);

			var forged = site.NewSession();
			forged.Cookies.Add(new System.Net.Cookie("AdminSignIn", "Name=admin&Password=7FEF6171469E80D32C0559F88B377245", "/", "127.0.0.1"));
			forged.Get("Admin/OrderFormManage.aspx");
			Assert.EndsWith("Admin/Index.aspx", forged.Url);
		}

		[Fact]
		public void AnAdminWithoutThePagesPurviewGetsAnEmptyAnswer()
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand("INSERT INTO DS_AdminInf (AdminName, PassWord, Purview, Grade) VALUES ('counter', '7FEF6171469E80D32C0559F88B377245', '302', 0)", con))
					cmd.ExecuteNonQuery();
			}
			var web = site.NewSession();
			web.SignInAdmin("counter");
			web.Get("Admin/OrderFormManage.aspx");
			Assert.Equal(200, web.Status);
			Assert.EndsWith("Admin/OrderFormManage.aspx", web.Url);
			Assert.Equal("", web.Html.Trim());
		}

		[Fact]
		public void APagesTextComesFromResourcesXml()
		{
			string xml = File.ReadAllText(Path.Combine(site.SiteDir, "Languages", "zh-CN", "Resources.xml"));
			Func<string, string> text = key => Regex.Match(xml, "<data name=\"" + key + "\"><value>([^<]*)</value>").Groups[1].Value;
			var web = site.NewSession();
			web.SignInAdmin();
			web.Get("Admin/ManageColumnLanguage.aspx?ColumnID=1&language=en-US");
			Assert.NotEqual("", text("TextEditColumn"));
			Assert.Contains(text("TextEditColumn"), web.Html);
			Assert.Contains("value=\"" + text("TextSave") + "\"", web.Html);
		}
	}

	/// <summary>Rules of the DSLibrary core members on a scratch database.</summary>
	public class CoreRuleTests
	{
		[Fact]
		public void FormatDateTimeGivesEachFormatTheCodeAsksFor()
		{
			var main = new DSLibrary.clsMain();
			var dt = new DateTime(2026, 3, 4, 5, 6, 7, 89);
			Assert.Equal("2026-03-04 05:06:07", main.FormatDateTime(dt, 1));
			Assert.Equal("20260304050607089", main.FormatDateTime(dt, 2));
			Assert.Equal("2026-03-04", main.FormatDateTime(dt, 3));
			Assert.Equal("20260304050607", main.FormatDateTime(dt, 4));
			Assert.Equal("20260304", main.FormatDateTime(dt, 5));
			Assert.Equal("05:06:07", main.FormatDateTime(dt, 16));
			Assert.Equal("03-04", main.FormatDateTime(dt, 18));
			Assert.Equal("0", main.FormatDateTime(dt, 9));
			Assert.Equal("1", main.FormatDateTime(DateTime.MinValue, 9));
			Assert.Equal("1", main.FormatDateTime(new DateTime(1900, 1, 1), 9));
		}

		[Fact]
		public void ListsNumbersAndInputChecks()
		{
			var main = new DSLibrary.clsMain();
			Assert.True(main.CheckSplitStringArray("0,12,3,", "3"));
			Assert.True(main.CheckSplitStringArray("0,0,", "0"));
			Assert.False(main.CheckSplitStringArray("0,12,3,", "1"));
			Assert.False(main.CheckSplitStringArray("", "1"));
			Assert.False(main.CheckSplitStringArray(null, "1"));

			Assert.Equal("1,234.50", main.FormatNumberToString(1234.5f, 2, 1));
			Assert.Equal("1234.5", main.FormatNumberToString(1234.5f, 1, 0));
			Assert.Equal("1235", main.FormatNumberToString(1234.6f, 0, 0));

			Assert.True(main.CheckIsDateType("2026-03-04"));
			Assert.False(main.CheckIsDateType("2026-13-45"));
			Assert.True(main.StringCheck("张三 zs@example.com"));
			Assert.False(main.StringCheck("a' or '1'='1"));
			Assert.False(main.StringCheck("x--"));
			Assert.Equal("a or 1=1 -x", main.CharacterReplace_Hacker("a' or 1=1 --;x"));
			Assert.Equal("/images/2026", main.CharacterReplace4("../images/2026 <>"));
		}

		[Fact]
		public void UpdateConfigInfWritesTheFieldsOfEachType()
		{
			using (var db = new ScratchDatabase())
			{
				var cfg = db.Main.getConfigInf();
				cfg.intWebState = 1; cfg.strStateExplain = "维护"; cfg.intMobileWebState = 1; cfg.strMobileStateExplain = "手机维护";
				cfg.IsHtml = 1; cfg.strHtmlFolder = "static"; cfg.strCheckCode = "";
				var p = new DSStructon.clsMain.stInParamter();
				p.intType = 4;
				Assert.Equal(0, db.Main.UpdateConfigInf(p, cfg));
				Assert.Equal("1|维护|1|手机维护|0|html", db.Scalar("SELECT WebState||'|'||StateExplain||'|'||MobileWebState||'|'||MobileStateExplain||'|'||IsHtml||'|'||HtmlFolder FROM DS_ConfigInf"));
				p.intType = 9;
				Assert.Equal(0, db.Main.UpdateConfigInf(p, cfg));
				Assert.Equal("1|static", db.Scalar("SELECT IsHtml||'|'||HtmlFolder FROM DS_ConfigInf"));
				cfg.strCheckCode = new string('A', 40);
				p.intType = 3;
				Assert.Equal(0, db.Main.UpdateConfigInf(p, cfg));
				Assert.Equal(new string('A', 40), db.Scalar("SELECT CheckCode FROM DS_ConfigInf"));
				p.intType = 7;
				Assert.Equal(1, db.Main.UpdateConfigInf(p, cfg));
			}
		}

		[Fact]
		public void UsersSignInAreReadAndUpdated()
		{
			using (var db = new ScratchDatabase())
			{
				string md5 = db.Main.getMD5Str("secret");
				db.Scalar("INSERT INTO DS_UserInf (UserID, UserName, PassWord, TrueName, GradeID, PointSum, IsVip) VALUES (7, 'li', '" + md5.ToLower() + "', '李四', 2, 50, 1)");
				Assert.True(db.Main.CheckUser("li", md5));
				Assert.False(db.Main.CheckUser("li", db.Main.getMD5Str("wrong")));

				var p = new DSStructon.clsMain.stInParamter();
				p.intType = 1; p.strPar2 = "7";
				var u = db.Main.GetUserInf(p);
				Assert.Equal("li", u.strUserName);
				Assert.Equal(50, u.intPointSum);
				Assert.True(u.blIsVip);
				Assert.Equal("VIP会员", u.myGradeInf.GradeName);
				p.intType = 0; p.strPar1 = "nobody";
				Assert.Equal("", db.Main.GetUserInf(p).strUserName);

				u.strPassWord = db.Main.getMD5Str("new");
				p.intType = 4; p.strPar1 = "li";
				Assert.Equal(0, db.Main.UpdateUserInf(p, u));
				Assert.True(db.Main.CheckUser("li", db.Main.getMD5Str("new")));
				u.intPointSum = 20; u.strInAddress = "北京";
				p.intType = 2;
				Assert.Equal(0, db.Main.UpdateUserInf(p, u));
				Assert.Equal("20|北京", db.Scalar("SELECT PointSum||'|'||InAddress FROM DS_UserInf WHERE UserID = 7"));
				u.intUserID = 99;
				p.intType = 3;
				Assert.Equal(1, db.Main.UpdateUserInf(p, u));
			}
		}
	}
}
