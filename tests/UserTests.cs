using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>What the site tests share: names of posted controls, language text, the site's database.</summary>
	static class UserSite
	{
		//the full name (ctl04$…$id) of the input or select whose id ends the name
		public static string Name(string html, string id)
		{
			Match m = Regex.Match(html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
			Assert.True(m.Success, "no control " + id);
			return m.Groups[1].Value;
		}

		public static string Text(string key)
		{
			var doc = new XmlDocument();
			doc.Load(Path.Combine(SiteFixture.Root, "001_BririRa", "web", "Languages", "zh-CN", "Resources.xml"));
			return doc.SelectSingleNode("/root/data[@name='" + key + "']/value").InnerText;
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
	}

	public class UserTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public UserTests(SiteFixture site)
		{
			this.site = site;
			//the first commit's sign-in stops at its hidden literals, so a page of the test's own puts the shopper into
			//Session["UserInf"] and hosts the module control, as the user centre would
			File.WriteAllText(Path.Combine(site.SiteDir, "UserModuleTest.aspx"), "<%@ Page Language=\"C#\" %>\n"
				+ "<%@ Register TagPrefix=\"uc1\" TagName=\"Main\" Src=\"TP1/UserReShipApply.ascx\" %>\n"
				+ "<script runat=\"server\">protected void Page_Init(object s, EventArgs e) { DSLibrary.clsMain m = new DSLibrary.clsMain(); "
				+ "m.Connection = Application[\"ConnectionString\"].ToString(); Session[\"UserInf\"] = m.GetUserInf(new DSStructon.clsMain.stInParamter { strPar1 = Request[\"user\"] }); }</script>\n"
				+ "<html><body><form id=\"Form1\" runat=\"server\"><uc1:Main id=\"Main1\" runat=\"server\" /></form></body></html>");
		}

		[Fact]
		public void AShopperRegistersAndATakenNameIsRefused()
		{
			var web = site.NewSession();
			string html = web.Get("UserReg.aspx");
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtUserName"), "zhangsan" }, { UserSite.Name(html, "txtPassWord"), "secret1" },
				{ UserSite.Name(html, "txtSurePass"), "secret1" }, { UserSite.Name(html, "txtEmail"), "zhangsan@example.com" }, { UserSite.Name(html, "txtTrueName"), "张三" } },
				UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("RegSucceedMsg"), web.Html);
			Assert.Equal("E52D98C459819A11775936D8DFBB7929", UserSite.Scalar(site, "SELECT PassWord FROM DS_UserInf WHERE UserName = 'zhangsan'"));

			html = web.Get("UserReg.aspx");
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "txtUserName"), "zhangsan" }, { UserSite.Name(html, "txtPassWord"), "x1" },
				{ UserSite.Name(html, "txtSurePass"), "x1" }, { UserSite.Name(html, "txtEmail"), "other@example.com" } }, UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("RegUserNameRepeat"), web.Html);
			Assert.Equal("zhangsan@example.com", UserSite.Scalar(site, "SELECT Email FROM DS_UserInf WHERE UserName = 'zhangsan'"));
		}

		[Fact]
		public void AShopperAppliesToReturnADeliveredOrderOnly()
		{
			UserSite.AddUser(site, "zhouba", "pw", "zhouba@example.com");
			long userID = (long)UserSite.Scalar(site, "SELECT UserID FROM DS_UserInf WHERE UserName = 'zhouba'");
			UserSite.Scalar(site, "INSERT INTO DS_OrderForm (OFID, OFTime, UserID, InUserName, InAddress, InTel, OFGoodsMoney, OFMoneySum, OFSConsigment) VALUES "
				+ "('20260101120000001', '2026-01-01 12:00:00', @p0, '周八', '南京市一号', '025-1234', 398, 408, 1), ('20260102120000001', '2026-01-02 12:00:00', @p0, '周八', '南京市一号', '025-1234', 99, 109, 0)", userID);
			UserSite.Scalar(site, "INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, Price, Amount) VALUES ('20260101120000001', 2, '华星蓝牙耳机', 'P0002', 199, 2)");
			var web = site.NewSession();
			string html = web.Get("UserModuleTest.aspx?user=zhouba");
			Assert.Contains("value=\"20260101120000001\"", html);
			Assert.DoesNotContain("value=\"20260102120000001\"", html);
			web.PostBack(new Dictionary<string, string> { { UserSite.Name(html, "drlOFID"), "20260101120000001" }, { UserSite.Name(html, "txtApplyRemark"), "耳机无声" } },
				UserSite.Name(html, "btSubmit"));
			Assert.Contains(UserSite.Text("UserReshipTextApplySuccessMsg"), web.Html);
			string reShipNum = (string)UserSite.Scalar(site, "SELECT ReShipNum FROM DS_OFReShip WHERE OFID = '20260101120000001' AND UserID = @p0 AND ReShipState = 0", userID);
			Assert.Equal(2L, UserSite.Scalar(site, "SELECT ReShipAmount FROM DS_OFReShipItem WHERE ReShipNum = @p0", reShipNum));
			Assert.Equal("耳机无声", UserSite.Scalar(site, "SELECT ApplyRemark FROM DS_OFReShip WHERE ReShipNum = @p0", reShipNum));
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
				var saved = db.Main.getAllUserInceptInf(p)[0];
				Assert.Equal("二号", saved.strAddress);
				saved.strHandset = "13900000000";
				Assert.Equal(0, db.Main.UpdateUserInceptInf(p, saved));
				Assert.Equal("13900000000", db.Scalar("SELECT Handset FROM DS_UserInceptInf WHERE InceptID = " + saved.InceptID));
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
