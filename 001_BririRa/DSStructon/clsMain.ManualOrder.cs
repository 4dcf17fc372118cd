using System;

namespace DSStructon
{
	/// <summary>
	/// 手工订单修改与淘宝订单导入:淘宝应用设置、推荐人等级。
	/// </summary>
	public partial class clsMain
	{
		//网站的淘宝应用(DS_ConfigInf 的 TBCID、appkey、appsecret;TBCID 为 0 时未设置)
		public struct stTaobaoConfig
		{
			public int TBCID;
			public string appkey;
			public string appsecret;
		}

		//推荐人等级(UserType 0:按比例 UserRatio 优惠,1:优惠金额 UserMoney)
		public struct stRecommederGrade
		{
			public int GradeID;
			public string GradeName;
			public int UserType;
			public float UserRatio;
			public float UserMoney;
		}
	}
}
