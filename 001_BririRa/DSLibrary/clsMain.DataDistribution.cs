using System;
using System.Data;
using stInParamter = DSStructon.clsMain.stInParamter;
using stDataDownUser = DSStructon.clsMain.stDataDownUser;
using stPicInf = DSStructon.clsMain.stPicInf;
using stProductInf = DSStructon.clsMain.stProductInf;
using stOrderForm = DSStructon.clsMain.stOrderForm;
using stOFSearchParamter = DSStructon.clsMain.stOFSearchParamter;

namespace DSLibrary
{
	/// <summary>
	/// 数据分发(DSDataDistribution):下载用户与 Key、商品、商品多图、订单。
	/// </summary>
	public partial class clsMain
	{
		#region 数据分发 Key
		//网站的数据分发密钥(DS_ConfigInf.LinkKey)
		private string getLinkKey()
		{
			object o = GetScalar("SELECT LinkKey FROM DS_ConfigInf LIMIT 1");
			return o == null ? "" : o.ToString();
		}

		//用户(下载用户或管理员)的 Key:用户名与网站密钥的 MD5
		public string getDataDistributionKey(string strUser)
		{
			return getMD5Str((strUser ?? "") + "|" + getLinkKey());
		}

		//图片文件的 Key:文件名(小写)与网站密钥的 MD5
		public string getDataDistributionImageKey(string strFileName)
		{
			return getMD5Str((strFileName ?? "").ToLower() + "|" + getLinkKey());
		}
		#endregion

		#region 下载用户
		//intType 0:按 UserID(strPar1);1:按用户名(strPar1)。不存在时 UserID 为 0
		public stDataDownUser getOneDataDownUserInf(stInParamter myInParamter)
		{
			DataTable myTable = myInParamter.intType == 0
				? GetTable("SELECT * FROM DS_DataDownUser WHERE UserID = @p0", myInParamter.strPar1 ?? "")
				: GetTable("SELECT * FROM DS_DataDownUser WHERE UserName = @p0", myInParamter.strPar1 ?? "");
			if (myTable.Rows.Count == 0) return new stDataDownUser();
			return ToStruct<stDataDownUser>(myTable.Rows[0]);
		}
		#endregion

		#region 商品、多图
		public stProductInf getProductInf(int intProductID)
		{
			DataTable myTable = GetTable("SELECT p.*, c.ClassName AS ClassName FROM DS_ProductInf p LEFT JOIN DS_ClassInf c ON c.ClassID = p.ClassID WHERE p.ProductID = @p0", intProductID);
			if (myTable.Rows.Count == 0) return new stProductInf();
			return ToStruct<stProductInf>(myTable.Rows[0]);
		}

		//intType 1:DependType 为 strPar1、DependID 为 strPar2 的图片
		public stPicInf[] getAllPicInf(stInParamter myInParamter)
		{
			return ToArray<stPicInf>(GetTable("SELECT * FROM DS_PicInf WHERE DependType = @p0 AND DependID = @p1 ORDER BY \"Order\", PicID",
				myInParamter.strPar1 ?? "0", myInParamter.strPar2 ?? "0"));
		}
		#endregion

		#region 订单
		private const string OrderFormSelect = "SELECT o.*, u.UserName AS PayUserName, u.TrueName AS PayUserTrueName, u.TrueName2 AS PayUserTrueName2, u.Tel AS PayTel, u.Handset AS PayHandset, "
			+ "u.Email AS PayEmail, u.Address AS PayAddress, u.PostCode AS PayPostCode, u.City AS PayCity, u.AreaOneID AS PayAreaOne, u.AreaTwoID AS PayAreaTwo FROM DS_OrderForm o LEFT JOIN DS_UserInf u ON u.UserID = o.UserID";

		//intType 0:按订单号(strPar1)取得订单及其商品;不存在时 OFID 为 null
		public stOrderForm getOrderForm(stInParamter myInParamter)
		{
			DataTable myTable = GetTable(OrderFormSelect + " WHERE o.OFID = @p0", myInParamter.strPar1 ?? "");
			if (myTable.Rows.Count == 0) return new stOrderForm();
			//订单商品的行号(ItemID)放在 intTemp1 中(手工订单修改删除单行时用);
			//会员价、等级价(手工订单修改重新计价时读):商品库中的商品为商品的价格,手写的商品(不在商品库中)为其填写的价格
			stOrderForm myOF = ToStruct<stOrderForm>(myTable.Rows[0]);
			string strPrices = "COALESCE(p.VIPPrice, i.Price) AS VIPPrice";
			for (int i = 1; i <= 20; i++) strPrices += ", COALESCE(p.Price" + i + ", i.Price) AS Price" + i;
			myOF.ItemArr = ToArray<stProductInf>(GetTable("SELECT i.*, i.ItemID AS intTemp1, " + strPrices
				+ " FROM DS_OrderFormItem i LEFT JOIN DS_ProductInf p ON p.ProductID = i.ProductID WHERE i.OFID = @p0 ORDER BY i.ItemID", myOF.OFID));
			return myOF;
		}

		//订单搜索:SearchKey 为订单号、收货人或会员姓名中的关键字;strStartDate 到 strEndDate(只给日期时含当日全天);
		//OFState -2 全部;intDepotID -1 全部;intOrder 0 按时间倒序,-1 金额从高到低,1 金额从低到高
		public stOrderForm[] SearchAllOrderFormInf(stOFSearchParamter mySearch)
		{
			string strSql = OrderFormSelect + " WHERE 1 = 1";
			if (!string.IsNullOrEmpty(mySearch.SearchKey)) strSql += " AND (o.OFID LIKE @p0 OR o.InUserName LIKE @p0 OR o.TrueName LIKE @p0)";
			if (!string.IsNullOrEmpty(mySearch.strStartDate)) strSql += " AND o.OFTime >= @p1";
			if (!string.IsNullOrEmpty(mySearch.strEndDate)) strSql += " AND o.OFTime <= CASE WHEN LENGTH(@p2) <= 10 THEN @p2 || ' 23:59:59' ELSE @p2 END";
			if (mySearch.OFState != -2) strSql += " AND o.OFState = @p3";
			if (mySearch.intDepotID != -1) strSql += " AND o.DepotID = @p4";
			strSql += mySearch.intOrder == -1 ? " ORDER BY o.OFMoneySum DESC" : mySearch.intOrder == 1 ? " ORDER BY o.OFMoneySum" : " ORDER BY o.OFTime DESC";
			DateTime dtStart, dtEnd;
			string strStart = DateTime.TryParse(mySearch.strStartDate, out dtStart) ? dtStart.ToString("yyyy-MM-dd HH:mm:ss") : mySearch.strStartDate ?? "";
			string strEnd = DateTime.TryParse(mySearch.strEndDate, out dtEnd) ? dtEnd.ToString(dtEnd.TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss") : mySearch.strEndDate ?? "";
			return ToArray<stOrderForm>(GetTable(strSql, "%" + mySearch.SearchKey + "%", strStart, strEnd,
				mySearch.OFState, mySearch.intDepotID));
		}
		#endregion
	}
}
