using System;
using System.Security.Cryptography;
using System.Text;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 授权检查
		//检查域名(strPar1)是否在网站配置的注册码(CheckCode,每 40 个字符一段)之内
		//返回:0 已授权,1 未授权,2 错误
		public int CheckLicense(DSStructon.clsMain.stInParamter myInParamter)
		{
			try
			{
				string strHost = (myInParamter.strPar1 ?? "").Trim().ToLower();
				if (strHost.StartsWith("www.")) strHost = strHost.Substring(4);
				object o = GetScalar("SELECT CheckCode FROM DS_ConfigInf LIMIT 1");
				string strCheckCode = o == null ? "" : o.ToString().Trim();
				if (strCheckCode.Length % 40 != 0) return 2;
				if (strHost == "" || strCheckCode == "") return 1;

				string strHostCode;
				using (SHA1 mySHA1 = SHA1.Create())
				{
					StringBuilder sb = new StringBuilder();
					foreach (byte b in mySHA1.ComputeHash(Encoding.UTF8.GetBytes(strHost))) sb.Append(b.ToString("X2"));
					strHostCode = sb.ToString();
				}
				for (int i = 0; i < strCheckCode.Length; i += 40)
				{
					if (string.Equals(strCheckCode.Substring(i, 40), strHostCode, StringComparison.OrdinalIgnoreCase)) return 0;
				}
				return 1;
			}
			catch (Exception)
			{
				return 2;
			}
		}
		#endregion
	}
}
