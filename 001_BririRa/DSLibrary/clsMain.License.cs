using System;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 授权检查
		//授权服务器的替身:注册码(CheckCode,每 40 个字符一段)由开发商发放,其校验方法不在本项目中,
		//本项目既不能生成也不能校验注册码,故一律拒绝:整 40 个字符段(含空)返回 1 未授权,其他返回 2 错误
		//返回:0 已授权,1 未授权,2 错误
		public int CheckLicense(DSStructon.clsMain.stInParamter myInParamter)
		{
			try
			{
				object o = GetScalar("SELECT CheckCode FROM DS_ConfigInf LIMIT 1");
				string strCheckCode = o == null ? "" : o.ToString().Trim();
				return strCheckCode.Length % 40 == 0 ? 1 : 2;
			}
			catch (Exception)
			{
				return 2;
			}
		}
		#endregion
	}
}
