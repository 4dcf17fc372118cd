/*
 * Handles an incoming payment notification. It reads the v_ fields and remarks from the request,
 * rebuilds a hash from oid, status, amount, moneytype and a key stored with the pay mode of type
 * 7, and compares it with the sent v_md5str, writing one reply on a match and another otherwise.
 * On a match with the expected status, it loads the order by id. Only if that order is not
 * gathered, not invalid and its sum equals the paid amount does it call UpdateOrderForm and then
 * SaveOFBillInf.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DSLibrary;
using DSStructon;

namespace BririRa
{
	public class CBAutoReceive : System.Web.UI.Page
	{
        DSLibrary.clsMain clsMain = new DSLibrary.clsMain();
        protected string v_oid;
        protected string v_pstatus;
        protected string v_pstring;
        protected string v_pmode;
        protected string v_md5str;
        protected string v_amount;
        protected string v_moneytype;
        protected string remark1;
        protected string remark2;


        protected void Page_Load(object sender, EventArgs e)
        {
            clsMain.Connection = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBjAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")].ToString();
            // The key appended to the hash input is strRemark2 of the pay mode fetched with type
            // 7, so changing that stored value changes every expected hash.
            DSStructon.clsMain.stPayMode mPayMode = clsMain.GetPayModeByType(7);
            string PayKey = mPayMode.strRemark2;

            v_oid = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwB2AF8AbwBpAGQAJwA=")];
            v_pstatus = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dgBfAHAAcwB0AGEAdAB1AHMA")];
            v_pstring = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwB2AF8AcABzAHQAcgBpAG4AZwAnA")];
            v_pmode = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwB2AF8AcABtAG8AZABlACcA")];
            v_md5str = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dgBfAG0AZAA1AHMAdAByAA==")];
            v_amount = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwB2AF8AYQBtAG8AdQBuAHQAJwA=")];
            v_moneytype = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwB2AF8AbQBvAG4AZQB5AHQAeQBwAGUAJwA=")];
            remark1 = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwByAGUAbQBhAHIAawAxACcA")];
            remark2 = Request[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwByAGUAbQBhAHIAawAyACcA")];

            // Part order matters: oid, status, amount, moneytype, then the key; a missing request
            // field is null and adds nothing to the string.
            string md5VStr = v_oid + v_pstatus + v_amount + v_moneytype + PayKey;
            
            // The hash is uppercased before comparison, and == is an ordinal, case-sensitive
            // comparison, so a lowercase v_md5str never matches.
            md5VStr = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(md5VStr, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bQBkADUA")).ToUpper();

            if (md5VStr == v_md5str)
            {
                Response.Write(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBvAGsAJwA=	"));
                if (v_pstatus.Equals(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MgAwAA==")))
                {
                    DSStructon.clsMain.stOrderForm oOrderForm;
                    DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
                    mInParamter.intType = 0;
                    mInParamter.strPar1 = v_oid;
                    oOrderForm = clsMain.getOrderForm(mInParamter);
                    // All three checks must pass: OFSGathering 0, OFIsInvalid 0 and a paid amount
                    // equal to the order sum; otherwise the order is left untouched even though
                    // the reply was already written.
                    if ((oOrderForm.OFSGathering == 0) &&
                        (oOrderForm.OFIsInvalid == 0) &&
                        AmountMatches(v_amount, Convert.ToDecimal(oOrderForm.OFMoneySum)))
                    {
                        OrderFormSave(oOrderForm);
                    }
                }
            }
            else
            {
                Response.Write(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZQByAHIAbwByAA=="));
            }
        }

        /// <summary>
        /// Parses with the invariant culture so "." is the decimal point whatever the server
        /// locale; NumberStyles.Number also allows a sign, whitespace and thousands separators,
        /// e.g. "1,234.50" parses to 1234.50, and null or unparseable input returns false.
        /// </summary>
        private static bool AmountMatches(string amount, decimal orderSum)
        {
            decimal paid;
            if (!decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out paid))
            {
                return false;
            }
            // Both sides are rounded to two places with the default to-even rounding before
            // comparing, e.g. paid "99.9" against an order sum of 99.90 matches, while 99.89 does
            // not.
            return Math.Round(paid, 2) == Math.Round(orderSum, 2);
        }

        /// <summary>
        /// Updates the order first and writes the bill second; if writing the bill fails, the order
        /// update still stands.
        /// </summary>
        private void OrderFormSave(DSStructon.clsMain.stOrderForm tmpOrderForm)
        {
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            mInParamter.intType = 0;
            mInParamter.strPar1 = tmpOrderForm.OFID;
            // The order is chosen by OFID in strPar1, and strPar2 holds the value from fzt that is
            // passed to UpdateOrderForm with it.
            mInParamter.strPar2 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MgA=");
            clsMain.UpdateOrderForm(mInParamter);
            stBillInf(tmpOrderForm);
        }

        /// <summary>
        /// Builds the bill from the order: amount, payer, pay mode and user come from the order;
        /// bank, account, operator and remark are empty; time is the server's local clock; the bill
        /// number is an fzt prefix followed by the OFID.
        /// </summary>
        private void stBillInf(DSStructon.clsMain.stOrderForm tmpOrderForm)
        {
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            // Any exception while building or saving the bill is caught and dropped, so the reply
            // already written to the response stays as it is.
            try
            {
                DSStructon.clsMain.stOFBillInf tmpOFBillInf = new DSStructon.clsMain.stOFBillInf();
                tmpOFBillInf.GatheringAccount = "";
                tmpOFBillInf.GatheringBank = "";
                tmpOFBillInf.GatheringMode = 0;
                tmpOFBillInf.GatheringTime = DateTime.Now;
                tmpOFBillInf.GathieringMoney = tmpOrderForm.OFMoneySum;
                tmpOFBillInf.OFID = tmpOrderForm.OFID;
                tmpOFBillInf.Operator = "";
                tmpOFBillInf.PaymentMan = tmpOrderForm.PayUserTrueName;
                tmpOFBillInf.PaymentMode = tmpOrderForm.OFPayMode;
                tmpOFBillInf.PaymentModeID = tmpOrderForm.OFPayModeID;
                tmpOFBillInf.Remark = "";
                tmpOFBillInf.AccountID = 0;
                tmpOFBillInf.UserName = tmpOrderForm.PayUserName;
                tmpOFBillInf.UserID = tmpOrderForm.UserID;
                tmpOFBillInf.BillNum = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgA=") + tmpOrderForm.OFID;
                mInParamter.intType = 0;
                this.clsMain.SaveOFBillInf(tmpOFBillInf, mInParamter);
            }
            catch
            {
            }
        }
	}
}
