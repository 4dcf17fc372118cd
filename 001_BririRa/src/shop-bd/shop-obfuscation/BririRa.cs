/*
 * Upgrades a SQLite database in one pass from an ASP.NET page class. Sys0524DUpdate opens one
 * connection from Dsn and works through a fixed sequence of steps. Each step pairs a guard call,
 * TableExists or RecordExists, with a statement that runs only when the guard returns false. After
 * the guarded steps it issues one statement per order, chosen by the order's OFState, and one
 * statement per user grade that carries a running counter. It then splices a long fixed string
 * into up to two statements and runs a final unguarded statement. Every guard argument and
 * statement text is a value returned by XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt, and every step shares
 * one connection and one command object. The method returns 0 when every step completes and 1 when
 * any step throws.
 */
namespace BririRa
{
    using System;
    using System.Runtime.CompilerServices;
    using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
    using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
    using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using DSLibrary;
    using DSStructon;

    public partial class DBUpdate : System.Web.UI.Page
    {
        /// <summary>
        /// Converts value with Convert.ToString and doubles every single quote, so it's becomes
        /// it''s; inside a single-quoted SQL literal that reads back as one quote instead of ending
        /// the literal early. A null value yields an empty string, because Convert.ToString(object)
        /// returns String.Empty for null. No other character is changed. Every string or id spliced
        /// between a statement prefix and its closing string in this class goes through here.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Runs every upgrade step in a fixed order on one connection. It returns 0 if all of them
        /// complete, or 1 as soon as any call throws. The catch has no filter, so an error from
        /// Open, a guard, a library read or ExecuteNonQuery all give the same 1. The method opens
        /// no transaction of its own, so steps executed before a failure stay applied, and a later
        /// call starts from whatever state that failure left behind.
        /// </summary>
        private int Sys0524DUpdate()
        {
            // OleDbConnection, OleDbCommand and OleDbDataReader are aliases set by the using
            // directives for the Mono.Data.Sqlite types, so despite the names this is a SQLite
            // connection and command.
            OleDbConnection connection = new OleDbConnection();
            // One command instance serves every statement in the method. Each step reassigns
            // CommandText and Connection before ExecuteNonQuery, so no step depends on text an
            // earlier step left in the command.
            OleDbCommand command = new OleDbCommand();
            // Holds the text of the current step and is overwritten before each execution. In the
            // order loop it is also set to an empty string to mean that order has no statement to
            // run.
            string sql;
            try
            {
                // Dsn is not declared in this method. The same value later configures the
                // DSLibrary.clsMain instance, so the library reads and this method's statements go
                // through the same connection string.
                connection.ConnectionString = Dsn;
                // Open sits inside the try, so a bad connection string or an unreachable database
                // makes the method return 1. The finally block still runs Close.
                connection.Open();
                // First guarded step. Each guarded step has the same shape: call TableExists with
                // two values from fzt and execute the paired statement only when the call returns
                // false. This step and the four after it pass the same first argument and differ
                // only in the second.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQByAGUAYQBPAG4AZQBJAEQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgAgACAAQQBEAEQAIABBAHIAZQBhAE8AbgBlAEkARAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    // The connection is reassigned on every step, but it always refers to the
                    // single connection opened above.
                    command.Connection = connection;
                    // The affected-row count is discarded. Only an exception changes the flow, by
                    // jumping to the catch and ending the whole upgrade with 1, so later steps
                    // never run after a failed statement.
                    command.ExecuteNonQuery();
                }
                // Same first guard argument as the step above. A true result from this guard skips
                // only its own statement; the next step is checked independently.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQByAGUAYQBUAHcAbwBJAEQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgAgACAAQQBEAEQAIABBAHIAZQBhAFQAdwBvAEkARAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VAByAHUAZQBOAGEAbQBlADIA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgAgACAAQQBEAEQAIABUAHIAdQBlAE4AYQBtAGUAMgAgAE4AVgBBAFIAQwBIAEEAUgAgACgANQAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABhAG4AZABzAGUAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgAgACAAQQBEAEQAIABIAGEAbgBkAHMAZQB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAA1ADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBpAHQAeQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AYwBlAHAAdABJAG4AZgAgACAAQQBEAEQAIABDAGkAdAB5ACAATgBWAEEAUgBDAEgAQQBSACAAKAAxADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Starts a second group of five guards that share a different first argument. The
                // check-then-execute rule is unchanged, and each guard result affects only the
                // statement directly under it.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAEEAcgBlAGEATwBuAGUA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAASQBuAEEAcgBlAGEATwBuAGUAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAEEAcgBlAGEAVAB3AG8A")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAASQBuAEEAcgBlAGEAVAB3AG8AIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAFUAcwBlAHIATgBhAG0AZQAyAA==")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAASQBuAFUAcwBlAHIATgBhAG0AZQAyACAATgBWAEEAUgBDAEgAQQBSACAAKAA1ADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAEMAaQB0AHkA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAASQBuAEMAaQB0AHkAIABOAFYAQQBSAEMASABBAFIAIAAoADEAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAEgAYQBuAGQAcwBlAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAASQBuAEgAYQBuAGQAcwBlAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Starts a third group with yet another first argument. The second argument here
                // is equal to one used in the first group, but because the first argument differs,
                // the result is checked separately and paired with its own statement.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBpAHQAeQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABDAGkAdAB5ACAATgBWAEEAUgBDAEgAQQBSACAAKAAxADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAFQAcgB1AGUATgBhAG0AZQAyAA==")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABJAG4AVAByAHUAZQBOAGEAbQBlADIAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // This second argument also appears in the first group. It is again combined with
                // this group's first argument, so the two checks do not share a result.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABhAG4AZABzAGUAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABIAGEAbgBkAHMAZQB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAA1ADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAEgAYQBuAGQAcwBlAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABJAG4ASABhAG4AZABzAGUAdAAgAE4AVgBBAFIAQwBIAEEAUgAgACgANQAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBHAHIAYQBkAGUA"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBHAHIAYQBkAGUAIAAgAEEARABEACAARgBvAHIAUAByAGkAYwBlACAAaQBuAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // The next ten steps pass identical guard arguments. TableExists is called again
                // before each statement rather than once for the block, so any statement that
                // changes what the guard reports is seen by the guards after it within the same
                // call.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUAMQAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUAMgAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUAMwAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUANAAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUANQAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUANgAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUANwAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUAOAAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUAOQAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAaQBjAGUAMQAwACAAZgBsAG8AYQB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // RecordExists replaces TableExists for the next four steps. The rule is the same:
                // each statement runs only when the call returns false. All four calls share their
                // first argument and differ in the second, and each paired statement is a
                // different fixed text.
                if (!RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADIAMgAyACcA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMgAyADIALAAgACcAUX/Zeohtb2AnACwAIAAyACwAIAAyADIAKQA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADIAMgAzACcA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMgAyADMALAAgACcAcWqXekZVwVQnACwAIAAyACwAIAAyADMAKQA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADIAMgA3ACcA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMgAyADcALAAgACcAootVU1NicFM8aA9fJwAsACAAMgAsACAAMgA3ACkA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!RecordExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADEAMQA5ACcA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMQAxADkALAAgACcATZEBkDBXOlNzUVSAJwAsACAAMQAsACAAMQA5ACkA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // This guard's second argument recurs in several later steps, each combined with a
                // different first argument. The statements paired with these guards are much
                // longer than the ones in the earlier groups.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATQBlAHMAcwBhAGcAZQA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBNAGUAcwBzAGEAZwBlACAAKAAgAE0AcwBnAEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABNAHMAZwBUAGkAdABsAGUAIABtAGUAbQBvACAATgBPAFQAIABOAFUATABMACAALABNAHMAZwBMAGkAbgBrACAAdgBhAHIAYwBoAGEAcgAgACgAMgAwADAAKQAgACAATgBVAEwATAAgACwAVABpAHQAbABlAEMAbwBsAG8AcgAgAHYAYQByAGMAaABhAHIAIAAoADIAMAApACAAIABOAFUATABMACAALABJAHMAQgBvAGwAZAAgAGkAbgB0ACAATgBVAEwATAAsACAATQBzAGcATwByAGQAZQByACAAaQBuAHQAIABOAFUATABMACwAIABTAHQAYQByAHQAVABpAG0AZQAgAGQAYQB0AGUAdABpAG0AZQAgAE4AVQBMAEwALAAgAEUAbgBkAFQAaQBtAGUAIABkAGEAdABlAHQAaQBtAGUAIABOAFUATABMACAAIAApACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Same second guard argument as the step above, with a different first argument,
                // so this check and its statement stand alone.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUwBoAG8AcABXAGkAbgBkAG8AdwA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBTAGgAbwBwAFcAaQBuAGQAbwB3ACAAKAAgAFMAVwBJAEQAIAAgAEMATwBVAE4AVABFAFIAIAAoADEALAAgADEAKQAgACAAUABSAEkATQBBAFIAWQAgAEsARQBZACwAUAByAG8AZAB1AGMAdABJAEQAIABpAG4AdAAgAE4AVQBMAEwALAAgAFMAVwBPAHIAZABlAHIAIABpAG4AdAAgAE4AVQBMAEwALAAgAEEAZABkAFQAaQBtAGUAIABkAGEAdABlAHQAaQBtAGUAIABOAFUATABMACwAIABFAG4AZABUAGkAbQBlACAAZABhAHQAZQB0AGkAbQBlACAATgBVAEwATAAsACAASQBtAGEAZwBlAEgAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAsACAASQBtAGEAZwBlAFcAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAsACAAUwBoAG8AdwBTAGkAdABlACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAEMAbABhAHMAcwBJAEQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACAAKQAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AQgByAGEAbgBkAFMAbwByAHQA"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBCAHIAYQBuAGQAUwBvAHIAdAAgACgAIABTAG8AcgB0AEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABTAG8AcgB0AFQAaQB0AGwAZQAgAHYAYQByAGMAaABhAHIAIAAoADEAMAAwACkAIABOAE8AVAAgAE4AVQBMAEwAIAAsAFQAaQB0AGwAZQBDAG8AbABvAHIAIAB2AGEAcgBjAGgAYQByACAAKAAyADAAKQAgACAATgBVAEwATAAgACwASQBzAFMAaABvAHcAIABpAG4AdAAgAE4AVQBMAEwALAAgAEkAcwBCAG8AbABkACAAaQBuAHQAIABOAFUATABMACwAIABTAG8AcgB0AE8AcgBkAGUAcgAgAGkAbgB0ACAATgBVAEwATAAsACAATABvAGcAbwBVAHIAbAAgAHYAYQByAGMAaABhAHIAIAAoADEAMAAwACkAIAAgAE4AVQBMAEwAIAAsAEwAbwBnAG8ASAAgAGkAbgB0ACAATgBVAEwATAAgACwATABvAGcAbwBXACAAaQBuAHQAIABOAFUATABMACAALABCAHIAYQBuAGQASQBEACAAbQBlAG0AbwAgAE4AVQBMAEwAIAAgACkAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBUAGEAeABSAHUAbABlACAAKAAgAFIAdQBsAGUASQBEACAAIABDAE8AVQBOAFQARQBSACAAKAAxACwAIAAxACkAIAAgAFAAUgBJAE0AQQBSAFkAIABLAEUAWQAsAFIAdQBsAGUAVAB5AHAAZQAgAGkAbgB0ACAATgBVAEwATAAsACAAVABhAHgAVAB5AHAAZQAgAGkAbgB0ACAATgBVAEwATAAsACAAUgBDAG8AdQBuAHQAcgB5ACAAdgBhAHIAYwBoAGEAcgAgACgAMQAwADAAKQAgAE4ATwBUACAATgBVAEwATAAgACwAUgBTAHQAYQB0AGUAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAMAApACAAIABOAFUATABMACAALABQAG8AcwB0AEMAbwBkAGUAIAB2AGEAcgBjAGgAYQByACAAKAAyADAAKQAgACAATgBVAEwATAAgACwAUwBoAGkAcABwAGkAbgBnAFAAZQByACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAEEAbQBvAHUAbgB0AFAAZQByACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAEYAaQB4AFQAYQB4ACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwAIAAgACkAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Returns to the first argument used by the third group. That group's guarded
                // steps are therefore spread across two parts of the sequence, and they still run
                // in source order.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAFQARgByAGUAZQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABJAHMAVABGAHIAZQBlACAAaQBuAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // A first argument not used by any earlier guard begins here. Its steps recur
                // further down, mixed in with guards on other arguments.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEIAcgBhAG4AZABOAGEAbQBlADIAIABOAFYAQQBSAEMASABBAFIAIAAoADEAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAEEAdQB0AG8AUAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAASQBzAEEAdQB0AG8AUAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgBTAHQAYQByAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAUAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgBTAHQAYQByAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAEIAbwBsAGQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEkAcwBCAG8AbABkACAAaQBuAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABpAHQAbABlAEMAbwBsAG8AcgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAFQAaQB0AGwAZQBDAG8AbABvAHIAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAEIAbwBsAGQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATgBlAHcAcwAgACAAQQBEAEQAIABJAHMAQgBvAGwAZAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABpAHQAbABlAEMAbwBsAG8AcgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATgBlAHcAcwAgACAAQQBEAEQAIABUAGkAdABsAGUAQwBvAGwAbwByACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAEIAbwBsAGQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAcwBCAG8AbABkACAAaQBuAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABpAHQAbABlAEMAbwBsAG8AcgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAFQAaQB0AGwAZQBDAG8AbABvAHIAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // The next several guards reuse the first argument of the ten repeated checks.
                // They pair it with various second arguments, and each result again gates only the
                // statement below it.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAEIAbwBsAGQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAHMAQgBvAGwAZAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABpAHQAbABlAEMAbwBsAG8AcgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABUAGkAdABsAGUAQwBvAGwAbwByACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABlAHMAYwByAGkAcAB0AGkAbwBuAA==")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABEAGUAcwBjAHIAaQBwAHQAaQBvAG4AIABtAGUAbQBvACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABLAGUAeQB3AG8AcgBkAHMAIABtAGUAbQBvACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAAMQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAxACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAyACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAzACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAANAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAANQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA1ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAAMQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADEAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADIAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADMAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAANAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADQAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAANQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADUAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABTAHAAZQBjAA==")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABQAHIAbwBkAHUAYwB0AFMAcABlAGMAIABOAFYAQQBSAEMASABBAFIAIAAoADEAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwB0AG8AYwBrAE4AbwA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABTAHQAbwBjAGsATgBvACAATgBWAEEAUgBDAEgAQQBSACAAKAA1ADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Two steps begin here with a first guard argument not seen earlier, again in the
                // check-then-execute form.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AYQBkAEkAdABlAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBuAHQAUABhAHIAMQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AYQBkAEkAdABlAG0AIAAgAEEARABEACAAaQBuAHQAUABhAHIAMQAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AYQBkAEkAdABlAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AYQBkAEkAdABlAG0AIAAgAEEARABEACAAaQBuAHQAUABhAHIAMgAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // A run of guards with differing second arguments follows. Each runs the same
                // check-then-execute pattern one step at a time, so a failure in any of them stops
                // the rest, including the library-driven part below.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAAxAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAAMQBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAAyAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAAMgBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAAzAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAAMwBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAA0AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAANABfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAA1AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAANQBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAA2AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAANgBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAA3AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAANwBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAA4AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAAOABfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMAA5AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADAAOQBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMQAwAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADEAMABfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMQAxAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADEAMQBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMQAyAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADEAMgBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMQAzAF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADEAMwBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMQA0AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADEANABfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB0AHQAcgBpAGIAdQB0AGUAMQA1AF8ARABlAGYAYQB1AGwAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEEAdAB0AHIAaQBiAHUAdABlADEANQBfAEQAZQBmAGEAdQBsAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQB1AGwAdABpAEEAdAB0AHIAaQBiAHUAdABlADAAMQBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAE0AdQBsAHQAaQBBAHQAdAByAGkAYgB1AHQAZQAwADEAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQB1AGwAdABpAEEAdAB0AHIAaQBiAHUAdABlADAAMgBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAE0AdQBsAHQAaQBBAHQAdAByAGkAYgB1AHQAZQAwADIAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQB1AGwAdABpAEEAdAB0AHIAaQBiAHUAdABlADAAMwBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAE0AdQBsAHQAaQBBAHQAdAByAGkAYgB1AHQAZQAwADMAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQB1AGwAdABpAEEAdAB0AHIAaQBiAHUAdABlADAANABfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAE0AdQBsAHQAaQBBAHQAdAByAGkAYgB1AHQAZQAwADQAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQB1AGwAdABpAEEAdAB0AHIAaQBiAHUAdABlADAANQBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAE0AdQBsAHQAaQBBAHQAdAByAGkAYgB1AHQAZQAwADUAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAAMQBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADEAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAAMgBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADIAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAAMwBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADMAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAANABfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADQAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBtAGEAZwBlAEEAdAB0AHIAaQBiAHUAdABlADAANQBfAEQAZQBmAGEAdQBsAHQA")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbQBhAGcAZQBBAHQAdAByAGkAYgB1AHQAZQAwADUAXwBEAGUAZgBhAHUAbAB0ACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADAAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // A single step with its own first guard argument, separate from every group
                // above.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AYQBkAEkAbgBmAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAHIANQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AYQBkAEkAbgBmACAAIABBAEQARAAgAFAAYQByADUAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // The second argument shared by the earlier long-statement guards appears once
                // more here, with its own first argument and a long statement of its own.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8AUwBlAG4AZABBAHIAZQBhAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBTAGUAbgBkAEEAcgBlAGEAIAAoACAAQQByAGUAYQBJAEQAIAAgAEMATwBVAE4AVABFAFIAIAAoADEALAAgADEAKQAgACAAUABSAEkATQBBAFIAWQAgAEsARQBZACwAQQByAGUAYQBOAGEAbQBlACAAdgBhAHIAYwBoAGEAcgAgACgAMgAwADAAKQAgAE4ATwBUACAATgBVAEwATAAsACAAQQByAGUAYQBPAHIAZABlAHIAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAsACAASQBzAEQAZQBmAGEAdQBsAHQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAsACAAUwBlAG4AZABNAG8AZABlACAAdgBhAHIAYwBoAGEAcgAgACgAMQAwADAAKQAgAE4AVQBMAEwAIAAsAFAAYQB5AE0AbwBkAGUAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAMAApACAATgBVAEwATAAgACwASQBzAFMAaABvAHcAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACAAKQAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Reuses the first argument of the second group. These steps all finish before the
                // unguarded statement and the per-order statements below are issued.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFMAUwB1AHIAZQA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwBGAFMAUwB1AHIAZQAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwBGAFMAUABhAHkAbQBlAG4AdAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwBGAFMARwBhAHQAaABlAHIAaQBuAGcAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwBGAFMAQwBvAG4AcwBpAGcAbQBlAG4AdAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFMAUgBlAGMAZQBpAHAAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwBGAFMAUgBlAGMAZQBpAHAAdAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Last guarded step before the library-driven part of the upgrade. Every guarded
                // step above has either run or been skipped by the time control reaches here.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBoAG8AdwBNAHkAUAByAGkAYwBlAA==")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAUwBoAG8AdwBNAHkAUAByAGkAYwBlACAAYgBpAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Declared once and reused as the counter for both the order loop and the grade
                // loop. Each for statement resets it to 0.
                int index;
                // A DSLibrary.clsMain pointed at the same Dsn string. It only reads orders and
                // grades here. The statements those reads produce run through this method's own
                // command and connection, not through the library.
                DSLibrary.clsMain library = new DSLibrary.clsMain();
                library.Connection = Dsn;
                // Runs on every call without a guard, and before any per-order statement, so each
                // per-order statement is applied after this one.
                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATwBGAFMAUwB1AHIAZQAgAD0AMAAsAE8ARgBTAFAAYQB5AG0AZQBuAHQAIAA9ADAALABPAEYAUwBHAGEAdABoAGUAcgBpAG4AZwAgAD0AMAAsACAATwBGAFMAQwBvAG4AcwBpAGcAbQBlAG4AdAAgAD0AMAAsAE8ARgBTAFIAZQBjAGUAaQBwAHQAIAA9ADAAIAA=");
                command.CommandText = sql;
                command.Connection = connection;
                command.ExecuteNonQuery();
                DSStructon.clsMain.stOrderForm[] orders;
                DSStructon.clsMain.stInParamter parameter;
                // A fresh parameter whose intType is set to 0 before getAllOrderForm. No other
                // field of parameter is assigned in this method.
                parameter = new DSStructon.clsMain.stInParamter();
                parameter.intType = 0;
                orders = library.getAllOrderForm(parameter);
                // A null result skips the loop, and an empty array runs it zero times. In both
                // cases no per-order statement runs, and control moves straight on to the grade
                // part.
                if (orders != null)
                {
                    for (index = 0; index < orders.Length; index++)
                    {
                        // OFState picks one of five statement prefixes. Each prefix is followed by
                        // the order's OFID passed through EscapeSqlText, then by the same closing
                        // string that follows every escaped value in this method. For example,
                        // OFState 2 with OFID abc gives the third prefix, then abc, then the
                        // closing string.
                        switch (orders[index].OFState)
                        {
                            case 0:
                                // An OFID containing a quote, such as A'1, is spliced as A''1, so
                                // it cannot end the surrounding literal.
                                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATwBGAFMAUwB1AHIAZQAgAD0AMQAgACAAVwBIAEUAUgBFACAATwBGAEkARAAgACAAPQAgACcA") + EscapeSqlText(orders[index].OFID) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                                break;
                            // The prefixes for states 0 through 4 grow longer from case to case,
                            // and each case builds its text the same way around OFID.
                            case 1:
                                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATwBGAFMAUwB1AHIAZQAgAD0AMQAsAE8ARgBTAFAAYQB5AG0AZQBuAHQAIAA9ADEAIAAgAFcASABFAFIARQAgAE8ARgBJAEQAIAAgAD0AIAAnAA==") + EscapeSqlText(orders[index].OFID) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                                break;
                            case 2:
                                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATwBGAFMAUwB1AHIAZQAgAD0AMQAsAE8ARgBTAFAAYQB5AG0AZQBuAHQAIAA9ADEALABPAEYAUwBHAGEAdABoAGUAcgBpAG4AZwAgAD0AMQAgACAAVwBIAEUAUgBFACAATwBGAEkARAAgACAAPQAgACcA") + EscapeSqlText(orders[index].OFID) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                                break;
                            case 3:
                                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATwBGAFMAUwB1AHIAZQAgAD0AMQAsAE8ARgBTAFAAYQB5AG0AZQBuAHQAIAA9ADEALABPAEYAUwBHAGEAdABoAGUAcgBpAG4AZwAgAD0AMQAsACAATwBGAFMAQwBvAG4AcwBpAGcAbQBlAG4AdAAgAD0AMQAgACAAVwBIAEUAUgBFACAATwBGAEkARAAgACAAPQAgACcA") + EscapeSqlText(orders[index].OFID) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                                break;
                            case 4:
                                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATwBGAFMAUwB1AHIAZQAgAD0AMQAsAE8ARgBTAFAAYQB5AG0AZQBuAHQAIAA9ADEALABPAEYAUwBHAGEAdABoAGUAcgBpAG4AZwAgAD0AMQAsACAATwBGAFMAQwBvAG4AcwBpAGcAbQBlAG4AdAAgAD0AMQAsAE8ARgBTAFIAZQBjAGUAaQBwAHQAIAA9ADEAIAAgAFcASABFAFIARQAgAE8ARgBJAEQAIAAgAD0AIAAnAA==") + EscapeSqlText(orders[index].OFID) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                                break;
                            // Any state outside 0 through 4, such as 5 or -1, lands here. The
                            // empty string tells the check below that this order has no statement.
                            default:
                                sql = "";
                                break;
                        }

                        // Setting sql to empty in the default branch and testing it here keeps an
                        // unrecognised state from re-executing the previous order's statement,
                        // which sql would otherwise still hold.
                        if (sql != "")
                        {
                            command.CommandText = sql;
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                    }
                }

                // Counts grades in the order getAllGradeInf returns them. It starts at 0 and is
                // incremented before each use, so the first grade gets 1.
                int forPrice = 0;
                // intType is set to 0 again before parameter is reused for the grade query.
                parameter.intType = 0;
                DSStructon.clsMain.stUserGrade[] grades = library.getAllGradeInf(parameter);
                // A null grade array skips the loop, so no grade statement runs and forPrice stays
                // 0.
                if (grades != null)
                {
                    for (index = 0; index < grades.Length; index++)
                    {
                        // Worked example: grades returned with GradeID 7, 3 and 9 produce three
                        // statements pairing 1 with 7, 2 with 3, and 3 with 9. The counter follows
                        // array position, not GradeID, so a different return order pairs different
                        // numbers with the same grades.
                        forPrice = forPrice + 1;
                        // The statement is the first fzt string, then forPrice, then a middle fzt
                        // string, then GradeID, each number turned into text with ToString.
                        sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBVAHMAZQByAEcAcgBhAGQAZQAgAFMARQBUACAARgBvAHIAUAByAGkAYwBlACAAPQA=") + forPrice.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAgAFcASABFAFIARQAgAEcAcgBhAGQAZQBJAEQAIAAgAD0AIAA=") + grades[index].GradeID.ToString();
                        command.CommandText = sql;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                }

                // One long fixed string built on every call. It is used only when one of the two
                // guards below returns false, and then only after EscapeSqlText has doubled any
                // single quotes it contains.
                string printFormat = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABIAFIAIABTAEkAWgBFAD0AMQA+AA0ACgAgAA0ACgA8AFQAQQBCAEwARQAgAHMAdAB5AGwAZQA9ACIARgBPAE4AVAAtAFcARQBJAEcASABUADoAIABuAG8AcgBtAGEAbAA7ACAARgBPAE4AVAAtAFMASQBaAEUAOgAgADEAMgBwAHgAOwAgAEwASQBOAEUALQBIAEUASQBHAEgAVAA6ACAAbgBvAHIAbQBhAGwAOwAgAEYATwBOAFQALQBTAFQAWQBMAEUAOgAgAG4AbwByAG0AYQBsADsAIABGAE8ATgBUAC0AVgBBAFIASQBBAE4AVAA6ACAAbgBvAHIAbQBhAGwAIgAgAHcAaQBkAHQAaAA9ACIAMQAwADAAJQAiACAAYgBvAHIAZABlAHIAPQAwAD4ADQAKADwAVABCAE8ARABZAD4ADQAKADwAVABSAD4ADQAKADwAVABEAD4ADQAKADwARABJAFYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAUwBUAFIATwBOAEcAPgB7AFcAZQBiAE4AYQBtAGUAfQA8AC8AUwBUAFIATwBOAEcAPgAtjWlyBW5VUzwALwBEAEkAVgA+ADwALwBUAEQAPgA8AC8AVABSAD4ADQAKADwAVABSAD4ADQAKADwAVABEAD4ADQAKADwAVABBAEIATABFACAAcwB0AHkAbABlAD0AIgBGAE8ATgBUAC0AVwBFAEkARwBIAFQAOgAgAG4AbwByAG0AYQBsADsAIABGAE8ATgBUAC0AUwBJAFoARQA6ACAAMQAyAHAAeAA7ACAATABJAE4ARQAtAEgARQBJAEcASABUADoAIABuAG8AcgBtAGEAbAA7ACAARgBPAE4AVAAtAFMAVABZAEwARQA6ACAAbgBvAHIAbQBhAGwAOwAgAEYATwBOAFQALQBWAEEAUgBJAEEATgBUADoAIABuAG8AcgBtAGEAbAAiACAAdwBpAGQAdABoAD0AIgAxADAAMAAlACIAIABiAG8AcgBkAGUAcgA9ADAAPgANAAoAPABUAEIATwBEAFkAPgANAAoAPABUAFIAPgANAAoAPABUAEQAIAB3AGkAZAB0AGgAPQAiADQAMAAlACIAPgCii1VT91M6AHsATgB1AG0AYgBlAHIAfQA8AC8AVABEAD4ADQAKADwAVABEACAAdwBpAGQAdABoAD0AIgAyADAAJQAiAD4AJgBuAGIAcwBwADsAPAAvAFQARAA+AA0ACgA8AFQARAAgAHcAaQBkAHQAaAA9ACIANAAwACUAIgA+ANhOPmu5ZQ9fGv97AFAAYQB5AE0AbwBkAGUAfQAgANhOPmu2cgFgGv97AFAAYQB5AFMAdABhAHQAZQB9ADwALwBUAEQAPgA8AC8AVABSAD4ADQAKADwAVABSAD4ADQAKADwAVABEACAAdwBpAGQAdABoAD0AIgA0ADAAJQAiAD4AC05VU/Zl9JUa/3sAVABpAG0AZQB9ADwALwBUAEQAPgANAAoAPABUAEQAIAB3AGkAZAB0AGgAPQAiADIAMAAlACIAPgAmAG4AYgBzAHAAOwA8AC8AVABEAD4ADQAKADwAVABEACAAdwBpAGQAdABoAD0AIgA0ADAAJQAiAD4AAZAnjbllD18a/3sAUwBlAG4AZABNAG8AZABlAH0APAAvAFQARAA+ADwALwBUAFIAPgANAAoAPABUAFIAPgANAAoAPABUAEQAIAB3AGkAZAB0AGgAPQAiADQAMAAlACIAPgCii1VTO2DRkZ2YGv97AFQAbwB0AGEAbAB9AENRPAAvAFQARAA+AA0ACgA8AFQARAAgAHcAaQBkAHQAaAA9ACIAMgAwACUAIgA+ACYAbgBiAHMAcAA7ADwALwBUAEQAPgANAAoAPABUAEQAIAB3AGkAZAB0AGgAPQAiADQAMAAlACIAPgDEiZpbTZEBkDmNKHUa/3sAUABvAHMAdABhAGcAZQB9AENRPAAvAFQARAA+ADwALwBUAFIAPgA8AC8AVABCAE8ARABZAD4APAAvAFQAQQBCAEwARQA+ADwALwBUAEQAPgA8AC8AVABSAD4ADQAKADwAVABSACAAYQBsAGkAZwBuAD0AbQBpAGQAZABsAGUAPgANAAoAPABUAEQAIABhAGwAaQBnAG4APQBtAGkAZABkAGwAZQA+AA0ACgA8AFQAQQBCAEwARQAgAHMAdAB5AGwAZQA9ACIARgBPAE4AVAAtAFcARQBJAEcASABUADoAIABuAG8AcgBtAGEAbAA7ACAARgBPAE4AVAAtAFMASQBaAEUAOgAgADEAMgBwAHgAOwAgAEwASQBOAEUALQBIAEUASQBHAEgAVAA6ACAAbgBvAHIAbQBhAGwAOwAgAEYATwBOAFQALQBTAFQAWQBMAEUAOgAgAG4AbwByAG0AYQBsADsAIABGAE8ATgBUAC0AVgBBAFIASQBBAE4AVAA6ACAAbgBvAHIAbQBhAGwAIgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYgBvAHIAZABlAHIAPQAwAD4ADQAKADwAVABCAE8ARABZAD4ADQAKADwAVABSAD4ADQAKADwAVABEAD4ADQAKADwAVABBAEIATABFACAAcwB0AHkAbABlAD0AIgBGAE8ATgBUAC0AVwBFAEkARwBIAFQAOgAgAG4AbwByAG0AYQBsADsAIABGAE8ATgBUAC0AUwBJAFoARQA6ACAAMQAyAHAAeAA7ACAATABJAE4ARQAtAEgARQBJAEcASABUADoAIABuAG8AcgBtAGEAbAA7ACAARgBPAE4AVAAtAFMAVABZAEwARQA6ACAAbgBvAHIAbQBhAGwAOwAgAEYATwBOAFQALQBWAEEAUgBJAEEATgBUADoAIABuAG8AcgBtAGEAbAAiACAAdwBpAGQAdABoAD0AIgA5ADAAJQAiACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgANAAoAPABUAEIATwBEAFkAPgANAAoAPABUAFIAPgANAAoAPABUAEQAPgANAAoAPABIAFIAIABTAEkAWgBFAD0AMQA+AA0ACgA8AC8AVABEAD4APAAvAFQAUgA+ADwALwBUAEIATwBEAFkAPgA8AC8AVABBAEIATABFAD4APAAvAFQARAA+ADwALwBUAFIAPgANAAoAPABUAFIAPgANAAoAPABUAEQAPgAtjSeNuk7hT29gIABJAEQAGv97AFUAcwBlAHIASQBEAH0AIAAodTdiDVQa/3sAVQBzAGUAcgBOAGEAbQBlAH0AIADTWQ1UGv97AFQAcgB1AGUATgBhAG0AZQB9ACAANXXdixr/ewBUAEUATAB9ACAAS2I6Zxr/ewBIAGEAbgBkAHMAZQB0AH0APAAvAFQARAA+ADwALwBUAFIAPgANAAoAPABUAFIAPgANAAoAPABUAEQAPgAtjSeNuk5ZdQCKGv97AEwAZQBhAHYAZQB3AG8AcgBkAH0APAAvAFQARAA+ADwALwBUAFIAPgANAAoAPABUAFIAPgANAAoAPABUAEQAPgA2ZSeNuk7hT29gGv8gANNZDVQa/3sAVAByAHUAZQBOAGEAbQBlADIAfQAgADV13Ysa/3sAVABFAEwAMgB9ACAAS2I6Zxr/ewBIAGEAbgBkAHMAZQB0ADIAfQAgAK6QFn8a/3sAUABvAHMAdABjAG8AZABlAH0APAAvAFQARAA+ADwALwBUAFIAPgANAAoAPABUAFIAPgANAAoAPABUAEQAPgAwV0BXGv97AEEAZABkAHIAZQBzAHMAfQA8AC8AVABEAD4APAAvAFQAUgA+AA0ACgA8AFQAUgA+AA0ACgA8AFQARAA+AA0ACgA8AFQAQQBCAEwARQAgAHMAdAB5AGwAZQA9ACIARgBPAE4AVAAtAFcARQBJAEcASABUADoAIABuAG8AcgBtAGEAbAA7ACAARgBPAE4AVAAtAFMASQBaAEUAOgAgADEAMgBwAHgAOwAgAEwASQBOAEUALQBIAEUASQBHAEgAVAA6ACAAbgBvAHIAbQBhAGwAOwAgAEYATwBOAFQALQBTAFQAWQBMAEUAOgAgAG4AbwByAG0AYQBsADsAIABGAE8ATgBUAC0AVgBBAFIASQBBAE4AVAA6ACAAbgBvAHIAbQBhAGwAIgAgAHcAaQBkAHQAaAA9ACIAOQAwACUAIgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4ADQAKADwAVABCAE8ARABZAD4ADQAKADwAVABSAD4ADQAKADwAVABEAD4ADQAKADwASABSACAAUwBJAFoARQA9ADEAPgANAAoAPAAvAFQARAA+ADwALwBUAFIAPgA8AC8AVABCAE8ARABZAD4APAAvAFQAQQBCAEwARQA+ADwALwBUAEQAPgA8AC8AVABSAD4APAAvAFQAQgBPAEQAWQA+ADwALwBUAEEAQgBMAEUAPgA8AC8AVABEAD4APAAvAFQAUgA+AA0ACgA8AFQAUgA+AA0ACgA8AFQARAA+AA0ACgA8AEQASQBWACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgBAYi2NRlXBVA5mxn48AC8ARABJAFYAPgA8AC8AVABEAD4APAAvAFQAUgA+AA0ACgA8AFQAUgA+AA0ACgA8AFQARAA+AA0ACgA8AFQAQQBCAEwARQAgAHMAdAB5AGwAZQA9ACIARgBPAE4AVAAtAFcARQBJAEcASABUADoAIABuAG8AcgBtAGEAbAA7ACAARgBPAE4AVAAtAFMASQBaAEUAOgAgADEAMgBwAHgAOwAgAEwASQBOAEUALQBIAEUASQBHAEgAVAA6ACAAbgBvAHIAbQBhAGwAOwAgAEYATwBOAFQALQBTAFQAWQBMAEUAOgAgAG4AbwByAG0AYQBsADsAIABGAE8ATgBUAC0AVgBBAFIASQBBAE4AVAA6ACAAbgBvAHIAbQBhAGwAIgAgAGMAZQBsAGwAUwBwAGEAYwBpAG4AZwA9ADEAIABjAGUAbABsAFAAYQBkAGQAaQBuAGcAPQAyACAAdwBpAGQAdABoAD0AIgAxADAAMAAlACIAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgAgAGIAZwBDAG8AbABvAHIAPQAjAGMAYwBjAGMAYwBjACAAYgBvAHIAZABlAHIAPQAwAD4ADQAKADwAVABCAE8ARABZAD4ADQAKADwAVABSACAAYQBsAGkAZwBuAD0AbQBpAGQAZABsAGUAIABiAGcAQwBvAGwAbwByAD0AIwBmADEAZgAxAGYAMQA+AA0ACgA8AFQARAA+AEZVwVQWf/dTPAAvAFQARAA+AA0ACgA8AFQARAA+AEZVwVQNVPB5PAAvAFQARAA+AA0ACgA8AFQARAA+AFVT9048AC8AVABEAD4ADQAKADwAVABEAD4AcGXPkTwALwBUAEQAPgANAAoAPABUAEQAPgAIVCAAoYs8AC8AVABEAD4APAAvAFQAUgA+ADwAIQAtAC0ASQB0AGUAbQAgAFMAdABhAHIAdAAtAC0APgANAAoAPABUAFIAIABhAGwAaQBnAG4APQBtAGkAZABkAGwAZQAgAGIAZwBDAG8AbABvAHIAPQAjAGYAZgBmAGYAZgBmAD4ADQAKADwAVABEAD4AewBJAHQAZQBtAE4AdQBtAGIAZQByAH0APAAvAFQARAA+AA0ACgA8AFQARAA+AHsASQB0AGUAbQBOAGEAbQBlAH0APAAvAFQARAA+AA0ACgA8AFQARAA+AHsASQB0AGUAbQBQAHIAaQBjAGUAfQBDUTwALwBUAEQAPgANAAoAPABUAEQAPgB7AEkAdABlAG0AQQBtAG8AdQBuAHQAfQA8AC8AVABEAD4ADQAKADwAVABEAD4AewBJAHQAZQBtAFMAdQBtAH0AQ1E8AC8AVABEAD4APAAvAFQAUgA+ADwAIQAtAC0ASQB0AGUAbQAgAEUAbgBkAC0ALQA+ADwALwBUAEIATwBEAFkAPgA8AC8AVABBAEIATABFAD4APAAvAFQARAA+ADwALwBUAFIAPgANAAoAPABUAFIAPgANAAoAPABUAEQAPgAmAG4AYgBzAHAAOwA8AC8AVABEAD4APAAvAFQAUgA+ADwALwBUAEIATwBEAFkAPgA8AC8AVABBAEIATABFAD4ADQAKADwASABSACAAUwBJAFoARQA9ADEAPgA=");
                // When this guard returns false it runs two statements in sequence: a fixed one,
                // then one that embeds printFormat. If the first throws, the method returns 1
                // before the second runs.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEMAbwBuAGYAaQBnAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFAAcgBpAG4AdABGAG8AcgBtAGEAdABEAGUAZgBhAHUAbAB0AA==")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEMAbwBuAGYAaQBnACAAIABBAEQARAAgAE8ARgBQAHIAaQBuAHQARgBvAHIAbQBhAHQARABlAGYAYQB1AGwAdAAgAG0AZQBtAG8AIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    // printFormat is spliced between a fzt prefix and the shared closing string,
                    // after going through EscapeSqlText.
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIAQwBvAG4AZgBpAGcAIABTAEUAVAAgAE8ARgBQAHIAaQBuAHQARgBvAHIAbQBhAHQARABlAGYAYQB1AGwAdAA9ACcA") + EscapeSqlText(printFormat) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Independent of the guard above, with a different second argument. On a given
                // call both, one or neither may run, and when both run printFormat is written by
                // each.
                if (!TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEMAbwBuAGYAaQBnAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFAAcgBpAG4AdABGAG8AcgBtAGEAdAA=")))
                {
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEMAbwBuAGYAaQBnACAAIABBAEQARAAgAE8ARgBQAHIAaQBuAHQARgBvAHIAbQBhAHQAIABtAGUAbQBvACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIAQwBvAG4AZgBpAGcAIABTAEUAVAAgAE8ARgBQAHIAaQBuAHQARgBvAHIAbQBhAHQAPQAnAA==") + EscapeSqlText(printFormat) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Runs unguarded after every conditional step, as the last statement of a
                // successful pass.
                sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMAA3AC0AMAAxAC0AMQA2ACMAIAA=");
                command.CommandText = sql;
                command.Connection = connection;
                command.ExecuteNonQuery();
                // Reached only when every guarded step, both library reads and every loop
                // statement completed without an exception.
                return 0;
            }
            catch
            {
                // Any exception ends here with 1. The exception is discarded, so a caller cannot
                // tell which step failed or why, and the finally block still closes the
                // connection.
                return 1;
            }
            finally
            {
                // Runs after success and failure alike, including when Open itself threw.
                connection.Close();
                // Clearing these two locals affects only this method's own variables. The command
                // and connection objects are not used after this point.
                connection = null;
                command = null;
            }
        }
    }
}
