using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 管理员
		//MD5 (32位大写十六进制)
		public string getMD5Str(string strText)
		{
			using (MD5 myMD5 = MD5.Create())
			{
				byte[] arrHash = myMD5.ComputeHash(Encoding.UTF8.GetBytes(strText ?? ""));
				StringBuilder sb = new StringBuilder();
				foreach (byte b in arrHash) sb.Append(b.ToString("X2"));
				return sb.ToString();
			}
		}

		//管理员名与 MD5 密码是否正确
		public bool CheckAdmin(string strAdminName, string strPassWord)
		{
			if (string.IsNullOrEmpty(strAdminName) || string.IsNullOrEmpty(strPassWord)) return false;
			object o = GetScalar("SELECT COUNT(*) FROM DS_AdminInf WHERE AdminName = @p0 AND PassWord = @p1", strAdminName, strPassWord.ToUpper());
			return Convert.ToInt32(o) > 0;
		}

		//intType=0:按管理员名(strPar1)取得
		public DSStructon.clsMain.stAdminInf GetAdminInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_AdminInf WHERE AdminName = @p0", myInParamter.strPar1);
			if (myTable.Rows.Count == 0) return new DSStructon.clsMain.stAdminInf();
			ExecuteSql("UPDATE DS_AdminInf SET LastTime = @p0 WHERE AdminName = @p1", DateTime.Now, myInParamter.strPar1);
			return ToStruct<DSStructon.clsMain.stAdminInf>(myTable.Rows[0]);
		}

		//权限串(以逗号分隔的权限号)中是否有该权限号
		public bool CheckPurview(string strPurview, string strNumber)
		{
			if (string.IsNullOrEmpty(strPurview) || string.IsNullOrEmpty(strNumber)) return false;
			foreach (string strItem in strPurview.Split(','))
			{
				if (strItem.Trim() == strNumber.Trim()) return true;
			}
			return false;
		}
		#endregion
	}
}
