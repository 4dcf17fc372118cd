using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>
	/// DSDataDistribution.asmx, called as a partner shop calls it: SOAP 1.1 or HTTP POST, with keys computed from the
	/// shop's LinkKey and the user or file name.
	/// </summary>
	public class DataDistributionTests : IClassFixture<SiteFixture>
	{
		const string LinkKey = "partner-secret";
		const string AdminPass = "7FEF6171469E80D32C0559F88B377245";
		static readonly XNamespace Tempuri = "http://tempuri.org/";
		readonly SiteFixture site;

		public DataDistributionTests(SiteFixture site)
		{
			this.site = site;
			Sql("UPDATE DS_ConfigInf SET LinkKey = '" + LinkKey + "'");
		}

		#region helpers
		void Sql(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) cmd.ExecuteNonQuery();
			}
		}

		//the product IDs a query of the shop's database gives, in ProductID order
		string[] Ids(string where)
		{
			var ids = new List<string>();
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand("SELECT ProductID FROM DS_ProductInf WHERE AddTime BETWEEN '2025-01-01' AND '2026-12-31 23:59:59' AND " + where + " ORDER BY ProductID", con))
				using (var r = cmd.ExecuteReader()) while (r.Read()) ids.Add(r[0].ToString());
			}
			return ids.ToArray();
		}

		static string Key(string name)
		{
			using (var md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(name + "|" + LinkKey)).Select(b => b.ToString("X2")));
		}

		//a download user; brand/class "0" = all
		void DownUser(string name, string brand = "0", string klass = "0", string domain = "shop.example.com", string window1 = null, string window2 = null)
		{
			Func<string, int, string> t = (w, i) => w == null ? "NULL" : "'2000-01-01 " + w.Split('-')[i] + "'";
			Sql("DELETE FROM DS_DataDownUser WHERE UserName = '" + name + "'");
			Sql("INSERT INTO DS_DataDownUser (UserName, DomainName, DownBrand, DownClass, DownMarketPrice, DownMemberPrice, DownVIPPrice, "
				+ "DownStartTime1, DownEndTime1, DownStartTime2, DownEndTime2) VALUES ('" + name + "', '" + domain + "', '" + brand + "', '" + klass
				+ "', 1, 1, 0, " + t(window1, 0) + ", " + t(window1, 1) + ", " + t(window2, 0) + ", " + t(window2, 1) + ")");
		}

		string Post(string method, params string[] nameValues)
		{
			var form = new List<KeyValuePair<string, string>>();
			for (int i = 0; i < nameValues.Length; i += 2) form.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
			using (var http = new HttpClient { Timeout = TimeSpan.FromMinutes(2) })
				return http.PostAsync(site.BaseUrl + "DSDataDistribution.asmx/" + method, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
		}

		string Soap(string method, params string[] nameValues)
		{
			var body = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
				+ method + " xmlns=\"http://tempuri.org/\">");
			for (int i = 0; i < nameValues.Length; i += 2) body.Append("<" + nameValues[i] + ">" + System.Security.SecurityElement.Escape(nameValues[i + 1]) + "</" + nameValues[i] + ">");
			body.Append("</" + method + "></soap:Body></soap:Envelope>");
			var content = new StringContent(body.ToString(), Encoding.UTF8, "text/xml");
			content.Headers.Add("SOAPAction", "\"http://tempuri.org/" + method + "\"");
			using (var http = new HttpClient { Timeout = TimeSpan.FromMinutes(2) })
				return http.PostAsync(site.BaseUrl + "DSDataDistribution.asmx", content).Result.Content.ReadAsStringAsync().Result;
		}

		//the rows (Table1) of a returned DataSet, column name → text
		static List<Dictionary<string, string>> Rows(string xml)
		{
			return XDocument.Parse(xml).Descendants("Table1").Where(e => e.Parent.Name.LocalName == "NewDataSet")
				.Select(e => e.Elements().ToDictionary(c => c.Name.LocalName, c => c.Value)).ToList();
		}

		static string Value(string xml) { return XDocument.Parse(xml).Root.Value; }

		string[] Partner(string name, params string[] more)
		{
			return new[] { "strUser", name, "strKey", Key(name), "strDomain", "shop.example.com" }.Concat(more).ToArray();
		}
		#endregion

		[Fact]
		public void CheckDownUserLetsInTheRightKeyFromAListedDomainOnly()
		{
			DownUser("check");
			Assert.Contains("<CheckDownUserResult>true</CheckDownUserResult>", Soap("CheckDownUser", Partner("check")));
			Assert.Equal("false", Value(Post("CheckDownUser", "strUser", "check", "strKey", Key("other"), "strDomain", "shop.example.com")));
			Assert.Equal("false", Value(Post("CheckDownUser", "strUser", "check", "strKey", Key("check"), "strDomain", "evil.example.com")));
			Assert.Equal("false", Value(Post("CheckDownUser", "strUser", "nobody", "strKey", Key("nobody"), "strDomain", "shop.example.com")));
		}

		[Fact]
		public void CheckDownUserKeepsToTheTimeWindows()
		{
			string outside = DateTime.Now.Hour < 12 ? "13:00:00-14:00:00" : "01:00:00-02:00:00";
			DownUser("late", window1: outside);
			Assert.Equal("false", Value(Post("CheckDownUser", Partner("late"))));
			DownUser("second", window1: outside, window2: "00:00:00-23:59:59");
			Assert.Equal("true", Value(Post("CheckDownUser", Partner("second"))));
			DownUser("both", window1: outside, window2: outside);
			Assert.Equal("false", Value(Post("CheckDownUser", Partner("both"))));
		}

		[Fact]
		public void ProductListIsPagedWithinTheDatesAndMasksHiddenPrices()
		{
			DownUser("lister");
			var page = Rows(Post("getDownProductList", Partner("lister", "strAddTime", "2025-01-01", "strEndTime", "2026-12-31", "intCurPageNum", "1", "intPageSize", "2")));
			Assert.Equal(Ids("1").Skip(2).Take(2), page.Select(r => r["ProductID"]));
			var pot = page.Single(r => r["ProductID"] == "3");
			Assert.Equal(new[] { "青禾电饭煲", "家用电器", "青禾", "399", "0" }, new[] { pot["ProductName"], pot["ProductClass"], pot["ProductBrand"], pot["flPrice"], pot["flVIPPrice"] });
			Assert.Equal(Ids("1").Length, Rows(Post("getDownProductList", Partner("lister", "strAddTime", "2025-01-01", "strEndTime", "2026-12-31", "intCurPageNum", "0", "intPageSize", "0"))).Count);
			//no product in the range: an empty answer, not a fault
			string none = Post("getDownProductList", Partner("lister", "strAddTime", "2001-01-01", "strEndTime", "2001-12-31", "intCurPageNum", "0", "intPageSize", "0"));
			Assert.StartsWith("<?xml", none);
			Assert.Empty(Rows(none));
		}

		[Fact]
		public void ProductsBrandsAndClassesStayWithinThePartnersLimits()
		{
			DownUser("brand1", brand: "1");
			var products = Rows(Post("getDownProductList", Partner("brand1", "strAddTime", "2025-01-01", "strEndTime", "2026-12-31", "intCurPageNum", "0", "intPageSize", "0")));
			Assert.Equal(Ids("BrandID = 1"), products.Select(r => r["ProductID"]));
			Assert.Equal(new[] { "华星" }, Rows(Soap("getDownBrandList", Partner("brand1"))).Select(r => r["BrandName"]));
			Assert.Equal("华星智能手机 X1", Rows(Post("getProductInf", Partner("brand1", "intID", "1")))[0]["ProductName"]);
			Assert.Empty(Rows(Post("getProductInf", Partner("brand1", "intID", "3"))));

			DownUser("class3", klass: "3");
			Assert.Equal(new[] { "图书音像" }, Rows(Post("getDownClassList", Partner("class3"))).Select(r => r["ClassName"]));
			Assert.Equal(Ids("ClassID = 3"), Rows(Post("getDownProductList", Partner("class3", "strAddTime", "2025-01-01", "strEndTime", "2026-12-31", "intCurPageNum", "0", "intPageSize", "0"))).Select(r => r["ProductID"]));
			Assert.Empty(Rows(Post("getProductInf", Partner("class3", "intID", "1"))));

			DownUser("none", brand: "", klass: "");
			Assert.Empty(Rows(Post("getProductInf", Partner("none", "intID", "1"))));
			Assert.Empty(Rows(Post("getDownBrandList", "strUser", "none", "strKey", "wrong", "strDomain", "shop.example.com")));
		}

		[Fact]
		public void GetImageReturnsTheFileForItsKeyOnly()
		{
			string dir = Path.Combine(site.SiteDir, "images", "product");
			Directory.CreateDirectory(dir);
			byte[] picture = Encoding.ASCII.GetBytes("GIF89a partner picture");
			File.WriteAllBytes(Path.Combine(dir, "dd1.gif"), picture);
			string got = Soap("GetImage", "strKey", Key("images/product/dd1.gif"), "requestFileName", "images/product/dd1.gif");
			Assert.Equal(picture, Convert.FromBase64String(XDocument.Parse(got).Descendants(Tempuri + "GetImageResult").Single().Value));
			Assert.Equal("", Value(Post("GetImage", "strKey", Key("images/product/other.gif"), "requestFileName", "images/product/dd1.gif")));
		}

		[Fact]
		public void OrdersGoToAnAdminWithPurview205Only()
		{
			Sql("DELETE FROM DS_OrderForm WHERE OFID = 'DD0001'; DELETE FROM DS_OrderFormItem WHERE OFID = 'DD0001'; DELETE FROM DS_AdminInf WHERE AdminName IN ('clerk', 'guest');"
				+ "INSERT INTO DS_OrderForm (OFID, OFTime, TrueName, OFPayMode, OFSendMode, OFMoneySum, InUserName, InHandset, InAddress, OFSSure, OFSConsigment) VALUES "
				+ "('DD0001', datetime('now', 'localtime'), '李四', '银行汇款', '普通快递', 2198, '王五', '13900000000', '北京市海淀区中关村1号', 1, 1);"
				+ "INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductNumber, Speciality, Amount) VALUES ('DD0001', 1, 'P0001', '颜色:黑色;容量:128G', 1), ('DD0001', 2, 'P0002', '颜色:白色', 2);"
				+ "INSERT INTO DS_AdminInf (AdminName, PassWord, Purview, Grade) VALUES ('clerk', '" + AdminPass + "', '105,205', 0), ('guest', '" + AdminPass + "', '105', 0);");
			Assert.Contains("<CheckOrderManageUserResult>true</CheckOrderManageUserResult>", Soap("CheckOrderManageUser", "strUser", "clerk", "strPass", AdminPass, "strKey", Key("clerk")));

			var list = Rows(Post("getDownOrderFormList", "strUser", "clerk", "strPass", AdminPass, "strKey", Key("clerk"), "strDomain", "",
				"strStartTime", "", "strEndTime", "", "intCurPageNum", "0", "intPageSize", "0"));
			var order = list.Single(r => r["OFID"] == "DD0001");
			Assert.Equal("2198.00", order["OFMoneySum"]);
			Assert.Equal("商家已发货(未收款)", order["OFState"]);

			var lines = Rows(Post("getDownOrderFormInf", "strUser", "clerk", "strPass", AdminPass, "strKey", Key("clerk"), "strOFID", "DD0001"));
			Assert.Equal(new[] { "P0001", "P0002" }, lines.Select(r => r["ProductNumber"]));
			Assert.Equal(new[] { "黑色", "128G", "2", "北京" }, new[] { lines[0]["ProductAttr1"], lines[0]["ProductAttr2"], lines[1]["OFAmount"], lines[0]["InArea1"] });

			Assert.Equal("false", Value(Post("CheckOrderManageUser", "strUser", "guest", "strPass", AdminPass, "strKey", Key("guest"))));
			Assert.Empty(Rows(Post("getDownOrderFormInf", "strUser", "guest", "strPass", AdminPass, "strKey", Key("guest"), "strOFID", "DD0001")));
			Assert.Empty(Rows(Post("getDownOrderFormList", "strUser", "clerk", "strPass", "wrong", "strKey", Key("clerk"), "strDomain", "",
				"strStartTime", "", "strEndTime", "", "intCurPageNum", "0", "intPageSize", "0")));
		}
	}

	public class DataDistributionKeyTests
	{
		[Fact]
		public void KeysFollowTheStoredLinkKeyAndTheName()
		{
			using (var db = new ScratchDatabase())
			{
				db.Scalar("UPDATE DS_ConfigInf SET LinkKey = 'one'");
				string partner = db.Main.getDataDistributionKey("partner");
				Assert.NotEqual(partner, db.Main.getDataDistributionKey("admin"));
				Assert.Equal(db.Main.getDataDistributionImageKey("images/a.jpg"), db.Main.getDataDistributionImageKey("IMAGES/A.JPG"));
				db.Scalar("UPDATE DS_ConfigInf SET LinkKey = 'two'");
				Assert.NotEqual(partner, db.Main.getDataDistributionKey("partner"));
			}
		}
	}
}
