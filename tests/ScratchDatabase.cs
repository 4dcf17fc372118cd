using System;
using System.IO;
using Mono.Data.Sqlite;

namespace BririRa.Tests
{
	/// <summary>A scratch database built from the shipped App_Data SQL, for calling DSLibrary directly.</summary>
	public class ScratchDatabase : IDisposable
	{
		public readonly string File;
		public readonly DSLibrary.clsMain Main = new DSLibrary.clsMain();

		public ScratchDatabase()
		{
			File = Path.Combine(Path.GetTempPath(), "bririra-" + Guid.NewGuid().ToString("N") + ".db");
			string appData = Path.Combine(SiteFixture.Root, "001_BririRa", "web", "App_Data");
			using (var con = new SqliteConnection("Data Source=" + File + ";Version=3;"))
			{
				con.Open();
				foreach (string kind in new[] { "Schema", "Seed" })
				{
					string[] files = Directory.GetFiles(appData, kind + "*.sql");
					Array.Sort(files, StringComparer.Ordinal);
					foreach (string f in files)
						using (var cmd = new SqliteCommand(System.IO.File.ReadAllText(f), con)) cmd.ExecuteNonQuery();
				}
			}
			Main.Connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + File;
		}

		/// <summary>Runs SQL against the scratch file (to arrange a case or read back a result).</summary>
		public object Scalar(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + File + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) { object o = cmd.ExecuteScalar(); return o == DBNull.Value ? null : o; }
			}
		}

		public void Dispose() { try { System.IO.File.Delete(File); } catch (IOException) { } }
	}
}
