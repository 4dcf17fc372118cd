using System.Collections.Generic;
using System.IO;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin/ToHtmlManage.aspx: the static-HTML settings.</summary>
	public class ToHtmlSiteTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ToHtmlSiteTests(SiteFixture site) { this.site = site; }

		//signs in by cookie and saves the settings (which also drops the cached config)
		WebSession Save(string isOpen, string folder)
		{
			var web = site.NewSession();
			web.SignInAdmin();
			web.Get("Admin/ToHtmlManage.aspx");
			web.PostBack(new Dictionary<string, string> { { "rblIsOpen", isOpen }, { "txtDir", folder } }, "btSure");
			return web;
		}

		[Fact]
		public void AnAdminSavesTheSettingsAndSeesThemAfterAReload()
		{
			var web = Save("1", "static");
			Assert.Contains("id=\"btListToHtml\"", web.Html);

			var again = site.NewSession();
			again.SignInAdmin();
			again.Get("Admin/ToHtmlManage.aspx");
			Assert.Contains("value=\"1\" checked=\"checked\"", again.Html);
			Assert.Contains("value=\"static\" name=\"txtDir\"", again.Html);

			Save("0", "");
			again.Get("/Admin/ToHtmlManage.aspx");
			Assert.Contains("value=\"0\" checked=\"checked\"", again.Html);
			Assert.DoesNotContain("id=\"btListToHtml\"", again.Html);
		}

		//the generators read the site's pages back through GetRootUrl, which stops at its hidden literal: no page can be
		//fetched, so the list, class and home generators must each say they failed rather than that 0 files were made
		[Fact]
		public void GeneratingPagesThatCannotBeFetchedIsShownAsAFailure()
		{
			var web = Save("1", "");
			foreach (string button in new[] { "btListToHtml", "btClassToHtml", "btHomeToHtml" })
			{
				web.PostBack(null, button);
				Assert.Contains("生成静态页面失败", web.Html);
			}
			Save("0", "");
		}
	}
}
