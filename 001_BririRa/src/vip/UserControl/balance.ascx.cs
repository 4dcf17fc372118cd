/*
 * Renders one order into an HTML template and provides lookups backed by arrays cached in
 * Application state. FillOrderTemplate replaces placeholders in the template with site, order,
 * buyer, recipient and amount values. When the order is flagged as consigned, it also fills in
 * shipment values. It then repeats a marked item block once for each order line. GetBrandName and
 * GetExpressCorp resolve IDs against cached brand and express-company arrays, and BindSendArea and
 * HasChargeModeTwoSendMode work the same way for areas and send modes; each array is loaded
 * through myMain on first use and then shared by every request that reads that Application key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BririRa.UserControl
{
    public partial class Balance : System.Web.UI.UserControl
    {
        /// <summary>
        /// 按订单信息填充模板
        /// </summary>
        private string FillOrderTemplate(DSStructon.clsMain.stOrderForm order, string template)
        {
            // The result is built by chained String.Replace calls on the template, and each call
            // replaces every occurrence of its placeholder. A placeholder the template lacks is
            // simply skipped, so a template may use any subset of them.
            string html;
            int itemStart, itemEnd;
            string itemTemplate = "";
            string itemHtml = "";
            string itemsHtml = "";
            string buyTypeText;
            float itemSum;
            int i;
            int itemNo;
            float tax;
            DSStructon.clsMain.stProductInf product;
            // param is only used for the consignment query further down.
            DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();

            html = template;
            // Site-wide values come from mConfigInf. Everything after this comes from the order
            // record.
            html = html.Replace(EncodedText.Decode("ewBXAGUAYgBOAGEAbQBlAH0A"), mConfigInf.strWebName);
            html = html.Replace(EncodedText.Decode("ewBXAGUAYgBVAHIAbAB9AA=="), mConfigInf.strWebURL);
            html = html.Replace(EncodedText.Decode("ewBOAHUAbQBiAGUAcgB9AA=="), order.OFID);
            html = html.Replace(EncodedText.Decode(""), myMain.FormatDateTime(order.OFTime, 1));
            html = html.Replace(EncodedText.Decode("ewBQAGEAeQBNAG8AZABlAH0A"), order.OFPayMode);
            html = html.Replace(EncodedText.Decode("ewBTAGUAbgBkAE0AbwBkAGUAfQA="), order.OFSendMode);
            // OFSGathering equal to 1 selects one localized status text. Any other value,
            // including 0, selects the other text.
            if (order.OFSGathering == 1)
            {
                html = html.Replace(EncodedText.Decode("ewBQAGEAeQBTAHQAYQB0AGUAfQA="), myLanguagesDeal.GetMyString(EncodedText.Decode("TwByAGQAZQByAEYAbwByAG0AVABlAHgAdABVAHMAZQByAFAAYQBpAGQA")));
            }
            else
            {
                html = html.Replace(EncodedText.Decode("ewBQAGEAeQBTAHQAYQB0AGUAfQA="), myLanguagesDeal.GetMyString(EncodedText.Decode("TwByAGQAZQByAEYAbwByAG0AVABlAHgAdABVAHMAZQByAFUAbgBwAGEAaQBkAA==")));
            }
            // Every monetary value here and in the item rows uses the same decoded format string.
            // Changing the format in one call affects only that one field.
            html = html.Replace(EncodedText.Decode(""), order.OFMoneySum.ToString(EncodedText.Decode("MAAuADAAMAA=")));
            html = html.Replace(EncodedText.Decode("ewBQAG8AcwB0AGEAZwBlAH0A"), order.OFSendMoney.ToString(EncodedText.Decode("MAAuADAAMAA=")));
            html = html.Replace(EncodedText.Decode("ewBVAHMAZQByAEkARAB9AA=="), order.UserID.ToString());
            // Customer-entered text goes through HttpUtility.HtmlEncode, so markup in it shows as
            // literal text. The site values, order ID, pay mode and send mode above are inserted
            // as they are.
            html = html.Replace(EncodedText.Decode("ewBVAHMAZQByAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(order.PayUserName));
            // If a second true name exists, it is appended after the first with a decoded
            // separator, so names "A" and "B" become A, the separator, then B. Otherwise only the
            // first name is used.
            if (order.PayUserTrueName2 != null & order.PayUserTrueName2 != "")
            {
                html = html.Replace(EncodedText.Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(order.PayUserTrueName) + EncodedText.Decode("IAA=") + HttpUtility.HtmlEncode(order.PayUserTrueName2));
            }
            else
            {
                html = html.Replace(EncodedText.Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(order.PayUserTrueName));
            }
            html = html.Replace(EncodedText.Decode("ewBUAEUATAB9AA=="), HttpUtility.HtmlEncode(order.PayTel));
            html = html.Replace(EncodedText.Decode("ewBIAGEAbgBkAHMAZQB0AH0A"), HttpUtility.HtmlEncode(order.PayHandset));
            html = html.Replace(EncodedText.Decode("ewBMAGUAYQB2AGUAdwBvAHIAZAB9AA=="), HttpUtility.HtmlEncode(order.Remark));
            // The recipient names follow the same rule: the second name is appended only when it
            // is present.
            if (order.InUserName2 != null & order.InUserName2 != "")
            {
                html = html.Replace(EncodedText.Decode("ewBUAHIAdQBlAE4AYQBtAGUAMgB9AA=="), HttpUtility.HtmlEncode(order.InUserName) + EncodedText.Decode("IAA=") + HttpUtility.HtmlEncode(order.InUserName2));
            }
            else
            {
                html = html.Replace(EncodedText.Decode("ewBUAHIAdQBlAE4AYQBtAGUAMgB9AA=="), HttpUtility.HtmlEncode(order.InUserName));
            }
            html = html.Replace(EncodedText.Decode("ewBUAEUATAAyAH0A"), HttpUtility.HtmlEncode(order.InTel));
            html = html.Replace(EncodedText.Decode("ewBQAG8AcwB0AGMAbwBkAGUAfQA="), HttpUtility.HtmlEncode(order.InPostCode));
            html = html.Replace(EncodedText.Decode("ewBIAGEAbgBkAHMAZQB0ADIAfQA="), HttpUtility.HtmlEncode(order.InHandset));
            html = html.Replace(EncodedText.Decode("ewBBAGQAZAByAGUAcwBzAH0A"), HttpUtility.HtmlEncode(order.InAddress));
            html = html.Replace(EncodedText.Decode("ewBFAG0AYQBpAGwAMQB9AA=="), HttpUtility.HtmlEncode(order.PayEmail));
            html = html.Replace(EncodedText.Decode(""), HttpUtility.HtmlEncode(order.InEmail));
            html = html.Replace(EncodedText.Decode("ewBBAGQAZAByAGUAcwBzADEAfQA="), HttpUtility.HtmlEncode(order.PayAddress));
            html = html.Replace(EncodedText.Decode("ewBQAG8AcwB0AGMAbwBkAGUAMQB9AA=="), HttpUtility.HtmlEncode(order.PayPostCode));
            html = html.Replace(EncodedText.Decode("ewBPAHQAaABlAHIAUgBlAG0AYQByAGsAMQB9AA=="), HttpUtility.HtmlEncode(order.OtherRemark1));
            html = html.Replace(EncodedText.Decode(""), HttpUtility.HtmlEncode(order.OtherRemark2));
            // The tax is copied into a local only so it can be formatted like the other amounts.
            tax = order.flOFTax;
            html = html.Replace(EncodedText.Decode("ewBUAGEAeAB9AA=="), tax.ToString(EncodedText.Decode("MAAuADAAMAA=")));
            html = html.Replace(EncodedText.Decode("ewBTAHUAYgB0AG8AdABhAGwAfQA="), order.OFGoodsMoney.ToString(EncodedText.Decode("MAAuADAAMAA=")));
            html = html.Replace(EncodedText.Decode("ewBDAG8AdQBwAG8AbgB9AA=="), order.VoucherMoney.ToString(EncodedText.Decode("MAAuADAAMAA=")));

            //发货信息
            if (order.OFSConsigment == 1)
            {
                // Shipment data is fetched only when OFSConsigment is 1, using intType 2 with the
                // order ID in strPar1. If the returned record has a null OFID, none of the
                // shipment placeholders are replaced, and they stay in the output.
                param.intType = 2;
                param.strPar1 = order.OFID;
                DSStructon.clsMain.stOFConsignInf consign = myMain.getOFConsignInf(param);
                if (consign.OFID != null)
                {
                    // GetExpressCorp returns an empty record when the ID is unknown, so the name
                    // and inquiry URL may be null. String.Replace with a null replacement removes
                    // the placeholder instead of failing.
                    DSStructon.clsMain.stExpressCorp corp = GetExpressCorp(consign.ExpressCorpID);
                    html = html.Replace(EncodedText.Decode("ewBFAHgAcAByAGUAcwBzAEMAbwByAHAAfQA="), corp.CorpName);
                    html = html.Replace(EncodedText.Decode("ewBFAHgAcAByAGUAcwBzAEkAbgBxAHUAaQByAGUAVQByAGwAfQA="), corp.InquireUrl);
                    html = html.Replace(EncodedText.Decode("ewBFAHgAcAByAGUAcwBzAE4AdQBtAH0A"), consign.ExpressNum);
                    html = html.Replace(EncodedText.Decode(""), consign.ConsignNum);
                    html = html.Replace(EncodedText.Decode("ewBDAG8AbgBzAGkAZwBuAE0AbwBuAGUAeQB9AA=="), consign.ConsignMoney.ToString(EncodedText.Decode("MAAuADAAMAA=")));
                    html = html.Replace(EncodedText.Decode(""), myMain.FormatDateTime(consign.ConsignTime, 1));
                    html = html.Replace(EncodedText.Decode(""), consign.Remark);
                }
            }

            //商品列表
            itemStart = html.IndexOf(EncodedText.Decode("PAAhAC0ALQBJAHQAZQBtACAAUwB0AGEAcgB0AC0ALQA+AA=="));
            // Both marker positions are searched in the already-filled html. itemTemplate stays
            // empty unless both IndexOf results are positive.
            itemEnd = html.IndexOf(EncodedText.Decode("PAAhAC0ALQBJAHQAZQBtACAARQBuAGQALQAtAD4A"));
            if (itemStart > 0 && itemEnd > 0)
            {
                // The row template starts 17 characters after itemStart and ends just before
                // itemEnd. For example, itemStart 100 and itemEnd 200 give Substring(117, 83).
                itemTemplate = html.Substring(itemStart + 17, itemEnd - itemStart - 17);
            }
            // A null ItemArr produces no rows. If the markers were found, the whole block is still
            // cut out below, leaving nothing in its place.
            if (order.ItemArr != null)
            {
                for (i = 0; i < order.ItemArr.Length; i++)
                {
                    // itemNo is the 1-based row number shown in each rendered row.
                    itemNo = i + 1;
                    // intBuyType 1 and 2 select localized suffix texts. A value of 0 or any other
                    // value gives no suffix.
                    switch (order.ItemArr[i].intBuyType)
                    {
                        case 0:
                            buyTypeText = "";
                            break;
                        case 1:
                            buyTypeText = myLanguagesDeal.GetMyString(EncodedText.Decode("TwByAGQAZQByAEYAbwByAG0ARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdAA="));
                            break;
                        case 2:
                            buyTypeText = myLanguagesDeal.GetMyString(EncodedText.Decode("TwByAGQAZQByAEYAbwByAG0AUAByAGUAZgBlAHIAZQBjAHQAaQBhAGwA"));
                            break;
                        default:
                            buyTypeText = "";
                            break;
                    }
                    // A non-empty strSpeciality is appended to the suffix between two decoded
                    // delimiter strings. This happens even when the buy type produced no text.
                    if (order.ItemArr[i].strSpeciality != "" && order.ItemArr[i].strSpeciality != null)
                    {
                        buyTypeText = buyTypeText + EncodedText.Decode("KAA=") + order.ItemArr[i].strSpeciality + EncodedText.Decode("KQA=");
                    }
                    // The line total is intAmount times flPrice in float arithmetic, so 3 at 19.9
                    // gives about 59.7 before formatting. It is recomputed here and not read from
                    // the order.
                    itemSum = order.ItemArr[i].intAmount * order.ItemArr[i].flPrice;
                    itemHtml = itemTemplate.Replace(EncodedText.Decode("ewBJAHQAZQBtAE4AdQBtAGIAZQByAH0A"), order.ItemArr[i].ProductNumber);
                    // The name placeholder joins three parts with no separator: the product name,
                    // the line's spec, and the buy-type suffix.
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAE4AYQBtAGUAfQA="), order.ItemArr[i].ProductName + order.ItemArr[i].ProductSpec + buyTypeText);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFAAcgBpAGMAZQB9AA=="), order.ItemArr[i].flPrice.ToString(EncodedText.Decode("MAAuADAAMAA=")));
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAEEAbQBvAHUAbgB0AH0A"), order.ItemArr[i].intAmount.ToString());
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFMAdQBtAH0A"), itemSum.ToString(EncodedText.Decode("MAAuADAAMAA=")));
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAE4AYQBtAGUAMgB9AA=="), order.ItemArr[i].ProductName);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBOAHUAbQB9AA=="), itemNo.ToString());
                    // Every item triggers one getProductInf call and two GetBrandName calls.
                    // Rendering cost therefore grows with the number of lines.
                    product = myMain.getProductInf(order.ItemArr[i].ProductID);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAEIAcgBhAG4AZABOAGEAbQBlADEAfQA="), GetBrandName(product.BrandID, 1));
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAEIAcgBhAG4AZABOAGEAbQBlADIAfQA="), GetBrandName(product.BrandID, 2));
                    // The first spec placeholder uses the product's ProductSpec and falls back to
                    // CodeNumber when it is empty or null.
                    if (product.ProductSpec != "" && product.ProductSpec != null)
                    {
                        itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFMAcABlAGMAfQA="), product.ProductSpec);
                    }
                    else
                    {
                        itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFMAcABlAGMAfQA="), product.CodeNumber);
                    }
                    // The second spec placeholder does the opposite: it prefers the line's
                    // strSpeciality and falls back to the product CodeNumber.
                    if (order.ItemArr[i].strSpeciality == "" || order.ItemArr[i].strSpeciality == null)
                    {
                        itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFMAcABlAGMAMgB9AA=="), product.CodeNumber);
                    }
                    else
                    {
                        itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFMAcABlAGMAMgB9AA=="), order.ItemArr[i].strSpeciality);
                    }
                    // Attribute, picture and catalogue price fields come from the current product
                    // record, not from the order line. They are inserted without encoding.
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADEAfQA="), product.strAttribute01);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADIAfQA="), product.strAttribute02);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADMAfQA="), product.strAttribute03);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADQAfQA="), product.strAttribute04);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADUAfQA="), product.strAttribute05);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADYAfQA="), product.strAttribute06);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADcAfQA="), product.strAttribute07);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADgAfQA="), product.strAttribute08);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADkAfQA="), product.strAttribute09);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADAAfQA="), product.strAttribute10);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADEAfQA="), product.strAttribute11);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADIAfQA="), product.strAttribute12);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADMAfQA="), product.strAttribute13);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADQAfQA="), product.strAttribute14);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADUAfQA="), product.strAttribute15);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAxAH0A"), product.strImageAttribute01);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAyAH0A"), product.strImageAttribute02);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAzAH0A"), product.strImageAttribute03);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA0AH0A"), product.strImageAttribute04);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA1AH0A"), product.strImageAttribute05);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBTAG0AYQBsAGwAUABpAGMAfQA="), product.SmallPic);
                    itemHtml = itemHtml.Replace(EncodedText.Decode(""), product.BigPic);
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAE0AYQByAGsAZQB0AFAAcgBpAGMAZQB9AA=="), product.flMarketPrice.ToString(EncodedText.Decode("MAAuADAAMAA=")));
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAE0AZQBtAGIAZQByAFAAcgBpAGMAZQB9AA=="), product.flPrice.ToString(EncodedText.Decode("MAAuADAAMAA=")));
                    itemHtml = itemHtml.Replace(EncodedText.Decode("ewBJAHQAZQBtAFYASQBQAFAAcgBpAGMAZQB9AA=="), product.flVIPPrice.ToString(EncodedText.Decode("MAAuADAAMAA=")));
                    // Rows are appended in ItemArr order.
                    itemsHtml += itemHtml;
                }
            }
            if (itemStart > 0 && itemEnd > 0)
            {
                // The text before itemStart is kept, the rows are inserted, and the text resumes
                // 15 characters past itemEnd. For example, itemEnd 200 in a 500-character html
                // keeps Substring(215, 285). The row template itself is dropped from the output.
                html = html.Substring(0, itemStart) + itemsHtml + html.Substring(itemEnd + 15, html.Length - itemEnd - 15);
            }
            return html;
        }

        /// <summary>
        /// 取品牌名称
        /// </summary>
        private string GetBrandName(int brandId, int nameType)
        {
            // The brand array is read from Application state, or loaded with intType 0 and stored
            // there on first use. It is then scanned linearly for brandId, and an empty string is
            // returned when nothing matches. The nameType options are: 1 is the first name, 2 is
            // the second, 3 and 4 prefer the first or the second name unless it equals "", and 0
            // or any other value joins both names with a separator.
            int i;
            DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();
            // The myMain connection string comes from Application state and must be set before
            // getAllBrandInf runs.
            myMain.Connection = Application[EncodedText.Decode("")].ToString();
            if (Application[EncodedText.Decode("")] != null)
            {
                // arrBrand is assigned to a field, so the cached array stays referenced by this
                // control after the call returns.
                arrBrand = (DSStructon.clsMain.stBrandInf[])Application[EncodedText.Decode("")];
            }
            else
            {
                param.intType = 0;
                arrBrand = myMain.getAllBrandInf(param);
                Application[EncodedText.Decode("")] = arrBrand;
            }
            for (i = 0; i < arrBrand.Length; i++)
            {
                if (arrBrand[i].BrandID == brandId)
                {
                    switch (nameType)
                    {
                        case 0:
                            return arrBrand[i].BrandName + EncodedText.Decode("IAA=") + arrBrand[i].BrandName2;
                        case 1:
                            return arrBrand[i].BrandName;
                        case 2:
                            return arrBrand[i].BrandName2;
                        case 3:
                            // For example, nameType 3 with BrandName "" and BrandName2 "X" returns
                            // "X".
                            if (arrBrand[i].BrandName != "")
                            {
                                return arrBrand[i].BrandName;
                            }
                            return arrBrand[i].BrandName2;
                        case 4:
                            if (arrBrand[i].BrandName2 != "")
                            {
                                return arrBrand[i].BrandName2;
                            }
                            return arrBrand[i].BrandName;
                        default:
                            return arrBrand[i].BrandName + EncodedText.Decode("IAA=") + arrBrand[i].BrandName2;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取快递公司信息
        /// </summary>
        private DSStructon.clsMain.stExpressCorp GetExpressCorp(int expressCorpId)
        {
            // The express-company array is cached in Application state, and the first load passes
            // a default param. The first entry whose ExpressCorpID matches is returned. When
            // nothing matches, a newly constructed empty record is returned instead of null, so
            // callers can read its fields directly.
            int i;
            DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stExpressCorp[] corps;
            DSStructon.clsMain.stExpressCorp emptyCorp = new DSStructon.clsMain.stExpressCorp();
            if (Application[EncodedText.Decode("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] != null)
            {
                corps = (DSStructon.clsMain.stExpressCorp[])Application[EncodedText.Decode("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")];
            }
            else
            {
                corps = myMain.getAllExpressCorpInf(param);
                Application[EncodedText.Decode("QQBsAGwARQB4AHAAcgBlAHMAcwBDAG8AcgBwAA==")] = corps;
            }
            for (i = 0; i < corps.Length; i++)
            {
                if (corps[i].ExpressCorpID == expressCorpId)
                {
                    return corps[i];
                }
            }
            return emptyCorp;
        }

        /// <summary>
        /// 绑定配送地区
        /// </summary>
        private void BindSendArea()
        {
            // The cached area list is loaded with intType 1 on first use. It is copied into a
            // two-column table and bound to drlSendArea. A null list binds an empty table.
            DataTable table = new DataTable();
            DataRow row;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();
            if (Application[EncodedText.Decode("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                param.intType = 1;
                areas = myMain.getAllParameter_AreaInf(param);
                Application[EncodedText.Decode("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[EncodedText.Decode("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            // These column names must match the DataValueField and DataTextField strings set
            // below, or DataBind cannot find the fields.
            table.Columns.Add(EncodedText.Decode("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            table.Columns.Add(EncodedText.Decode("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            if (areas != null)
            {
                for (i = 0; i < areas.Length; i++)
                {
                    row = table.NewRow();
                    // Writing by index relies on the column order added above: the integer value
                    // first, then the text.
                    row[0] = areas[i].AreaID;
                    row[1] = areas[i].AreaName;
                    table.Rows.Add(row);
                }
            }
            // Any exception from binding is swallowed, so the drop-down keeps whatever items it
            // had and the page still renders.
            try
            {
                drlSendArea.DataSource = table.DefaultView;
                drlSendArea.DataTextField = EncodedText.Decode("RABhAHQAYQBUAGUAeAB0AA==");
                drlSendArea.DataValueField = EncodedText.Decode("RABhAHQAYQBWAGEAbAB1AGUA");
                drlSendArea.DataBind();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否存在收费方式为2的配送方式
        /// </summary>
        private bool HasChargeModeTwoSendMode()
        {
            // Send modes are cached in Application state after the first load, which uses intType
            // 1. The method returns true at the first entry whose ChargeMode is 2 and false if no
            // entry matches.
            DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();
            int i;
            DSStructon.clsMain.stSendMode[] sendModes;
            if (Application[EncodedText.Decode("")] == null)
            {
                param.intType = 1;
                sendModes = myMain.getSendModeInf(param);
                Application[EncodedText.Decode("")] = sendModes;
            }
            else
            {
                sendModes = (DSStructon.clsMain.stSendMode[])Application[EncodedText.Decode("")];
            }
            for (i = 0; i < sendModes.Length; i++)
            {
                if (sendModes[i].ChargeMode == 2)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
