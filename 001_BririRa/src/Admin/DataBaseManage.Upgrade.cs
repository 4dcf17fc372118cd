using System;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;

namespace BririRa.Admin
{
	/// <summary>
	/// 数据库管理页各部分调用、而第一版中没有写出的成员:升级按钮、列与记录检查、语言、缓存刷新。
	/// </summary>
	public partial class DataBaseManage
	{
		//升级:依日期执行本页所含的升级步骤(2008-12-12 UpgradeDatabaseSchema,2009-04-22 RunSqlCommand)
		protected void btAccessUp_Click(object sender, System.EventArgs e)
		{
			int intReturn = 0;
			if (myIsNeedUpdate(Convert.ToDateTime("2008-12-12")) == 0) intReturn = UpgradeDatabaseSchema();
			if (intReturn == 0 && myIsNeedUpdate(Convert.ToDateTime("2009-04-22")) == 0) intReturn = RunSqlCommand();
			RefreshPageState(0);
			showUpdateButton();
			lbAccessUpMsg.Text = myLanguagesDeal.GetMyString(intReturn == 0 ? "DBMangeTextUpdateSuccessMsg" : "DBMangeTextUpdateErrorMsg");
		}

		//DBUpdate 页的 2009-04-22 步骤(Dawaiyan0422Update)在此执行
		internal static int RunSqlCommand(string strConnection)
		{
			DataBaseManage myPage = new DataBaseManage();
			myPage.lx = strConnection;
			return myPage.RunSqlCommand();
		}

		//表(列名为 * 时)或列是否存在
		private bool ColumnExists(string strTable, string strColumn)
		{
			OleDbConnection myConn = new OleDbConnection(lx);
			try
			{
				myConn.Open();
				new OleDbCommand("SELECT " + strColumn + " FROM " + strTable, myConn).ExecuteReader().Close();
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				myConn.Close();
			}
		}

		//表中是否有符合条件的记录
		private bool RecordExists(string strTable, string strWhere)
		{
			OleDbConnection myConn = new OleDbConnection(lx);
			try
			{
				myConn.Open();
				using (OleDbDataReader myReader = new OleDbCommand("SELECT * FROM " + strTable + " WHERE " + strWhere, myConn).ExecuteReader())
				{
					return myReader.Read();
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				myConn.Close();
			}
		}

		//后台语言:zh-CN 为 0,其它为 1
		private int GetLanguageMode()
		{
			OleDbConnection myConn = new OleDbConnection(lx);
			try
			{
				myConn.Open();
				object o = new OleDbCommand("SELECT AdminCharSet FROM DS_ConfigInf", myConn).ExecuteScalar();
				return o == null || o == DBNull.Value || o.ToString() == "zh-CN" ? 0 : 1;
			}
			catch
			{
				return 0;
			}
			finally
			{
				myConn.Close();
			}
		}

		private string DecodeString(string strText)
		{
			return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(strText);
		}

		//语言控件未在标记中放置时自行建立
		private void myStandReplaceString()
		{
			if (myLanguagesDeal == null) myLanguagesDeal = new LanguagesDeal();
		}

		//数据库还原或升级后,清除 Application 中缓存的数据(连接串除外)
		private void RefreshPageState(int intType)
		{
			Application.Lock();
			foreach (string strKey in Application.AllKeys)
			{
				if (strKey != "ConnectionString") Application.Remove(strKey);
			}
			Application.UnLock();
		}
	}
}
