/*
 * Brings a SQLite database up to the shape this page relies on by running a fixed list of guarded
 * statements over one open connection. Each step asks ColumnExists about a table and column pair,
 * both produced by DecodeString at run time. Only when that check returns false does the step run
 * one or two statements, built the same way and executed through a single shared command object. A
 * last statement runs on every call, whatever the checks said. RunSqlCommand reports 0 when
 * everything it ran succeeded and 1 when anything threw, and it closes the connection on both
 * paths; it depends on the lx field and on the ColumnExists and DecodeString members of this
 * partial class.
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

namespace BririRa.Admin
{
	public partial class DataBaseManage : System.Web.UI.Page
    {
        /// <summary>
        /// Returns a status code instead of throwing: 0 after the whole sequence completes, 1 if
        /// opening the connection or any step fails. On a repeat call, steps whose check now
        /// returns true are skipped, so only the remaining guarded steps and the final
        /// unconditional statement run again.
        /// </summary>
        private int RunSqlCommand()
        {
            // The connection and command are created outside the try so the finally block can
            // reach them; the same command object carries every statement below.
            OleDbConnection myconn = new OleDbConnection();
            OleDbCommand mycomm = new OleDbCommand();
            try
            {
                // lx supplies the connection string. If it is invalid, Open throws and the method
                // returns 1 before any step runs.
                myconn.ConnectionString = lx;
                // The connection is opened once and stays open for every check and statement until
                // the finally block closes it.
                myconn.Open();

                // sqlstr is overwritten before each ExecuteNonQuery and only ever holds the
                // statement of the current step.
                string sqlstr;

                // Guard pattern used throughout: the negated check runs the branch only when
                // ColumnExists reports the pair absent. A later call then finds the pair present
                // and skips the branch. Table names, column names and SQL text all come from
                // DecodeString at run time.
                if (!ColumnExists(DecodeString("fA=="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAxAA==")))
                {
                    // The statement is decoded afresh on every call; nothing here caches it
                    // between calls.
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbgB0AGUAbgBzAGkAZgB5AEEAdAB0AHIAaQBiAHUAdABlADAAMQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMQAwADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    // ExecuteNonQuery runs on the shared connection with no transaction opened.
                    // Each completed step therefore stays applied even if a later step throws.
                    mycomm.ExecuteNonQuery();
                }
                // Same shape as the previous block, with a different column argument and
                // statement. These three blocks share one table argument.
                if (!ColumnExists(DecodeString("fA=="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAyAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbgB0AGUAbgBzAGkAZgB5AEEAdAB0AHIAaQBiAHUAdABlADAAMgAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMQAwADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                if (!ColumnExists(DecodeString("fA=="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAzAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEkAbgB0AGUAbgBzAGkAZgB5AEEAdAB0AHIAaQBiAHUAdABlADAAMwAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMQAwADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                
                // Two-statement guard: after the first statement, a second one runs on the same
                // connection inside the same branch. The second runs only in the pass where the
                // first did, and always after it. Moving it outside the branch would run it on
                // every call.
                if (!ColumnExists(DecodeString("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAxAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADEAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    // Follow-up statement, reached only if the first ExecuteNonQuery in this
                    // branch did not throw. If this one fails, the first stays applied and the
                    // method returns 1.
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADEAPQAwAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                // Same two-statement shape, with a different column argument. Each guard is
                // checked on its own, so one block can run while its neighbours are skipped.
                if (!ColumnExists(DecodeString("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAyAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADIAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADIAPQAwAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                // Third two-statement guard on this table argument, run only when its own check
                // fails.
                if (!ColumnExists(DecodeString("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAzAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADMAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADMAPQAwAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }


                // Another group of three two-statement guards sharing one table argument. No block
                // reads the result of another, so their order within the group matters only for
                // where a failure stops the sequence.
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQA="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAxAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQAgACAAQQBEAEQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADEAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQBJAHQAZQBtACAAUwBFAFQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADEAPQAwAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQA="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAyAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQAgACAAQQBEAEQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADIAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQBJAHQAZQBtACAAUwBFAFQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADIAPQAwAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQA="), DecodeString("SQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUAMAAzAA==")))
                {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQAgACAAQQBEAEQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADMAIABpAG4AdAAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQBJAHQAZQBtACAAUwBFAFQAIABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAByAGkAYgB1AHQAZQAwADMAPQAwAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // One-statement guard that differs from the earlier ones only in its decoded
                // arguments.
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEMAbwBuAGYAaQBnAA=="), DecodeString(""))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEMAbwBuAGYAaQBnACAAIABBAEQARAAgAEQAbwB3AG4AVABvAEUAeABjAGUAbABGAGkAZQBsAGQAIABtAGUAbQBvACAATgBVAEwATAAgAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // Five consecutive guards share this table argument. Each adds its single
                // statement only when its own column check fails.
                if (!ColumnExists(DecodeString("RABTAF8AQQBkAG0AaQBuAEkAbgBmAA=="), DecodeString("VAByAHUAZQBOAGEAbQBlAA=="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQQBkAG0AaQBuAEkAbgBmACAAIABBAEQARAAgAFQAcgB1AGUATgBhAG0AZQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMQAwADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // Same table argument as the previous guard, with its own column check and
                // statement.
                if (!ColumnExists(DecodeString("RABTAF8AQQBkAG0AaQBuAEkAbgBmAA=="), DecodeString("TABpAG4AawBUAGUAbAA="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQQBkAG0AaQBuAEkAbgBmACAAIABBAEQARAAgAEwAaQBuAGsAVABlAGwAIABOAFYAQQBSAEMASABBAFIAIAAoADEAMAAwACkAIABOAFUATABMACAA");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                // Independent of the neighbouring guards; skipping or running it does not affect
                // them.
                if (!ColumnExists(DecodeString("RABTAF8AQQBkAG0AaQBuAEkAbgBmAA=="), DecodeString("TABpAG4AawBBAGQAZAByAGUAcwBzAA=="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQQBkAG0AaQBuAEkAbgBmACAAIABBAEQARAAgAEwAaQBuAGsAQQBkAGQAcgBlAHMAcwAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgA0ADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                // Same pattern; a failure here leaves the earlier guards' work in place and
                // returns 1.
                if (!ColumnExists(DecodeString("RABTAF8AQQBkAG0AaQBuAEkAbgBmAA=="), DecodeString("TABpAG4AawBFAG0AYQBpAGwA"))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQQBkAG0AaQBuAEkAbgBmACAAIABBAEQARAAgAEwAaQBuAGsARQBtAGEAaQBsACAATgBWAEEAUgBDAEgAQQBSACAAKAAxADAAMAApACAATgBVAEwATAAgAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // Last of the five guards on this table argument.
                if (!ColumnExists(DecodeString("RABTAF8AQQBkAG0AaQBuAEkAbgBmAA=="), DecodeString("UABvAHMAdABDAG8AZABlAA=="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQQBkAG0AaQBuAEkAbgBmACAAIABBAEQARAAgAFAAbwBzAHQAQwBvAGQAZQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMQAwADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // The table argument here differs from every earlier one. Its single statement
                // runs when the check fails, and the step shares nothing with the earlier groups
                // except the connection and command.
                if (!ColumnExists(DecodeString("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AdABlAG4AcwBpAGYAeQBBAHQAdAA="), DecodeString("KgA="))) {
                    sqlstr = DecodeString("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgB0AGUAbgBzAGkAZgB5AEEAdAB0ACAAKAAgAEEAdAB0AHIAaQBiAHUAdABlAEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABBAHQAdAByAGkAYgB1AHQAZQBOAGEAbQBlACAAdgBhAHIAYwBoAGEAcgAgACgAMgA0ADAAKQAgAE4ATwBUACAATgBVAEwATAAsACAAUAByAGkAYwBlAEQAaQBmAGYAIABmAGwAbwBhAHQAIABOAE8AVAAgAE4AVQBMAEwAIAAsAEEAdAB0AHIAaQBiAHUAdABlAFMAdABvAGMAawAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACAALABBAHQAdAByAGkAYgB1AHQAZQBOAHUAbQAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACAALABBAHQAdAByAGkAYgB1AHQAZQBPAHIAZABlAHIAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACwAUAByAG8AZAB1AGMAdABJAEQAIABpAG4AdAAgACAATgBPAFQAIABOAFUATABMACAAIAApACAA");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                
                // The check and statement strings are decoded separately and independently of each
                // other. Changing one does not change the other, so both must be kept consistent
                // by hand.
                if (!ColumnExists(DecodeString("fA=="), DecodeString("SQBzAEwAbwBnAGkAbgBWAGUAcgBpAGYAeQA="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAASQBzAEwAbwBnAGkAbgBWAGUAcgBpAGYAeQAgAGkAbgB0ACAAIABOAFUATABMACAA");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // Two-statement guard again; the second statement runs right after the first, in
                // the same branch.
                if (!ColumnExists(DecodeString("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), DecodeString("TQBpAG4ATwByAGQAZQByAEEAbQBvAHUAdAA="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABNAGkAbgBPAHIAZABlAHIAQQBtAG8AdQB0ACAAaQBuAHQAIABOAFUATABMACAA");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                    // Runs only in the same pass as the statement just before it, never on its
                    // own.
                    sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABNAGkAbgBPAHIAZABlAHIAQQBtAG8AdQB0AD0AMAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // This guard and the next pass the same column argument with different table
                // arguments. Each table is therefore checked and handled separately.
                if (!ColumnExists(DecodeString("fA=="), DecodeString("TABpAG4AawBVAHIAbAA="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEwAaQBuAGsAVQByAGwAIABOAFYAQQBSAEMASABBAFIAIAAoADIANAAwACkAIABOAFUATABMACAA");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }

                // Its check result does not depend on the previous guard, even though the column
                // argument matches.
                if (!ColumnExists(DecodeString("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), DecodeString("TABpAG4AawBVAHIAbAA="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEwAaQBuAGsAVQByAGwAIABOAFYAQQBSAEMASABBAFIAIAAoADIANAAwACkAIABOAFUATABMACAA");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                } 

                // Three guards on one table argument, differing only in the column argument and
                // statement.
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQA="), DecodeString("TwB0AGgAZQByAFIAZQBtAGEAcgBrADEA"))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQAgACAAQQBEAEQAIABPAHQAaABlAHIAUgBlAG0AYQByAGsAMQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgA0ADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                // Second of the three; runs independently of the first.
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQA="), DecodeString("TwB0AGgAZQByAFIAZQBtAGEAcgBrADIA"))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQAgACAAQQBEAEQAIABPAHQAaABlAHIAUgBlAG0AYQByAGsAMgAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgA0ADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                // Third of the three; a failure here still leaves the first two applied.
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQA="), DecodeString("TwB0AGgAZQByAFIAZQBtAGEAcgBrADMA"))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0ASQB0AGUAbQAgACAAQQBEAEQAIABPAHQAaABlAHIAUgBlAG0AYQByAGsAMwAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgA0ADAAKQAgAE4AVQBMAEwAIAA=");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }


                // Last guarded step; after it the method leaves the checks and runs the
                // unconditional statement.
                if (!ColumnExists(DecodeString("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), DecodeString("IAA="))) {
                    sqlstr = DecodeString("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAAVABvAFUAcwBlAHIAUgBlAG0AYQByAGsAIABtAGUAbQBvACAATgBVAEwATAAgAA==");
                    mycomm.CommandText = sqlstr;
                    mycomm.Connection = myconn;
                    mycomm.ExecuteNonQuery();
                }
                
                // Not guarded: runs on every call that gets this far, after all the guards. If it
                // throws, the earlier steps stay applied but the method still returns 1.
                sqlstr = DecodeString("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMAA5AC0AMAA0AC0AMgAyACMAIAA=");
                mycomm.CommandText = sqlstr;
                mycomm.Connection = myconn;
                // The command still holds the connection set on the first step; reassigning it
                // here keeps every step self-contained.
                mycomm.ExecuteNonQuery();
                // Reaching this line means every check and every executed statement completed
                // without an exception.
                return (0);

            }
            catch (Exception e)
            {
                // Any exception from Open, ColumnExists, DecodeString or ExecuteNonQuery lands
                // here. The exception object is not kept, so the caller sees only the code 1 and
                // cannot tell which step failed.
                return (1);
            }
            finally
            {
                // Runs on both the success and failure paths after the return value is chosen, so
                // the connection is closed whatever happened.
                myconn.Close();
                // Setting the locals to null only drops the references; it does not change the
                // value already being returned.
                mycomm = null;
                myconn = null;
            }
        }
    }
}
