/*
 * Builds the delivery, payment and package choices of an order form and fills in the customer's
 * stored contact details. Each method loads its list from dej once, keeps it in Application state
 * under a key returned by DESEncrypt.DES.aesDecrypt, and reuses that stored array on later
 * requests. It then copies the entries into a DataTable and binds it to a grid (dgSendMode,
 * dgPayMode, dlPackInf) and sometimes to a dropdown. The shared fields mConfigInf, mUserInf,
 * myLanguagesDeal and dej supply the settings, the current user and the localized text.
 * GetSendModePayMode walks the grids' Items, so it only has an effect after GetSendMode,
 * GetSendMode1 or GetPayMode has bound them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using DSImage;
using DSLibrary;

namespace BririRa.TP1
{
    public partial class Balance5 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shows only the send modes allowed for the area selected in drlSendArea, binds them to
        /// dgSendMode and fills each row's label with markup built around the mode ID.
        /// </summary>
        private void GetSendMode()
        {
            DSStructon.clsMain.stSendArea mSendAreainf = new DSStructon.clsMain.stSendArea();
            DSStructon.clsMain.stSendArea[] ArrSendArea;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            // Convert.ToInt32 throws on an empty or non-numeric selected value, so drlSendArea
            // must already hold a numeric area ID when this runs.
            int intAreaID = Convert.ToInt32(drlSendArea.SelectedValue);
            // The area list is read from dej only when the Application entry is null; every later
            // call casts the stored object back to stSendArea[], so that entry must hold an array
            // of that type.
            if (Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] == null)
            {
                ArrSendArea = dej.getAllSendAreaInf(mInParamter);
                Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] = ArrSendArea;
            }
            else
            {
                ArrSendArea = (DSStructon.clsMain.stSendArea[])Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")];
            }
            // The loop has no break, so if two areas share an AreaID the last one wins; if none
            // match, mSendAreainf keeps its default value.
            for (int i = 0; i < ArrSendArea.Length; i++)
            {
                if (ArrSendArea[i].AreaID == intAreaID)
                {
                    mSendAreainf = ArrSendArea[i];
                }
            }
            // With no matching area, SendMode stays at its default null and the method returns
            // before touching dgSendMode, so the grid keeps whatever it was bound to before.
            if (mSendAreainf.SendMode == null)
            {
                return;
            }
            System.Data.DataTable DataTableDeal = new System.Data.DataTable();
            System.Data.DataRow rowDeal;
            float flTrueBasePrice;
            DSStructon.clsMain.stSendMode[] mArrSendMode;
            // The send-mode list is loaded with intType set to 1 only on the first call; later
            // calls reuse the array held in Application state.
            if (Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] == null)
            {
                mInParamter.intType = 1;
                mArrSendMode = dej.getSendModeInf(mInParamter);
                Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] = mArrSendMode;
            }
            else
            {
                mArrSendMode = (DSStructon.clsMain.stSendMode[])Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")];
            }
            if (mArrSendMode == null)
            {
                return;
            }
            // The six columns are filled by position below (0 ID, 1 name, 2 price text, 3 Explain,
            // 4 base price, 5 true base price), so adding or reordering a column here means
            // changing every rowDeal index as well.
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UwBlAG4AZABJAEQA"), typeof(int));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UwBlAG4AZABNAG8AZABlAA=="), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("1FMRfol2Ev9XlrAqqQ5KtA"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UwBlAG4AZABFAHgAcABsAGEAaQBuAA=="), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("QgBhAHMAZQBQAHIAaQBjAGUA"), typeof(float));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("RgBsAG8AYQB0AFAAcgBpAGMAZQA="), typeof(float));
            for (int i = 0; i < mArrSendMode.Length; i++)
            {
                // A mode gets a row only when FindStringByChar reports that its ID text occurs in
                // the area's SendMode string; e.g. mode 3 is kept only if that string contains "3"
                // by that method's rule.
                if (dej.FindStringByChar(mSendAreainf.SendMode, mArrSendMode[i].intSendID.ToString()) == true)
                {
                    rowDeal = DataTableDeal.NewRow();
                    // The price is worked out before the branch because it is stored raw in column
                    // 5 and may also appear in the text of column 2.
                    flTrueBasePrice = GetSendPrice(mArrSendMode[i].intSendID);
                    rowDeal[0] = mArrSendMode[i].intSendID;
                    rowDeal[1] = mArrSendMode[i].strSendMode;
                    // With PostageMode 0 and ChargeMode 0, the text joins the base price and the
                    // GetSendPrice(ID) value; e.g. base 10 and a result of 2 give
                    // prefix+text(10)+suffix, then the separator+text(2)+suffix. Another
                    // ChargeMode shows one price from the struct overload of GetSendPrice. Any
                    // other PostageMode shows only a fixed localized message.
                    if (mConfigInf.PostageMode == 0)
                    {
                        if (mArrSendMode[i].ChargeMode == 0)
                        {
                            rowDeal[2] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("kzT2Tz5MLrChQilWpDpA4Q")) + ChangeIncreaseRate(mArrSendMode[i].flBasePrice) + myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQAQgBhAHMAZQAxAA=="));
                            rowDeal[2] += DESEncrypt.DES.aesDecrypt("IAArACAA") + ChangeIncreaseRate(flTrueBasePrice) + myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQARgBsAG8AYQB0ADEA"));
                        }
                        else
                        {
                            rowDeal[2] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("kzT2Tz5MLrChQilWpDpA4Q")) + ChangeIncreaseRate(GetSendPrice(mArrSendMode[i]));
                        }
                    }
                    else
                    {
                        rowDeal[2] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("VABlAHgAdABQAG8AcwB0AGEAZwBlAFUAbgBrAG4AbwB3AG4A"));
                    }
                    rowDeal[3] = mArrSendMode[i].Explain;
                    rowDeal[4] = mArrSendMode[i].flBasePrice;
                    rowDeal[5] = flTrueBasePrice;
                    DataTableDeal.Rows.Add(rowDeal);
                }
            }
            // Binding creates one grid item per table row in the same order, which is why the next
            // loop can pair Items[i] with Rows[i].
            dgSendMode.DataSource = DataTableDeal;
            dgSendMode.DataBind();
            System.Web.UI.WebControls.Label lbDeal;
            bool blCheck = false;
            // Row i's label is rebuilt from row i's ID, and blCheck records whether any row ID
            // equals mUserInf.intInSendMode.
            for (int i = 0; i < DataTableDeal.Rows.Count; i++)
            {
                lbDeal = (System.Web.UI.WebControls.Label)dgSendMode.Items[i].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                if (mUserInf.intInSendMode == Convert.ToInt32(DataTableDeal.Rows[i][0]))
                {
                    lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + DataTableDeal.Rows[i][0].ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
                    blCheck = true;
                }
                else
                {
                    lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + DataTableDeal.Rows[i][0].ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
                }
            }
            // When rows exist but none matched the user's stored mode, the first row's label is
            // rebuilt from row 0's ID; the Count check keeps Items[0] from being read on an empty
            // grid.
            if (DataTableDeal.Rows.Count > 0 && blCheck == false)
            {
                lbDeal = (System.Web.UI.WebControls.Label)dgSendMode.Items[0].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + DataTableDeal.Rows[0][0].ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
            }
        }
        /// <summary>
        /// Lists every send mode, with no area filter, in dgSendMode and drlSendMode, using the
        /// same columns and price text as GetSendMode.
        /// </summary>
        private void GetSendMode1()
        {
            System.Data.DataTable DataTableDeal = new System.Data.DataTable();
            System.Data.DataRow rowDeal;
            DSStructon.clsMain.stSendMode[] mArrSendMode;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            if (Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] == null)
            {
                mInParamter.intType = 1;
                mArrSendMode = dej.getSendModeInf(mInParamter);
                Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] = mArrSendMode;
            }
            else
            {
                mArrSendMode = (DSStructon.clsMain.stSendMode[])Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")];
            }
            // Response.End ends the request, so the code below only runs when the array has at
            // least one entry; this is what lets Items[0] and mArrSendMode[0] be read later
            // without a length check.
            if (mArrSendMode == null || mArrSendMode.Length == 0)
            {
                this.Page.Response.Write("<script type=\"text/javascript\">" + myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("QgBhAGwAYQBuAGMAZQBUAGUAeAB0AFMAZQB0AFMAZQBuAGQAbQBvAGQAZQBBAGwAZQByAHQATQBzAGcA")) + DESEncrypt.DES.aesDecrypt("PAAvAHAAPgA="));
                this.Page.Response.End();
            }
            if (mArrSendMode == null)
            {
                return;
            }
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UwBlAG4AZABJAEQA"), typeof(int));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UwBlAG4AZABNAG8AZABlAA=="), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("1FMRfol2Ev9XlrAqqQ5KtA"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UwBlAG4AZABFAHgAcABsAGEAaQBuAA=="), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("QgBhAHMAZQBQAHIAaQBjAGUA"), typeof(float));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("RgBsAG8AYQB0AFAAcgBpAGMAZQA="), typeof(float));
            for (int i = 0; i < mArrSendMode.Length; i++)
            {
                rowDeal = DataTableDeal.NewRow();
                // The price from GetSendPrice(ID) is computed for every mode, because each mode
                // gets a row and column 5 always holds it.
                float flTrueBasePrice = GetSendPrice(mArrSendMode[i].intSendID);
                rowDeal[0] = mArrSendMode[i].intSendID;
                rowDeal[1] = mArrSendMode[i].strSendMode;
                if (mConfigInf.PostageMode == 0)
                {
                    if (mArrSendMode[i].ChargeMode == 0)
                    {
                        rowDeal[2] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("kzT2Tz5MLrChQilWpDpA4Q")) + ChangeIncreaseRate(mArrSendMode[i].flBasePrice) + myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQAQgBhAHMAZQAxAA=="));
                        rowDeal[2] += DESEncrypt.DES.aesDecrypt("IAArACAA") + ChangeIncreaseRate(flTrueBasePrice) + myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQARgBsAG8AYQB0ADEA"));
                    }
                    else
                    {
                        rowDeal[2] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("kzT2Tz5MLrChQilWpDpA4Q")) + ChangeIncreaseRate(GetSendPrice(mArrSendMode[i]));
                    }
                }
                else
                {
                    rowDeal[2] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("VABlAHgAdABQAG8AcwB0AGEAZwBlAFUAbgBrAG4AbwB3AG4A"));
                }
                rowDeal[3] = mArrSendMode[i].Explain;
                rowDeal[4] = mArrSendMode[i].flBasePrice;
                rowDeal[5] = flTrueBasePrice;
                DataTableDeal.Rows.Add(rowDeal);
            }
            dgSendMode.DataSource = DataTableDeal;
            dgSendMode.DataBind();
            System.Web.UI.WebControls.Label lbDeal;
            bool blCheck = false;
            // Looping over mArrSendMode.Length works here because every mode added exactly one
            // row, so Items[i] and mArrSendMode[i] describe the same mode.
            for (int i = 0; i < mArrSendMode.Length; i++)
            {
                lbDeal = (System.Web.UI.WebControls.Label)dgSendMode.Items[i].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                if (mUserInf.intInSendMode == mArrSendMode[i].intSendID)
                {
                    lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + mArrSendMode[i].intSendID.ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
                    blCheck = true;
                }
                else
                {
                    lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + mArrSendMode[i].intSendID.ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
                }
            }
            // When no mode ID equals mUserInf.intInSendMode, the first item's label is rebuilt
            // from the first mode's ID.
            if (blCheck == false)
            {
                lbDeal = (System.Web.UI.WebControls.Label)dgSendMode.Items[0].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + mArrSendMode[0].intSendID.ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
            }
            // The dropdown shares the grid's table, showing column 1 as text and using column 0,
            // the mode ID, as each item's value.
            drlSendMode.DataSource = DataTableDeal.DefaultView;
            drlSendMode.DataTextField = DESEncrypt.DES.aesDecrypt("UwBlAG4AZABNAG8AZABlAA==");
            drlSendMode.DataValueField = DESEncrypt.DES.aesDecrypt("UwBlAG4AZABJAEQA");
            drlSendMode.DataBind();
        }
        /// <summary>
        /// Binds to dgPayMode and drlPayMode the pay modes that pass the currency, chkPayMode and
        /// mode-type filters, then fills each grid row's label with markup built around the pay ID.
        /// </summary>
        private void GetPayMode()
        {
            System.Data.DataTable DataTableDeal = new System.Data.DataTable();
            System.Data.DataRow rowDeal;
            DSStructon.clsMain.stPayMode[] mArrPayMode;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            // The list is loaded with intType set to 1 only when the Application entry is null,
            // and is otherwise cast back to stPayMode[].
            if (Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] == null)
            {
                mInParamter.intType = 1;
                mArrPayMode = dej.getPayModeInf(mInParamter);
                Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] = mArrPayMode;
            }
            else
            {
                mArrPayMode = (DSStructon.clsMain.stPayMode[])Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")];
            }
            if (mArrPayMode == null)
            {
                return;
            }
            // The three columns (ID, name, Explain) are filled by index 0 to 2 below.
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UABhAHkATQBvAGQAZQBJAEQA"), typeof(int));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("Dn+Qf7ZIFqbtVzy1Rjf9Mg"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("1FMRfol2Ev9XlrAqqQ5KtA"), typeof(string));
            for (int i = 0; i < mArrPayMode.Length; i++)
            {
                // A mode passes if its CurrencyID is 0, equals GetCurrencyID(), or IsExchangePay
                // is 1; e.g. CurrencyID 2 with GetCurrencyID() returning 1 and IsExchangePay 0 is
                // left out. It also needs chkPayMode to return true and an intModeType other than
                // 33 or 34.
                if ((mArrPayMode[i].CurrencyID == 0 || mArrPayMode[i].CurrencyID == GetCurrencyID()) || mArrPayMode[i].IsExchangePay == 1)
                {
                    if (chkPayMode(mArrPayMode[i]) && mArrPayMode[i].intModeType != 33 && mArrPayMode[i].intModeType != 34)
                    {
                        rowDeal = DataTableDeal.NewRow();
                        rowDeal[0] = mArrPayMode[i].intPayID;
                        rowDeal[1] = mArrPayMode[i].strPayMode;
                        rowDeal[2] = mArrPayMode[i].Explain;
                        DataTableDeal.Rows.Add(rowDeal);
                    }
                }
            }
            dgPayMode.DataSource = DataTableDeal;
            dgPayMode.DataBind();
            System.Web.UI.WebControls.Label lbPayModeDeal;
            bool blCheck = false;
            // Only modes that pass the filter got a row, so intLine counts the modes kept so far
            // and is the grid index of the current mode, while i indexes the full array.
            int intLine = 0;
            for (int i = 0; i < mArrPayMode.Length; i++)
            {
                if ((mArrPayMode[i].CurrencyID == 0 || mArrPayMode[i].CurrencyID == GetCurrencyID()) || mArrPayMode[i].IsExchangePay == 1)
                {
                    // This test must stay identical to the one used when building rows; if the two
                    // differ, intLine drifts from the grid's items and Items[intLine] can point at
                    // the wrong row or past the end.
                    if (chkPayMode(mArrPayMode[i]) && mArrPayMode[i].intModeType != 33 && mArrPayMode[i].intModeType != 34)
                    {
                        lbPayModeDeal = (System.Web.UI.WebControls.Label)dgPayMode.Items[intLine].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBQAGEAeQBNAG8AZABlAA=="));
                        // The first kept mode sets blCheck to true.
                        if (intLine == 0)
                        {
                            lbPayModeDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFAAYQB5AE0AbwBkAGUAJwAgAHYAYQBsAHUAZQA9ACcA") + mArrPayMode[i].intPayID.ToString() + DESEncrypt.DES.aesDecrypt("VrmDPY42ncWdA7DBoXo/fVfQA6qVVgAzXUTOZxNMHam/c4haRAgg3suo+HhavN0a");
                            blCheck = true;
                        }
                        else
                        {
                            lbPayModeDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFAAYQB5AE0AbwBkAGUAJwAgAHYAYQBsAHUAZQA9ACcA") + mArrPayMode[i].intPayID.ToString() + DESEncrypt.DES.aesDecrypt("VrmDPY42ncWdA7DBoXo/fVfQA6qVVgAzXUTOZxNMHam/c4haRAgg3suo+HhavN0a");
                        }
                        intLine++;
                    }
                }
            }
            if (blCheck == false && dgPayMode.Items.Count > 0)
            {
                lbPayModeDeal = (System.Web.UI.WebControls.Label)dgPayMode.Items[0].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBQAGEAeQBNAG8AZABlAA=="));
                for (int i = 0; i < mArrPayMode.Length; i++)
                {
                    if ((mArrPayMode[i].CurrencyID == 0 || mArrPayMode[i].CurrencyID == GetCurrencyID()) || mArrPayMode[i].IsExchangePay == 1)
                    {
                        if (mArrPayMode[i].intModeType != 33 && mArrPayMode[i].intModeType != 34)
                        {
                            lbPayModeDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFAAYQB5AE0AbwBkAGUAJwAgAHYAYQBsAHUAZQA9ACcA") + mArrPayMode[i].intPayID.ToString() + DESEncrypt.DES.aesDecrypt("VrmDPY42ncWdA7DBoXo/fVfQA6qVVgAzXUTOZxNMHam/c4haRAgg3suo+HhavN0a");
                            break;
                        }
                    }
                }
            }
            // Any exception while binding the dropdown is swallowed, leaving drlPayMode unbound
            // while the grid is still filled.
            try
            {
                drlPayMode.DataSource = DataTableDeal.DefaultView;
                drlPayMode.DataTextField = DESEncrypt.DES.aesDecrypt("Dn+Qf7ZIFqbtVzy1Rjf9Mg");
                drlPayMode.DataValueField = DESEncrypt.DES.aesDecrypt("UABhAHkATQBvAGQAZQBJAEQA");
                drlPayMode.DataBind();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the user's stored contact fields into the text boxes and rebuilds the labels of
        /// the grid rows whose keys match the user's saved send and pay modes.
        /// </summary>
        private void GetSendModePayMode()
        {
            try
            {
                // These five fields share the outer try, so if one of them throws (e.g. a null
                // value for ToString), the later fields and both label loops are skipped without
                // any error being shown.
                txtTrueName.Text = mUserInf.strTrueName.ToString();
                txtAddress.Text = mUserInf.strAddress.ToString();
                txtPostCode.Text = mUserInf.strPostCode.ToString();
                txtEmail.Text = mUserInf.strEmail.ToString();
                txtTel.Text = mUserInf.strTel.ToString();
                // Handset, second name and city each have their own try, so a failure in one
                // leaves the other fields and the label loops unaffected.
                try
                {
                    txtHandset.Text = mUserInf.strHandset.ToString();
                }
                catch
                {
                }
                try
                {
                    txtTrueName2.Text = mUserInf.strTrueName2.ToString();
                }
                catch
                {
                }
                try
                {
                    txtCity.Text = mUserInf.strCity.ToString();
                }
                catch
                {
                }
                // DataKeys[i] holds the key of grid row i; only the row whose key equals
                // mUserInf.intSendMode gets new label text, and all other labels keep what the
                // binding methods set.
                for (int i = 0; i < dgSendMode.Items.Count; i++)
                {
                    System.Web.UI.WebControls.Label lbDeal = (System.Web.UI.WebControls.Label)dgSendMode.Items[i].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                    if (mUserInf.intSendMode == Convert.ToInt32(dgSendMode.DataKeys[i]))
                    {
                        lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0A") + dgSendMode.DataKeys[i].ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
                    }
                }
                for (int i = 0; i < dgPayMode.Items.Count; i++)
                {
                    System.Web.UI.WebControls.Label lbDeal = (System.Web.UI.WebControls.Label)dgPayMode.Items[i].FindControl(DESEncrypt.DES.aesDecrypt("bABiAHIAYgBQAGEAeQBNAG8AZABlAA=="));
                    // The pay grid is matched against mUserInf.intPayMode in the same way, so it
                    // has no effect until GetPayMode has bound dgPayMode.
                    if (mUserInf.intPayMode == Convert.ToInt32(dgPayMode.DataKeys[i]))
                    {
                        lbDeal.Text = DESEncrypt.DES.aesDecrypt("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0A") + dgPayMode.DataKeys[i].ToString() + DESEncrypt.DES.aesDecrypt("2Cp9bOHhL6NFjj7/pGUwZT1/+vOEou98");
                    }
                }
            }
            catch
            {
            }
        }

        #region գ

        /// <summary>
        /// Returns the AreaName of the parameter area whose AreaID equals intAreaID, or an empty
        /// string.
        /// </summary>
        private string GetFullAreaName(int intAreaID)
        {
            // An ID of 0 returns an empty string at once, without loading or reading the area
            // list.
            if (intAreaID == 0)
            {
                return "";

            }
            int i;
            DSStructon.clsMain.stParamterArea[] mArrParamterArea;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            // The area parameter list is loaded with intType set to 1 only on the first call;
            // later calls cast the Application entry back to stParamterArea[].
            if (Application[DESEncrypt.DES.aesDecrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                mInParamter.intType = 1;
                mArrParamterArea = dej.getAllParameter_AreaInf(mInParamter);
                Application[DESEncrypt.DES.aesDecrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = mArrParamterArea;
            }
            else
            {
                mArrParamterArea = (DSStructon.clsMain.stParamterArea[])Application[DESEncrypt.DES.aesDecrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            // The first match is returned; an ID that is not in the list also yields an empty
            // string.
            for (i = 0; i < mArrParamterArea.Length; i++)
            {
                if (mArrParamterArea[i].AreaID == intAreaID)
                {
                    return mArrParamterArea[i].AreaName;
                }
            }
            return "";
        }

        /// <summary>
        /// Lists the available packages in dlPackInf with price text, visibility flag, image markup
        /// and per-row selection markup, or hides the package section when there are none.
        /// </summary>
        private void GetPackInf()
        {
            System.Data.DataTable DataTableDeal = new System.Data.DataTable();
            System.Data.DataRow rowDeal;
            DSStructon.clsMain.stPackInf[] mArrPackInf;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            if (Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] == null)
            {
                mInParamter.intType = 1;
                mArrPackInf = dej.getAllPackInf(mInParamter);
                Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")] = mArrPackInf;
            }
            else
            {
                mArrPackInf = (DSStructon.clsMain.stPackInf[])Application[DESEncrypt.DES.aesDecrypt("H1u6T1vPOzu8/eYYqGqWtQ")];
            }
            // The title text is set before the emptiness checks, but both checks below hide the
            // title, so it is only seen when packages exist.
            lbSelPackTitle.Text = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("VABlAHgAdABTAGUAbABlAGMAdABQAGEAYwBrAA==")) + myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("c38ZMYv9oyCmxvQnQo2UNd6N9LvsgjHrwxmh41WF6xMIyNgI85ab3Q3g1Su/yKdK"));
            // A null or empty list hides both the title and PanPack and leaves dlPackInf unbound.
            if (mArrPackInf == null)
            {
                lbSelPackTitle.Visible = false;
                PanPack.Visible = false;
                return;
            }
            if (mArrPackInf.Length == 0)
            {
                lbSelPackTitle.Visible = false;
                PanPack.Visible = false;
                return;
            }
            // The ten columns are filled by position 0 to 9 below, so their order here must match
            // the rowDeal indexes.
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UABhAGMAawBJAEQA"), typeof(int));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UABhAGMAawBUAGkAdABsAGUA"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("1FMRfol2Ev9XlrAqqQ5KtA"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("aQBuAHQATwByAGQAZQByAA=="), typeof(int));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("aj06mksytweO3iPaqR3txw"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("UxZ6quPHsLjvevNBag3TBA"), typeof(bool));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("oHfJHVOwe4D2jhGbhQPwCQ"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("8u2Qinx4XHNFMbthd2xBHA"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("AEo1Ef0g5faXA/Wm5j6fhA"), typeof(string));
            DataTableDeal.Columns.Add(DESEncrypt.DES.aesDecrypt("cgBiAEkAdABlAG0ASQBuAGYA"), typeof(string));
            for (int i = 0; i < mArrPackInf.Length; i++)
            {
                rowDeal = DataTableDeal.NewRow();
                rowDeal[0] = mArrPackInf[i].PackID;
                rowDeal[1] = mArrPackInf[i].PackTitle;
                rowDeal[2] = mArrPackInf[i].Explain;
                rowDeal[3] = mArrPackInf[i].intOrder;
                // Column 4 holds display text, a localized prefix plus the ChangeIncreaseRate
                // result for Price, not the number itself.
                rowDeal[4] = myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("kzT2Tz5MLrChQilWpDpA4Q")) + ChangeIncreaseRate(mArrPackInf[i].Price);
                // IsShow is turned into a bool: 0 gives false, and any other value, including
                // negative ones, gives true.
                if (mArrPackInf[i].IsShow == 0)
                {
                    rowDeal[5] = false;
                }
                else
                {
                    rowDeal[5] = true;
                }
                rowDeal[6] = mArrPackInf[i].SmallPicUrl;
                rowDeal[7] = mArrPackInf[i].BigPicUrl;
                // Column 8 holds the markup from getstrImage2 for the small picture, sized by the
                // config's SmallPicH and SmallPicW, with the pack title passed as the last
                // argument.
                rowDeal[8] = myImage.getstrImage2(mArrPackInf[i].SmallPicUrl, mConfigInf.SmallPicH, mConfigInf.SmallPicW, mArrPackInf[i].PackTitle);
                // Both branches wrap the PackID in the same leading text; only the trailing text
                // differs, so a package with IsDefault equal to 1 gets different markup from the
                // others.
                if (mArrPackInf[i].IsDefault == 1)
                {
                    rowDeal[9] = DESEncrypt.DES.aesDecrypt("xkTqI8vZ1mFy+wJ4qDi9iFcEJFsGZ3K422Oo8Dac6IY=") + mArrPackInf[i].PackID.ToString() + DESEncrypt.DES.aesDecrypt("0Dw2Hj5l8220bclNbHuem4vcTcMddS8p");
                }
                else
                {
                    rowDeal[9] = DESEncrypt.DES.aesDecrypt("xkTqI8vZ1mFy+wJ4qDi9iFcEJFsGZ3K422Oo8Dac6IY=") + mArrPackInf[i].PackID.ToString() + DESEncrypt.DES.aesDecrypt("caxEA+YCSCu3nUYeya5mzQ==");
                }
                DataTableDeal.Rows.Add(rowDeal);
            }
            dlPackInf.DataSource = DataTableDeal;
            dlPackInf.DataBind();
        }
        /// <summary>
        /// Stops the response before any output when the site state or the host check calls for it,
        /// and otherwise returns so the page can go on.
        /// </summary>
        private void Countpower()
        {
            // A web state of 1 writes the configured explanation and ends the response, so the
            // host check is never reached.
            if (mConfigInf.intWebState == 1)
            {
                this.Page.Response.Write(mConfigInf.strStateExplain);
                this.Page.Response.End();
                return;
            }
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            // The host name is lower-cased before it is passed to CheckLicense, so hosts that
            // differ only in letter case are checked the same way.
            mInParamter.strPar1 = this.Page.Request.Url.Host.ToLower();
            int checkintReturn = dej.CheckLicense(mInParamter);
            if (checkintReturn == 1)
            {
                this.Page.Response.Write(myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("TABvAHMAcwBBAGMAYwByAGUAZABpAHQATQBzAGcA")));
                this.Page.Response.End();
                return;
            }
            // Return values 1 and 2 each write their own localized message and end the response;
            // any other value falls through and the page continues normally.
            if (checkintReturn == 2)
            {
                this.Page.Response.Write(myLanguagesDeal.GetMyString(DESEncrypt.DES.aesDecrypt("RwBlAG4AZQByAGEAbABFAHIAcgBvAHIATQBzAGcA")));
                this.Page.Response.End();
            }
        }
        #endregion
    }
}
