using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>
	/// Checkout through the site. Balance5 (the control Balance.aspx loads) runs ProductPay's licence check in its Page_Load
	/// whatever page loads it, and no registration code ships, so its order test begins behind the check: a page of the
	/// test's own loads TP1/Balance5.ascx without adding it to the page (its Page_Load does not run) and calls what its order
	/// button runs. The other checkout controls are hosted in a page that puts the shopper in Session["UserInfo"] with the
	/// cart of DS_UserInf.ShoppingCar, as the sign-in does.
	/// </summary>
	public class CheckoutSiteTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public CheckoutSiteTests(SiteFixture site)
		{
			this.site = site;
			// a wholesale rule on product 2: 90 % from 2 pieces in the cart (Balance5's own price rule)
			Sql("INSERT OR IGNORE INTO DS_Wholesale (WholesaleID, WholesaleMode, MinAmount, ChargeMode, ProductID) VALUES (1, 0, 2, 0, '2')");
			Sql("INSERT OR IGNORE INTO DS_WholesaleItem (ItemID, WholesaleID, MinAmount, WholesaleCharge) VALUES (1, 1, 2, 0.9)");
			// a second language and currency for the storefront top to offer (before the site caches its config)
			Sql("INSERT OR IGNORE INTO DS_Language (LanguageID, LanguageName, CharSet, IsDefault) VALUES (2, 'English', 'en-US', 0)");
			Sql("INSERT OR IGNORE INTO DS_Currency (CurrencyID, CurrencyName, CurrencySymbol, DefinitionFormat, ExchangeRate) VALUES (2, '美元', 'US$', '', 0.15)");
		}

		const string Host = @"<%@ Page Language=""C#"" %>
<%@ Register TagPrefix=""uc1"" TagName=""Main"" Src=""{0}"" %>
<script runat=""server"">
protected void Page_Load(object s, EventArgs e)
{{
	if (Request[""user""] != null) Session[""UserInfo""] = Shopper(Request[""user""]);
}}
" + Shopper + @"
</script>
<html><body><form id=""Form1"" runat=""server""><uc1:Main id=""Main1"" runat=""server"" /></form></body></html>";

		// Balance5 behind its check: loaded but not added to the page, given its connection, config and shopper, and its
		// order button's handler called with the posted form
		const string OrderHost = @"<%@ Page Language=""C#"" %>
<script runat=""server"">
protected void Page_Load(object s, EventArgs e)
{{
	Control c = LoadControl(""TP1/Balance5.ascx"");
	System.Reflection.BindingFlags f = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
	Type t = typeof(BririRa.TP1.Balance5);
	DSLibrary.clsMain m = (DSLibrary.clsMain)t.GetField(""dej"", f).GetValue(c);
	m.Connection = Application[""ConnectionString""].ToString();
	t.GetField(""mConfigInf"", f).SetValue(c, m.getConfigInf());
	t.GetField(""dek"", f).SetValue(c, Shopper(Request[""user""]));
	foreach (string id in Request.Form.AllKeys) if (c.FindControl(id) is TextBox) ((TextBox)c.FindControl(id)).Text = Request.Form[id];
	t.GetMethod(""btSave_Click"", f).Invoke(c, new object[] {{ null, EventArgs.Empty }});
	Response.Write(((Label)c.FindControl(""lbResult"")).Text);
}}
" + Shopper + @"
</script>";

		const string Shopper = @"DSStructon.clsMain.stUserInf Shopper(string name)
{{
	DSLibrary.clsMain m = new DSLibrary.clsMain();
	m.Connection = Application[""ConnectionString""].ToString();
	DSStructon.clsMain.stInParamter p = new DSStructon.clsMain.stInParamter();
	p.strPar1 = name;
	DSStructon.clsMain.stUserInf u = m.GetUserInf(p);
	System.Collections.Generic.List<DSStructon.clsMain.stProductInf> cart = new System.Collections.Generic.List<DSStructon.clsMain.stProductInf>();
	foreach (string item in u.strShoppingCar.Split(new char[] {{ '|' }}, StringSplitOptions.RemoveEmptyEntries))
	{{
		string[] a = item.Split(',');
		DSStructon.clsMain.stProductInf pr = m.getProductInf(int.Parse(a[0]));
		pr.intAmount = int.Parse(a[1]); pr.intBuyType = int.Parse(a[2]); pr.strSpeciality = a[3];
		cart.Add(pr);
	}}
	u.BuyInfArr = cart.Count == 0 ? null : cart.ToArray();
	return u;
}}";

		void Sql(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) cmd.ExecuteNonQuery();
			}
		}

		object Scalar(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) return cmd.ExecuteScalar();
			}
		}

		static string Name(string html, string id)
		{
			return System.Text.RegularExpressions.Regex.Match(html, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;
		}

		string HostPage(string name, string control, string template = Host)
		{
			File.WriteAllText(Path.Combine(site.SiteDir, name), string.Format(template, control));
			return name;
		}

		[Fact]
		public void CheckoutIsNotLicensedAndBehindTheCheckAShopperPlacesAnOrderThatIsSavedAndMailed()
		{
			Sql("INSERT INTO DS_UserInf (UserName, PassWord, Email, TrueName, GradeID, ShoppingCar) VALUES "
				+ "('buyer5', 'E10ADC3949BA59ABBE56E057F20F883E', 'buyer5@example.com', '李四', 1, '1,1,0,|2,2,0,黑色')");
			var web = site.NewSession();
			web.Get("Balance.aspx");
			Assert.Contains("本网站未获授权。", web.Html);
			Assert.DoesNotContain("提交订单", web.Html);
			// any other page that loads Balance5 is refused the same way
			web.Get(HostPage("Checkout5.aspx", "TP1/Balance5.ascx") + "?user=buyer5");
			Assert.Equal("本网站未获授权。", web.Html.Trim());

			web.Send("POST", HostPage("Order5.aspx", "", OrderHost) + "?user=buyer5", "txtTrueName=" + Uri.EscapeDataString("李四")
				+ "&txtAddress=" + Uri.EscapeDataString("中关村大街1号") + "&txtPostCode=100080&txtEmail=buyer5@example.com"
				+ "&txtTel=010-88888888&rbSendMode=2&rbPayMode=1&rbPackID=2");
			string ofid = Convert.ToString(Scalar("SELECT OFID FROM DS_OrderForm WHERE UserID = (SELECT UserID FROM DS_UserInf WHERE UserName = 'buyer5')"));
			Assert.Equal(17, ofid.Length);
			Assert.Contains(ofid, web.Html);
			// 1999 x 1 + 199 x 90 % (wholesale) x 2 goods, EMS 20, gift pack 8
			Assert.Equal(2357.2, Convert.ToDouble(Scalar("SELECT OFGoodsMoney FROM DS_OrderForm WHERE OFID = '" + ofid + "'")), 2);
			Assert.Equal(20.0, Convert.ToDouble(Scalar("SELECT OFSendMoney FROM DS_OrderForm WHERE OFID = '" + ofid + "'")), 2);
			Assert.Equal(8.0, Convert.ToDouble(Scalar("SELECT PackPrice FROM DS_OrderForm WHERE OFID = '" + ofid + "'")), 2);
			Assert.Equal(2385.2, Convert.ToDouble(Scalar("SELECT OFMoneySum FROM DS_OrderForm WHERE OFID = '" + ofid + "'")), 2);
			Assert.Equal("EMS|银行汇款", Convert.ToString(Scalar("SELECT OFSendMode || '|' || OFPayMode FROM DS_OrderForm WHERE OFID = '" + ofid + "'")));
			Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM DS_OrderFormItem WHERE OFID = '" + ofid + "'"));
			Assert.Equal("黑色|179.1", Convert.ToString(Scalar("SELECT Speciality || '|' || ROUND(Price, 2) FROM DS_OrderFormItem WHERE OFID = '" + ofid + "' AND ProductID = 2")));

			string mail = null;
			for (int i = 0; i < 50 && mail == null; i++, Thread.Sleep(200))
				mail = Directory.Exists(site.MailDir) ? Directory.GetFiles(site.MailDir).Select(File.ReadAllText).FirstOrDefault(t => t.Contains("buyer5@example.com")) : null;
			Assert.NotNull(mail);

			// the cart was emptied with the order
			Assert.Equal("", Scalar("SELECT ShoppingCar FROM DS_UserInf WHERE UserName = 'buyer5'"));
		}

		[Fact]
		public void TheSameOrderThroughBalance6TakesGradeAndSpecialPricesAndThroughVipBalanceTheVipPrices()
		{
			Sql("INSERT INTO DS_UserInf (UserName, PassWord, Email, TrueName, GradeID, ShoppingCar) VALUES "
				+ "('buyer6', 'E10ADC3949BA59ABBE56E057F20F883E', 'buyer6@example.com', '王五', 2, '1,1,0,|3,2,0,|4,1,3,')");
			Sql("INSERT INTO DS_SpecialPrice (ProductID, SpecialPrice, AddTime, EndTime) VALUES (4, 59.9, '2020-01-01 00:00:00', '2099-01-01 00:00:00')");
			var web = site.NewSession();
			web.Get(HostPage("Checkout6.aspx", "TP1/Balance6.ascx") + "?user=buyer6");
			Assert.Contains("<td>P0003</td><td>￥379.00</td><td>2</td><td>￥758.00</td>", web.Html);
			web.PostBack(new Dictionary<string, string> { { "Main1$txtTrueName", "王五" }, { "Main1$txtAddress", "天河路1号" } }, "Main1$btSave");
			string where = " FROM DS_OrderForm WHERE UserID = (SELECT UserID FROM DS_UserInf WHERE UserName = 'buyer6')";
			string ofid = Convert.ToString(Scalar("SELECT OFID" + where));
			Assert.Contains(ofid, web.Html);
			// VIP grade: the grade price (Price1) 1899 and 379 x 2, the special price 59.9; 普通快递 10
			Assert.Equal(2716.9, Convert.ToDouble(Scalar("SELECT OFGoodsMoney" + where)), 2);
			Assert.Equal(2726.9, Convert.ToDouble(Scalar("SELECT OFMoneySum" + where)), 2);
			Assert.Equal(59.9, Convert.ToDouble(Scalar("SELECT Price FROM DS_OrderFormItem WHERE OFID = '" + ofid + "' AND ProductID = 4")), 2);

			Sql("INSERT INTO DS_UserInf (UserName, PassWord, Email, TrueName, GradeID, ShoppingCar) VALUES "
				+ "('buyer7', 'E10ADC3949BA59ABBE56E057F20F883E', 'buyer7@example.com', '赵六', 1, '1,1,0,|2,2,0,')");
			web = site.NewSession();
			web.Get(HostPage("CheckoutVip.aspx", "UserControl/Balance.ascx") + "?user=buyer7");
			web.PostBack(new Dictionary<string, string> { { "Main1$txtTrueName", "赵六" }, { "Main1$txtAddress", "南京路1号" } }, "Main1$btSave");
			where = " FROM DS_OrderForm WHERE UserID = (SELECT UserID FROM DS_UserInf WHERE UserName = 'buyer7')";
			ofid = Convert.ToString(Scalar("SELECT OFID" + where));
			// VIP prices 1899 and 189 x 2, 普通快递 10; the confirmation is the order template filled from the saved order
			Assert.Equal(2287.0, Convert.ToDouble(Scalar("SELECT OFMoneySum" + where)), 2);
			Assert.Contains("订单号:" + ofid, web.Html);
			Assert.Contains("<td>P0002</td><td>华星蓝牙耳机白色</td><td>189.00</td><td>2</td><td>378.00</td>", web.Html);
			Assert.Contains("合计:2287.00", web.Html);
			Assert.DoesNotContain("{Date}", web.Html);
		}

		// the language and currency chosen in the storefront top are those checkout shows
		[Fact]
		public void AShopperWhoChoseALanguageAndACurrencyInTheTopSeesCheckoutInThem()
		{
			Sql("INSERT INTO DS_UserInf (UserName, PassWord, Email, TrueName, GradeID, ShoppingCar) VALUES "
				+ "('buyer8', 'E10ADC3949BA59ABBE56E057F20F883E', 'buyer8@example.com', '周八', 1, '3,2,0,')");
			Sql("INSERT INTO DS_ProductLanguage (ProductID, LanguageKey, ProductName) VALUES (3, 'en-US', 'Rice cooker')");
			var web = site.NewSession();
			web.Get("ListDetails.aspx?ShowType=new");
			Assert.Contains("<a href='/ListDetails.aspx?ShowType=new&amp;lang=en-US'>English</a>", web.Html);
			web.Get("ListDetails.aspx?ShowType=new&lang=en-US&currency=2");
			web.Get(HostPage("Checkout6.aspx", "TP1/Balance6.ascx") + "?user=buyer8");
			// 399 x 0.15
			Assert.Contains(">Rice cooker</a></td><td>P0003</td><td>US$59.85</td>", web.Html);
		}

		[Fact]
		public void AShopperComputesTheFreightForAnAreaAndAWeight()
		{
			Sql("INSERT INTO DS_SendMode (SendID, SendMode, Explain, BasePrice, IsShow, ChargeMode) VALUES (9, '顺丰按重', '按地区和重量', 12, 1, 2)");
			Sql("INSERT INTO DS_SendRules (SendID, StartValue, StartCharge, LadderValue, LadderCharge, AreaID, RulesType) VALUES (9, 1, 10, 1, 5, '5', 0)");
			var web = site.NewSession();
			web.Get("CalculateShipping.aspx");
			Assert.Contains("北京市", web.Html);
			string area = Name(web.Html, "drlArea1");
			web.PostBack(new Dictionary<string, string> { { area, "5" } }, null, area);
			Assert.Contains("广州市", web.Html);
			web.PostBack(new Dictionary<string, string> { { Name(web.Html, "txtWeight"), "3.5" } }, Name(web.Html, "btCalculate"));
			// 广东省 rule: 10 for the first kilogram, 5 for each started kilogram after it
			Assert.Contains("<td>顺丰按重</td><td>25.00</td>", web.Html);
			Assert.Contains("<td>EMS</td><td>20.00</td>", web.Html);

			web.Get("CalculateShipping.aspx");
			web.PostBack(new Dictionary<string, string> { { Name(web.Html, "txtWeight"), "3.5" } }, Name(web.Html, "btCalculate"));
			Assert.Contains("<td>顺丰按重</td><td>12.00</td>", web.Html);
		}

		[Fact]
		public void AShopperBackFromOnlinePaymentSeesThePaymentResult()
		{
			Sql("INSERT INTO DS_OrderForm (OFID, OFTime, UserID, OFMoneySum, OFPayMode, OFSGathering) VALUES ('20260101000000001', '2026-01-01 00:00:00', 0, 99.5, '网银在线', 1)");
			Sql("INSERT INTO DS_OrderForm (OFID, OFTime, UserID, OFMoneySum, OFPayMode, OFSGathering) VALUES ('20260101000000002', '2026-01-01 00:00:00', 0, 10, '网银在线', 0)");
			var web = site.NewSession();
			web.Get("NetPayReceive.aspx?v_oid=20260101000000001&v_pstatus=20");
			Assert.Equal(200, web.Status);
			Assert.Contains("class=\"WebTop\"", web.Html);
			Assert.Contains("支付成功。", web.Html);
			Assert.Contains("99.50", web.Html);
			web.Get("NetPayReceive.aspx?v_oid=20260101000000002");
			Assert.Contains("支付失败。", web.Html);
		}
	}

	/// <summary>The rules checkout rests on, called on DSLibrary with a scratch database.</summary>
	public class CheckoutRuleTests : IDisposable
	{
		readonly ScratchDatabase db = new ScratchDatabase();
		public void Dispose() { db.Dispose(); }

		DSStructon.clsMain.stSendMode Mode(int id)
		{
			return db.Main.GetSendModeByID(db.Main.getSendModeInf(new DSStructon.clsMain.stInParamter()), id);
		}

		[Fact]
		public void FreightFollowsTheLadderOrTheFirstRuleOfTheArea()
		{
			db.Scalar("INSERT INTO DS_CarriageLadder (LadderID, strID, LadderName, LadderMode) VALUES (3, 'L3', 'L3', 0)");
			db.Scalar("INSERT INTO DS_CarriageLadderItem (strID, MinValue, MaxValue, LadderCharge) VALUES ('L3', 0, 2, 4), ('L3', 2, 10, 9)");
			db.Scalar("INSERT INTO DS_SendMode (SendID, SendMode, BasePrice, IsShow, ChargeMode, LadderID) VALUES (7, 'ladder', 5, 1, 1, 3)");
			Assert.Equal(14f, db.Main.GetSendModeCharge(Mode(7), "", 3f, 0f, 0));
			Assert.Equal(5f, db.Main.GetSendModeCharge(Mode(7), "", 30f, 0f, 0));

			db.Scalar("INSERT INTO DS_SendMode (SendID, SendMode, BasePrice, IsShow, ChargeMode) VALUES (8, 'rules', 15, 1, 2)");
			db.Scalar("INSERT INTO DS_SendRules (SendID, StartValue, StartCharge, LadderValue, LadderCharge, EndValue, EndCharge, AreaID, RulesType) VALUES "
				+ "(8, 100, 10, 50, 3, 500, 0, '2,3', 1), (8, 1, 8, 0.5, 2, 0, 0, '', 0)");
			Assert.Equal(10f, db.Main.GetSendModeCharge(Mode(8), "3,2,1", 9f, 80f, 1));
			Assert.Equal(16f, db.Main.GetSendModeCharge(Mode(8), "3,2,1", 9f, 200f, 1));
			Assert.Equal(0f, db.Main.GetSendModeCharge(Mode(8), "2", 9f, 600f, 1));
			Assert.Equal(12f, db.Main.GetSendModeCharge(Mode(8), "5", 1.8f, 600f, 1));
		}

		[Fact]
		public void ARuleForAllAreasAsSendRulesManageStoresItChargesEveryArea()
		{
			db.Scalar("INSERT INTO DS_SendMode (SendID, SendMode, BasePrice, IsShow, ChargeMode) VALUES (8, 'all', 0, 1, 2)");
			db.Scalar("INSERT INTO DS_SendRules (SendID, StartValue, StartCharge, LadderValue, LadderCharge, AreaID, RulesType) VALUES (8, 1, 9, 1, 2, '0,0,', 0)");
			Assert.Equal(13f, db.Main.GetSendModeCharge(Mode(8), "5,51", 3f, 0f, 0));
		}

		[Fact]
		public void TaxTakesTheFirstRuleMatchingAreaAndPostCode()
		{
			db.Scalar("INSERT INTO DS_TaxRule (AreaName, PostCode, TaxType, TaxRate) VALUES ('广东省', '', 1, 0.1), ('', '100', 0, 0.05)");
			var rules = db.Main.getAllTaxRuleInf(new DSStructon.clsMain.stInParamter());
			var of = new DSStructon.clsMain.stOrderForm { OFGoodsMoney = 200, OFSendMoney = 20, InAreaOne = "广东省", InPostCode = "510000" };
			Assert.Equal(22f, db.Main.CalculationTax(of, rules));
			of.InAreaOne = "北京市"; of.InPostCode = "100080";
			Assert.Equal(10f, db.Main.CalculationTax(of, rules));
			of.InPostCode = "200000";
			Assert.Equal(0f, db.Main.CalculationTax(of, rules));
		}

		[Fact]
		public void AnOrderWithoutItemsIsNotSavedAndPendingOrdersAreCountedAndSummed()
		{
			var of = new DSStructon.clsMain.stOrderForm { OFID = db.Main.GetNewOFID(), UserID = 4, OFMoneySum = 30 };
			Assert.Equal(1, db.Main.SaveOrderForm(of));
			Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM DS_OrderForm WHERE OFID = '" + of.OFID + "'"));

			of.ItemArr = new[] { new DSStructon.clsMain.stProductInf { ProductID = 1, ProductName = "x", flPrice = 10, intAmount = 3 } };
			Assert.Equal(0, db.Main.SaveOrderForm(of));
			var paid = of; paid.OFID = db.Main.GetNewOFID(); paid.OFMoneySum = 7;
			Assert.Equal(0, db.Main.SaveOrderForm(paid));
			db.Scalar("UPDATE DS_OrderForm SET OFSGathering = 1 WHERE OFID = '" + paid.OFID + "'");
			var par = new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "4" };
			Assert.Equal(1f, db.Main.getUserOrderStatistics(par));
			par.intType = 2;
			Assert.Equal(30f, db.Main.getUserOrderStatistics(par));
		}
	}
}
