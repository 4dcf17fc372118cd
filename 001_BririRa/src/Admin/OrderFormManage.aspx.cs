/*
 * Renders an order into an HTML template, supports the page with an express-company lookup and a
 * URL-trimming helper, and handles a link click that starts an Excel download. GetOFToHTML fills
 * order-level placeholders first, then cuts out the block between two markers, fills one copy of
 * it per order item and splices the copies back in place of the block. GetCorpInfByCorpID and
 * lkbOFToExcel_Click each load a list or record once and keep it in Application state, so later
 * requests in any session reuse it. Lookups go through the shared myMain object, and localized
 * text comes from myLanguagesDeal.GetMyString.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DSLibrary;

namespace BririRa.Admin
{
    public partial class OrderFormManage : System.Web.UI.Page
    {
        #region 自定义函数


        /// <summary>
        /// Returns strHTmlTxt with myForm's data in place of its placeholders, using plain
        /// String.Replace calls, so a placeholder that appears several times is filled everywhere.
        /// Any exception is swallowed, and the text is returned with only the replacements made
        /// before the failure. Customer-entered fields go through HttpUtility.HtmlEncode. Config
        /// values, order IDs, modes, product names and product attributes are inserted as they are.
        /// </summary>
        private string GetOFToHTML(DSStructon.clsMain.stOrderForm myForm, string strHTmlTxt)
        {
            string strRtTxt = "";
            int intItemBegin, intItemEnd;
            string strTemHtml = "";
            string strItemHtml = "";
            string strAllItemHtml = "";
            string strPayState = "";
            int j;
            float flBySum;
            DSStructon.clsMain.stProductInf mClassAttr;
            // One parameter object serves both the consignment lookup and every per-item product
            // lookup. Fields set for one call stay set for the next.
            DSStructon.clsMain.stInParamter myType = new DSStructon.clsMain.stInParamter();
            try
            {
                // Works on a copy of the template reference. The caller's string is never changed,
                // because String.Replace returns new strings.
                strRtTxt = strHTmlTxt;
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBXAGUAYgBOAGEAbQBlAH0A"), mConfigInf.strWebName);
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBXAGUAYgBVAHIAbAB9AA=="), mConfigInf.strWebURL);
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBOAHUAbQBiAGUAcgB9AA=="), myForm.OFID);
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBEAGEAdABlAH0A"), myMain.FormatDateTime(myForm.OFTime, 1));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBQAGEAeQBNAG8AZABlAH0A"), myForm.OFPayMode);
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBTAGUAbgBkAE0AbwBkAGUAfQA="), myForm.OFSendMode);
                // OFSGathering equal to 1 picks one localized text. Any other value, including 0
                // or negative numbers, picks the other.
                if (myForm.OFSGathering == 1)
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBQAGEAeQBTAHQAYQB0AGUAfQA="), myLanguagesDeal.GetMyString(Base64Decode("TwByAGQAZQByAEYAbwByAG0AVABlAHgAdABVAHMAZQByAFAAYQBpAGQA")));
                }
                else
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBQAGEAeQBTAHQAYQB0AGUAfQA="), myLanguagesDeal.GetMyString(Base64Decode("TwByAGQAZQByAEYAbwByAG0AVABlAHgAdABVAHMAZQByAFUAbgBwAGEAaQBkAA==")));
                }
                // Money values are formatted with a format pattern that is itself held as Base64
                // text and decoded at run time.
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBNAG8AbgBlAHkAUwB1AG0AfQA="), myForm.OFMoneySum.ToString(Base64Decode("MAAuADAAMAA=")));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBQAG8AcwB0AGEAZwBlAH0A"), myForm.OFSendMoney.ToString(Base64Decode("MAAuADAAMAA=")));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBVAHMAZQByAEkARAB9AA=="), myForm.UserID.ToString());
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBVAHMAZQByAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(myForm.PayUserName));
                // The second name is appended after a decoded separator only when it is neither
                // null nor empty. Otherwise only the first, encoded name is used.
                if (myForm.PayUserTrueName2 != null && myForm.PayUserTrueName2 != "")
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(myForm.PayUserTrueName) + Base64Decode("IAA=") + HttpUtility.HtmlEncode(myForm.PayUserTrueName2));
                }
                else
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(myForm.PayUserTrueName));
                }
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAEUATAB9AA=="), HttpUtility.HtmlEncode(myForm.PayTel));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBIAGEAbgBkAHMAZQB0AH0A"), HttpUtility.HtmlEncode(myForm.PayHandset));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBMAGUAYQB2AGUAdwBvAHIAZAB9AA=="), HttpUtility.HtmlEncode(myForm.Remark));
                if (myForm.InUserName2 != null && myForm.InUserName2 != "")
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAHIAdQBlAE4AYQBtAGUAMgB9AA=="), HttpUtility.HtmlEncode(myForm.InUserName) + Base64Decode("IAA=") + HttpUtility.HtmlEncode(myForm.InUserName2));
                }
                else
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAHIAdQBlAE4AYQBtAGUAMgB9AA=="), HttpUtility.HtmlEncode(myForm.InUserName));
                }
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAEUATAAyAH0A"), HttpUtility.HtmlEncode(myForm.InTel));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBQAG8AcwB0AGMAbwBkAGUAfQA="), HttpUtility.HtmlEncode(myForm.InPostCode));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBIAGEAbgBkAHMAZQB0ADIAfQA="), HttpUtility.HtmlEncode(myForm.InHandset));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBBAGQAZAByAGUAcwBzAH0A"), HttpUtility.HtmlEncode(myForm.InAddress));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBFAG0AYQBpAGwAMQB9AA=="), HttpUtility.HtmlEncode(myForm.PayEmail));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBFAG0AYQBpAGwAMgB9AA=="), HttpUtility.HtmlEncode(myForm.InEmail));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBBAGQAZAByAGUAcwBzADEAfQA="), HttpUtility.HtmlEncode(myForm.PayAddress));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBQAG8AcwB0AGMAbwBkAGUAMQB9AA=="), HttpUtility.HtmlEncode(myForm.PayPostCode));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBDAGkAdAB5AH0A"), HttpUtility.HtmlEncode(myForm.PayCity));
                // An empty area value leaves its placeholder untouched. A non-numeric value makes
                // Convert.ToInt32 throw FormatException, which the outer catch absorbs, so every
                // replacement after this point is skipped.
                if (myForm.PayAreaOne.Length > 0)
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBBAHIAZQBhAE8AbgBlAH0A"), GetAreaOneName(Convert.ToInt32(myForm.PayAreaOne)));
                }
                if (myForm.PayAreaTwo.Length > 0)
                {
                    strRtTxt = strRtTxt.Replace(Base64Decode("ewBBAHIAZQBhAFQAdwBvAH0A"), GetAreaTwoName(Convert.ToInt32(myForm.PayAreaTwo)));
                }
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBDAGkAdAB5ADIAfQA="), HttpUtility.HtmlEncode(myForm.InCity));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBBAHIAZQBhAE8AbgBlADIAfQA="), HttpUtility.HtmlEncode(myForm.InAreaOne));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBBAHIAZQBhAFQAdwBvADIAfQA="), HttpUtility.HtmlEncode(myForm.InAreaTwo));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBPAHQAaABlAHIAUgBlAG0AYQByAGsAMQB9AA=="), HttpUtility.HtmlEncode(myForm.OtherRemark1));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBPAHQAaABlAHIAUgBlAG0AYQByAGsAMgB9AA=="), HttpUtility.HtmlEncode(myForm.OtherRemark2));
                // flBySum holds the tax here. Inside the item loop it is reused for each line
                // total.
                flBySum = myForm.flOFTax;
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBUAGEAeAB9AA=="), flBySum.ToString(Base64Decode("MAAuADAAMAA=")));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBTAHUAYgB0AG8AdABhAGwAfQA="), myForm.OFGoodsMoney.ToString(Base64Decode("MAAuADAAMAA=")));
                strRtTxt = strRtTxt.Replace(Base64Decode("ewBDAG8AdQBwAG8AbgB9AA=="), myForm.VoucherMoney.ToString(Base64Decode("MAAuADAAMAA=")));
                // Shipping placeholders are filled only when OFSConsigment is 1 and a consignment
                // record exists. In every other case they stay in the output as written.
                if (myForm.OFSConsigment == 1)
                {
                    myType.intType = 2;
                    myType.strPar1 = myForm.OFID;
                    // Looks up the consignment by order ID with intType 2. That value is still in
                    // myType when the item loop later calls getProductInf.
                    DSStructon.clsMain.stOFConsignInf xOFConsign = myMain.getOFConsignInf(myType);
                    // A null OFID in the returned struct is taken to mean no consignment record
                    // was found.
                    if (xOFConsign.OFID != null)
                    {
                        // An unknown ExpressCorpID yields a default struct whose CorpName and
                        // InquireUrl are not set here. If they are null, String.Replace removes
                        // those placeholders instead of filling them.
                        DSStructon.clsMain.stExpressCorp xCorp = GetCorpInfByCorpID(xOFConsign.ExpressCorpID);
                        strRtTxt = strRtTxt.Replace(Base64Decode("ewBFAHgAcAByAGUAcwBzAEMAbwByAHAAfQA="), xCorp.CorpName);
                        strRtTxt = strRtTxt.Replace(Base64Decode("ewBFAHgAcAByAGUAcwBzAEkAbgBxAHUAaQByAGUAVQByAGwAfQA="), xCorp.InquireUrl);
                        strRtTxt = strRtTxt.Replace(Base64Decode("ewBFAHgAcAByAGUAcwBzAE4AdQBtAH0A"), xOFConsign.ExpressNum);
                    }
                }
                // Both markers are searched in the text after the order-level replacements, so
                // those replacements also apply inside the item block before it is copied.
                intItemBegin = strRtTxt.IndexOf(Base64Decode("PAAhAC0ALQBJAHQAZQBtACAAUwB0AGEAcgB0AC0ALQA+AA=="));
                intItemEnd = strRtTxt.IndexOf(Base64Decode("PAAhAC0ALQBJAHQAZQBtACAARQBuAGQALQAtAD4A"));
                // The block is used only when both markers are found at a position greater than 0.
                // A marker at index 0 counts as missing, and then strTemHtml stays empty.
                if (intItemBegin > 0 && intItemEnd > 0)
                {
                    // The block starts 17 characters past the start marker's position and runs up
                    // to the end marker. For example, begin 100 and end 300 give Substring(117,
                    // 183).
                    strTemHtml = strRtTxt.Substring(intItemBegin + 17, intItemEnd - intItemBegin - 17);
                }
                // A null ItemArr produces no rows, so strAllItemHtml stays empty and the block
                // between the markers is removed.
                if (myForm.ItemArr != null)
                {
                    for (j = 0; j < myForm.ItemArr.Length; j++)
                    {
                        // strPayState is reassigned in every branch, so nothing carries over from
                        // the previous item. Buy type 1 or 2 gets a localized label, and 0 or any
                        // other value gets an empty string.
                        switch (myForm.ItemArr[j].intBuyType)
                        {
                            case 0:
                                strPayState = "";
                                break;
                            case 1:
                                strPayState = myLanguagesDeal.GetMyString(Base64Decode("TwByAGQAZQByAEYAbwByAG0ARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdAA="));
                                break;
                            case 2:
                                strPayState = myLanguagesDeal.GetMyString(Base64Decode("TwByAGQAZQByAEYAbwByAG0AUAByAGUAZgBlAHIAZQBjAHQAaQBhAGwA"));
                                break;
                            default:
                                strPayState = "";
                                break;
                        }
                        // A non-empty speciality is appended, HTML-encoded, after the buy-type
                        // label. The result is shown with the combined item name.
                        if (myForm.ItemArr[j].strSpeciality != ""
                            && myForm.ItemArr[j].strSpeciality != null)
                        {
                            strPayState = strPayState + HttpUtility.HtmlEncode(myForm.ItemArr[j].strSpeciality);
                        }
                        // The line total is quantity times unit price. For example, 3 × 12.5 gives
                        // 37.5, before formatting.
                        flBySum = myForm.ItemArr[j].intAmount * myForm.ItemArr[j].flPrice;
                        strItemHtml = strTemHtml.Replace(Base64Decode("ewBJAHQAZQBtAE4AdQBtAGIAZQByAH0A"), myForm.ItemArr[j].ProductNumber);
                        // This placeholder gets name, spec and label joined together. The one
                        // filled two lines below gets the bare product name.
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAE4AYQBtAGUAfQA="), myForm.ItemArr[j].ProductName + myForm.ItemArr[j].ProductSpec + strPayState);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAFAAcgBpAGMAZQB9AA=="), myForm.ItemArr[j].flPrice.ToString(Base64Decode("MAAuADAAMAA=")));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAEEAbQBvAHUAbgB0AH0A"), myForm.ItemArr[j].intAmount.ToString());
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAFMAdQBtAH0A"), flBySum.ToString(Base64Decode("MAAuADAAMAA=")));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAE4AYQBtAGUAMgB9AA=="), myForm.ItemArr[j].ProductName);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAFMAcABlAGMAMgB9AA=="), HttpUtility.HtmlEncode(myForm.ItemArr[j].strSpeciality));

                        // The product is found by ProductID as a string. When intDatSizeType is
                        // not 1, the lookup searches arrProduct with myType; otherwise it fetches
                        // by the numeric ID.
                        myType.strPar1 = myForm.ItemArr[j].ProductID.ToString();
                        if (mConfigInf.intDatSizeType != 1)
                        {
                            mClassAttr = myMain.getProductInf(arrProduct, myType);
                        }
                        else
                        {
                            mClassAttr = myMain.getProductInf(myForm.ItemArr[j].ProductID);
                        }
                        // Two brand-name variants, selected by the second argument 1 or 2, are
                        // inserted for the product's BrandID.
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAEIAcgBhAG4AZABOAGEAbQBlADEAfQA="), GetBrandName(mClassAttr.BrandID, 1));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAEIAcgBhAG4AZABOAGEAbQBlADIAfQA="), GetBrandName(mClassAttr.BrandID, 2));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAFMAcABlAGMAfQA="), mClassAttr.ProductSpec);
                        // Fifteen text attributes and five image attributes from the product
                        // record are copied in without HTML encoding.
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADEAfQA="), mClassAttr.strAttribute01);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADIAfQA="), mClassAttr.strAttribute02);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADMAfQA="), mClassAttr.strAttribute03);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADQAfQA="), mClassAttr.strAttribute04);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADUAfQA="), mClassAttr.strAttribute05);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADYAfQA="), mClassAttr.strAttribute06);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADcAfQA="), mClassAttr.strAttribute07);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADgAfQA="), mClassAttr.strAttribute08);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADkAfQA="), mClassAttr.strAttribute09);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADAAfQA="), mClassAttr.strAttribute10);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADEAfQA="), mClassAttr.strAttribute11);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADIAfQA="), mClassAttr.strAttribute12);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADMAfQA="), mClassAttr.strAttribute13);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADQAfQA="), mClassAttr.strAttribute14);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADUAfQA="), mClassAttr.strAttribute15);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAxAH0A"), mClassAttr.strImageAttribute01);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAyAH0A"), mClassAttr.strImageAttribute02);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAzAH0A"), mClassAttr.strImageAttribute03);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA0AH0A"), mClassAttr.strImageAttribute04);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA1AH0A"), mClassAttr.strImageAttribute05);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBTAG0AYQBsAGwAUABpAGMAfQA="), mClassAttr.SmallPic);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBCAGkAZwBQAGkAYwB9AA=="), mClassAttr.BigPic);
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAE0AYQByAGsAZQB0AFAAcgBpAGMAZQB9AA=="), mClassAttr.flMarketPrice.ToString(Base64Decode("MAAuADAAMAA=")));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAE0AZQBtAGIAZQByAFAAcgBpAGMAZQB9AA=="), mClassAttr.flPrice.ToString(Base64Decode("MAAuADAAMAA=")));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAFYASQBQAFAAcgBpAGMAZQB9AA=="), mClassAttr.flVIPPrice.ToString(Base64Decode("MAAuADAAMAA=")));
                        strItemHtml = strItemHtml.Replace(Base64Decode("ewBJAHQAZQBtAEMAbwBkAGUATgB1AG0AYgBlAHIAfQA="), mClassAttr.CodeNumber);
                        // Rows are concatenated in ItemArr order, one filled copy of the block per
                        // item.
                        strAllItemHtml = strAllItemHtml + strItemHtml;
                    }
                }
                // The splice uses the same marker check as the extraction, so the template is only
                // rewritten when a block was actually taken out.
                if (intItemBegin > 0 && intItemEnd > 0)
                {
                    // Keeps the text before the start marker, inserts the rows, and resumes 15
                    // characters past the end marker's position. Both markers are dropped from the
                    // output. For example, with length 500 and end 300, the tail is Substring(315,
                    // 185).
                    strRtTxt = strRtTxt.Substring(0, intItemBegin) + strAllItemHtml + strRtTxt.Substring(intItemEnd + 15, strRtTxt.Length - intItemEnd - 15);
                }
            }
            catch
            {

            }
            // On success or after a swallowed exception, this returns the text built so far.
            return strRtTxt;
        }


        /// <summary>
        /// Returns the first express company whose ExpressCorpID matches intCorpID. If none
        /// matches, it returns a freshly constructed default struct.
        /// </summary>
        private DSStructon.clsMain.stExpressCorp GetCorpInfByCorpID(int intCorpID)
        {
            int i;
            DSStructon.clsMain.stInParamter myType = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stExpressCorp[] mCorpArr;
            DSStructon.clsMain.stExpressCorp mCorp = new DSStructon.clsMain.stExpressCorp();
            // The full company list is cached in Application state. The first request loads it,
            // and every later call in any session reuses that array until the entry is cleared.
            if (Application[Base64Decode("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] != null)
            {
                mCorpArr = (DSStructon.clsMain.stExpressCorp[])Application[Base64Decode("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")];
            }
            else
            {
                // Loads every company with a default parameter object, then stores the array for
                // later calls.
                mCorpArr = myMain.getAllExpressCorpInf(myType);
                Application[Base64Decode("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] = mCorpArr;
            }
            // A linear scan that stops at the first match, so a duplicate ID resolves to the
            // earlier entry.
            for (i = 0; i < mCorpArr.Length; i++)
            {
                if (mCorpArr[i].ExpressCorpID == intCorpID)
                {
                    return mCorpArr[i];
                }
            }
            return mCorp;
        }


        /// <summary>
        /// Cuts the request's absolute URI at the last occurrence of a decoded separator, then cuts
        /// the remainder again at its own last occurrence, dropping two trailing pieces.
        /// </summary>
        private string GetMainURLPart()
        {
            int intIndex;
            string strMyMalPart = "";
            try
            {
                // If the separator is absent, LastIndexOf returns -1 and Substring(0, -1) throws.
                // The catch then leaves strMyMalPart as it was: empty, or the result of the first
                // cut.
                intIndex = Page.Request.Url.AbsoluteUri.LastIndexOf(Base64Decode("LwA="));
                strMyMalPart = Page.Request.Url.AbsoluteUri.Substring(0, intIndex);
                intIndex = strMyMalPart.LastIndexOf(Base64Decode("LwA="));
                strMyMalPart = strMyMalPart.Substring(0, intIndex);
            }
            catch
            {
            }
            // An empty string signals that even the first cut failed.
            return strMyMalPart;
        }
        #endregion
        /// <summary>
        /// Handles the export link. It sets a session value first, then chooses which
        /// DownListToExcel overload to call from the cached order configuration.
        /// </summary>
        protected void lkbOFToExcel_Click(object sender, System.EventArgs e)
        {
            // This session entry is written before any lookup, so it is set even if loading the
            // configuration later throws.
            Session[Base64Decode("TwByAGQAZQByAEYAbwByAG0ASABhAG4AZABGAGkAbgBkAA==")] = Base64Decode("RgBpAG4AZAA=");
            DSStructon.clsMain.stOrderConfig xLogInf;
            DSStructon.clsMain.stInParamter myType = new DSStructon.clsMain.stInParamter();
            // The order configuration is loaded once with intType 0 and cached in Application
            // state, shared by all sessions.
            if (Application[Base64Decode("TwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")] == null)
            {
                myType.intType = 0;
                xLogInf = myMain.getOrderConfigInf(myType);
                Application[Base64Decode("TwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")] = xLogInf;
            }
            else
            {
                xLogInf = (DSStructon.clsMain.stOrderConfig)Application[Base64Decode("TwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")];
            }
            // A non-empty DownToExcelField selects the overload that receives the field list. A
            // null or empty value falls back to the single-argument call with 0.
            if (xLogInf.DownToExcelField != null && xLogInf.DownToExcelField != "")
            {
                DownListToExcel(xLogInf.DownToExcelField, 0);
            }
            else
            {
                DownListToExcel(0);
            }
        }
    }

}
