using System;
using System.Data;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace DSLibrary
{
	/// <summary>
	/// The shop's data and business logic. The database is one SQLite file; the code hands in
	/// Access-style connection strings ("Provider=...;Data Source=path") and the file that Data Source names is opened.
	/// Each area adds its members to this partial class.
	/// </summary>
	public partial class clsMain
	{
		private string strConnection = "";
		private string strDataFile = "";

		public clsMain()
		{
		}

		public string Connection
		{
			get { return strConnection; }
			set
			{
				strConnection = value ?? "";
				strDataFile = "";
				foreach (string strPart in strConnection.Split(';'))
				{
					int n = strPart.IndexOf('=');
					if (n > 0 && strPart.Substring(0, n).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
					{
						strDataFile = LocalPath(strPart.Substring(n + 1).Trim());
					}
				}
			}
		}

		//"\" 分隔的路径转为本机路径
		public static string LocalPath(string strPath)
		{
			if (Path.DirectorySeparatorChar == '/' && strPath != null)
			{
				strPath = strPath.Replace('\\', '/');
				while (strPath.Contains("//")) strPath = strPath.Replace("//", "/");
			}
			return strPath;
		}

		#region 数据访问
		protected SqliteConnection OpenConnection()
		{
			SqliteConnection myConn = new SqliteConnection("Data Source=" + strDataFile + ";Version=3;");
			myConn.Open();
			return myConn;
		}

		private static void AddParameters(SqliteCommand myCmd, object[] arrPar)
		{
			for (int i = 0; arrPar != null && i < arrPar.Length; i++)
			{
				object oValue = arrPar[i] ?? DBNull.Value;
				if (oValue is DateTime) oValue = ((DateTime)oValue).ToString("yyyy-MM-dd HH:mm:ss");
				myCmd.Parameters.AddWithValue("@p" + i, oValue);
			}
		}

		//查询,参数依次为 @p0,@p1 ...
		protected DataTable GetTable(string strSql, params object[] arrPar)
		{
			using (SqliteConnection myConn = OpenConnection())
			using (SqliteCommand myCmd = new SqliteCommand(strSql, myConn))
			{
				AddParameters(myCmd, arrPar);
				DataTable myTable = new DataTable();
				using (SqliteDataAdapter myAdapter = new SqliteDataAdapter(myCmd))
				{
					myAdapter.Fill(myTable);
				}
				return myTable;
			}
		}

		protected int ExecuteSql(string strSql, params object[] arrPar)
		{
			using (SqliteConnection myConn = OpenConnection())
			using (SqliteCommand myCmd = new SqliteCommand(strSql, myConn))
			{
				AddParameters(myCmd, arrPar);
				return myCmd.ExecuteNonQuery();
			}
		}

		//在事务 myTrans 中执行
		protected int ExecuteSql(SqliteTransaction myTrans, string strSql, params object[] arrPar)
		{
			using (SqliteCommand myCmd = new SqliteCommand(strSql, myTrans.Connection, myTrans))
			{
				AddParameters(myCmd, arrPar);
				return myCmd.ExecuteNonQuery();
			}
		}

		protected object GetScalar(string strSql, params object[] arrPar)
		{
			using (SqliteConnection myConn = OpenConnection())
			using (SqliteCommand myCmd = new SqliteCommand(strSql, myConn))
			{
				AddParameters(myCmd, arrPar);
				object o = myCmd.ExecuteScalar();
				return o == DBNull.Value ? null : o;
			}
		}

		//插入一行,返回新行的ID
		protected int InsertRow(string strSql, params object[] arrPar)
		{
			using (SqliteConnection myConn = OpenConnection())
			using (SqliteCommand myCmd = new SqliteCommand(strSql, myConn))
			{
				AddParameters(myCmd, arrPar);
				myCmd.ExecuteNonQuery();
				myCmd.CommandText = "SELECT last_insert_rowid()";
				myCmd.Parameters.Clear();
				return Convert.ToInt32(myCmd.ExecuteScalar());
			}
		}

		//数据行转为结构:字段名与列名相同,或去掉 str/int/fl/dt 前缀后相同
		public static T ToStruct<T>(DataRow myRow) where T : struct
		{
			object o = new T();
			foreach (FieldInfo myField in typeof(T).GetFields())
			{
				string strColumn = FindColumn(myRow.Table, myField.Name);
				object oValue = strColumn == null ? null : myRow[strColumn];
				if (oValue == null || oValue == DBNull.Value)
				{
					if (myField.FieldType == typeof(string)) myField.SetValue(o, "");
					continue;
				}
				try
				{
					if (myField.FieldType == typeof(DateTime) && oValue is string)
						myField.SetValue(o, Convert.ToDateTime(oValue));
					else if (myField.FieldType == typeof(bool))
						myField.SetValue(o, Convert.ToInt64(oValue) != 0);
					else
						myField.SetValue(o, Convert.ChangeType(oValue, myField.FieldType));
				}
				catch (Exception)
				{
				}
			}
			return (T)o;
		}

		private static string FindColumn(DataTable myTable, string strField)
		{
			if (myTable.Columns.Contains(strField)) return strField;
			foreach (string strPrefix in new string[] { "str", "int", "fl", "dt", "db", "bl" })
			{
				if (strField.StartsWith(strPrefix) && strField.Length > strPrefix.Length && char.IsUpper(strField[strPrefix.Length])
					&& myTable.Columns.Contains(strField.Substring(strPrefix.Length)))
					return strField.Substring(strPrefix.Length);
			}
			return null;
		}

		//查询结果转为结构数组,无记录时返回 null
		public static T[] ToArray<T>(DataTable myTable) where T : struct
		{
			if (myTable == null || myTable.Rows.Count == 0) return null;
			T[] arr = new T[myTable.Rows.Count];
			for (int i = 0; i < arr.Length; i++) arr[i] = ToStruct<T>(myTable.Rows[i]);
			return arr;
		}
		#endregion

		#region 网站配置
		public DSStructon.clsMain.stConfigInf getConfigInf()
		{
			DataTable myTable = GetTable("SELECT * FROM DS_ConfigInf LIMIT 1");
			DSStructon.clsMain.stConfigInf myConfigInf = new DSStructon.clsMain.stConfigInf();
			if (myTable.Rows.Count == 0) return myConfigInf;
			myConfigInf = ToStruct<DSStructon.clsMain.stConfigInf>(myTable.Rows[0]);
			object oCurrencyID = myTable.Columns.Contains("CurrencyID") ? myTable.Rows[0]["CurrencyID"] : null;
			DataTable myCurrency = GetTable("SELECT * FROM DS_Currency WHERE CurrencyID = @p0", oCurrencyID);
			if (myCurrency.Rows.Count > 0)
			{
				myConfigInf.CurrencyInf = ToStruct<DSStructon.clsMain.stCurrency>(myCurrency.Rows[0]);
			}
			myConfigInf.LanguageInf = ToArray<DSStructon.clsMain.stLanguageInf>(GetTable("SELECT CharSet AS LanguageKey, LanguageName AS LanguageTitle, IsDefault FROM DS_Language ORDER BY LanguageID"))
				?? new DSStructon.clsMain.stLanguageInf[0];
			return myConfigInf;
		}
		#endregion
	}
}
