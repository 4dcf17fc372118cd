using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;

namespace BririRa
{
	public partial class DBUpdate : System.Web.UI.Page
	{
		private int clsOrder0629Update()
		{
			OleDbConnection oleDbConnection = new OleDbConnection();
			OleDbCommand oleDbCommand = new OleDbCommand();
			int result;
			try
			{
				oleDbConnection.ConnectionString = this.Dsn;
				oleDbConnection.Open();
				if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBOAGUAdwBzAEMAbABhAHMAcwAgACgAIABDAGwAYQBzAHMASQBEACAAIABDAE8AVQBOAFQARQBSACAAKAAxACwAIAAxACkAIAAgAFAAUgBJAE0AQQBSAFkAIABLAEUAWQAsAEMAbABhAHMAcwBUAGkAdABsAGUAIAB2AGEAcgBjAGgAYQByACAAKAAyADAAMAApACAATgBPAFQAIABOAFUATABMACAALABDAGwAYQBzAHMATwByAGQAZQByACAAaQBuAHQAIABOAFUATABMACwAIABDAGwAYQBzAHMAVAB5AHAAZQAgAGkAbgB0ACAATgBVAEwATAAsACAASQBzAEIAbwBsAGQAIABpAG4AdAAgAE4AVQBMAEwALAAgAEkAcwBTAGgAbwB3ACAAaQBuAHQAIABOAFUATABMACwAIABUAGkAdABsAGUAQwBvAGwAbwByACAAdgBhAHIAYwBoAGEAcgAgACgAMgAwACkAIAAgAE4AVQBMAEwAIAAsAFcAZQBiAFQAaQB0AGwAZQAgAHYAYQByAGMAaABhAHIAIAAoADIAMAAwACkAIAAgAE4AVQBMAEwAIAAsAEsAZQB5AHcAbwByAGQAcwAgAG0AZQBtAG8AIABOAFUATABMACwAIABEAGUAcwBjAHIAaQBwAHQAaQBvAG4AIABtAGUAbQBvACAATgBVAEwATAAgACAAKQAgAA==");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATgBlAHcAcwAgACAAQQBEAEQAIABDAGwAYQBzAHMASQBEACAAaQBuAHQAIABOAFUATABMACAA");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQByAGUAYQBUAHcAbwBPAHQAaABlAHIA")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABBAHIAZQBhAFQAdwBvAE8AdABoAGUAcgAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgAwADAAKQAgAE4AVQBMAEwAIAA=");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAByAGkAYwBlAEYAbwByAG0AYQB0AA==")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAUAByAGkAYwBlAEYAbwByAG0AYQB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAxADAAKQAgAE4AVQBMAEwAIAA=");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8ATgBlAHcAcwBDAGwAYQBzAHMAIAAoAEMAbABhAHMAcwBUAGkAdABsAGUALAAgAEMAbABhAHMAcwBPAHIAZABlAHIALAAgAEMAbABhAHMAcwBUAHkAcABlACwAIABJAHMAQgBvAGwAZAAsACAASQBzAFMAaABvAHcAKQAgACAAVgBBAEwAVQBFAFMAIAAoACcAUX/ZemxRSlQnACwAMQAsADEALAAwACwAMQApAA==");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
					cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBOAGUAdwBzACAAUwBFAFQAIABDAGwAYQBzAHMASQBEACAAPQAgADEA");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADIAMwAxACcA")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMgAzADEALAAgACcAh2XgegZSe3wnACwAIAAxACwAIAAzADEAKQA=");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADIAMwAyACcA")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMgAzADIALAAgACcARlXBVHliz5HuTzllJwAsACAAMQAsACAAMwAyACkA");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				if (!this.RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADIAMwAzACcA")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMgAzADMALAAgACcARlXBVHliz5H8W/pRJwAsACAAMQAsACAAMwAzACkA");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				string cmdText2 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQQBkAG0AaQBuAEkAbgBmACAAYQBsAHQAZQByACAAYwBvAGwAdQBtAG4AIABQAHUAcgB2AGkAZQB3ACAAbQBlAG0AbwA=");
				oleDbCommand.CommandText = cmdText2;
				oleDbCommand.Connection = oleDbConnection;
				oleDbCommand.ExecuteNonQuery();
				if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABpAG4AawBLAGUAeQA=")))
				{
					string cmdText = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAATABpAG4AawBLAGUAeQAgAE4AVgBBAFIAQwBIAEEAUgAgACgANQAwACkAIABOAFUATABMACAA");
					oleDbCommand.CommandText = cmdText;
					oleDbCommand.Connection = oleDbConnection;
					oleDbCommand.ExecuteNonQuery();
				}
				cmdText2 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMAA3AC0AMQAyAC0AMgAyACMAIAA=");
				oleDbCommand.CommandText = cmdText2;
				oleDbCommand.Connection = oleDbConnection;
				oleDbCommand.ExecuteNonQuery();
				result = 0;
			}
			catch
			{
				result = 1;
			}
			finally
			{
				oleDbConnection.Close();
				oleDbCommand = null;
				oleDbConnection = null;
			}
			return result;
		}
	}
}
