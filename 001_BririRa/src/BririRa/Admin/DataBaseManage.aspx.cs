/*
 * Runs a fixed sequence of SQL commands against a database through the SQLite provider, whose
 * connection, command and reader types are brought in under OleDb alias names, so the page reads
 * as OleDb code but runs through Mono.Data.Sqlite. The single method opens one connection with the
 * connection string held in lx and reuses one command object, replacing its text for each step.
 * Every command text is the value returned by ALa2hyuA.fzt at run time. Most steps are guarded by
 * ColumnExists, RecordExists or GetLanguageMode, so they run only when the check comes back false
 * or selects that branch, while the first and last statements run on every call. The outcome is an
 * integer: 0 when every step completed and 1 when any step threw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;
using XGVAP29pn35nHcHdyF2;

namespace BririRa.Admin
{
    public partial class DataBaseManage : System.Web.UI.Page
    {
        /// <summary>
        /// Returns 0 after the final statement executes, and 1 as soon as anything throws, whether
        /// opening the connection, a check helper or a command; the steps after the failing one are
        /// skipped. This method runs the statements one at a time with no transaction, so anything
        /// executed before a failure stays applied in the database when 1 is returned. Callers see
        /// only the code, not the exception.
        /// </summary>
        private int UpgradeDatabaseSchema()
        {
            // Both objects are created before the try block so the finally clause can still reach
            // the connection when Open or any later step throws.
            OleDbConnection connection = new OleDbConnection();
            OleDbCommand command = new OleDbCommand();
            try
            {
                // The connection string is taken from lx; any exception that Open raises on the
                // next line is turned into a return of 1 by the catch, and no statement runs.
                connection.ConnectionString = lx;
                connection.Open();
                String sql;
                // This first statement has no guard, so it runs on every call; if it throws, none
                // of the later steps run.
                sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AYQBkAEkAdABlAG0AIABhAGwAdABlAHIAIABjAG8AbAB1AG0AbgAgAEkAdABlAG0AVQByAGwAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMgAwACkA");
                command.CommandText = sql;
                // The command is bound to the same open connection before each execution, so every
                // block stands on its own and does not rely on the assignment made by the block
                // before it.
                command.Connection = connection;
                // ExecuteNonQuery returns an affected-row count that is ignored here; only an
                // exception changes the method's result.
                command.ExecuteNonQuery();
                // Guarded steps run only when the check returns false, so when the check already
                // reports true the step is skipped and the method can be called more than once.
                // The check helpers are called while this method's own connection is open.
                if (ColumnExists("", ALa2hyuA.fzt("KgA=")) == false)
                {
                    sql = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBMAGEAbgBnAHUAYQBnAGUAIAAoACAATABhAG4AZwB1AGEAZwBlAEsAZQB5ACAAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAKQAgACAAUABSAEkATQBBAFIAWQAgAEsARQBZACwATABhAG4AZwB1AGEAZwBlAE4AYQBtAGUAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAMAApACAATgBPAFQAIABOAFUATABMACwAIABMAGEAbgBnAHUAYQBnAGUAVABpAHQAbABlACAAdgBhAHIAYwBoAGEAcgAgACgANQAwACkAIABOAE8AVAAgAE4AVQBMAEwALAAgAEMAdQByAHIAZQBuAGMAeQBJAEQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACwASQBzAEQAZQBmAGEAdQBsAHQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACwASQBzAEEAdQB0AG8AIABpAG4AdAAgACAATgBPAFQAIABOAFUATABMACAAIAApACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // GetLanguageMode selects which pair of inserts is used: a value of 0 takes the
                // first branch, and any other value, for example 1 or 2, takes the else branch.
                // Both branches guard the same PurviewNumber values 317 and 318 and differ only in
                // the statement text they execute.
                if (GetLanguageMode() == 0)
                {
                    // The insert below runs only when RecordExists returns false for table
                    // DS_PurviewInf and the condition PurviewNumber = '317'.
                    if (RecordExists("DS_PurviewInf", "PurviewNumber = '317'") == false)
                    {
                        sql = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADcALAAgACcA7YsAiqF7BnQnACwAIAAzACwAIAAxADcAKQA=");
                        command.CommandText = sql;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }

                    // 318 is checked independently of 317, so if only one of the two checks
                    // returns false, only that number's insert runs.
                    if (RecordExists("DS_PurviewInf", "PurviewNumber = '318'") == false)
                    {
                        sql = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADgALAAgACcA0I85jTaWr2gnACwAIAAzACwAIAAxADgAKQA=");
                        command.CommandText = sql;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                }
                else
                {
                    // Same table, numbers and checks as the first branch; only the argument passed
                    // to ALa2hyuA.fzt differs.
                    if (RecordExists("DS_PurviewInf", "PurviewNumber = '317'") == false)
                    {
                        sql = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADcALAAgACcATABhAG4AZwB1AGEAZwBlACcALAAgADMALAAgADEANwApAA==");
                        command.CommandText = sql;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }

                    if (RecordExists("DS_PurviewInf", "PurviewNumber = '318'") == false)
                    {
                        sql = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADgALAAgACcAQwBhAHIAcgBpAGEAZwBlACAARwByAGEAZABlACcALAAgADMALAAgADEAOAApAA==");
                        command.CommandText = sql;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                }

                if (ColumnExists("", ALa2hyuA.fzt("TABpAG4AawBVAHIAbAA=")) == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATgBlAHcAcwAgACAAQQBEAEQAIABMAGkAbgBrAFUAcgBsACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADQAMAApACAAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("", ALa2hyuA.fzt("TABpAG4AawBVAHIAbAA=")) == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ASABlAGwAcABJAG4AZgAgACAAQQBEAEQAIABMAGkAbgBrAFUAcgBsACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADQAMAApACAAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // This block runs two statements in order under one check. If the first succeeds
                // and the second throws, the first stays applied, the catch returns 1, and the
                // next call decides again from the ColumnExists result alone.
                if (ColumnExists("DS_PayMode", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABJAHMARQB4AGMAaABhAG4AZwBlAFAAYQB5ACAAaQBuAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABJAHMARQB4AGMAaABhAG4AZwBlAFAAYQB5AD0AMAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Here the check names both the table DS_PayMode and the column ChargeMode, so
                // whether the two statements below run depends only on that pair.
                if (ColumnExists("DS_PayMode", "ChargeMode") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABDAGgAYQByAGcAZQBNAG8AZABlACAAZgBsAG8AYQB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABDAGgAYQByAGcAZQBNAG8AZABlAD0AMAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_PayMode", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABDAGgAYQByAGcAZQBWAGEAbABlACAAZgBsAG8AYQB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABDAGgAYQByAGcAZQBWAGEAbABlAD0AMAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_OrderForm", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAAUABhAHkAQwBoAGEAcgBnAGUAIABmAGwAbwBhAHQAIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAAUABhAHkAQwBoAGEAcgBnAGUAPQAwAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_OrderForm", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATQBhAG4AYQBnAGUAUgBlAG0AYQByAGsARgBsAGEAZwAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATQBhAG4AYQBnAGUAUgBlAG0AYQByAGsARgBsAGEAZwA9ADAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_OrderForm", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATQBhAG4AYQBnAGUAUgBlAG0AYQByAGsAIABtAGUAbQBvACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // CostPrice on DS_ProductInf is checked the same way, and the second statement
                // runs right after the first on the same connection.
                if (ColumnExists("DS_ProductInf", "CostPrice") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABDAG8AcwB0AFAAcgBpAGMAZQAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABDAG8AcwB0AFAAcgBpAGMAZQA9ADAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // A single-statement guarded step: only one command runs when the Description
                // check on DS_BrandInf returns false.
                if (ColumnExists("DS_BrandInf", "Description") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEQAZQBzAGMAcgBpAHAAdABpAG8AbgAgAG0AZQBtAG8AIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_BrandInf", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEsAZQB5AHcAbwByAGQAcwAgAG0AZQBtAG8AIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_BrandInf", "") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAFcAZQBiAFQAaQB0AGwAZQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgAwADAAKQAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("", ALa2hyuA.fzt("KgA=")) == false)
                {
                    sql = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBDAGEAcgByAGkAYQBnAGUATABhAGQAZABlAHIAIAAoACAATABhAGQAZABlAHIASQBEACAAIABDAE8AVQBOAFQARQBSACAAKAAxACwAIAAxACkAIAAgAFAAUgBJAE0AQQBSAFkAIABLAEUAWQAsAHMAdAByAEkARAAgAGMAaABhAHIAIAAoADEANwApACAATgBPAFQAIABOAFUATABMACwAIABMAGEAZABkAGUAcgBOAGEAbQBlACAAdgBhAHIAYwBoAGEAcgAgACgAMQAwADAAKQAgAE4ATwBUACAATgBVAEwATAAsACAATABhAGQAZABlAHIATQBvAGQAZQAgAGkAbgB0ACAAIABOAE8AVAAgAE4AVQBMAEwAIAAgACkAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("", ALa2hyuA.fzt("KgA=")) == false)
                {
                    sql = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBDAGEAcgByAGkAYQBnAGUATABhAGQAZABlAHIASQB0AGUAbQAgACgAIABJAHQAZQBtAEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABzAHQAcgBJAEQAIABjAGgAYQByACAAKAAxADcAKQAgAE4ATwBUACAATgBVAEwATAAsACAATQBpAG4AVgBhAGwAdQBlACAAZgBsAG8AYQB0ACAAIABOAE8AVAAgAE4AVQBMAEwALAAgAE0AYQB4AFYAYQBsAHUAZQAgAGYAbABvAGEAdAAgACAATgBPAFQAIABOAFUATABMACwAIABMAGEAZABkAGUAcgBDAGgAYQByAGcAZQAgAGYAbABvAGEAdAAgACAATgBPAFQAIABOAFUATABMACAAIAApACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // The three DS_SendMode steps, checking PrintFormat, ChargeMode and LadderID, are
                // each tested separately, so any subset of them can run on one call.
                if (ColumnExists("DS_SendMode", "PrintFormat") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUwBlAG4AZABNAG8AZABlACAAIABBAEQARAAgAFAAcgBpAG4AdABGAG8AcgBtAGEAdAAgAG0AZQBtAG8AIABOAFUATABMACAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_SendMode", "ChargeMode") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUwBlAG4AZABNAG8AZABlACAAIABBAEQARAAgAEMAaABhAHIAZwBlAE0AbwBkAGUAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBTAGUAbgBkAE0AbwBkAGUAIABTAEUAVAAgAEMAaABhAHIAZwBlAE0AbwBkAGUAPQAwAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (ColumnExists("DS_SendMode", "LadderID") == false)
                {
                    sql = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUwBlAG4AZABNAG8AZABlACAAIABBAEQARAAgAEwAYQBkAGQAZQByAEkARAAgAGkAbgB0ACAATgBVAEwATAAgAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBTAGUAbgBkAE0AbwBkAGUAIABTAEUAVAAgAEwAYQBkAGQAZQByAEkARAA9ADAA");
                    command.CommandText = sql;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // This last statement has no guard and runs on every call that reaches it, which
                // happens only when every earlier open, check and command finished without
                // throwing.
                sql = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMAA4AC0AMQAyAC0AMQAyACMAIAA=");
                command.CommandText = sql;
                command.Connection = connection;
                command.ExecuteNonQuery();
                // 0 is returned only from here, and the finally block still closes the connection
                // before the caller receives it.
                return 0;
            }
            catch (Exception)
            {
                // Any exception type is caught and reduced to 1; the exception object is not kept,
                // so the caller cannot tell which step failed.
                return 1;
            }
            finally
            {
                // Runs after either return, so the connection opened at the top is closed on
                // success and on failure alike.
                connection.Close();
                command = null;
                connection = null;
            }
        }
    }
}
