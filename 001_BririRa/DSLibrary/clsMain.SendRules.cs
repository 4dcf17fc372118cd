using System;
using System.Collections.Generic;
using System.Data;
using stInParamter = DSStructon.clsMain.stInParamter;
using stSendMode = DSStructon.clsMain.stSendMode;
using stSendRules = DSStructon.clsMain.stSendRules;
using stCarriageLadderItem = DSStructon.clsMain.stCarriageLadderItem;
using stParamterArea = DSStructon.clsMain.stParamterArea;
using stDepotInf = DSStructon.clsMain.stDepotInf;
using stUserGrade = DSStructon.clsMain.stUserGrade;
using stClassInf = DSStructon.clsMain.stClassInf;
using stProductInf = DSStructon.clsMain.stProductInf;
using stSearchParamter = DSStructon.clsMain.stSearchParamter;

namespace DSLibrary
{
	/// <summary>
	/// 配送方式、运费规则与梯度表、地区、仓库、会员等级、商品目录与特价。
	/// Save/Update/Delete 返回 0 成功, >0 错误。
	/// </summary>
	public partial class clsMain
	{
		#region 配送方式
		private const string SendModeSelect = "SELECT SendID, SendMode, FloatType, \"Order\", IsShow, BasePrice, ChargeMode, LadderID, "
			+ "DepotID, Explain, PrintFormat, UserGrade, MinWeight, MaxWeight FROM DS_SendMode";

		//intType 0:全部配送方式;1:前台显示的配送方式
		public stSendMode[] getSendModeInf(stInParamter myInParamter)
		{
			string strSql = SendModeSelect + (myInParamter.intType == 1 ? " WHERE IsShow <> 0" : "") + " ORDER BY \"Order\", SendID";
			stSendMode[] arrMode = ToArray<stSendMode>(GetTable(strSql));
			for (int i = 0; arrMode != null && i < arrMode.Length; i++)
			{
				arrMode[i].SendRulesArr = GetSendRules(arrMode[i].intSendID);
			}
			return arrMode;
		}

		public stSendMode GetSendModeByID(int intSendID)
		{
			DataTable myTable = GetTable(SendModeSelect + " WHERE SendID = @p0", intSendID);
			stSendMode myMode = new stSendMode();
			if (myTable.Rows.Count == 0)
			{
				myMode.SendRulesArr = new stSendRules[0];
				return myMode;
			}
			myMode = ToStruct<stSendMode>(myTable.Rows[0]);
			myMode.SendRulesArr = GetSendRules(intSendID);
			return myMode;
		}

		private stSendRules[] GetSendRules(int intSendID)
		{
			return ToArray<stSendRules>(GetTable("SELECT * FROM DS_SendRules WHERE SendID = @p0 ORDER BY RulesID", intSendID)) ?? new stSendRules[0];
		}

		public int SaveSendModeInf(stSendMode myMode)
		{
			try
			{
				int intSendID = InsertRow("INSERT INTO DS_SendMode (SendMode, FloatType, \"Order\", IsShow, BasePrice, ChargeMode, LadderID, DepotID, "
					+ "Explain, PrintFormat, UserGrade, MinWeight, MaxWeight) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
					myMode.strSendMode, myMode.intFloatType, myMode.Order, myMode.IsShow ? 1 : 0, myMode.flBasePrice, myMode.ChargeMode, myMode.LadderID,
					myMode.strDepotID, myMode.Explain, myMode.PrintFormat, myMode.UserGrade, myMode.MinWeight, myMode.MaxWeight);
				SaveSendRules(intSendID, myMode.SendRulesArr);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0:修改配送方式并替换其运费规则
		public int UpdateSendModeInf(stSendMode myMode, stInParamter myInParamter)
		{
			try
			{
				int n = ExecuteSql("UPDATE DS_SendMode SET SendMode = @p0, FloatType = @p1, \"Order\" = @p2, IsShow = @p3, BasePrice = @p4, ChargeMode = @p5, "
					+ "LadderID = @p6, DepotID = @p7, Explain = @p8, PrintFormat = @p9, UserGrade = @p10, MinWeight = @p11, MaxWeight = @p12 WHERE SendID = @p13",
					myMode.strSendMode, myMode.intFloatType, myMode.Order, myMode.IsShow ? 1 : 0, myMode.flBasePrice, myMode.ChargeMode, myMode.LadderID,
					myMode.strDepotID, myMode.Explain, myMode.PrintFormat, myMode.UserGrade, myMode.MinWeight, myMode.MaxWeight, myMode.intSendID);
				if (n == 0) return 1;
				ExecuteSql("DELETE FROM DS_SendRules WHERE SendID = @p0", myMode.intSendID);
				SaveSendRules(myMode.intSendID, myMode.SendRulesArr);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//删除配送方式及其运费规则、梯度表
		public int DeleteSendModeInf(int intSendID)
		{
			try
			{
				foreach (stSendRules myRules in GetSendRules(intSendID))
				{
					if (!string.IsNullOrEmpty(myRules.LadderID))
					{
						stInParamter myInParamter = new stInParamter();
						myInParamter.strPar1 = myRules.LadderID;
						DeleteSendLadderInf(myInParamter);
					}
				}
				ExecuteSql("DELETE FROM DS_SendRules WHERE SendID = @p0", intSendID);
				return ExecuteSql("DELETE FROM DS_SendMode WHERE SendID = @p0", intSendID) > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		private void SaveSendRules(int intSendID, stSendRules[] arrRules)
		{
			for (int i = 0; arrRules != null && i < arrRules.Length; i++)
			{
				stSendRules r = arrRules[i];
				ExecuteSql("INSERT INTO DS_SendRules (SendID, strID, StartValue, StartCharge, LadderValue, LadderCharge, EndValue, EndCharge, AreaID, RulesType, LadderID) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
					intSendID, r.strID, r.StartValue, r.StartCharge, r.LadderValue, r.LadderCharge, r.EndValue, r.EndCharge, r.AreaID, r.RulesType, r.LadderID);
			}
		}

		//最大排序号
		public int GetMaxOrder(string strName)
		{
			string strSql;
			switch (strName)
			{
				case "SendMode": strSql = "SELECT MAX(\"Order\") FROM DS_SendMode"; break;
				case "Column": strSql = "SELECT MAX(\"Order\") FROM DS_Column"; break;
				case "PageArea": strSql = "SELECT MAX(\"Order\") FROM DS_PageArea"; break;
				default: return 0;
			}
			object o = GetScalar(strSql);
			return o == null ? 0 : Convert.ToInt32(o);
		}
		#endregion

		#region 运费梯度表
		//保存梯度表(strPar1 为梯度表编号 strID)
		public int SaveSendLadderInf(stCarriageLadderItem[] arrItem, stInParamter myInParamter)
		{
			if (arrItem == null || string.IsNullOrEmpty(myInParamter.strPar1)) return 1;
			try
			{
				ExecuteSql("INSERT INTO DS_CarriageLadder (strID, LadderName, LadderMode) VALUES (@p0, @p1, @p2)", myInParamter.strPar1, myInParamter.strPar1, myInParamter.intType);
				foreach (stCarriageLadderItem myItem in arrItem)
				{
					ExecuteSql("INSERT INTO DS_CarriageLadderItem (strID, MinValue, MaxValue, LadderCharge) VALUES (@p0, @p1, @p2, @p3)",
						myInParamter.strPar1, myItem.MinValue, myItem.MaxValue, myItem.LadderCharge);
				}
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		public int DeleteSendLadderInf(stInParamter myInParamter)
		{
			try
			{
				ExecuteSql("DELETE FROM DS_CarriageLadderItem WHERE strID = @p0", myInParamter.strPar1);
				ExecuteSql("DELETE FROM DS_CarriageLadder WHERE strID = @p0", myInParamter.strPar1);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion

		#region 地区、仓库、会员等级
		//intType 1:全部地区;2:二级地区
		public stParamterArea[] getAllParameter_AreaInf(stInParamter myInParamter)
		{
			return ToArray<stParamterArea>(GetTable("SELECT a.*, (SELECT COUNT(*) FROM DS_Parameter_Area c WHERE c.FatherID = a.AreaID) AS ChildSum "
				+ "FROM DS_Parameter_Area a" + (myInParamter.intType == 2 ? " WHERE LENGTH(a.AreaLevel) = 8" : "") + " ORDER BY a.AreaLevel"));
		}

		//intType 1:地区 strPar1 的下级地区
		public stParamterArea[] FilterParamterAreaInf(stInParamter myInParamter, stParamterArea[] arrArea)
		{
			if (arrArea == null) return null;
			List<stParamterArea> myList = new List<stParamterArea>();
			foreach (stParamterArea myArea in arrArea)
			{
				if (myArea.FatherID.ToString() == myInParamter.strPar1) myList.Add(myArea);
			}
			return myList.Count == 0 ? null : myList.ToArray();
		}

		public stDepotInf[] getAllDepotInf(stInParamter myInParamter)
		{
			return ToArray<stDepotInf>(GetTable("SELECT * FROM DS_DepotInf ORDER BY DepotID"));
		}

		public stUserGrade[] getAllGradeInf(stInParamter myInParamter)
		{
			return ToArray<stUserGrade>(GetTable("SELECT * FROM DS_UserGrade ORDER BY GradeID"));
		}
		#endregion

		#region 商品分类、商品搜索(分类、品牌、商品列表见 clsMain.Storefront.cs)
		//intType 1:分类 strPar1 的下级分类
		public stClassInf[] FilterClassInf(stInParamter myInParamter, stClassInf[] arrClass)
		{
			if (arrClass == null) return null;
			List<stClassInf> myList = new List<stClassInf>();
			foreach (stClassInf myClass in arrClass)
			{
				if (myClass.FatherID.ToString() == myInParamter.strPar1) myList.Add(myClass);
			}
			return myList.Count == 0 ? null : myList.ToArray();
		}

		private const string ProductSelect = "SELECT p.*, c.ClassName AS ClassName, b.BrandName AS strBrand FROM DS_ProductInf p "
			+ "LEFT JOIN DS_ClassInf c ON c.ClassID = p.ClassID LEFT JOIN DS_BrandInf b ON b.BrandID = p.BrandID";

		//SearchType 0:名称或编号含关键字;ClassOneID -1 为全部分类,否则为该分类及其下级分类
		public stProductInf[] SearchProductInf(stSearchParamter mySearch)
		{
			string strKey = "%" + (mySearch.SearchKey ?? "") + "%";
			if (mySearch.ClassOneID <= 0)
			{
				return ToArray<stProductInf>(GetTable(ProductSelect + " WHERE (p.ProductName LIKE @p0 OR p.ProductNumber LIKE @p0) ORDER BY p.ProductID", strKey));
			}
			return ToArray<stProductInf>(GetTable(ProductSelect + " WHERE (p.ProductName LIKE @p0 OR p.ProductNumber LIKE @p0) AND c.ClassLevel LIKE "
				+ "(SELECT ClassLevel FROM DS_ClassInf WHERE ClassID = @p1) || '%' ORDER BY p.ProductID", strKey, mySearch.ClassOneID));
		}
		#endregion

		#region 特价
		//特价记录:intTempID 为特价ID,flTempPrice 为特价,AddTime/EndTime 为特价时段
		public stProductInf[] getAllSpecialPriceInf(stInParamter myInParamter)
		{
			return ToArray<stProductInf>(GetTable("SELECT s.SPID AS intTempID, s.ProductID, p.ProductName, p.ProductNumber, p.ProductSpec, p.ClassID, p.BrandID, "
				+ "s.AddTime, s.EndTime, s.SpecialPrice AS flTempPrice, s.intTemp1 FROM DS_SpecialPrice s JOIN DS_ProductInf p ON p.ProductID = s.ProductID ORDER BY s.SPID"));
		}

		public int SaveSpcialPriceInf(stProductInf mySpecial)
		{
			try
			{
				InsertRow("INSERT INTO DS_SpecialPrice (ProductID, SpecialPrice, AddTime, EndTime, intTemp1) VALUES (@p0, @p1, @p2, @p3, @p4)",
					mySpecial.ProductID, mySpecial.flTempPrice, mySpecial.AddTime, mySpecial.EndTime, mySpecial.intTemp1);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0:只改特价;1:改全部内容
		public int UpdateSpcialPriceInf(stProductInf mySpecial, stInParamter myInParamter)
		{
			try
			{
				int n;
				if (myInParamter.intType == 0)
				{
					n = ExecuteSql("UPDATE DS_SpecialPrice SET SpecialPrice = @p0 WHERE SPID = @p1", mySpecial.flTempPrice, mySpecial.intTempID);
				}
				else
				{
					n = ExecuteSql("UPDATE DS_SpecialPrice SET ProductID = @p0, SpecialPrice = @p1, AddTime = @p2, EndTime = @p3, intTemp1 = @p4 WHERE SPID = @p5",
						mySpecial.ProductID, mySpecial.flTempPrice, mySpecial.AddTime, mySpecial.EndTime, mySpecial.intTemp1, mySpecial.intTempID);
				}
				return n > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		public int DeleteSpcialPriceInf(stInParamter myInParamter)
		{
			try
			{
				return ExecuteSql("DELETE FROM DS_SpecialPrice WHERE SPID = @p0", Convert.ToInt32(myInParamter.strPar1)) > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion
	}
}
