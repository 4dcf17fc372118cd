/*
 * Runs a database upgrade for a page backed by SQLite, with helpers that check for tables and
 * rows, compare a stored update date, load order records, clear application-level cache entries
 * and set the page text for the current language. Each database helper opens its own connection
 * from this.Dsn, runs its command or commands, and closes the connection in a finally block, so
 * the helpers share no connection state. Helpers can be nested: UpgradeDatabase and
 * CheckUpdateDate call TableExists or GetLanguageMode while their own connection is still open.
 * SQL text, column names and cache keys all come from ALa2hyuA.fzt. Every catch block swallows the
 * exception and returns a fixed result, and callers read that result instead of handling
 * exceptions.
 */
namespace BririRa
{
    using System;
    using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
    using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
    using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class DBUpdate : Page
    {
        /// <summary>
        /// Returns 0 when every step ran and 1 when any step threw. The steps run in order on one
        /// open connection: two table steps, each guarded by a TableExists probe, and then a final
        /// statement that always runs. No transaction wraps them, so if a later step fails, the
        /// steps that already executed stay applied.
        /// </summary>
        private int UpgradeDatabase()
        {
            OleDbConnection currConnection = new OleDbConnection();
            OleDbCommand currCommand = new OleDbCommand();
            int num2;
            try
            {
                string str;
                currConnection.ConnectionString = this.Dsn;
                currConnection.Open();
                // TableExists returns false on any failure of its probe query, not only when the
                // table is missing, so this branch also runs when the probe fails for some other
                // reason.
                if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATQBhAGMAaABpAG4AZQBJAG4AZgA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    str = "";
                    currCommand.CommandText = str;
                    // The same command object is reused for every step, which is why CommandText
                    // and Connection are set again before each execution.
                    currCommand.Connection = currConnection;
                    currCommand.ExecuteNonQuery();
                }
                if (!this.TableExists(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAF8ATQBhAGMAaABpAG4AZQBTAHQAbwBjAGsASQBuAGYA"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KgA=")))
                {
                    str = "";
                    currCommand.CommandText = str;
                    currCommand.Connection = currConnection;
                    currCommand.ExecuteNonQuery();
                }
                // The final statement runs whether or not either table step ran, and a failure
                // here still returns 1 even if the table steps succeeded.
                str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBQAEQAQQBUAEUAIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgAgAFMARQBUACAAUwB5AHMAVQBwAGQAYQB0AGUAIAA9ACAAIwAyADAAMQA4AC0AMAA1AC0AMAAxACMAIAA=");
                currCommand.CommandText = str;
                currCommand.Connection = currConnection;
                currCommand.ExecuteNonQuery();
                // Returning from inside try still runs the finally block, so the connection is
                // closed on the success path as well.
                return 0;
            }
            catch
            {
                // This is reached from any failed Open or ExecuteNonQuery, including a failure
                // inside a guarded table step.
                num2 = 1;
            }
            finally
            {
                currConnection.Close();
                currCommand = null;
                currConnection = null;
            }
            // Reached only after the catch block has set num2 to 1. Every successful run has
            // already returned 0 from inside try.
            return num2;
        }

        /// <summary>
        /// Decides existence only by whether the built query executes. It returns true as soon as
        /// ExecuteReader succeeds, even if no rows come back, and returns false on any exception,
        /// including a failed Open or a bad Dsn.
        /// </summary>
        private bool TableExists(string tid, string aname)
        {
            OleDbConnection currConnection = new OleDbConnection();
            OleDbCommand currCommand = new OleDbCommand();
            OleDbDataReader currReader;
            // aname and tid are joined into the SQL text as they are, between two fixed fragments,
            // so they must be text that forms a valid query in those positions.
            string str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBFAEwARQBDAFQAIAA=") + aname + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IABGAFIATwBNACAAIAA=") + tid;
            try
            {
                currConnection.ConnectionString = this.Dsn;
                currConnection.Open();
                currCommand.CommandText = str;
                currCommand.Connection = currConnection;
                currReader = currCommand.ExecuteReader();
                // The reader is never read. Success means only that the statement compiled and
                // started, and the finally block closes the connection before the value reaches
                // the caller.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                currConnection.Close();
                currCommand = null;
                currConnection = null;
            }
        }

        /// <summary>
        /// Returns true only when the first Read yields a row. An empty result and any exception
        /// both return false, so a caller cannot tell "no such record" from "query failed".
        /// </summary>
        private bool RecordExists(string tid, string aname)
        {
            OleDbConnection currConnection = new OleDbConnection();
            OleDbCommand currCommand = new OleDbCommand();
            OleDbDataReader currReader;
            // tid and aname follow two fixed fragments in the SQL text and are inserted as they
            // are, so aname must be complete condition text rather than a bare value.
            string str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBFAEwARQBDAFQAIAAqACAAIABGAFIATwBNACAAIAA=") + tid + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IABXAGgAZQByAGUAIAA=") + aname;
            try
            {
                currConnection.ConnectionString = this.Dsn;
                currConnection.Open();
                currCommand.CommandText = str;
                currCommand.Connection = currConnection;
                currReader = currCommand.ExecuteReader();
                if (currReader.Read())
        {
          return true;
        }
        return false;
      }
      catch
      {
        return false;
      }
      finally
      {
        currConnection.Close();
        currCommand = null;
        currConnection = null;
      }
    }

    /// <summary>
    /// Compares the date column of the first config row with nu. It returns 1 when the stored date
    /// is at or after nu, when there is no row, or on any error, and in those cases it also sets
    /// lbMessage. It returns 0, with no message, when the stored date is earlier than nu or the
    /// column is NULL. For example, with a stored date one day after nu the result is 1, and with a
    /// stored date one day before nu it is 0.
    /// </summary>
    private int CheckUpdateDate(DateTime nu)
    {
      OleDbConnection currConnection = new OleDbConnection();
      OleDbCommand currCommand = new OleDbCommand();
      OleDbDataReader currReader;
      string str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEQAUwBfAEMAbwBuAGYAaQBnAEkAbgBmACAA");
      try
      {
        currConnection.ConnectionString = this.Dsn;
        currConnection.Open();
        currCommand.CommandText = str;
        currCommand.Connection = currConnection;
        currReader = currCommand.ExecuteReader();
        if (currReader.Read())
        {
          // A NULL date skips the comparison and falls through to the return 0 below, so a
          // database with no recorded update date is treated the same as one with an older date.
          if (!currReader.IsDBNull(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwB5AHMAVQBwAGQAYQB0AGUA"))))
          {
            // Convert.ToDateTime is applied to the raw stored value. A value that cannot be
            // converted throws, and the catch block then returns 1 with the error message.
            if (Convert.ToDateTime(currReader.GetValue(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwB5AHMAVQBwAGQAYQB0AGUA")))) >= nu)
            {
              // GetLanguageMode opens a second connection while this one is still open. Mode 0 and
              // mode 1 choose between two message texts.
              if (this.GetLanguageMode() == 0)
              {
                this.lbMessage.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
              }
              else
              {
                this.lbMessage.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("WQBvAHUAcgAgAGQAYQB0AGEAYgBhAHMAZQAgAHcAYQBzACAAYQBsAHIAZQBhAGQAeQAgAHQAaABlACAAbgBlAHcAIABlAGQAaQB0AGkAbwBuAA==");
              }
              return 1;
            }
            // The stored date is earlier than nu, so 0 is returned with lbMessage left unchanged.
            return 0;
          }
          return 0;
        }
        // Reached only when the query returned no row at all. This path sets the same message as
        // the catch block and also returns 1.
        if (this.GetLanguageMode() == 0)
        {
          this.lbMessage.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
        }
        else
        {
          this.lbMessage.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBiAGEAcwBlACAAbABpAG4AawAgAG0AaQBzAHQAYQBrAGUAIQA=");
        }
        return 1;
      }
      catch
      {
        // Any exception, from Open through the date conversion, ends up here. The finally block
        // still closes the connection after the message is set.
        if (this.GetLanguageMode() == 0)
        {
          this.lbMessage.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
        }
        else
        {
          this.lbMessage.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBiAGEAcwBlACAAbABpAG4AawAgAG0AaQBzAHQAYQBrAGUAIQA=");
        }
        return 1;
      }
      finally
      {
        currConnection.Close();
        currCommand = null;
        currConnection = null;
      }
    }

    /// <summary>
    /// Loads every row of a join query into an array in the query's order. The command runs twice:
    /// the first pass counts the rows to size the array, and the second pass fills it. Any
    /// exception makes the method return null rather than a partial array, and an empty result
    /// gives a zero-length array.
    /// </summary>
    private DSStructon.clsMain.stOrderForm[] GetOrderForms(DSStructon.clsMain.stInParamter nCtx)
    {
      OleDbConnection currConnection = new OleDbConnection();
      OleDbCommand currCommand = new OleDbCommand();
      OleDbDataReader currReader;
      DSStructon.clsMain.stOrderForm[] stPay;
      string str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBFAEwARQBDAFQAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAuAE8ARgBJAEQALAAgAEQAUwBfAE8AcgBkAGUAcgBGAG8AcgBtAC4ATwBGAFQAaQBtAGUALAAgAEQAUwBfAE8AcgBkAGUAcgBGAG8AcgBtAC4AVQBzAGUAcgBJAEQALAAgAEQAUwBfAE8AcgBkAGUAcgBGAG8AcgBtAC4ASQBuAFUAcwBlAHIATgBhAG0AZQAgAEEAUwAgAEkAbgBVAHMAZQByAE4AYQBtAGUALAAgAEQAUwBfAE8AcgBkAGUAcgBGAG8AcgBtAC4ATwBGAFAAYQB5AE0AbwBkAGUALAAgAEQAUwBfAE8AcgBkAGUAcgBGAG8AcgBtAC4ATwBGAFMAZQBuAGQATQBvAGQAZQAsACAARABTAF8AVQBzAGUAcgBJAG4AZgAuAFUAcwBlAHIATgBhAG0AZQAgAEEAUwAgAFAAYQB5AFUAcwBlAHIATgBhAG0AZQAsACAARABTAF8AVQBzAGUAcgBJAG4AZgAuAFQAcgB1AGUATgBhAG0AZQAgAEEAUwAgAFAAYQB5AFUAcwBlAHIAVAByAHUAZQBOAGEAbQBlACAALABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAuAE8ARgBTAHQAYQB0AGUAIAAsAEQAUwBfAE8AcgBkAGUAcgBGAG8AcgBtAC4AVAByAHUAZQBOAGEAbQBlACAALABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAuAE8ARgBNAG8AbgBlAHkAUwB1AG0AIAAgACwARABTAF8ATwByAGQAZQByAEYAbwByAG0ALgBPAEYAUwBlAG4AZABNAG8AbgBlAHkAIABGAFIATwBNACAARABTAF8ATwByAGQAZQByAEYAbwByAG0AIAAsAEQAUwBfAFUAcwBlAHIASQBuAGYAIABXAEgARQBSAEUAIABEAFMAXwBPAHIAZABlAHIARgBvAHIAbQAuAFUAcwBlAHIASQBEACAAPQAgAEQAUwBfAFUAcwBlAHIASQBuAGYALgBVAHMAZQByAEkARAAgACAAbwByAGQAZQByACAAYgB5ACAATwBGAFQAaQBtAGUAIABkAGUAcwBjAA==");
      try
      {
        currConnection.ConnectionString = this.Dsn;
        currConnection.Open();
        currCommand.CommandText = str;
        currCommand.Connection = currConnection;
        currReader = currCommand.ExecuteReader();
        int num = 0;
        int num2 = 0;
        while (currReader.Read())
        {
          // Checked arithmetic throws on overflow, which the catch block turns into a null result.
          num = checked(num + 1);
        }
        // The first reader is closed before the same command runs again for the second pass.
        currReader.Close();
        // The array length is fixed by the first pass, so the second pass depends on the query
        // returning the same number of rows.
        stPay = new DSStructon.clsMain.stOrderForm[num];
        currReader = currCommand.ExecuteReader();
        while (currReader.Read())
        {
          // Fields are set directly on stPay[num2], where num2 counts the rows filled so far,
          // starting at 0.
          stPay[num2].OFID = currReader.GetString(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEkARAA=")));
          stPay[num2].OFPayMode = currReader.GetString(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFAAYQB5AE0AbwBkAGUA")));
          stPay[num2].OFSendMode = currReader.GetString(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFMAZQBuAGQATQBvAGQAZQA=")));
          // GetInt32, GetString and GetDateTime read these columns without a NULL check, so a NULL
          // in any of them throws and the whole result becomes null.
          stPay[num2].UserID = currReader.GetInt32(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBJAEQA")));
          stPay[num2].OFTime = currReader.GetDateTime(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFQAaQBtAGUA")));
          stPay[num2].OFState = currReader.GetInt32(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFMAdABhAHQAZQA=")));
          // Convert.ToSingle accepts whatever numeric type the provider returns for this column,
          // so the field is read as a float whichever numeric type the column holds.
          stPay[num2].OFMoneySum = Convert.ToSingle(currReader.GetValue(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAE0AbwBuAGUAeQBTAHUAbQA="))));
          // This column and the one below may be NULL. When they are, the field is not assigned
          // and keeps its existing value.
          if (!currReader.IsDBNull(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFMAZQBuAGQATQBvAG4AZQB5AA==")))) {
            stPay[num2].OFSendMoney = Convert.ToSingle(currReader.GetValue(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAFMAZQBuAGQATQBvAG4AZQB5AA=="))));
          }
          if (!currReader.IsDBNull(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VAByAHUAZQBOAGEAbQBlAA==")))) {
            stPay[num2].TrueName = currReader.GetString(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VAByAHUAZQBOAGEAbQBlAA==")));
          }
          stPay[num2].PayUserName = currReader.GetString(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAHkAVQBzAGUAcgBOAGEAbQBlAA==")));
          stPay[num2].PayUserTrueName = currReader.GetString(currReader.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAHkAVQBzAGUAcgBUAHIAdQBlAE4AYQBtAGUA")));
          // Advances to the next array slot only after every field of the current row has been
          // set.
          num2 = checked(num2 + 1);
        }
        currReader.Close();
        return stPay;
      }
      catch
      {
        return null;
      }
      finally
      {
        currConnection.Close();
        currCommand = null;
        currConnection = null;
      }
    }

    /// <summary>
    /// Removes a fixed set of keys from the Application state so that the cached values will be
    /// rebuilt. nFake picks which set: case 0 has the longest list and contains every named key in
    /// case 1, cases 2 and 3 share most of their keys, and any value outside 0 to 3 removes
    /// nothing.
    /// </summary>
    private void ClearApplicationCache(int nFake)
    {
      switch (nFake)
      {
        // Case 0 also removes the keys grouped under cases 1 to 3, plus the parameter-area, config
        // and recommender keys that only this case removes.
        case 0:
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABsAGEAYwBlAEMAYQByAGQASQBuAGYA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG0AYQBnAGUA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAFAAcgBvAGQAdQBjAHQAVABpAG0AZQByAA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEkATQA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEEAbABsAFAAcgBvAGQAdQBjAHQASQBuAGYA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgByAGEAbgBkAEkAbgBmAFMAbwByAHQATgBhAG0AZQA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBoAG8AdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBOAGUAdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBDAG8AbQBtAGUAbgBkAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBTAHAAZQBjAGkAYQBsAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwASABvAHQAUAByAG8AZAB1AGMAdAA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUgBlAGMAbwBtAG0AZQBuAGQAZQByAEcAcgBhAGQAZQBJAG4AZgA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwASQBuAHQAZQBuAHMAaQBmAHkAQQB0AHQAcgBpAGIAdQB0AGUASQB0AGUAbQA="));
          break;

        case 1:
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABsAGEAYwBlAEMAYQByAGQASQBuAGYA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG0AYQBnAGUA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAFAAcgBvAGQAdQBjAHQAVABpAG0AZQByAA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBoAG8AdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBOAGUAdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBDAG8AbQBtAGUAbgBkAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBTAHAAZQBjAGkAYQBsAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwASABvAHQAUAByAG8AZAB1AGMAdAA="));
          break;

        case 2:
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwB1AGIAagBlAGMAdABQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEEAbABsAFAAcgBvAGQAdQBjAHQASQBuAGYA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAFAAcgBvAGQAdQBjAHQAVABpAG0AZQByAA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBoAG8AdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBOAGUAdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBDAG8AbQBtAGUAbgBkAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBTAHAAZQBjAGkAYQBsAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwASABvAHQAUAByAG8AZAB1AGMAdAA="));
          break;

        case 3:
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwB1AGIAagBlAGMAdABQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEEAbABsAFAAcgBvAGQAdQBjAHQASQBuAGYA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG0AYQBnAGUA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBzAFAAcgBvAGQAdQBjAHQAVABpAG0AZQByAA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBoAG8AdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBOAGUAdwBQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBDAG8AbQBtAGUAbgBkAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABvAG0AZQBTAHAAZQBjAGkAYQBsAFAAcgBvAGQAdQBjAHQA"));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAbwBkAHUAYwB0AA=="));
          base.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwASABvAHQAUAByAG8AZAB1AGMAdAA="));
          break;
      }
    }

    /// <summary>
    /// Reads the first column of the first config row. It returns 0 when that value matches the
    /// constant, when the query returns no row, or on any error, and returns 1 for any other value,
    /// so 0 is the fallback mode.
    /// </summary>
    private int GetLanguageMode()
    {
      OleDbConnection currConnection = new OleDbConnection();
      OleDbCommand currCommand = new OleDbCommand();
      OleDbDataReader currReader;
      string str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBFAEwARQBDAFQAIABBAGQAbQBpAG4AQwBoAGEAcgBTAGUAdAAgAEYAUgBPAE0AIABEAFMAXwBDAG8AbgBmAGkAZwBJAG4AZgA=");
      try
      {
        currConnection.ConnectionString = this.Dsn;
        currConnection.Open();
        currCommand.CommandText = str;
        currCommand.Connection = currConnection;
        currReader = currCommand.ExecuteReader();
        if (currReader.Read())
        {
          // The comparison uses string ==, which is ordinal and case-sensitive, so a stored value
          // that differs only in letter case returns 1.
          if (currReader.GetValue(0).ToString() == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("egBoAC0AQwBOAA=="))
          {
            return 0;
          }
          return 1;
        }
        return 0;
      }
      catch
      {
        return 0;
      }
      finally
      {
        currConnection.Close();
        currCommand = null;
        currConnection = null;
      }
    }

    /// <summary>
    /// Sets the title and button text for the language mode. Each call makes one GetLanguageMode
    /// query, so the texts follow the current database value rather than a cached one.
    /// </summary>
    private void SetPageTexts()
    {
      if (this.GetLanguageMode() == 0)
      {
        this.lbTitle.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RAByAGUAYQBtAGUAcgBTAGgAbwBwACAAcGVuY5NeR1Onfg==");
        this.btSure.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
      }
      else
      {
        this.lbTitle.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RAByAGUAYQBtAGUAcgBTAGgAbwBwACAARABhAHQAYQBiAGEAcwBlACAAVQBwAGQAYQB0AGUAIAA=");
        this.btSure.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBwAGQAYQB0AGUA");
      }
    }
  }
}
