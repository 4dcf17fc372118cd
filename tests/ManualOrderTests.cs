using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>
	/// The shopper's manual order edit (ManualOrderFormEdit.aspx?OFID=…, hosting UserControl/ManualOrderFormEdit.ascx).
	/// The shopper signs in through the remembered cookie as the user centre does.
	/// </summary>
	public class ManualOrderTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ManualOrderTests(SiteFixture site) { this.site = site; }

		//an unconfirmed order of the shopper with two hand-typed lines in the slots 9001 (30 × 2) and 9002 (120 × 1)
		WebSession OpenOrder(string user, string ofid)
		{
			UserSite.AddUser(site, user, "pw", user + "@example.com");
			object userID = UserSite.Scalar(site, "SELECT UserID FROM DS_UserInf WHERE UserName = @p0", user);
			UserSite.Scalar(site, "INSERT INTO DS_OrderForm (OFID, OFTime, UserID, OFState, OFSSure, OFAmount, OFGoodsMoney, OFMoneySum, InUserName, InUserSex) "
				+ "VALUES (@p0, '2026-12-01 10:00:00', @p1, -1, 0, 3, 180, 180, '王五', 1)", ofid, userID);
			UserSite.Scalar(site, "INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, Price, Amount, Weight) VALUES "
				+ "(@p0, 9001, '手写贺卡', '', 30, 2, 0), (@p0, 9002, '刻字钢笔', '', 120, 1, 0)", ofid);
			var web = UserSite.Remembered(site, user, "pw");
			web.Get("UserCenter.aspx");
			web.Get("ManualOrderFormEdit.aspx?OFID=" + ofid);
			return web;
		}

		//the name of control id in the row-th line of the grid
		static string Row(string html, int row, string id)
		{
			return Regex.Matches(html, "name=\"([^\"]*dgShopping\\$[^\"]*\\$" + id + ")\"").Cast<Match>().Select(m => m.Groups[1].Value).ElementAt(row);
		}

		[Fact]
		public void AShopperEditsAnUnconfirmedOrderAndItsLinesAndTotalsAreSaved()
		{
			var web = OpenOrder("zhou", "M0001");
			Assert.Contains("手写贺卡", web.Html);
			Assert.Contains("刻字钢笔", web.Html);

			string html = web.Html;
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtProductName"), "定制T恤" }, { UserSite.Name(html, "txtPrice"), "50" },
				{ UserSite.Name(html, "txtAmount"), "2" }, { UserSite.Name(html, "txtAttribute01"), "红" } }, UserSite.Name(html, "btAdd"));
			Assert.Contains("定制T恤(颜色:红)", web.Html);
			html = web.Html;
			web.PostBack(null, Row(html, 0, "btDelete"));
			Assert.DoesNotContain("手写贺卡", web.Html);
			Assert.Equal(0L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_OrderFormItem WHERE OFID = 'M0001' AND ProductID = 9001"));
			html = web.Html;
			web.PostBack(new Dictionary<string, string> { { Row(html, 0, "txtItemAmount"), "3" } }, UserSite.Name(html, "btSure1"));

			html = web.Html;
			Assert.Contains("name='rbSendMode'", html);
			web.PostBack(new Dictionary<string, string> { { "rbSendMode", "2" }, { "rbPayMode", "2" }, { "rbPackID", "2" },
				{ UserSite.Name(html, "txtTrueName"), "赵六" }, { UserSite.Name(html, "txtAddress"), "杭州市西湖区 1 号" },
				{ UserSite.Name(html, "txtEmail"), "zhou@example.com" } }, UserSite.Name(html, "btSure2"));
			Assert.Contains("M0001", web.Html);

			//hand-typed lines keep their slots and prices: 120 × 3 + 50 × 2; EMS 20, gift pack 8
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_OrderFormItem WHERE OFID = 'M0001'"));
			Assert.Equal(120.0, Convert.ToDouble(UserSite.Scalar(site, "SELECT Price FROM DS_OrderFormItem WHERE OFID = 'M0001' AND ProductID = 9002 AND Amount = 3")));
			Assert.Equal(50.0, Convert.ToDouble(UserSite.Scalar(site, "SELECT Price FROM DS_OrderFormItem WHERE OFID = 'M0001' AND ProductID = 9003 AND Amount = 2 AND Speciality = '颜色:红'")));
			Assert.Equal(460.0, Convert.ToDouble(UserSite.Scalar(site, "SELECT OFGoodsMoney FROM DS_OrderForm WHERE OFID = 'M0001'")));
			Assert.Equal(20.0, Convert.ToDouble(UserSite.Scalar(site, "SELECT OFSendMoney FROM DS_OrderForm WHERE OFID = 'M0001'")));
			Assert.Equal(488.0, Convert.ToDouble(UserSite.Scalar(site, "SELECT OFMoneySum FROM DS_OrderForm WHERE OFID = 'M0001'")));
			Assert.Equal("EMS|货到付款|2|5|赵六", UserSite.Scalar(site, "SELECT OFSendMode || '|' || OFPayMode || '|' || PackID || '|' || OFAmount || '|' || InUserName FROM DS_OrderForm WHERE OFID = 'M0001'"));
		}

		[Fact]
		public void NoLineIsAddedPastTheLastProductSlotAndTheChosenSexComesBack()
		{
			var web = OpenOrder("wu", "M0002");
			for (int i = 0; i < 3; i++)
			{
				string form = web.Html;
				web.PostBack(new Dictionary<string, string> { { UserSite.Name(form, "txtProductName"), "贴纸" + i }, { UserSite.Name(form, "txtPrice"), "1" } },
					UserSite.Name(form, "btAdd"));
			}
			string html = web.Html;
			Assert.Matches("<input[^>]*name=\"[^\"]*\\$btAdd\"[^>]*disabled", html);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtProductName"), "多余的" }, { UserSite.Name(html, "txtPrice"), "1" } },
				UserSite.Name(html, "btAdd"));
			Assert.Equal(5, Regex.Matches(web.Html, "\\$btDelete\"").Count);//the posted click of the disabled button adds no line of product 0

			html = web.Html;
			web.PostBack(null, UserSite.Name(html, "btSure1"));
			html = web.Html;
			web.PostBack(new Dictionary<string, string> { { "rbSendMode", "1" }, { "rbPayMode", "1" }, { UserSite.Name(html, "rblSex"), "1" },
				{ UserSite.Name(html, "txtTrueName"), "吴女士" }, { UserSite.Name(html, "txtAddress"), "上海市 2 号" } }, UserSite.Name(html, "btSure2"));
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT InUserSex FROM DS_OrderForm WHERE OFID = 'M0002'"));
			Assert.Equal(60 + 120 + 3 + 10.0, Convert.ToDouble(UserSite.Scalar(site, "SELECT OFMoneySum FROM DS_OrderForm WHERE OFID = 'M0002'")));

			//saving confirms the order (the shop confirms orders itself); opened again for editing, it shows the chosen sex
			UserSite.Scalar(site, "UPDATE DS_OrderForm SET OFSSure = 0 WHERE OFID = 'M0002'");
			html = web.Get("ManualOrderFormEdit.aspx?OFID=M0002");
			html = web.PostBack(null, UserSite.Name(html, "btSure1"));
			Assert.Matches("<input[^>]*value=\"1\"[^>]*checked[^>]*>|<input[^>]*checked[^>]*value=\"1\"", Regex.Match(html, "<span[^>]*rblSex.*?</span>", RegexOptions.Singleline).Value);
		}

		[Fact]
		public void OnSaveACatalogueLineTakesTheShoppersGradePriceAndAHandTypedLineKeepsItsPrice()
		{
			OpenOrder("feng", "M0004");
			UserSite.Scalar(site, "UPDATE DS_UserInf SET GradeID = 2 WHERE UserName = 'feng'");
			UserSite.Scalar(site, "INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, Price, Amount) VALUES ('M0004', 2, '华星蓝牙耳机', 'P0002', 199, 1)");
			var web = UserSite.Remembered(site, "feng", "pw");
			web.Get("UserCenter.aspx");
			string html = web.Get("ManualOrderFormEdit.aspx?OFID=M0004");
			html = web.PostBack(null, UserSite.Name(html, "btSure1"));
			web.PostBack(new Dictionary<string, string> { { "rbSendMode", "1" }, { "rbPayMode", "1" }, { UserSite.Name(html, "txtTrueName"), "冯一" },
				{ UserSite.Name(html, "txtAddress"), "上海市 4 号" } }, UserSite.Name(html, "btSure2"));
			//the grade price 189 (Price1) for P0002, not 199 × 0.9; the hand-typed lines keep their typed prices
			Assert.Equal("2:189,9001:30,9002:120", UserSite.Scalar(site, "SELECT group_concat(ProductID || ':' || CAST(Price AS INTEGER)) FROM (SELECT * FROM DS_OrderFormItem WHERE OFID = 'M0004' ORDER BY ProductID)"));
		}

		[Fact]
		public void AnOrderSavedWithAnOnlinePayModeGoesOnToTheCardPaymentPage()
		{
			var web = OpenOrder("zheng", "M0003");
			string html = web.PostBack(null, UserSite.Name(web.Html, "btSure1"));
			web.PostBack(new Dictionary<string, string> { { "rbSendMode", "1" }, { "rbPayMode", "5" }, { UserSite.Name(html, "txtTrueName"), "郑一" },
				{ UserSite.Name(html, "txtAddress"), "南京市 3 号" } }, UserSite.Name(html, "btSure2"));
			Assert.EndsWith("/CreditCardPaypal.aspx", web.Url);
			Assert.Contains("txtCreditCardNumber", web.Html);//the card form for the order in Session["OrderForm"]
		}
	}

	/// <summary>
	/// The Taobao order import (user-centre module "orderin", TP1/UserTaobaoOFImport.ascx). The user centre answers "not licensed"
	/// (no registration code ships), so the module runs behind the check in a page that hosts it for the signed-in shopper, as the
	/// user centre would (UserModuleTest.aspx, as in UserTests). The trades are the stand-in's: the test puts them there.
	/// </summary>
	public class TaobaoImportTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public TaobaoImportTests(SiteFixture site)
		{
			this.site = site;
			System.IO.File.WriteAllText(System.IO.Path.Combine(site.SiteDir, "UserModuleTest.aspx"), "<%@ Page Language=\"C#\" AutoEventWireup=\"true\" Inherits=\"BririRa.UserHostPage\" %>\n"
				+ "<script runat=\"server\">protected override string MainControl { get { return Request.QueryString[\"ctl\"] + \".ascx\"; } }</script>\n"
				+ "<html><body><form id=\"Form1\" runat=\"server\"><asp:PlaceHolder id=\"PlaceHolder1\" runat=\"server\" /><asp:PlaceHolder id=\"PlaceHolder2\" runat=\"server\" />"
				+ "<asp:PlaceHolder id=\"PlaceHolder3\" runat=\"server\" /></form></body></html>");
			UserSite.Scalar(site, "UPDATE DS_ConfigInf SET TBCID = 1, appkey = '21000001', appsecret = 'standin-secret'");
		}

		//a seller with the Taobao right; the imported orders take their default send mode (2 EMS) and pay mode
		WebSession Seller(string user, int payMode = 1)
		{
			UserSite.AddUser(site, user, "pw", user + "@example.com");
			UserSite.Scalar(site, "UPDATE DS_UserInf SET IsTaobaoUp = 1, InSendMode = 2, InPayMode = @p1, Fund = 50 WHERE UserName = @p0", user, payMode);
			var web = UserSite.Remembered(site, user, "pw");
			web.Get("UserCenter.aspx");
			return web;
		}

		static string Trade(long tid, string receiver, params string[] orders)
		{
			return "<trade><tid>" + tid + "</tid><created>" + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "</created><receiver_name>" + receiver
				+ "</receiver_name><receiver_state>浙江省</receiver_state><receiver_city>杭州市</receiver_city><receiver_district>西湖区</receiver_district>"
				+ "<receiver_address>文三路 1 号</receiver_address><receiver_zip>310000</receiver_zip><receiver_mobile>13800000000</receiver_mobile>"
				+ "<shipping_type>express</shipping_type><orders list=\"true\">" + string.Concat(orders) + "</orders></trade>";
		}

		static string Order(string number, int num, string sku = "")
		{
			return "<order><title>淘宝 " + number + "</title><price>1.00</price><num>" + num + "</num><outer_iid>" + number + "</outer_iid><sku_properties_name>"
				+ sku + "</sku_properties_name></order>";
		}

		void PutTrades(params string[] trades)
		{
			new WebSession(site.StandInUrl).Send("POST", "taobao/trades?appkey=21000001", "<trades>" + string.Concat(trades) + "</trades>", "text/xml");
		}

		string FindAndImport(WebSession web)
		{
			string html = web.Get("UserModuleTest.aspx?ctl=UserTaobaoOFImport");
			html = web.PostBack(null, UserSite.Name(html, "btFind"));
			return web.PostBack(null, UserSite.Name(html, "btSure"));
		}

		[Fact]
		public void BehindTheLicenceCheckASellerAuthorisesFetchesTheSoldTradesAndImportsEachAsOneOrderOnce()
		{
			PutTrades(Trade(7001, "钱七", Order("P0001", 1), Order("P0002", 2)), Trade(7002, "孙八", Order("P0003", 1)));
			var web = Seller("seller1");
			string html = web.Get("UserModuleTest.aspx?ctl=UserTaobaoOFImport");
			Assert.Contains("/UserModuleTest.aspx?ctl=UserTaobaoOFImport", web.Url);
			html = web.PostBack(null, UserSite.Name(html, "btFind"));
			Assert.Contains("淘宝 P0002", html);
			Assert.Contains("孙八", html);

			html = web.PostBack(null, UserSite.Name(html, "btSure"));
			Assert.Equal(2, Regex.Matches(html, UserSite.Text("UserOrderFormImportTextsuccess")).Count);
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_OrderForm WHERE OutOFID IN ('7001', '7002')"));
			Assert.Equal("钱七|13800000000|2|3|2397|EMS|银行汇款", UserSite.Scalar(site, "SELECT o.InUserName || '|' || o.InHandset || '|' || COUNT(i.ItemID) || '|' || o.OFAmount || '|' "
				+ "|| CAST(o.OFMoneySum AS INTEGER) || '|' || o.OFSendMode || '|' || o.OFPayMode FROM DS_OrderForm o JOIN DS_OrderFormItem i ON i.OFID = o.OFID WHERE o.OutOFID = '7001'"));

			html = FindAndImport(web);
			Assert.Equal(2, Regex.Matches(html, UserSite.Text("UserOrderFormImportTextIDRepeat")).Count);
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_OrderForm WHERE OutOFID IN ('7001', '7002')"));
		}
		[Fact]
		public void AnImportedTradeKeepsTheReceiversProvinceCityAndDistrict()
		{
			PutTrades(Trade(7201, "郑十一", Order("P0001", 1)).Replace("浙江省", "北京市").Replace("杭州市", "北京市").Replace("西湖区", "海淀区"));
			FindAndImport(Seller("seller3"));
			Assert.Equal("3|北京市 北京市 海淀区 文三路 1 号", UserSite.Scalar(site, "SELECT InSelAreaID || '|' || InAddress FROM DS_OrderForm WHERE OutOFID = '7201'"));
		}

		[Fact]
		public void AnUnknownProductNumberOrAnUnpaidBalanceImportsNoOrderAndSaysWhy()
		{
			PutTrades(Trade(7101, "周九", Order("P0001", 1), Order("NOSUCH", 1)), Trade(7102, "吴十", Order("P0004", 1)));
			var web = Seller("seller2", 3);
			string html = FindAndImport(web);
			Assert.Contains("NOSUCH " + UserSite.Text("UserOrderFormImportTextError5"), html);
			Assert.Contains(UserSite.Text("UserOrderFormImportTextError3"), html);
			Assert.Equal(0L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_OrderForm WHERE OutOFID IN ('7101', '7102')"));
		}
	}
}
