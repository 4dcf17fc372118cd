/*
 * Builds the text of a preparing-goods sheet by filling placeholder tokens in a caller-supplied
 * template with one order's data. CreatePreparingGoodsSheet first replaces the order-level tokens
 * (site, payer, recipient, amounts and, for consigned orders, shipping details). It then cuts out
 * the repeating block between the start and end markers, fills one copy of it per order item using
 * the item and its product record, and splices the joined copies back in place of the block. Data
 * comes from members of the page class such as mConfigInf, myMain, myLanguagesDeal and
 * getExpressCorp.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI;

namespace BririRa.Supplier
{
    public partial class PreparinggoodsManage : System.Web.UI.Page
    {
        #region 生成配货单 CreatePreparingGoodsSheet
        /// <summary>
        /// 生成配货单
        /// </summary>
        /// <param name="orderForm"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        private string CreatePreparingGoodsSheet(DSStructon.clsMain.stOrderForm orderForm, String template)
        {
            // Positions of the item-block start and end markers in the partly filled template; a
            // value of 0 or less means the block is not used.
            int m1;
            int m2;
            DSStructon.clsMain.stProductInf stPPI;
            DSStructon.clsMain.stInParamter inParam;

            int mm;
            int itemNo;
            float tax;
            float itemSum;
            
            //获取配货单内容
            inParam = new DSStructon.clsMain.stInParamter();

            // Each String.Replace swaps every occurrence of a token, so a token may appear several
            // times in the template. A token left unmatched stays in the result as literal text.
            String OrderContent = template;
            OrderContent = OrderContent.Replace(NavMenu.mStrWebNameReplace, mConfigInf.strWebName);
            OrderContent = OrderContent.Replace(NavMenu.mStrWebURLReplace, mConfigInf.strWebURL);
            OrderContent = OrderContent.Replace(NavMenu.mStrNumberReplace, orderForm.OFID);
            OrderContent = OrderContent.Replace(NavMenu.mStrOrderTimeReplace, myMain.FormatDateTime(orderForm.OFTime, 1));
            OrderContent = OrderContent.Replace(NavMenu.mStrPayModeReplace, orderForm.OFPayMode);
            OrderContent = OrderContent.Replace(NavMenu.mStrSendModeReplace, orderForm.OFSendMode);
            // Only an OFSGathering value of 1 shows the localized "paid" text; every other value,
            // including 0, shows "unpaid".
            if (orderForm.OFSGathering == 1)
            {
                OrderContent = OrderContent.Replace(NavMenu.mStrPayStateReplace, myLanguagesDeal.GetMyString(NavMenu.mStrOrderFormTextUserPaid));
            }
            else
            {
                OrderContent = OrderContent.Replace(NavMenu.mStrPayStateReplace, myLanguagesDeal.GetMyString(NavMenu.mStrOrderFormTextUserUnpaid));
            }
            OrderContent = OrderContent.Replace(NavMenu.mStrMoneyTotalReplace, orderForm.OFMoneySum.ToString(NavMenu.mStrYuanDefault));
            OrderContent = OrderContent.Replace(NavMenu.mStrFreightReplace, orderForm.OFSendMoney.ToString(NavMenu.mStrYuanDefault));
            OrderContent = OrderContent.Replace(NavMenu.mStrUserIDReplace, orderForm.UserID.ToString());
            // Customer-entered text such as names, phones, addresses and remarks goes through
            // HttpUtility.HtmlEncode before insertion, so markup characters in it appear as text.
            OrderContent = OrderContent.Replace(NavMenu.mStrUserNameBillReplace, HttpUtility.HtmlEncode(orderForm.PayUserName));
            // The non-short-circuit & evaluates both tests, which is harmless here because string
            // != never throws on null. When a second name is present, the two names are joined
            // with mSpace, e.g. "Wang" + mSpace + "Li"; otherwise only the first name is used.
            if (orderForm.PayUserTrueName2 != null & orderForm.PayUserTrueName2 != "")
            {
                OrderContent = OrderContent.Replace(NavMenu.mStrTrueNameReplace, HttpUtility.HtmlEncode(orderForm.PayUserTrueName) + NavMenu.mSpace + HttpUtility.HtmlEncode(orderForm.PayUserTrueName2));
            }
            else
            {
                OrderContent = OrderContent.Replace(NavMenu.mStrTrueNameReplace, HttpUtility.HtmlEncode(orderForm.PayUserTrueName));
            }
            OrderContent = OrderContent.Replace(NavMenu.mStrTelReplace, HttpUtility.HtmlEncode(orderForm.PayTel));
            OrderContent = OrderContent.Replace(NavMenu.mStrHandsetReplace, HttpUtility.HtmlEncode(orderForm.PayHandset));
            OrderContent = OrderContent.Replace(NavMenu.mStrRemarkReplace, HttpUtility.HtmlEncode(orderForm.Remark));
            if (orderForm.InUserName2 != null & orderForm.InUserName2 != "")
            {
                OrderContent = OrderContent.Replace(NavMenu.mStrTrueName2Replace, HttpUtility.HtmlEncode(orderForm.InUserName) + NavMenu.mSpace + HttpUtility.HtmlEncode(orderForm.InUserName2));
            }
            else
            {
                OrderContent = OrderContent.Replace(NavMenu.mStrTrueName2Replace, HttpUtility.HtmlEncode(orderForm.InUserName));
            }
            OrderContent = OrderContent.Replace(NavMenu.mStrTel2Replace, HttpUtility.HtmlEncode(orderForm.InTel));
            OrderContent = OrderContent.Replace(NavMenu.mStrPostCodeReplace, HttpUtility.HtmlEncode(orderForm.InPostCode));
            OrderContent = OrderContent.Replace(NavMenu.mStrHandset2Replace, HttpUtility.HtmlEncode(orderForm.InHandset));
            OrderContent = OrderContent.Replace(NavMenu.mStrAddressReplace, HttpUtility.HtmlEncode(orderForm.InAddress));
            OrderContent = OrderContent.Replace(NavMenu.mStrEmailReplace, HttpUtility.HtmlEncode(orderForm.PayEmail));
            OrderContent = OrderContent.Replace(NavMenu.mStrEmail2Replace, HttpUtility.HtmlEncode(orderForm.InEmail));
            OrderContent = OrderContent.Replace(NavMenu.mStrAddress2Replace, HttpUtility.HtmlEncode(orderForm.PayAddress));
            OrderContent = OrderContent.Replace(NavMenu.mStrPostCode2Replace, HttpUtility.HtmlEncode(orderForm.PayPostCode));
            OrderContent = OrderContent.Replace(NavMenu.mStrOtherRemark1Replace, HttpUtility.HtmlEncode(orderForm.OtherRemark1));
            OrderContent = OrderContent.Replace(NavMenu.mStrOtherRemark2Replace, HttpUtility.HtmlEncode(orderForm.OtherRemark2));
            // The tax value is formatted with the same currency format string as the other money
            // fields.
            tax = orderForm.flOFTax;
            OrderContent = OrderContent.Replace(NavMenu.mStrTaxRateReplace, tax.ToString(NavMenu.mStrYuanDefault));
            OrderContent = OrderContent.Replace(NavMenu.mStrProSubtotalReplace, orderForm.OFGoodsMoney.ToString(NavMenu.mStrYuanDefault));
            OrderContent = OrderContent.Replace(NavMenu.mStrCouponAmountReplace, orderForm.VoucherMoney.ToString(NavMenu.mStrYuanDefault));
            // Consignment tokens are filled only when OFSConsigment is 1. For any other value, or
            // when the lookup returns a record whose OFID is null, those tokens are left in the
            // output unreplaced.
            if (orderForm.OFSConsigment == 1)
            {
                // The lookup is made by order ID, passed in strPar1 with lookup type 2.
                inParam.intType = 2;
                inParam.strPar1 = orderForm.OFID;
                DSStructon.clsMain.stOFConsignInf stOFCI = myMain.getOFConsignInf(inParam);
                if (stOFCI.OFID != null)
                {
                    // The express company record supplies both the carrier name and its tracking
                    // query URL for the sheet.
                    DSStructon.clsMain.stExpressCorp stCorp = getExpressCorp(stOFCI.ExpressCorpID);
                    OrderContent = OrderContent.Replace(NavMenu.mStrExpressCorpReplace, stCorp.CorpName);
                    OrderContent = OrderContent.Replace(NavMenu.mStrExpressInquireUrlReplace, stCorp.InquireUrl);
                    OrderContent = OrderContent.Replace(NavMenu.mStrExpressNumReplace, stOFCI.ExpressNum);
                    OrderContent = OrderContent.Replace(NavMenu.mStrConsignNumberReplace, stOFCI.ConsignNum);
                    OrderContent = OrderContent.Replace(NavMenu.mStrConsignMoneyReplace, stOFCI.ConsignMoney.ToString(NavMenu.mStrYuanDefault));
                    OrderContent = OrderContent.Replace(NavMenu.mStrConsignTimeReplace, myMain.FormatDateTime(stOFCI.ConsignTime, 1));
                    OrderContent = OrderContent.Replace(NavMenu.mStrConsignRemarkReplace, stOFCI.Remark);
                }
            }
            
            //获取订单项目内容
            m1 = OrderContent.IndexOf(NavMenu.mStrStart);
            m2 = OrderContent.IndexOf(NavMenu.mStrEnd);
            String itemTemplate = "";
            // Both markers must be found past position 0. The end marker must also lie at least 17
            // characters after the start marker, or Substring gets a negative length and throws.
            if (m1 > 0 && m2 > 0)
            {
                // Takes the text from 17 characters past the start position up to the end
                // position. For example, m1 = 100 and m2 = 300 give Substring(117, 183), which is
                // characters 117 through 299.
                itemTemplate = OrderContent.Substring(m1 + 17, m2 - m1 - 17);
            }

            String buyTypeText = "";
            String OrderModel = "";
            String itemsContent = "";
            // With a null ItemArr no rows are built, and the marked block is later replaced by an
            // empty string.
            if (orderForm.ItemArr != null)
            {
                for (mm = 0; mm < orderForm.ItemArr.Length; mm++)
                {
                    // Row numbers shown on the sheet are 1-based: the first item (mm = 0) prints
                    // as 1.
                    itemNo = mm + 1;
                    // Every branch assigns buyTypeText, so the suffix from one item never carries
                    // over to the next. Normal and unrecognized buy types get no label.
                    switch (orderForm.ItemArr[mm].intBuyType)
                    {
                        case (int)DSStructon.clsMain.enBuyType.normal:
                            buyTypeText = "";
                            break;
                        case (int)DSStructon.clsMain.enBuyType.exchangePoint:
                            buyTypeText = myLanguagesDeal.GetMyString(NavMenu.mStrOrderFormExchangePoint);
                            break;
                        case (int)DSStructon.clsMain.enBuyType.preferential:
                            buyTypeText = myLanguagesDeal.GetMyString(NavMenu.mStrOrderFormPreferential);
                            break;
                        default:
                            buyTypeText = "";
                            break;
                    }
                    // A non-empty speciality is appended in brackets after the buy-type label. For
                    // example, a preferential item with speciality "Red" gets the label +
                    // mStrBracketLeft + "Red" + mStrBracketRight.
                    if (orderForm.ItemArr[mm].strSpeciality != "" & orderForm.ItemArr[mm].strSpeciality != null)
                    {
                        buyTypeText = buyTypeText + NavMenu.mStrBracketLeft + orderForm.ItemArr[mm].strSpeciality + NavMenu.mStrBracketRight;
                    }
                    // The line total is quantity times unit price in float arithmetic. For
                    // example, 3 × 12.5 = 37.5, which is then formatted with the currency format.
                    itemSum = orderForm.ItemArr[mm].intAmount * orderForm.ItemArr[mm].flPrice;
                    OrderModel = itemTemplate.Replace(NavMenu.mStrItemNumberReplace, orderForm.ItemArr[mm].ProductNumber);
                    // The full item-name token combines product name, spec and buy-type suffix,
                    // while the second name token below carries the bare product name only.
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemNameReplace, orderForm.ItemArr[mm].ProductName + orderForm.ItemArr[mm].ProductSpec + buyTypeText);
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemPriceReplace, orderForm.ItemArr[mm].flPrice.ToString(NavMenu.mStrYuanDefault));
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemAmountReplace, orderForm.ItemArr[mm].intAmount.ToString());
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemSumReplace, itemSum.ToString(NavMenu.mStrYuanDefault));
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemName2Replace, orderForm.ItemArr[mm].ProductName);
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemNumReplace, itemNo.ToString());
                    inParam.strPar1 = orderForm.ItemArr[mm].ProductID.ToString();
                    // Product details are read afresh for every item by ProductID, so the sheet
                    // shows the product's current attributes, pictures and list prices, not values
                    // stored with the order.
                    stPPI = myMain.getProductInf(orderForm.ItemArr[mm].ProductID);
                    // Both brand tokens come from SubString applied to the product's BrandID, with
                    // the second argument 1 or 2 selecting what is returned.
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemBrandName1Replace, SubString(stPPI.BrandID, 1));
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemBrandName2Replace, SubString(stPPI.BrandID, 2));
                    // The spec token falls back to the product's CodeNumber when the product has
                    // no spec text.
                    if (stPPI.ProductSpec != "" && stPPI.ProductSpec != null)
                    {
                        OrderModel = OrderModel.Replace(NavMenu.mStrItemSpeckReplace, stPPI.ProductSpec);
                    }
                    else
                    {
                        OrderModel = OrderModel.Replace(NavMenu.mStrItemSpeckReplace, stPPI.CodeNumber);
                    }
                    // The second spec token prefers the ordered item's speciality and falls back
                    // to CodeNumber when it is empty or null.
                    if (orderForm.ItemArr[mm].strSpeciality == "" || orderForm.ItemArr[mm].strSpeciality == null)
                    {
                        OrderModel = OrderModel.Replace(NavMenu.mStrItemSpec2Replace, stPPI.CodeNumber);
                    }
                    else
                    {
                        OrderModel = OrderModel.Replace(NavMenu.mStrItemSpec2Replace, orderForm.ItemArr[mm].strSpeciality);
                    }
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute01Replace, stPPI.strAttribute01);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute02Replace, stPPI.strAttribute02);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute03Replace, stPPI.strAttribute03);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute04Replace, stPPI.strAttribute04);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute05Replace, stPPI.strAttribute05);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute06Replace, stPPI.strAttribute06);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute07Replace, stPPI.strAttribute07);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute08Replace, stPPI.strAttribute08);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute09Replace, stPPI.strAttribute09);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute10Replace, stPPI.strAttribute10);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute11Replace, stPPI.strAttribute11);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute12Replace, stPPI.strAttribute12);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute13Replace, stPPI.strAttribute13);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute14Replace, stPPI.strAttribute14);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrAttribute15Replace, stPPI.strAttribute15);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrImageAttribute01Replace, stPPI.strImageAttribute01);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrImageAttribute02Replace, stPPI.strImageAttribute02);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrImageAttribute03Replace, stPPI.strImageAttribute03);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrImageAttribute04Replace, stPPI.strImageAttribute04);
                    OrderModel = OrderModel.Replace(NavMenu.mStrStrImageAttribute05Replace, stPPI.strImageAttribute05);
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemSmallPicReplace, stPPI.SmallPic);
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemBigPicReplace, stPPI.BigPic);
                    // Market, member and VIP prices come from the product record, so they can
                    // differ from the flPrice actually charged on the order line.
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemMarketPriceReplace, stPPI.flMarketPrice.ToString(NavMenu.mStrYuanDefault));
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemMemberPriceReplace, stPPI.flPrice.ToString(NavMenu.mStrYuanDefault));
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemVIPPriceReplace, stPPI.flVIPPrice.ToString(NavMenu.mStrYuanDefault));
                    OrderModel = OrderModel.Replace(NavMenu.mStrItemCodeNumberReplace, stPPI.CodeNumber);
                    // Rows are appended in ItemArr order to build the replacement for the marked
                    // block.
                    itemsContent += OrderModel;
                }
            }
            // The same marker test as above guards the splice. Without both markers the result
            // contains only order-level data and no item rows.
            if (m1 > 0 && m2 > 0)
            {
                // The text before the start position, then the generated rows, then everything
                // from 15 characters past the end position are joined. For example, m1 = 100 and
                // m2 = 300 keep characters 0–99 and 315 onward, which drops both markers and the
                // original block.
                OrderContent = OrderContent.Substring(0, m1) + itemsContent + OrderContent.Substring(m2 + 15, OrderContent.Length - m2 - 15);
            }
            // The returned text is the filled sheet; this method does not store it or send it
            // anywhere.
            return OrderContent;
        }
        #endregion
    }
}
