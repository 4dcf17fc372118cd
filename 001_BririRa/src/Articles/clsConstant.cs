namespace BririRa
{
	/// <summary>
	/// 应用程序缓存键(手机模板控件使用)
	/// </summary>
	public static class clsConstant
	{
		public const string strAppConnection = "ConnectionString";
		public const string strCacheConfig = "ConfigInf";
		public const string strCacheBottomHelp = "BottomMenus";
	}
}
