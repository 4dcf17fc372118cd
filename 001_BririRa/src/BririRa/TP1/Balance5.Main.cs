namespace BririRa.TP1
{
    using System;
    using System.Web.UI.WebControls;

    /// <summary>
    /// 结算(Balance5)的主体:字段、Page_Load、下单,以及 TP1/Balance5 与 system/ProductPay 两部分调用的辅助方法。
    /// 购物车为会员 Session["UserInf"] 的 BuyInfArr。
    /// </summary>
    public partial class Balance5 : System.Web.UI.UserControl
    {
        protected DropDownList drlSendArea;
        protected DropDownList drlSendArea2;
        protected DropDownList drlSendArea3;
        protected DropDownList drlSendMode;
        protected DropDownList drlPayMode;
        protected Label lbSelectArea;
        protected Label lbSelPackTitle;
        protected Label lbShopping;
        protected Label lbGoodsMoney;
        protected Label lbSendMoney;
        protected Label lbTaxMoney;
        protected Label lbPackMoney;
        protected Label lbPayCharge;
        protected Label lbMoneySum;
        protected Label lbResult;
        protected TextBox txtTrueName;
        protected TextBox txtTrueName2;
        protected TextBox txtAddress;
        protected TextBox txtPostCode;
        protected TextBox txtEmail;
        protected TextBox txtTel;
        protected TextBox txtHandset;
        protected TextBox txtCity;
        protected TextBox txtTaobaoAdr;
        protected TextBox txtRemark;
        protected TextBox txtInvoiceTitle;
        protected TextBox txtInvoiceContent;
        protected CheckBox chkInvoice;
        protected Button btTaobaoAdr;
        protected Button btSave;
        protected DataGrid dgSendMode;
        protected DataGrid dgPayMode;
        protected DataList dlPackInf;
        protected Panel PanPack;
        protected Panel PanInvoice;
        protected Panel PanForm;
        protected LanguagesManage myLanguagesDeal;

        private DSLibrary.clsMain dej = new DSLibrary.clsMain();
        private DSImage.clsMain myImage = new DSImage.clsMain();
        private DSStructon.clsMain.stUserInf mUserInf;
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        private float flmGoodsMoney;
        private float flmSendMoney;
        private float flmTax;
        private float flmPackMoney;
        private float flmPayCharge;

        protected void Page_Load(object sender, EventArgs e)
        {
            dej.Connection = Application["ConnectionString"].ToString();
            if (Application["ConfigInf"] == null)
            {
                mConfigInf = dej.getConfigInf();
                Application["ConfigInf"] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
            }
            //无论哪个页面载入本控件,先做网站状态与授权检查
            Countpower();
            if (Session["UserInf"] == null)
            {
                Response.Redirect("Login.aspx?ReturnUrl=" + Server.UrlEncode(Request.RawUrl));
                return;
            }
            mUserInf = (DSStructon.clsMain.stUserInf)Session["UserInf"];
            if (mUserInf.BuyInfArr == null || mUserInf.BuyInfArr.Length == 0)
            {
                //购物车为空,不能结算
                PanForm.Visible = false;
                lbResult.Text = myLanguagesDeal.GetMyString("CheckoutCartEmpty");
                return;
            }
            CheckBalanceKeepRule();
            if (!IsPostBack)
            {
                BindShopping();
                BindSendArea();
                BindSendArea2();
                BindSendModeByArea();
                GetPayMode();
                GetPackInf();
                GetSendModePayMode();
                if (drlSendArea.Items.Count > 0)
                {
                    UpdateSelectedAreaLabel();
                }
                UpdateInvoicePanel();
                CalculateTax();
                CalculateTotal();
            }
            else
            {
                CalculateTax();
                CalculateTotal();
            }
        }

        protected void drlSendArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindSendArea2();
            UpdateSelectedAreaLabel();
            BindSendModeByArea();
        }

        //付款方式、配送方式、包装改选后重算合计(单选框由页面回发)
        protected void btCalculate_Click(object sender, EventArgs e)
        {
            CalculateTax();
            CalculateTotal();
        }

        //提交订单
        protected void btSave_Click(object sender, EventArgs e)
        {
            if (mUserInf.BuyInfArr == null || mUserInf.BuyInfArr.Length == 0)
            {
                return;
            }
            DSStructon.clsMain.stOrderForm of = new DSStructon.clsMain.stOrderForm();
            DSStructon.clsMain.stSendMode mySendMode = GetSelSendMode();
            DSStructon.clsMain.stPayMode myPayMode = GetSelPayMode();
            if (mySendMode.intSendID == 0 || myPayMode.intPayID == 0)
            {
                lbResult.Text = myLanguagesDeal.GetMyString("CheckoutNoSendMode");
                return;
            }
            CalculateTax();
            CalculateTotal();
            DateTime now = DateTime.Now;
            of.OFID = dej.GetNewOFID();
            of.OFTime = now;
            of.UserID = mUserInf.intUserID;
            of.TrueName = mUserInf.strTrueName;
            of.PayUserName = mUserInf.strUserName;
            of.InUserName = dej.CharacterReplace(txtTrueName.Text.Trim());
            of.InUserName2 = dej.CharacterReplace(txtTrueName2.Text.Trim());
            of.InTel = dej.CharacterReplace(txtTel.Text.Trim());
            of.InHandset = dej.CharacterReplace(txtHandset.Text.Trim());
            of.InEmail = dej.CharacterReplace(txtEmail.Text.Trim());
            of.InPostCode = dej.CharacterReplace(txtPostCode.Text.Trim());
            of.InCity = dej.CharacterReplace(txtCity.Text.Trim());
            of.InAddress = drlSendArea.Items.Count > 0 ? GetFullAddress() : dej.CharacterReplace(txtAddress.Text.Trim());
            if (drlSendArea.Items.Count > 0)
            {
                of.InAreaOne = drlSendArea.SelectedItem.Text;
                of.InSelAreaID = Convert.ToInt32(drlSendArea.SelectedValue);
            }
            if (drlSendArea2.Visible && drlSendArea2.Items.Count > 0)
            {
                of.InAreaTwo = drlSendArea2.SelectedItem.Text;
            }
            of.Remark = dej.CharacterReplace(txtRemark.Text.Trim());
            of.ItemArr = new DSStructon.clsMain.stProductInf[mUserInf.BuyInfArr.Length];
            for (int i = 0; i < mUserInf.BuyInfArr.Length; i++)
            {
                of.ItemArr[i] = mUserInf.BuyInfArr[i];
                of.ItemArr[i].flPrice = GetItemPrice(mUserInf.BuyInfArr[i]);
                of.OFAmount += mUserInf.BuyInfArr[i].intAmount;
            }
            of.OFGoodsMoney = flmGoodsMoney;
            of.OFSendMoney = flmSendMoney;
            of.flOFTax = flmTax;
            of.PackID = GetSelPackID();
            of.PackPrice = flmPackMoney;
            of.PayCharge = flmPayCharge;
            of.OFMoneySum = flmGoodsMoney + flmSendMoney + flmTax + flmPackMoney + flmPayCharge;
            of.OFPayMode = myPayMode.strPayMode;
            of.OFPayModeID = myPayMode.intPayID;
            of.OFSendMode = mySendMode.strSendMode;
            of.OFSendModeID = mySendMode.intSendID;
            of.CurrencyID = GetCurrencyID();
            of.RecommenderID = mUserInf.RecommenderID;
            if (mConfigInf.OFVerifyType == 0)
            {
                of.OFState = 0;
                of.OFSSure = 1;
            }
            else
            {
                of.OFState = -1;
                of.OFSSure = 0;
            }
            if (dej.SaveOrderForm(of) != 0)
            {
                lbResult.Text = myLanguagesDeal.GetMyString("CheckoutOrderNotSaved");
                return;
            }
            if (chkInvoice.Checked && txtInvoiceTitle.Text.Trim() != "")
            {
                DSStructon.clsMain.stInvoice myInvoice = new DSStructon.clsMain.stInvoice();
                myInvoice.OFID = of.OFID;
                myInvoice.InvoiceType = 1;
                myInvoice.InvoiceTitle = dej.CharacterReplace(txtInvoiceTitle.Text.Trim());
                myInvoice.InvoiceContent = dej.CharacterReplace(txtInvoiceContent.Text.Trim());
                dej.SaveOFInvoiceInf(myInvoice, new DSStructon.clsMain.stInParamter());
            }
            SendOrderEmail(of);
            //清空购物车,记下收货信息
            mUserInf.BuyInfArr = null;
            mUserInf.strShoppingCar = "";
            mUserInf.strInTrueName = of.InUserName;
            mUserInf.strInTrueName2 = of.InUserName2;
            mUserInf.strInTel = of.InTel;
            mUserInf.strInAddress = dej.CharacterReplace(txtAddress.Text.Trim());
            mUserInf.strInEmail = of.InEmail;
            mUserInf.strInPostCode = of.InPostCode;
            mUserInf.strInCity = of.InCity;
            mUserInf.intInSendMode = of.OFSendModeID;
            mUserInf.intInPayMode = of.OFPayModeID;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            mInParamter.intType = 2;
            dej.UpdateUserInf(mInParamter, mUserInf);
            Session["UserInf"] = mUserInf;
            PanForm.Visible = false;
            lbResult.Text = myLanguagesDeal.GetMyString("CheckoutOrderSaved") + of.OFID + "<br />"
                + myPayMode.strPayMode + " " + TotalFormat(of.OFMoneySum) + "<br />" + myPayMode.Explain;
        }

        //订单通知邮件(系统邮件模板 5)
        private void SendOrderEmail(DSStructon.clsMain.stOrderForm myOrderForm)
        {
            DSStructon.clsMain.stSysEmail mySysEmail = dej.getSelSysEMail(mConfigInf.SysEmail, 5);
            if (mySysEmail.IsAuto != 0 || mySysEmail.EmailTitle == null || myOrderForm.InEmail == "")
            {
                return;
            }
            DSStructon.clsMain.stEmail myEmail = new DSStructon.clsMain.stEmail();
            string strOrderInf = dej.getOrderShoppingInf(myOrderForm, (DSStructon.clsMain.stMessageString[])Application["MessageString"]);
            myEmail.strSubject = FillOrderMail(mySysEmail.EmailTitle, myOrderForm, strOrderInf);
            myEmail.strBody = FillOrderMail(mySysEmail.EmailContent, myOrderForm, strOrderInf);
            if (myEmail.strBody.IndexOf(strOrderInf) < 0)
            {
                myEmail.strBody += strOrderInf;
            }
            myEmail.strTo = myOrderForm.InEmail;
            myEmail.intFormat = 1;
            myEmail.strFrom = mConfigInf.SMTPEmail;
            myEmail.SMTPServer = mConfigInf.SMTPServer;
            myEmail.SMTPUser = mConfigInf.SMTPUser;
            myEmail.SMTPPass = mConfigInf.SMTPPass;
            myEmail.SMTPValidate = mConfigInf.SMTPValidate;
            myEmail.SMTPCC = mConfigInf.SMTPCC;
            myEmail.MailComponent = mConfigInf.MailComponent;
            myEmail.MailPort = mConfigInf.MailPort;
            dej.SendEmail(myEmail);
        }

        private string FillOrderMail(string strText, DSStructon.clsMain.stOrderForm myOrderForm, string strOrderInf)
        {
            strText = (strText ?? "").Replace("{strWebName}", mConfigInf.strWebName);
            strText = strText.Replace("{OFID}", myOrderForm.OFID);
            strText = strText.Replace("{OFMoneySum}", myOrderForm.OFMoneySum.ToString(mConfigInf.PriceFormat));
            strText = strText.Replace("{InUserName}", myOrderForm.InUserName);
            strText = strText.Replace("{InAddress}", myOrderForm.InAddress);
            return strText.Replace("{OrderShoppingInf}", strOrderInf);
        }

        //购物车清单
        private void BindShopping()
        {
            string strHtml = "";
            for (int i = 0; i < mUserInf.BuyInfArr.Length; i++)
            {
                float flPrice = GetItemPrice(mUserInf.BuyInfArr[i]);
                strHtml += mUserInf.BuyInfArr[i].ProductName + (string.IsNullOrEmpty(mUserInf.BuyInfArr[i].strSpeciality) ? "" : "(" + mUserInf.BuyInfArr[i].strSpeciality + ")")
                    + " " + ChangeIncreaseRate(flPrice) + " x " + mUserInf.BuyInfArr[i].intAmount.ToString() + " = " + ChangeIncreaseRate(flPrice * mUserInf.BuyInfArr[i].intAmount) + "<br>";
            }
            lbShopping.Text = strHtml;
        }

        //一级地区
        private void BindSendArea()
        {
            DSStructon.clsMain.stParamterArea[] mArrArea = GetAllArea();
            drlSendArea.Items.Clear();
            for (int i = 0; mArrArea != null && i < mArrArea.Length; i++)
            {
                if (mArrArea[i].FatherID == 0)
                {
                    drlSendArea.Items.Add(new ListItem(mArrArea[i].AreaName, mArrArea[i].AreaID.ToString()));
                }
            }
            drlSendArea.Visible = drlSendArea.Items.Count > 0;
        }

        private DSStructon.clsMain.stParamterArea[] GetAllArea()
        {
            DSStructon.clsMain.stParamterArea[] mArrArea;
            if (Application["CheckoutAreas"] == null)
            {
                DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
                mInParamter.intType = 1;
                mArrArea = dej.getAllParameter_AreaInf(mInParamter);
                Application["CheckoutAreas"] = mArrArea;
            }
            else
            {
                mArrArea = (DSStructon.clsMain.stParamterArea[])Application["CheckoutAreas"];
            }
            return mArrArea;
        }

        private void BindChildArea(DropDownList drlFather, DropDownList drlChild)
        {
            drlChild.Items.Clear();
            if (drlFather.Visible && drlFather.Items.Count > 0)
            {
                DSStructon.clsMain.stParamterArea[] mArrArea = GetAllArea();
                for (int i = 0; mArrArea != null && i < mArrArea.Length; i++)
                {
                    if (mArrArea[i].FatherID.ToString() == drlFather.SelectedValue)
                    {
                        drlChild.Items.Add(new ListItem(mArrArea[i].AreaName, mArrArea[i].AreaID.ToString()));
                    }
                }
            }
            drlChild.Visible = drlChild.Items.Count > 0;
        }

        //二级地区(随一级地区)
        private void BindSendArea2()
        {
            BindChildArea(drlSendArea, drlSendArea2);
            BindSendArea3();
        }

        //三级地区(随二级地区)
        private void BindSendArea3()
        {
            BindChildArea(drlSendArea2, drlSendArea3);
        }

        //按所选地区绑定配送方式,重算合计
        private void BindSendModeByArea()
        {
            bool blArea = false;
            if (drlSendArea.Items.Count > 0)
            {
                DSStructon.clsMain.stSendArea[] ArrSendArea = GetAllSendArea();
                for (int i = 0; ArrSendArea != null && i < ArrSendArea.Length; i++)
                {
                    if (ArrSendArea[i].AreaID.ToString() == drlSendArea.SelectedValue && !string.IsNullOrEmpty(ArrSendArea[i].SendMode))
                    {
                        blArea = true;
                    }
                }
            }
            if (blArea)
            {
                GetSendMode();
            }
            else
            {
                GetSendMode1();
            }
            CalculateTax();
            CalculateTotal();
        }

        private DSStructon.clsMain.stSendArea[] GetAllSendArea()
        {
            DSStructon.clsMain.stSendArea[] ArrSendArea;
            if (Application["CheckoutSendAreas"] == null)
            {
                ArrSendArea = dej.getAllSendAreaInf(new DSStructon.clsMain.stInParamter());
                Application["CheckoutSendAreas"] = ArrSendArea;
            }
            else
            {
                ArrSendArea = (DSStructon.clsMain.stSendArea[])Application["CheckoutSendAreas"];
            }
            return ArrSendArea;
        }

        private DSStructon.clsMain.stSendMode[] GetAllSendMode()
        {
            DSStructon.clsMain.stSendMode[] mArrSendMode;
            if (Application["CheckoutSendModes"] == null)
            {
                DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
                mInParamter.intType = 1;
                mArrSendMode = dej.getSendModeInf(mInParamter);
                Application["CheckoutSendModes"] = mArrSendMode;
            }
            else
            {
                mArrSendMode = (DSStructon.clsMain.stSendMode[])Application["CheckoutSendModes"];
            }
            return mArrSendMode;
        }

        private DSStructon.clsMain.stPayMode[] GetAllPayMode()
        {
            DSStructon.clsMain.stPayMode[] mArrPayMode;
            if (Application["CheckoutPayModes"] == null)
            {
                DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
                mInParamter.intType = 1;
                mArrPayMode = dej.getPayModeInf(mInParamter);
                Application["CheckoutPayModes"] = mArrPayMode;
            }
            else
            {
                mArrPayMode = (DSStructon.clsMain.stPayMode[])Application["CheckoutPayModes"];
            }
            return mArrPayMode;
        }

        //所选配送方式:单选框 rbSendMode,否则下拉框
        private DSStructon.clsMain.stSendMode GetSelSendMode()
        {
            string strID = Request.Form["SendModeChoice"];
            if (string.IsNullOrEmpty(strID))
            {
                strID = drlSendMode.SelectedValue;
            }
            int intID;
            int.TryParse(strID, out intID);
            DSStructon.clsMain.stSendMode mySendMode = dej.GetSendModeByID(GetAllSendMode(), intID);
            if (mySendMode.intSendID != 0 && (!IsSendModeAllowed(mySendMode) || !IsWeightInRange(mySendMode, getShopCartWeight())))
            {
                return new DSStructon.clsMain.stSendMode();
            }
            return mySendMode;
        }

        //所选付款方式:单选框 rbPayMode,否则下拉框
        private DSStructon.clsMain.stPayMode GetSelPayMode()
        {
            string strID = Request.Form["PayModeChoice"];
            if (string.IsNullOrEmpty(strID))
            {
                strID = drlPayMode.SelectedValue;
            }
            int intID;
            int.TryParse(strID, out intID);
            DSStructon.clsMain.stPayMode myPayMode = dej.GetPayModeByID(GetAllPayMode(), intID);
            if (myPayMode.intPayID != 0 && !chkPayMode(myPayMode))
            {
                return new DSStructon.clsMain.stPayMode();
            }
            return myPayMode;
        }

        //所选包装:单选框 rbPackID
        private int GetSelPackID()
        {
            int intID;
            int.TryParse(Request.Form["PackChoice"], out intID);
            return intID;
        }

        //商品单价:普通购买按批发规则,其他按购物车里的价格
        private float GetItemPrice(DSStructon.clsMain.stProductInf myProduct)
        {
            if (myProduct.intBuyType == 0)
            {
                return GetWholesalePrice(mUserInf.BuyInfArr, myProduct);
            }
            return myProduct.flPrice;
        }

        //开发票时显示发票栏
        private void UpdateInvoicePanel()
        {
            PanInvoice.Visible = chkInvoice.Checked;
        }

        //税额:开发票且网站收税时,按税率规则,没有规则时按网站税率
        private void CalculateTax()
        {
            flmTax = 0f;
            flmGoodsMoney = 0f;
            for (int i = 0; mUserInf.BuyInfArr != null && i < mUserInf.BuyInfArr.Length; i++)
            {
                flmGoodsMoney += GetItemPrice(mUserInf.BuyInfArr[i]) * mUserInf.BuyInfArr[i].intAmount;
            }
            flmSendMoney = GetSendMoney();
            if (chkInvoice.Checked && mConfigInf.intTaxCess == 1)
            {
                DSStructon.clsMain.stOrderForm of = new DSStructon.clsMain.stOrderForm();
                of.OFGoodsMoney = flmGoodsMoney;
                of.OFSendMoney = flmSendMoney;
                of.InPostCode = txtPostCode.Text.Trim();
                if (drlSendArea.Items.Count > 0)
                {
                    of.InAreaOne = drlSendArea.SelectedItem.Text;
                }
                if (drlSendArea2.Visible && drlSendArea2.Items.Count > 0)
                {
                    of.InAreaTwo = drlSendArea2.SelectedItem.Text;
                }
                DSStructon.clsMain.stTaxRule[] ArrTaxRule = dej.getAllTaxRuleInf(new DSStructon.clsMain.stInParamter());
                if (ArrTaxRule == null)
                {
                    flmTax = (float)Math.Round(flmGoodsMoney * mConfigInf.flCess, 2);
                }
                else
                {
                    flmTax = dej.CalculationTax(of, ArrTaxRule);
                }
            }
            lbTaxMoney.Text = ChangeIncreaseRate(flmTax);
        }

        //合计:商品 + 运费 + 税 + 包装 + 付款手续费
        private void CalculateTotal()
        {
            flmPackMoney = 0f;
            int intPackID = GetSelPackID();
            if (intPackID > 0)
            {
                DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
                mInParamter.intType = 1;
                DSStructon.clsMain.stPackInf[] mArrPackInf = dej.getAllPackInf(mInParamter);
                for (int i = 0; mArrPackInf != null && i < mArrPackInf.Length; i++)
                {
                    if (mArrPackInf[i].PackID == intPackID)
                    {
                        flmPackMoney = mArrPackInf[i].Price;
                    }
                }
            }
            float flSum = flmGoodsMoney + flmSendMoney + flmTax + flmPackMoney;
            DSStructon.clsMain.stPayMode myPayMode = GetSelPayMode();
            flmPayCharge = 0f;
            if (myPayMode.ChargeMode == 1)
            {
                flmPayCharge = myPayMode.ChargeVale;
            }
            if (myPayMode.ChargeMode == 2)
            {
                flmPayCharge = flSum * myPayMode.ChargeVale;
            }
            lbGoodsMoney.Text = ChangeIncreaseRate(flmGoodsMoney);
            lbSendMoney.Text = ChangeIncreaseRate(flmSendMoney);
            lbPackMoney.Text = ChangeIncreaseRate(flmPackMoney);
            lbPayCharge.Text = ChangeIncreaseRate(flmPayCharge);
            lbMoneySum.Text = TotalFormat(flSum + flmPayCharge);
        }

        //所选配送方式的运费:按基本运费收费时为基本运费 + 浮动运费,否则为梯度表/配送规则的运费
        private float GetSendMoney()
        {
            DSStructon.clsMain.stSendMode mySendMode = GetSelSendMode();
            if (mySendMode.intSendID == 0 || mConfigInf.PostageMode != 0)
            {
                return 0f;
            }
            if (mySendMode.ChargeMode == 0)
            {
                return mySendMode.flBasePrice + GetSendPrice(mySendMode.intSendID);
            }
            return GetSendPrice(mySendMode);
        }

        //批发规则是否适用于该商品:规则的商品ID列表或分类ID列表含该商品,两者都为空时适用于全部商品
        private bool IsWholesaleApplicable(DSStructon.clsMain.stProductInf myProduct, int intWholesaleID)
        {
            if (this.Application["CheckoutWholesales"] == null) this.Application["CheckoutWholesales"] = dej.getAllWholesaleInf(new DSStructon.clsMain.stInParamter());
            DSStructon.clsMain.stWholesale[] wholesales = (DSStructon.clsMain.stWholesale[])this.Application["CheckoutWholesales"];
            for (int i = 0; wholesales != null && i < wholesales.Length; i++)
            {
                if (wholesales[i].WholesaleID == intWholesaleID)
                {
                    if (string.IsNullOrEmpty(wholesales[i].ProductID) && string.IsNullOrEmpty(wholesales[i].ClassID))
                    {
                        return true;
                    }
                    return dej.FindStringByChar(wholesales[i].ProductID, myProduct.ProductID.ToString())
                        || dej.FindStringByChar(wholesales[i].ClassID, myProduct.ClassID.ToString());
                }
            }
            return false;
        }

        //批发价:ChargeMode 0 按折扣率,1 为批发价,2 为减价
        private float ApplyWholesaleCharge(int intChargeMode, float flCharge, float flPrice)
        {
            switch (intChargeMode)
            {
                case 0:
                    return flPrice * flCharge;
                case 1:
                    return flCharge;
                case 2:
                    return flPrice - flCharge;
                default:
                    return flPrice;
            }
        }

        //浮动运费:购物车各商品的浮动价格(按配送方式的浮动类型) × 数量之和
        private float GetSendPrice(int intSendID)
        {
            float flSum = 0f;
            DSStructon.clsMain.stSendMode mySendMode = dej.GetSendModeByID(GetAllSendMode(), intSendID);
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            mInParamter.strPar2 = mySendMode.intFloatType.ToString();
            for (int i = 0; mUserInf.BuyInfArr != null && i < mUserInf.BuyInfArr.Length; i++)
            {
                if (mUserInf.BuyInfArr[i].FloatID > 0)
                {
                    mInParamter.strPar1 = mUserInf.BuyInfArr[i].FloatID.ToString();
                    flSum += dej.GetFloatPrice(mInParamter) * mUserInf.BuyInfArr[i].intAmount;
                }
            }
            return flSum;
        }

        //按梯度表或配送规则收费的运费(含基本运费)
        private float GetSendPrice(DSStructon.clsMain.stSendMode mySendMode)
        {
            float flMoney = 0f;
            int intAmount = 0;
            for (int i = 0; mUserInf.BuyInfArr != null && i < mUserInf.BuyInfArr.Length; i++)
            {
                flMoney += GetItemPrice(mUserInf.BuyInfArr[i]) * mUserInf.BuyInfArr[i].intAmount;
                intAmount += mUserInf.BuyInfArr[i].intAmount;
            }
            string strAreaID = drlSendArea3.Visible && drlSendArea3.Items.Count > 0 ? drlSendArea3.SelectedValue
                : (drlSendArea2.Visible && drlSendArea2.Items.Count > 0 ? drlSendArea2.SelectedValue : drlSendArea.SelectedValue);
            return dej.GetSendModeCharge(mySendMode, GetParentAreaList(strAreaID), getShopCartWeight(), flMoney, intAmount);
        }

        //地区及其上级地区的ID列表
        private string GetParentAreaList(string strAreaID)
        {
            int intAreaID;
            int.TryParse(strAreaID, out intAreaID);
            string strList = "";
            for (int n = 0; intAreaID > 0 && n < 5; n++)
            {
                strList += (strList == "" ? "" : ",") + intAreaID.ToString();
                intAreaID = GetParentAreaId(intAreaID);
            }
            return strList;
        }

        //金额按所选货币显示
        private string ChangeIncreaseRate(float flPrice)
        {
            return FormatMoney(flPrice, true);
        }

        private string TotalFormat(float flPrice)
        {
            return FormatMoney(flPrice, false);
        }

        private string FormatMoney(float flPrice, bool blPrice)
        {
            DSStructon.clsMain.stCurrency myCurrency = mConfigInf.CurrencyInf;
            float flRate = 1f;
            if (Session["ChosenCurrency"] != null)
            {
                myCurrency = (DSStructon.clsMain.stCurrency)Session["ChosenCurrency"];
                if (myCurrency.IsDefault != 1 && myCurrency.ExchangeRate > 0f)
                {
                    flRate = myCurrency.ExchangeRate;
                }
            }
            if (myCurrency.CurrencyID == 0)
            {
                return flPrice.ToString(mConfigInf.PriceFormat);
            }
            string strNumber = dej.FormatNumberToString(flPrice * flRate, blPrice ? myCurrency.PriceDecimalpoint : myCurrency.TotalDecimalpoint, myCurrency.ShowNumType);
            if (string.IsNullOrEmpty(myCurrency.DefinitionFormat))
            {
                return myCurrency.CurrencySymbol + strNumber;
            }
            return myCurrency.DefinitionFormat.Replace("{Number}", strNumber);
        }

        private int GetCurrencyID()
        {
            if (Session["ChosenCurrency"] != null)
            {
                return ((DSStructon.clsMain.stCurrency)Session["ChosenCurrency"]).CurrencyID;
            }
            return mConfigInf.CurrencyInf.CurrencyID;
        }

        private bool chkPayMode(DSStructon.clsMain.stPayMode myPayMode)
        {
            return IsPayModeAllowed(myPayMode);
        }
    }
}
