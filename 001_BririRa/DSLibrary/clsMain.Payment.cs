using System;
using System.Data;
using stInParamter = DSStructon.clsMain.stInParamter;
using stPayMode = DSStructon.clsMain.stPayMode;
using stOFBillInf = DSStructon.clsMain.stOFBillInf;
using stCurrency = DSStructon.clsMain.stCurrency;

namespace DSLibrary
{
	/// <summary>
	/// 在线支付:订单状态、收款单、按类型取付款方式、货币、微信浏览器判断。
	/// Save/Update 返回 0 成功, >0 错误。
	/// </summary>
	public partial class clsMain
	{
		#region 订单状态
		//intType 0:strPar1 订单号,strPar2 新状态(0 确认,1 已付款,2 已收款,3 已发货,4 已签收);
		//状态之前的各步标志一并置 1(与升级程序由 OFState 换算 OFSSure…OFSReceipt 相同)。1:订单不存在,2:状态无效
		public int UpdateOrderForm(stInParamter myInParamter)
		{
			int intState;
			if (myInParamter.intType != 0 || !int.TryParse(myInParamter.strPar2, out intState) || intState < 0 || intState > 4) return 2;
			return ExecuteSql("UPDATE DS_OrderForm SET OFState = @p1, OFSSure = 1, OFSPayment = MAX(OFSPayment, @p1 >= 1), "
				+ "OFSGathering = MAX(OFSGathering, @p1 >= 2), OFSConsigment = MAX(OFSConsigment, @p1 >= 3), OFSReceipt = MAX(OFSReceipt, @p1 >= 4) "
				+ "WHERE OFID = @p0", myInParamter.strPar1 ?? "", intState) > 0 ? 0 : 1;
		}
		#endregion

		#region 收款单
		//intType 0:新增一张收款单
		public int SaveOFBillInf(stOFBillInf myBill, stInParamter myInParamter)
		{
			if (string.IsNullOrEmpty(myBill.OFID)) return 1;
			try
			{
				InsertRow("INSERT INTO DS_OFBill (BillNum, OFID, Operator, GatheringTime, GatheringMode, GatheringBank, GatheringAccount, PaymentMode, "
					+ "PaymentModeID, PaymentMan, GathieringMoney, Remark, AccountID, UserName, UserID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, "
					+ "@p8, @p9, @p10, @p11, @p12, @p13, @p14)",
					myBill.BillNum ?? "", myBill.OFID, myBill.Operator ?? "", myBill.GatheringTime == DateTime.MinValue ? DateTime.Now : myBill.GatheringTime,
					myBill.GatheringMode, myBill.GatheringBank ?? "", myBill.GatheringAccount ?? "", myBill.PaymentMode ?? "", myBill.PaymentModeID,
					myBill.PaymentMan ?? "", myBill.GathieringMoney, myBill.Remark ?? "", myBill.AccountID, myBill.UserName ?? "", myBill.UserID);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion

		#region 付款方式、货币
		//第一种该类型的付款方式(如 7 网银在线);没有时为空结构
		public stPayMode GetPayModeByType(int intModeType)
		{
			stPayMode[] arrPayMode = getPayModeInf(new stInParamter());
			for (int i = 0; arrPayMode != null && i < arrPayMode.Length; i++)
			{
				if (arrPayMode[i].intModeType == intModeType) return arrPayMode[i];
			}
			return new stPayMode();
		}

		//全部货币,网站配置所用的货币 IsDefault 为 1
		public stCurrency[] getAllCurrencyInf(stInParamter myInParamter)
		{
			return ToArray<stCurrency>(GetTable("SELECT c.*, CASE WHEN c.CurrencyID = (SELECT CurrencyID FROM DS_ConfigInf LIMIT 1) THEN 1 ELSE 0 END AS IsDefault "
				+ "FROM DS_Currency c ORDER BY c.CurrencyID"));
		}
		#endregion

		//是否在微信的内置浏览器中打开
		public bool IsSideInWeixinBrowser(string strUserAgent)
		{
			return strUserAgent != null && strUserAgent.IndexOf("MicroMessenger", StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}
}
