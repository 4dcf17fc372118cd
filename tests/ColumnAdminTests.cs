using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin: a column's language version (ManageColumnLanguage) and the list of mobile moments (mMomentsManage).</summary>
	public class ColumnAdminTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;

		//a second language and the permanent sign-in off, before the site caches its config
		public ColumnAdminTests(SiteFixture site)
		{
			this.site = site;
			Scalar("INSERT OR IGNORE INTO DS_Language (LanguageID, LanguageName, CharSet, IsDefault) VALUES (2, 'English', 'en-US', 0)");
			Scalar("UPDATE DS_ConfigInf SET SessionTimeOut = 0");
		}

		object Scalar(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) { object o = cmd.ExecuteScalar(); return o == DBNull.Value ? null : o; }
			}
		}

		[Fact]
		public void AnAdminKeepsAColumnsEnglishVersionThatTheFormShowsAgain()
		{
			var web = site.NewSession();
			web.SignInAdmin();
			web.Get("Admin/ManageColumnLanguage.aspx?ColumnID=1&language=en-US");
			Assert.Equal(200, web.Status);
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "About us" }, { "txtContent", "<p>An online shop.</p>" } }, "btSave");
			Assert.EndsWith("Admin/ManageColumn.aspx", web.Url);
			Assert.Equal("About us", Scalar("SELECT Title FROM DS_ColumnLanguage WHERE ColumnID = 1 AND LanguageKey = 'en-US'"));
			Assert.Equal("关于我们", Scalar("SELECT Title FROM DS_Column WHERE ColumnID = 1"));
			web.Get("/Admin/ManageColumnLanguage.aspx?ColumnID=1&language=en-US");
			Assert.Contains("value=\"About us\"", web.Html);
			Assert.Contains("&lt;p&gt;An online shop.&lt;/p&gt;</textarea>", web.Html);
		}

		[Fact]
		public void WithThePermanentSignInOffTheSignInCookieAloneDoesNotOpenTheLanguagePage()
		{
			var signedIn = site.NewSession();
			signedIn.SignInAdmin();
			var web = site.NewSession();
			web.Cookies.Add(signedIn.Cookies.GetCookies(new Uri(site.BaseUrl))["AdminSignIn"]);
			web.Get("Admin/ManageColumnLanguage.aspx?ColumnID=1&language=en-US");
			Assert.EndsWith("Admin/Index.aspx", web.Url);
		}

		[Fact]
		public void ASignedInAdminSeesTheMomentsListedWithTheirEditLinks()
		{
			Scalar("INSERT INTO DS_Moments (MomentsID, Title, AddTime) VALUES (7, '新品到店', '2026-12-01 08:00:00')");
			var web = site.NewSession();
			web.Get("mAdmin/mMomentsManage.aspx");
			Assert.EndsWith("mAdmin/Index.aspx", web.Url);
			web.Get("/Admin/Index.aspx");
			web.PostBack(new Dictionary<string, string> { { "txtAdminName", "admin" }, { "txtPassWord", "admin888" } }, "btLogin");
			web.Get("/mAdmin/mMomentsManage.aspx");
			Assert.Contains("<a href=\"mMomentsSave.aspx?Moment=7\">新品到店</a>", web.Html);
		}

		[Fact]
		public void ColumnsAndTranslationsAreSavedUpdatedAndDeletedByType()
		{
			using (var db = new ScratchDatabase())
			{
				var p = new DSStructon.clsMain.stInParamter();
				var c = new DSStructon.clsMain.stColumnInf { ColumnID = 1, Title = "改名", Content = "<p>新</p>", Order = 7, IsShow = 0 };
				//type 0 (the list) changes only the order and the show flag
				Assert.Equal(0, db.Main.UpdateColumnInf(c, p));
				Assert.Equal("关于我们|7|0", db.Scalar("SELECT Title||'|'||\"Order\"||'|'||IsShow FROM DS_Column WHERE ColumnID = 1"));
				p.intType = 1;
				Assert.Equal(0, db.Main.UpdateColumnInf(c, p));
				Assert.Equal("改名", db.Scalar("SELECT Title FROM DS_Column WHERE ColumnID = 1"));
				c.ColumnID = 99;
				Assert.Equal(1, db.Main.UpdateColumnInf(c, p));

				//a translation replaces the earlier one; the language's list falls back to the original where none exists
				c.ColumnID = 1; c.Title = "About"; p.strPar1 = "en-US";
				Assert.Equal(0, db.Main.SaveColumnInf(c, p));
				c.Title = "About us";
				Assert.Equal(0, db.Main.SaveColumnInf(c, p));
				Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM DS_ColumnLanguage"));
				db.Main.SaveColumnInf(new DSStructon.clsMain.stColumnInf { Title = "帮助", Order = 2 }, new DSStructon.clsMain.stInParamter());
				var list = db.Main.getAllColumnInf(p);
				Assert.Equal("帮助|About us", list[0].Title + "|" + list[1].Title);
				p.strPar1 = "";
				Assert.Equal(1, db.Main.SaveColumnInf(c, p));

				//type 1 deletes one language's version only
				db.Scalar("INSERT INTO DS_ColumnLanguage (ColumnID, LanguageKey, Title) VALUES (1, 'ja-JP', 'について')");
				Assert.Equal(0, db.Main.DeleteColumnInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "1", strPar2 = "en-US" }));
				Assert.Equal("ja-JP", db.Scalar("SELECT group_concat(LanguageKey) FROM DS_ColumnLanguage"));
				Assert.Equal(7, db.Main.GetMaxOrder("Column"));
			}
		}

		[Fact]
		public void PageAreaProductsAttributeItemsAndMomentEditsFollowTheirRules()
		{
			using (var db = new ScratchDatabase())
			{
				//a product is in the area's list only as a whole element
				Assert.True(db.Main.CheckSubProduct("3,11,21", "11"));
				Assert.False(db.Main.CheckSubProduct("3,11,21", "1"));
				Assert.Equal(1, db.Main.UpdatePageArea(new DSStructon.clsMain.stPageArea { AreaID = 5 }, new DSStructon.clsMain.stInParamter { intType = 1 }));

				//intensify items of one slot, in their order; none is an empty list, not null
				db.Scalar("INSERT INTO DS_ProductIntensifyAtt (AttributeName, PriceDiff, AttributeOrder, ProductID, AttributeType) VALUES ('B', 2, 2, 1, 1), ('A', 1, 1, 1, 1), ('C', 3, 1, 1, 2)");
				var items = db.Main.getIntensifyAttributeItemInf(new DSStructon.clsMain.stInParamter { strPar1 = "1", strPar2 = "1" });
				Assert.Equal("A1B2", items[0].AttributeName + items[0].PriceDiff + items[1].AttributeName + items[1].PriceDiff);
				Assert.Empty(db.Main.getIntensifyAttributeItemInf(new DSStructon.clsMain.stInParamter { strPar1 = "1", strPar2 = "3" }));

				//an edit keeps the moment's blocks and adds the new ones after them
				var m = new DSStructon.clsMain.stMoments { Title = "T", AddTime = DateTime.Now, ItemArr = new[] {
					new DSStructon.clsMain.stMomentsItem { ItemType = 3, ItemOrder = 1, ItemContent = "a" },
					new DSStructon.clsMain.stMomentsItem { ItemType = 1, ItemOrder = 2, FileUrl = "x.png" } } };
				Assert.Equal(0, db.Main.SaveMomentsInf(m));
				var p = new DSStructon.clsMain.stInParamter { strPar1 = "1" };
				m = db.Main.getMomentsInf(p);
				m.Title = "T2";
				m.ItemArr = new[] { new DSStructon.clsMain.stMomentsItem { ItemType = 3, ItemOrder = 1, ItemContent = "b" } };
				Assert.Equal(0, db.Main.UpdatMomentsInf(m, p));
				m = db.Main.getMomentsInf(p);
				Assert.Equal("T2:a,x.png,b", m.Title + ":" + m.ItemArr[0].ItemContent + "," + m.ItemArr[1].FileUrl + "," + m.ItemArr[2].ItemContent);
				Assert.Equal(1, db.Main.UpdatMomentsInf(new DSStructon.clsMain.stMoments(), p));
			}
		}
	}
}
