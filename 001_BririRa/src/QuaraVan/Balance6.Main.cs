namespace BririRa.TP1
{
    using System;
    using System.Web.UI.WebControls;
    using XGVAP29pn35nHcHdyF2;
    using clsMain = DSStructon.clsMain;

    /// <summary>
    /// 结算(Balance6)的主体:字段、Page_Load、下单与八个价格方法。
    /// 价格规则:普通购买按会员等级价、VIP 价或等级折扣(批发规则适用时按批发价),优惠、特价、限时、团购各按其价格。
    /// </summary>
    public partial class Balance6 : System.Web.UI.UserControl
    {
        protected DataGrid dgShopping;
        protected Panel PanVoucher;
        protected Panel PanForm;
        protected DropDownList drlSendArea;
        protected RadioButtonList rblSendMode;
        protected RadioButtonList rblPayMode;
        protected TextBox txtTrueName;
        protected TextBox txtAddress;
        protected TextBox txtPostCode;
        protected TextBox txtEmail;
        protected TextBox txtTel;
        protected TextBox txtRemark;
        protected Button btSave;
        protected Label lbGoodsMoney;
        protected Label lbResult;
        protected Label lbInvoiceTitle;
        protected Label lbInvoiceCorpName;
        protected Label lbInvoiceContent;
        protected Label lbInvoiceRegNumber;
        protected Label lbInvoiceRegAddress;
        protected Label lbInvoiceRegTel;
        protected Label lbInvoiceOpenBank;
        protected Label lbInvoiceBankAccount;
        protected Label lbInvoiceLinkAddress;
        protected Label lbInvoiceLinkMan;
        protected Label lbInvoiceLinkTel;
        protected Label lbInvoiceRemark;
        protected LanguagesManage myLanguagesDeal;

        private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
        private DSImage.clsMain myImage = new DSImage.clsMain();
        private clsMain.stUserInf mUserInf;
        private float flmGoodsMoney;
        private float flmShoppingMySum;
        private float flmShoppingVIPSum;
        private float flmWholesalePreferential;
        private clsMain.stProductInf[] mArrWholesaleCart;   //GetItemPrice 单件计算时,批发规则仍按整个购物车
        protected clsMain.stConfigInf mConfigInf;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.myMain.Connection = this.Application["ConnectionString"].ToString();
            if (this.Application["ConfigInf"] == null)
            {
                this.mConfigInf = this.myMain.getConfigInf();
                this.Application["ConfigInf"] = this.mConfigInf;
            }
            else
            {
                this.mConfigInf = (clsMain.stConfigInf)this.Application["ConfigInf"];
            }
            if (this.Session["UserInf"] == null)
            {
                this.Response.Redirect("Login.aspx?ReturnUrl=" + this.Server.UrlEncode(this.Request.RawUrl));
                return;
            }
            this.mUserInf = (clsMain.stUserInf)this.Session["UserInf"];
            if ((this.mUserInf.BuyInfArr == null) || (this.mUserInf.BuyInfArr.Length == 0))
            {
                this.PanForm.Visible = false;
                this.lbResult.Text = this.myLanguagesDeal.GetMyString("CheckoutCartEmpty");
                return;
            }
            if (!this.IsPostBack)
            {
                clsMain.stInParamter par = new clsMain.stInParamter();
                par.intType = 1;
                clsMain.stSendMode[] sendModeInfArr = this.myMain.getSendModeInf(par);
                for (int i = 0; sendModeInfArr != null && i < sendModeInfArr.Length; i++)
                {
                    this.rblSendMode.Items.Add(new ListItem(sendModeInfArr[i].strSendMode, sendModeInfArr[i].intSendID.ToString()));
                }
                clsMain.stPayMode[] payModeInfArr = this.myMain.getPayModeInf(par);
                for (int i = 0; payModeInfArr != null && i < payModeInfArr.Length; i++)
                {
                    if (payModeInfArr[i].CurrencyID == 0 || payModeInfArr[i].CurrencyID == this.GetCurrencyID() || payModeInfArr[i].IsExchangePay == 1)
                    {
                        this.rblPayMode.Items.Add(new ListItem(payModeInfArr[i].strPayMode, payModeInfArr[i].intPayID.ToString()));
                    }
                }
                if (this.rblSendMode.Items.Count > 0)
                {
                    this.rblSendMode.SelectedIndex = 0;
                }
                if (this.rblPayMode.Items.Count > 0)
                {
                    this.rblPayMode.SelectedIndex = 0;
                }
                this.txtTrueName.Text = this.mUserInf.strInTrueName != "" ? this.mUserInf.strInTrueName : this.mUserInf.strTrueName;
                this.txtAddress.Text = this.mUserInf.strInAddress != "" ? this.mUserInf.strInAddress : this.mUserInf.strAddress;
                this.txtPostCode.Text = this.mUserInf.strInPostCode != "" ? this.mUserInf.strInPostCode : this.mUserInf.strPostCode;
                this.txtEmail.Text = this.mUserInf.strInEmail != "" ? this.mUserInf.strInEmail : this.mUserInf.strEmail;
                this.txtTel.Text = this.mUserInf.strInTel != "" ? this.mUserInf.strInTel : this.mUserInf.strTel;
                this.BindSendArea();
            }
            if (this.rblSendMode.SelectedItem != null)
            {
                this.mUserInf.intInSendMode = Convert.ToInt32(this.rblSendMode.SelectedValue);
            }
            this.BindShoppingGrid();
            this.lbGoodsMoney.Text = this.TotalCurrencyFormatOut(this.flmGoodsMoney);
        }

        //提交订单:商品金额(CalculateOrderTotal) + 运费 + 付款手续费
        protected void btSave_Click(object sender, EventArgs e)
        {
            if (this.rblSendMode.SelectedItem == null || this.rblPayMode.SelectedItem == null || this.mUserInf.BuyInfArr == null || this.mUserInf.BuyInfArr.Length == 0)
            {
                return;
            }
            clsMain.stInParamter par = new clsMain.stInParamter();
            par.intType = 1;
            clsMain.stSendMode mySendMode = this.myMain.GetSendModeByID(this.myMain.getSendModeInf(par), Convert.ToInt32(this.rblSendMode.SelectedValue));
            clsMain.stPayMode myPayMode = this.myMain.GetPayModeByID(this.myMain.getPayModeInf(par), Convert.ToInt32(this.rblPayMode.SelectedValue));
            clsMain.stOrderForm of = new clsMain.stOrderForm();
            of.ItemArr = new clsMain.stProductInf[this.mUserInf.BuyInfArr.Length];
            float flWeight = 0f;
            for (int i = 0; i < this.mUserInf.BuyInfArr.Length; i++)
            {
                of.ItemArr[i] = this.mUserInf.BuyInfArr[i];
                of.ItemArr[i].flPrice = this.GetItemPrice(this.mUserInf.BuyInfArr[i]);
                of.OFAmount += this.mUserInf.BuyInfArr[i].intAmount;
                flWeight += this.mUserInf.BuyInfArr[i].flWeight * this.mUserInf.BuyInfArr[i].intAmount;
            }
            this.CalculateOrderTotal();
            of.OFGoodsMoney = this.flmGoodsMoney;
            string strAreaID = this.drlSendArea.SelectedValue;
            of.OFSendMoney = this.myMain.GetSendModeCharge(mySendMode, strAreaID, flWeight, of.OFGoodsMoney, of.OFAmount);
            of.PayCharge = this.GetPayModeCharges(myPayMode.intPayID, of.OFGoodsMoney + of.OFSendMoney);
            of.OFMoneySum = of.OFGoodsMoney + of.OFSendMoney + of.PayCharge;
            of.OFID = this.myMain.GetNewOFID();
            of.OFTime = DateTime.Now;
            of.UserID = this.mUserInf.intUserID;
            of.TrueName = this.mUserInf.strTrueName;
            of.PayUserName = this.mUserInf.strUserName;
            of.InUserName = this.myMain.CharacterReplace(this.txtTrueName.Text.Trim());
            of.InAddress = this.myMain.CharacterReplace(this.txtAddress.Text.Trim());
            of.InPostCode = this.myMain.CharacterReplace(this.txtPostCode.Text.Trim());
            of.InEmail = this.myMain.CharacterReplace(this.txtEmail.Text.Trim());
            of.InTel = this.myMain.CharacterReplace(this.txtTel.Text.Trim());
            if (this.drlSendArea.SelectedIndex > 0)
            {
                of.InAreaOne = this.drlSendArea.SelectedItem.Text;
                of.InSelAreaID = Convert.ToInt32(strAreaID);
            }
            of.Remark = this.myMain.CharacterReplace(this.txtRemark.Text.Trim());
            of.OFSendMode = mySendMode.strSendMode;
            of.OFSendModeID = mySendMode.intSendID;
            of.OFPayMode = myPayMode.strPayMode;
            of.OFPayModeID = myPayMode.intPayID;
            of.CurrencyID = this.GetCurrencyID();
            of.OFSSure = this.mConfigInf.OFVerifyType == 0 ? 1 : 0;
            of.OFState = this.mConfigInf.OFVerifyType == 0 ? 0 : -1;
            if (this.myMain.SaveOrderForm(of) != 0)
            {
                this.lbResult.Text = this.myLanguagesDeal.GetMyString("CheckoutOrderNotSaved");
                return;
            }
            this.SaveInvoiceInf(of.OFID);
            this.mUserInf.BuyInfArr = null;
            this.mUserInf.strShoppingCar = "";
            this.mUserInf.intInSendMode = of.OFSendModeID;
            this.mUserInf.intInPayMode = of.OFPayModeID;
            par.intType = 2;
            this.myMain.UpdateUserInf(par, this.mUserInf);
            this.Session["UserInf"] = this.mUserInf;
            this.PanForm.Visible = false;
            this.lbResult.Text = this.myLanguagesDeal.GetMyString("CheckoutOrderSaved") + of.OFID + "<br />"
                + of.OFPayMode + " " + this.TotalCurrencyFormatOut(of.OFMoneySum);
        }

        //单价按 CalculateOrderTotal 的价格规则(单个商品计算)
        private float GetItemPrice(clsMain.stProductInf myProduct)
        {
            clsMain.stProductInf[] arrBuy = this.mUserInf.BuyInfArr;
            this.mArrWholesaleCart = arrBuy;
            this.mUserInf.BuyInfArr = new clsMain.stProductInf[] { myProduct };
            this.CalculateOrderTotal();
            this.mUserInf.BuyInfArr = arrBuy;
            this.mArrWholesaleCart = null;
            return myProduct.intAmount > 0 ? this.flmGoodsMoney / myProduct.intAmount : 0f;
        }

        private clsMain.stWholesale[] GetAllWholesale()
        {
            if (this.Application["CheckoutWholesales"] == null)
            {
                this.Application["CheckoutWholesales"] = this.myMain.getAllWholesaleInf(new clsMain.stInParamter());
            }
            return (clsMain.stWholesale[])this.Application["CheckoutWholesales"];
        }

        private bool IsWholesaleProduct(clsMain.stWholesale myWholesale, clsMain.stProductInf myProduct)
        {
            if (string.IsNullOrEmpty(myWholesale.ProductID) && string.IsNullOrEmpty(myWholesale.ClassID))
            {
                return true;
            }
            return this.myMain.FindStringByChar(myWholesale.ProductID, myProduct.ProductID.ToString()) || this.myMain.FindStringByChar(myWholesale.ClassID, myProduct.ClassID.ToString());
        }

        //批发数量:按购物车合计(WholesaleMode 0)时为规则内普通购买商品的数量之和,否则为该商品的数量
        private int GetWholesaleAmount(clsMain.stWholesale myWholesale, clsMain.stProductInf[] arrBuy, clsMain.stProductInf myProduct)
        {
            if (myWholesale.WholesaleMode == 1)
            {
                return myProduct.intAmount;
            }
            int intAmount = 0;
            for (int i = 0; i < arrBuy.Length; i++)
            {
                if (arrBuy[i].intBuyType == 0 && this.IsWholesaleProduct(myWholesale, arrBuy[i]))
                {
                    intAmount += arrBuy[i].intAmount;
                }
            }
            return intAmount;
        }

        //购物车是否适用批发规则(返回第一条适用规则的方式与达到的批发价格参数)
        private bool IsWholesaleApplicable(clsMain.stProductInf[] arrBuy, out int intMode, out float flRule)
        {
            intMode = 0;
            flRule = 0f;
            clsMain.stWholesale[] arrWholesale = this.GetAllWholesale();
            for (int i = 0; arrWholesale != null && i < arrWholesale.Length; i++)
            {
                for (int j = 0; j < arrBuy.Length; j++)
                {
                    if (arrBuy[j].intBuyType != 0 || !this.IsWholesaleProduct(arrWholesale[i], arrBuy[j]))
                    {
                        continue;
                    }
                    int intAmount = this.GetWholesaleAmount(arrWholesale[i], arrBuy, arrBuy[j]);
                    for (int k = arrWholesale[i].ArrItem.Length - 1; k >= 0; k--)
                    {
                        if (intAmount >= arrWholesale[i].MinAmount && intAmount >= arrWholesale[i].ArrItem[k].MinAmount)
                        {
                            intMode = arrWholesale[i].WholesaleMode;
                            flRule = arrWholesale[i].ArrItem[k].WholesaleCharge;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //批发价:ChargeMode 0 折扣率,1 批发价,2 减价
        private float GetWholesalePrice(clsMain.stProductInf[] arrBuy, clsMain.stProductInf myProduct)
        {
            clsMain.stWholesale[] arrWholesale = this.GetAllWholesale();
            for (int i = 0; arrWholesale != null && i < arrWholesale.Length; i++)
            {
                if (!this.IsWholesaleProduct(arrWholesale[i], myProduct))
                {
                    continue;
                }
                int intAmount = this.GetWholesaleAmount(arrWholesale[i], arrBuy, myProduct);
                for (int k = arrWholesale[i].ArrItem.Length - 1; k >= 0; k--)
                {
                    if (intAmount >= arrWholesale[i].MinAmount && intAmount >= arrWholesale[i].ArrItem[k].MinAmount)
                    {
                        float flCharge = arrWholesale[i].ArrItem[k].WholesaleCharge;
                        return arrWholesale[i].ChargeMode == 0 ? myProduct.flPrice * flCharge : (arrWholesale[i].ChargeMode == 1 ? flCharge : myProduct.flPrice - flCharge);
                    }
                }
            }
            return myProduct.flPrice;
        }

        //会员等级价:等级的 ForPrice 指定商品的第几个等级价格(1-20),0 为不用等级价
        private float GetGradePrice(int intGradeID, clsMain.stProductInf myProduct)
        {
            clsMain.stUserGrade[] gradeArr;
            if (this.Application["CheckoutGrades"] == null)
            {
                gradeArr = this.myMain.getAllGradeInf(new clsMain.stInParamter());
                this.Application["CheckoutGrades"] = gradeArr;
            }
            else
            {
                gradeArr = (clsMain.stUserGrade[])this.Application["CheckoutGrades"];
            }
            for (int i = 0; gradeArr != null && i < gradeArr.Length; i++)
            {
                if (gradeArr[i].GradeID == intGradeID)
                {
                    float[] arrPrice = new float[] { 0f, myProduct.flPrice1, myProduct.flPrice2, myProduct.flPrice3, myProduct.flPrice4, myProduct.flPrice5,
                        myProduct.flPrice6, myProduct.flPrice7, myProduct.flPrice8, myProduct.flPrice9, myProduct.flPrice10, myProduct.flPrice11,
                        myProduct.flPrice12, myProduct.flPrice13, myProduct.flPrice14, myProduct.flPrice15, myProduct.flPrice16, myProduct.flPrice17,
                        myProduct.flPrice18, myProduct.flPrice19, myProduct.flPrice20 };
                    return gradeArr[i].ForPrice > 0 && gradeArr[i].ForPrice < arrPrice.Length ? arrPrice[gradeArr[i].ForPrice] : 0f;
                }
            }
            return 0f;
        }

        //特价:特价时段内的特价,否则为原价
        private float GetSpecialPrice(clsMain.stProductInf myProduct)
        {
            clsMain.stProductInf[] oSpecialArr;
            if (this.Application["CheckoutSpecialPrices"] == null)
            {
                oSpecialArr = this.myMain.getAllSpecialPriceInf(new clsMain.stInParamter());
                this.Application["CheckoutSpecialPrices"] = oSpecialArr;
            }
            else
            {
                oSpecialArr = (clsMain.stProductInf[])this.Application["CheckoutSpecialPrices"];
            }
            for (int i = 0; oSpecialArr != null && i < oSpecialArr.Length; i++)
            {
                if (oSpecialArr[i].ProductID == myProduct.ProductID && oSpecialArr[i].AddTime <= DateTime.Now && oSpecialArr[i].EndTime >= DateTime.Now)
                {
                    return oSpecialArr[i].flTempPrice;
                }
            }
            return myProduct.flPrice;
        }

        //限时抢购价:限时(特价)时段内的价格
        private float GetLimitedTimePrice(clsMain.stProductInf myProduct)
        {
            return this.GetSpecialPrice(myProduct);
        }

        //团购价:购物车商品带的团购价(flTempPrice),没有时为原价
        private float GetGroupBuyPrice(clsMain.stProductInf myProduct)
        {
            return myProduct.flTempPrice > 0f ? myProduct.flTempPrice : myProduct.flPrice;
        }

        private string PriceCurrencyFormatOut(float flPrice)
        {
            return this.FormatMoney(flPrice, this.mConfigInf.CurrencyInf.PriceDecimalpoint);
        }

        private string TotalCurrencyFormatOut(float flPrice)
        {
            return this.FormatMoney(flPrice, this.mConfigInf.CurrencyInf.TotalDecimalpoint);
        }

        //按会员所选货币(Session ChosenCurrency)或网站货币显示金额
        private string FormatMoney(float flPrice, int intDecimal)
        {
            clsMain.stCurrency currency = this.mConfigInf.CurrencyInf;
            if (base.Session["ChosenCurrency"] != null)
            {
                currency = (clsMain.stCurrency)base.Session["ChosenCurrency"];
                if (currency.IsDefault != 1 && currency.ExchangeRate > 0f)
                {
                    flPrice *= currency.ExchangeRate;
                }
            }
            if (currency.CurrencyID == 0)
            {
                return flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            string strNumber = this.myMain.FormatNumberToString(flPrice, intDecimal, currency.ShowNumType);
            if (string.IsNullOrEmpty(currency.DefinitionFormat))
            {
                return currency.CurrencySymbol + strNumber;
            }
            return currency.DefinitionFormat.Replace("{Number}", strNumber);
        }
    }
}
