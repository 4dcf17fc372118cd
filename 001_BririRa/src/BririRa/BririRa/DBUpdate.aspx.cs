/*
 * Upgrades an existing database schema in place. sys0826Update runs a fixed list of SQL commands,
 * in the order written, through one connection and one reused command object. Most steps first ask
 * TableExists or RecordExists about a pair of values and run their command only when that check
 * returns false, so a later call skips steps whose check now reports true. A few updates have no
 * guard and run on every call. The aliases at the top make the OleDbConnection, OleDbCommand and
 * OleDbDataReader names refer to the Mono.Data.Sqlite classes. Any exception stops the sequence
 * and becomes a return value of 1, while 0 means every command completed.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;
using System.Security.Cryptography;
using XGVAP29pn35nHcHdyF2;
namespace BririRa
{
    public partial class DBUpdate : System.Web.UI.Page
    {
        /// <summary>
        /// Returns 0 once every command below has executed, and 1 if anything throws: opening the
        /// connection, building a command string, a TableExists or RecordExists call, or any
        /// ExecuteNonQuery. Commands run one at a time and no transaction object is created here,
        /// so when a later step fails, the earlier steps stay applied. A rerun then relies on the
        /// guards to skip what was already done.
        /// </summary>
        private int sys0826Update()
        {
            // Created before the try block so the finally clause always has a connection to call
            // Close on, including when Open itself throws.
            OleDbConnection connection = new OleDbConnection();
            // One command object serves every statement in the method. Each step overwrites
            // CommandText and Connection before executing, so only the object itself carries over
            // from one statement to the next.
            OleDbCommand command = new OleDbCommand();
            try
            {
                // Dsn supplies the connection string, which has to be set before Open is called.
                connection.ConnectionString = Dsn;
                // Opened inside the try, so a connection failure reaches the caller as the return
                // value 1 rather than as an exception.
                connection.Open();
                // This first statement has no guard, so it executes on every call to this method,
                // not only on the first upgrade of a database.
                string CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABFAG4AZABUAGkAbQBlACAAPQAgACMAMgAwADEANQAtADAAMQAtADAAMQAgADAAMAA6ADAAMAA6ADAAMQAjAA==");
                // UPDATE DS_ProductInf SET EndTime = #2015-01-01 00:00:01#
                command.CommandText = CommandText;
                // The same connection object is assigned before every command in the method. The
                // value never changes from step to step; it is simply set again each time.
                command.Connection = connection;
                // The affected-row count returned by ExecuteNonQuery is discarded. A step counts
                // as done here only in the sense that it did not throw.
                command.ExecuteNonQuery();

                // Guarded step: TableExists is asked about a table value and a second value, and
                // the command below runs only when the answer is false. This lets the method be
                // called on a database that has already been partly or fully upgraded without
                // repeating this step once the check reports true.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), ALa2hyuA.fzt("SQBzAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABJAHMAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAAaQBuAHQAIAAgAE4AVQBMAEwAIAA="); // ALTER TABLE DS_UserInf ADD IsRecommender int NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }

                // Same first argument as the check above. Each guarded step is evaluated on its
                // own, so any subset of them may run on a given call, depending on what
                // TableExists reports for each pair.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEcAcgBhAGQAZQA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABSAGUAYwBvAG0AbQBlAG4AZABlAHIARwByAGEAZABlACAAaQBuAHQAIAAgAE4AVQBMAEwAIAA="); // ALTER TABLE DS_UserInf ADD RecommenderGrade int NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Checked and run separately from its neighbours. If this step fails after the
                // earlier additions succeeded, those additions stay in place and their guards skip
                // them on a rerun.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEkARAA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABSAGUAYwBvAG0AbQBlAG4AZABlAHIASQBEACAAaQBuAHQAIAAgAE4AVQBMAEwAIAA="); // ALTER TABLE DS_UserInf ADD RecommenderID int NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAE4AdQBtAGIAZQByAA==")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABSAGUAYwBvAG0AbQBlAG4AZABlAHIATgB1AG0AYgBlAHIAIABOAFYAQQBSAEMASABBAFIAIAAoADUAMAApACAAIABOAFUATABMACAA"); // ALTER TABLE DS_UserInf ADD RecommenderNumber NVARCHAR (50) NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Its second argument is shared with the guards of several later steps, each of
                // which runs a single command. This step runs only while TableExists returns false
                // for the pair.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AUgBlAGMAbwBtAG0AZQBuAGQAZQByAEcAcgBhAGQAZQA="), ALa2hyuA.fzt("KgA=")))
                {
                    CommandText = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBSAGUAYwBvAG0AbQBlAG4AZABlAHIARwByAGEAZABlACAAKAAgAEcAcgBhAGQAZQBJAEQAIAAgAEMATwBVAE4AVABFAFIAIAAoADEALAAgADEAKQAgACAAUABSAEkATQBBAFIAWQAgAEsARQBZACwARwByAGEAZABlAE4AYQBtAGUAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAMAApACAATgBPAFQAIABOAFUATABMACwAIABSAGUAdAB1AHIAbgBUAHkAcABlACAAaQBuAHQAIABOAFUATABMACwAIABSAGUAdAB1AHIAbgBNAG8AbgBlAHkAIABmAGwAbwBhAHQAIABOAFUATABMACwAIABSAGUAdAB1AHIAbgBSAGEAdABpAG8AIABmAGwAbwBhAHQAIABOAFUATABMACwAIABVAHMAZQByAFQAeQBwAGUAIABpAG4AdAAgAE4AVQBMAEwALAAgAFUAcwBlAHIATQBvAG4AZQB5ACAAZgBsAG8AYQB0ACAATgBVAEwATAAsACAAVQBzAGUAcgBSAGEAdABpAG8AIABmAGwAbwBhAHQAIABOAFUATABMACwAIABJAHMAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAAaQBuAHQAIABOAFUATABMACAALABJAHMARABlAGYAYQB1AGwAdAAgAGkAbgB0ACAATgBVAEwATAAgACwAUgBlAG0AYQByAGsAIABtAGUAbQBvACAAIABOAFUATABMACAAIAApACAA"); // CREATE TABLE DS_RecommenderGrade ( GradeID  COUNTER (1, 1)  PRIMARY KEY,GradeName varchar (100)  NOT NULL ,ReturnType int NULL ,ReturnMoney float NULL ,ReturnRatio float NULL ,UserType int NULL ,UserMoney float NULL ,UserRatio float NULL ,IsRecommender int NULL ,IsDefault int  NULL ,Remark memo   NULL   )
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }

                // Not guarded, so this update runs on every call and rewrites the values it sets
                // each time the method runs, including values edited since the previous run. The
                // columns named in its comment are the ones the guarded steps above add. It must
                // therefore stay after those steps; moved earlier, it would throw on a database
                // that lacks them, and the method would return 1.
                CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBVAHMAZQByAEkAbgBmACAAUwBFAFQAIABJAHMAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAAPQAwACAALABSAGUAYwBvAG0AbQBlAG4AZABlAHIARwByAGEAZABlAD0AMAAsAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBJAEQAPQAwAA=="); // UPDATE DS_UserInf SET IsRecommender =0 ,RecommenderGrade=0,RecommenderID=0
                command.CommandText = CommandText;
                command.Connection = connection;
                command.ExecuteNonQuery();

                // These two guards pass the same first argument, which is also the first argument
                // of three one-line checks further down.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEkARAA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAAUgBlAGMAbwBtAG0AZQBuAGQAZQByAEkARAAgAGkAbgB0ACAAIABOAFUATABMACAA"); // ALTER TABLE DS_OrderForm  ADD RecommenderID int  NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // The reset that follows writes both columns named in the comments of these two
                // steps, so both guarded additions have to come before it.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), ALa2hyuA.fzt("SQBzAFIAYwBSAGUAdAB1AHIAbgA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAASQBzAFIAYwBSAGUAdAB1AHIAbgAgAGkAbgB0ACAAIABOAFUATABMACAA"); // ALTER TABLE DS_OrderForm ADD IsRcReturn int  NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }

                // Runs on every call. Its comment shows no WHERE clause, so every row receives
                // these values each time the method executes.
                CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAAUgBlAGMAbwBtAG0AZQBuAGQAZQByAEkARAA9ADAALABJAHMAUgBjAFIAZQB0AHUAcgBuAD0AMAA="); // UPDATE DS_OrderForm SET RecommenderID=0,IsRcReturn=0
                command.CommandText = CommandText;
                command.Connection = connection;
                command.ExecuteNonQuery();

                // Start of a run of guarded steps whose comments show them altering the same
                // table. Each guard is evaluated just before its own command.
                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt("")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAVABhAHgARgBvAHIAbQBhAHQAIABOAFYAQQBSAEMASABBAFIAIAAoADEAMAApACAATgBVAEwATAAgAA=="); // ALTER TABLE DS_ConfigInf  ADD TaxFormat NVARCHAR (10) NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // Each check runs after all earlier commands on this connection have executed, so
                // it sees the schema as already changed by the preceding steps of this same call.
                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt("")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAVgBpAHMAaQB0AEwAaQBtAGkAdABMAGEAbgBnAHUAYQBnAGUAcwAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMwAwACkAIABOAFUATABMACAA"); // ALTER TABLE DS_ConfigInf ADD VisitLimitLanguages  NVARCHAR (30) NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt("")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAVgBpAHMAaQB0AEwAaQBtAGkAdABLAGUAeQAgAE4AVgBBAFIAQwBIAEEAUgAgACgANQAwACkAIABOAFUATABMACAA"); // ALTER TABLE DS_ConfigInf ADD VisitLimitKey NVARCHAR (50) NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt("")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAVgBpAHMAaQB0AEwAaQBtAGkAdABFAHgAcABsAGEAaQBuACAAbQBlAG0AbwAgAE4AVQBMAEwAIAA="); // ALTER TABLE DS_ConfigInf ADD VisitLimitExplain memo NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // As with the steps above, a false result from TableExists is the only condition
                // for running the command.
                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt("VABhAHIAZwBlAHQATQBvAGQAZQA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBvAG4AZgBpAGcASQBuAGYAIAAgAEEARABEACAAVABhAHIAZwBlAHQATQBvAGQAZQAgAGkAbgB0ACAATgBVAEwATAAgAA=="); // ALTER TABLE DS_ConfigInf ADD TargetMode int NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                // These two guards share a first argument. The first of them uses the same two
                // arguments as a one-line check further down, which runs a different pair of
                // commands when its own call returns false.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBHAHIAYQBkAGUA"), ALa2hyuA.fzt("SQBzAFQARgByAGUAZQA=")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBHAHIAYQBkAGUAIAAgAEEARABEACAASQBzAFQARgByAGUAZQAgAGkAbgB0ACAAIABOAFUATABMACAA"); // ALTER TABLE DS_UserGrade ADD IsTFree int  NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBHAHIAYQBkAGUA"), ALa2hyuA.fzt("RwByAGEAZABlAFAAcgBpAGMAZQBOAGEAbQBlAA==")))
                {
                    CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBHAHIAYQBkAGUAIABBAEQARAAgAEcAcgBhAGQAZQBQAHIAaQBjAGUATgBhAG0AZQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMwAwACkAIAAgAE4AVQBMAEwAIAA="); // ALTER TABLE DS_UserGrade ADD GradePriceName NVARCHAR (30)  NULL
                    command.CommandText = CommandText;
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                }



                // GetLanguageMode decides which of two command sets runs. A result of 0 selects
                // the first branch, and every other value falls to the else branch. The two
                // branches pass identical arguments to RecordExists, step for step and in the same
                // order, and differ only in the command strings they execute.
                if (GetLanguageMode() == 0)
                {
                    // RecordExists receives a table value and a condition value, and the insert
                    // runs only when it returns false. Checking before each insert, rather than
                    // inserting blindly, keeps a rerun from adding a duplicate row once the check
                    // reports the existing one.
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAwACcA")))
                    {
                        // Counterpart of the first insert in the else branch; the same
                        // RecordExists arguments guard both. Whichever mode inserts first, a later
                        // call in either mode skips the insert as long as RecordExists reports the
                        // row.
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADAALAAgACcAqGNQg7pOF1JoiCcALAAgADMALAAgADEAMAApAA==");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    // Each insert in this branch has its own check, so a database that already has
                    // some of these rows gets only the missing ones.
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAxACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADEALAAgACcAqGNQg7pOSXunficALAAgADMALAAgADEAMQApAA==");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAyACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADIALAAgACcAqGNQg4htOY3ffqGLJwAsACAAMwAsACAAMQAyACkA");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAzACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADMALAAgACcAZWe/i1CWNlInACwAIAAzACwAIAAxADQAKQA=");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA0ACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADQALAAgACcAqGNQg7pOcGXffqGLJwAsACAAMwAsACAAMQAzACkA");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA1ACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADUALAAgACcA2XqFUeFP9k4nACwAIAAzACwAIAAxADUAKQA=");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA2ACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADYALAAgACcAJ40BXqF7BnQnACwAIAAzACwAIAAxADYAKQA=");
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                }
                else
                {
                    // Else branch: runs for every GetLanguageMode result other than 0, with seven
                    // guarded inserts matching the first branch's seven checks one for one.
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAwACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADAALAAgACcAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAATABpAHMAdAAnACwAIAAzACwAIAAxADAAKQA="); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (310, 'Recommender List', 3, 10)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAxACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADEALAAgACcAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAARwByAGEAZABlACcALAAgADMALAAgADEAMQApAA=="); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (311, 'Recommender Grade', 3, 11)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAyACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADIALAAgACcAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAAUwB0AGEAdABpAHMAdABpAGMAcwAnACwAIAAzACwAIAAxADIAKQA="); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (312, 'Recommender Statistics', 3, 12)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQAzACcA")))
                    {
                        // Its comment ends with 14, while the next insert's comment ends with 13.
                        // The order in which these rows are inserted therefore differs from the
                        // order those final values give for 313 and 314, so insertion order should
                        // not be taken to match it.
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADMALAAgACcAVgBpAHMAaQB0ACAATABpAG0AaQB0ACcALAAgADMALAAgADEANAApAA=="); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (313, 'Visit Limit', 3, 14)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA0ACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADQALAAgACcAUgBlAGMAbwBtAG0AZQBuAGQAZQByACAAUgBlAGcAaQBzAHQAZQByACcALAAgADMALAAgADEAMwApAA=="); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (314, 'Recommender Register', 3, 13)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA1ACcA")))
                    {
                        // Like every other insert in both branches, this one and the next are
                        // skipped independently whenever RecordExists already reports their row.
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADUALAAgACcATABlAHQAdABlAHIAJwAsACAAMwAsACAAMQA1ACkA"); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (315, 'Letter', 3, 15)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                    if (!RecordExists(ALa2hyuA.fzt("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), ALa2hyuA.fzt("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA2ACcA")))
                    {
                        CommandText = ALa2hyuA.fzt("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADYALAAgACcAQwB1AHIAcgBlAG4AYwB5ACcALAAgADMALAAgADEANgApAA=="); // INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (316, 'Currency', 3, 16)
                        command.CommandText = CommandText;
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                }

                // From here each step is written on one line, but follows the same pattern:
                // evaluate TableExists, and when it returns false, set CommandText and Connection
                // and execute.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBJAG4AZgA="), ALa2hyuA.fzt(""))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBJAG4AZgAgACAAQQBEAEQAIABJAHMAUAB1AHIAdgBpAGUAdwBPAG4AZQAgAGkAbgB0ACAAIABOAFUATABMACAA"); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVgBpAHMAaQB0AEwAaQBtAGkAdABJAFAA"), ALa2hyuA.fzt("KgA="))) { CommandText = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBWAGkAcwBpAHQATABpAG0AaQB0AEkAUAAgACgAIAB2AGwAaQBwAEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABTAHQAYQByAHQASQBQACAAdgBhAHIAYwBoAGEAcgAgACgAMQA1ACkAIABOAE8AVAAgAE4AVQBMAEwALAAgAEUAbgBkAEkAUAAgAHYAYQByAGMAaABhAHIAIAAoADEANQApACAATgBPAFQAIABOAFUATABMACwAIABWAGkAcwBpAHQAUABlAHIAbQBpAHMAcwBpAG8AbgAgAGkAbgB0ACAATgBVAEwATAAgACwATwBwAGUAcgBhAHQAaQBvAG4AVABpAG0AZQAgAGQAYQB0AGUAdABpAG0AZQAgAE4ATwBUACAATgBVAEwATAAgACAAKQAgAA=="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }


                if (!TableExists(ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), ALa2hyuA.fzt(""))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwB0AGgAZQByAFIAZQBtAGEAcgBrADEAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAMAApACAAIABOAFUATABMACAA"); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }
                if (!TableExists(ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), ALa2hyuA.fzt(""))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATwB0AGgAZQByAFIAZQBtAGEAcgBrADIAIABtAGUAbQBvACAATgBVAEwATAAgAA=="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }
                // Runs two commands in sequence inside one guard; the second executes only if the
                // first did not throw. If the first succeeds and the second fails, the method
                // returns 1 with the first already applied. On a rerun the guard decides again, so
                // neither command runs once TableExists reports true.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), ALa2hyuA.fzt("QwB1AHIAcgBlAG4AYwB5AEkARAA="))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAAQwB1AHIAcgBlAG4AYwB5AEkARAAgAGkAbgB0ACAATgBVAEwATAAgAA=="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAAQwB1AHIAcgBlAG4AYwB5AEkARAA9ADAA"); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }

                // Same two-command shape as the step above, with its own first argument. Its
                // second argument matches that of the previous step.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AUABhAHkATQBvAGQAZQA="), ALa2hyuA.fzt("QwB1AHIAcgBlAG4AYwB5AEkARAA="))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABDAHUAcgByAGUAbgBjAHkASQBEACAAaQBuAHQAIABOAFUATABMACAA"); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABDAHUAcgByAGUAbgBjAHkASQBEAD0AMAA="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }

                // Uses the same two arguments as the guard on the earlier single-command step.
                // When that earlier command ran, whether this branch also runs depends on what
                // TableExists reports afterwards. When it does run, it executes two commands, the
                // second only after the first succeeds.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AVQBzAGUAcgBHAHIAYQBkAGUA"), ALa2hyuA.fzt("SQBzAFQARgByAGUAZQA="))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AVQBzAGUAcgBHAHIAYQBkAGUAIAAgAEEARABEACAASQBzAFQARgByAGUAZQAgAGkAbgB0ACAATgBVAEwATAAgAA=="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBVAHMAZQByAEcAcgBhAGQAZQAgAFMARQBUACAASQBzAFQARgByAGUAZQA9ADAA"); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }

                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt("KgA="))) { CommandText = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBMAGUAdAB0AGUAcgBfAEkAbgBiAG8AeAAgACgAIABMAGUAdAB0AGUAcgBJAEQAIAAgAEMATwBVAE4AVABFAFIAIAAoADEALAAgADEAKQAgACAAUABSAEkATQBBAFIAWQAgAEsARQBZACwATABlAHQAdABlAHIAVAB5AHAAZQAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACwAIABVAHMAZQByAEkARAAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACwAIABMAGUAdAB0AGUAcgBUAGkAdABsAGUAIAB2AGEAcgBjAGgAYQByACAAKAAyADAAMAApACAATgBPAFQAIABOAFUATABMACwAIABMAGUAdAB0AGUAcgBDAG8AbgB0AGUAbgB0ACAAbQBlAG0AbwAgAE4AVQBMAEwALAAgAFMAZQBuAGQAVABpAG0AZQAgAGQAYQB0AGUAdABpAG0AZQAgAE4ATwBUACAATgBVAEwATAAsACAASQBzAEwAbwBvAGsAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAsACAAUwBlAG4AZABlAHIASQBEACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwAIAAgACkAIAA="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }
                // Each of these steps is guarded on its own, so a database that already satisfies
                // one check still gets the other command run.
                if (!TableExists(ALa2hyuA.fzt("RABTAF8ATABlAHQAdABlAHIAXwBPAHUAdABiAG8AeAA="), ALa2hyuA.fzt("KgA="))) { CommandText = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBMAGUAdAB0AGUAcgBfAE8AdQB0AGIAbwB4ACAAKAAgAEwAZQB0AHQAZQByAEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABMAGUAdAB0AGUAcgBUAHkAcABlACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAFUAcwBlAHIASQBEACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAEwAZQB0AHQAZQByAFQAaQB0AGwAZQAgAHYAYQByAGMAaABhAHIAIAAoADIAMAAwACkAIABOAE8AVAAgAE4AVQBMAEwALAAgAEwAZQB0AHQAZQByAEMAbwBuAHQAZQBuAHQAIABtAGUAbQBvACAATgBVAEwATAAsACAAUwBlAG4AZABUAGkAbQBlACAAZABhAHQAZQB0AGkAbQBlACAATgBPAFQAIABOAFUATABMACwAIABTAGUAbgBkAGUAcgBJAEQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACAAKQAgAA=="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }
                if (!TableExists(ALa2hyuA.fzt("RABTAF8AQwB1AHIAcgBlAG4AYwB5AA=="), ALa2hyuA.fzt("KgA="))) { CommandText = ALa2hyuA.fzt("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBDAHUAcgByAGUAbgBjAHkAIAAoACAAQwB1AHIAcgBlAG4AYwB5AEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABDAHUAcgByAGUAbgBjAHkATgBhAG0AZQAgAHYAYQByAGMAaABhAHIAIAAoADEAMAAwACkAIABOAE8AVAAgAE4AVQBMAEwALAAgAEMAdQByAHIAZQBuAGMAeQBDAG8AZABlACAAdgBhAHIAYwBoAGEAcgAgACgAMwApACAATgBPAFQAIABOAFUATABMACwAIABDAHUAcgByAGUAbgBjAHkAUwB5AG0AYgBvAGwAIAB2AGEAcgBjAGgAYQByACAAKAA1ADAAKQAgAE4ATwBUACAATgBVAEwATAAsACAARQB4AGMAaABhAG4AZwBlAFIAYQB0AGUAIABmAGwAbwBhAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAEQAZQBmAGkAbgBpAHQAaQBvAG4ARgBvAHIAbQBhAHQAIAB2AGEAcgBjAGgAYQByACAAKAAyADAAMAApACAATgBVAEwATAAsACAAUAByAGkAYwBlAEQAZQBjAGkAbQBhAGwAcABvAGkAbgB0ACAAaQBuAHQAIABOAE8AVAAgAE4AVQBMAEwALAAgAFQAbwB0AGEAbABEAGUAYwBpAG0AYQBsAHAAbwBpAG4AdAAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACwAIABUAGEAeABEAGUAYwBpAG0AYQBsAHAAbwBpAG4AdAAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACwAIABTAGgAbwB3AE4AdQBtAFQAeQBwAGUAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAsACAAQwB1AHIAcgBlAG4AYwB5AE8AcgBkAGUAcgAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACwAIABJAHMARABlAGYAYQB1AGwAdAAgAGkAbgB0ACAATgBPAFQAIABOAFUATABMACAAIAApACAA"); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }


                if (!TableExists(ALa2hyuA.fzt(""), ALa2hyuA.fzt(""))) { CommandText = ALa2hyuA.fzt("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQwBsAGEAcwBzAEkAbgBmACAAIABBAEQARAAgAEMAbABhAHMAcwBJAG0AYQBnAGUAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMAAwACkAIAAgAE4AVQBMAEwAIAA="); command.CommandText = CommandText; command.Connection = connection; command.ExecuteNonQuery(); }


                // Written last and without a guard, so it executes only after every earlier
                // command has completed without an exception. If any step throws, control jumps to
                // the catch and this statement is not reached on that call.
                CommandText = ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMAA4AC0AMAA4AC0AMQA2ACMAIAA="); // UPDATE DS_ConfigInf SET SysUpdate = #2008-08-16#
                command.CommandText = CommandText;
                command.Connection = connection;
                command.ExecuteNonQuery();

                // Reached only when no statement above threw. The bare catch turns any exception
                // into 1 and discards it, so callers learn only success or failure. The finally
                // clause then closes the connection in both cases and clears the two local
                // references.
                return 0;
            }
            catch { return 1; }
            finally { connection.Close(); command = null; connection = null; }
        }
    }
}
