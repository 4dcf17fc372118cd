using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Site statistics: storefront views recorded by Global.asax and listed by Admin/CounterVisitorList.aspx.</summary>
	public class DatabaseAdminTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;

		public DatabaseAdminTests(SiteFixture site) { this.site = site; }

		void Visit(string path, string agent, string referrer)
		{
			using (var client = new WebClient())
			{
				client.Headers[HttpRequestHeader.UserAgent] = agent;
				if (referrer != null) client.Headers[HttpRequestHeader.Referer] = referrer;
				client.DownloadString(site.BaseUrl + path);
			}
		}

		//storefront views are recorded once each (admin pages are not) with the referring host, browser and system; the list shows them
		[Fact]
		public void StorefrontVisitsAreCountedAndListed()
		{
			UserSite.Scalar(site, "DELETE FROM DS_Counter");
			string firefox = "Mozilla/5.0 (Windows NT 10.0; rv:120.0) Gecko/20100101 Firefox/120.0";
			string chrome = "Mozilla/5.0 (Linux; Android 13) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Mobile Safari/537.36";
			Visit("Column.aspx?ColumnID=1", firefox, "https://www.baidu.com/s?wd=shop");
			Visit("ExchangePoint.aspx", firefox, "https://www.baidu.com/");
			Visit("ListDetails.aspx?ListType=new", chrome, null);

			var web = site.NewSession();
			web.SignInAdmin();
			web.Get("Admin/CounterVisitorList.aspx");
			Assert.Contains("共 3 次", web.Html);
			Assert.Contains("<td>127.0.0.1</td><td>直接访问</td><td>Chrome</td><td>Android</td>", web.Html);
			Assert.Equal(2, Regex.Matches(web.Html, "<td>www.baidu.com</td><td>Firefox</td><td>Windows</td>").Count);
		}

		//the licence server's stand-in refuses every code: 1 for no code or whole forties, 2 for a code that is not whole forties
		[Fact]
		public void LicenceCheckAnswersNotLicensedOrError()
		{
			using (var db = new ScratchDatabase())
			{
				var p = new DSStructon.clsMain.stInParamter { strPar1 = "www.example.com" };
				Assert.Equal(1, db.Main.CheckLicense(p));
				db.Scalar("UPDATE DS_ConfigInf SET CheckCode = '" + new string('F', 80) + "'");
				Assert.Equal(1, db.Main.CheckLicense(p));
				db.Scalar("UPDATE DS_ConfigInf SET CheckCode = '" + new string('F', 41) + "'");
				Assert.Equal(2, db.Main.CheckLicense(p));
			}
		}
	}

	/// <summary>A closed shop: while DS_ConfigInf.WebState is 1 the storefront's pages answer the closing text (Global.asax), while
	/// MobileWebState is 1 the Mobile/ pages answer the mobile text.</summary>
	public class ClosedShopTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;

		//the states are set before the site caches its config
		public ClosedShopTests(SiteFixture site)
		{
			this.site = site;
			UserSite.Scalar(site, "UPDATE DS_ConfigInf SET WebState = 1, StateExplain = '本店盘点，暂停营业。', MobileWebState = 1, MobileStateExplain = '手机版维护中。'");
		}

		[Fact]
		public void TheStorefrontAndTheMobilePagesAnswerTheirClosingTexts()
		{
			foreach (string page in new[] { "Column.aspx?ColumnID=1", "ListDetails.aspx?ListType=new", "ExchangePoint.aspx" })
				Assert.Equal("本店盘点，暂停营业。", site.NewSession().Get(page).Trim());
			Assert.Equal("手机版维护中。", site.NewSession().Get("Mobile/BottomHelp.aspx").Trim());
			var admin = site.NewSession();
			admin.SignInAdmin();
			Assert.Contains("id=\"btFind\"", admin.Get("Admin/OrderFormManage.aspx"));
		}
	}
}
