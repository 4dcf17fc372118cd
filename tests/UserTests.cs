using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>What the user tests share: names of posted controls, language text, the captcha, the site's database.</summary>
	static class UserSite
	{
		//the full name (ctl04$…$id) of the input or select whose id ends the name
		public static string Name(string html, string id)
		{
			Match m = Regex.Match(html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
			Assert.True(m.Success, "no control " + id);
			return m.Groups[1].Value;
		}

		//the event target of a link button (it posts through __doPostBack and has no name)
		public static string Target(string html, string id)
		{
			Match m = Regex.Match(html, "__doPostBack\\((?:&#39;|')([^'&]*\\$" + Regex.Escape(id) + ")(?:&#39;|')");
			Assert.True(m.Success, "no link button " + id);
			return m.Groups[1].Value;
		}

		public static string Text(string key)
		{
			var doc = new XmlDocument();
			doc.Load(Path.Combine(SiteFixture.Root, "001_BririRa", "web", "Languages", "zh-CN", "Resources.xml"));
			return doc.SelectSingleNode("/root/data[@name='" + key + "']/value").InnerText;
		}

		//reads the captcha that GetVerifyCode.aspx draws for this session: each digit cell against the same font's digits
		public static string Captcha(WebSession web)
		{
			var req = (HttpWebRequest)WebRequest.Create(web.BaseUrl + "GetVerifyCode.aspx");
			req.CookieContainer = web.Cookies;
			Bitmap image;
			using (var resp = req.GetResponse())
			using (var ms = new MemoryStream())
			{
				resp.GetResponseStream().CopyTo(ms);
				ms.Position = 0;
				image = new Bitmap(ms);
			}
			var code = new StringBuilder();
			for (int i = 0; i < 4; i++)
			{
				int best = -1;
				long bestDiff = long.MaxValue;
				for (int d = 0; d < 10; d++)
				{
					using (var t = new Bitmap(60, 22))
					using (var g = Graphics.FromImage(t))
					using (var font = new Font(FontFamily.GenericMonospace, 12, FontStyle.Bold))
					{
						g.Clear(Color.White);
						g.DrawString(d.ToString(), font, Brushes.DarkBlue, 4 + i * 13, 2);
						long diff = 0;
						for (int x = 4 + i * 13; x < 4 + i * 13 + 13 && x < 60; x++)
							for (int y = 0; y < 22; y++)
								diff += Math.Abs(t.GetPixel(x, y).R - image.GetPixel(x, y).R) + Math.Abs(t.GetPixel(x, y).B - image.GetPixel(x, y).B);
						if (diff < bestDiff) { bestDiff = diff; best = d; }
					}
				}
				code.Append(best);
			}
			return code.ToString();
		}

		public static object Scalar(SiteFixture site, string sql, params object[] args)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con))
				{
					for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
					object o = cmd.ExecuteScalar();
					return o == DBNull.Value ? null : o;
				}
			}
		}

		//a shopper in the database (password MD5 upper-case hex, as the shop stores it)
		public static void AddUser(SiteFixture site, string name, string password, string email)
		{
			string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("X2")));
			Scalar(site, "INSERT INTO DS_UserInf (UserName, PassWord, Email, TrueName, GradeID, ShoppingCar, BrowseHis) VALUES (@p0, @p1, @p2, '王五', 1, '', '')", name, md5, email);
		}

		//the remembered sign-in: the cookie DSUser (UName, UPass = MD5 of the password) that the sign-in writes
		public static WebSession Remembered(SiteFixture site, string name, string password)
		{
			var web = site.NewSession();
			string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
			web.Cookies.Add(new Cookie("DSUser", "uId=0&UName=" + name + "&UPass=" + md5, "/", "127.0.0.1"));
			return web;
		}

		public static void SignIn(WebSession web, string name, string password)
		{
			string html = web.Get("Login.aspx");
			string code = Captcha(web);
			web.PostBack(new Dictionary<string, string> { { Name(html, "txtLoginName"), name }, { Name(html, "txtLoginPass"), password },
				{ Name(html, "txtVerifyCode"), code } }, Name(html, "btSure"));
		}
	}

	public class UserTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public UserTests(SiteFixture site)
		{
			this.site = site;
			//the jobs behind the user centre's licence check run in a page that hosts the module control, as the user centre would
			File.WriteAllText(Path.Combine(site.SiteDir, "UserModuleTest.aspx"), "<%@ Page Language=\"C#\" AutoEventWireup=\"true\" Inherits=\"BririRa.UserHostPage\" %>\n"
				+ "<script runat=\"server\">protected override string MainControl { get { return Request.QueryString[\"ctl\"] + \".ascx\"; } }</script>\n"
				+ "<html><body><form id=\"Form1\" runat=\"server\"><asp:PlaceHolder id=\"PlaceHolder1\" runat=\"server\" /><asp:PlaceHolder id=\"PlaceHolder2\" runat=\"server\" />"
				+ "<asp:PlaceHolder id=\"PlaceHolder3\" runat=\"server\" /></form></body></html>");
		}

		[Fact]
		public void AShopperRegistersSignsInIsRefusedAWrongPasswordAndTheRememberedCookieSignsThemInAgain()
		{
			var web = site.NewSession();
			string html = web.Get("UserReg.aspx");
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtUserName"), "zhangsan" }, { UserSite.Name(html, "txtPassWord"), "secret1" },
				{ UserSite.Name(html, "txtSurePass"), "secret1" }, { UserSite.Name(html, "txtEmail"), "zhangsan@example.com" }, { UserSite.Name(html, "txtTrueName"), "张三" } },
				UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("RegSucceedMsg"), web.Html);
			Assert.Equal("E52D98C459819A11775936D8DFBB7929", UserSite.Scalar(site, "SELECT PassWord FROM DS_UserInf WHERE UserName = 'zhangsan'"));

			UserSite.SignIn(web, "zhangsan", "wrong");
			Assert.Contains("Login.aspx", web.Url);
			Assert.Contains(UserSite.Text("LoginAccountError"), web.Html);

			UserSite.SignIn(web, "zhangsan", "secret1");
			Assert.EndsWith("/UserCenter.aspx", web.Url);
			Assert.Equal(1L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_UserLoginLog WHERE UserName = 'zhangsan'"));

			var again = site.NewSession();
			Cookie remembered = web.Cookies.GetCookies(new Uri(site.BaseUrl))["DSUser"];
			Assert.Equal("zhangsan", Regex.Match(remembered.Value, "UName=([^&]*)").Groups[1].Value);
			again.Cookies.Add(new Cookie("DSUser", remembered.Value, "/", "127.0.0.1"));
			again.Get("UserCenter.aspx");
			Assert.EndsWith("/UserCenter.aspx", again.Url);

			var stranger = site.NewSession();
			stranger.Get("UserCenter.aspx");
			Assert.Contains("/Login.aspx", stranger.Url);
		}

		//the sign-in builds the saved cart though no product list was opened yet, and the home page sums it for the shopper
		[Fact]
		public void ASignedInShopperSeesTheSavedCartOnTheHomePage()
		{
			UserSite.AddUser(site, "cartuser", "secret1", "cartuser@example.com");
			UserSite.Scalar(site, "UPDATE DS_UserInf SET ShoppingCar = '1,1,0,|2,2,0,' WHERE UserName = 'cartuser'");
			var web = site.NewSession();
			UserSite.SignIn(web, "cartuser", "secret1");
			web.Get("Index.aspx");
			//1999 + 199 x 2, 普通会员
			Assert.Matches("lbShopping1\">3</span> 件，共 ￥<span id=\"[^\"]*lbShopping2\">2397.00</span> 元（普通会员）", web.Html);
		}

		[Fact]
		public void TheSignInRefusesAWrongCaptchaAndTheRegistrationATakenName()
		{
			UserSite.AddUser(site, "taken", "pw123456", "taken@example.com");
			var web = site.NewSession();
			string html = web.Get("Login.aspx");
			string code = UserSite.Captcha(web);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtLoginName"), "taken" }, { UserSite.Name(html, "txtLoginPass"), "pw123456" },
				{ UserSite.Name(html, "txtVerifyCode"), code == "0000" ? "1111" : "0000" } }, UserSite.Name(html, "btSure"));
			Assert.Contains(UserSite.Text("LoginVerifyCodeError"), web.Html);

			html = web.Get("UserReg.aspx");
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtUserName"), "taken" }, { UserSite.Name(html, "txtPassWord"), "x1" },
				{ UserSite.Name(html, "txtSurePass"), "x1" }, { UserSite.Name(html, "txtEmail"), "other@example.com" } }, UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("RegUserNameRepeat"), web.Html);
			Assert.Equal("taken@example.com", UserSite.Scalar(site, "SELECT Email FROM DS_UserInf WHERE UserName = 'taken'"));
		}

		[Fact]
		public void AShopperAsksForANewPasswordReceivesItByMailAndSignsInWithIt()
		{
			UserSite.AddUser(site, "lisi", "oldpass", "lisi@example.com");
			var web = site.NewSession();
			string html = web.Get("Login.aspx");
			html = web.PostBack(null, null, UserSite.Target(html, "lbtForget"));
			string code = UserSite.Captcha(web);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtFGUserName"), "lisi" }, { UserSite.Name(html, "txtFGVerifyCode"), code } },
				UserSite.Name(html, "btGetPass"));
			Assert.Contains(UserSite.Text("LoginSuccess"), web.Html);

			string mail = Directory.GetFiles(site.MailDir, "*.eml").Select(File.ReadAllText).Single(m => m.Contains("lisi@example.com"));
			string body = Regex.Split(mail, "\r?\n\r?\n", RegexOptions.None)[1];
			if (Regex.IsMatch(mail, "Content-Transfer-Encoding: base64", RegexOptions.IgnoreCase))
				body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", "")));
			string password = Regex.Match(body, "(\\d{6})").Groups[1].Value;
			Assert.Equal(6, password.Length);

			UserSite.SignIn(web, "lisi", "oldpass");
			Assert.Contains(UserSite.Text("LoginAccountError"), web.Html);
			UserSite.SignIn(web, "lisi", password);
			Assert.EndsWith("/UserCenter.aspx", web.Url);
		}

		[Fact]
		public void TheUserCentreAnswersNotLicensedForTheSignedInShopper()
		{
			UserSite.AddUser(site, "wangwu", "pw", "wangwu@example.com");
			var web = UserSite.Remembered(site, "wangwu", "pw");
			string html = web.Get("UserCenter.aspx?module=editinf");
			Assert.EndsWith("/UserCenter.aspx?module=editinf", web.Url);
			Assert.Equal(UserSite.Text("LossAccreditMsg"), html.Trim());
		}

		[Fact]
		public void BehindTheLicenceCheckAShopperEditsTheirDetailsAndAMalformedEmailIsRefused()
		{
			UserSite.AddUser(site, "zhaoliu", "pw", "zhaoliu@example.com");
			var web = UserSite.Remembered(site, "zhaoliu", "pw");
			web.Get("UserCenter.aspx");
			string html = web.Get("UserModuleTest.aspx?ctl=UserEditInf");
			Assert.Contains("value=\"zhaoliu@example.com\"", html);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtTrueName"), "赵六" }, { UserSite.Name(html, "txtEmail"), "liu@example.com" },
				{ UserSite.Name(html, "txtTel"), "010-66668888" }, { UserSite.Name(html, "txtCity"), "天津" } }, UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("TextUpdateSucceedMsg"), web.Html);
			Assert.Equal("liu@example.com|赵六|010-66668888|天津", UserSite.Scalar(site, "SELECT Email || '|' || TrueName || '|' || Tel || '|' || City FROM DS_UserInf WHERE UserName = 'zhaoliu'"));

			html = web.Html;
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtEmail"), "liu'x@@example" } }, UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("MsgEmailCharLawlessAgainInput"), web.Html);
			Assert.Equal("liu@example.com", UserSite.Scalar(site, "SELECT Email FROM DS_UserInf WHERE UserName = 'zhaoliu'"));
		}

		[Fact]
		public void BehindTheLicenceCheckAShopperAddsEditsAndDeletesDeliveryAddresses()
		{
			UserSite.AddUser(site, "sunqi", "pw", "sunqi@example.com");
			var web = UserSite.Remembered(site, "sunqi", "pw");
			web.Get("UserCenter.aspx");
			string html = web.Get("UserModuleTest.aspx?ctl=UserInceptInf");
			foreach (string address in new[] { "北京市东城区一号", "上海市黄浦区二号" })
			{
				html = web.PostBack(null, null, UserSite.Target(html, "lbtAddNew"));
				html = web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtTrueName"), "孙七" }, { UserSite.Name(html, "txtAddress"), address },
					{ UserSite.Name(html, "txtPostCode"), "100010" }, { UserSite.Name(html, "txtTel"), "13900000000" } }, UserSite.Name(html, "btSubmit"));
				Assert.Contains(address, html);
			}
			long userID = (long)UserSite.Scalar(site, "SELECT UserID FROM DS_UserInf WHERE UserName = 'sunqi'");
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_UserInceptInf WHERE UserID = " + userID));

			html = web.PostBack(null, Regex.Match(html, "name=\"([^\"]*\\$btEdit)\"").Groups[1].Value);
			Assert.Contains("value=\"北京市东城区一号\"", html);
			html = web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtAddress"), "北京市西城区三号" } }, UserSite.Name(html, "btSave"));
			Assert.Contains(UserSite.Text("TextUpdateSucceedMsg"), html);
			Assert.Equal("北京市西城区三号,上海市黄浦区二号", UserSite.Scalar(site, "SELECT group_concat(Address) FROM (SELECT Address FROM DS_UserInceptInf WHERE UserID = " + userID + " ORDER BY InceptID)"));

			html = web.Get("UserModuleTest.aspx?ctl=UserInceptInf");
			html = web.PostBack(null, Regex.Match(html, "name=\"([^\"]*\\$btDelete)\"").Groups[1].Value);
			Assert.Equal("上海市黄浦区二号", UserSite.Scalar(site, "SELECT group_concat(Address) FROM DS_UserInceptInf WHERE UserID = " + userID));
			Assert.DoesNotContain("北京市西城区三号", html);
			html = web.PostBack(null, Regex.Match(html, "name=\"([^\"]*\\$btDelete)\"").Groups[1].Value);
			Assert.Equal(0L, UserSite.Scalar(site, "SELECT COUNT(*) FROM DS_UserInceptInf WHERE UserID = " + userID));
			Assert.DoesNotContain("上海市黄浦区二号", html);
		}

		[Fact]
		public void BehindTheLicenceCheckAShopperAppliesToReturnADeliveredOrderAndFindsTheApplicationInTheList()
		{
			UserSite.AddUser(site, "zhouba", "pw", "zhouba@example.com");
			long userID = (long)UserSite.Scalar(site, "SELECT UserID FROM DS_UserInf WHERE UserName = 'zhouba'");
			UserSite.Scalar(site, "INSERT INTO DS_OrderForm (OFID, OFTime, UserID, InUserName, InAddress, InTel, OFGoodsMoney, OFMoneySum, OFSConsigment) VALUES "
				+ "('20260101120000001', '2026-01-01 12:00:00', @p0, '周八', '南京市一号', '025-1234', 398, 408, 1), ('20260102120000001', '2026-01-02 12:00:00', @p0, '周八', '南京市一号', '025-1234', 99, 109, 0)", userID);
			UserSite.Scalar(site, "INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, Price, Amount) VALUES ('20260101120000001', 2, '华星蓝牙耳机', 'P0002', 199, 2)");
			var web = UserSite.Remembered(site, "zhouba", "pw");
			web.Get("UserCenter.aspx");

			string html = web.Get("UserModuleTest.aspx?ctl=UserReShipApply");
			Assert.Contains("value=\"20260101120000001\"", html);
			Assert.DoesNotContain("value=\"20260102120000001\"", html);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "drlOFID"), "20260101120000001" }, { UserSite.Name(html, "txtApplyRemark"), "耳机无声" } },
				UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("UserReshipTextApplySuccessMsg"), web.Html);
			string reShipNum = (string)UserSite.Scalar(site, "SELECT ReShipNum FROM DS_OFReShip WHERE OFID = '20260101120000001' AND UserID = @p0 AND ReShipState = 0", userID);
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT ReShipAmount FROM DS_OFReShipItem WHERE ReShipNum = @p0", reShipNum));

			html = web.Get("UserModuleTest.aspx?ctl=UserReShipApplyList");
			Assert.Contains(reShipNum, html);
			Assert.Contains("20260101120000001", html);
			Assert.Contains("398.00", html);
			html = web.PostBack(null, Regex.Match(html, "name=\"([^\"]*\\$btViewInf)\"").Groups[1].Value);
			Assert.Contains("耳机无声", html);
			Assert.Contains("华星蓝牙耳机", html);
		}

		[Fact]
		public void BehindTheLicenceCheckAReturnSearchThatFindsNothingEmptiesTheList()
		{
			UserSite.AddUser(site, "wujiu", "pw", "wujiu@example.com");
			UserSite.Scalar(site, "INSERT INTO DS_OFReShip (ReShipNum, OFID, UserID, InUserName, ReShipTime, ReShipState) "
				+ "SELECT 'R20260001', '20260103120000001', UserID, '吴九', '2026-01-03 12:00:00', 0 FROM DS_UserInf WHERE UserName = 'wujiu'");
			var web = UserSite.Remembered(site, "wujiu", "pw");
			web.Get("UserCenter.aspx");
			string html = web.Get("UserModuleTest.aspx?ctl=UserReShipApplyList");
			Assert.Contains("R20260001", html);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtFindKey"), "NOSUCH" } }, UserSite.Name(html, "btSure"));
			Assert.DoesNotContain("R20260001", web.Html);
		}
	}

	public class UserRuleTests
	{
		[Fact]
		public void AddressesRefuseARepeatAndKeepOneDefault()
		{
			using (var db = new ScratchDatabase())
			{
				var a = new DSStructon.clsMain.stUserInceptInf { UserID = 7, strTrueName = "甲", strAddress = "一号", IsDefault = 1 };
				var p = new DSStructon.clsMain.stInParamter();
				Assert.Equal(0, db.Main.SaveUserInceptInf(p, a));
				Assert.Equal(2, db.Main.SaveUserInceptInf(p, a));
				a.strAddress = "二号";
				Assert.Equal(0, db.Main.SaveUserInceptInf(p, a));
				Assert.Equal("二号", db.Scalar("SELECT Address FROM DS_UserInceptInf WHERE IsDefault = 1"));
				p.strPar1 = "7";
				Assert.Equal("二号", db.Main.getAllUserInceptInf(p)[0].strAddress);
				a.InceptID = 99;
				Assert.Equal(1, db.Main.UpdateUserInceptInf(p, a));
			}
		}

		[Fact]
		public void TheReturnSearchKeepsToTheShopperStateAndDates()
		{
			using (var db = new ScratchDatabase())
			{
				db.Scalar("INSERT INTO DS_OFReShip (ReShipNum, OFID, UserID, InUserName, ReShipTime, ReShipState) VALUES ('R1', 'O1', 5, '甲', '2026-03-01 10:00:00', 0), "
					+ "('R2', 'O2', 5, '甲', '2026-03-05 10:00:00', 3), ('R3', 'O3', 6, '乙', '2026-03-05 11:00:00', 0)");
				var s = new DSStructon.clsMain.stOFConsignSearchParamter { SearchType = 1, intUserID = 5, intTemp = -1, strStartDate = "", strEndDate = "" };
				Assert.Equal(new[] { "R2", "R1" }, db.Main.SearchAllOFReShipInf(s).Select(r => r.ReShipNum));
				s.intTemp = 0;
				Assert.Equal(new[] { "R1" }, db.Main.SearchAllOFReShipInf(s).Select(r => r.ReShipNum));
				s.intTemp = -1; s.strStartDate = "2026-03-02"; s.strEndDate = "2026-03-05";
				Assert.Equal(new[] { "R2" }, db.Main.SearchAllOFReShipInf(s).Select(r => r.ReShipNum));
				s.strStartDate = ""; s.strEndDate = ""; s.KeyType = 1; s.SearchKey = "O3";
				Assert.Null(db.Main.SearchAllOFReShipInf(s));
				Assert.Equal(1, db.Main.UpdateOFReShipInf(new DSStructon.clsMain.stOFReShip { ReShipNum = "R9", ReShipState = 2 }, new DSStructon.clsMain.stInParamter()));
			}
		}

		[Fact]
		public void AMissingMailTemplateIsNotSentAndAnUnreachableServerFails()
		{
			using (var db = new ScratchDatabase())
			{
				Assert.Equal(1, db.Main.getSelSysEMail("shop@example.com", 77).IsAuto);
				Assert.Equal("shop@example.com", db.Main.getSelSysEMail("shop@example.com", 3).RecipientsEmail);
				var port = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
				port.Start();
				int free = ((IPEndPoint)port.LocalEndpoint).Port;
				port.Stop();
				Assert.Equal(1, db.Main.SendEmail(new DSStructon.clsMain.stEmail { strFrom = "a@example.com", strTo = "b@example.com", SMTPServer = "127.0.0.1", MailPort = free }));
				Assert.Equal(2, db.Main.SaveUserInf(new DSStructon.clsMain.stUserInf { strUserName = "x", strPassWord = "P" }) == 0
					? db.Main.SaveUserInf(new DSStructon.clsMain.stUserInf { strUserName = "x", strPassWord = "Q" }) : -1);
			}
		}
	}
}
