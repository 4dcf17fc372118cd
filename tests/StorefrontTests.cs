using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace BririRa.Tests
{
	public class StorefrontTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public StorefrontTests(SiteFixture site)
		{
			this.site = site;
			//a second language for the storefront top to offer (before the site caches its config)
			UserSite.Scalar(site, "INSERT OR IGNORE INTO DS_Language (LanguageID, LanguageName, CharSet, IsDefault) VALUES (2, 'English', 'en-US', 0)");
		}

		static string Count(string html) { return Regex.Match(html, "共 <span id=\"[^\"]*lbTotalCount\">(\\d+)</span>").Groups[1].Value; }

		[Fact]
		public void ProductListsByClassBrandTagAndType()
		{
			var web = site.NewSession();
			string html = web.Get("ListDetails.aspx?ListType=class&Class=1");
			Assert.Equal(200, web.Status);
			Assert.Equal("10", Count(html));                                 //分类 1 及其下级分类 101
			Assert.Contains("<img src='images/product/S0108.jpg'", html);     //图片方式
			Assert.Equal("19", Count(web.Get("ListDetails.aspx?ListType=brand&Class=2")));
			Assert.Contains("青禾", web.Html);
			Assert.Equal("22", Count(web.Get("ListDetails.aspx?ListType=new")));
			Assert.Equal("9", Count(web.Get("ListDetails.aspx?ListType=commend")));
			Assert.Equal("12", Count(web.Get("ListDetails.aspx?ListType=special")));
			Assert.Equal("4", Count(web.Get("ListDetails.aspx?ListType=tag&Class=1")));
			html = web.Get("ListDetails.aspx?ListType=hot");
			Assert.True(html.IndexOf("华星手机 A7") < html.IndexOf("青禾家电 B6"));
			Assert.Equal("9", Count(web.Get("price.aspx?Class=3")));             //分类的价格表
		}

		// the language chosen in the storefront top is the one the column page shows
		[Fact]
		public void AShopperWhoChoseALanguageInTheTopSeesTheColumnInIt()
		{
			UserSite.Scalar(site, "INSERT INTO DS_ColumnLanguage (ColumnID, LanguageKey, Title, Content) VALUES (1, 'en-US', 'About us', '<p>BririRa is an online shop.</p>')");
			var web = site.NewSession();
			web.Get("Column.aspx?ColumnID=1");
			Assert.Contains("<a href='/Column.aspx?ColumnID=1&amp;language=en-US'>English</a>", web.Html);
			Assert.Contains("<p>BririRa 是一家网上商城。</p>", web.Html);
			web.Get("Column.aspx?ColumnID=1&language=en-US");
			Assert.Contains("<p>BririRa is an online shop.</p>", web.Html);
			web.Get("Column.aspx?ColumnID=1");	//kept in the session
			Assert.Contains("<p>BririRa is an online shop.</p>", web.Html);
		}

		//checkout runs the licence check on every host, and no code licenses the shop: no order form
		[Fact]
		public void CheckoutIsRefusedWithoutALicence()
		{
			var web = site.NewSession();
			web.Get("Balance.aspx");
			Assert.Equal(200, web.Status);
			Assert.DoesNotContain("btSave", web.Html);
			Assert.DoesNotContain("txtTrueName", web.Html);
		}

		[Fact]
		public void PointsExchangeListsTheExchangeProductsWithTheirPoints()
		{
			var web = site.NewSession();
			string html = web.Get("ExchangePoint.aspx");
			Assert.Equal(200, web.Status);
			Assert.Contains("开店宝典 第3册", html);
			Assert.Contains("600 积分", html);
			Assert.DoesNotContain("华星手机 A1", html);
		}
	}

	public class StorefrontRuleTests
	{
		static DSStructon.clsMain.stInParamter Par(int type, string par1 = "-1", string par2 = null, int num = -1)
		{
			return new DSStructon.clsMain.stInParamter { intType = type, strPar1 = par1, strPar2 = par2, intNum1 = num };
		}

		[Fact]
		public void ProductQueriesFilterByTypeClassTreeBrandAndLimit()
		{
			using (var db = new ScratchDatabase())
			{
				Assert.Equal(10, db.Main.getAllProductInf(Par(0, "1")).Length);       //含下级分类
				Assert.Equal(8, db.Main.getAllProductInf(Par(0, "101")).Length);
				Assert.Equal(3, db.Main.getAllProductInf(Par(1, "-1", null, 3)).Length);
				Assert.Equal(19, db.Main.getAllProductInf(Par(5, "-1", "2")).Length);
				Assert.Equal(new[] { 119, 118, 117 }, System.Array.ConvertAll(db.Main.getAllProductInf(Par(8)), p => p.ProductID));
				db.Scalar("UPDATE DS_ProductInf SET IsShow = 0 WHERE ProductID = 101");
				Assert.Equal(7, db.Main.getAllProductInf(Par(0, "101")).Length);
				Assert.Equal(29, db.Main.getAllProductInf(Par(-1)).Length);            //后台:含不显示的
				Assert.Equal("华星手机 A7", db.Main.getAllProductInf(Par(2, "-1", null, 1))[0].ProductName);
			}
		}

		[Fact]
		public void BigDataPagesComeFromTheDatabaseWithTheirCount()
		{
			using (var db = new ScratchDatabase())
			{
				var p = Par(26, "-1", "1, 2,x,101,999");
				p.PageSize = 2;
				p.PageIndex = 2;
				Assert.Equal(3, db.Main.getAllProductInf_Count(p));
				Assert.Single(db.Main.getAllProductInf_BigData(p));
				p.PageIndex = 3;
				Assert.Null(db.Main.getAllProductInf_BigData(p));
				p.strPar2 = "";
				Assert.Equal(0, db.Main.getAllProductInf_Count(p));
				var all = db.Main.getAllProductInf(Par(0));
				Assert.Equal(2, db.Main.getAllProductInfByIDArrStr(all, new DSStructon.clsMain.stInParamter { strPar1 = "101,5,2", intNum1 = 2 }).Length);
			}
		}

		[Fact]
		public void AdsAreChosenByKindAndPage()
		{
			using (var db = new ScratchDatabase())
			{
				var ads = db.Main.getAlladInf(Par(4));
				Assert.Equal(2, ads[2].adItem.Length);
				Assert.Equal(101, db.Main.getOneadInf(ads, Par(1, "2", "1")).adID);
				Assert.Equal(0, db.Main.getOneadInf(ads, Par(2, "2", "7")).adID);     //会员中心没有漂浮广告
				Assert.Equal(104, db.Main.getOneadInf(ads, Par(8, "1", "0")).adID);
				Assert.Empty(db.Main.getAlladInf(ads, Par(1, "4", "1")));
				Assert.Contains("<style>a{color:red}</style>", db.Main.getstrCouplet(new DSStructon.clsMain.stadInf { Content = "<style>a{color:red}</style>" }));
				Assert.Equal("", db.Main.getOnlineKFCodes(new DSStructon.clsMain.stInParamter { strPar1 = "", strPar2 = "x" }, new DSStructon.clsMain.stKFConfig()));
			}
		}
	}
}
