/*
 * Runs a credit-card payment page for the order held in session state. Page_Load must run first:
 * it sets the database connection, loads site settings and the order into fields, and on the first
 * request fills the expiry-year list and the money labels. The pay button combines the order's
 * address, the card fields and API credentials from the order's payment mode, then calls
 * payPal.StartPay followed by ExcuteReslut. On success UpdateOrder changes the order's stored
 * status, records a bill, sends the order e-mail and removes the order from session. On failure
 * the localized error text and the gateway messages are shown.
 */
namespace BririRa.UserControl
{
    using BririRa;
    using DSLibrary;
    using DSPaypal;
    using DSStructon;
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using XGVAP29pn35nHcHdyF2;

    public class CreditCardPaypal : System.Web.UI.UserControl
    {
        /// <summary>
        /// Site settings, loaded again on every request in Page_Load and read by the tax check and
        /// by SendOrderEmail.
        /// </summary>
        private DSStructon.clsMain.stConfigInf configInf;
        /// <summary>
        /// The pending order, copied from session on every request, because fields don't survive
        /// between requests; the click handler and the mail and bill steps all read it.
        /// </summary>
        private DSStructon.clsMain.stOrderForm orderForm;
        /// <summary>
        /// Gives localized text by key for the result message and the validator messages.
        /// </summary>
        protected LanguagesManage myLanguagesDeal;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected DropDownList drlCreditCartType;
        protected TextBox txtCreditCardNumber;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected DropDownList drlExpMonth;
        protected DropDownList drlExpYear;
        protected TextBox txtCVV2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Button btPay;
        protected Label lbMessage;
        protected Label lbGoodsMoney;
        protected Label lbSendMoney;
        protected Label lbTaxMoney;
        protected Label lbMoneySum;
        private DSLibrary.clsMain mainLib = new DSLibrary.clsMain();
        private DSPaypal.clsMain payPal = new DSPaypal.clsMain();

        private void ShowOrderMoney()
        {
            // Stays 0 unless intTaxCess is 1, so the tax label shows zero when tax is off.
            float num = 0f;
            this.lbGoodsMoney.Text = this.orderForm.OFGoodsMoney.ToString(ALa2hyuA.fzt("MAAuADAAMAA="));
            this.lbSendMoney.Text = this.orderForm.OFSendMoney.ToString(ALa2hyuA.fzt("MAAuADAA"));
            if (this.configInf.intTaxCess == 1)
            {
                // Tax is not stored on the order; it is what is left of the total after goods and
                // shipping, e.g. 115 - 100 - 10 = 5.
                num = (this.orderForm.OFMoneySum - this.orderForm.OFGoodsMoney) - this.orderForm.OFSendMoney;
            }
            this.lbTaxMoney.Text = num.ToString(ALa2hyuA.fzt("MAAuADAAMAA="));
            this.lbMoneySum.Text = this.orderForm.OFMoneySum.ToString(ALa2hyuA.fzt("MAAuADAAMAA="));
        }

        /// <summary>
        /// Builds a bill record for the order's full amount, with the order's payer, pay mode and
        /// user. Any exception is swallowed, so a failed save never stops UpdateOrder from sending
        /// the e-mail and clearing the session.
        /// </summary>
        private void SaveBillInfo(DSStructon.clsMain.stOrderForm order)
        {
            DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
            try
            {
                DSStructon.clsMain.stOFBillInf stBillInf = new DSStructon.clsMain.stOFBillInf();
                stBillInf.GatheringAccount = "";
                stBillInf.GatheringBank = "";
                stBillInf.GatheringMode = 0;
                stBillInf.GatheringTime = DateTime.Now;
                stBillInf.GathieringMoney = order.OFMoneySum;
                stBillInf.OFID = order.OFID;
                stBillInf.Operator = "";
                stBillInf.PaymentMan = order.PayUserTrueName;
                stBillInf.PaymentMode = order.OFPayMode;
                stBillInf.PaymentModeID = order.OFPayModeID;
                stBillInf.Remark = "";
                stBillInf.AccountID = 0;
                stBillInf.UserName = order.PayUserName;
                stBillInf.UserID = order.UserID;
                // The bill number is a fixed prefix followed by the order ID, so each order gets
                // exactly one bill number.
                stBillInf.BillNum = ALa2hyuA.fzt("QgA=") + order.OFID;
                stPar.intType = 0;
                this.mainLib.SaveOFBillInf(stBillInf, stPar);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the pay click after Page_Load has loaded orderForm; this event fires only on a
        /// postback, and Page_Load has already run by then.
        /// </summary>
        protected void btPay_Click(object sender, EventArgs e)
        {
            DSPaypal.clsMain.stBuyerInf info = new DSPaypal.clsMain.stBuyerInf();
            // This one-element array is only a placeholder; both branches below replace it.
            DSStructon.clsMain.stPayMode[] infArray = new DSStructon.clsMain.stPayMode[1];
            DSStructon.clsMain.stPayMode outerPayMode = new DSStructon.clsMain.stPayMode();
            DSStructon.clsMain.stInParamter inParamter = new DSStructon.clsMain.stInParamter();
            // The payment-mode list is read once with intType 1 and cached in application state,
            // so later clicks reuse it without a database call.
            if (this.Application[ALa2hyuA.fzt("")] == null)
            {
                inParamter.intType = 1;
                infArray = this.mainLib.getPayModeInf(inParamter);
                this.Application[ALa2hyuA.fzt("")] = infArray;
            }
            else
            {
                infArray = (DSStructon.clsMain.stPayMode[]) this.Application[ALa2hyuA.fzt("")];
            }
            // Finds the mode matching the order's pay mode ID; its three remark fields supply the
            // gateway username, password and signature used below.
            outerPayMode = this.mainLib.GetPayModeByID(infArray, this.orderForm.OFPayModeID);
            info.Address1 = this.orderForm.InAddress;
            info.Amount = this.orderForm.OFMoneySum;
            // The card number, type, CVV2 and expiry come from the form, while the name, address
            // and amount come from the order.
            info.CardNumber = this.txtCreditCardNumber.Text;
            info.CartType = this.drlCreditCartType.SelectedValue;
            info.City = this.orderForm.InCity;
            info.CVV2 = this.txtCVV2.Text;
            info.expMonth = this.drlExpMonth.SelectedValue;
            info.expYear = this.drlExpYear.SelectedValue;
            info.FirstName = this.orderForm.InUserName;
            info.LastName = this.orderForm.InUserName2;
            info.State = this.orderForm.InAreaTwo;
            info.ZipCode = this.orderForm.InPostCode;
            info.APIInf.UserName = outerPayMode.strRemark1;
            info.APIInf.Password = outerPayMode.strRemark2;
            info.APIInf.Signature = outerPayMode.strRemark3;
            // StartPay must come before ExcuteReslut, which returns the result of that call.
            this.payPal.StartPay(info);
            DSPaypal.clsMain.stResultInf inf3 = new DSPaypal.clsMain.stResultInf();
            inf3 = this.payPal.ExcuteReslut();
            string str = "";
            // ErrInf may be null when there are no errors. Each message is HTML-encoded before it
            // goes into the label, which renders as HTML, and a separator string follows each one.
            if (inf3.ErrInf != null)
            {
                for (int i = 0; i < inf3.ErrInf.Length; i++)
                {
                    str = str + HttpUtility.HtmlEncode(inf3.ErrInf[i].LongMessage) + ALa2hyuA.fzt("PABiAHIAPgA=");
                }
            }
            // On success the collected messages are ignored and the order is finalized; on failure
            // the order and session stay as they were, so the user can try again.
            if (inf3.IsSuccess)
            {
                this.lbMessage.Text = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABOAGUAdABQAGEAeQBtAGUAbgB0AFMAdQBjAGMAZQBzAHMATQBzAGcAMQA="));
                this.UpdateOrder();
            }
            else
            {
                this.lbMessage.Text = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABOAGUAdABQAGEAeQBtAGUAbgB0AEUAcgByAG8AcgBNAHMAZwAxAA==")) + ALa2hyuA.fzt("IAA8AGIAcgA+AA==") + str;
            }
        }

        /// <summary>
        /// Fills the expiry-year list with 20 years starting at the current one, e.g. Y through
        /// Y+19. Clear() stops items from being added twice if this runs again.
        /// </summary>
        private void InfoConfiguration()
        {
            int num = DateTime.Now.Year;
            this.drlExpYear.Items.Clear();
            for (int num3 = num; num3 < (num + 20); num3++)
            {
                ListItem item = new ListItem();
                item.Text = num3.ToString();
                item.Value = num3.ToString();
                this.drlExpYear.Items.Add(item);
            }
            this.RequiredFieldValidator1.ErrorMessage = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("QwByAGUAZABpAHQAQwBhAHIAZABUAGUAeAB0AEkAbgBwAHUAdABOAHUAbQBiAGUAcgBNAHMAZwA="));
            this.RequiredFieldValidator2.ErrorMessage = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("QwByAGUAZABpAHQAQwBhAHIAZABUAGUAeAB0AEkAbgBwAHUAdABWAGUAcgBpAGYAaQBjAGEAdABpAG8AbgBOAHUAbQBiAGUAcgBNAHMAZwA="));
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The empty InitializeComponent is called before base.OnInit, so any wiring it holds
        /// exists before Init events are raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// The connection is set before any mainLib call below. Without an order in session the
        /// user is redirected; Response.Redirect(url) ends the response, so the session cast below
        /// is never reached with a null.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.mainLib.Connection = this.Application[ALa2hyuA.fzt("")].ToString();
            if (this.Session[ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0A")] == null)
            {
                this.Page.Response.Redirect(ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }
            // Settings are loaded from the database once and then read from application state.
            if (this.Application[ALa2hyuA.fzt("")] == null)
            {
                this.configInf = this.mainLib.getConfigInf();
                this.Application[ALa2hyuA.fzt("")] = this.configInf;
            }
            else
            {
                this.configInf = (DSStructon.clsMain.stConfigInf) this.Application[ALa2hyuA.fzt("")];
            }
            this.orderForm = (DSStructon.clsMain.stOrderForm) this.Session[ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0A")];
            // Only the first request fills the lists and labels; on postback ViewState keeps them,
            // and refilling them would reset the user's selected expiry year.
            if (!this.Page.IsPostBack)
            {
                this.InfoConfiguration();
                this.ShowOrderMoney();
            }
        }

        /// <summary>
        /// Stores the order ID and a status code through UpdateOrderForm, then records the bill and
        /// sends the e-mail. Clearing the session comes last, so any later request to this control
        /// is redirected by Page_Load instead of charging the same order again.
        /// </summary>
        private void UpdateOrder()
        {
            DSStructon.clsMain.stInParamter inParamter = new DSStructon.clsMain.stInParamter();
            inParamter.intType = 0;
            inParamter.strPar1 = this.orderForm.OFID;
            inParamter.strPar2 = ALa2hyuA.fzt("MgA=");
            this.mainLib.UpdateOrderForm(inParamter);
            this.SaveBillInfo(this.orderForm);
            this.SendOrderEmail(this.orderForm);
            this.Session[ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0A")] = null;
        }

        /// <summary>
        /// Loads the e-mail template chosen by the configured SysEmail and the value 5. Mail is
        /// sent only when IsAuto is 0 and the order has a recipient address.
        /// </summary>
        private void SendOrderEmail(DSStructon.clsMain.stOrderForm order)
        {
            DSStructon.clsMain.stEmail stEmail = new DSStructon.clsMain.stEmail();
            DSStructon.clsMain.stSysEmail selSysEMail = new DSStructon.clsMain.stSysEmail();
            DSStructon.clsMain.stMessageString[] Application = (DSStructon.clsMain.stMessageString[]) this.Application[ALa2hyuA.fzt("")];
            selSysEMail = this.mainLib.getSelSysEMail(this.configInf.SysEmail, 5);
            string orderShoppingInf = "";
            if (selSysEMail.IsAuto == 0)
            {
                if (order.InEmail != "")
                {
                    if (selSysEMail.IsAuto == 0)
                    {
                        // Builds the order details block for the body from the order and the
                        // message-string array read from application state.
                        orderShoppingInf = this.mainLib.getOrderShoppingInf(order, Application);
                        stEmail.strSubject = selSysEMail.EmailTitle;
                        stEmail.strBody = selSysEMail.EmailContent;
                        stEmail.strTo = order.InEmail;
                        stEmail.intFormat = 1;
                        stEmail.strFrom = this.configInf.SMTPEmail;
                        stEmail.SMTPServer = this.configInf.SMTPServer;
                        stEmail.SMTPUser = this.configInf.SMTPUser;
                        stEmail.SMTPPass = this.configInf.SMTPPass;
                        stEmail.SMTPValidate = this.configInf.SMTPValidate;
                        stEmail.SMTPCC = this.configInf.SMTPCC;
                        stEmail.MailComponent = this.configInf.MailComponent;
                        stEmail.MailPort = this.configInf.MailPort;
                        // Placeholders are filled in the subject with the raw name and address,
                        // but in the body these are HTML-encoded, because the body also takes the
                        // HTML order details.
                        stEmail.strSubject = stEmail.strSubject.Replace(ALa2hyuA.fzt("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.configInf.strWebName);
                        stEmail.strSubject = stEmail.strSubject.Replace(ALa2hyuA.fzt("ewBPAHIAZABlAHIASQBEAH0A"), order.OFID);
                        stEmail.strSubject = stEmail.strSubject.Replace(ALa2hyuA.fzt("ewBNAG8AbgBlAHkAfQA="), order.OFMoneySum.ToString(ALa2hyuA.fzt("MAAuADAAMAA=")));
                        stEmail.strSubject = stEmail.strSubject.Replace(ALa2hyuA.fzt("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), order.InUserName);
                        stEmail.strSubject = stEmail.strSubject.Replace(ALa2hyuA.fzt("ewBBAGQAZAByAGUAcwBzAH0A"), order.InAddress);
                        stEmail.strBody = stEmail.strBody.Replace(ALa2hyuA.fzt("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.configInf.strWebName);
                        stEmail.strBody = stEmail.strBody.Replace(ALa2hyuA.fzt("ewBPAHIAZABlAHIASQBEAH0A"), order.OFID);
                        stEmail.strBody = stEmail.strBody.Replace(ALa2hyuA.fzt("ewBNAG8AbgBlAHkAfQA="), order.OFMoneySum.ToString(ALa2hyuA.fzt("MAAuADAAMAA=")));
                        stEmail.strBody = stEmail.strBody.Replace(ALa2hyuA.fzt("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), HttpUtility.HtmlEncode(order.InUserName));
                        stEmail.strBody = stEmail.strBody.Replace(ALa2hyuA.fzt("ewBBAGQAZAByAGUAcwBzAH0A"), HttpUtility.HtmlEncode(order.InAddress));
                        stEmail.strBody = stEmail.strBody.Replace(ALa2hyuA.fzt("ewBPAHIAZABlAHIASQBuAGYAfQA="), orderShoppingInf);
                        this.mainLib.SendEmail(stEmail);
                    }
                }
            }
        }
    }
}
