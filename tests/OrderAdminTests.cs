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
			web.SignInAdmin();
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
		public void AdminPrintsAPickingListFromTheOrderTemplate()
		{
			var web = Admin("Supplier/PreparinggoodsManage.aspx?OrderID=" + Shipped);
			NoPlaceholderLeft(web.Html);
			foreach (string text in new[] { Shipped, "赵小姐", "北京市 海淀区", "FH20261202001",
				"<tr><td>P0001</td><td>华星智能手机 X1128G 黑色(颜色:黑色)</td>", "<tr><td>P0002</td>" })
				Assert.Contains(text, web.Html);
			Scalar("UPDATE DS_OrderForm SET Remark = '<b>gift</b>' WHERE OFID = '20261203150000002'");
			web.Get("/Supplier/PreparinggoodsManage.aspx?OrderID=20261203150000002");	//not shipped: the consignment items stay empty
			NoPlaceholderLeft(web.Html);
			Assert.Contains("&lt;b&gt;gift&lt;/b&gt;", web.Html);	//the shopper's remark stays text
			web.Get("/Supplier/PreparinggoodsManage.aspx?OrderID=none");
			Assert.Contains(UserSite.Text("TextParameterError"), web.Html);
		}

		[Fact]
		public void AQrCodeImageCarriesItsTextAndADynamicCodeGoesToItsCurrentAddress()
		{
			using (var client = new WebClient())
			using (var qr = new Bitmap(new MemoryStream(client.DownloadData(site.BaseUrl + "QRCode.aspx?Text=" + Uri.EscapeDataString(site.BaseUrl + "DynamichQR.aspx?QRID=1")))))
				Assert.Equal(site.BaseUrl + "DynamichQR.aspx?QRID=1", new ZXing.BarcodeReader().Decode(qr).Text);
			Scalar("UPDATE DS_DynamichQR SET LinkUrl = '/ListDetails.aspx?ListType=hot' WHERE QRID = 1");
			var web = site.NewSession();
			web.Get("DynamichQR.aspx?QRID=1");
			Assert.EndsWith("/ListDetails.aspx?ListType=hot", web.Url);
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
