using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin/ToHtmlManage.aspx: the static-HTML settings and the generators, which read the shop's own pages over HTTP.</summary>
	public class ToHtmlSiteTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ToHtmlSiteTests(SiteFixture site) { this.site = site; }

		void Sql(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) cmd.ExecuteNonQuery();
			}
		}

		//signs in by cookie and saves the settings (which also drops the cached config)
		WebSession Save(string isOpen, string folder)
		{
			var web = site.NewSession();
			web.AdminCookie();
			web.Get("Admin/ToHtmlManage.aspx");
			web.PostBack(new Dictionary<string, string> { { "rblIsOpen", isOpen }, { "txtDir", folder } }, "btSure");
			return web;
		}

		string Page(string folder, string name)
		{
			string file = Path.Combine(site.SiteDir, folder, name);
			Assert.True(File.Exists(file), name + " was not written");
			return File.ReadAllText(file);
		}

		[Fact]
		public void AnAdminSavesTheSettingsAndSeesThemAfterAReload()
		{
			var web = Save("1", "static");
			Assert.Contains("静态页目录 static 已建立。", web.Html);
			Assert.Contains("id=\"btListToHtml\"", web.Html);
			Assert.True(Directory.Exists(Path.Combine(site.SiteDir, "static")));

			var again = site.NewSession();
			again.AdminCookie();
			again.Get("Admin/ToHtmlManage.aspx");
			Assert.Contains("value=\"1\" checked=\"checked\"", again.Html);
			Assert.Contains("value=\"static\" name=\"txtDir\"", again.Html);

			Save("0", "");
			again.Get("/Admin/ToHtmlManage.aspx");
			Assert.Contains("value=\"0\" checked=\"checked\"", again.Html);
			Assert.DoesNotContain("id=\"btListToHtml\"", again.Html);
		}

		[Fact]
		public void TheGeneratorsWriteEveryKindOfPagedListWithStaticPagerAndLinks()
		{
			Sql("UPDATE DS_ConfigInf SET ListShowCount = 3");
			Sql("WITH RECURSIVE n(i) AS (SELECT 3 UNION ALL SELECT i + 1 FROM n WHERE i < 22) INSERT INTO DS_BrandInf (BrandID, BrandName, \"Order\") SELECT i, '品牌' || i, i FROM n");
			var web = Save("1", "html");
			web.PostBack(null, "btListToHtml");
			Assert.Contains("静态页面已生成", web.Html);

			string pro = Page("html", "pro.htm");
			Assert.Contains("华星", pro);
			Assert.Contains("href=\"pro_2.htm\">下一页", pro);
			Assert.Matches("href=\"pro_\\d+.htm\">尾页", pro);
			Assert.Contains("action=\"../ListDetails.aspx\"", pro);
			Assert.Contains("href='../ViewDetails.aspx?ProductID=", pro);
			Assert.Contains("href=\"pro.htm\">上一页", Page("html", "pro_2.htm"));
			foreach (string name in new[] { "newproduct", "commendproduct", "specialproduct", "hotproduct", "price" })
				Assert.Contains("href=\"" + name + "_2.htm\">下一页", Page("html", name + ".htm"));
			Assert.Contains("商城开业公告", Page("html", "news.htm"));
			string brands = Page("html", "list.htm");
			Assert.Contains("href=\"list_2.htm\">下一页", brands);
			Assert.Contains("href='brand1.htm'", brands);
			Assert.Contains("href=\"list.htm\">上一页", Page("html", "list_2.htm"));

			web.PostBack(null, "btClassToHtml");
			string class1 = Page("html", "class1.htm");
			Assert.Contains("手机数码", class1);
			Assert.Contains("href=\"class1_2.htm\">下一页", class1);
			Assert.Contains("href=\"class1_2.htm\">上一页", Page("html", "class1_3.htm"));
			Assert.Contains("href=\"brand1_2.htm\">下一页", Page("html", "brand1.htm"));
			Assert.Contains("href=\"s1_2.htm\">下一页", Page("html", "s1.htm"));
			Assert.Contains("网站公告", Page("html", "newsclass1.htm"));
			//a list of two pages: the second page's previous page is the first page's name
			Assert.Contains("href=\"tagproduct1_2.htm\">下一页", Page("html", "tagproduct1.htm"));
			Assert.Contains("href=\"tagproduct1.htm\">上一页", Page("html", "tagproduct1_2.htm"));
		}

		[Fact]
		public void AClassPricePageListsOnlyThatClass()
		{
			var web = Save("1", "prices");
			web.PostBack(null, "btClassToHtml");
			string s2 = Page("prices", "s2.htm");
			Assert.Contains("青禾家电 B8", s2);
			Assert.DoesNotContain("华星手机 A8", s2);
		}

		[Fact]
		public void WithoutAFolderThePagesGoToTheSiteRootWithRootLinks()
		{
			var web = Save("1", "");
			web.PostBack(null, "btListToHtml");
			string pro = Page("", "pro.htm");
			Assert.Contains("href=\"pro_2.htm\">下一页", pro);
			Assert.Contains("action=\"ListDetails.aspx\"", pro);
			Assert.Contains("href='ViewDetails.aspx?ProductID=", pro);
			Assert.Contains("href='brand1.htm'", Page("", "list.htm"));
		}
	}
}
