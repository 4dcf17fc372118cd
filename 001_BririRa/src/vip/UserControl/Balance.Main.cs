using System;
using System.Web.UI.WebControls;

namespace BririRa.UserControl
{
    /// <summary>
    /// VIP 结算(Balance)的主体:字段、Page_Load、下单。
    /// 价格规则:普通购买的商品按 VIP 价(没有 VIP 价时按原价),其他购买方式按购物车里的价格;
    /// 有按配送规则收费(ChargeMode 2)的配送方式时按所选地区计运费。下单后按订单模板(订单设置的打印格式)显示订单。
    /// </summary>
    public partial class Balance : System.Web.UI.UserControl
    {
        protected DropDownList drlSendArea;
        protected Panel PanSendArea;
        protected Panel PanForm;
        protected RadioButtonList rblSendMode;
        protected RadioButtonList rblPayMode;
        protected TextBox txtTrueName;
        protected TextBox txtAddress;
        protected TextBox txtPostCode;
        protected TextBox txtEmail;
        protected TextBox txtTel;
        protected TextBox txtHandset;
        protected TextBox txtRemark;
        protected Button btSave;
        protected Label lbShopping;
        protected Label lbGoodsMoney;
        protected Label lbResult;
        protected LanguagesManage myLanguagesDeal;

        private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
        private DSStructon.clsMain.stBrandInf[] arrBrand;
        private DSStructon.clsMain.stUserInf mUserInf;
        protected DSStructon.clsMain.stConfigInf mConfigInf;

        //订单设置没有打印格式时用的订单模板
        private const string DefaultOrderTemplate = "<div class='OrderTemplate'><h3>" + Supplier.NavMenu.mStrWebNameReplace + "</h3><p>订单号:" + Supplier.NavMenu.mStrNumberReplace + "</p>"
            + "<table>" + Supplier.NavMenu.mStrStart + "<tr><td>" + Supplier.NavMenu.mStrItemNameReplace + "</td><td>" + Supplier.NavMenu.mStrItemAmountReplace + "</td></tr>" + Supplier.NavMenu.mStrEnd + "</table>"
            + "<p>合计:" + Supplier.NavMenu.mStrMoneyTotalReplace + "</p></div>";

        protected void Page_Load(object sender, EventArgs e)
        {
            myMain.Connection = Application["ConnectionString"].ToString();
            if (Application["ConfigInf"] == null)
            {
                mConfigInf = myMain.getConfigInf();
                Application["ConfigInf"] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
            }
            if (Session["UserInf"] == null)
            {
                Response.Redirect("Login.aspx?ReturnUrl=" + Server.UrlEncode(Request.RawUrl));
                return;
            }
            mUserInf = (DSStructon.clsMain.stUserInf)Session["UserInf"];
            if (mUserInf.BuyInfArr == null || mUserInf.BuyInfArr.Length == 0)
            {
                PanForm.Visible = false;
                lbResult.Text = myLanguagesDeal.GetMyString("ShoppingCarEmptyMsg");
                return;
            }
            if (!IsPostBack)
            {
                DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();
                param.intType = 1;
                DSStructon.clsMain.stSendMode[] sendModes = myMain.getSendModeInf(param);
                for (int i = 0; sendModes != null && i < sendModes.Length; i++)
                {
                    rblSendMode.Items.Add(new ListItem(sendModes[i].strSendMode, sendModes[i].intSendID.ToString()));
                }
                DSStructon.clsMain.stPayMode[] payModes = myMain.getPayModeInf(param);
                for (int i = 0; payModes != null && i < payModes.Length; i++)
                {
                    rblPayMode.Items.Add(new ListItem(payModes[i].strPayMode, payModes[i].intPayID.ToString()));
                }
                if (rblSendMode.Items.Count > 0) rblSendMode.SelectedIndex = 0;
                if (rblPayMode.Items.Count > 0) rblPayMode.SelectedIndex = 0;
                BindSendArea();
                PanSendArea.Visible = sendModes != null && HasChargeModeTwoSendMode();
                txtTrueName.Text = mUserInf.strInTrueName != "" ? mUserInf.strInTrueName : mUserInf.strTrueName;
                txtAddress.Text = mUserInf.strInAddress != "" ? mUserInf.strInAddress : mUserInf.strAddress;
                txtPostCode.Text = mUserInf.strInPostCode != "" ? mUserInf.strInPostCode : mUserInf.strPostCode;
                txtEmail.Text = mUserInf.strInEmail != "" ? mUserInf.strInEmail : mUserInf.strEmail;
                txtTel.Text = mUserInf.strInTel != "" ? mUserInf.strInTel : mUserInf.strTel;
                txtHandset.Text = mUserInf.strHandset;
            }
            float flGoods = 0f;
            string strShopping = "";
            for (int i = 0; i < mUserInf.BuyInfArr.Length; i++)
            {
                float flPrice = GetVipPrice(mUserInf.BuyInfArr[i]);
                flGoods += flPrice * mUserInf.BuyInfArr[i].intAmount;
                strShopping += mUserInf.BuyInfArr[i].ProductName + " " + flPrice.ToString("0.00") + " x " + mUserInf.BuyInfArr[i].intAmount.ToString() + "<br>";
            }
            lbShopping.Text = strShopping;
            lbGoodsMoney.Text = flGoods.ToString("0.00");
        }

        //VIP 价:普通购买按 VIP 价,没有 VIP 价时按原价
        private float GetVipPrice(DSStructon.clsMain.stProductInf product)
        {
            if (product.intBuyType == 0 && product.flVIPPrice > 0f)
            {
                return product.flVIPPrice;
            }
            return product.flPrice;
        }

        protected void btSave_Click(object sender, EventArgs e)
        {
            if (rblSendMode.SelectedItem == null || rblPayMode.SelectedItem == null || mUserInf.BuyInfArr == null || mUserInf.BuyInfArr.Length == 0)
            {
                return;
            }
            DSStructon.clsMain.stInParamter param = new DSStructon.clsMain.stInParamter();
            param.intType = 1;
            DSStructon.clsMain.stSendMode sendMode = myMain.GetSendModeByID(myMain.getSendModeInf(param), Convert.ToInt32(rblSendMode.SelectedValue));
            DSStructon.clsMain.stPayMode payMode = myMain.GetPayModeByID(myMain.getPayModeInf(param), Convert.ToInt32(rblPayMode.SelectedValue));
            DSStructon.clsMain.stOrderForm order = new DSStructon.clsMain.stOrderForm();
            order.ItemArr = new DSStructon.clsMain.stProductInf[mUserInf.BuyInfArr.Length];
            float weight = 0f;
            for (int i = 0; i < mUserInf.BuyInfArr.Length; i++)
            {
                order.ItemArr[i] = mUserInf.BuyInfArr[i];
                order.ItemArr[i].flPrice = GetVipPrice(mUserInf.BuyInfArr[i]);
                order.OFGoodsMoney += order.ItemArr[i].flPrice * order.ItemArr[i].intAmount;
                order.OFAmount += order.ItemArr[i].intAmount;
                weight += order.ItemArr[i].flWeight * order.ItemArr[i].intAmount;
            }
            string areaId = PanSendArea.Visible && drlSendArea.Items.Count > 0 ? drlSendArea.SelectedValue : "";
            order.OFSendMoney = myMain.GetSendModeCharge(sendMode, areaId, weight, order.OFGoodsMoney, order.OFAmount);
            if (payMode.ChargeMode == 1)
            {
                order.PayCharge = payMode.ChargeVale;
            }
            if (payMode.ChargeMode == 2)
            {
                order.PayCharge = (order.OFGoodsMoney + order.OFSendMoney) * payMode.ChargeVale;
            }
            order.OFMoneySum = order.OFGoodsMoney + order.OFSendMoney + order.PayCharge;
            order.OFID = myMain.GetNewOFID();
            order.OFTime = DateTime.Now;
            order.UserID = mUserInf.intUserID;
            order.TrueName = mUserInf.strTrueName;
            order.InUserName = myMain.CharacterReplace(txtTrueName.Text.Trim());
            order.InAddress = myMain.CharacterReplace(txtAddress.Text.Trim());
            order.InPostCode = myMain.CharacterReplace(txtPostCode.Text.Trim());
            order.InEmail = myMain.CharacterReplace(txtEmail.Text.Trim());
            order.InTel = myMain.CharacterReplace(txtTel.Text.Trim());
            order.InHandset = myMain.CharacterReplace(txtHandset.Text.Trim());
            if (areaId != "")
            {
                order.InAreaOne = drlSendArea.SelectedItem.Text;
                order.InSelAreaID = Convert.ToInt32(areaId);
            }
            order.Remark = myMain.CharacterReplace(txtRemark.Text.Trim());
            order.OFSendMode = sendMode.strSendMode;
            order.OFSendModeID = sendMode.intSendID;
            order.OFPayMode = payMode.strPayMode;
            order.OFPayModeID = payMode.intPayID;
            order.CurrencyID = mConfigInf.CurrencyInf.CurrencyID;
            order.OFSSure = mConfigInf.OFVerifyType == 0 ? 1 : 0;
            order.OFState = mConfigInf.OFVerifyType == 0 ? 0 : -1;
            if (myMain.SaveOrderForm(order) != 0)
            {
                lbResult.Text = myLanguagesDeal.GetMyString("ShoppingSaveOrderFormFailMsg");
                return;
            }
            mUserInf.BuyInfArr = null;
            mUserInf.strShoppingCar = "";
            mUserInf.intInSendMode = order.OFSendModeID;
            mUserInf.intInPayMode = order.OFPayModeID;
            param.intType = 2;
            myMain.UpdateUserInf(param, mUserInf);
            Session["UserInf"] = mUserInf;
            PanForm.Visible = false;
            param.intType = 0;
            param.strPar1 = order.OFID;
            string template = myMain.getOrderConfigInf(new DSStructon.clsMain.stInParamter()).OFPrintFormat;
            //填上城市与地区,没有发货单时发货项留空
            DSStructon.clsMain.stOrderForm saved = myMain.getOrderForm(param);
            template = string.IsNullOrEmpty(template) ? DefaultOrderTemplate : template;
            template = Supplier.NavMenu.FillCityAndAreas(template, saved, myMain.getAllParameter_AreaInf(new DSStructon.clsMain.stInParamter()));
            lbResult.Text = Supplier.NavMenu.ClearConsignPlaceholders(FillOrderTemplate(saved, template));
        }
    }
}
