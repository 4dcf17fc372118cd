using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin: rule-based shipping methods and charge rules (SendRulesManage), special prices, Excel export.</summary>
	public class ShippingAdminTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ShippingAdminTests(SiteFixture site) { this.site = site; }

		static readonly Dictionary<string, string> NewButton = new Dictionary<string, string> { { "btAddNew.x", "1" }, { "btAddNew.y", "1" } };

		object Scalar(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) { object o = cmd.ExecuteScalar(); return o == DBNull.Value ? null : o; }
			}
		}

		WebSession Admin(string page)
		{
			var web = site.NewSession();
			web.AdminCookie();
			web.Get("Admin/" + page);
			Assert.Equal(200, web.Status);
			return web;
		}

		static Dictionary<string, string> Rule(string start, string startCharge, string area)
		{
			return new Dictionary<string, string> { { "txtStartValue", start }, { "txtStartCharge", startCharge }, { "txtLadderValue", "1" },
				{ "txtLadderCharge", "5" }, { "txtEndValue", "20" }, { "txtEndCharge", "80" }, { area, "on" } };
		}

		//the grid row (naming prefix) that shows the text
		static string Row(WebSession web, string text)
		{
			int at = web.Html.IndexOf(text, StringComparison.Ordinal);
			Assert.True(at >= 0, text);
			return System.Text.RegularExpressions.Regex.Match(web.Html.Substring(at), "name=\"(dgList\\$ctl\\d+)\\$").Groups[1].Value;
		}

		//the posted form with a file field, as a browser sends an upload
		static void Upload(WebSession web, string button, string fileName, string csv)
		{
			var form = WebSession.FormValues(web.Html);
			form[button] = "x";
			string boundary = "----" + Guid.NewGuid().ToString("N");
			var body = new StringBuilder();
			foreach (var kv in form)
				body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
			body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"myfile\"; filename=\"" + fileName + "\"\r\nContent-Type: text/csv\r\n\r\n" + csv + "\r\n");
			body.Append("--" + boundary + "--\r\n");
			web.Send("POST", web.Url, body.ToString(), "multipart/form-data; boundary=" + boundary);
		}

		[Fact]
		public void AdminAddsEditsListsAndDeletesARuleBasedShippingMethod()
		{
			var web = Admin("SendRulesManage.aspx");
			web.PostBack(NewButton);
			web.PostBack(Rule("1", "10", "tvArea_cs_1"), "btLadderAddItem");
			web.PostBack(new Dictionary<string, string> { { "txtSendMode", "顺丰速运" }, { "txtMinWeight", "0.5" }, { "txtMaxWeight", "30" },
				{ "cblDepotPurview$1", "1" }, { "cblDepotPurview$2", "2" }, { "cblUserGrade$1", "2" }, { "txtContent", "次日达 <b> & 包邮" } }, "btSubmit");
			Assert.Contains("顺丰速运", web.Html);
			Assert.Contains("北京仓 广州仓", web.Html);
			long id = (long)Scalar("SELECT SendID FROM DS_SendMode WHERE SendMode = '顺丰速运'");
			Assert.Equal(",1,2,|2|0.5|30.0|2|次日达 <b> & 包邮", Scalar("SELECT DepotID || '|' || UserGrade || '|' || MinWeight || '|' || MaxWeight || '|' || ChargeMode || '|' || Explain FROM DS_SendMode WHERE SendID = " + id));
			Assert.Equal("0,1,|0|10.0", Scalar("SELECT AreaID || '|' || RulesType || '|' || StartCharge FROM DS_SendRules WHERE SendID = " + id));

			web.PostBack(null, Row(web, "顺丰速运") + "$btEdit");
			Assert.Contains("次日达 &lt;b&gt; &amp; 包邮</textarea>", web.Html);
			web.PostBack(new Dictionary<string, string> { { "txtSendMode", "顺丰特快" }, { "txtMaxWeight", "50" } }, "btSave");
			Assert.Contains("顺丰特快", web.Html);
			Assert.Equal("顺丰特快|50.0|次日达 <b> & 包邮|1", Scalar("SELECT SendMode || '|' || MaxWeight || '|' || Explain || '|' || (SELECT COUNT(*) FROM DS_SendRules WHERE SendID = " + id + ") FROM DS_SendMode WHERE SendID = " + id));

			string row = Row(web, "顺丰特快");
			web.PostBack(new Dictionary<string, string> { { row + "$txtNOrder", "9" } }, row + "$btUpdate");
			Assert.Equal("9", Scalar("SELECT \"Order\" FROM DS_SendMode WHERE SendID = " + id).ToString());

			web.PostBack(null, Row(web, "顺丰特快") + "$btDelete");
			Assert.DoesNotContain("顺丰特快", web.Html);
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM DS_SendMode WHERE SendID = " + id));
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM DS_SendRules WHERE SendID = " + id));
		}

		[Fact]
		public void AdminAddsChargeRulesOfEachTypeAndUploadsACsvLadder()
		{
			var web = Admin("SendRulesManage.aspx");
			web.PostBack(NewButton);
			web.PostBack(Rule("1", "10", "tvArea_cs_0"), "btLadderAddItem");
			var untick = new Dictionary<string, string> { { "rblRulesType", "1" } };
			web.Html = web.Html.Replace("name=\"tvArea_cs_0\" type=\"checkbox\" checked=\"checked\"", "name=\"tvArea_cs_0\" type=\"checkbox\"");
			web.PostBack(untick, null, "rblRulesType$1");
			web.PostBack(Rule("100", "8", "tvArea_cs_2"), "btLadderAddItem");
			web.PostBack(new Dictionary<string, string> { { "rblRulesType", "2" } }, null, "rblRulesType$2");
			web.PostBack(Rule("3", "6", "tvArea_cs_3"), "btLadderAddItem");
			Assert.Contains("value=\"所有地区\"", web.Html);
			Assert.Contains("value=\"广东省,上海市\"", web.Html);
			web.PostBack(new Dictionary<string, string> { { "txtSendMode", "分类计费" } }, "btSubmit");
			long id = (long)Scalar("SELECT SendID FROM DS_SendMode WHERE SendMode = '分类计费'");
			Assert.Equal("0:0,0,:10.0,1:0,5,:8.0,2:0,5,8,:6.0", Scalar("SELECT group_concat(RulesType || ':' || AreaID || ':' || StartCharge) FROM (SELECT * FROM DS_SendRules WHERE SendID = " + id + " ORDER BY RulesID)"));

			web.Get("/Admin/SendRulesManage.aspx");
			web.PostBack(NewButton);
			web.PostBack(new Dictionary<string, string> { { "rblRulesType", "3" } }, null, "rblRulesType$3");
			Upload(web, "btLadderAddItem2", "ladder.csv", "MinValue,MaxValue,LadderCharge\r\n0,1,8\r\n1,5,15\r\n5,20,30\r\n");
			string ladder = (string)Scalar("SELECT strID FROM DS_CarriageLadder ORDER BY LadderID DESC LIMIT 1");
			Assert.Equal(17, ladder.Length);
			Assert.Contains(">" + ladder + "<", web.Html);
			Assert.Equal("0.0-1.0:8.0,1.0-5.0:15.0,5.0-20.0:30.0", Scalar("SELECT group_concat(MinValue || '-' || MaxValue || ':' || LadderCharge) FROM DS_CarriageLadderItem WHERE strID = '" + ladder + "'"));

			Upload(web, "btLadderAddItem2", "bad.csv", "MinValue,MaxValue,LadderCharge\r\n0,1,8\r\n1,abc,15\r\n");
			Assert.Contains("CSV 文件格式不正确。", web.Html);
			Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(web.Html, "lbItemLadderID").Count);
			Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM DS_CarriageLadder"));

			web.PostBack(new Dictionary<string, string> { { "txtSendMode", "梯度计费" } }, "btSubmit2");
			Assert.Equal("3|" + ladder, Scalar("SELECT RulesType || '|' || LadderID FROM DS_SendRules WHERE SendID = (SELECT SendID FROM DS_SendMode WHERE SendMode = '梯度计费')"));
		}

		[Fact]
		public void AdminAddsEditsAndDeletesASpecialPrice()
		{
			var web = Admin("SpecialPriceManage.aspx");
			web.PostBack(NewButton);
			web.PostBack(new Dictionary<string, string> { { "txtKeyExist", "电饭" } }, "btFindExist");
			Assert.DoesNotContain("电热水壶", web.Html);
			web.PostBack(new Dictionary<string, string> { { "dlProductList", "3" }, { "txtPrice", "299" },
				{ "txtStartTime", "2026-01-01 00:00:00" }, { "txtEndTime", "2026-12-31 23:59:59" } }, "btSubmit");
			Assert.Contains("青禾电饭煲", web.Html);
			Assert.Equal("3|299.0|2026-01-01 00:00:00|2026-12-31 23:59:59", Scalar("SELECT ProductID || '|' || SpecialPrice || '|' || AddTime || '|' || EndTime FROM DS_SpecialPrice"));

			web.PostBack(null, "dgList$ctl02$btEdit");
			Assert.Contains("value=\"299.00\"", web.Html);
			web.PostBack(new Dictionary<string, string> { { "txtPrice", "279" }, { "txtEndTime", "2027-01-31 00:00:00" } }, "btSave");
			Assert.Equal("279.0|2027-01-31 00:00:00", Scalar("SELECT SpecialPrice || '|' || EndTime FROM DS_SpecialPrice"));
			web.PostBack(new Dictionary<string, string> { { "dgList$ctl02$txtItemPrice", "259" } }, "dgList$ctl02$btUpdate");
			Assert.Equal(259.0, Convert.ToDouble(Scalar("SELECT SpecialPrice FROM DS_SpecialPrice")));

			web.PostBack(null, "dgList$ctl02$btDelete");
			Assert.DoesNotContain("青禾电饭煲", web.Html);
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM DS_SpecialPrice"));
		}

		[Fact]
		public void AdminSavesClassesBrandsAndProductsToExcel()
		{
			var web = Admin("EDBIOManage.aspx");
			string appData = Path.GetDirectoryName(site.DataFile);
			var expected = new Dictionary<string, string[]> {
				{ "btSaveClass", new[] { "ClassInf.xls", "DS_ClassInf", "ClassName" } },
				{ "btSaveBrand", new[] { "BrandInf.xls", "DS_BrandInf", "BrandName" } },
				{ "btSaveProduct", new[] { "ProductInf.xls", "DS_ProductInf", "ProductName" } } };
			foreach (var kv in expected)
			{
				web.PostBack(null, kv.Key);
				string file = Path.Combine(appData, kv.Value[0]);
				Assert.Contains(file, web.Html);
				var names = new List<string>();
				using (var stream = File.OpenRead(file))
				{
					ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
					int col = 0;
					while (sheet.GetRow(0).GetCell(col).StringCellValue != kv.Value[2]) col++;
					for (int r = 1; r <= sheet.LastRowNum; r++) names.Add(sheet.GetRow(r).GetCell(col).StringCellValue);
				}
				string seeded = (string)Scalar("SELECT group_concat(" + kv.Value[2] + ", '|') FROM " + kv.Value[1] + " WHERE IsShow = 1");
				Assert.Equal(seeded.Split('|').Length, names.Count);
				foreach (string name in seeded.Split('|')) Assert.Contains(name, names);
			}
		}
	}

	/// <summary>The rules the shipping and special-price pages rest on, called on a scratch database.</summary>
	public class ShippingRulesTests : IDisposable
	{
		readonly ScratchDatabase db = new ScratchDatabase();
		public void Dispose() { db.Dispose(); }

		static DSStructon.clsMain.stSendRules Rule(int type, string area, string ladder = null)
		{
			return new DSStructon.clsMain.stSendRules { RulesType = type, AreaID = area, StartValue = 1, StartCharge = 10, LadderID = ladder };
		}

		[Fact]
		public void UpdatingAMethodReplacesItsRulesAndDeletingItTakesItsRulesAndLadders()
		{
			var p = new DSStructon.clsMain.stInParamter { strPar1 = "20260101000000001" };
			Assert.Equal(0, db.Main.SaveSendLadderInf(new[] { new DSStructon.clsMain.stCarriageLadderItem { MinValue = 0, MaxValue = 5, LadderCharge = 9 } }, p));
			var mode = new DSStructon.clsMain.stSendMode { strSendMode = "测试", ChargeMode = 2, SendRulesArr = new[] { Rule(0, "0,0,"), Rule(3, "0,1,", p.strPar1) } };
			Assert.Equal(0, db.Main.SaveSendModeInf(mode));
			int id = Convert.ToInt32(db.Scalar("SELECT MAX(SendID) FROM DS_SendMode"));

			mode = db.Main.GetSendModeByID(id);
			Assert.Equal(2, mode.SendRulesArr.Length);
			mode.SendRulesArr = new[] { Rule(1, "0,5,") };
			Assert.Equal(0, db.Main.UpdateSendModeInf(mode, new DSStructon.clsMain.stInParamter()));
			Assert.Equal("1:0,5,", db.Scalar("SELECT group_concat(RulesType || ':' || AreaID) FROM DS_SendRules WHERE SendID = " + id));

			mode.intSendID = 9999;
			Assert.Equal(1, db.Main.UpdateSendModeInf(mode, new DSStructon.clsMain.stInParamter()));

			db.Main.UpdateSendModeInf(new DSStructon.clsMain.stSendMode { intSendID = id, strSendMode = "测试", SendRulesArr = new[] { Rule(3, "0,0,", p.strPar1) } }, new DSStructon.clsMain.stInParamter());
			Assert.Equal(0, db.Main.DeleteSendModeInf(id));
			Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM DS_SendRules WHERE SendID = " + id));
			Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM DS_CarriageLadderItem WHERE strID = '" + p.strPar1 + "'"));
			Assert.Equal(1, db.Main.DeleteSendModeInf(id));
		}

		[Fact]
		public void CsvReaderCountsRowsAndReadsCellsFromOneWithQuotedFields()
		{
			string file = Path.GetTempFileName();
			try
			{
				File.WriteAllText(file, "Min,Max,Charge\r\n\"1,5\",\"say \"\"hi\"\"\",3\n7\r\n\r\n", Encoding.UTF8);
				var reader = new DSLibrary.CsvStreamReader(file, Encoding.UTF8, ',');
				Assert.Equal(3, reader.RowCount);
				Assert.Equal("Min", reader[1, 1]);
				Assert.Equal("1,5", reader[2, 1]);
				Assert.Equal("say \"hi\"", reader[2, 2]);
				Assert.Equal("", reader[3, 2]);
				Assert.Throws<ArgumentOutOfRangeException>(() => reader[4, 1]);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void SpecialPriceUpdateByTypeAndMissingRowsAnswerAnError()
		{
			var sp = new DSStructon.clsMain.stProductInf { ProductID = 2, flTempPrice = 150, AddTime = new DateTime(2026, 1, 1), EndTime = new DateTime(2026, 2, 1) };
			Assert.Equal(0, db.Main.SaveSpcialPriceInf(sp));
			var row = db.Main.getAllSpecialPriceInf(new DSStructon.clsMain.stInParamter())[0];
			Assert.Equal("华星蓝牙耳机", row.ProductName);
			Assert.Equal(new DateTime(2026, 2, 1), row.EndTime);

			Assert.Equal(0, db.Main.UpdateSpcialPriceInf(new DSStructon.clsMain.stProductInf { intTempID = row.intTempID, flTempPrice = 120 }, new DSStructon.clsMain.stInParamter { intType = 0 }));
			Assert.Equal("2|120.0|2026-02-01 00:00:00", db.Scalar("SELECT ProductID || '|' || SpecialPrice || '|' || EndTime FROM DS_SpecialPrice"));
			sp.intTempID = row.intTempID; sp.ProductID = 4; sp.EndTime = new DateTime(2026, 3, 1);
			Assert.Equal(0, db.Main.UpdateSpcialPriceInf(sp, new DSStructon.clsMain.stInParamter { intType = 1 }));
			Assert.Equal("4|150.0|2026-03-01 00:00:00", db.Scalar("SELECT ProductID || '|' || SpecialPrice || '|' || EndTime FROM DS_SpecialPrice"));

			sp.intTempID = 999;
			Assert.Equal(1, db.Main.UpdateSpcialPriceInf(sp, new DSStructon.clsMain.stInParamter { intType = 1 }));
			Assert.Equal(1, db.Main.DeleteSpcialPriceInf(new DSStructon.clsMain.stInParamter { strPar1 = "999" }));
			Assert.Equal(0, db.Main.DeleteSpcialPriceInf(new DSStructon.clsMain.stInParamter { strPar1 = row.intTempID.ToString() }));
		}

		[Fact]
		public void AreasFilterToTheirChildrenAndTypeTwoIsTheSecondLevel()
		{
			var all = db.Main.getAllParameter_AreaInf(new DSStructon.clsMain.stInParamter { intType = 1 });
			var children = db.Main.FilterParamterAreaInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "5" }, all);
			Assert.Equal(new[] { "广州市", "深圳市" }, Array.ConvertAll(children, a => a.AreaName));
			Assert.Equal(2, Array.Find(all, a => a.AreaID == 2).ChildSum);
			Assert.Null(db.Main.FilterParamterAreaInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "7" }, all));
			Assert.All(db.Main.getAllParameter_AreaInf(new DSStructon.clsMain.stInParamter { intType = 2 }), a => Assert.Equal(8, a.AreaLevel.Length));
		}
	}
}
