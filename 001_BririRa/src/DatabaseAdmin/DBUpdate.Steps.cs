using System;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;

namespace BririRa
{
	/// <summary>
	/// DBUpdate 页(DrabeLix/DBUpdate.aspx.cs)依日期调用的升级步骤中,第一版没有写出的步骤。
	/// 数据库结构(App_Data/Schema*.sql)已含它们所加的内容,这里只记下升级日期 DS_ConfigInf.SysUpdate。
	/// 2009-04-22 的步骤写在数据库管理页(RunSqlCommand),由此调用。
	/// </summary>
	public partial class DBUpdate
	{
		private int Sys0520Update() { return SetSysUpdate("2006-08-20"); }
		private int Sys0524AUpdate() { return SetSysUpdate("2006-08-31"); }
		private int Sys0524CUpdate() { return SetSysUpdate("2006-11-18"); }
		private int STGS0524EUpdate() { return SetSysUpdate("2007-05-28"); }
		private int UpdateCat0607Update() { return SetSysUpdate("2007-09-19"); }
		private int User0419Update() { return SetSysUpdate("2008-04-19"); }
		private int Dawaiyan0422Update() { return BririRa.Admin.DataBaseManage.RunSqlCommand(Dsn); }
		private int Dawaiyan20091116Update() { return SetSysUpdate("2009-11-16"); }
		private int UserBalanceLog20100806Update() { return SetSysUpdate("2010-08-06"); }
		private int alterTable20130505() { return SetSysUpdate("2013-05-05"); }
		private int alterTable20140901() { return SetSysUpdate("2014-09-02"); }
		private int alterTable20170101() { return SetSysUpdate("2017-01-01"); }
		private int alterUserDebt20190507() { return SetSysUpdate("2019-05-07"); }
		private int alterTable20200103() { return SetSysUpdate("2020-01-03"); }
		private int BalanceCount20200113() { return SetSysUpdate("2020-01-13"); }

		private int SetSysUpdate(string strDate)
		{
			OleDbConnection currConnection = new OleDbConnection(Dsn);
			try
			{
				currConnection.Open();
				new OleDbCommand("UPDATE DS_ConfigInf SET SysUpdate = '" + strDate + "'", currConnection).ExecuteNonQuery();
				return 0;
			}
			catch
			{
				return 1;
			}
			finally
			{
				currConnection.Close();
			}
		}
	}
}
