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
	/// <summary>Admin: Excel export of classes, brands and products (EDBIOManage).</summary>
	public class ShippingAdminTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;
		public ShippingAdminTests(SiteFixture site) { this.site = site; }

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
			web.SignInAdmin();
			web.Get("Admin/" + page);
			Assert.Equal(200, web.Status);
			return web;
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
