using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using stInParamter = DSStructon.clsMain.stInParamter;
using stProductInf = DSStructon.clsMain.stProductInf;
using stOrderForm = DSStructon.clsMain.stOrderForm;
using stPayMode = DSStructon.clsMain.stPayMode;
using stSendMode = DSStructon.clsMain.stSendMode;
using stCarriageLadder = DSStructon.clsMain.stCarriageLadder;
using stCarriageLadderItem = DSStructon.clsMain.stCarriageLadderItem;
using stRecommederGrade = DSStructon.clsMain.stRecommederGrade;
using stTaobaoConfig = DSStructon.clsMain.stTaobaoConfig;

namespace DSLibrary
{
	/// <summary>
	/// 手工订单修改(ManualOrderFormEdit)与淘宝订单导入(UserTaobaoOFImport):购物清单、订单改写、推荐人等级、运费梯度表、
	/// 淘宝应用设置、按编号找商品、按名称找付款与配送方式。Save/Update/Delete 返回 0 成功, >0 错误。
	/// </summary>
	public partial class clsMain
	{
		#region 购物清单
		//五个属性("名称:值",未填为 null)合成商品规格,以 ; 分隔
		public string getAttSpeciality(string[] arrAttribute)
		{
			List<string> arr = new List<string>();
			foreach (string s in arrAttribute ?? new string[0])
			{
				if (!string.IsNullOrEmpty(s)) arr.Add(s);
			}
			return string.Join(";", arr.ToArray());
		}

		//加入一个商品;同一商品(ID、购买类型、规格都相同)已在清单中时加其数量
		public stProductInf[] AddShoppingInf(stProductInf[] arrShopping, stProductInf myProduct)
		{
			List<stProductInf> arr = new List<stProductInf>(arrShopping ?? new stProductInf[0]);
			for (int i = 0; i < arr.Count; i++)
			{
				if (arr[i].ProductID == myProduct.ProductID && arr[i].intBuyType == myProduct.intBuyType && (arr[i].strSpeciality ?? "") == (myProduct.strSpeciality ?? ""))
				{
					stProductInf p = arr[i];
					p.intAmount += myProduct.intAmount;
					arr[i] = p;
					return arr.ToArray();
				}
			}
			arr.Add(myProduct);
			return arr.ToArray();
		}

		//从清单中去掉一个商品(ID、购买类型、规格都相同);清单空时为 null
		public stProductInf[] RemoveExtendShoppingInf(stProductInf[] arrShopping, int intProductID, int intBuyType, string strSpeciality)
		{
			List<stProductInf> arr = new List<stProductInf>(arrShopping ?? new stProductInf[0]);
			arr.RemoveAll(p => p.ProductID == intProductID && p.intBuyType == intBuyType && (p.strSpeciality ?? "") == (strSpeciality ?? ""));
			return arr.Count == 0 ? null : arr.ToArray();
		}
		#endregion

		#region 订单改写
		//intType 0:删除订单商品 ItemID = strPar1
		public int DeleteOrderFormItemInf(stInParamter myInParamter)
		{
			return ExecuteSql("DELETE FROM DS_OrderFormItem WHERE ItemID = @p0", ToInt(myInParamter.strPar1)) > 0 ? 0 : 1;
		}

		//按订单号改写订单(收货人、金额、配送、付款、包装等)与其商品;1:订单不存在或没有商品,2:保存出错
		public int UpdateOrderForm(stOrderForm of)
		{
			if (string.IsNullOrEmpty(of.OFID) || of.ItemArr == null || of.ItemArr.Length == 0) return 1;
			if (Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_OrderForm WHERE OFID = @p0", of.OFID)) == 0) return 1;
			try
			{
				//改写订单与替换其商品在同一事务中:出错时全部撤回
				using (SqliteConnection myConn = OpenConnection())
				using (SqliteTransaction myTrans = myConn.BeginTransaction())
				{
					ExecuteSql(myTrans, "UPDATE DS_OrderForm SET OFState = @p1, OFAmount = @p2, OFGoodsMoney = @p3, OFSendMoney = @p4, OFMoneySum = @p5, PayCharge = @p6, "
						+ "PresentPointSum = @p7, OFPayMode = @p8, OFPayModeID = @p9, OFSendMode = @p10, OFSendModeID = @p11, InUserName = @p12, InUserSex = @p13, "
						+ "InTel = @p14, InHandset = @p15, InAddress = @p16, InEmail = @p17, InPostCode = @p18, InAreaOne = @p19, InCity = @p20, Remark = @p21, "
						+ "VoucherID = @p22, VoucherMoney = @p23, VoucherNum = @p24, PackID = @p25, PackPrice = @p26, OFSSure = @p27, RecommenderID = @p28, "
						+ "TrueName = @p29, OtherRemark1 = @p30, OtherRemark2 = @p31, CurrencyID = @p32 WHERE OFID = @p0",
						of.OFID, of.OFState, of.OFAmount, of.OFGoodsMoney, of.OFSendMoney, of.OFMoneySum, of.PayCharge, of.PresentPointSum, of.OFPayMode ?? "",
						of.OFPayModeID, of.OFSendMode ?? "", of.OFSendModeID, of.InUserName ?? "", of.InUserSex ? 1 : 0, of.InTel ?? "", of.InHandset ?? "",
						of.InAddress ?? "", of.InEmail ?? "", of.InPostCode ?? "", of.InAreaOne ?? "", of.InCity ?? "", of.Remark ?? "", of.VoucherID,
						of.VoucherMoney, of.VoucherNum ?? "", of.PackID, of.PackPrice, of.OFSSure, of.RecommenderID, of.TrueName ?? "", of.OtherRemark1 ?? "",
						of.OtherRemark2 ?? "", of.CurrencyID);
					ExecuteSql(myTrans, "DELETE FROM DS_OrderFormItem WHERE OFID = @p0", of.OFID);
					foreach (stProductInf p in of.ItemArr)
					{
						ExecuteSql(myTrans, "INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, ProductSpec, Speciality, Price, Amount, BuyType, "
							+ "Weight, PresentPoint, DepotID, OtherRemark1, OtherRemark2, OtherRemark3) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, "
							+ "@p10, @p11, @p12, @p13, @p14)",
							of.OFID, p.ProductID, p.ProductName ?? "", p.ProductNumber ?? "", p.ProductSpec ?? "", p.strSpeciality ?? "", p.flPrice, p.intAmount,
							p.intBuyType, p.flWeight, p.PresentPoint, p.DepotID, p.OtherRemark1 ?? "", p.OtherRemark2 ?? "", p.OtherRemark3 ?? "");
					}
					myTrans.Commit();
				}
				return 0;
			}
			catch (Exception)
			{
				return 2;
			}
		}
		#endregion

		#region 推荐人等级、运费梯度表
		public stRecommederGrade[] getAllRecommederGradeInf(stInParamter myInParamter)
		{
			return ToArray<stRecommederGrade>(GetTable("SELECT * FROM DS_RecommenderGrade ORDER BY GradeID"));
		}

		public stRecommederGrade FindeRecommedGradeByID(stRecommederGrade[] arrGrade, int intGradeID)
		{
			for (int i = 0; arrGrade != null && i < arrGrade.Length; i++)
			{
				if (arrGrade[i].GradeID == intGradeID) return arrGrade[i];
			}
			return new stRecommederGrade();
		}

		//全部运费梯度表及其各档(ArrItem 按起始值从小到大)
		public stCarriageLadder[] getAllCarriageLadderInf(stInParamter myInParamter)
		{
			stCarriageLadder[] arrLadder = ToArray<stCarriageLadder>(GetTable("SELECT * FROM DS_CarriageLadder ORDER BY LadderID"));
			for (int i = 0; arrLadder != null && i < arrLadder.Length; i++)
			{
				arrLadder[i].ArrItem = ToArray<stCarriageLadderItem>(GetTable("SELECT * FROM DS_CarriageLadderItem WHERE strID = @p0 ORDER BY MinValue", arrLadder[i].strID));
			}
			return arrLadder ?? new stCarriageLadder[0];
		}
		#endregion

		#region 淘宝订单导入
		//网站的淘宝应用(intType 1 取数据时,2 授权时;同一设置)
		public stTaobaoConfig getTaobaoConfigInf(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT TBCID, appkey, appsecret FROM DS_ConfigInf LIMIT 1");
			return myTable.Rows.Count == 0 ? new stTaobaoConfig() : ToStruct<stTaobaoConfig>(myTable.Rows[0]);
		}

		//外部订单号(淘宝交易号)是否已导入为订单
		public bool CheckOrderFormIsImport(string strOutOFID)
		{
			if (string.IsNullOrEmpty(strOutOFID)) return false;
			return Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_OrderForm WHERE OutOFID = @p0", strOutOFID)) > 0;
		}

		//在商品数组中按商品编号(strPar1)找商品;没有载入数组时到数据库中找;找不到时 ProductID 为 0
		public stProductInf getProductInf2(stProductInf[] arrProduct, stInParamter myInParamter)
		{
			if (arrProduct == null) return getProductInfByNumber(myInParamter.strPar1);
			foreach (stProductInf p in arrProduct)
			{
				if (p.ProductNumber == myInParamter.strPar1) return p;
			}
			return new stProductInf();
		}

		public stProductInf getProductInfByNumber(string strProductNumber)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_ProductInf WHERE ProductNumber = @p0 AND ProductNumber <> ''", strProductNumber ?? "");
			return myTable.Rows.Count == 0 ? new stProductInf() : ToStruct<stProductInf>(myTable.Rows[0]);
		}

		public stPayMode GetPayModeByName(stPayMode[] arrPayMode, string strPayMode)
		{
			for (int i = 0; arrPayMode != null && i < arrPayMode.Length; i++)
			{
				if (arrPayMode[i].strPayMode == (strPayMode ?? "").Trim()) return arrPayMode[i];
			}
			return new stPayMode();
		}

		//按名称找配送方式;商品有仓库(intDepotID > 0)时只取不限仓库或含该仓库的配送方式
		public stSendMode GetSendModeByName2(stSendMode[] arrSendMode, string strSendMode, int intDepotID)
		{
			for (int i = 0; arrSendMode != null && i < arrSendMode.Length; i++)
			{
				if (arrSendMode[i].strSendMode == (strSendMode ?? "").Trim()
					&& (intDepotID <= 0 || string.IsNullOrEmpty(arrSendMode[i].strDepotID) || FindStringByChar(arrSendMode[i].strDepotID, intDepotID.ToString())))
					return arrSendMode[i];
			}
			return new stSendMode();
		}
		#endregion
	}
}
