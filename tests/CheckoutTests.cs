using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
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
			Assert.Equal(1, db.Main.SaveOrderForm(of));      //同一订单号再存:失败,原订单与商品仍在
			Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM DS_OrderFormItem WHERE OFID = '" + of.OFID + "'"));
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
