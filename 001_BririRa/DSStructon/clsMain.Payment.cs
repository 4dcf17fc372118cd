using System;

namespace DSStructon
{
	/// <summary>
	/// 在线支付:订单的收款单(付款后写入 DS_OFBill)。
	/// </summary>
	public partial class clsMain
	{
		//收款单(GathieringMoney 为原代码的拼写)
		public struct stOFBillInf
		{
			public int BillID;
			public string BillNum;
			public string OFID;
			public string Operator;
			public DateTime GatheringTime;
			public int GatheringMode;
			public string GatheringBank;
			public string GatheringAccount;
			public string PaymentMode;
			public int PaymentModeID;
			public string PaymentMan;
			public float GathieringMoney;
			public string Remark;
			public int AccountID;
			public string UserName;
			public int UserID;
		}
	}
}
