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
