using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using stInParamter = DSStructon.clsMain.stInParamter;
using stPayMode = DSStructon.clsMain.stPayMode;
using stSendMode = DSStructon.clsMain.stSendMode;
using stSendArea = DSStructon.clsMain.stSendArea;
using stPackInf = DSStructon.clsMain.stPackInf;
using stWholesale = DSStructon.clsMain.stWholesale;
using stWholesaleItem = DSStructon.clsMain.stWholesaleItem;
using stFloatPrice = DSStructon.clsMain.stFloatPrice;
using stTaxRule = DSStructon.clsMain.stTaxRule;
using stInvoice = DSStructon.clsMain.stInvoice;
using stOrderForm = DSStructon.clsMain.stOrderForm;
using stProductInf = DSStructon.clsMain.stProductInf;

namespace DSLibrary
{
	/// <summary>
	/// 结算:付款方式、配送地区、包装、批发规则、浮动运费、税率、订单与订单商品的保存、发票。
	/// Save/Update 返回 0 成功, >0 错误。
	/// </summary>
	public partial class clsMain
	{
		#region 付款方式
		//intType 0:全部付款方式;1:前台显示的付款方式
		public stPayMode[] getPayModeInf(stInParamter myInParamter)
		{
			return ToArray<stPayMode>(GetTable("SELECT PayID AS intPayID, PayMode AS strPayMode, Explain, ModeType AS intModeType, \"Order\", IsShow, "
				+ "Remark1 AS strRemark1, Remark2 AS strRemark2, Remark3 AS strRemark3, Remark4 AS strRemark4, UserGrade, CurrencyID, IsExchangePay, "
				+ "ChargeMode, ChargeVale FROM DS_PayMode" + (myInParamter.intType == 1 ? " WHERE IsShow <> 0" : "") + " ORDER BY \"Order\", PayID"));
		}

		public stPayMode GetPayModeByID(stPayMode[] arrPayMode, int intPayID)
		{
			for (int i = 0; arrPayMode != null && i < arrPayMode.Length; i++)
			{
				if (arrPayMode[i].intPayID == intPayID) return arrPayMode[i];
			}
			return new stPayMode();
		}

		public stSendMode GetSendModeByID(stSendMode[] arrSendMode, int intSendID)
		{
			for (int i = 0; arrSendMode != null && i < arrSendMode.Length; i++)
			{
				if (arrSendMode[i].intSendID == intSendID) return arrSendMode[i];
			}
			return new stSendMode();
		}
		#endregion

		#region 配送地区、包装、批发规则
		public stSendArea[] getAllSendAreaInf(stInParamter myInParamter)
		{
			return ToArray<stSendArea>(GetTable("SELECT * FROM DS_SendArea ORDER BY AreaOrder, AreaID"));
		}

		//逗号分隔的列表 strList 中是否有 strItem
		public bool FindStringByChar(string strList, string strItem)
		{
			if (string.IsNullOrEmpty(strList) || strItem == null) return false;
			foreach (string s in strList.Split(','))
			{
				if (s.Trim() == strItem.Trim()) return true;
			}
			return false;
		}

		//intType 0:全部包装;1:前台显示的包装
		public stPackInf[] getAllPackInf(stInParamter myInParamter)
		{
			return ToArray<stPackInf>(GetTable("SELECT * FROM DS_PackInf" + (myInParamter.intType == 1 ? " WHERE IsShow <> 0" : "") + " ORDER BY intOrder, PackID"));
		}

		//批发规则及其数量档(ArrItem 按起批数量从小到大)
		public stWholesale[] getAllWholesaleInf(stInParamter myInParamter)
		{
			stWholesale[] arrWholesale = ToArray<stWholesale>(GetTable("SELECT * FROM DS_Wholesale ORDER BY WholesaleID"));
			for (int i = 0; arrWholesale != null && i < arrWholesale.Length; i++)
			{
				arrWholesale[i].ArrItem = ToArray<stWholesaleItem>(GetTable("SELECT * FROM DS_WholesaleItem WHERE WholesaleID = @p0 ORDER BY MinAmount",
					arrWholesale[i].WholesaleID)) ?? new stWholesaleItem[0];
			}
			return arrWholesale;
		}

		//梯度表(strID)中数值 flValue 所在档的运费;没有时为 0
		private float GetLadderCharge(string strLadderID, float flValue)
		{
			object o = GetScalar("SELECT LadderCharge FROM DS_CarriageLadderItem WHERE strID = @p0 AND MinValue <= @p1 AND MaxValue >= @p1 ORDER BY MinValue LIMIT 1",
				strLadderID ?? "", flValue);
			return o == null ? 0f : Convert.ToSingle(o);
		}

		//配送方式的运费(不含浮动运费)。
		//有梯度表(LadderID)时:基本运费 + 梯度表中重量(LadderMode 0)或商品金额所在档的运费;
		//按配送规则收费(ChargeMode 2)时:第一条地区相符(规则的 AreaID 列表与 strAreaID 列表有共同地区,或规则不限地区:空或"0,0,"即所有地区)的规则,
		//  RulesType 0 按重量,1 按金额,2 按件数:不超过首重(StartValue)收 StartCharge,其后每 LadderValue 加收 LadderCharge,
		//  达到 EndValue(>0)时收 EndCharge;RulesType 3 按梯度表(规则的 LadderID)的重量档;没有相符的规则时收基本运费。
		public float GetSendModeCharge(stSendMode mySendMode, string strAreaID, float flWeight, float flMoney, int intAmount)
		{
			float flCharge = mySendMode.flBasePrice;
			if (mySendMode.LadderID > 0)
			{
				DataTable myLadder = GetTable("SELECT strID, LadderMode FROM DS_CarriageLadder WHERE LadderID = @p0", mySendMode.LadderID);
				if (myLadder.Rows.Count > 0)
				{
					flCharge += GetLadderCharge(myLadder.Rows[0]["strID"].ToString(), Convert.ToInt32(myLadder.Rows[0]["LadderMode"]) == 0 ? flWeight : flMoney);
				}
			}
			if (mySendMode.ChargeMode != 2 || mySendMode.SendRulesArr == null)
			{
				return flCharge;
			}
			foreach (DSStructon.clsMain.stSendRules r in mySendMode.SendRulesArr)
			{
				bool blArea = string.IsNullOrEmpty(r.AreaID) || r.AreaID == "0,0,";
				foreach (string s in (strAreaID ?? "").Split(','))
				{
					if (s != "" && FindStringByChar(r.AreaID, s)) blArea = true;
				}
				if (!blArea) continue;
				if (r.RulesType == 3)
				{
					return GetLadderCharge(r.LadderID, flWeight);
				}
				float flValue = r.RulesType == 1 ? flMoney : (r.RulesType == 2 ? intAmount : flWeight);
				if (r.EndValue > 0f && flValue >= r.EndValue)
				{
					return r.EndCharge;
				}
				if (flValue <= r.StartValue || r.LadderValue <= 0f)
				{
					return r.StartCharge;
				}
				return r.StartCharge + (float)Math.Ceiling((flValue - r.StartValue) / r.LadderValue) * r.LadderCharge;
			}
			return flCharge;
		}
		#endregion

		#region 浮动运费、税率
		public stFloatPrice[] GetFloatPriceInf()
		{
			return ToArray<stFloatPrice>(GetTable("SELECT * FROM DS_FloatPrice ORDER BY FloatID"));
		}

		//strPar1:浮动价格ID;strPar2:配送方式的 FloatType(0,1,2 取第1,2,3个价格)
		public float GetFloatPrice(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_FloatPrice WHERE FloatID = @p0", ToInt(myInParamter.strPar1));
			if (myTable.Rows.Count == 0) return 0f;
			switch (myInParamter.strPar2)
			{
				case "0": return Convert.ToSingle(myTable.Rows[0]["FloatPrice1"]);
				case "1": return Convert.ToSingle(myTable.Rows[0]["FloatPrice2"]);
				case "2": return Convert.ToSingle(myTable.Rows[0]["FloatPrice3"]);
				default: return 0f;
			}
		}

		public stTaxRule[] getAllTaxRuleInf(stInParamter myInParamter)
		{
			return ToArray<stTaxRule>(GetTable("SELECT * FROM DS_TaxRule ORDER BY TaxID"));
		}

		//订单的税额:第一条地区(InAreaOne/InAreaTwo)与邮编(前缀)都符合的规则;TaxType 1 时运费也计税
		public float CalculationTax(stOrderForm myOrderForm, stTaxRule[] arrTaxRule)
		{
			for (int i = 0; arrTaxRule != null && i < arrTaxRule.Length; i++)
			{
				stTaxRule r = arrTaxRule[i];
				bool blArea = string.IsNullOrEmpty(r.AreaName) || r.AreaName == myOrderForm.InAreaOne || r.AreaName == myOrderForm.InAreaTwo;
				bool blPostCode = string.IsNullOrEmpty(r.PostCode) || (myOrderForm.InPostCode ?? "").StartsWith(r.PostCode);
				if (blArea && blPostCode)
				{
					float flBase = myOrderForm.OFGoodsMoney + (r.TaxType == 1 ? myOrderForm.OFSendMoney : 0f);
					return (float)Math.Round(flBase * r.TaxRate, 2);
				}
			}
			return 0f;
		}
		#endregion

		#region 多语言商品
		//strPar1 语言(CharSet)的商品:有该语言的名称、规格、简介时用之,否则为原文
		public stProductInf[] getAllProductInf_Lg(stInParamter myInParamter)
		{
			return ToArray<stProductInf>(GetTable("SELECT COALESCE(l.ProductName, p.ProductName) AS ProductName, COALESCE(l.ProductSpec, p.ProductSpec) AS ProductSpec, "
				+ "COALESCE(l.Brief, p.Brief) AS Brief, p.* FROM DS_ProductInf p LEFT JOIN DS_ProductLanguage l ON l.ProductID = p.ProductID AND l.LanguageKey = @p0 ORDER BY p.ProductID",
				myInParamter.strPar1 ?? ""));
		}
		#endregion

		#region 会员资金与订单统计
		public float getFundFormUserFinance(int intUserID)
		{
			object o = GetScalar("SELECT Fund FROM DS_UserInf WHERE UserID = @p0", intUserID);
			return o == null ? 0f : Convert.ToSingle(o);
		}

		//strPar1:会员ID;intType 1:未付款的有效订单数,2:其金额合计
		public float getUserOrderStatistics(stInParamter myInParamter)
		{
			string strWhere = " FROM DS_OrderForm WHERE UserID = @p0 AND OFSGathering = 0 AND OFIsInvalid = 0";
			object o = GetScalar((myInParamter.intType == 2 ? "SELECT SUM(OFMoneySum)" : "SELECT COUNT(*)") + strWhere, ToInt(myInParamter.strPar1));
			return o == null ? 0f : Convert.ToSingle(o);
		}
		#endregion

		#region 订单保存
		//新订单号:17位时间编号,已存在时顺延
		public string GetNewOFID()
		{
			DateTime dt = DateTime.Now;
			string strOFID = FormatDateTime(dt, 2);
			while (Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_OrderForm WHERE OFID = @p0", strOFID)) > 0)
			{
				dt = dt.AddMilliseconds(1);
				strOFID = FormatDateTime(dt, 2);
			}
			return strOFID;
		}

		//保存订单及其商品,返回 0 成功,1 失败
		public int SaveOrderForm(stOrderForm of)
		{
			if (string.IsNullOrEmpty(of.OFID) || of.ItemArr == null || of.ItemArr.Length == 0) return 1;
			bool blOFInserted = false;
			try
			{
				ExecuteSql("INSERT INTO DS_OrderForm (OFID, OFTime, UserID, TrueName, OFState, OFAmount, OFGoodsMoney, OFSendMoney, OFMoneySum, OFTax, "
					+ "PayCharge, PresentPointSum, OFPayMode, OFPayModeID, OFSendMode, OFSendModeID, InUserName, InUserName2, InUserSex, InTel, InHandset, "
					+ "InAddress, InEmail, InPostCode, InAreaOne, InAreaTwo, InCity, InSelAreaID, Remark, VoucherID, VoucherMoney, VoucherNum, PackID, "
					+ "PackPrice, OFSSure, RecommenderID, OtherRemark1, OtherRemark2, CurrencyID, UserTerminal, OutOFID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, "
					+ "@p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, "
					+ "@p29, @p30, @p31, @p32, @p33, @p34, @p35, @p36, @p37, @p38, @p39, @p40)",
					of.OFID, of.OFTime == DateTime.MinValue ? DateTime.Now : of.OFTime, of.UserID, of.TrueName ?? "", of.OFState, of.OFAmount,
					of.OFGoodsMoney, of.OFSendMoney, of.OFMoneySum, of.flOFTax, of.PayCharge, of.PresentPointSum, of.OFPayMode ?? "", of.OFPayModeID,
					of.OFSendMode ?? "", of.OFSendModeID, of.InUserName ?? "", of.InUserName2 ?? "", of.InUserSex ? 1 : 0, of.InTel ?? "",
					of.InHandset ?? "", of.InAddress ?? "", of.InEmail ?? "", of.InPostCode ?? "", of.InAreaOne ?? "", of.InAreaTwo ?? "",
					of.InCity ?? "", of.InSelAreaID, of.Remark ?? "", of.VoucherID, of.VoucherMoney, of.VoucherNum ?? "", of.PackID, of.PackPrice,
					of.OFSSure, of.RecommenderID, of.OtherRemark1 ?? "", of.OtherRemark2 ?? "", of.CurrencyID, of.UserTerminal, of.OutOFID ?? "");
				blOFInserted = true;
				foreach (stProductInf p in of.ItemArr)
				{
					ExecuteSql("INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, ProductSpec, Speciality, Price, Amount, BuyType, "
						+ "Weight, PresentPoint, DepotID, IntensifyAttribute01, IntensifyAttribute02, IntensifyAttribute03, OtherRemark1, OtherRemark2, "
						+ "OtherRemark3) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17)",
						of.OFID, p.ProductID, p.ProductName ?? "", p.ProductNumber ?? "", p.ProductSpec ?? "", p.strSpeciality ?? "", p.flPrice,
						p.intAmount, p.intBuyType, p.flWeight, p.PresentPoint, p.DepotID, p.IntensifyAttribute01, p.IntensifyAttribute02,
						p.IntensifyAttribute03, p.OtherRemark1 ?? "", p.OtherRemark2 ?? "", p.OtherRemark3 ?? "");
				}
				return 0;
			}
			catch (Exception)
			{
				if (blOFInserted)
				{
					ExecuteSql("DELETE FROM DS_OrderFormItem WHERE OFID = @p0", of.OFID);
					ExecuteSql("DELETE FROM DS_OrderForm WHERE OFID = @p0", of.OFID);
				}
				return 1;
			}
		}

		//订单发票
		public int SaveOFInvoiceInf(stInvoice myInvoice, stInParamter myInParamter)
		{
			try
			{
				InsertRow("INSERT INTO DS_OFInvoice (OFID, InvoiceType, InvoiceTitle, CorpName, InvoiceContent, RegNumber, RegAddress, RegTel, OpenBank, "
					+ "BankAccount, LinkAddress, LinkMan, LinkTel, Remark) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
					myInvoice.OFID ?? "", myInvoice.InvoiceType, myInvoice.InvoiceTitle ?? "", myInvoice.CorpName ?? "", myInvoice.InvoiceContent ?? "",
					myInvoice.RegNumber ?? "", myInvoice.RegAddress ?? "", myInvoice.RegTel ?? "", myInvoice.OpenBank ?? "", myInvoice.BankAccount ?? "",
					myInvoice.LinkAddress ?? "", myInvoice.LinkMan ?? "", myInvoice.LinkTel ?? "", myInvoice.Remark ?? "");
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//订单的发货信息:intType 2 时 strPar1 为订单号(最近一次发货);没有时 OFID 为 null
		public DSStructon.clsMain.stOFConsignInf getOFConsignInf(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_OFConsign WHERE " + (myInParamter.intType == 2 ? "OFID" : "ConsignID") + " = @p0 ORDER BY ConsignID DESC LIMIT 1",
				myInParamter.strPar1 ?? "");
			return myTable.Rows.Count == 0 ? new DSStructon.clsMain.stOFConsignInf() : ToStruct<DSStructon.clsMain.stOFConsignInf>(myTable.Rows[0]);
		}

		//订单商品清单(邮件用的 HTML 表格)
		public string getOrderShoppingInf(stOrderForm myOrderForm, DSStructon.clsMain.stMessageString[] arrMessage)
		{
			StringBuilder sb = new StringBuilder("<table border='1' cellspacing='0' cellpadding='3'>");
			for (int i = 0; myOrderForm.ItemArr != null && i < myOrderForm.ItemArr.Length; i++)
			{
				stProductInf p = myOrderForm.ItemArr[i];
				string strName = p.ProductName + (string.IsNullOrEmpty(p.strSpeciality) ? "" : "(" + p.strSpeciality + ")");
				sb.Append("<tr><td>" + p.ProductNumber + "</td><td>" + strName + "</td><td>" + p.flPrice.ToString("0.00") + "</td><td>"
					+ p.intAmount + "</td><td>" + (p.flPrice * p.intAmount).ToString("0.00") + "</td></tr>");
			}
			sb.Append("<tr><td colspan='5'>" + myOrderForm.OFGoodsMoney.ToString("0.00") + " + " + myOrderForm.OFSendMoney.ToString("0.00")
				+ " = " + myOrderForm.OFMoneySum.ToString("0.00") + "</td></tr></table>");
			return sb.ToString();
		}
		#endregion
	}
}
