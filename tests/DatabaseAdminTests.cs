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
	/// <summary>Database backup/restore/compaction and upgrade, site switch, statistics, software information (issue 4).</summary>
	public class DatabaseAdminTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;

		public DatabaseAdminTests(SiteFixture site) { this.site = site; }

		WebSession Admin()
		{
			var web = site.NewSession();
			web.AdminCookie();
			return web;
		}

		void Sql(string sql, params object[] args) { UserSite.Scalar(site, sql, args); }
		object Value(string sql) { return UserSite.Scalar(site, sql); }

		bool HasColumn(string table, string column)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var r = new SqliteCommand("PRAGMA table_info(" + table + ")", con).ExecuteReader())
					while (r.Read()) if (r.GetString(1) == column) return true;
			}
			return false;
		}

		//the whole schema and the rows the upgrade steps insert, to see that a run changed nothing
		string Snapshot()
		{
			return Value("SELECT group_concat(sql, ';') FROM (SELECT sql FROM sqlite_master ORDER BY name)") + "|"
				+ Value("SELECT COUNT(*) FROM DS_PurviewInf") + "|" + Value("SELECT COUNT(*) FROM DS_NewsClass") + "|" + Value("SELECT date(SysUpdate) FROM DS_ConfigInf");
		}

		string[] Backups() { return Directory.GetFiles(Path.GetDirectoryName(site.DataFile), "DSDataBk_*"); }

		[Fact]
		public void BackupIsListedRestoredAndDeletedAndCompactsTheDatabase()
		{
			foreach (string f in Backups()) File.Delete(f);
			Sql("CREATE TABLE Junk (x TEXT)");
			for (int i = 0; i < 300; i++) Sql("INSERT INTO Junk VALUES (@p0)", new string('x', 10000));
			Sql("DROP TABLE Junk");
			long before = new FileInfo(site.DataFile).Length;
			string name = (string)Value("SELECT WebName FROM DS_ConfigInf");

			var web = Admin();
			web.Get("/Admin/DataBaseManage.aspx");
			web.PostBack(null, "btAccessbk");
			Assert.Contains(UserSite.Text("DBMangeTextbtBackupSuccessMsg"), web.Html);
			string backup = Path.GetFileName(Assert.Single(Backups()));
			Assert.Matches(backup + @"</td><td>\d+\.\d\d M</td><td>\d{4}-\d\d-\d\d \d\d:\d\d:\d\d</td>", web.Html);
			Assert.True(new FileInfo(site.DataFile).Length < before / 4, "the backup compacts the database");

			Sql("UPDATE DS_ConfigInf SET WebName = 'written after the backup'");
			web.PostBack(null, UserSite.Name(web.Html, "btComeback"));
			Assert.Contains(UserSite.Text("DBMangeTextAccessRestoreSuccessMsg"), web.Html);
			Assert.Equal(name, Value("SELECT WebName FROM DS_ConfigInf"));

			web.PostBack(null, UserSite.Name(web.Html, "btDelete"));
			Assert.Empty(Backups());
			Assert.DoesNotContain(backup, web.Html);
		}

		[Fact]
		public void UpgradeBringsBackWhatItsStepsAddAndASecondRunChangesNothing()
		{
			Sql("DROP TABLE DS_CarriageLadder");
			Sql("ALTER TABLE DS_BrandInf DROP COLUMN WebTitle");
			Sql("UPDATE DS_ConfigInf SET SysUpdate = '2000-01-01'");

			var web = Admin();
			web.Get("/DBUpdate.aspx");
			Assert.DoesNotMatch("id=\"btSure\"[^>]*disabled|disabled[^>]*id=\"btSure\"", web.Html);
			web.PostBack(null, "btSure");
			Assert.Contains("数据库升级成功！", web.Html);
			Assert.NotNull(Value("SELECT name FROM sqlite_master WHERE name = 'DS_CarriageLadder'"));
			Assert.True(HasColumn("DS_BrandInf", "WebTitle"));
			Assert.Equal("2020-01-13", Value("SELECT date(SysUpdate) FROM DS_ConfigInf"));

			string after = Snapshot();
			web.Get("/DBUpdate.aspx");
			Assert.Contains("您的数据库已经是最新版本！", web.Html);
			web.PostBack(null, "btSure");
			Assert.Equal(after, Snapshot());
		}

		//the back office's Update button runs the steps the page holds (2008-12-12, 2009-04-22), each only when due
		[Fact]
		public void DatabasePageUpdateRunsItsOwnStepsWhenDue()
		{
			Sql("DROP TABLE DS_CarriageLadderItem");
			Sql("ALTER TABLE DS_OrderForm DROP COLUMN ToUserRemark");
			Sql("UPDATE DS_ConfigInf SET SysUpdate = '2008-01-01'");

			var web = Admin();
			web.Get("/Admin/DataBaseManage.aspx");
			Assert.Contains(UserSite.Text("DBMangeTextUpdateMsg3"), web.Html);
			web.PostBack(null, "btAccessUp");
			Assert.Contains(UserSite.Text("DBMangeTextUpdateSuccessMsg"), web.Html);
			Assert.NotNull(Value("SELECT name FROM sqlite_master WHERE name = 'DS_CarriageLadderItem'"));
			Assert.True(HasColumn("DS_OrderForm", "ToUserRemark"));
			Assert.Equal("2009-04-22", Value("SELECT date(SysUpdate) FROM DS_ConfigInf"));

			//a database past 2010-08-06 has nothing to do here
			Sql("UPDATE DS_ConfigInf SET SysUpdate = '2020-01-13'");
			web.Get("/Admin/DataBaseManage.aspx");
			Assert.Contains(UserSite.Text("DBMangeTextUpdateMsg1"), web.Html);
			Assert.Matches("id=\"btAccessUp\"[^>]*disabled|disabled[^>]*id=\"btAccessUp\"", web.Html);
		}

		//the PC shop's text closes the user centre and the storefront's pages, the mobile text the Mobile/ pages
		[Fact]
		public void ClosedShopShowsItsTextInTheUserCentreAndStorefrontUntilOpenedAgain()
		{
			UserSite.AddUser(site, "switchuser", "pw", "switch@bririra.local");
			var web = Admin();
			web.Get("/Admin/Site_Switch.aspx");
			web.PostBack(new Dictionary<string, string> { { "rblWebState", "1" }, { "txtContent", "本店盘点，暂停营业。" } }, "btSave");
			Assert.Contains(UserSite.Text("CSTextSaveSuccessMsg"), web.Html);
			Assert.Equal("本店盘点，暂停营业。", UserSite.Remembered(site, "switchuser", "pw").Get("/UserCenter.aspx").Trim());
			foreach (string page in new[] { "/Index.aspx", "/ListDetails.aspx?ShowType=new", "/News.aspx", "/BrandList.aspx" })
				Assert.Equal("本店盘点，暂停营业。", site.NewSession().Get(page).Trim());
			Assert.Contains("新手上路", site.NewSession().Get("/Mobile/BottomHelp.aspx"));

			web.Get("/Admin/Site_Switch.aspx");
			web.PostBack(new Dictionary<string, string> { { "rblWebState", "0" }, { "rblMobileWebState", "1" }, { "txtMobileContent", "手机版维护中。" } }, "btSave");
			Assert.Equal("手机版维护中。", site.NewSession().Get("/Mobile/BottomHelp.aspx").Trim());
			Assert.Contains("class=\"WebTop\"", site.NewSession().Get("/Index.aspx"));
			web.Get("/Admin/Site_Switch.aspx");
			web.PostBack(new Dictionary<string, string> { { "rblMobileWebState", "0" } }, "btSave");
			Assert.Equal(0L, Value("SELECT WebState + MobileWebState FROM DS_ConfigInf"));
			Assert.Equal(UserSite.Text("LossAccreditMsg"), UserSite.Remembered(site, "switchuser", "pw").Get("/UserCenter.aspx").Trim());
		}

		void Visit(string path, string agent, string referrer)
		{
			using (var client = new WebClient())
			{
				client.Headers[HttpRequestHeader.UserAgent] = agent;
				if (referrer != null) client.Headers[HttpRequestHeader.Referer] = referrer;
				client.DownloadString(site.BaseUrl + path);
			}
		}

		//storefront views are recorded once each (admin pages are not); every report counts and shares them, the list shows them
		[Fact]
		public void StorefrontVisitsAreCountedInTheReportsAndListed()
		{
			Sql("DELETE FROM DS_Counter");
			string firefox = "Mozilla/5.0 (Windows NT 10.0; rv:120.0) Gecko/20100101 Firefox/120.0";
			string chrome = "Mozilla/5.0 (Linux; Android 13) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Mobile Safari/537.36";
			Visit("Index.aspx", firefox, "https://www.baidu.com/s?wd=shop");
			Visit("BrandList.aspx", firefox, "https://www.baidu.com/");
			Visit("ListDetails.aspx?ShowType=new", chrome, null);

			var web = Admin();
			string day = DateTime.Now.Month + "月" + DateTime.Now.Day + "日", month = DateTime.Now.Month + "月";
			var expected = new Dictionary<string, string[]> {
				{ "Site", new[] { "www.baidu.com</td><td>2</td><td>66.67%", "直接访问</td><td>1</td><td>33.33%" } },
				{ "Area", new[] { "127.0.0.1</td><td>3</td><td>100.00%" } },
				{ "Browser", new[] { "Firefox</td><td>2</td><td>66.67%", "Chrome</td><td>1</td><td>33.33%" } },
				{ "OS", new[] { "Windows</td><td>2</td><td>66.67%", "Android</td><td>1</td><td>33.33%" } },
				{ "Month", new[] { day + "</td><td>3</td><td>100.00%" } },
				{ "Year", new[] { month + "</td><td>3</td><td>100.00%" } } };
			foreach (var report in expected)
			{
				web.Get("/Admin/Site_Counter.aspx");
				web.PostBack(null, null, "lkb" + report.Key);
				foreach (string row in report.Value) Assert.Contains(row, web.Html);
			}
			web.PostBack(new Dictionary<string, string> { { "CounterYear", "2000" } }, null, "lkbYear");
			Assert.Contains("暂无访问记录。", web.Html);

			web.PostBack(null, null, "lkbCounterList");
			Assert.EndsWith("/Admin/CounterVisitorList.aspx", web.Url);
			Assert.Contains("共 3 次", web.Html);
			Assert.Contains("<td>127.0.0.1</td><td>直接访问</td><td>Chrome</td><td>Android</td>", web.Html);
			Assert.Equal(2, Regex.Matches(web.Html, "<td>www.baidu.com</td><td>Firefox</td><td>Windows</td>").Count);
		}

		[Fact]
		public void RegistrationCodeIsStoredOnlyInWholeFortiesAndLicensesNothing()
		{
			UserSite.AddUser(site, "licenceuser", "pw", "licence@bririra.local");
			var web = Admin();
			web.Get("/Admin/Software_Inf.aspx?type=reg");
			web.PostBack(new Dictionary<string, string> { { "txtCheckCode", new string('A', 39) } }, "btSubmit");
			Assert.Contains(UserSite.Text("SoftWarebtInputErrormsg"), web.Html);
			Assert.True(string.IsNullOrEmpty(Value("SELECT CheckCode FROM DS_ConfigInf") as string));

			string code = "0123456789ABCDEF0123456789ABCDEF01234567";
			web.Get("/Admin/Software_Inf.aspx?type=reg");
			web.PostBack(new Dictionary<string, string> { { "txtCheckCode", code } }, "btSubmit");
			Assert.Contains(UserSite.Text("SoftWarebtSaveSuccess"), web.Html);
			Assert.Equal(code, Value("SELECT CheckCode FROM DS_ConfigInf"));
			Assert.Equal(UserSite.Text("LossAccreditMsg"), UserSite.Remembered(site, "licenceuser", "pw").Get("/UserCenter.aspx").Trim());

			Assert.Contains("6.0.0", web.Get("/Admin/Software_Inf.aspx?type=about"));
			Sql("UPDATE DS_ConfigInf SET CheckCode = ''");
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
}
