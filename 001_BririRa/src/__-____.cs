/*
 * A user control that lists the signed-in user's re-ship records and shows one record in detail.
 * Page_Load loads the shared configuration and the session user. On the first request it either
 * binds the filterable, paged list or, when the query string carries an ID, shows that record.
 * ShowReShipDetail chooses a panel from the record's state: a read-only detail with its items, a
 * check explanation, or a form where the user enters an express company and number, which
 * btSubmit_Click saves with state 2. Every paging and search event rebuilds the list through
 * BindReShipList, which then calls UpdatePagerInfo to refresh the page label and enable or disable
 * the pager buttons.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using DSLibrary;
using DSStructon;
using clsMain = DSStructon.clsMain;

namespace BririRa.TP1 {
    public class UserReShipApplyList : System.Web.UI.UserControl {
        /// <summary>
        /// Public so other code can read it; filled in Page_Load from Application state, or loaded
        /// once and then stored there.
        /// </summary>
        public clsMain.stConfigInf mConfigInf;
        /// <summary>
        /// Copied from Session in Page_Load; every later handler reads intUserID from it, so
        /// nothing else runs when the session has no user.
        /// </summary>
        private clsMain.stUserInf mUserInf;
        /// <summary>
        /// Result of the last list query, kept so UpdatePagerInfo can show the total count;
        /// BindReShipList replaces a null result with an empty array.
        /// </summary>
        private clsMain.stOFReShip[] mReShipInfArray;
        /// <summary>
        /// Set only in ShowReShipDetail, from GetReShipStateHtml.
        /// </summary>
        protected string mstrReShipState;
        protected LanguagesManage myLanguagesDeal;
        protected System.Web.UI.WebControls.Label lbEditID;
        protected System.Web.UI.WebControls.Panel Pan1;
        protected System.Web.UI.WebControls.DropDownList drlFindKeyType;
        protected System.Web.UI.WebControls.TextBox txtFindKey;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected System.Web.UI.WebControls.DropDownList drlSelState;
        protected System.Web.UI.WebControls.Button btSure;
        protected System.Web.UI.WebControls.DataGrid dgList;
        protected System.Web.UI.WebControls.LinkButton btFirst;
        protected System.Web.UI.WebControls.LinkButton btPre;
        protected System.Web.UI.WebControls.LinkButton btNext;
        protected System.Web.UI.WebControls.LinkButton btLast;
        protected System.Web.UI.WebControls.Label lbPage;
        protected System.Web.UI.WebControls.TextBox txtPageNum;
        protected System.Web.UI.WebControls.CompareValidator cpvPageNum;
        protected System.Web.UI.WebControls.Button btGo;
        protected System.Web.UI.WebControls.Panel Pan2;
        protected System.Web.UI.WebControls.Label lbCheckExplain1;
        protected System.Web.UI.WebControls.Panel Pan3;
        protected System.Web.UI.WebControls.Label lbCheckExplain2;
        protected System.Web.UI.WebControls.Label lbReShipAddress;
        protected System.Web.UI.WebControls.DropDownList drlReShipExpressCorp;
        protected System.Web.UI.WebControls.TextBox txtReShipExpressNum;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvExpressNum;
        protected System.Web.UI.WebControls.Button btSubmit;
        protected System.Web.UI.WebControls.Label lbInfo;
        protected System.Web.UI.WebControls.Panel Pan4;
        protected System.Web.UI.WebControls.DataGrid dgShopping;
        protected System.Web.UI.WebControls.Panel Pan5;
        protected System.Web.UI.WebControls.Label lbReShipNum;
        protected System.Web.UI.WebControls.Label lbReShipTime;
        protected System.Web.UI.WebControls.Label lbReShipInUserName;
        protected System.Web.UI.WebControls.Label lbReShipInTel;
        protected System.Web.UI.WebControls.Label lbReShipMoney;
        protected System.Web.UI.WebControls.Label lbReShipInHandset;
        protected System.Web.UI.WebControls.Label lbReShipInPostCode;
        protected System.Web.UI.WebControls.Label lbReShipInEmail;
        protected System.Web.UI.WebControls.Label lbReShipExpressCorp;
        protected System.Web.UI.WebControls.Label lbReShipExpressNum;
        protected System.Web.UI.WebControls.Label lbReShipInAddress;
        protected System.Web.UI.WebControls.Label lbApplyRemark;
        protected System.Web.UI.WebControls.Label lbReShipRemark;
        protected System.Web.UI.WebControls.Label lbReCheckExplain;
        /// <summary>
        /// Data-access object for every query and update here; Page_Load sets its Connection before
        /// any other use.
        /// </summary>
        DSLibrary.clsMain ddc = new DSLibrary.clsMain();

        protected void Page_Load(object sender,System.EventArgs e) {
            // The connection string comes from Application state and has to be set before
            // getConfigInf or any later call on ddc.
            ddc.Connection = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)	//取商城公共设置
            {
                mConfigInf = ddc.getConfigInf();
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = mConfigInf;
            } else {
                mConfigInf = (clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            // Without a user in Session the load stops here, so no panel is chosen, no data is
            // bound and SetControlTexts is skipped.
            if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null) {
                mUserInf = (clsMain.stUserInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            } else {
                return;
            }
            // List or detail is chosen only on the first request; on postbacks the grid and panels
            // keep their view state and the event handlers rebind what they change.
            if (!Page.IsPostBack) {
                string strID;
                try {
                    // This query-string key is the same string as the third column of the list
                    // table; a missing parameter throws on ToString, and the catch turns it into
                    // an empty ID, which selects the list view.
                    strID = Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEkARAA=")].ToString();
                } catch {
                    strID = "";
                }
                if (strID == "") {
                    ShowPanel(1);
                    BindReShipList();
                } else {
                    ShowReShipDetail(strID);
                }
            }
            // Runs on every load that has a session user, postbacks included, so button and
            // validator texts always come from the language manager.
            SetControlTexts();
        }
        private void SetControlTexts() {
            btSubmit.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABMAGkAcwB0AFQAZQB4AHQAQgB1AHQAdABvAG4A"));
            cpvPageNum.ErrorMessage = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcAAuAGEAcwBwAHgAVgBhAGwAdQBlAEkAcwBOAHUAbQA="));
            rfvExpressNum.ErrorMessage = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABFAHgAcAByAGUAcwBzAE4AdQBtAEkAbgBwAHUAdABBAGwAZQByAHQATQBzAGcA"));

            btFirst.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABGAGkAcgBzAHQA"));
            btPre.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABQAHIAZQBQAGEAZwBlAA=="));
            btNext.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABOAGUAeAB0AFAAYQBnAGUA"));
            btLast.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABMAGEAcwB0AFAAYQBnAGUA"));
        }

        /// <summary>
        /// Only one view is visible at a time. 1 is the list, 2 is the check explanation, 3 is the
        /// express entry form, and 4 shows Pan4 and Pan5 together as the detail view. Any other
        /// value falls back to the list.
        /// </summary>
        private void ShowPanel(int i) {
            switch (i) {
                case 1:
                    Pan1.Visible = true;
                    Pan2.Visible = false;
                    Pan3.Visible = false;
                    Pan4.Visible = false;
                    Pan5.Visible = false;
                    break;
                case 2:
                    Pan1.Visible = false;
                    Pan2.Visible = true;
                    Pan3.Visible = false;
                    Pan4.Visible = false;
                    Pan5.Visible = false;
                    break;
                case 3:
                    Pan1.Visible = false;
                    Pan2.Visible = false;
                    Pan3.Visible = true;
                    Pan4.Visible = false;
                    Pan5.Visible = false;
                    break;
                case 4:
                    Pan1.Visible = false;
                    Pan2.Visible = false;
                    Pan3.Visible = false;
                    Pan4.Visible = true;
                    Pan5.Visible = true;
                    break;
                default:
                    Pan1.Visible = true;
                    Pan2.Visible = false;
                    Pan3.Visible = false;
                    Pan4.Visible = false;
                    Pan5.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Builds the list table for dgList from either a filtered search or a plain per-user
        /// query, then binds it and refreshes the pager.
        /// </summary>
        private void BindReShipList() {
            DataTable dt = new DataTable();
            DataRow dr;
            int i;
            clsMain.stInParamter mInParamter = new clsMain.stInParamter();
            bool blIsRopOnePage;
            int intNewPageIndex;
            int intRopID;

            // With this Session entry present the search form's filters are used. Without it,
            // every record for the user is fetched with intType 1.
            if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null) {
                clsMain.stOFConsignSearchParamter mOFConsignSearchParamter = new clsMain.stOFConsignSearchParamter();
                string strSearchKey;

                strSearchKey = txtFindKey.Text.Trim();

                mOFConsignSearchParamter.KeyType = Convert.ToInt32(drlFindKeyType.SelectedValue);
                mOFConsignSearchParamter.SearchKey = strSearchKey;
                mOFConsignSearchParamter.SearchType = 1;
                mOFConsignSearchParamter.intUserID = mUserInf.intUserID;
                mOFConsignSearchParamter.intTemp = Convert.ToInt32(drlSelState.SelectedValue);
                // An empty date box sends an empty string, meaning no bound; text that
                // CheckIsDateType rejects is replaced by today's date, formatted with the fzt
                // string.
                if (txtStartDate.Text.Trim() != "") {
                    if (ddc.CheckIsDateType(txtStartDate.Text)) {
                        mOFConsignSearchParamter.strStartDate = txtStartDate.Text;
                    } else {
                        DateTime d = DateTime.Now;
                        d = d.Date;
                        mOFConsignSearchParamter.strStartDate = d.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    }
                } else {
                    mOFConsignSearchParamter.strStartDate = "";
                }
                if (txtEndDate.Text.Trim() != "") {
                    if (ddc.CheckIsDateType(txtEndDate.Text)) {
                        mOFConsignSearchParamter.strEndDate = txtEndDate.Text;
                    } else {
                        DateTime d = DateTime.Now;
                        d = d.Date;
                        mOFConsignSearchParamter.strEndDate = d.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    }
                } else {
                    mOFConsignSearchParamter.strEndDate = "";
                }
                mReShipInfArray = ddc.SearchAllOFReShipInf(mOFConsignSearchParamter);
            } else {
                mInParamter.intType = 1;
                mInParamter.strPar1 = mUserInf.intUserID.ToString();
                mReShipInfArray = ddc.getAllOFReShipInf(mInParamter);
            }
            if (mReShipInfArray == null) {
                mReShipInfArray = new clsMain.stOFReShip[0];
            }
            // Columns are written by index below, so row values depend on this column order.
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAFMAaABpAHAASQBEAA=="), typeof(int));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEkARAA="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAFUAcwBlAHIATgBhAG0AZQA="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAFMAaABpAHAAVABpAG0AZQA="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQBvAG4AZQB5AA=="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAHMAaABpAHAAUwB0AGEAdABlAA=="), typeof(string));

            // Rows are added for all records, but only those on the current page get values. The
            // table's row count then matches the record count, so a paging grid sees the full
            // total while only the current page carries data.
            blIsRopOnePage = true;
            try {
                // If reading the grid's paging state throws, PageSize 0 is used, which marks every
                // row as on the page.
                intNewPageIndex = dgList.CurrentPageIndex;
                intRopID = dgList.PageSize;
            } catch {
                intNewPageIndex = 0;
                intRopID = 0;
            }
            for (i = 0; i < mReShipInfArray.Length; i++) {
                try {
                    if (intRopID == 0) {
                        blIsRopOnePage = true;
                    } else {
                        int intPageInex;
                        // The page number of record i comes from integer division. With PageSize
                        // 10 and CurrentPageIndex 2, i = 25 gives 2 and is filled, while i = 5
                        // gives 0 and stays an empty row.
                        intPageInex = Convert.ToInt32(i / intRopID);
                        if (intPageInex == intNewPageIndex) {
                            blIsRopOnePage = true;
                        } else {
                            blIsRopOnePage = false;
                        }
                    }
                } catch {
                    blIsRopOnePage = true;
                }
                dr = dt.NewRow();
                if (blIsRopOnePage) {
                    dr[0] = mReShipInfArray[i].ReShipID;
                    dr[1] = mReShipInfArray[i].ReShipNum;
                    dr[2] = mReShipInfArray[i].OFID;
                    dr[3] = mReShipInfArray[i].InUserName;
                    dr[4] = ddc.FormatDateTime(mReShipInfArray[i].ReShipTime, 1);
                    dr[5] = mReShipInfArray[i].ReShipMoney.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
                    // The state text is looked up by a key made of the fzt result followed by the
                    // numeric state, as in GetReShipStateHtml.
                    dr[6] = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AFMAdABhAHQAZQA=") + mReShipInfArray[i].ReShipState.ToString());
                }
                dt.Rows.Add(dr);
            }
            dgList.DataSource = dt;
            dgList.DataBind();
            // Must follow DataBind, because PageCount and CurrentPageIndex are read from the bound
            // grid.
            UpdatePagerInfo();
        }


        /// <summary>
        /// Loads one record by ID and shows it only if it exists (non-null ReShipNum) and belongs
        /// to the session user. Otherwise no panel is switched and nothing is filled.
        /// </summary>
        private void ShowReShipDetail(string strID) {
            clsMain.stOFReShip mOFReShip;
            clsMain.stInParamter mInParamter = new clsMain.stInParamter();

            mInParamter.intType = 0;
            mInParamter.strPar1 = strID;
            mOFReShip = ddc.getOFReShip(mInParamter);

            // The ID is kept in a label so btSubmit_Click can send it back on the postback that
            // follows.
            lbEditID.Text = strID;
            if (mOFReShip.ReShipNum != null && mOFReShip.UserID == mUserInf.intUserID) {
                mstrReShipState = GetReShipStateHtml(mOFReShip.ReShipState);
                // States 0, 1, 2 and 5 share the read-only detail view; 4 and 3 are handled below,
                // and any other state sets only the ID label and mstrReShipState.
                if (mOFReShip.ReShipState == 0 || mOFReShip.ReShipState == 1 || mOFReShip.ReShipState == 2 || mOFReShip.ReShipState == 5) {
                    ShowPanel(4);

                    lbReShipExpressCorp.Text = GetExpressCorpName(mOFReShip.ExpressCorpID);
                    lbReShipExpressNum.Text = mOFReShip.ExpressNum;
                    lbReShipInAddress.Text = mOFReShip.InAddress;
                    lbReShipInEmail.Text = mOFReShip.InEmail;
                    lbReShipInHandset.Text = mOFReShip.InHandset;
                    lbReShipInPostCode.Text = mOFReShip.InPostCode;
                    lbReShipInTel.Text = mOFReShip.InTel;
                    lbReShipInUserName.Text = mOFReShip.InUserName;
                    lbReShipMoney.Text = mOFReShip.ReShipMoney.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
                    lbReShipNum.Text = mOFReShip.ReShipNum;
                    lbReShipTime.Text = ddc.FormatDateTime(mOFReShip.ReShipTime, 1);
                    lbApplyRemark.Text = mOFReShip.ApplyRemark;
                    // Remark and CheckExplain are wrapped in empty catches, so a failure on either
                    // still leaves the rest of the detail filled.
                    try {
                        lbReShipRemark.Text = mOFReShip.Remark;
                    } catch {
                    }
                    try {
                        lbReCheckExplain.Text = mOFReShip.CheckExplain;
                    } catch {
                    }
                    BindShoppingItems(mOFReShip);
                }
                if (mOFReShip.ReShipState == 4) {
                    lbCheckExplain1.Text = mOFReShip.CheckExplain;
                    ShowPanel(2);
                }
                if (mOFReShip.ReShipState == 3) {
                    // State 3 is the only state that opens the express form; the deadline check
                    // decides whether btSubmit is enabled before the panel is shown.
                    CheckExpressDeadline(mOFReShip);
                    BindExpressCorpList();
                    lbReShipAddress.Text = ReturnReShipAddress(mOFReShip.ReShipAddress);
                    lbCheckExplain2.Text = mOFReShip.CheckExplain;
                    ShowPanel(3);
                }
            }
        }

        /// <summary>
        /// Looks up a depot by numeric ID and joins its address, phone and contact name with fzt
        /// separators into a single display string.
        /// </summary>
        private string ReturnReShipAddress(int ReShipAddress) {
            string address;
            clsMain.stInParamter mInParamter = new clsMain.stInParamter();
            mInParamter.strPar1 = ReShipAddress.ToString();
            mInParamter.intType = 0;
            clsMain.stDepotInf mDepotInf = ddc.getDepotInf(mInParamter);
            address = mDepotInf.LinkAddress + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + mDepotInf.LinkTel + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + mDepotInf.LinkMan;
            return address;
        }

        /// <summary>
        /// Builds display markup for a state. It starts with one wrapped label, then for state 4
        /// appends one more wrapped label and returns. For other states it walks i from 3 down to
        /// 0, appending the closing string only when i &gt;= state. For state 2, entries 3 and 2
        /// get the closing string and entries 1 and 0 do not.
        /// </summary>
        private string GetReShipStateHtml(int ReShipState) {
            int i;
            string str = "";
            str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABmAG8AbgB0ACAAYwBsAGEAcwBzAD0AJwBzAHQAeQBsAGUATwByAGQAZQByAFMAdABhAHQAZQAnAD4A") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AFMAdABhAHQAZQA1AA==")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGYAbwBuAHQAPgA=");
            if (ReShipState == 4) {
                str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AFMAdABhAHQAZQA0AA==")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGYAbwBuAHQAPgA=");
                return str;
            }
            for (i = 3; i >= 0; i--) {
                if (i >= ReShipState) {
                    str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AFMAdABhAHQAZQA=") + i.ToString()) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGYAbwBuAHQAPgA=");
                } else {
                    str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AFMAdABhAHQAZQA=") + i.ToString());
                }
            }
            return str;
        }


        /// <summary>
        /// Resolves an express company ID to its name. The company list is cached in Session under
        /// the same key BindExpressCorpList uses, so the database is read once per session. An
        /// unmatched ID returns a localized fallback text.
        /// </summary>
        private string GetExpressCorpName(int ExpressCorpID) {
            int i;
            clsMain.stExpressCorp[] mExpressCorp;
            if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] != null) {
                mExpressCorp = (clsMain.stExpressCorp[])Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")];
            } else {
                clsMain.stInParamter mInParamter = new clsMain.stInParamter();
                mExpressCorp = ddc.getAllExpressCorpInf(mInParamter);
                Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] = mExpressCorp;
            }
            for (i = 0; i < mExpressCorp.Length; i++) {
                if (mExpressCorp[i].ExpressCorpID == ExpressCorpID) {
                    return mExpressCorp[i].CorpName;
                }
            }
            return myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAoADcANwAyADEAKQA="));
        }

        /// <summary>
        /// Binds the express company drop-down. The first entry has value 0 as a placeholder,
        /// followed by one entry per company from the shared Session cache; a null list leaves only
        /// the placeholder.
        /// </summary>
        private void BindExpressCorpList() {
            DataTable dt = new DataTable();
            DataRow dr;
            int i;
            clsMain.stExpressCorp[] mExpressCorp;
            if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] != null) {
                mExpressCorp = (clsMain.stExpressCorp[])Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")];
            } else {
                clsMain.stInParamter mInParamter = new clsMain.stInParamter();
                mExpressCorp = ddc.getAllExpressCorpInf(mInParamter);
                Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] = mExpressCorp;
            }
            // These column names are the ones given below as DataValueField and DataTextField, so
            // both places must change together.
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            dt.Rows.Add(dr);
            if (mExpressCorp != null) {
                for (i = 0; i < mExpressCorp.Length; i++) {
                    dr = dt.NewRow();
                    dr[0] = mExpressCorp[i].ExpressCorpID;
                    dr[1] = mExpressCorp[i].CorpName;
                    dt.Rows.Add(dr);
                }
            }
            drlReShipExpressCorp.DataSource = dt.DefaultView;
            drlReShipExpressCorp.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            drlReShipExpressCorp.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            drlReShipExpressCorp.DataBind();
        }

        /// <summary>
        /// Builds the item grid for one record. The name column joins product name, a buy-type
        /// suffix and, when present, the speciality wrapped in fzt strings.
        /// </summary>
        private void BindShoppingItems(clsMain.stOFReShip mOFReShip) {
            DataTable dt = new DataTable();
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQB0AGUAbQBJAEQA"), typeof(int));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABOAGEAbQBlAA=="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBwAGUAYwBpAGEAbABpAHQAeQA="), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
            dt.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBlAFMAaABpAHAAQQBtAG8AdQBuAHQA"), typeof(int));

            DataRow dr;
            // With a null ItemArr no row is added to the table, so the grid binds with no rows.
            if (mOFReShip.ItemArr == null) {
                dr = dt.NewRow();
                dr[0] = DBNull.Value;
            } else {
                for (int i = 0; i < mOFReShip.ItemArr.Length; i++) {
                    dr = dt.NewRow();
                    string strBuyType;
                    // Buy types 1 to 5 add a localized suffix; 0 and any other value add nothing.
                    switch (mOFReShip.ItemArr[i].intBuyType) {
                        case 0:
                            strBuyType = "";
                            break;
                        case 1:
                            strBuyType = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdAA="));
                            break;
                        case 2:
                            strBuyType = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUAByAGUAZgBlAHIAZQBjAHQAaQBhAGwA"));
                            break;
                        case 3:
                            strBuyType = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUA"));
                            break;
                        case 4:
                            strBuyType = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUABpAGMAawA="));
                            break;
                        case 5:
                            strBuyType = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AVABlAGEAbQBCAHUAeQBpAG4AZwA="));
                            break;
                        default:
                            strBuyType = "";
                            break;
                    }
                    // The first column takes intTemp1 from the item.
                    dr[0] = mOFReShip.ItemArr[i].intTemp1;
                    dr[1] = mOFReShip.ItemArr[i].ProductName;
                    dr[1] = dr[1] + strBuyType;
                    if (mOFReShip.ItemArr[i].strSpeciality != "") {
                        dr[1] = dr[1] + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KAA=") + mOFReShip.ItemArr[i].strSpeciality + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KQA=");
                    }
                    dr[2] = mOFReShip.ItemArr[i].ProductNumber;
                    dr[3] = mOFReShip.ItemArr[i].strSpeciality;
                    dr[4] = mOFReShip.ItemArr[i].flPrice.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
                    dr[5] = mOFReShip.ItemArr[i].intAmount;
                    dt.Rows.Add(dr);
                }
            }
            dgShopping.DataSource = dt;
            dgShopping.DataBind();
        }

        /// <summary>
        /// Opens the detail of the clicked row. The row's DataKeys entry is cast to string and used
        /// as the same ID that Page_Load reads from the query string.
        /// </summary>
        protected void dgList_ItemCommand(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e) {
            if (e.CommandName == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) {
                string strID;
                strID = (string)dgList.DataKeys[e.Item.ItemIndex];
                ShowReShipDetail(strID);
            }
        }

        /// <summary>
        /// Localizes the grid. Every data row gets its view button text, and the catch skips rows
        /// where the button is not found. Header cells are translated by passing their own text to
        /// GetMyString as the key.
        /// </summary>
        protected void dgList_ItemDataBound(object sender,System.Web.UI.WebControls.DataGridItemEventArgs e) {
            if (e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Footer && e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Header) {
                try {
                    ((System.Web.UI.WebControls.Button)e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgB0AFYAaQBlAHcASQBuAGYA"))).Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcAAuAGIAdABWAGkAZQB3AEkAbgBmAG8A"));
                } catch {
                }
            }
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Header) {
                for (int i = 0; i < dgList.Columns.Count; i++) {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
        }

        /// <summary>
        /// Header cells are translated with their current text as the language key, as in
        /// dgList_ItemDataBound.
        /// </summary>
        protected void dgShopping_ItemDataBound(object sender,System.Web.UI.WebControls.DataGridItemEventArgs e) {
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Header) {
                for (int i = 0; i < dgShopping.Columns.Count; i++) {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
        }

        /// <summary>
        /// Shows the one-based page, the page count and the record total, then enables all four
        /// pager buttons. First and Previous are disabled on page 0, and Next and Last on the last
        /// page or when there are no pages. With one page of records, all four end up disabled.
        /// </summary>
        private void UpdatePagerInfo() {
            lbPage.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + (dgList.CurrentPageIndex + 1).ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA=") + dgList.PageCount.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + mReShipInfArray.Length.ToString();
            btFirst.Enabled = true;
            btPre.Enabled = true;
            btLast.Enabled = true;
            btNext.Enabled = true;
            if (dgList.CurrentPageIndex == 0) {
                btFirst.Enabled = false;
                btPre.Enabled = false;
            }
            if (dgList.PageCount > 0) {
                if (dgList.CurrentPageIndex == (dgList.PageCount - 1)) {
                    btLast.Enabled = false;
                    btNext.Enabled = false;
                    return;
                }
            } else {
                btLast.Enabled = false;
                btNext.Enabled = false;
            }
        }

        /// <summary>
        /// The new page index is set before rebinding, because BindReShipList uses CurrentPageIndex
        /// to decide which rows get values.
        /// </summary>
        private void dgList_PageIndexChanged(object source,System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
            int NewPageIndex = e.NewPageIndex;

            dgList.CurrentPageIndex = NewPageIndex;
            BindReShipList();
        }

        /// <summary>
        /// No bound check here; Next is disabled on the last page by UpdatePagerInfo.
        /// </summary>
        protected void btNext_Click(object sender,System.EventArgs e) {

            dgList.CurrentPageIndex += 1;
            BindReShipList();
        }

        protected void btFirst_Click(object sender,System.EventArgs e) {
            dgList.CurrentPageIndex = 0;
            BindReShipList();
        }

        protected void btLast_Click(object sender,System.EventArgs e) {
            // PageCount is taken from the grid as bound on the previous request.
            dgList.CurrentPageIndex = dgList.PageCount - 1;
            BindReShipList();
        }

        /// <summary>
        /// No bound check here; Previous is disabled on page 0 by UpdatePagerInfo.
        /// </summary>
        protected void btPre_Click(object sender,System.EventArgs e) {
            dgList.CurrentPageIndex -= 1;
            BindReShipList();
        }

        /// <summary>
        /// Jumps to a one-based page typed by the user, clamped to 1 through PageCount. Typing 9
        /// with 4 pages sets index 3, and typing 0 sets index 0.
        /// </summary>
        protected void btGo_Click(object sender,System.EventArgs e) {
            if (txtPageNum.Text.Trim().Length == 0) {
                return;
            }
            int newPageIndex;
            newPageIndex = Convert.ToInt32(txtPageNum.Text);
            if (newPageIndex < 1) {
                newPageIndex = 1;
            } else if (newPageIndex > dgList.PageCount) {
                newPageIndex = dgList.PageCount;
            }
            dgList.CurrentPageIndex = newPageIndex - 1;
            BindReShipList();
        }

        /// <summary>
        /// Saves the express company and number for the record whose ID is in lbEditID and sets its
        /// state to 2. A positive result from UpdateOFReShipInf shows one message. Any other result
        /// shows the other message and also disables the submit button.
        /// </summary>
        protected void btSubmit_Click(object sender,System.EventArgs e) {
            clsMain.stInParamter mInParamter = new clsMain.stInParamter();
            clsMain.stOFReShip mOFReShip = new clsMain.stOFReShip();

            mInParamter.intType = 0;
            mOFReShip.ReShipNum = lbEditID.Text;
            mOFReShip.ExpressCorpID = Convert.ToInt32(drlReShipExpressCorp.SelectedValue);
            mOFReShip.ExpressNum = txtReShipExpressNum.Text.Trim();
            mOFReShip.ReShipState = 2;

            if (ddc.UpdateOFReShipInf(mOFReShip, mInParamter) > 0) {
                lbInfo.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AEUAeABwAHIAZQBzAHMATgB1AG0AUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA"));
            } else {
                lbInfo.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AEUAeABwAHIAZQBzAHMATgB1AG0AUwBhAHYAZQBTAHUAYwBjAGUAcwBzAE0AcwBnAA=="));
                btSubmit.Enabled = false;
            }
        }

        /// <summary>
        /// Uses ReShipExpressDays from the order configuration as the time allowed after CheckTime.
        /// Past that deadline a message is shown and submit is disabled. Before it, the remaining
        /// time replaces a placeholder in the message text. A value of 0 or less means no limit,
        /// and submit stays enabled.
        /// </summary>
        private void CheckExpressDeadline(clsMain.stOFReShip mOFReShip) {
            clsMain.stOrderConfig mOrderConfig;
            clsMain.stInParamter mInParamter = new clsMain.stInParamter();

            mInParamter.intType = 0;
            mOrderConfig = ddc.getOrderConfigInf(mInParamter);
            if (mOrderConfig.ReShipExpressDays > 0) {
                if (mOFReShip.CheckTime.AddDays((double)mOrderConfig.ReShipExpressDays) < DateTime.Now) {
                    //超过时限，不可填写快递信息
                    lbInfo.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AEUAeABwAHIAZQBzAHMARABhAHkAcwBNAHMAZwAyAA=="));
                    btSubmit.Enabled = false;
                    return;
                }
                string sDate;
                // With a 5-day limit and a check 2 days ago, the deadline is 3 days from now, so
                // the text shows about 3 days.
                sDate = GetTimeSpanText(DateTime.Now, mOFReShip.CheckTime.AddDays((double)mOrderConfig.ReShipExpressDays));
                lbInfo.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBSAGUAcwBoAGkAcABUAGUAeAB0AEUAeABwAHIAZQBzAHMARABhAHkAcwBNAHMAZwAxAA==")).Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KAAwACkA"), sDate);
                btSubmit.Enabled = true;
            } else {
                btSubmit.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the absolute difference between two times as days, hours, minutes and seconds,
        /// each followed by a localized unit. Duration() makes the argument order irrelevant, and a
        /// failure returns null.
        /// </summary>
        private string GetTimeSpanText(DateTime dt1,DateTime dt2) {
            string dateDiff = null;
            try {
                TimeSpan ts1 = new TimeSpan(dt1.Ticks);
                TimeSpan ts2 = new TimeSpan(dt2.Ticks);
                TimeSpan ts = ts1.Subtract(ts2).Duration();

                dateDiff = ts.Days.ToString() + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABEAGEAeQBTAHQAcgA=")) + ts.Hours.ToString() + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABIAG8AdQByAFMAdAByAA==")) + ts.Minutes.ToString() + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABNAGkAbgB1AHQAZQBTAHQAcgA=")) + ts.Seconds.ToString() + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABTAGUAYwBvAG4AZABTAHQAcgA="));
            } catch {
            }
            return dateDiff;
        }

        /// <summary>
        /// Starts a new search from page 0, so a filter that gives fewer pages cannot leave the
        /// grid on a page past its end. It then sets a Session entry and rebinds the list.
        /// </summary>
        protected void btSure_Click(object sender,System.EventArgs e) {
            if (dgList.CurrentPageIndex > 0) {
                dgList.CurrentPageIndex = 0;
            }
            Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RgBpAG4AZAA=");
            BindReShipList();
        }

    }
}
