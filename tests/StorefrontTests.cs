using System.Collections.Generic;
using System.Text.RegularExpressions;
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
		[Fact]
		public void HomePageShowsTheSeededAdsProductBlocksAndOnlineService()
		{
			var web = site.NewSession();
			string html = web.Get("Index.aspx");
			Assert.Equal(200, web.Status);
			Assert.Contains("id='adFlutter101'", html);                      //漂浮广告(类型 2,首页)
			Assert.Contains("class='adCouplet'", html);                      //对联广告
			Assert.Contains("images/ad/rotator2.jpg", html);                 //轮换广告的项目
			Assert.Contains("满 199 元包邮", html);                           //代码广告
			Assert.Contains("uin=800000", html);                             //在线客服:QQ 帐号接在 QQkfUrl 后
			Assert.Contains("华星手机 A7", html);                             //热销块,销量最高
			Assert.Contains("数码品牌", html);                                //品牌分组
			Assert.Contains("ListDetails.aspx?ShowType=new", html);
		}

		static string Count(string html) { return Regex.Match(html, "共 <span id=\"[^\"]*lbTotalCount\">(\\d+)</span>").Groups[1].Value; }
		static string Page(string html)
		{
			var m = Regex.Match(html, "lbCurPageNum\">(\\d+)</span>/<span id=\"[^\"]*lbTotalPage\">(\\d+)</span>");
			return m.Groups[1].Value + "/" + m.Groups[2].Value;
		}

		[Fact]
		public void ProductListsByClassBrandAndTypeSwitchViewAndPageSizeAndPage()
		{
			var web = site.NewSession();
			string html = web.Get("ListDetails.aspx?ShowType=class&ClassID=1");
			Assert.Equal(200, web.Status);
			Assert.Equal("10", Count(html));                                 //分类 1 及其下级分类 101
			Assert.Contains("<span class='ProductViewClass'>手机数码</span>", html);
			Assert.Contains("<img src='images/product/S0108.jpg'", html);     //图片方式
			Assert.Equal("19", Count(web.Get("ListDetails.aspx?ShowType=brand&ClassID=2")));
			Assert.Contains("青禾", web.Html);
			Assert.Equal("22", Count(web.Get("ListDetails.aspx?ShowType=new")));
			Assert.Equal("9", Count(web.Get("ListDetails.aspx?ShowType=commend")));
			Assert.Equal("12", Count(web.Get("ListDetails.aspx?ShowType=special")));
			Assert.Equal("4", Count(web.Get("ListDetails.aspx?ShowType=tag&ClassID=1")));
			html = web.Get("ListDetails.aspx?ShowType=hot");
			Assert.True(html.IndexOf("华星手机 A7") < html.IndexOf("青禾家电 B6"));

			//文本方式,每页 5 条,翻到第 2 页
			html = web.Get("ListDetails.aspx?ShowType=brand&ClassID=2&showmode=2&countmode=5");
			Assert.DoesNotContain("<img", html);
			Assert.Equal(5, Regex.Matches(html, "class=\"ProductItem\"").Count);
			Assert.Equal("1/4", Page(html));
			string first = Regex.Match(html, "class=\"ProductItem\"><a href='([^']*)'").Groups[1].Value;
			html = web.PostBack(null, null, Regex.Match(html, "__doPostBack\\(&#39;([^&]*btNext)&#39;").Groups[1].Value);
			Assert.Equal("2/4", Page(html));
			Assert.Equal(5, Regex.Matches(html, "class=\"ProductItem\"").Count);
			Assert.DoesNotContain(first, html);
			//页面大小与显示方式记在会话中
			html = web.Get("ListDetails.aspx?ShowType=new");
			Assert.Equal(5, Regex.Matches(html, "class=\"ProductItem\"").Count);
			Assert.DoesNotContain("<img", html);
		}

		[Fact]
		public void BrandListSiteMapAndPointsExchangeList()
		{
			var web = site.NewSession();
			string html = web.Get("BrandList.aspx");
			Assert.Contains("ListDetails.aspx?ShowType=brand&ClassID=1", html);
			Assert.Contains("青禾", html);
			html = web.Get("SiteMap.aspx");
			Assert.Equal(200, web.Status);
			Assert.Contains("ListDetails.aspx?ShowType=class&ClassID=101", html);   //分类
			Assert.Contains("ViewDetails.aspx?ProductID=124", html);                //商品
			Assert.Contains("news.aspx?ClassID=1", html);                           //新闻分类
			Assert.Contains("Help.aspx?ID=1", html);                                //帮助
			html = web.Get("ExchangePoint.aspx");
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
				Assert.Equal("", db.Main.getOnlineKFCodes(new DSStructon.clsMain.stInParamter { strPar1 = "", strPar2 = "x" }, new DSStructon.clsMain.stKFConfig()));
			}
		}
	}
}
