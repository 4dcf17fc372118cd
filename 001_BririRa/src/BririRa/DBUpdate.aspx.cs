/*
 * Brings a SQLite database, reached through the Dsn connection string, up to a given layout by
 * running a fixed sequence of statements on one connection. The OleDb names are aliases for the
 * Mono.Data.Sqlite connection, command and reader types, so every call here goes to SQLite. Each
 * statement's text is the string returned by Decryptor.Decode, and most statements run only when a
 * TableExists or RecordExists check returns false. GetLanguageMode chooses between two sets of
 * inserts, and the method reports success as 0 and any exception as 1.
 */
namespace BririRa;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;


public partial class DBUpdate : System.Web.UI.Page
{
    /// <summary>
    /// Runs the steps strictly top to bottom on one open connection and one reused command. The
    /// first exception jumps straight to the catch, so every later step is skipped. This method
    /// opens no transaction, so statements that ran before a failure are not undone here. On a
    /// repeat call each guard is checked again and only the statements whose check returns false
    /// run, while the unguarded first and last statements run every time.
    /// </summary>
    int score0827Update()
    {
        // Both objects are created before the try so that the finally block can always reach the
        // connection, even when setting the connection string or opening it throws.
        OleDbConnection connection;
        OleDbCommand command;
        connection = new OleDbConnection();
        command = new OleDbCommand();

        try
        {
            // Dsn supplies the connection string; if the database cannot be opened, the exception
            // is caught below and the method returns 1 without running any statement.
            connection.ConnectionString = Dsn;
            connection.Open();
            // This first statement has no guard and runs on every call, so if it throws, none of
            // the checks or statements after it are attempted.
            string sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AYQBkAEkAdABlAG0AIABhAGwAdABlAHIAIABjAG8AbAB1AG0AbgAgAEkAdABlAG0AVQByAGwAIABOAFYAQQBSAEMASABBAFIAIAAoADIAMgAwACkA");

            // The same command object is reused for every statement; only CommandText changes
            // between steps, and Connection is set again each time to the same open connection.
            command.CommandText = sql;
            command.Connection = connection;
            // ExecuteNonQuery runs the statement immediately; the count it returns is stored in
            // result, but the method's own return value depends only on whether an exception
            // occurred.
            int result = command.ExecuteNonQuery();


            // TableExists takes two strings from Decryptor.Decode, and the guarded statement runs
            // only when it returns false. The same two arguments appear again at two later checks,
            // so those checks see whatever state exists after this block has run.
            if (!TableExists(Decryptor.Decode(""), Decryptor.Decode("KgA=")))
            {
                sql = Decryptor.Decode("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBMAGEAbgBnAHUAYQBnAGUAIAAoACAATABhAG4AZwB1AGEAZwBlAEsAZQB5ACAAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAKQAgACAAUABSAEkATQBBAFIAWQAgAEsARQBZACwATABhAG4AZwB1AGEAZwBlAE4AYQBtAGUAIAB2AGEAcgBjAGgAYQByACAAKAAxADAAMAApACAATgBPAFQAIABOAFUATABMACwAIABMAGEAbgBnAHUAYQBnAGUAVABpAHQAbABlACAAdgBhAHIAYwBoAGEAcgAgACgANQAwACkAIABOAE8AVAAgAE4AVQBMAEwALAAgAEMAdQByAHIAZQBuAGMAeQBJAEQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACwASQBzAEQAZQBmAGEAdQBsAHQAIABpAG4AdAAgAE4ATwBUACAATgBVAEwATAAgACwASQBzAEEAdQB0AG8AIABpAG4AdAAgACAATgBPAFQAIABOAFUATABMACAAIAApACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // A result of 0 from GetLanguageMode selects the first branch; any other value,
            // positive or negative, selects the else branch. Both branches test the same two
            // RecordExists conditions and differ in the statements they run, so only one branch's
            // pair of inserts is considered per call.
            if (GetLanguageMode() == 0)
            {
                // RecordExists gets two decoded strings; the statement below runs only when it
                // returns false, so a later call that finds RecordExists true skips it.
                if (!RecordExists(Decryptor.Decode("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), Decryptor.Decode("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA3ACcA")))
                {
                    sql = Decryptor.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADcALAAgACcA7YsAiqF7BnQnACwAIAAzACwAIAAxADcAKQA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    result = command.ExecuteNonQuery();
                }

                // Checked independently of the block above, so either statement can run without
                // the other, for example when RecordExists returns true here but returned false
                // above.
                if (!RecordExists(Decryptor.Decode("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), Decryptor.Decode("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA4ACcA")))
                {
                    sql = Decryptor.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADgALAAgACcA0I85jTaWr2gnACwAIAAzACwAIAAxADgAKQA=");
                    command.CommandText = sql;
                    command.Connection = connection;
                    result = command.ExecuteNonQuery();
                }
            }
            else
            {

                // Same check arguments as the first branch; only the statement run when the check
                // returns false differs.
                if (!RecordExists(Decryptor.Decode("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), Decryptor.Decode("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA3ACcA")))
                {
                    sql = Decryptor.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADcALAAgACcATABhAG4AZwB1AGEAZwBlACcALAAgADMALAAgADEANwApAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    result = command.ExecuteNonQuery();
                }

                if (!RecordExists(Decryptor.Decode("RABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgA="), Decryptor.Decode("UAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAgAD0AIAAnADMAMQA4ACcA")))
                {
                    sql = Decryptor.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAARABTAF8AUAB1AHIAdgBpAGUAdwBJAG4AZgAgACgAUAB1AHIAdgBpAGUAdwBOAHUAbQBiAGUAcgAsACAAUAB1AHIAdgBpAGUAdwBOAGEAbQBlACwAIABDAGwAYQBzAHMAVAB5AHAAZQAsACAAUAB1AHIATwByAGQAZQByACkAIABWAEEATABVAEUAUwAgACgAMwAxADgALAAgACcAQwBhAHIAcgBpAGEAZwBlACAARwByAGEAZABlACcALAAgADMALAAgADEAOAApAA==");
                    command.CommandText = sql;
                    command.Connection = connection;
                    result = command.ExecuteNonQuery();
                }
            }

            // The guard arguments here and at the next block are identical, so the second check is
            // made after this block's statement has already run, and its outcome depends on what
            // TableExists reports at that moment.
            if (!TableExists(Decryptor.Decode(""), Decryptor.Decode("TABpAG4AawBVAHIAbAA=")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATgBlAHcAcwAgACAAQQBEAEQAIABMAGkAbgBrAFUAcgBsACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADQAMAApACAAIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode(""), Decryptor.Decode("TABpAG4AawBVAHIAbAA=")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ASABlAGwAcABJAG4AZgAgACAAQQBEAEQAIABMAGkAbgBrAFUAcgBsACAATgBWAEEAUgBDAEgAQQBSACAAKAAyADQAMAApACAAIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // Blocks like this one run two statements back to back under one guard; if the first
            // throws, the second never runs and the method returns 1.
            if (!TableExists(Decryptor.Decode("RABTAF8AUABhAHkATQBvAGQAZQA="), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABJAHMARQB4AGMAaABhAG4AZwBlAFAAYQB5ACAAaQBuAHQAIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABJAHMARQB4AGMAaABhAG4AZwBlAFAAYQB5AD0AMAA=");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // Each guard is evaluated only once, right before its own block, so block order
            // matters: a block further down sees the effects of every statement above it.
            if (!TableExists(Decryptor.Decode("RABTAF8AUABhAHkATQBvAGQAZQA="), Decryptor.Decode("QwBoAGEAcgBnAGUATQBvAGQAZQA=")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABDAGgAYQByAGcAZQBNAG8AZABlACAAZgBsAG8AYQB0ACAATgBVAEwATAAgAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABDAGgAYQByAGcAZQBNAG8AZABlAD0AMAA=");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // The guard arguments match those of the paired block two steps above, so this check
            // is taken after that block's two statements have run.
            if (!TableExists(Decryptor.Decode("RABTAF8AUABhAHkATQBvAGQAZQA="), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUABhAHkATQBvAGQAZQAgACAAQQBEAEQAIABDAGgAYQByAGcAZQBWAGEAbABlACAAZgBsAG8AYQB0ACAATgBVAEwATAAgAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBQAGEAeQBNAG8AZABlACAAUwBFAFQAIABDAGgAYQByAGcAZQBWAGEAbABlAD0AMAA=");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }



            // The next three blocks share identical guard arguments, and each check is evaluated
            // only after the block before it has run. The first two run a pair of statements, the
            // third runs one.
            if (!TableExists(Decryptor.Decode("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAAUABhAHkAQwBoAGEAcgBnAGUAIABmAGwAbwBhAHQAIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAAUABhAHkAQwBoAGEAcgBnAGUAPQAwAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATQBhAG4AYQBnAGUAUgBlAG0AYQByAGsARgBsAGEAZwAgAGkAbgB0ACAATgBVAEwATAAgAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAgAFMARQBUACAATQBhAG4AYQBnAGUAUgBlAG0AYQByAGsARgBsAGEAZwA9ADAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode("RABTAF8ATwByAGQAZQByAEYAbwByAG0A"), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAgAEEARABEACAATQBhAG4AYQBnAGUAUgBlAG0AYQByAGsAIABtAGUAbQBvACAATgBVAEwATAAgAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // As in the paired blocks above, the second statement runs only if the first
            // succeeded, since any exception from the first skips it.
            if (!TableExists(Decryptor.Decode("RABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgA="), Decryptor.Decode("QwBvAHMAdABQAHIAaQBjAGUA")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUAByAG8AZAB1AGMAdABJAG4AZgAgACAAQQBEAEQAIABDAG8AcwB0AFAAcgBpAGMAZQAgAGYAbABvAGEAdAAgAE4AVQBMAEwAIAA=");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
                
                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBQAHIAbwBkAHUAYwB0AEkAbgBmACAAUwBFAFQAIABDAG8AcwB0AFAAcgBpAGMAZQA9ADAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // The first argument here matches the next two checks, but the second argument
            // differs; those two later checks use identical arguments to each other.
            if (!TableExists(Decryptor.Decode("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), Decryptor.Decode("RABlAHMAYwByAGkAcAB0AGkAbwBuAA==")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEQAZQBzAGMAcgBpAHAAdABpAG8AbgAgAG0AZQBtAG8AIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAEsAZQB5AHcAbwByAGQAcwAgAG0AZQBtAG8AIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode("RABTAF8AQgByAGEAbgBkAEkAbgBmAA=="), Decryptor.Decode("")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AQgByAGEAbgBkAEkAbgBmACAAIABBAEQARAAgAFcAZQBiAFQAaQB0AGwAZQAgAE4AVgBBAFIAQwBIAEEAUgAgACgAMgAwADAAKQAgAE4AVQBMAEwAIAA=");
                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // These two checks reuse the arguments of the check near the top of the method, and
            // each guarded statement runs only if TableExists returns false at its own moment.
            if (!TableExists(Decryptor.Decode(""), Decryptor.Decode("KgA=")))
            {
                sql = Decryptor.Decode("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBDAGEAcgByAGkAYQBnAGUATABhAGQAZABlAHIAIAAoACAATABhAGQAZABlAHIASQBEACAAIABDAE8AVQBOAFQARQBSACAAKAAxACwAIAAxACkAIAAgAFAAUgBJAE0AQQBSAFkAIABLAEUAWQAsAHMAdAByAEkARAAgAGMAaABhAHIAIAAoADEANwApACAATgBPAFQAIABOAFUATABMACwAIABMAGEAZABkAGUAcgBOAGEAbQBlACAAdgBhAHIAYwBoAGEAcgAgACgAMQAwADAAKQAgAE4ATwBUACAATgBVAEwATAAsACAATABhAGQAZABlAHIATQBvAGQAZQAgAGkAbgB0ACAAIABOAE8AVAAgAE4AVQBMAEwAIAAgACkAIAA=");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode(""), Decryptor.Decode("KgA=")))
            {
                sql = Decryptor.Decode("QwBSAEUAQQBUAEUAIABUAEEAQgBMAEUAIABEAFMAXwBDAGEAcgByAGkAYQBnAGUATABhAGQAZABlAHIASQB0AGUAbQAgACgAIABJAHQAZQBtAEkARAAgACAAQwBPAFUATgBUAEUAUgAgACgAMQAsACAAMQApACAAIABQAFIASQBNAEEAUgBZACAASwBFAFkALABzAHQAcgBJAEQAIABjAGgAYQByACAAKAAxADcAKQAgAE4ATwBUACAATgBVAEwATAAsACAATQBpAG4AVgBhAGwAdQBlACAAZgBsAG8AYQB0ACAAIABOAE8AVAAgAE4AVQBMAEwALAAgAE0AYQB4AFYAYQBsAHUAZQAgAGYAbABvAGEAdAAgACAATgBPAFQAIABOAFUATABMACwAIABMAGEAZABkAGUAcgBDAGgAYQByAGcAZQAgAGYAbABvAGEAdAAgACAATgBPAFQAIABOAFUATABMACAAIAApACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            // The three blocks below pass the same first argument with different second arguments;
            // the last two also run a follow-up statement after the first one.
            if (!TableExists(Decryptor.Decode("RABTAF8AUwBlAG4AZABNAG8AZABlAA=="), Decryptor.Decode("UAByAGkAbgB0AEYAbwByAG0AYQB0AA==")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUwBlAG4AZABNAG8AZABlACAAIABBAEQARAAgAFAAcgBpAG4AdABGAG8AcgBtAGEAdAAgAG0AZQBtAG8AIABOAFUATABMACAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode("RABTAF8AUwBlAG4AZABNAG8AZABlAA=="), Decryptor.Decode("QwBoAGEAcgBnAGUATQBvAGQAZQA=")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUwBlAG4AZABNAG8AZABlACAAIABBAEQARAAgAEMAaABhAHIAZwBlAE0AbwBkAGUAIABpAG4AdAAgAE4AVQBMAEwAIAA=");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBTAGUAbgBkAE0AbwBkAGUAIABTAEUAVAAgAEMAaABhAHIAZwBlAE0AbwBkAGUAPQAwAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }

            if (!TableExists(Decryptor.Decode("RABTAF8AUwBlAG4AZABNAG8AZABlAA=="), Decryptor.Decode("TABhAGQAZABlAHIASQBEAA==")))
            {
                sql = Decryptor.Decode("QQBMAFQARQBSACAAVABBAEIATABFACAARABTAF8AUwBlAG4AZABNAG8AZABlACAAIABBAEQARAAgAEwAYQBkAGQAZQByAEkARAAgAGkAbgB0ACAATgBVAEwATAAgAA==");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();

                sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBTAGUAbgBkAE0AbwBkAGUAIABTAEUAVAAgAEwAYQBkAGQAZQByAEkARAA9ADAA");

                command.CommandText = sql;
                command.Connection = connection;
                result = command.ExecuteNonQuery();
            }
            

            // Final unguarded statement; it is reached only when every earlier step succeeded, so
            // it runs on each successful call and on none that failed.
            sql = Decryptor.Decode("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMAA4AC0AMQAyAC0AMQAyACMAIAA=");

            command.CommandText = sql;
            command.Connection = connection;
            result = command.ExecuteNonQuery();

            // 0 means every attempted statement completed without an exception; it does not say
            // which guarded blocks actually ran.
            return 0;
        }
        catch
        {
            // Any exception type ends the sequence here and becomes the code 1; the exception
            // itself is not passed on, so a caller can't tell which step failed.
            return 1;
        }
        finally
        {
            // Runs after either return value has been computed, so the connection is closed on
            // success and failure alike before the caller receives 0 or 1.
            connection.Close();
            // Clearing the locals happens after Close and has no effect on the returned value.
            command = null;
            connection = null;
        }
    }
}
