using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>
	/// Online payment through the site: PayPal card payment (CreditCardPaypal.aspx), WeChat Pay's QR code and JSAPI package
	/// (Module/PayModule/mTenPay.aspx) and its notification (mTenPayNotifyUrl.aspx), ChinaBank's notification (CBAutoReceive.aspx).
	/// The stand-ins decline and pay nothing unless the test's own call says so (paypal/test/approve, tenpay/test/pay).
	/// Seeded pay modes: 5 PayPal, 7 ChinaBank (key standin-chinabank-md5-key), 16 WeChat Pay (key below).
	/// </summary>
	public class PaymentSiteTests : IClassFixture<SiteFixture>
	{
		const string WeChatKey = "standinwechatpaykey0123456789abc";
		readonly SiteFixture site;
		public PaymentSiteTests(SiteFixture site) { this.site = site; }

		//an unpaid order of 200.00 (190 + 10 freight) with the given pay mode
		string Order(string ofid, int payModeID)
		{
			UserSite.Scalar(site, "INSERT INTO DS_OrderForm (OFID, OFTime, UserID, TrueName, OFGoodsMoney, OFSendMoney, OFMoneySum, OFPayMode, OFPayModeID, "
				+ "InUserName, InUserName2, InEmail, InAddress, InCity, InPostCode) SELECT @p0, '2026-12-01 10:00:00', 0, '李四', 190, 10, 200, PayMode, PayID, "
				+ "'李四', 'Li', 'li@example.com', '中关村大街1号', '北京', '100080' FROM DS_PayMode WHERE PayID = @p1", ofid, payModeID);
			return ofid;
		}

		string State(string ofid)
		{
			return Convert.ToString(UserSite.Scalar(site, "SELECT OFState || '|' || OFSGathering || '|' || (SELECT COUNT(*) FROM DS_OFBill b WHERE b.OFID = o.OFID) "
				+ "FROM DS_OrderForm o WHERE OFID = @p0", ofid));
		}

		static string Post(string url, string body, string contentType)
		{
			using (var client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				client.Headers[HttpRequestHeader.ContentType] = contentType;
				return client.UploadString(url, body);
			}
		}

		static string Md5(string text)
		{
			var sb = new StringBuilder();
			foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("X2"));
			return sb.ToString();
		}

		[Fact]
		public void AShopperPaysAnOrderByCardThroughPayPalAndADeclinedCardLeavesItUnpaid()
		{
			string ofid = Order("20261201100000005", 5);
			// the checkout keeps an order paid online in Session["OrderForm"] (ManualOrderFormEdit) and sends the shopper on
			File.WriteAllText(Path.Combine(site.SiteDir, "PayOrder.aspx"), @"<%@ Page Language=""C#"" %>
<script runat=""server"">
protected void Page_Load(object s, EventArgs e)
{
	DSLibrary.clsMain m = new DSLibrary.clsMain();
	m.Connection = Application[""ConnectionString""].ToString();
	DSStructon.clsMain.stInParamter p = new DSStructon.clsMain.stInParamter();
	p.strPar1 = Request[""OFID""];
	Session[""OrderForm""] = m.getOrderForm(p);
	Response.Redirect(""CreditCardPaypal.aspx"");
}
</script>");
			var web = site.NewSession();
			web.Get("CreditCardPaypal.aspx");
			Assert.EndsWith("/Index.aspx", web.Url);

			web.Get("PayOrder.aspx?OFID=" + ofid);
			Assert.EndsWith("/CreditCardPaypal.aspx", web.Url);
			Assert.Contains(">190.00<", web.Html);
			Assert.Contains(">200.00<", web.Html);
			var card = new Dictionary<string, string> {
				{ "CreditCardPaypal1$drlCreditCartType", "Visa" }, { "CreditCardPaypal1$txtCreditCardNumber", "4111111111111111" },
				{ "CreditCardPaypal1$drlExpMonth", "05" }, { "CreditCardPaypal1$drlExpYear", (DateTime.Now.Year + 2).ToString() },
				{ "CreditCardPaypal1$txtCVV2", "123" } };
			web.PostBack(card, "CreditCardPaypal1$btPay");
			Assert.Contains("支付失败。 <br>This transaction cannot be processed.<br>", web.Html);
			Assert.Equal("0|0|0", State(ofid));

			Post(site.StandInUrl + "paypal/test/approve?acct=4111111111111111", "", "text/plain");
			web.PostBack(card, "CreditCardPaypal1$btPay");
			Assert.Contains("支付成功。", web.Html);
			Assert.Equal("2|1|1", State(ofid));
			Assert.Equal("B" + ofid + "|200.0|信用卡支付(PayPal)|5", Convert.ToString(UserSite.Scalar(site,
				"SELECT BillNum || '|' || GathieringMoney || '|' || PaymentMode || '|' || PaymentModeID FROM DS_OFBill WHERE OFID = @p0", ofid)));
			// the paid order left the session
			web.Get("CreditCardPaypal.aspx");
			Assert.EndsWith("/Index.aspx", web.Url);
		}

		[Fact]
		public void AShopperStartsWeChatPayAndGetsTheQrCodeOrInWeChatThePackageOfTheStandInsPrepayId()
		{
			string ofid = Order("20261201100000016", 16);
			var req = (HttpWebRequest)WebRequest.Create(site.BaseUrl + "Module/PayModule/mTenPay.aspx?OFID=" + ofid);
			string text;
			using (var resp = (HttpWebResponse)req.GetResponse())
			using (var ms = new MemoryStream())
			{
				Assert.Equal("image/png", resp.ContentType);
				resp.GetResponseStream().CopyTo(ms);
				ms.Position = 0;
				using (var image = new Bitmap(ms))
				{
					Assert.Equal(300, image.Width);
					text = new ZXing.BarcodeReader().Decode(image).Text;
				}
			}
			Assert.Matches("^weixin://wxpay/bizpayurl\\?pr=[0-9A-F]{7}$", text);

			// inside WeChat (its browser, with the shopper's openid from the WeChat sign-in) the page hands the JS bridge its package
			File.WriteAllText(Path.Combine(site.SiteDir, "WxOpenId.aspx"), @"<%@ Page Language=""C#"" %>
<script runat=""server"">protected void Page_Load(object s, EventArgs e) { Session[""wxOpenID""] = ""oUpF8uMuAJO_M2pxb1Q9zNjWeS6o""; }</script>");
			var web = site.NewSession();
			web.Get("WxOpenId.aspx");
			req = (HttpWebRequest)WebRequest.Create(site.BaseUrl + "Module/PayModule/mTenPay.aspx?OFID=" + ofid);
			req.CookieContainer = web.Cookies;
			req.UserAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X) MicroMessenger/8.0.40";
			string html;
			using (var resp = req.GetResponse()) html = new StreamReader(resp.GetResponseStream()).ReadToEnd();
			Match m = Regex.Match(html, "\"appId\": \"([^\"]*)\", \"timeStamp\": \"([^\"]*)\", \"nonceStr\": \"([^\"]*)\",\\s*\"package\": \"([^\"]*)\", \"signType\": \"MD5\", \"paySign\": \"([^\"]*)\"");
			Assert.True(m.Success, html);
			Assert.Equal("wx5f0a1c2b3d4e5f60", m.Groups[1].Value);
			Assert.Matches("^prepay_id=wx[0-9]{8}[0-9A-F]{24}$", m.Groups[4].Value);
			Assert.Equal(Md5("appId=" + m.Groups[1].Value + "&nonceStr=" + m.Groups[3].Value + "&package=" + m.Groups[4].Value + "&signType=MD5&timeStamp="
				+ m.Groups[2].Value + "&key=" + WeChatKey), m.Groups[5].Value);
			Assert.Contains("UserCenter.aspx", html);
		}

		[Fact]
		public void WeChatPayNotifiesAPaymentWithAValidSignatureAndTheOrderIsPaidWithItsBillAndABadSignatureChangesNothing()
		{
			string ofid = Order("20261201100000116", 16);
			using (var client = new WebClient()) client.DownloadData(site.BaseUrl + "Module/PayModule/mTenPay.aspx?OFID=" + ofid);

			string reply = Post(site.StandInUrl + "tenpay/test/pay?order=" + ofid + "&key=not-the-merchant-key", "", "text/plain");
			Assert.Contains("<return_code>", reply);
			Assert.Equal("0|0|0", State(ofid));

			reply = Post(site.StandInUrl + "tenpay/test/pay?order=" + ofid + "&key=" + WeChatKey, "", "text/plain");
			Assert.Contains("<return_code><![CDATA[SUCCESS]]></return_code>", reply);
			Assert.Equal("2|1|1", State(ofid));
			Assert.Matches("^B" + ofid + "\\|200.0\\|42000[0-9]{14}[0-9A-F]{9}$", Convert.ToString(UserSite.Scalar(site,
				"SELECT BillNum || '|' || GathieringMoney || '|' || Remark FROM DS_OFBill WHERE OFID = @p0", ofid)));

			// WeChat repeats its notification until it is answered: the paid order gets no second bill
			Post(site.StandInUrl + "tenpay/test/pay?order=" + ofid + "&key=" + WeChatKey, "", "text/plain");
			Assert.Equal("2|1|1", State(ofid));
		}

		[Fact]
		public void ChinaBankNotifiesWithAValidHashTheReplyIsOkAndTheOrderPaidWhileABadHashAFailedPaymentOrAnotherAmountChangeNothing()
		{
			string ofid = Order("20261201100000007", 7);
			Func<string, string, string, string> notify = (status, amount, hash) => Post(site.BaseUrl + "CBAutoReceive.aspx",
				"v_oid=" + ofid + "&v_pstatus=" + status + "&v_pstring=" + Uri.EscapeDataString("支付完成") + "&v_pmode=" + Uri.EscapeDataString("工商银行")
				+ "&v_amount=" + amount + "&v_moneytype=CNY&remark1=&remark2=&v_md5str="
				+ (hash ?? Md5(ofid + status + amount + "CNY" + "standin-chinabank-md5-key")), "application/x-www-form-urlencoded");

			Assert.Equal("error", notify("20", "200.00", "0123456789ABCDEF0123456789ABCDEF"));
			Assert.Equal("0|0|0", State(ofid));
			Assert.Equal("ok", notify("30", "200.00", null));
			Assert.Equal("ok", notify("20", "2.00", null));
			Assert.Equal("0|0|0", State(ofid));

			Assert.Equal("ok", notify("20", "200.00", null));
			Assert.Equal("2|1|1", State(ofid));
			Assert.Equal("ok", notify("20", "200.00", null));
			Assert.Equal("2|1|1", State(ofid));
		}
	}

	/// <summary>The order state that every payment page sets through DSLibrary.UpdateOrderForm, on a scratch database.</summary>
	public class PaymentRuleTests
	{
		[Fact]
		public void AnOrderStateSetsTheStepFlagsUpToItAndAnUnknownOrderOrStateIsRefused()
		{
			using (var db = new ScratchDatabase())
			{
				db.Scalar("INSERT INTO DS_OrderForm (OFID, OFMoneySum, OFSConsigment) VALUES ('A1', 10, 0), ('A2', 10, 1)");
				var p = new DSStructon.clsMain.stInParamter { intType = 0, strPar1 = "A1", strPar2 = "2" };
				Assert.Equal(0, db.Main.UpdateOrderForm(p));
				Assert.Equal("2|1|1|1|0|0", db.Scalar("SELECT OFState||'|'||OFSSure||'|'||OFSPayment||'|'||OFSGathering||'|'||OFSConsigment||'|'||OFSReceipt FROM DS_OrderForm WHERE OFID = 'A1'"));
				// a flag already set stays set
				p.strPar1 = "A2";
				Assert.Equal(0, db.Main.UpdateOrderForm(p));
				Assert.Equal("2|1|1", db.Scalar("SELECT OFState||'|'||OFSGathering||'|'||OFSConsigment FROM DS_OrderForm WHERE OFID = 'A2'"));
				p.strPar2 = "4";
				Assert.Equal(0, db.Main.UpdateOrderForm(p));
				Assert.Equal("4|1|1|1|1|1", db.Scalar("SELECT OFState||'|'||OFSSure||'|'||OFSPayment||'|'||OFSGathering||'|'||OFSConsigment||'|'||OFSReceipt FROM DS_OrderForm WHERE OFID = 'A2'"));

				p.strPar1 = "NONE"; p.strPar2 = "2";
				Assert.Equal(1, db.Main.UpdateOrderForm(p));
				p.strPar1 = "A1"; p.strPar2 = "paid";
				Assert.Equal(2, db.Main.UpdateOrderForm(p));
				Assert.Equal("2", Convert.ToString(db.Scalar("SELECT OFState FROM DS_OrderForm WHERE OFID = 'A1'")));
			}
		}
	}
}
