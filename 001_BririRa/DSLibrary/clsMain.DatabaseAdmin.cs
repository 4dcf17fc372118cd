using System;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 订单(数据库升级用)
		//intType=0:全部订单,按下单时间倒序;没有记录时返回 null
		public DSStructon.clsMain.stOrderForm[] getAllOrderForm(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stOrderForm>(GetTable("SELECT * FROM DS_OrderForm ORDER BY OFTime DESC"));
		}
		#endregion
	}
}
