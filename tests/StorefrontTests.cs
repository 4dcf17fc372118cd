using Xunit;

namespace BririRa.Tests
{
	public class StorefrontTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public StorefrontTests(SiteFixture site) { this.site = site; }

		[Fact]
		public void BrandListPageShowsTheShopFromTheDatabaseInItsFrame()
		{
			var web = site.NewSession();
			string html = web.Get("BrandList.aspx");
			Assert.Equal(200, web.Status);
			Assert.Contains("<div class=\"WebTop\"><a href=\"Index.aspx\">BririRa 网上商城</a></div>", html);
			Assert.Contains("class=\"BrandListMain\"", html);
		}
	}
}
