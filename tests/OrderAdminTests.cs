using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin order pages on the seeded orders (Seed.OrderAdmin.sql): print, Excel export, sales analysis, waybill,
	/// picking list, bill, courier and dynamic QR views, recommender move.</summary>
	public class OrderAdminTests : IClassFixture<SiteFixture>
	{
		const string Shipped = "20261201093000001";
		readonly SiteFixture site;
		public OrderAdminTests(SiteFixture site) { this.site = site; }

		WebSession Admin(string page)
		{
			var web = site.NewSession();
			web.AdminCookie();
			web.Get(page);
			Assert.Equal(200, web.Status);
			return web;
		}

		object Scalar(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) { object o = cmd.ExecuteScalar(); return o == DBNull.Value ? null : o; }
			}
		}

		static void NoPlaceholderLeft(string html)
		{
			Assert.DoesNotMatch(new Regex(@"\{[^{}<>\s]{1,30}\}"), html);
		}

		//POSTs the page back and returns the raw response body (for the Excel download)
		static byte[] PostBackBytes(WebSession web, IDictionary<string, string> fields, string eventTarget)
		{
			var form = WebSession.FormValues(web.Html);
			foreach (var kv in fields) form[kv.Key] = kv.Value;
			form["__EVENTTARGET"] = eventTarget;
			form["__EVENTARGUMENT"] = "";
			var body = new StringBuilder();
			foreach (var kv in form) body.Append(body.Length > 0 ? "&" : "").Append(HttpUtility.UrlEncode(kv.Key)).Append('=').Append(HttpUtility.UrlEncode(kv.Value ?? ""));
			var req = (HttpWebRequest)WebRequest.Create(web.Url);
			req.Method = "POST";
			req.CookieContainer = web.Cookies;
			req.ContentType = "application/x-www-form-urlencoded";
			byte[] data = Encoding.UTF8.GetBytes(body.ToString());
			using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
			using (var resp = (HttpWebResponse)req.GetResponse())
			using (var ms = new MemoryStream())
			{
				Assert.Equal("application/vnd.ms-excel", resp.ContentType);
				resp.GetResponseStream().CopyTo(ms);
				return ms.ToArray();
			}
		}

		[Fact]
		public void AdminFindsOrdersAndPrintsOneWithEveryPlaceholderFilled()
		{
			var web = Admin("Admin/OrderFormManage.aspx");
			Assert.Contains("20261203150000002", web.Html);
			web.PostBack(new Dictionary<string, string> { { "txtKey", "赵小姐" } }, "btFind");
			Assert.Contains(Shipped, web.Html);
			Assert.DoesNotContain("20261203150000002", web.Html);

			web.Get("/Admin/OrderFormManage.aspx?OFID=" + Shipped);
			NoPlaceholderLeft(web.Html);
			foreach (string text in new[] { "下单时间:2026-12-01 09:30:00 / 2026-12-01 09:30:00 / 2026-12-01 09:30:00", "合计:2407.00/2407.00元",
				"付款状态:已付款", "用户名:buyer_zhao", "地区:北京市 北京市", "邮件:zhaoxj@bririra.local / zhaoxj@bririra.local", "地区:北京市 海淀区",
				"开发票 / 开发票", "快递:圆通速递 http://127.0.0.1/express?no=YT9988776655", "备注:易碎品轻放",
				"<td>1</td><td>P0001</td>", "华星 Huaxing", "<td>2</td><td>P0002</td>", "华星蓝牙耳机白色优惠", "images/product/x1.jpg images/product/x1.jpg" })
				Assert.Contains(text, web.Html);
		}

		[Fact]
		public void AdminExportsTheFoundOrdersToExcel()
		{
			var web = Admin("Admin/OrderFormManage.aspx");
			web.PostBack(new Dictionary<string, string> { { "txtStartDate", "2026-12-02" }, { "txtEndDate", "2026-12-05" } }, "btFind");
			byte[] xls = PostBackBytes(web, new Dictionary<string, string>(), "lkbOFToExcel");
			ISheet sheet = new HSSFWorkbook(new MemoryStream(xls)).GetSheetAt(0);
			Assert.Equal(2, sheet.LastRowNum);
			Assert.Equal("OFID,OFTime,PayUserName,InUserName,InTel,InAddress,OFPayMode,OFMoneySum",
				string.Join(",", new List<ICell>(sheet.GetRow(0).Cells).ConvertAll(c => c.StringCellValue)));
			Assert.Equal("20261205110000003", sheet.GetRow(1).GetCell(0).StringCellValue);
			Assert.Equal("2026-12-05 11:00:00", sheet.GetRow(1).GetCell(1).StringCellValue);
			Assert.Equal("buyer_qian", sheet.GetRow(2).GetCell(2).StringCellValue);
			Assert.Equal(419.0, sheet.GetRow(2).GetCell(7).NumericCellValue, 2);
		}

		[Fact]
		public void AdminFindsOrdersByDatesTypedWithoutLeadingZeros()
		{
			var web = Admin("Admin/OrderFormManage.aspx");
			web.PostBack(new Dictionary<string, string> { { "txtStartDate", "2026-12-3" }, { "txtEndDate", "2026-12-3" } }, "btFind");
			Assert.Contains("20261203150000002", web.Html);
			Assert.DoesNotContain("20261205110000003", web.Html);
		}

		static byte[][] Charts(string html)
		{
			var found = Regex.Matches(html, "<img id=\"Chart(\\d)\"[^>]*src=\"data:image/png;base64,([^\"]+)\"");
			Assert.Equal(2, found.Count);
			return new[] { Convert.FromBase64String(found[0].Groups[2].Value), Convert.FromBase64String(found[1].Groups[2].Value) };
		}

		[Fact]
		public void AdminSeesTheSalesAnalysisByAmountAndByCount()
		{
			var web = site.NewSession();
			web.Get("Admin/OrderDealAnalysis.aspx");
			Assert.Equal(200, web.Status);
			web.PostBack(new Dictionary<string, string> { { "txtStartDate", "2026-12-01" }, { "txtEndDate", "2026-12-05" }, { "rblType", "0" } }, "btFind");
			byte[][] byAmount = Charts(web.Html);
			using (var chart = new Bitmap(new MemoryStream(byAmount[0]))) Assert.Equal(700, chart.Width);
			using (var pie = new Bitmap(new MemoryStream(byAmount[1]))) Assert.Equal(300, pie.Height);
			string table = Regex.Replace(web.Html.Substring(web.Html.IndexOf("id=\"dgList\"")), "<[^>]+>", " ");
			Assert.Matches(@"序号\s+会员\s+订单数\s+金额\s+平均金额\s+1\s+buyer_zhao\s+2\s+2507\.00\s+1253\.50\s+2\s+buyer_qian\s+1\s+419\.00\s+419\.00", table);

			web.PostBack(new Dictionary<string, string> { { "rblType", "1" } }, "btFind");
			byte[][] byCount = Charts(web.Html);
			Assert.NotEqual(Convert.ToBase64String(byAmount[0]), Convert.ToBase64String(byCount[0]));
			Assert.Equal(Convert.ToBase64String(byAmount[1]), Convert.ToBase64String(byCount[1]));
		}

		[Fact]
		public void TheSalesAnalysisOfARangeWithoutOrdersShowsNoBuyers()
		{
			var web = site.NewSession();
			web.Get("Admin/OrderDealAnalysis.aspx");
			web.PostBack(new Dictionary<string, string> { { "txtStartDate", "2026-12-01" }, { "txtEndDate", "2026-12-05" } }, "btFind");
			Assert.Contains("buyer_zhao", web.Html);
			web.PostBack(new Dictionary<string, string> { { "txtStartDate", "2000-01-01" }, { "txtEndDate", "2000-01-31" } }, "btFind");
			Assert.DoesNotContain("buyer_zhao", web.Html);
		}

		[Fact]
		public void AdminPrintsAWaybillWithACourierTemplate()
		{
			var web = Admin("Admin/ExpressPrint.aspx?OFID=" + Shipped + "&ExpressID=1");
			NoPlaceholderLeft(web.Html);
			Assert.Contains("onload=\"window.print()\"", web.Html);
			foreach (string text in new[] { "寄件人:张三 电话:010-12345678 手机:13800000000 公司:BririRa 邮编:100080 地址:北京市海淀区",
				"收件人:赵小姐 电话:010-77770001 手机:13700000001 邮编:100086 地址:北京市 北京市 海淀区 北京市海淀区知春路 7 号(北京市/北京市/海淀区)",
				"订单号:" + Shipped, "包装:礼品包装", "付款人:赵一 赵先生 电话:010-66660003 手机:13900000103 地址:北京市海淀区中关村大街 3 号",
				"内件:P0001 黑色 * 1,P0002  * 2", "内件:华星智能手机 X1 黑色 * 1,华星蓝牙耳机  * 2" })
				Assert.Contains(text, web.Html);
			web.Get("/Admin/ExpressPrint.aspx?OFID=" + Shipped + "&ExpressID=2");
			Assert.DoesNotContain("window.print", web.Html);
			Assert.Contains("收件人:赵小姐", web.Html);
		}

		[Fact]
		public void AdminPrintsAPickingList()
		{
			var web = Admin("Supplier/PreparinggoodsManage.aspx?OFID=" + Shipped);
			NoPlaceholderLeft(web.Html);
			foreach (string text in new[] { "订单号:" + Shipped, "地区:北京市 北京市", "地区:北京市 海淀区", "收货人:赵小姐",
				"<td>1</td><td>P0001</td><td>华星智能手机 X1128G 黑色(颜色:黑色)", "<td>2</td><td>P0002</td>", "发货单:FH20261202001" })
				Assert.Contains(text, web.Html);
			web.Get("/Supplier/PreparinggoodsManage.aspx?OFID=none");
			Assert.Contains("参数错误", web.Html);
		}

		[Fact]
		public void AnOrderNotYetShippedIsPrintedPickedAndConfirmedWithNoPlaceholderLeft()
		{
			var web = Admin("Admin/OrderFormManage.aspx?OFID=20261203150000002");
			NoPlaceholderLeft(web.Html);
			web.Get("/Supplier/PreparinggoodsManage.aspx?OFID=20261203150000002");
			NoPlaceholderLeft(web.Html);
			//vip Balance's confirmation (UserControl/Balance.ascx, hosted for buyer_qian with one P0003 in the cart)
			File.WriteAllText(Path.Combine(site.SiteDir, "VipHost.aspx"), "<%@ Page Language=\"C#\" %><%@ Register TagPrefix=\"uc1\" TagName=\"Main\" Src=\"UserControl/Balance.ascx\" %>"
				+ "<script runat=\"server\">protected void Page_Load(object s, EventArgs e) { DSLibrary.clsMain m = new DSLibrary.clsMain(); m.Connection = Application[\"ConnectionString\"].ToString();"
				+ " DSStructon.clsMain.stInParamter p = new DSStructon.clsMain.stInParamter(); p.strPar1 = \"buyer_qian\"; DSStructon.clsMain.stUserInf u = m.GetUserInf(p);"
				+ " DSStructon.clsMain.stProductInf pr = m.getProductInf(3); pr.intAmount = 1; u.BuyInfArr = new DSStructon.clsMain.stProductInf[] { pr }; Session[\"UserInfo\"] = u; }</script>"
				+ "<html><body><form id=\"Form1\" runat=\"server\"><uc1:Main id=\"Main1\" runat=\"server\" /></form></body></html>");
			web.Get("/VipHost.aspx");
			web.PostBack(null, "Main1$btSave");
			Assert.Contains("地区:广东省 深圳市", web.Html);
			NoPlaceholderLeft(web.Html);
		}

		[Fact]
		public void AdminViewsABillACourierAndADynamicQrCode()
		{
			var web = Admin("Admin/ViewOFBill.aspx?OFID=" + Shipped);
			string text = Regex.Replace(web.Html, "<[^>]+>", " ");
			Assert.Matches(@"B20261201093000001\s+订单号\s+" + Shipped, text);
			Assert.Matches(@"收款方式\s+银行转帐\s+付款人\s+赵一", text);
			Assert.Matches(@"金额\s+2407\.00", text);
			web.Get("/Admin/ViewOFBill.aspx?OFID=B20261201093000001");
			Assert.Contains(">" + Shipped + "<", web.Html);

			web.Get("/Admin/ViewExpressCorpDetail.aspx?ID=3");
			foreach (string s in new[] { "圆通速递", "周经理", "021-69777888", "中国银行上海分行", "月结客户" }) Assert.Contains(">" + s + "<", web.Html);

			web.Get("/Admin/ViewDynamichOR.aspx?ID=1");
			Assert.Contains(">新品上市<", web.Html);
			string src = HttpUtility.HtmlDecode(Regex.Match(web.Html, "<img id=\"Image1\" src=\"([^\"]+)\"").Groups[1].Value);
			using (var client = new WebClient())
			using (var qr = new Bitmap(new MemoryStream(client.DownloadData(src))))
			{
				var result = new ZXing.BarcodeReader().Decode(qr);
				Assert.Equal(site.BaseUrl + "DynamichQR.aspx?ID=1", result.Text);
			}
		}

		[Fact]
		public void AdminMovesAllOrTheTickedUsersOfARecommender()
		{
			var web = Admin("Admin/BatchRecommenderMove.aspx");
			web.PostBack(new Dictionary<string, string> { { "drlClass1", "101" }, { "drlClass2", "102" } }, "btSave");
			Assert.Contains("推荐人转移成功", web.Html);
			Assert.Equal("103:102,104:102,105:102", Scalar("SELECT group_concat(UserID || ':' || RecommenderID) FROM (SELECT * FROM DS_UserInf WHERE UserID IN (103, 104, 105) ORDER BY UserID)"));

			web.PostBack(new Dictionary<string, string> { { "drlClass1", "102" }, { "ckSelView", "on" } }, null, "ckSelView");
			Assert.Contains("buyer_sun", web.Html);
			string row = Regex.Match(web.Html.Substring(web.Html.IndexOf("buyer_sun")), "name=\"(dgList\\$ctl\\d+)\\$ckSelect\"").Groups[1].Value;
			web.PostBack(new Dictionary<string, string> { { "drlClass2", "101" }, { row + "$ckSelect", "on" } }, "btSave");
			Assert.Contains("推荐人转移成功", web.Html);
			Assert.Equal("103:102,104:102,105:101", Scalar("SELECT group_concat(UserID || ':' || RecommenderID) FROM (SELECT * FROM DS_UserInf WHERE UserID IN (103, 104, 105) ORDER BY UserID)"));
		}
	}

	/// <summary>Rules under the order pages, on a scratch database: sales totals, bills, recommender moves.</summary>
	public class OrderAdminRuleTests : IDisposable
	{
		readonly ScratchDatabase db = new ScratchDatabase();
		public void Dispose() { db.Dispose(); }

		[Fact]
		public void SalesTotalsCountValidOrdersOfWholeDaysByDayTopAreaAndBuyer()
		{
			db.Scalar("INSERT INTO DS_OrderForm (OFID, OFTime, UserID, OFMoneySum, InSelAreaID, OFIsInvalid) VALUES ('X1', '2026-12-05 23:30:00', 104, 50, 4, 0), ('X2', '2026-12-05 08:00:00', 104, 999, 4, 1)");
			var search = new DSStructon.clsMain.stOFSearchParamter { strStartDate = "2026-12-03", strEndDate = "2026-12-05" };
			var days = db.Main.getOrderFormTotal(search);
			Assert.Equal("2026-12-03:419:1,2026-12-05:150:2", string.Join(",", Array.ConvertAll(days, d => d.OFDate + ":" + d.OFSum + ":" + d.OFCount)));
			search.SearchType = 1;
			var areas = db.Main.getOrderFormTotal(search);
			Assert.Equal("5:419:1,8:100:1,1:50:1", string.Join(",", Array.ConvertAll(areas, d => d.OFAreaID + ":" + d.OFSum + ":" + d.OFCount)));
			search.SearchType = 2;
			var buyers = db.Main.getOrderFormTotal(search);
			Assert.Equal("buyer_qian:469:2,buyer_zhao:100:1", string.Join(",", Array.ConvertAll(buyers, d => d.OFArea + ":" + d.OFSum + ":" + d.OFCount)));
			search.strStartDate = search.strEndDate = "2026-11-30";
			Assert.Null(db.Main.getOrderFormTotal(search));
		}

		[Fact]
		public void ABillIsFoundByOrderOrByBillNumberAndAMissingOneHasNoOrder()
		{
			var par = new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "20261201093000001" };
			Assert.Equal("B20261201093000001", db.Main.getOFBillInf(par).BillNum);
			par.intTemp = 1;
			Assert.Null(db.Main.getOFBillInf(par).OFID);
			par.strPar1 = "B20261201093000001";
			Assert.Equal("20261201093000001", db.Main.getOFBillInf(par).OFID);
			Assert.Equal("OFBillTextGatheringMode2", db.Main.ConvertGatheringMode(2));
			Assert.Equal("OFBillTextGatheringMode4", db.Main.ConvertGatheringMode(9));
		}

		[Fact]
		public void RecommenderMovesTakeAllOrOneUserAndRefuseBadTargets()
		{
			var par = new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "103", strPar2 = "0" };
			Assert.Equal(0, db.Main.UpdateUserRecommederInf(par));
			Assert.Equal("103:0,104:101,105:102", db.Scalar("SELECT group_concat(UserID || ':' || RecommenderID) FROM (SELECT * FROM DS_UserInf WHERE UserID IN (103, 104, 105) ORDER BY UserID)"));
			par.intType = 0; par.strPar1 = "102"; par.strPar2 = "-1";
			Assert.Equal(1, db.Main.UpdateUserRecommederInf(par));
			par.strPar2 = "x";
			Assert.Equal(1, db.Main.UpdateUserRecommederInf(par));
			par.strPar2 = "101";
			Assert.Equal(0, db.Main.UpdateUserRecommederInf(par));
			Assert.Equal(2, db.Main.getRecommenderTotalInf(new DSStructon.clsMain.stRecommenderSearchParamter { SearchType = 2, UserID = 101 }).Length);
			Assert.Equal(db.Scalar("SELECT COUNT(*) FROM DS_UserInf WHERE RecommenderID = 0"), (long)db.Main.getRecommenderTotalInf(new DSStructon.clsMain.stRecommenderSearchParamter { SearchType = 2, UserID = 0 }).Length);
		}
	}
}
