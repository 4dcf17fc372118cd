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
        private void BindShoppingGrid()
        {
            clsMain.stProductInf myInf;
            DataTable objTable = new DataTable();
            DataRow newrow;
            int i;
            float flPrice;
            float flTotal;
            float Aggregate_Total = 0f;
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
            if (Application[(ALa2hyuA.fzt("VwBhBIG5RB9q+0SfbfdEMWuCcATrXRJ1AA==")) ] == null)
            {
                cmStInParamter.intType = 1;
                sendModeInfArr = this.dfs.getSendModeInf(cmStInParamter);
                Application[(ALa2hyuA.fzt("VwBhBIG5RB9q+0SfbfdEMWuCcATrXRJ1AA==")) ] = sendModeInfArr;
            }
            else
            {
                sendModeInfArr = (clsMain.stSendMode[]) Application[(ALa2hyuA.fzt("VwBhBIG5RB9q+0SfbfdEMWuCcATrXRJ1AA==")) ];
            }
            clsMain.stSendMode mySendModeInf;
            string strUrlRewritePrefixDomain = WebConfigurationManager.AppSettings[(ALa2hyuA.fzt("UgBlAHcAcgBpAHQAZQBIAHQAbQBsAFAAcgBlAGYAaQB4AEQAbwBtAGEAaQBuAA==")) ];
            mySendModeInf = this.dfs.GetSendModeByID(sendModeInfArr, this.dft.intInSendMode);
            cmStInParamter.strPar2 = mySendModeInf.intFloatType.ToString();
            
            string urlPrefix;
            
            urlPrefix = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VwBlAGIAUAByAG8AZAB1AGMAdABEAGUAdABhAGkAbABzAFUAcgBsAFAAcgBlAGYAaQB4AA=="));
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
            dfv = 0f;
            if (dft.BuyInfArr == null)
            {
                newrow = objTable.NewRow();
                newrow[0] = ("");
            }
            else
            {
                int intWholesaleMode;
                float floWholesaleRule;
                bool blWholesale = BCK3xCw(this.dft.BuyInfArr, out intWholesaleMode, out floWholesaleRule);
                flmWholesalePreferential = 0f;
                for (i = 0; i < dft.BuyInfArr.Length; i++)
                {
                    price_diff = 0f;
                    if (dft.BuyInfArr[i].IntensifyAttribute01 > 0 && dft.BuyInfArr[i].IntensifyAttribute01Arr != null && dft.BuyInfArr[i].IntensifyAttribute01Arr.Length > 0)
                    {
                        price_diff = dft.BuyInfArr[i].IntensifyAttribute01Arr[0].PriceDiff;
                    }
                    if (dft.BuyInfArr[i].IntensifyAttribute02 > 0 && dft.BuyInfArr[i].IntensifyAttribute02Arr != null && dft.BuyInfArr[i].IntensifyAttribute02Arr.Length > 0)
                    {
                        price_diff += dft.BuyInfArr[i].IntensifyAttribute02Arr[0].PriceDiff;
                    }
                    if (dft.BuyInfArr[i].IntensifyAttribute03 > 0 && dft.BuyInfArr[i].IntensifyAttribute03Arr != null && dft.BuyInfArr[i].IntensifyAttribute03Arr.Length > 0)
                    {
                        price_diff += dft.BuyInfArr[i].IntensifyAttribute03Arr[0].PriceDiff;
                    }
                    myInf = GetLanguageProductInf(dft.BuyInfArr[i], dft.BuyInfArr[i].ProductID);
                    newrow = objTable.NewRow();
                    switch (dft.BuyInfArr[i].intBuyType)
                    {
                        case 0:
                            flGradePrice = 0f;
                            flGradePrice = ANBbL4Ss5rRPetni1mQ(this.dft.intGradeID, this.dft.BuyInfArr[i]);
                            if (flGradePrice > 0f)
                            {
                                flPrice = flGradePrice + price_diff;
                                if (blWholesale)
                                {
                                    flOriginalPrice = this.dft.BuyInfArr[i].flPrice;
                                    flPrice = this.dgx(this.dft.BuyInfArr, this.dft.BuyInfArr[i]);
                                    flmWholesalePreferential += flOriginalPrice - flPrice;
                                }
                                flTotal = flPrice * dft.BuyInfArr[i].intAmount;
                            }
                            else if (this.dft.blIsVip)
                            {
                                if (this.dft.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.dft.BuyInfArr[i].flVIPPrice * this.dft.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.dft.BuyInfArr[i].flVIPPrice;
                                }
                                flPrice = flPrice + price_diff;
                                if (blWholesale)
                                {
                                    flOriginalPrice = this.dft.BuyInfArr[i].flPrice;
                                    flPrice = this.dgx(this.dft.BuyInfArr, this.dft.BuyInfArr[i]);
                                    flmWholesalePreferential += flOriginalPrice - flPrice;
                                }
                                flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            }
                            else
                            {
                                if (this.dft.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.dft.BuyInfArr[i].flPrice * this.dft.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.dft.BuyInfArr[i].flPrice;
                                }
                                flPrice = flPrice + price_diff;
                                if (blWholesale)
                                {
                                    flOriginalPrice = this.dft.BuyInfArr[i].flPrice;
                                    flPrice = this.dgx(this.dft.BuyInfArr, this.dft.BuyInfArr[i]);
                                    flmWholesalePreferential += flOriginalPrice - flPrice;
                                    if (this.dft.myGradeInf.Discount > 0f)
                                    {
                                        flPrice = flPrice * this.dft.myGradeInf.Discount;
                                    }
                                }
                                flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            }
                            newrow[1] = myInf.ProductName;
                            break;
                        case 1:
                            flPrice = 0f;
                            flTotal = 0f;
                            newrow[1] = myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdAA="));
                            break;
                        case 2:
                            flPrice = this.dft.BuyInfArr[i].PreferentialPrice;
                            flTotal = this.dft.BuyInfArr[i].PreferentialPrice * this.dft.BuyInfArr[i].intAmount;
                            newrow[1] = myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUAByAGUAZgBlAHIAZQBuAHQAaQBhAGwA"));
                            break;
                        case 3:
                            flPrice = this.AVIRj0fMTA(this.dft.BuyInfArr[i]);
                            flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            newrow[1] = myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUA"));
                            break;
                        case 4:
                            flPrice = this.dgg(this.dft.BuyInfArr[i]);
                            flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;

                            if (flPrice != this.dft.BuyInfArr[i].flPrice)
                            {
                                newrow[1] = (myInf.ProductName + this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("qUi71qKola/UItGH+hvnRA==")));
                            }
                            else
                            {
                                newrow[1] = myInf.ProductName;
                            }
                            PanVoucher.Visible = false;
                            break;
                        case 5:
                            flPrice = this.A7qnvBnvKSAK(this.dft.BuyInfArr[i]);
                            flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            if (flPrice != this.dft.BuyInfArr[i].flPrice)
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
                    if (dft.BuyInfArr[i].strSpeciality != "")
                    {
                        newrow[1] = (newrow[1]?.ToString() + ALa2hyuA.fzt("KAA=") + dft.BuyInfArr[i].strSpeciality + ALa2hyuA.fzt("KQA="));
                    }

                    if (this.mConfigInf.intUrlRewrite == 0)
                    {
                        if (urlPrefix == ALa2hyuA.fzt("LQAxAA=="))
                        {
                            url = this.dfs.ReUrlReplace(this.dft.BuyInfArr[i].ProductName);
                            strDomain = url + ALa2hyuA.fzt("LQBWAGkAZQB3AEQAZQB0AGEAaQBsAHMA") + this.dft.BuyInfArr[i].ProductID.ToString() + ALa2hyuA.fzt("LgBhAHMAcAB4AA==");
                        }
                        else
                        {
                            strDomain = urlPrefix + ALa2hyuA.fzt("4g269V12mNck/uHHa+BhrQ==") + this.dft.BuyInfArr[i].ProductID.ToString() + ALa2hyuA.fzt("LgBhAHMAcAB4AA==");
                        }
                    }
                    else
                    {
                        strDomain = ALa2hyuA.fzt("VgBpAGUAdwBEAGUAdABhAGkAbABzAC4AYQBzAHAAeAA/AFAAcgBvAGQAdQBjAHQASQBEAD0A") + this.dft.BuyInfArr[i].ProductID.ToString();
                    }
                    strDomain = strUrlRewritePrefixDomain + strDomain;
                    newrow[21] = newrow[1];
                    newrow[1] = ALa2hyuA.fzt("") + strDomain + ALa2hyuA.fzt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + newrow[1]?.ToString() + ALa2hyuA.fzt("PAAvAGEAPgA=");
                    newrow[2] = (flPrice.ToString(this.mConfigInf.PriceFormat));
                    newrow[3] = (dft.BuyInfArr[i].intAmount);
                    newrow[4] = (flTotal.ToString(this.mConfigInf.PriceFormat));
                    newrow[5] = (this.dft.BuyInfArr[i].ProductID);
                    newrow[6] = (this.dft.BuyInfArr[i].intBuyType.ToString() + this.dft.BuyInfArr[i].ProductID.ToString());
                    newrow[7] = (this.dft.BuyInfArr[i].ProductNumber);
                    newrow[8] = (this.dft.BuyInfArr[i].strSpeciality);
                    newrow[9] = (this.dft.BuyInfArr[i].flMarketPrice);
                    newrow[10] = (this.dft.BuyInfArr[i].flVIPPrice);
                    newrow[11] = (flPrice);
                    if ((this.dft.BuyInfArr[i].SmallPic != null) && (this.dft.BuyInfArr[i].SmallPic.Length > 0))
                    {
                        if ((this.mConfigInf.SmallPicH > 0) && (this.mConfigInf.SmallPicW > 0))
                        {
                            dft.BuyInfArr[i] = this.myLanguagesDeal.getProductImgSize(this.dft.BuyInfArr[i]);
                            newrow[12] = this.dfr.getstrImage2(this.dft.BuyInfArr[i].SmallPic, this.dft.BuyInfArr[i].SmallImgAttribute.intHeight / 2, this.dft.BuyInfArr[i].SmallImgAttribute.intWidth / 2, myInf.ProductName);
                        }
                        else
                        {
                            newrow[12] = this.dfr.getstrImage2(this.dft.BuyInfArr[i].SmallPic, this.mConfigInf.SmallPicH, this.mConfigInf.SmallPicW, myInf.ProductName);
                        }
                    }
                    if (this.dft.BuyInfArr[i].flMarketPrice > 0f)
                    {
                        rateofdiscount = this.dft.BuyInfArr[i].flPrice / this.dft.BuyInfArr[i].flMarketPrice;
                        newrow[13] = rateofdiscount.ToString(ALa2hyuA.fzt("MAAlAA=="));
                        rateofdiscount = this.dft.BuyInfArr[i].flVIPPrice / this.dft.BuyInfArr[i].flMarketPrice;
                        newrow[14] = rateofdiscount.ToString(ALa2hyuA.fzt("MAAlAA=="));
                        rateofdiscount = flPrice / this.dft.BuyInfArr[i].flMarketPrice;
                        newrow[15] = rateofdiscount.ToString(ALa2hyuA.fzt("MAAlAA=="));
                    }
                    newrow[16] = (i + 1);
                    newrow[17] = (this.dft.BuyInfArr[i].flVIPPrice * this.dft.BuyInfArr[i].intAmount);
                    newrow[18] = (this.dft.BuyInfArr[i].ProductSpec);
                    newrow[20] = (strDomain);
                    newrow[22] = (AQHsid5Mp(flPrice));
                    newrow[23] = (TotalCurrencyFormatOut(flTotal));
                    newrow[24] = (AQHsid5Mp(this.dft.BuyInfArr[i].flMarketPrice));
                    newrow[25] = (AQHsid5Mp(this.dft.BuyInfArr[i].flVIPPrice));
                    newrow[26] = (this.dft.BuyInfArr[i].CodeNumber);
                    objTable.Rows.Add(newrow);
                    
                    flmShoppingMySum = flmShoppingMySum + flTotal;
                    flmShoppingVIPSum = flmShoppingVIPSum + System.Convert.ToSingle(newrow[17]);
                    Aggregate_Total = Aggregate_Total + flTotal;
                }
            }
            
            try
            {
                dfv = Aggregate_Total;
                this.dgShopping.DataSource = objTable;
                this.dgShopping.DataBind();
            }
            catch
            {
            }
        }

        private float GetPayModeCharges(int intPayMode, float flmOrderSum)
        {
            clsMain.stInParamter cmStInParamter;
            clsMain.stPayMode[] payModeInfArr;
            clsMain.stPayMode myPayMode;
            float flmCharges = 0f;
            
            cmStInParamter = new clsMain.stInParamter();
            if (this.Application[(ALa2hyuA.fzt("TwByAGQAZQByAFAAYQB5AE0AbwBkAGUASQBuAGYA")) ] == null)
            {
                cmStInParamter.intType = 1;
                payModeInfArr = this.dfs.getPayModeInf(cmStInParamter);
                this.Application[(ALa2hyuA.fzt("TwByAGQAZQByAFAAYQB5AE0AbwBkAGUASQBuAGYA")) ] = payModeInfArr;
            }
            else
            {
                payModeInfArr = (clsMain.stPayMode[]) this.Application[(ALa2hyuA.fzt("TwByAGQAZQByAFAAYQB5AE0AbwBkAGUASQBuAGYA")) ];
            }
            
            myPayMode = this.dfs.GetPayModeByID(payModeInfArr, intPayMode);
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

        private clsMain.stProductInf GetLanguageProductInf(clsMain.stProductInf productInf, int intProductID)
        {
            int num;
            clsMain.stProductInf myInf = new clsMain.stProductInf();
            clsMain.stInParamter par = new clsMain.stInParamter();
            myInf = productInf;
            if ((this.mConfigInf.LanguageInf.Length != 0) && (base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")) ] != null))
            {
                string strLang = base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")) ].ToString();
                if (!this.dfs.CheckIsDefaultLanguage(this.mConfigInf.LanguageInf, strLang))
                {
                    clsMain.stProductInf[] productInfArr;
                    if (this.Application[(ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgBfAA==")) + strLang] != null)
                    {
                        productInfArr = (clsMain.stProductInf[]) this.Application[(ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgBfAA==")) + strLang];
                    }
                    else
                    {
                        par.intType = 0;
                        par.strPar1 = strLang;
                        productInfArr = this.dfs.getAllProductInf_Lg(par);
                        this.Application[(ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgBfAA==")) + strLang] = productInfArr;
                    }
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

        private int GetCurrencyID()
        {
            if (base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")) ] != null)
            {
                return ((clsMain.stCurrency) base.Session[(ALa2hyuA.fzt("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")) ]).CurrencyID;
            }
            return this.mConfigInf.CurrencyInf.CurrencyID;
        }

        private void SaveInvoiceInf(string strOrderID)
        {
            clsMain.stInParamter cmStInParamter = new clsMain.stInParamter();
            clsMain.stInvoice myInvoiceInf = new clsMain.stInvoice();
            myInvoiceInf.OFID = strOrderID;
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
                this.dfs.SaveOFInvoiceInf(myInvoiceInf, cmStInParamter);
            }
        }

        private void CalculateOrderTotal()
        {
            int i;
            float flPrice;
            float flTotal;
            float flPrice_Accumulate = 0f;
            this.flmShoppingMySum = 0f;
            this.flmShoppingVIPSum = 0f;
            this.dfv = 0f;
            if (this.dft.BuyInfArr != null)
            {
                for (i = 0; i < this.dft.BuyInfArr.Length; i++)
                {
                    float flDiff = 0f;
                    if ((this.dft.BuyInfArr[i].IntensifyAttribute01 > 0) && ((this.dft.BuyInfArr[i].IntensifyAttribute01Arr != null) && (this.dft.BuyInfArr[i].IntensifyAttribute01Arr.Length > 0)))
                    {
                        flDiff = this.dft.BuyInfArr[i].IntensifyAttribute01Arr[0].PriceDiff;
                    }
                    if ((this.dft.BuyInfArr[i].IntensifyAttribute02 > 0) && ((this.dft.BuyInfArr[i].IntensifyAttribute02Arr != null) && (this.dft.BuyInfArr[i].IntensifyAttribute02Arr.Length > 0)))
                    {
                        flDiff += this.dft.BuyInfArr[i].IntensifyAttribute02Arr[0].PriceDiff;
                    }
                    if ((this.dft.BuyInfArr[i].IntensifyAttribute03 > 0) && ((this.dft.BuyInfArr[i].IntensifyAttribute03Arr != null) && (this.dft.BuyInfArr[i].IntensifyAttribute03Arr.Length > 0)))
                    {
                        flDiff += this.dft.BuyInfArr[i].IntensifyAttribute03Arr[0].PriceDiff;
                    }
                    switch (this.dft.BuyInfArr[i].intBuyType)
                    {
                        case 0:
                            float flGrade = 0f;
                            flGrade = this.ANBbL4Ss5rRPetni1mQ(this.dft.intGradeID, this.dft.BuyInfArr[i]);
                            if (flGrade > 0f)
                            {
                                flPrice = flGrade + flDiff;
                                
                                flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                                
                            }
                            else if (this.dft.blIsVip)
                            {
                                if (this.dft.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.dft.BuyInfArr[i].flVIPPrice * this.dft.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.dft.BuyInfArr[i].flVIPPrice;
                                }
                                flPrice = flPrice + flDiff;
                                
                                flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                                
                            }
                            else
                            {
                                if (this.dft.myGradeInf.Discount > 0f)
                                {
                                    flPrice = this.dft.BuyInfArr[i].flPrice * this.dft.myGradeInf.Discount;
                                }
                                else
                                {
                                    flPrice = this.dft.BuyInfArr[i].flPrice;
                                }
                                flPrice = flPrice + flDiff;
                                
                                flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                                
                            }
                            
                            break;
                        case 1:
                            flPrice = 0f;
                            flTotal = 0f;
                            break;
                        case 2:
                            flPrice = this.dft.BuyInfArr[i].PreferentialPrice;
                            flTotal = this.dft.BuyInfArr[i].PreferentialPrice * this.dft.BuyInfArr[i].intAmount;
                            break;
                        case 3:
                            flPrice = this.AVIRj0fMTA(this.dft.BuyInfArr[i]);
                            
                            flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            
                            break;
                        case 4:
                            flPrice = this.dgg(this.dft.BuyInfArr[i]);
                            flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            this.PanVoucher.Visible = false;
                            break;
                        case 5:
                            flPrice = this.A7qnvBnvKSAK(this.dft.BuyInfArr[i]);
                            flTotal = flPrice * this.dft.BuyInfArr[i].intAmount;
                            this.PanVoucher.Visible = false;
                            break;
                        default:
                            flPrice = 0f;
                            flTotal = 0f;
                            break;
                    }
                    
                    
                    flPrice_Accumulate = flPrice_Accumulate + flTotal;
                    this.dfv = flPrice_Accumulate;
                    this.Session[(ALa2hyuA.fzt("TwByAGQAZQByAFQAbwB0AGEAbA==")) ] = this.dfv;
                }
            }
        }

        private void BindSendArea()
        {
            DataTable objTable = new DataTable();
            DataRow newrow;
            int i;
            int intdefault_value = 0;
            clsMain.stParamterArea[] areaInfArr;
            clsMain.stInParamter par = new clsMain.stInParamter();
            if (this.Application[(ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")) ] == null)
            {
                par.intType = 1;
                areaInfArr = this.dfs.getAllParameter_AreaInf(par);
                this.Application[(ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")) ] = areaInfArr;
            }
            else
            {
                areaInfArr = (clsMain.stParamterArea[]) this.Application[(ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")) ];
            }
            objTable.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            objTable.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            newrow = objTable.NewRow();
            newrow[0] = (0);
            newrow[1] = (this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AUwBlAG4AZABSAHUAbABlAHMAUwBlAGwAZQBjAHQAQQByAGUAYQA=")));
            objTable.Rows.Add(newrow);
            if (areaInfArr != null)
            {
                for (i = 0; i < areaInfArr.Length; i++)
                {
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
