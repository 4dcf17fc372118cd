/*
 * Lets a signed-in administrator move users from one recommender to another, either all at once or
 * by ticking rows in a paged grid. Page_Load sets the data connection and loads the cached config.
 * It can rebuild the admin session from a cookie, then redirects or ends the response when the
 * admin is missing or lacks the purview. On the first request it fills both drop-down lists from a
 * session-cached user array and binds the grid. btSave_Click sends either one whole-source update
 * or one update per ticked row, and the pager handlers change CurrentPageIndex and rebind through
 * DisplayRecommedTotalInf.
 */
using System.Data;
using System;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using XGVAP29pn35nHcHdyF2;

using System.Security.Policy;

namespace BririRa.Admin
{
    public class BatchRecommenderMove : System.Web.UI.Page
    {
        /// <summary>
        /// Users returned by the last getRecommenderTotalInf call; it is refilled on each bind
        /// within a request, and DisplayDgListStatus reads its Length for the total, so it must be
        /// non-null before that call.
        /// </summary>
        private DSStructon.clsMain.stUserInf[] ft;
        /// <summary>
        /// Site settings; Page_Load fills this from Application state or from fu.getConfigInf, and
        /// its intListShowCount sets the grid page size.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf = new DSStructon.clsMain.stConfigInf();
        protected LanguagesDeal myLanguagesDeal = new LanguagesDeal();
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.ImageButton ibtReturnPre;
        protected System.Web.UI.WebControls.DropDownList drlClass1;
        protected System.Web.UI.WebControls.RangeValidator rvdClass1;
        protected System.Web.UI.WebControls.DropDownList drlClass2;
        protected System.Web.UI.WebControls.RangeValidator rvdClass2;
        protected System.Web.UI.WebControls.Button btSave;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.CheckBox ckSelView;
        protected System.Web.UI.WebControls.Panel PanList;
        protected System.Web.UI.WebControls.DataGrid dgList;
        protected System.Web.UI.WebControls.Button btFirst;
        protected System.Web.UI.WebControls.Button btPre;
        protected System.Web.UI.WebControls.Button btNext;
        protected System.Web.UI.WebControls.Button btLast;
        protected System.Web.UI.WebControls.Label lbPage;
        protected System.Web.UI.WebControls.TextBox txtPageNum;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected System.Web.UI.WebControls.Button btGo;
        /// <summary>
        /// Data-access object used for every lookup and update here; its Connection is set first
        /// thing in Page_Load, before any other call on it.
        /// </summary>
        private DSLibrary.clsMain fu = new DSLibrary.clsMain();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The connection is assigned before anything else so the getConfigInf, CheckAdmin and
            // lookup calls below can reach the database.
            this.fu.Connection = this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            // Config is read from the database only when Application state has no entry, then
            // cached there so later requests reuse it.
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                this.mConfigInf = this.fu.getConfigInf();
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.mConfigInf;
            }
            else
            {
                this.mConfigInf = (DSStructon.clsMain.stConfigInf)this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            // A missing admin session is rebuilt from the cookie only when the config has a
            // positive SessionTimeOut, the session entry is absent and the cookie exists; the
            // cookie's name and password must pass CheckAdmin.
            if (this.mConfigInf.SessionTimeOut > 0 && this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null && System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null)
            {
                string strUseName = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
                string strPassword = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
                if (this.fu.CheckAdmin(strUseName, strPassword))
                {
                    // Lookup type 0 with the admin name in strPar1 fetches the admin record that
                    // is stored in the session for later requests.
                    DSStructon.clsMain.stInParamter member;
                    member = default(DSStructon.clsMain.stInParamter);
                    member.intType = 0;
                    member.strPar1 = strUseName;
                    DSStructon.clsMain.stAdminInf memberinf2 = this.fu.GetAdminInf(member);
                    this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] = memberinf2;
                }
            }
            // Still no admin in the session means no valid login, so the request is sent to
            // another page instead of running the code below.
            if (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                base.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }
            DSStructon.clsMain.stAdminInf adminInf = (DSStructon.clsMain.stAdminInf)this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
            this.lblMessage.Text = "";
            // An intGrade of -1 skips the purview check; any other admin must pass CheckPurview
            // for this page's code, or the response ends with no page output.
            if (adminInf.intGrade != -1 && !this.fu.CheckPurview(adminInf.Purview, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MwAxADAA")))
            {
                base.Response.End();
            }
            // The page size is set on every request before any binding, so PageCount and the pager
            // buttons are computed with the configured count.
            this.dgList.PageSize = this.mConfigInf.intListShowCount;
            if (!this.Page.IsPostBack)
            {
                // Clearing the cached user array on first load makes getAllRecommenderClassInf
                // query fresh users; getAllRecommenderParentInf then reuses that same array, so
                // this order saves a second query.
                this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")] = null;
                this.getAllRecommenderClassInf();
                this.getAllRecommenderParentInf();
                // The first bind uses drlClass1's first row, the fixed -1 entry, as the source id.
                this.DisplayRecommedTotalInf();
            }
            // Captions are localized on every request, postbacks included.
            this.FormateBatchRecommenderMoveText();
        }

        protected override void OnInit(EventArgs e)
        {
            // The ItemDataBound handler is wired before base.OnInit, so it is in place for every
            // DataBind call made later in Page_Load or the event handlers.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.dgList.ItemDataBound += new DataGridItemEventHandler(this.dgList_ItemDataBound);
        }

        /// <summary>
        /// Two modes. With the list view ticked, each ticked row on the current grid page is sent
        /// as its own update of type 1. Otherwise a single update of type 0 moves by source and
        /// target id. Both modes pass drlClass2's value as the target.
        /// </summary>
        protected void btSave_Click(System.Object sender, System.EventArgs e)
        {
            DSStructon.clsMain.stInParamter paraminf;
            paraminf = default(DSStructon.clsMain.stInParamter);
            if (this.ckSelView.Checked)
            {
                // Only rows on the current grid page are visited; ticked rows on other pages are
                // not sent, because the grid holds one page of items.
                int endint = this.dgList.Items.Count;
                int i;
                for (i = 0; i < endint; i = checked(i + 1))
                {
                    System.Web.UI.WebControls.CheckBox ckSelect = (System.Web.UI.WebControls.CheckBox)this.dgList.Items[i].FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                    if (ckSelect.Checked)
                    {
                        // DataKeys[i] lines up with Items[i], so this is the user id of the ticked
                        // row.
                        int userid = System.Convert.ToInt32(this.dgList.DataKeys[i]);
                        paraminf.intType = 1;
                        paraminf.strPar1 = userid.ToString();
                        paraminf.strPar2 = this.drlClass2.SelectedValue;
                        // A positive result sets one message and leaves the handler at once, so
                        // later ticked rows are not sent in this click.
                        if (this.fu.UpdateUserRecommederInf(paraminf) > 0)
                        {
                            this.lblMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA"));
                            return;
                        }
                        // A zero or negative result sets the other message and the loop goes on;
                        // the last such row decides the text shown.
                        this.lblMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwB1AGMAYwBlAHMAcwBNAHMAZwA="));
                    }
                }
            }
            else
            {
                // strPar1 is the source id and strPar2 the target id; either may be -1 or 0 when
                // one of the two fixed rows is selected.
                paraminf.intType = 0;
                paraminf.strPar1 = this.drlClass1.SelectedValue;
                paraminf.strPar2 = this.drlClass2.SelectedValue;
                if (this.fu.UpdateUserRecommederInf(paraminf) > 0)
                {
                    this.lblMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA"));
                    return;
                }
                this.lblMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwB1AGMAYwBlAHMAcwBNAHMAZwA="));
            }
        }

        /// <summary>
        /// No upper bound check is made here; DisplayDgListStatus disables this button on the last
        /// page.
        /// </summary>
        protected void btNext_Click(System.Object sender, System.EventArgs e)
        {
            this.dgList.CurrentPageIndex = checked(this.dgList.CurrentPageIndex + 1);
            this.DisplayRecommedTotalInf();
        }

        protected void btFirst_Click(System.Object sender, System.EventArgs e)
        {
            // Going back to index 0 and rebinding reloads the source's users from the database.
            this.dgList.CurrentPageIndex = 0;
            this.DisplayRecommedTotalInf();
        }

        protected void btLast_Click(System.Object sender, System.EventArgs e)
        {
            // The last index is PageCount - 1, e.g. 5 pages gives index 4.
            this.dgList.CurrentPageIndex = checked(this.dgList.PageCount - 1);
            this.DisplayRecommedTotalInf();
        }

        protected void btPre_Click(System.Object sender, System.EventArgs e)
        {
            // No lower bound check is made here; DisplayDgListStatus disables this button on the
            // first page.
            this.dgList.CurrentPageIndex = checked(this.dgList.CurrentPageIndex - 1);
            this.DisplayRecommedTotalInf();
        }

        /// <summary>
        /// A blank box does nothing. Text that is not an integer makes Convert.ToInt32 throw. The
        /// 1-based number is clamped, e.g. with 4 pages an entry of 9 becomes 4 (index 3) and an
        /// entry of 0 becomes 1 (index 0).
        /// </summary>
        protected void btGo_Click(System.Object sender, System.EventArgs e)
        {
            if (this.txtPageNum.Text.Trim().Length == 0)
                return;
            int pagenum = System.Convert.ToInt32(this.txtPageNum.Text);
            if (pagenum < 1)
            {
                pagenum = 1;
            }
            else
            {
                if (pagenum > this.dgList.PageCount)
                {
                    pagenum = this.dgList.PageCount;
                }
            }
            this.dgList.CurrentPageIndex = checked(pagenum - 1);
            this.DisplayRecommedTotalInf();
        }

        protected void ibtReturnPre_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Returns to the batch management page that this one is reached from.
            base.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAE0AYQBuAGEAZwBlAC4AYQBzAHAAeAA="));
        }

        /// <summary>
        /// A new source can have fewer pages, so the index is reset to 0 before rebinding. While
        /// the list is hidden nothing is rebound; ckSelView_CheckedChanged rebinds when the list is
        /// shown.
        /// </summary>
        protected void drlClass1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ckSelView.Checked == true)
            {
                this.dgList.CurrentPageIndex = 0;
                this.DisplayRecommedTotalInf();
            }
        }

        /// <summary>
        /// Body rows get two client-side attributes, one built around the row's current style
        /// value. Header cells are passed through GetMyString except the last column, because the
        /// loop stops at Count - 1; with 7 columns, cells 0 to 5 are translated.
        /// </summary>
        private void dgList_ItemDataBound(object e, System.Web.UI.WebControls.DataGridItemEventArgs o)
        {
            if (o.Item.ItemType != System.Web.UI.WebControls.ListItemType.Footer && o.Item.ItemType != System.Web.UI.WebControls.ListItemType.Header)
            {
                o.Item.Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + o.Item.Style[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA="));
                o.Item.Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            }
            if (o.Item.ItemType == System.Web.UI.WebControls.ListItemType.Header)
            {
                for (int headerIndex = 0; headerIndex < checked(this.dgList.Columns.Count - 1); headerIndex = checked(headerIndex + 1))
                {
                    o.Item.Cells[headerIndex].Text = this.myLanguagesDeal.GetMyString(o.Item.Cells[headerIndex].Text);
                }
            }
        }

        /// <summary>
        /// Builds a six-column table: an int id, then five strings filled by index, so the column
        /// order must match the grid's markup. The source user is drlClass1's value with SearchType
        /// 2. If the lookup returns null, the method returns before binding, so the grid keeps its
        /// earlier rows and the pager text is not updated.
        /// </summary>
        private void DisplayRecommedTotalInf()
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBJAEQA"), typeof(System.Int32));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBOAGEAbQBlAA=="), typeof(System.String));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VAByAHUAZQBOAGEAbQBlAA=="), typeof(System.String));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(System.String));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(System.String));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(System.String));
            DSStructon.clsMain.stRecommenderSearchParamter RecommenderSearchParam;
            RecommenderSearchParam = default(DSStructon.clsMain.stRecommenderSearchParamter);
            DSStructon.clsMain.stUserGrade[] GradeInf;
            GradeInf = null;
            DSStructon.clsMain.stInParamter paraminf;
            paraminf = default(DSStructon.clsMain.stInParamter);
            paraminf.intType = 0;
            // The full grade list is loaded once per bind so each row's grade id can be turned
            // into a name below.
            GradeInf = this.fu.getAllGradeInf(paraminf);
            RecommenderSearchParam.SearchType = 2;
            RecommenderSearchParam.UserID = System.Convert.ToInt32(this.drlClass1.SelectedValue);
            this.ft = this.fu.getRecommenderTotalInf(RecommenderSearchParam);
            if (this.ft == null)
            {
                return;
            }
            int i;
            for (i = 0; i < this.ft.Length; i = checked(i + 1))
            {
                System.Data.DataRow datarow = tb.NewRow();
                datarow[0] = this.ft[i].intUserID;
                // Columns 1 and 2 wrap the HTML-encoded user name and true name in fixed markup
                // that embeds the integer user id, which needs no encoding.
                datarow[1] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABzAHAAYQBuACAATABBAE4ARwBVAEEARwBFAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AYwBsAGkAYwBrAD0AIgBwAG8AcABVAHAAVwBpAG4AKAAnAFYAaQBlAHcAVQBzAGUAcgBEAGUAdABhAGkAbAAuAGEAcwBwAHgAPwBJAEQAPQA=") + this.ft[i].intUserID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAsACcAVgBpAGUAdwBVAHMAZQByAEQAZQB0AGEAaQBsACcALAAxADAAMAAsADEAMAAwACwAOAAwADAALAA2ADAAMAApACIAIABzAHQAeQBsAGUAPQAiAEMAVQBSAFMATwBSADoAcABvAGkAbgB0AGUAcgAiACAAIAAgAG8AbgBtAG8AdQBzAGUAbwB2AGUAcgA9ACIAdABoAGkAcwAuAHMAdAB5AGwAZQAuAGMAbwBsAG8AcgA9ACcAIwBGAEYANgA2ADAAMAAnACIAIABvAG4AbQBvAHUAcwBlAG8AdQB0AD0AIgB0AGgAaQBzAC4AcwB0AHkAbABlAC4AYwBvAGwAbwByAD0AJwAjADMAMwAzADMAMwAzACcAIgA+AA==") + HttpUtility.HtmlEncode(this.ft[i].strUserName) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                datarow[2] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABzAHAAYQBuACAATABBAE4ARwBVAEEARwBFAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AYwBsAGkAYwBrAD0AIgBwAG8AcABVAHAAVwBpAG4AKAAnAFYAaQBlAHcAVQBzAGUAcgBEAGUAYQBsAEkAbgBmAC4AYQBzAHAAeAA/AEkARAA9AA==") + this.ft[i].intUserID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAsACcAVgBpAGUAdwBEAGUAYQBsAEkAbgBmACcALAAxADAAMAAsADEAMAAwACwAOAAwADAALAA2ADAAMAApACIAIABzAHQAeQBsAGUAPQAiAEMAVQBSAFMATwBSADoAcABvAGkAbgB0AGUAcgAiACAAIAAgAG8AbgBtAG8AdQBzAGUAbwB2AGUAcgA9ACIAdABoAGkAcwAuAHMAdAB5AGwAZQAuAGMAbwBsAG8AcgA9ACcAIwBGAEYANgA2ADAAMAAnACIAIABvAG4AbQBvAHUAcwBlAG8AdQB0AD0AIgB0AGgAaQBzAC4AcwB0AHkAbABlAC4AYwBvAGwAbwByAD0AJwAjADMAMwAzADMAMwAzACcAIgA+AA==") + HttpUtility.HtmlEncode(this.ft[i].strTrueName) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                // Format code 1 is passed to FormatDateTime for the registration date.
                datarow[3] = this.fu.FormatDateTime(this.ft[i].dtRegDate, 1);
                // The handset number is preferred; when it is null or empty, strTel is shown
                // instead, even if that is empty too.
                if (this.ft[i].strHandset != null && this.ft[i].strHandset != "")
                {
                    datarow[4] = HttpUtility.HtmlEncode(this.ft[i].strHandset);
                }
                else
                {
                    datarow[4] = HttpUtility.HtmlEncode(this.ft[i].strTel);
                }
                // The grade name is used only when intGradeID is positive and FindeGradeByID
                // returns a struct whose GradeName is not null; otherwise the same fixed
                // placeholder text fills the cell.
                if (this.ft[i].intGradeID > 0)
                {
                    DSStructon.clsMain.stUserGrade opegrade;
                    opegrade = this.fu.FindeGradeByID(GradeInf, this.ft[i].intGradeID);
                    if (opegrade.GradeName != null)
                    {
                        datarow[5] = opegrade.GradeName;
                    }
                    else
                    {
                        datarow[5] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAtAA==");
                    }
                }
                else
                {
                    datarow[5] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAtAA==");
                }
                tb.Rows.Add(datarow);
            }
            // Callers set CurrentPageIndex before this point, so the bind shows that page, and the
            // pager label and buttons are refreshed afterwards from the new PageCount.
            this.dgList.DataSource = tb;
            this.dgList.DataBind();
            this.DisplayDgListStatus();
        }

        /// <summary>
        /// The label joins localized words with the 1-based page, a slash, PageCount and ft.Length.
        /// For example, index 1 of 3 pages with 25 users shows 2/3 and 25. All four buttons are
        /// enabled first, then First and Previous are disabled on index 0 and Next and Last on the
        /// final index; a single page disables all four.
        /// </summary>
        private void DisplayDgListStatus()
        {
            this.lbPage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + checked(this.dgList.CurrentPageIndex + 1).ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA=") + this.dgList.PageCount.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + this.ft.Length.ToString() + this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btFirst.Enabled = true;
            this.btPre.Enabled = true;
            this.btLast.Enabled = true;
            this.btNext.Enabled = true;
            if (this.dgList.CurrentPageIndex == 0)
            {
                this.btFirst.Enabled = false;
                this.btPre.Enabled = false;
            }
            if (this.dgList.CurrentPageIndex == checked(this.dgList.PageCount - 1))
            {
                this.btLast.Enabled = false;
                this.btNext.Enabled = false;
            }
        }

        /// <summary>
        /// Fills drlClass2, the target list. It adds two fixed rows with values -1 and 0, then one
        /// row per user whose IsRecommender is 1, showing the user name and true name with a
        /// separator between them. The user array comes from the session cache when present,
        /// otherwise from getAllUserInf, which is then cached.
        /// </summary>
        private void getAllRecommenderParentInf()
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(System.Int32));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(System.String));
            DataRow datarow = tb.NewRow();
            datarow[0] = -1;
            datarow[1] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBlAGwAZQBjAHQATwB3AG4AZQByAHMAaABpAHAA"));
            tb.Rows.Add(datarow);
            datarow = tb.NewRow();
            datarow[0] = 0;
            datarow[1] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBlAGwAZgBSAGUAZwA="));
            tb.Rows.Add(datarow);
            DSStructon.clsMain.stUserInf[] ui;
            if (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")] == null)
            {
                ui = this.fu.getAllUserInf();
                this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")] = ui;
            }
            else
            {
                ui = (DSStructon.clsMain.stUserInf[])this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")];
            }
            // A null user array leaves only the two fixed rows.
            if (ui != null)
            {
                int i;
                for (i = 0; i < ui.Length; i = checked(i + 1))
                {
                    if (ui[i].IsRecommender == 1)
                    {
                        datarow = tb.NewRow();
                        datarow[0] = ui[i].intUserID;
                        datarow[1] = ui[i].strUserName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + ui[i].strTrueName;
                        tb.Rows.Add(datarow);
                    }
                }
            }
            this.drlClass2.DataSource = tb.DefaultView;
            this.drlClass2.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.drlClass2.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.drlClass2.DataBind();
        }

        /// <summary>
        /// Fills drlClass1, the source list, the same way as getAllRecommenderParentInf. Page_Load
        /// calls this method first after clearing the cache, so it is the one that queries
        /// getAllUserInf and stores the array.
        /// </summary>
        private void getAllRecommenderClassInf()
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(System.Int32));
            tb.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(System.String));
            DataRow datarow = tb.NewRow();
            datarow[0] = -1;
            datarow[1] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBlAGwAZQBjAHQATwB3AG4AZQByAHMAaABpAHAA"));
            tb.Rows.Add(datarow);
            datarow = tb.NewRow();
            datarow[0] = 0;
            datarow[1] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBlAGwAZgBSAGUAZwA="));
            tb.Rows.Add(datarow);
            DSStructon.clsMain.stUserInf[] ui;
            if (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")] == null)
            {
                ui = this.fu.getAllUserInf();
                this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")] = ui;
            }
            else
            {
                ui = (DSStructon.clsMain.stUserInf[])this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAGMAbwBtAG0AZQBuAGQAZQByAEEAbABsAFUAcwBlAHIASQBuAGYA")];
            }
            if (ui != null)
            {
                int i;
                for (i = 0; i < ui.Length; i = checked(i + 1))
                {
                    if (ui[i].IsRecommender == 1)
                    {
                        datarow = tb.NewRow();
                        datarow[0] = ui[i].intUserID;
                        datarow[1] = ui[i].strUserName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + ui[i].strTrueName;
                        tb.Rows.Add(datarow);
                    }
                }
            }
            this.drlClass1.DataSource = tb.DefaultView;
            this.drlClass1.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.drlClass1.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.drlClass1.DataBind();
        }

        /// <summary>
        /// Sets captions on controls declared in markup; both range validators and the -1 list row
        /// share one localized text key.
        /// </summary>
        private void FormateBatchRecommenderMoveText()
        {
            this.CompareValidator2.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btFirst.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btPre.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABQAHIAZQBQAGEAZwBlAA=="));
            this.btNext.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABOAGUAeAB0AFAAYQBnAGUA"));
            this.btLast.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABMAGEAcwB0AFAAYQBnAGUA"));
            this.btSave.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.rvdClass1.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBlAGwAZQBjAHQATwB3AG4AZQByAHMAaABpAHAA"));
            this.rvdClass2.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAUwBlAGwAZQBjAHQATwB3AG4AZQByAHMAaABpAHAA"));
            this.ckSelView.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAHQAYwBoAFIAZQBjAG8AbQBtAGUAbgBkAGUAcgBNAG8AdgBlAFQAZQB4AHQAVgBpAGUAdwBMAGkAcwB0AA=="));
        }

        /// <summary>
        /// Showing the panel rebinds the grid for the current source; hiding it leaves the old rows
        /// bound, and btSave_Click then uses the whole-source mode.
        /// </summary>
        protected void ckSelView_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ckSelView.Checked)
            {
                this.PanList.Visible = true;
                this.DisplayRecommedTotalInf();
            }
            else
            {
                this.PanList.Visible = false;
            }
        }
    }
}
