/*
 * Prices each cart line by its buy type, the member's grade or VIP status, optional attribute
 * surcharges and a cart-wide wholesale decision, then binds the priced lines to a grid and
 * accumulates totals into shared fields. CalculateOrderTotal runs the same pricing rules without
 * building rows and stores the goods total in session, so a change to one pricing path has to be
 * made in both methods to keep shown and stored totals equal. Send modes, pay modes, per-language
 * product lists and areas are loaded once and kept in Application state, so every session reads
 * the same cached array for a key. Helpers compute payment-mode charges, choose the currency, save
 * invoice details for an order and fill the delivery-area drop-down.
 */
namespace BririRa.TP1
{
    using System;
    using System.Data;
    using System.Web.Configuration;
    using System.Web.UI;
    using XGVAP29pn35nHcHdyF2;
    using clsMain = DSStructon.clsMain;

    public partial class Balance6 : UserControl
    {
        /// <summary>
        /// Rebuilds the cart grid from mUserInf.BuyInfArr and recomputes flmShoppingMySum,
        /// flmShoppingVIPSum, flmGoodsMoney and flmWholesalePreferential; each cart entry becomes
        /// one row whose cells are written by column index.
        /// </summary>
        private void BindShoppingGrid()
        {
            clsMain.stProductInf myInf;
            DataTable objTable = new DataTable();
            DataRow newrow;
            int i;
            float flPrice;
            float flTotal;
            // Sums every line total; it is copied into flmGoodsMoney only after the loop.
            float Aggregate_Total = 0f;
            // Both sums are added to once per row below, so they are reset first; without this a
            // second call on the same control instance would double them.
            flmShoppingMySum = 0f;
            flmShoppingVIPSum = 0f;
            
            float flGradePrice;
            float rateofdiscount;
            float price_diff;
            string url;
            string strDomain;
            float flOriginalPrice;
            
            clsMain.stInParamter cmStInParamter = new clsMain.stInParamter();
            clsMain.stSendMode[] sendModeInfArr;
            // The send-mode list is fetched once with intType = 1 and then kept in Application
            // state under this key; later requests only cast the cached array back.
            if (Application[(ALa2hyuA.fzt("VwBhBIG5RB9q+0SfbfdEMWuCcATrXRJ1AA==")) ] == null)
            {
                cmStInParamter.intType = 1;
                sendModeInfArr = this.myMain.getSendModeInf(cmStInParamter);
                Application[(ALa2hyuA.fzt("VwBhBIG5RB9q+0SfbfdEMWuCcATrXRJ1AA==")) ] = sendModeInfArr;
            }
            else
            {
                sendModeInfArr = (clsMain.stSendMode[]) Application[(ALa2hyuA.fzt("VwBhBIG5RB9q+0SfbfdEMWuCcATrXRJ1AA==")) ];
            }
            clsMain.stSendMode mySendModeInf;
            // This setting is prepended to every product link at the strDomain step, whichever
            // link form is chosen.
            string strUrlRewritePrefixDomain = WebConfigurationManager.AppSettings[(ALa2hyuA.fzt("UgBlAHcAcgBpAHQAZQBIAHQAbQBsAFAAcgBlAGYAaQB4AEQAbwBtAGEAaQBuAA==")) ];
            // Picks the send mode matching the user's intInSendMode and copies its float type, as
            // text, into strPar2 of the parameter struct.
            mySendModeInf = this.myMain.GetSendModeByID(sendModeInfArr, this.mUserInf.intInSendMode);
            cmStInParamter.strPar2 = mySendModeInf.intFloatType.ToString();
            
            string urlPrefix;
            
            // The localized prefix decides the link form: a match with the fixed value at the
            // urlPrefix comparison switches to name-based links.
            urlPrefix = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VwBlAGIAUAByAG8AZAB1AGMAdABEAGUAdABhAGkAbABzAFUAcgBsAFAAcgBlAGYAaQB4AA=="));
            // Column order fixes the indices 0 to 26 used by newrow[n] below, for example 1 holds
            // the link markup, 20 the link target, 21 the plain name and 26 the code number;
            // inserting or moving a column shifts every later index.
            objTable.Columns.Add(ALa2hyuA.fzt("2zvsZL1QCVyqSu1OdAF44w=="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABOAGEAbQBlAA=="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABQAHIAaQBjAGUA"), typeof(float));
            objTable.Columns.Add(ALa2hyuA.fzt("QQBtAG8AdQBuAHQA"), typeof(int));
            objTable.Columns.Add(ALa2hyuA.fzt("UwB1AG0A"), typeof(float));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABJAEQA"), typeof(int));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABLAGUAeQA="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("UwBwAGUAYwBpAGEAbABpAHQAeQA="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("TWFya2V0UHJpY2U="), typeof(float));
            objTable.Columns.Add(ALa2hyuA.fzt("Vmlwc2hvcHByaWNl"), typeof(float));
            objTable.Columns.Add(ALa2hyuA.fzt("TQB5AFAAcgBpAGMAZQA="), typeof(float));
            objTable.Columns.Add(ALa2hyuA.fzt("aW1n"), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAGkAYwBlAFAAZQByAGMAZQBuAHQA"), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("VgBJAFAAUAByAGkAYwBlAFAAZQByAGMAZQBuAHQA"), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("TQB5AFAAcgBpAGMAZQBQAGUAcgBjAGUAbgB0AA=="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("Xw=="), typeof(int));
            objTable.Columns.Add(ALa2hyuA.fzt("VgBJAFAAUwB1AG0A"), typeof(float));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABTAHAAZQBjAA=="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("QgByAGEAbgBkAA=="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("VgBpAGUAdwBVAHIAbAA="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("UAByAG8AZAB1AGMAdABOAGEAbQBlADEA"), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("bm93cHJpY2U="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("bm93VG9sYWw="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("TWFya1ByaWNl"), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("VmlwcmljZSU="), typeof(string));
            objTable.Columns.Add(ALa2hyuA.fzt("QwBvAGQAZQBOAHUAbQBiAGUAcgA="), typeof(string));
            // Reset here and assigned again after the loop, so an empty cart leaves the goods
            // money at zero.
            flmGoodsMoney = 0f;
            // For a null cart no row is added to the table, so the grid binds with no lines and
            // every total stays zero.
            if (mUserInf.BuyInfArr == null)
            {
                newrow = objTable.NewRow();
                newrow[0] = ("");
            }
            else
            {
                int intWholesaleMode;
                float floWholesaleRule;
                // Wholesale eligibility is decided once for the whole cart, so every buy-type 0
                // line in this pass gets the same decision; the out mode and rule are not read in
                // this method.
                bool blWholesale = IsWholesaleApplicable(this.mUserInf.BuyInfArr, out intWholesaleMode, out floWholesaleRule);
                // For each wholesale-priced line this adds the list flPrice minus the wholesale
                // price once, not multiplied by intAmount.
                flmWholesalePreferential = 0f;
                for (i = 0; i < mUserInf.BuyInfArr.Length; i++)
                {
                    // The surcharge is the first PriceDiff of each attribute array whose attribute
                    // value is above zero and whose array is non-empty; for diffs 2.5 and 1.0 with
                    // the third attribute unset, price_diff is 3.5.
                    price_diff = 0f;
                    if (mUserInf.BuyInfArr[i].IntensifyAttribute01 > 0 && mUserInf.BuyInfArr[i].IntensifyAttribute01Arr != null && mUserInf.BuyInfArr[i].IntensifyAttribute01Arr.Length > 0)
                    {
                        price_diff = mUserInf.BuyInfArr[i].IntensifyAttribute01Arr[0].PriceDiff;
                    }
                    if (mUserInf.BuyInfArr[i].IntensifyAttribute02 > 0 && mUserInf.BuyInfArr[i].IntensifyAttribute02Arr != null && mUserInf.BuyInfArr[i].IntensifyAttribute02Arr.Length > 0)
                    {
                        price_diff += mUserInf.BuyInfArr[i].IntensifyAttribute02Arr[0].PriceDiff;
                    }
                    if (mUserInf.BuyInfArr[i].IntensifyAttribute03 > 0 && mUserInf.BuyInfArr[i].IntensifyAttribute03Arr != null && mUserInf.BuyInfArr[i].IntensifyAttribute03Arr.Length > 0)
                    {
                        price_diff += mUserInf.BuyInfArr[i].IntensifyAttribute03Arr[0].PriceDiff;
                    }
                    // Returns the localized product record when a non-default language is active,
                    // otherwise the cart entry itself; only its ProductName is used for display.
                    myInf = GetLanguageProductInf(mUserInf.BuyInfArr[i], mUserInf.BuyInfArr[i].ProductID);
                    newrow = objTable.NewRow();
                    // Buy type 0 takes the member pricing rules, 1 is priced at zero, 2 uses the
                    // entry's PreferentialPrice, and 3, 4 and 5 take their unit price from the
                    // special, limited-time and group-buy helpers; any other type is priced at
                    // zero with no name set.
                    switch (mUserInf.BuyInfArr[i].intBuyType)
                    {
                        case 0:
                            flGradePrice = 0f;
                            // A positive grade price wins over VIP and grade discount; otherwise
                            // VIP members start from flVIPPrice and others from flPrice, each
                            // multiplied by Discount only when Discount is above zero. For flPrice
                            // 100, Discount 0.9, price_diff 5 and amount 2, the unit price is 95
                            // and the total 190.
                            flGradePrice = GetGradePrice(this.mUserInf.intGradeID, this.mUserInf.BuyInfArr[i]);
                            if (flGradePrice > 0f)
                            {
                                flPrice = flGradePrice + price_diff;
                                // When wholesale applies, the wholesale price replaces the unit
                                // price outright, so the grade price and the attribute surcharge
                                // are no longer part of it.
                                if (blWholesale)
                                {
                                    flOriginalPrice = this.mUserInf.BuyInfArr[i].flPrice;
                                    flPrice = this.GetWholesalePrice(this.mUserInf.BuyInfArr, this.mUserInf.BuyInfArr[i]);
                                    flmWholesalePreferential += flOriginalPrice - flPrice;
                                }
                                flTotal = flPrice * mUserInf.BuyInfArr[i].intAmount;
                            }
                            else if (this.mUserInf.blIsVip)
                            {
                                if (this.mUserInf.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flVIPPrice * this.mUserInf.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flVIPPrice;
                                }
                                flPrice = flPrice + price_diff;
                                if (blWholesale)
                                {
                                    flOriginalPrice = this.mUserInf.BuyInfArr[i].flPrice;
                                    flPrice = this.GetWholesalePrice(this.mUserInf.BuyInfArr, this.mUserInf.BuyInfArr[i]);
                                    flmWholesalePreferential += flOriginalPrice - flPrice;
                                }
                                flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            }
                            else
                            {
                                if (this.mUserInf.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flPrice * this.mUserInf.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flPrice;
                                }
                                flPrice = flPrice + price_diff;
                                if (blWholesale)
                                {
                                    flOriginalPrice = this.mUserInf.BuyInfArr[i].flPrice;
                                    flPrice = this.GetWholesalePrice(this.mUserInf.BuyInfArr, this.mUserInf.BuyInfArr[i]);
                                    flmWholesalePreferential += flOriginalPrice - flPrice;
                                    // Only the non-VIP path multiplies the wholesale price by the
                                    // grade Discount; a wholesale price of 80 with Discount 0.9
                                    // gives 72.
                                    if (this.mUserInf.myGradeInf.Discount > 0f)
                                    {
                                        flPrice = flPrice * this.mUserInf.myGradeInf.Discount;
                                    }
                                }
                                flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            }
                            newrow[1] = myInf.ProductName;
                            break;
                        case 1:
                            flPrice = 0f;
                            flTotal = 0f;
                            // The line shows its localized name followed by a localized suffix
                            // while adding nothing to the totals.
                            newrow[1] = myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdAA="));
                            break;
                        case 2:
                            // The preferential price is taken as stored, with no grade discount,
                            // attribute surcharge or wholesale rule.
                            flPrice = this.mUserInf.BuyInfArr[i].PreferentialPrice;
                            flTotal = this.mUserInf.BuyInfArr[i].PreferentialPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            newrow[1] = myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUAByAGUAZgBlAHIAZQBuAHQAaQBhAGwA"));
                            break;
                        case 3:
                            flPrice = this.GetSpecialPrice(this.mUserInf.BuyInfArr[i]);
                            flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            newrow[1] = myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUA"));
                            break;
                        case 4:
                            flPrice = this.GetLimitedTimePrice(this.mUserInf.BuyInfArr[i]);
                            flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;

                            // The localized suffix is added only when the limited-time price
                            // differs from the list flPrice, so an unchanged price shows the bare
                            // name.
                            if (flPrice != this.mUserInf.BuyInfArr[i].flPrice)
                            {
                                newrow[1] = (myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("qUi71qKola/UItGH+hvnRA==")));
                            }
                            else
                            {
                                newrow[1] = myInf.ProductName;
                            }
                            // Any limited-time or group-buy line hides the voucher panel, and
                            // nothing in this method shows it again.
                            PanVoucher.Visible = false;
                            break;
                        case 5:
                            flPrice = this.GetGroupBuyPrice(this.mUserInf.BuyInfArr[i]);
                            flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            if (flPrice != this.mUserInf.BuyInfArr[i].flPrice)
                            {
                                newrow[1] = (myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AVABlAGEAbQBCAHUAeQBpAG4AZwA=")));
                            }
                            else
                            {
                                newrow[1] = myInf.ProductName;
                            }
                            PanVoucher.Visible = false;
                            break;
                        default:
                            flPrice = 0f;
                            flTotal = 0f;
                            break;
                    }
                    // A non-empty speciality is appended to the display name between two fixed
                    // strings, before the name is wrapped in the link.
                    if (mUserInf.BuyInfArr[i].strSpeciality != "")
                    {
                        newrow[1] = (newrow[1]?.ToString() + ALa2hyuA.fzt("KAA=") + mUserInf.BuyInfArr[i].strSpeciality + ALa2hyuA.fzt("KQA="));
                    }

                    // With intUrlRewrite 0 the link is either built from the product name via
                    // ReUrlReplace or from urlPrefix plus the ID; any other value uses a fixed
                    // page name with the ID appended as a query value.
                    if (this.mConfigInf.intUrlRewrite == 0)
                    {
                        if (urlPrefix == ALa2hyuA.fzt("LQAxAA=="))
                        {
                            url = this.myMain.ReUrlReplace(this.mUserInf.BuyInfArr[i].ProductName);
                            strDomain = url + ALa2hyuA.fzt("LQBWAGkAZQB3AEQAZQB0AGEAaQBsAHMA") + this.mUserInf.BuyInfArr[i].ProductID.ToString() + ALa2hyuA.fzt("LgBhAHMAcAB4AA==");
                        }
                        else
                        {
                            strDomain = urlPrefix + ALa2hyuA.fzt("4g269V12mNck/uHHa+BhrQ==") + this.mUserInf.BuyInfArr[i].ProductID.ToString() + ALa2hyuA.fzt("LgBhAHMAcAB4AA==");
                        }
                    }
                    else
                    {
                        strDomain = ALa2hyuA.fzt("VgBpAGUAdwBEAGUAdABhAGkAbABzAC4AYQBzAHAAeAA/AFAAcgBvAGQAdQBjAHQASQBEAD0A") + this.mUserInf.BuyInfArr[i].ProductID.ToString();
                    }
                    // Every link form gets the configured prefix from the app settings, and column
                    // 20 keeps this full target.
                    strDomain = strUrlRewritePrefixDomain + strDomain;
                    // The plain display name must be saved in column 21 before column 1 is
                    // overwritten with the link markup, or it would be lost.
                    newrow[21] = newrow[1];
                    // Column 1 becomes markup made of fixed strings around strDomain and the
                    // display name, so the grid renders the name as a link.
                    newrow[1] = ALa2hyuA.fzt("") + strDomain + ALa2hyuA.fzt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + newrow[1]?.ToString() + ALa2hyuA.fzt("PAAvAGEAPgA=");
                    // Price and total are written as text in PriceFormat, while column 11 keeps
                    // the unformatted unit price.
                    newrow[2] = (flPrice.ToString(this.mConfigInf.PriceFormat));
                    newrow[3] = (mUserInf.BuyInfArr[i].intAmount);
                    newrow[4] = (flTotal.ToString(this.mConfigInf.PriceFormat));
                    newrow[5] = (this.mUserInf.BuyInfArr[i].ProductID);
                    // The key joins the buy type and ProductID as digits; buy type 2 with ID 15
                    // gives "215".
                    newrow[6] = (this.mUserInf.BuyInfArr[i].intBuyType.ToString() + this.mUserInf.BuyInfArr[i].ProductID.ToString());
                    newrow[7] = (this.mUserInf.BuyInfArr[i].ProductNumber);
                    newrow[8] = (this.mUserInf.BuyInfArr[i].strSpeciality);
                    newrow[9] = (this.mUserInf.BuyInfArr[i].flMarketPrice);
                    newrow[10] = (this.mUserInf.BuyInfArr[i].flVIPPrice);
                    newrow[11] = (flPrice);
                    // An image cell is filled only when SmallPic is non-empty; otherwise column 12
                    // stays empty.
                    if ((this.mUserInf.BuyInfArr[i].SmallPic != null) && (this.mUserInf.BuyInfArr[i].SmallPic.Length > 0))
                    {
                        if ((this.mConfigInf.SmallPicH > 0) && (this.mConfigInf.SmallPicW > 0))
                        {
                            // The sized entry is written back into the cart array, and half of its
                            // stored height and width are passed, so 200 by 160 becomes 100 by 80.
                            mUserInf.BuyInfArr[i] = this.myLanguagesDeal.getProductImgSize(this.mUserInf.BuyInfArr[i]);
                            newrow[12] = this.myImage.getstrImage2(this.mUserInf.BuyInfArr[i].SmallPic, this.mUserInf.BuyInfArr[i].SmallImgAttribute.intHeight / 2, this.mUserInf.BuyInfArr[i].SmallImgAttribute.intWidth / 2, myInf.ProductName);
                        }
                        else
                        {
                            newrow[12] = this.myImage.getstrImage2(this.mUserInf.BuyInfArr[i].SmallPic, this.mConfigInf.SmallPicH, this.mConfigInf.SmallPicW, myInf.ProductName);
                        }
                    }
                    // The three ratio columns are filled only for a positive market price, which
                    // avoids dividing by zero; flPrice 80 over market price 100 gives 0.8 before
                    // formatting with the fixed format string.
                    if (this.mUserInf.BuyInfArr[i].flMarketPrice > 0f)
                    {
                        rateofdiscount = this.mUserInf.BuyInfArr[i].flPrice / this.mUserInf.BuyInfArr[i].flMarketPrice;
                        newrow[13] = rateofdiscount.ToString(ALa2hyuA.fzt("MAAlAA=="));
                        rateofdiscount = this.mUserInf.BuyInfArr[i].flVIPPrice / this.mUserInf.BuyInfArr[i].flMarketPrice;
                        newrow[14] = rateofdiscount.ToString(ALa2hyuA.fzt("MAAlAA=="));
                        rateofdiscount = flPrice / this.mUserInf.BuyInfArr[i].flMarketPrice;
                        newrow[15] = rateofdiscount.ToString(ALa2hyuA.fzt("MAAlAA=="));
                    }
                    // One-based line number for display.
                    newrow[16] = (i + 1);
                    // VIP price times amount; the same cell is read back and added to
                    // flmShoppingVIPSum below.
                    newrow[17] = (this.mUserInf.BuyInfArr[i].flVIPPrice * this.mUserInf.BuyInfArr[i].intAmount);
                    newrow[18] = (this.mUserInf.BuyInfArr[i].ProductSpec);
                    newrow[20] = (strDomain);
                    newrow[22] = (PriceCurrencyFormatOut(flPrice));
                    newrow[23] = (TotalCurrencyFormatOut(flTotal));
                    newrow[24] = (PriceCurrencyFormatOut(this.mUserInf.BuyInfArr[i].flMarketPrice));
                    newrow[25] = (PriceCurrencyFormatOut(this.mUserInf.BuyInfArr[i].flVIPPrice));
                    newrow[26] = (this.mUserInf.BuyInfArr[i].CodeNumber);
                    objTable.Rows.Add(newrow);
                    
                    // All three sums use the computed flTotal or VIP total of the current line, so
                    // buy types priced at zero add nothing to the first two.
                    flmShoppingMySum = flmShoppingMySum + flTotal;
                    flmShoppingVIPSum = flmShoppingVIPSum + System.Convert.ToSingle(newrow[17]);
                    Aggregate_Total = Aggregate_Total + flTotal;
                }
            }
            
            try
            {
                // flmGoodsMoney is set before binding, so it keeps the cart total even when
                // DataBind throws and the exception is discarded.
                flmGoodsMoney = Aggregate_Total;
                this.dgShopping.DataSource = objTable;
                this.dgShopping.DataBind();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the fee for the given pay mode: charge mode 1 is the fixed ChargeVale, mode 2 is
        /// ChargeVale times the order sum, and any other mode gives 0. For mode 2 with ChargeVale
        /// 0.02 and a sum of 500 the fee is 10.
        /// </summary>
        private float GetPayModeCharges(int intPayMode, float flmOrderSum)
        {
            clsMain.stInParamter cmStInParamter;
            clsMain.stPayMode[] payModeInfArr;
            clsMain.stPayMode myPayMode;
            float flmCharges = 0f;
            
            cmStInParamter = new clsMain.stInParamter();
            // The pay-mode list is loaded once with intType = 1 and cached in Application state
            // for all later calls.
            if (this.Application[(ALa2hyuA.fzt("TwByAGQAZQByAFAAYQB5AE0AbwBkAGUASQBuAGYA")) ] == null)
            {
                cmStInParamter.intType = 1;
                payModeInfArr = this.myMain.getPayModeInf(cmStInParamter);
                this.Application[(ALa2hyuA.fzt("TwByAGQAZQByAFAAYQB5AE0AbwBkAGUASQBuAGYA")) ] = payModeInfArr;
            }
            else
            {
                payModeInfArr = (clsMain.stPayMode[]) this.Application[(ALa2hyuA.fzt("TwByAGQAZQByAFAAYQB5AE0AbwBkAGUASQBuAGYA")) ];
            }
            
            myPayMode = this.myMain.GetPayModeByID(payModeInfArr, intPayMode);
            if (myPayMode.ChargeMode == 1)
            {
                flmCharges = myPayMode.ChargeVale;
            }
            if (myPayMode.ChargeMode == 2)
            {
                flmCharges = flmOrderSum * myPayMode.ChargeVale;
            }
            
            return flmCharges;
        }

        /// <summary>
        /// Starts from the given cart entry and swaps in the localized record only when languages
        /// are configured, a session language is set and that language is not the default; an
        /// absent list or an unmatched ID returns the entry unchanged.
        /// </summary>
        private clsMain.stProductInf GetLanguageProductInf(clsMain.stProductInf productInf, int intProductID)
        {
            int num;
            clsMain.stProductInf myInf = new clsMain.stProductInf();
            clsMain.stInParamter par = new clsMain.stInParamter();
            myInf = productInf;
            // The session language string is used both for the default-language check and as part
            // of the cache key.
            if ((this.mConfigInf.LanguageInf.Length != 0) && (base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")) ] != null))
            {
                string strLang = base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")) ].ToString();
                if (!this.myMain.CheckIsDefaultLanguage(this.mConfigInf.LanguageInf, strLang))
                {
                    clsMain.stProductInf[] productInfArr;
                    // The cache key is suffixed with the language, so each language keeps its own
                    // product array, filled on first use with intType = 0 and the language in
                    // strPar1.
                    if (this.Application[(ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgBfAA==")) + strLang] != null)
                    {
                        productInfArr = (clsMain.stProductInf[]) this.Application[(ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgBfAA==")) + strLang];
                    }
                    else
                    {
                        par.intType = 0;
                        par.strPar1 = strLang;
                        productInfArr = this.myMain.getAllProductInf_Lg(par);
                        this.Application[(ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgBfAA==")) + strLang] = productInfArr;
                    }
                    // Linear search by ProductID; the first match wins and ends the loop.
                    if (productInfArr != null)
                    {
                        for (num = 0; num < productInfArr.Length; num++)
                        {
                            if (productInfArr[num].ProductID == intProductID)
                            {
                                myInf = productInfArr[num];
                                break;
                            }
                        }
                    }
                }
            }
            return myInf;
        }

        /// <summary>
        /// A currency stored in the session overrides the configured default currency.
        /// </summary>
        private int GetCurrencyID()
        {
            if (base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")) ] != null)
            {
                return ((clsMain.stCurrency) base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")) ]).CurrencyID;
            }
            return this.mConfigInf.CurrencyInf.CurrencyID;
        }

        /// <summary>
        /// Saves invoice details for the given order only when a title or a company name was
        /// entered; a company name makes it type 2, a title alone type 1.
        /// </summary>
        private void SaveInvoiceInf(string strOrderID)
        {
            clsMain.stInParamter cmStInParamter = new clsMain.stInParamter();
            clsMain.stInvoice myInvoiceInf = new clsMain.stInvoice();
            myInvoiceInf.OFID = strOrderID;
            // Each label read is wrapped so that a failure leaves the field as an empty string,
            // which then counts as not entered in the check below.
            try
            {
                myInvoiceInf.InvoiceTitle = "";
                myInvoiceInf.InvoiceTitle = this.lbInvoiceTitle.Text;
            }
            catch
            {
                myInvoiceInf.InvoiceTitle = "";
            }
            try
            {
                myInvoiceInf.CorpName = "";
                myInvoiceInf.CorpName = this.lbInvoiceCorpName.Text;
            }
            catch
            {
                myInvoiceInf.CorpName = "";
            }
            if ((myInvoiceInf.InvoiceTitle != "") || (myInvoiceInf.CorpName != ""))
            {
                if (myInvoiceInf.CorpName != "")
                {
                    myInvoiceInf.InvoiceType = 2;
                }
                else
                {
                    myInvoiceInf.InvoiceType = 1;
                }
                myInvoiceInf.InvoiceContent = this.lbInvoiceContent.Text;
                myInvoiceInf.RegNumber = this.lbInvoiceRegNumber.Text;
                myInvoiceInf.RegAddress = this.lbInvoiceRegAddress.Text;
                myInvoiceInf.RegTel = this.lbInvoiceRegTel.Text;
                myInvoiceInf.OpenBank = this.lbInvoiceOpenBank.Text;
                myInvoiceInf.BankAccount = this.lbInvoiceBankAccount.Text;
                myInvoiceInf.LinkAddress = this.lbInvoiceLinkAddress.Text;
                myInvoiceInf.LinkMan = this.lbInvoiceLinkMan.Text;
                myInvoiceInf.LinkTel = this.lbInvoiceLinkTel.Text;
                myInvoiceInf.Remark = this.lbInvoiceRemark.Text;
                this.myMain.SaveOFInvoiceInf(myInvoiceInf, cmStInParamter);
            }
        }

        /// <summary>
        /// Recomputes the goods total with the same unit-price rules as the grid, without building
        /// rows or links, and writes the result to flmGoodsMoney and the session; the shopping sums
        /// are reset here but not refilled, and the wholesale difference is not accumulated.
        /// </summary>
        private void CalculateOrderTotal()
        {
            int i;
            float flPrice;
            float flTotal;
            float flPrice_Accumulate = 0f;
            this.flmShoppingMySum = 0f;
            this.flmShoppingVIPSum = 0f;
            this.flmGoodsMoney = 0f;
            // For a null cart the goods money stays at zero and the session total is not written,
            // so any earlier session value remains.
            if (this.mUserInf.BuyInfArr != null)
            {
                int intWholesaleMode;
                float floWholesaleRule;
                // A separate wholesale cart, when set, is used both for the eligibility check and
                // for looking up wholesale prices; otherwise the user's cart is used.
                clsMain.stProductInf[] arrCart = this.mArrWholesaleCart ?? this.mUserInf.BuyInfArr;
                bool blWholesale = IsWholesaleApplicable(arrCart, out intWholesaleMode, out floWholesaleRule);
                for (i = 0; i < this.mUserInf.BuyInfArr.Length; i++)
                {
                    // Same surcharge rule as the grid: the first PriceDiff of each set attribute
                    // with a non-empty array is added.
                    float flDiff = 0f;
                    if ((this.mUserInf.BuyInfArr[i].IntensifyAttribute01 > 0) && ((this.mUserInf.BuyInfArr[i].IntensifyAttribute01Arr != null) && (this.mUserInf.BuyInfArr[i].IntensifyAttribute01Arr.Length > 0)))
                    {
                        flDiff = this.mUserInf.BuyInfArr[i].IntensifyAttribute01Arr[0].PriceDiff;
                    }
                    if ((this.mUserInf.BuyInfArr[i].IntensifyAttribute02 > 0) && ((this.mUserInf.BuyInfArr[i].IntensifyAttribute02Arr != null) && (this.mUserInf.BuyInfArr[i].IntensifyAttribute02Arr.Length > 0)))
                    {
                        flDiff += this.mUserInf.BuyInfArr[i].IntensifyAttribute02Arr[0].PriceDiff;
                    }
                    if ((this.mUserInf.BuyInfArr[i].IntensifyAttribute03 > 0) && ((this.mUserInf.BuyInfArr[i].IntensifyAttribute03Arr != null) && (this.mUserInf.BuyInfArr[i].IntensifyAttribute03Arr.Length > 0)))
                    {
                        flDiff += this.mUserInf.BuyInfArr[i].IntensifyAttribute03Arr[0].PriceDiff;
                    }
                    switch (this.mUserInf.BuyInfArr[i].intBuyType)
                    {
                        case 0:
                            float flGrade = 0f;
                            flGrade = this.GetGradePrice(this.mUserInf.intGradeID, this.mUserInf.BuyInfArr[i]);
                            if (flGrade > 0f)
                            {
                                flPrice = flGrade + flDiff;
                                if (blWholesale)
                                {
                                    // As in the grid, the wholesale price replaces the grade price
                                    // and surcharge entirely.
                                    flPrice = this.GetWholesalePrice(arrCart, this.mUserInf.BuyInfArr[i]);
                                }
                                flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                                
                            }
                            else if (this.mUserInf.blIsVip)
                            {
                                if (this.mUserInf.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flVIPPrice * this.mUserInf.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flVIPPrice;
                                }
                                flPrice = flPrice + flDiff;
                                if (blWholesale)
                                {
                                    flPrice = this.GetWholesalePrice(arrCart, this.mUserInf.BuyInfArr[i]);
                                }
                                flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                                
                            }
                            else
                            {
                                if (this.mUserInf.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flPrice * this.mUserInf.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.mUserInf.BuyInfArr[i].flPrice;
                                }
                                flPrice = flPrice + flDiff;
                                if (blWholesale)
                                {
                                    // Only the non-VIP path reapplies the grade Discount after the
                                    // wholesale price, matching the grid.
                                    flPrice = this.GetWholesalePrice(arrCart, this.mUserInf.BuyInfArr[i]);
                                    if (this.mUserInf.myGradeInf.Discount > 0f)
                                    {
                                        flPrice = flPrice * this.mUserInf.myGradeInf.Discount;
                                    }
                                }
                                flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                                
                            }
                            
                            break;
                        case 1:
                            flPrice = 0f;
                            flTotal = 0f;
                            break;
                        case 2:
                            flPrice = this.mUserInf.BuyInfArr[i].PreferentialPrice;
                            flTotal = this.mUserInf.BuyInfArr[i].PreferentialPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            break;
                        case 3:
                            flPrice = this.GetSpecialPrice(this.mUserInf.BuyInfArr[i]);
                            
                            flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            
                            break;
                        case 4:
                            flPrice = this.GetLimitedTimePrice(this.mUserInf.BuyInfArr[i]);
                            flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            this.PanVoucher.Visible = false;
                            break;
                        case 5:
                            flPrice = this.GetGroupBuyPrice(this.mUserInf.BuyInfArr[i]);
                            flTotal = flPrice * this.mUserInf.BuyInfArr[i].intAmount;
                            this.PanVoucher.Visible = false;
                            break;
                        default:
                            flPrice = 0f;
                            flTotal = 0f;
                            break;
                    }
                    
                    
                    // Running sum of line totals; buy type 1 and unknown types add zero.
                    flPrice_Accumulate = flPrice_Accumulate + flTotal;
                    // Written on every iteration, so after the last line both the field and the
                    // session hold the full cart total; an empty cart array writes nothing.
                    this.flmGoodsMoney = flPrice_Accumulate;
                    this.Session[(ALa2hyuA.fzt("TwByAGQAZQByAFQAbwB0AGEAbA==")) ] = this.flmGoodsMoney;
                }
            }
        }

        /// <summary>
        /// Fills the delivery-area drop-down with a localized placeholder row of value 0 followed
        /// by the cached areas that pass the AreaLevel length filter.
        /// </summary>
        private void BindSendArea()
        {
            DataTable objTable = new DataTable();
            DataRow newrow;
            int i;
            int intdefault_value = 0;
            clsMain.stParamterArea[] areaInfArr;
            clsMain.stInParamter par = new clsMain.stInParamter();
            // The area list is loaded once with intType = 1 and shared through Application state.
            if (this.Application[(ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")) ] == null)
            {
                par.intType = 1;
                areaInfArr = this.myMain.getAllParameter_AreaInf(par);
                this.Application[(ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")) ] = areaInfArr;
            }
            else
            {
                areaInfArr = (clsMain.stParamterArea[]) this.Application[(ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")) ];
            }
            objTable.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            objTable.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            // The placeholder is always the first item with value 0, so it appears even when the
            // area list is null.
            newrow = objTable.NewRow();
            newrow[0] = (0);
            newrow[1] = (this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUwBlAG4AZABSAHUAbABlAHMAUwBlAGwAZQBjAHQAQQByAGUAYQA=")));
            objTable.Rows.Add(newrow);
            if (areaInfArr != null)
            {
                for (i = 0; i < areaInfArr.Length; i++)
                {
                    // Only areas whose AreaLevel string is exactly four characters long are
                    // listed; "0001" is included, "00010002" is not.
                    if (areaInfArr[i].AreaLevel.Length == 4)
                    {
                        newrow = objTable.NewRow();
                        newrow[0] = (areaInfArr[i].AreaID);
                        newrow[1] = (areaInfArr[i].AreaName);
                        objTable.Rows.Add(newrow);
                        if (areaInfArr[i].IsDefault == 1)
                        {
                            intdefault_value = i + 1;
                        }
                    }
                }
            }
            
            try
            {
                // The text and value field names must match the two column names added above, or
                // binding fails and the exception is discarded, leaving the list unbound.
                this.drlSendArea.DataSource = objTable.DefaultView;
                this.drlSendArea.DataTextField = ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
                this.drlSendArea.DataValueField = ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
                this.drlSendArea.DataBind();
            }
            catch
            {
            }
        }
    }
}
