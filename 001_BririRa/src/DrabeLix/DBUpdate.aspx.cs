/*
 * Runs an ordered set of update steps from a single button, with each step gated by
 * CheckUpdateDate against its own date. Page_Load rebuilds the Dsn string on every request from
 * the application's physical path and an app setting, so it is ready before the click handler
 * runs. On the first request, the same date check decides whether the button starts disabled.
 * btSure_Click then walks the steps in a fixed order, reports each result through lbMessage, and
 * clears the application cache at the end. No list holds the steps; each one is a hand-written
 * block in the handler.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using DSLibrary;
using StringProtection;

namespace BririRa
{
    public partial class DBUpdate : System.Web.UI.Page
    {
        /// <summary>
        /// Set in Page_Load on every request. ASP.NET runs Load before postback event handlers such
        /// as btSure_Click, so the value exists before any step runs. A new page instance is
        /// created per request, so the value is never carried over from an earlier one.
        /// </summary>
        private string Dsn;
        /// <summary>
        /// ASP.NET assigns these protected fields to the markup controls whose IDs match the field
        /// names, so renaming one without its markup breaks that link.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label lbTitle;
        protected System.Web.UI.WebControls.Button btSure;
        protected System.Web.UI.WebControls.Label lbMessage;
        
        clsMain user = new clsMain();

        /// <summary>
        /// Runs on the first request and on every postback. Only the button-disabling check is
        /// limited to the first request; the path, Dsn and page texts are rebuilt each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            string path = Request.PhysicalApplicationPath;
            // Appends the decoded suffix only when the physical path lacks it, so the configured
            // file name below is joined without doubling the separator.
            if (!path.EndsWith(alphabeta.Decode("XAA="))) path += alphabeta.Decode("XAA=");
            // The file name comes from the app settings and is appended to the physical
            // application path before clsMain.LocalPath turns it into the path used in Dsn.
            string pathfile = path + System.Web.Configuration.WebConfigurationManager.AppSettings[alphabeta.Decode("")];
            // Dsn is a decoded fixed prefix followed directly by the path from clsMain.LocalPath.
            // Nothing is inserted between them, so the prefix must carry any separator the path
            // needs.
            Dsn = alphabeta.Decode("UAByAG8AdgBpAGQAZQByAD0ATQBpAGMAcgBvAHMAbwBmAHQALgBKAGUAdAAuAE8ATABFAEQAQgAuADQALgAwADsARABhAHQAYQAgAFMAbwB1AHIAYwBlAD0A") + clsMain.LocalPath(pathfile);
            

            // Skipped on postbacks, so the check below runs once per visit rather than on each
            // button press.
            if (!Page.IsPostBack)
            {
                // This is the same encoded literal that the last step in btSure_Click uses. The
                // first-load check therefore looks only at the final step's date.
                DateTime dt = Convert.ToDateTime(alphabeta.Decode("MgAwADIAMAAtADAAMQAtADEAMwA="));
                // A result above zero disables the button at once. A result of zero or below
                // leaves it enabled, so the click handler can run the steps.
                if (CheckUpdateDate(dt) > 0)
                {
                    btSure.Enabled = false;
                }
            }
            // Called after Dsn is set and after the first-load check, on every request including
            // the postback that triggers btSure_Click.
            SetPageTexts();
        }
        

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so anything it wires up is in place before
        /// the Init event is raised to other handlers.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Each block parses a date, asks CheckUpdateDate about it, and runs that block's step only
        /// when the answer is exactly 0. Blocks do not depend on each other: a step that returns
        /// non-zero does not stop later blocks from checking and running.
        /// </summary>
        protected void btSure_Click(object sender, System.EventArgs e)
        {
            // dt is reused by every block, so each block must assign its own date before its
            // check.
            DateTime dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAANgAtADAAOAAtADIAMAA="));
            // Only a result of exactly 0 runs the step. Any other value skips the whole block and
            // leaves lbMessage and the button as earlier blocks left them.
            if (CheckUpdateDate(dt) == 0)
            {
                // A return of 0 takes the branch that disables the button. Any other return sets
                // the alternative text and leaves the button as it is.
                if (Sys0520Update()==0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    // Nothing in this handler re-enables the button. Once any step returns 0, the
                    // button stays disabled for the rest of this request, even if later steps
                    // return non-zero.
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            // Each block that runs overwrites lbMessage, so the label shows the outcome of the
            // last step that ran. For example, if the third step returns 0 and the fifth returns
            // 1, the label ends with the fifth step's non-zero text while the button stays
            // disabled from the third.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAANgAtADAAOAAtADMAMQA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (Sys0524AUpdate() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            // All the blocks up to the language-aware ones repeat the same two encoded texts, so
            // changing the wording means changing every copy.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAANgAtADEAMQAtADEAOAA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (Sys0524CUpdate() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAANwAtADAAMQAtADEANgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (Sys0524DUpdate() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAANwAtADAANQAtADIAOAA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (STGS0524EUpdate() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAANwAtADAAOQAtADEAOQA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (UpdateCat0607Update() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode(""));
            if (CheckUpdateDate(dt) == 0)
            {
                if (clsOrder0629Update() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAAOAAtADAANAAtADEAOQA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (User0419Update() == 0)
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    btSure.Enabled = false;
                }
                else
                {
                    lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAAOAAtADAAOAAtADEANgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                // From this block on, the text also depends on GetLanguageMode. A result of 0
                // selects the first encoded text, and any other value selects the second.
                if (sys0826Update() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    // The button is disabled whichever text was chosen, so the language choice
                    // affects only the message.
                    btSure.Enabled = false;
                }
                else
                {
                    // The non-zero branch makes the same language choice. GetLanguageMode is
                    // called again here rather than reusing a stored value.
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
                
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAAOAAtADEAMgAtADEAMgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (score0827Update() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            // Same pattern as the blocks above: the date check gates the step, the step result
            // selects between success-branch and other-branch texts, and the language mode selects
            // between the two versions of each.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAAOQAtADAANAAtADIAMgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (Dawaiyan0422Update() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            // Adding a step means copying a whole block and placing it where it should run in the
            // order, since the sequence exists only as the order of these blocks.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADAAOQAtADEAMQAtADEANgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (Dawaiyan20091116Update() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }
            // As with every block, a non-zero result here does not roll back or undo earlier steps
            // that returned 0 in this same click.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADEAMAAtADAAOAAtADAANgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (UserBalanceLog20100806Update() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            // Steps run strictly one after another within a single request, so a step that throws
            // an exception ends the handler before later blocks and the cache clearing run.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADEAMwAtADAANQAtADAANQA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (alterTable20130505() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADEANAAtADAAOQAtADAAMgA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (alterTable20140901() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADEANwAtADAAMQAtADAAMQA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (alterTable20170101() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            // This block is gated the same way and overwrites lbMessage only if its own check
            // returns 0.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADEAOQAtADAANQAtADAANwA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (alterUserDebt20190507() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADIAMAAtADAAMQAtADAAMwA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (alterTable20200103() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            // This date is the same encoded literal as the first-load check in Page_Load. When a
            // later step is added, that check keeps looking at this date unless both places are
            // changed together.
            dt = Convert.ToDateTime(alphabeta.Decode("MgAwADIAMAAtADAAMQAtADEAMwA="));
            if (CheckUpdateDate(dt) == 0)
            {
                if (BalanceCount20200113() == 0)
                {
                    if (GetLanguageMode() == 0)
                    {
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfhBin1IB/w==");
                    }
                    else
                    {
                        lbMessage.Text = alphabeta.Decode("VABoAGUAIABkAGEAdABhAGIAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACEA");
                    }
                    btSure.Enabled = false;
                }
                else
                {
                    if (GetLanguageMode() == 0)
                        lbMessage.Text = alphabeta.Decode("cGVuY5NeR1OnfjFZJY0B/w==");
                    else
                        lbMessage.Text = alphabeta.Decode("RABhAHQAYQBiAGEAcwBlACAAdQBwAGQAYQB0AGUAIABkAGUAZgBlAGEAdAAhAA==");
                }
            }

            // Runs after all blocks, whatever each step returned, and also when no check returned
            // 0 and no step ran at all.
            ClearApplicationCache(0);
             
        }
    }
}
