using System;
using System.Data;
using stInParamter = DSStructon.clsMain.stInParamter;
using stExpressConfig = DSStructon.clsMain.stExpressConfig;
using stExpressCorp = DSStructon.clsMain.stExpressCorp;
using stOFAnalysis = DSStructon.clsMain.stOFAnalysis;
using stOFSearchParamter = DSStructon.clsMain.stOFSearchParamter;
using stDynamichQRInf = DSStructon.clsMain.stDynamichQRInf;
using stOFBillInf = DSStructon.clsMain.stOFBillInf;
using stUserInf = DSStructon.clsMain.stUserInf;
using stUserGrade = DSStructon.clsMain.stUserGrade;
using stRecommenderSearchParamter = DSStructon.clsMain.stRecommenderSearchParamter;

namespace DSLibrary
{
	/// <summary>
	/// 订单管理后台:快递单模板、快递公司、销售分析、收款单、动态二维码、会员与推荐人。
	/// Update 返回 0 成功, >0 错误。
	/// </summary>
	public partial class clsMain
	{
		#region 快递单模板、快递公司
		//intType 0:全部快递单模板
		public stExpressConfig[] getAllExpressConfigInf(stInParamter myInParamter)
		{
			return ToArray<stExpressConfig>(GetTable("SELECT * FROM DS_ExpressConfig ORDER BY ExpressID")) ?? new stExpressConfig[0];
		}

		//intType 0:ExpressCorpID 为 strPar1 的快递公司;不存在时 CorpName 为 ""
		public stExpressCorp getExpressCorpInf(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_ExpressCorp WHERE ExpressCorpID = @p0", myInParamter.strPar1 ?? "");
			if (myTable.Rows.Count == 0) return new stExpressCorp { CorpName = "" };
			return ToStruct<stExpressCorp>(myTable.Rows[0]);
		}
		#endregion

		#region 销售分析
		//strStartDate 到 strEndDate(含当日全天)的有效订单;SearchType 0:按日,1:按收货地区的一级地区,2:按下单会员。没有订单时为 null
		public stOFAnalysis[] getOrderFormTotal(stOFSearchParamter mySearch)
		{
			string strWhere = " WHERE o.OFIsInvalid = 0";
			if (!string.IsNullOrEmpty(mySearch.strStartDate)) strWhere += " AND o.OFTime >= @p0";
			if (!string.IsNullOrEmpty(mySearch.strEndDate)) strWhere += " AND o.OFTime <= @p1 || ' 23:59:59'";
			string strSql;
			switch (mySearch.SearchType)
			{
				case 1:
					strSql = "SELECT COALESCE(t.AreaID, 0) AS OFAreaID, SUM(o.OFMoneySum) AS OFSum, COUNT(*) AS OFCount FROM DS_OrderForm o "
						+ "LEFT JOIN DS_Parameter_Area a ON a.AreaID = o.InSelAreaID LEFT JOIN DS_Parameter_Area t ON t.AreaLevel = substr(a.AreaLevel, 1, 4)"
						+ strWhere + " GROUP BY COALESCE(t.AreaID, 0) ORDER BY OFSum DESC";
					break;
				case 2:
					strSql = "SELECT COALESCE(u.UserName, o.InUserName) AS OFArea, SUM(o.OFMoneySum) AS OFSum, COUNT(*) AS OFCount FROM DS_OrderForm o "
						+ "LEFT JOIN DS_UserInf u ON u.UserID = o.UserID" + strWhere + " GROUP BY o.UserID, COALESCE(u.UserName, o.InUserName) ORDER BY OFSum DESC";
					break;
				default:
					strSql = "SELECT substr(o.OFTime, 1, 10) AS OFDate, SUM(o.OFMoneySum) AS OFSum, COUNT(*) AS OFCount FROM DS_OrderForm o"
						+ strWhere + " GROUP BY substr(o.OFTime, 1, 10) ORDER BY OFDate";
					break;
			}
			DateTime dtStart, dtEnd;
			string strStart = DateTime.TryParse(mySearch.strStartDate, out dtStart) ? dtStart.ToString("yyyy-MM-dd") : mySearch.strStartDate ?? "";
			string strEnd = DateTime.TryParse(mySearch.strEndDate, out dtEnd) ? dtEnd.ToString("yyyy-MM-dd") : mySearch.strEndDate ?? "";
			return ToArray<stOFAnalysis>(GetTable(strSql, strStart, strEnd));
		}
		#endregion

		#region 收款单
		//intType 1:订单 strPar1 的收款单;intTemp 1 时 strPar1 为收款单号。不存在时 OFID 为 null
		public stOFBillInf getOFBillInf(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_OFBill WHERE " + (myInParamter.intTemp == 1 ? "BillNum" : "OFID") + " = @p0 ORDER BY BillID DESC LIMIT 1",
				myInParamter.strPar1 ?? "");
			return myTable.Rows.Count == 0 ? new stOFBillInf() : ToStruct<stOFBillInf>(myTable.Rows[0]);
		}

		//收款方式的语言键:0 在线支付,1 现金,2 银行转帐,3 预存款,4 其他
		public string ConvertGatheringMode(int intMode)
		{
			return "OFBillTextGatheringMode" + (intMode >= 0 && intMode <= 3 ? intMode : 4);
		}
		#endregion

		#region 动态二维码
		//intType 0:QRID 为 strPar1 的二维码;不存在时 QRTitle 为 null
		public stDynamichQRInf getDynamichQRInf(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_DynamichQR WHERE QRID = @p0", myInParamter.strPar1 ?? "");
			return myTable.Rows.Count == 0 ? new stDynamichQRInf() : ToStruct<stDynamichQRInf>(myTable.Rows[0]);
		}
		#endregion

		#region 会员、推荐人
		public stUserInf[] getAllUserInf()
		{
			return ToArray<stUserInf>(GetTable("SELECT * FROM DS_UserInf ORDER BY UserID"));
		}

		//SearchType 2:推荐人 UserID 名下的会员(0 为自行注册)
		public stUserInf[] getRecommenderTotalInf(stRecommenderSearchParamter mySearch)
		{
			return ToArray<stUserInf>(GetTable("SELECT * FROM DS_UserInf WHERE RecommenderID = @p0 ORDER BY UserID", mySearch.UserID));
		}

		public stUserGrade FindeGradeByID(stUserGrade[] arrGrade, int intGradeID)
		{
			for (int i = 0; arrGrade != null && i < arrGrade.Length; i++)
			{
				if (arrGrade[i].GradeID == intGradeID) return arrGrade[i];
			}
			return new stUserGrade();
		}

		//转移推荐人:intType 0 推荐人 strPar1 名下的全部会员,1 会员 strPar1;转到推荐人 strPar2(0 为自行注册)
		public int UpdateUserRecommederInf(stInParamter myInParamter)
		{
			int intFrom, intTo;
			if (!int.TryParse(myInParamter.strPar1, out intFrom) || !int.TryParse(myInParamter.strPar2, out intTo) || intTo < 0) return 1;
			try
			{
				ExecuteSql("UPDATE DS_UserInf SET RecommenderID = @p1 WHERE " + (myInParamter.intType == 1 ? "UserID" : "RecommenderID") + " = @p0", intFrom, intTo);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion
	}
}
