/*
 * A web user control that handles sign-in, sign-out and password reset for a shop site. Page_Load
 * runs before the click handlers. It sets the clsMain connection, loads and caches the site
 * configuration in Application state, chooses which of three panels to show and fills the
 * localized texts. DoLogin checks the form and the credentials, then builds the user record:
 * browsing history, plus a cart taken from Session or rebuilt by LoadCartFromUser from the
 * Application, exchange and special-price product lists. It stores that record in Session, writes
 * two cookies and redirects. TryLoginFromCookie reverses the encrypted cookie token, so EncryptDes
 * and DecryptDes must get the same key and IV from ParseHexBytes.
 */
namespace BririRa.TP1
{
    using DSLibrary;
    using DSStructon;
    using System;
    using System.Data;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class UserLoginTwo : UserControl
    {
        protected Button btGetPass;
        protected Button btSure;
        /// <summary>
        /// One clsMain instance per control; Page_Load sets its Connection before anything else
        /// uses it, and every handler below depends on that.
        /// </summary>
        private DSLibrary.clsMain mainService = new DSLibrary.clsMain();
        /// <summary>
        /// Its MD5 hash is the fourth field of the login token, and TryLoginFromCookie rejects a
        /// token whose fourth field differs, so changing this setting invalidates every cookie
        /// already issued.
        /// </summary>
        private string cookieVerifyCode = WebConfigurationManager.AppSettings["CookieVerifyCode"];
        /// <summary>
        /// The whole string is inserted between fields when the token is built, but only its first
        /// character is used to split it, so a one-character value is needed for the four fields to
        /// come back intact.
        /// </summary>
        private string userSeparator = WebConfigurationManager.AppSettings["UserSeparator"];
        /// <summary>
        /// UserKey and UserIv are comma-separated hex lists that ParseHexBytes turns into 8 bytes
        /// each for DES; a blank value makes ParseHexBytes throw.
        /// </summary>
        private string userKey = WebConfigurationManager.AppSettings["UserKey"];
        private string userIv = WebConfigurationManager.AppSettings["UserIv"];
        /// <summary>
        /// Applied to the login cookie when DoLogin writes it and to both cookies when
        /// ClearLoginCookies resends them.
        /// </summary>
        private string cookieDomain = WebConfigurationManager.AppSettings["CookieDomain"];
        /// <summary>
        /// Filled in Page_Load; DoLogin reads IsLoginVerify from it and btGetPass_Click reads the
        /// SMTP settings and the e-mail template selector.
        /// </summary>
        private DSStructon.clsMain.stConfigInf configInfo;
        /// <summary>
        /// Working copy of the signed-in user's record, filled by DoLogin or TryLoginFromCookie
        /// before it is placed in Session.
        /// </summary>
        private DSStructon.clsMain.stUserInf userInfo;
        protected Image Image1;
        protected Image Image2;
        protected string mstrAutoLoginUrl;
        /// <summary>
        /// Source of every localized message, validator text and button caption through
        /// GetMyString.
        /// </summary>
        protected LanguagesManage myLanguagesDeal;
        /// <summary>
        /// PanLogin1 holds the sign-in form, PanLogin2 the signed-in view with log-out, and
        /// PanLogin3 the forgot-password form; ShowPanel keeps exactly one of them visible.
        /// </summary>
        protected Panel PanLogin1;
        protected TextBox txtLoginName;
        protected TextBox txtLoginPass;
        protected TextBox txtVerifyCode;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label lbLoginMessage;
        protected ImageButton ibtSure;
        protected LinkButton lbtForget;
        protected Panel PanLogin2;
        protected LinkButton lbLogOut;
        protected Panel PanLogin3;
        protected TextBox txtFGUserName;
        protected TextBox txtFGVerifyCode;
        protected RequiredFieldValidator Requiredfieldvalidator4;
        protected RequiredFieldValidator Requiredfieldvalidator6;
        protected Label lbFGMessage;
        public UserLoginTwo()
        {
        }

        /// <summary>
        /// Value 1 shows sign-in, 2 the signed-in view and 3 forgot-password; any other value, such
        /// as 0, falls out of the switch into the same state as 1.
        /// </summary>
        private void ShowPanel(int e)
        {
            switch (e)
            {
                case 1:
                    this.PanLogin1.Visible = true;
                    this.PanLogin2.Visible = false;
                    this.PanLogin3.Visible = false;
                    return;

                case 2:
                    this.PanLogin1.Visible = false;
                    this.PanLogin2.Visible = true;
                    this.PanLogin3.Visible = false;
                    return;

                case 3:
                    this.PanLogin1.Visible = false;
                    this.PanLogin2.Visible = false;
                    this.PanLogin3.Visible = true;
                    return;
            }
            this.PanLogin1.Visible = true;
            this.PanLogin2.Visible = false;
            this.PanLogin3.Visible = false;
        }

        /// <summary>
        /// Restores a signed-in session from the encrypted token cookie. Returns false when a
        /// required cookie or the token is missing, when the verify field does not match, or when
        /// the lookup yields user ID 0. Only a token that splits into four fields is examined
        /// further.
        /// </summary>
        private bool TryLoginFromCookie()
        {
            // The first cookie must carry the token sub-value, and the second cookie is only
            // checked for existence.
            if (System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AGIAbABjAFUAcwBlAHIA")] == null)
            {
                return false;
            }
            if (System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AGIAbABjAFUAcwBlAHIA")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB1AGIAbABjAHQAbwBrAGUAbgA=")] == null)
            {
                return false;
            }
            if (System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB1AHQAaABlAG4AdABpAGMAYQB0AGUAZAA=")] == null)
            {
                return false;
            }
            string e = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AGIAbABjAFUAcwBlAHIA")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB1AGIAbABjAHQAbwBrAGUAbgA=")];
            string[] parts = DecryptDes(e, ParseHexBytes(this.userKey, 8), ParseHexBytes(this.userIv, 8)).Split(this.userSeparator.ToCharArray(0, 1));
            if (parts.Length == 4)
            {
                string userName = parts[0];
                string verifyCode = parts[3];
                // Md5Hash with false gives the full lowercase digest, the same form DoLogin
                // writes, so plain string equality is enough.
                if (verifyCode != Md5Hash(this.cookieVerifyCode, false))
                {
                    return false;
                }
                DSStructon.clsMain.stInParamter stInParamter;
                stInParamter = default(DSStructon.clsMain.stInParamter);
                stInParamter.intType = 0;
                stInParamter.strPar1 = userName;
                this.userInfo = this.mainService.GetUserInf(stInParamter);
                this.userInfo.BrowseHisArr = this.mainService.getBrowseHistory(this.userInfo.intUserID);
                // A cart already held in Session takes priority over the cart saved with the
                // account; only when Session has none is LoadCartFromUser used.
                if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")] != null)
                {
                    this.userInfo.BuyInfArr = (DSStructon.clsMain.stProductInf[])Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")];
                }
                else
                {
                    this.userInfo.BuyInfArr = this.LoadCartFromUser(this.userInfo);
                }
                // Checked after history and cart are loaded; a user ID of 0 from GetUserInf counts
                // as no match, and nothing is written to Session.
                if (this.userInfo.intUserID == 0)
                {
                    return false;
                }
                Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBJAG4AZgBvAA==")] = this.userInfo;
            }
            return true;
        }

        /// <summary>
        /// Resends each login cookie found in the request with its values cleared, the configured
        /// domain and an expiry parsed from a constant date string, so the browser's copy is
        /// overwritten; a cookie absent from the request is skipped.
        /// </summary>
        private void ClearLoginCookies()
        {
            System.Web.HttpCookie httpCookie = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AGIAbABjAFUAcwBlAHIA")];
            if (httpCookie != null)
            {
                httpCookie.Values.Clear();
                httpCookie.Domain = this.cookieDomain;
                httpCookie.Expires = System.DateTime.Parse(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQA5ADAAMAAtADAAMQAtADAAMQA="));
                System.Web.HttpContext.Current.Response.SetCookie(httpCookie);
            }
            System.Web.HttpCookie httpCookie2 = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQB1AHQAaABlAG4AdABpAGMAYQB0AGUAZAA=")];
            if (httpCookie2 != null)
            {
                httpCookie2.Values.Clear();
                httpCookie2.Domain = this.cookieDomain;
                httpCookie2.Expires = System.DateTime.Parse(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQA5ADAAMAAtADAAMQAtADAAMQA="));
                System.Web.HttpContext.Current.Response.SetCookie(httpCookie2);
            }
        }

        /// <summary>
        /// Forgot-password flow: verify the typed code against Session, find the account by name,
        /// generate a six-digit password, store its hash and e-mail the plain value using a
        /// template. Nothing is updated or sent unless the template's IsAuto is 0.
        /// </summary>
        protected void btGetPass_Click(object sender, System.EventArgs e)
        {
            string strPar = this.txtFGUserName.Text.Trim();
            string text = this.txtFGVerifyCode.Text.Trim();
            // A missing Session entry is null and never equals the trimmed text, even an empty
            // one, so it also shows the verification error.
            if ((string)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != text)
            {
                this.lbFGMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFYAZQByAGkAZgB5AEMAbwBkAGUARQByAHIAbwByAA=="));
                return;
            }
            DSStructon.clsMain.stInParamter stInParamter;
            stInParamter = default(DSStructon.clsMain.stInParamter);
            stInParamter.strPar1 = strPar;
            stInParamter.intType = 0;
            DSStructon.clsMain.stUserInf userInf = this.mainService.GetUserInf(stInParamter);
            // The result is a struct, so "no account" is detected by an empty or null user name
            // rather than by a null result.
            if (userInf.strUserName == "" || userInf.strUserName == null)
            {
                this.lbFGMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAE4AbwBuAGUAQQBjAGMAbwB1AG4AdABFAHIAcgBvAHIA"));
                return;
            }
            // The same parameter struct, with the user name still in strPar1, is reused for
            // UpdateUserInf with intType switched to 4.
            stInParamter.intType = 4;
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            // Four random bytes give n, and the password is 100000 + (n mod 899999), always six
            // digits between 100000 and 999998. For example, n = 1,000,000 gives a remainder of
            // 100,001 and the password "200001".
            string text2 = (100000 + (int)(System.BitConverter.ToUInt32(randomBytes, 0) % 899999u)).ToString();
            DSStructon.clsMain.stEmail stEmail;
            stEmail = default(DSStructon.clsMain.stEmail);
            // The same template lookup in Page_Load decides whether the forgot-password link is
            // visible at all.
            DSStructon.clsMain.stSysEmail selSysEMail = this.mainService.getSelSysEMail(this.configInfo.SysEmail, 3);
            if (selSysEMail.IsAuto == 0)
            {
                stEmail.strSubject = selSysEMail.EmailTitle;
                stEmail.strBody = selSysEMail.EmailContent;
                stEmail.strTo = userInf.strEmail;
                stEmail.intFormat = 1;
                stEmail.strFrom = this.configInfo.SMTPEmail;
                stEmail.SMTPServer = this.configInfo.SMTPServer;
                stEmail.SMTPUser = this.configInfo.SMTPUser;
                stEmail.SMTPPass = this.configInfo.SMTPPass;
                stEmail.SMTPValidate = this.configInfo.SMTPValidate;
                stEmail.SMTPCC = this.configInfo.SMTPCC;
                stEmail.MailComponent = this.configInfo.MailComponent;
                stEmail.MailPort = this.configInfo.MailPort;
                // Subject and body get the same four placeholder replacements: shop name, user
                // name, new plain-text password and real name. The account itself stores only the
                // hash.
                stEmail.strSubject = stEmail.strSubject.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.configInfo.strWebName);
                stEmail.strSubject = stEmail.strSubject.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBVAHMAZQByAE4AYQBtAGUAfQA="), userInf.strUserName);
                stEmail.strSubject = stEmail.strSubject.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBQAGEAcwBzAFcAbwByAGQAfQA="), text2);
                stEmail.strSubject = stEmail.strSubject.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), userInf.strTrueName);
                stEmail.strBody = stEmail.strBody.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.configInfo.strWebName);
                stEmail.strBody = stEmail.strBody.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBVAHMAZQByAE4AYQBtAGUAfQA="), userInf.strUserName);
                stEmail.strBody = stEmail.strBody.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBQAGEAcwBzAFcAbwByAGQAfQA="), text2);
                stEmail.strBody = stEmail.strBody.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), userInf.strTrueName);
            }
            // Hashed with the same getMD5Str that DoLogin applies before CheckUser, so the mailed
            // password works at the next sign-in.
            userInf.strPassWord = this.mainService.getMD5Str(text2);
            // Short-circuit order matters: UpdateUserInf runs only when IsAuto is 0, and a return
            // of 0 counts as success; any other result leaves the message label unchanged.
            if (selSysEMail.IsAuto == 0 && this.mainService.UpdateUserInf(stInParamter, userInf) == 0)
            {
                // A SendEmail result of 0 shows the success text; otherwise a different text is
                // shown, although the account password has already been changed by then.
                if (this.mainService.SendEmail(stEmail) == 0)
                {
                    this.lbFGMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFMAdQBjAGMAZQBzAHMA"));
                    return;
                }
                this.lbFGMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFMAdQBjAGMAZQBzAHMAQgB1AHQARQBtAGEAaQBsAEgBYQBzAE4AbwBDAG8AbgBmAGkAZwA="));
            }
        }

        /// <summary>
        /// The text button and the image button (ibtSure_Click) both call DoLogin, so sign-in
        /// behaves the same whichever one is clicked.
        /// </summary>
        protected void btSure_Click(object sender, System.EventArgs e)
        {
            this.DoLogin();
        }

        private static string UrlDecode(string e)
        {
            return HttpUtility.UrlDecode(e);
        }

        private static string UrlEncode(string e)
        {
            return HttpUtility.UrlEncode(e);
        }

        /// <summary>
        /// Produces exactly o bytes from a comma-separated hex list. Items beyond o are ignored,
        /// and missing positions are filled by parsing a constant hex string. For o = 8 and
        /// "1A,2B,3C", bytes 0 to 2 are 0x1A, 0x2B and 0x3C, and bytes 3 to 7 take the filler. Null
        /// or blank input throws ArgumentNullException, and a non-hex item makes byte.Parse throw
        /// FormatException.
        /// </summary>
        private static byte[] ParseHexBytes(string e, int o)
        {
            if (e == null || e.Trim() == string.Empty)
            {
                throw new ArgumentNullException();
            }
            string[] array = e.Split(new char[]
			{
				','
			});
            int num = array.Length;
            byte[] array2 = new byte[o];
            for (int i = 0; i < o; i++)
            {
                if (i >= num)
                {
                    array2[i] = byte.Parse(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA="), System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    array2[i] = byte.Parse(array[i], System.Globalization.NumberStyles.HexNumber);
                }
            }
            return array2;
        }

        private void DoLogin()
        {
            string queryString;
            // An exception while reading falls back to an empty string and a missing key gives
            // null; both skip the return-URL redirect below.
            try
            {
                queryString = base.Page.Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("b__Uiy1ILoXjuVPtjIM")];
            }
            catch
            {
                queryString = "";
            }
            string strPar = this.txtLoginName.Text.Trim();
            string text = this.txtLoginPass.Text.Trim();
            // The typed verification code is compared with Session only when IsLoginVerify is not
            // 1.
            if (this.configInfo.IsLoginVerify != 1)
            {
                string text2 = this.txtVerifyCode.Text.Trim();
                if ((string)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != text2)
                {
                    this.lbLoginMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFYAZQByAGkAZgB5AEMAbwBkAGUARQByAHIAbwByAA=="));
                    return;
                }
            }
            // StringCheck must accept both the name and the raw password before any lookup; each
            // rejection uses the same account error text as a failed CheckUser.
            if (!this.mainService.StringCheck(strPar))
            {
                this.lbLoginMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEEAYwBjAG8AdQBuAHQARQByAHIAbwByAA=="));
                return;
            }
            if (!this.mainService.StringCheck(text))
            {
                this.lbLoginMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEEAYwBjAG8AdQBuAHQARQByAHIAbwByAA=="));
                return;
            }
            DSStructon.clsMain.stInParamter stInParamter;
            stInParamter = default(DSStructon.clsMain.stInParamter);
            // The password is replaced by its getMD5Str hash before CheckUser, so CheckUser
            // receives a hash. The cookies instead use Md5Hash of the raw text box value, which is
            // why txtLoginPass is read again below.
            text = this.mainService.getMD5Str(text);
            if (this.mainService.CheckUser(strPar, text))
            {
                stInParamter.intType = 0;
                stInParamter.strPar1 = strPar;
                this.userInfo = this.mainService.GetUserInf(stInParamter);
                this.userInfo.BrowseHisArr = this.mainService.getBrowseHistory(this.userInfo.intUserID);
                if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")] != null)
                {
                    this.userInfo.BuyInfArr = (DSStructon.clsMain.stProductInf[])Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")];
                }
                else
                {
                    this.userInfo.BuyInfArr = this.LoadCartFromUser(this.userInfo);
                }
                // Once the Session cart has been folded into userInfo, the separate Session cart
                // entry is cleared, so the cart now lives only inside the user record.
                Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAG0AcABCAHUAeQBJAG4AZgA=")] = null;
                Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.userInfo;
                stInParamter.intType = 0;
                stInParamter.strPar1 = strPar;
                // Each successful sign-in is logged with the user name and the address returned by
                // getUserRealIp.
                stInParamter.strPar2 = this.mainService.getUserRealIp();
                this.mainService.UserLoginLog(stInParamter);
                System.Web.HttpCookie httpCookie = new System.Web.HttpCookie(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAB1AGIAbABjAFUAcwBlAHIA"));
                // Field order is name, password hash, client IP and verify hash, joined by the
                // separator; TryLoginFromCookie relies on this order and on getting exactly four
                // fields back, so a separator character inside the user name would shift the
                // fields.
                string id = string.Concat(new string[]
				{
					strPar,
					this.userSeparator,
					Md5Hash(this.txtLoginPass.Text.Trim(), false).ToLower(),
					this.userSeparator,
					GetClientIp(),
					this.userSeparator,
					Md5Hash(this.cookieVerifyCode, false)
				});
                // Encrypted with the key and IV that TryLoginFromCookie decrypts with. The cookie
                // is marked Secure only when the current request is HTTPS, and it expires after
                // one hour.
                httpCookie[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB1AGIAbABjAHQAbwBrAGUAbgA=")] = EncryptDes(id, ParseHexBytes(this.userKey, 8), ParseHexBytes(this.userIv, 8));
                httpCookie.Secure = base.Request.IsSecureConnection;
                httpCookie.Expires = System.DateTime.Now.AddHours(1.0);
                httpCookie.Domain = this.cookieDomain;
                System.Web.HttpContext.Current.Response.Cookies.Add(httpCookie);
                // A second cookie lasting 20 minutes carries the numeric user ID, the name and the
                // password hash as plain sub-values, and unlike the first it gets no domain.
                System.Web.HttpCookie httpCookie2 = new System.Web.HttpCookie(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                httpCookie2[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dQBJAGQA")] = this.userInfo.intUserID.ToString();
                httpCookie2[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = strPar;
                httpCookie2[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = Md5Hash(this.txtLoginPass.Text.Trim(), false).ToLower();
                httpCookie2.Expires = System.DateTime.Now.AddMinutes(20.0);
                base.Response.Cookies.Add(httpCookie2);
                // The return URL is followed only when it is non-empty, resolves against the
                // current request URL and keeps the same host. An absolute URL pointing at another
                // host falls through to the default pages.
                if (queryString != null && queryString != "" && System.Uri.TryCreate(base.Page.Request.Url, queryString, out System.Uri returnUrl) && returnUrl.Host == base.Page.Request.Url.Host)
                {
                    base.Page.Response.Redirect(queryString);
                }
                else
                {
                    // Without a usable return URL, a non-null cart, even an empty array from
                    // LoadCartFromUser, selects the first page; a null cart selects the second.
                    if (this.userInfo.BuyInfArr != null)
                    {
                        base.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBoAG8AcABwAGkAbgBnAC4AYQBzAHAAeAA="));
                    }
                    else
                    {
                        base.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgAuAGEAcwBwAHgA"));
                    }
                }
                base.Page.Response.Redirect(base.Page.Request.RawUrl);
                return;
            }
            // Reached only when CheckUser rejects the name and hashed password.
            this.lbLoginMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEEAYwBjAG8AdQBuAHQARQByAHIAbwByAA=="));
        }

        /// <summary>
        /// Returns one server variable when a second, checked variable is present, and a third
        /// variable otherwise.
        /// </summary>
        private static string GetClientIp()
        {
            if (System.Web.HttpContext.Current.Request.ServerVariables[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABUAFQAUABfAFYASQBBAA==")] != null)
            {
                return System.Web.HttpContext.Current.Request.ServerVariables[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SABUAFQAUABfAFgAXwBGAE8AUgBXAEEAUgBEAEUARABfAEYATwBSAA==")].ToString();
            }
            return System.Web.HttpContext.Current.Request.ServerVariables[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UgBFAE0ATwBUAEUAXwBBAEQARABSAA==")].ToString();
        }

        /// <summary>
        /// Hashes through FormsAuthentication.HashPasswordForStoringInConfigFile with the algorithm
        /// name from fzt and lowercases the hex. With o true it keeps 16 characters from index 8,
        /// for example characters 8 to 23 of a 32-character digest. Every caller here passes false.
        /// </summary>
        private static string Md5Hash(string e, bool o)
        {
            string text = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(e, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQBEADUA")).ToLower();
            if (o)
            {
                text = text.Substring(8, 16);
            }
            return text;
        }

        protected void ibtSure_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            this.DoLogin();
        }

        /// <summary>
        /// UTF-8 encodes the text, encrypts it through a CryptoStream over a MemoryStream with the
        /// given 8-byte key and IV, and returns Base64. FlushFinalBlock writes the padded last
        /// block and must come before ToArray; a 20-byte input becomes 24 bytes, which is 32 Base64
        /// characters.
        /// </summary>
        private static string EncryptDes(string e, byte[] o, byte[] s)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(e);
            System.Security.Cryptography.DESCryptoServiceProvider dESCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, dESCryptoServiceProvider.CreateEncryptor(o, s), System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(bytes, 0, bytes.Length);
            cryptoStream.FlushFinalBlock();
            return System.Convert.ToBase64String(memoryStream.ToArray());
        }

        /// <summary>
        /// Inverse of EncryptDes with the same key and IV. Bad Base64, a wrong key or bad padding
        /// all end in the catch and give an empty string instead of an exception.
        /// </summary>
        private static string DecryptDes(string e, byte[] o, byte[] s)
        {
            string result;
            try
            {
                byte[] array = System.Convert.FromBase64String(e);
                System.Security.Cryptography.DESCryptoServiceProvider dESCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, dESCryptoServiceProvider.CreateDecryptor(o, s), System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(array, 0, array.Length);
                cryptoStream.FlushFinalBlock();
                result = System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Rebuilds cart items from the account's cart string. Entries are split by "|", and each
        /// needs at least four comma fields: product ID, amount, buy type and speciality text. The
        /// buy type picks the Application product list, the exchange list or the special-price
        /// list. The matching product is copied with amount and type overwritten, and speciality
        /// too for the first list. An empty cart string returns the record's existing BuyInfArr
        /// unchanged.
        /// </summary>
        private DSStructon.clsMain.stProductInf[] LoadCartFromUser(DSStructon.clsMain.stUserInf e)
        {
            int num;
            int num2;
            int num3;
            if (e.strShoppingCar.Length == 0)
            {
                return e.BuyInfArr;
            }
            string[] array = e.strShoppingCar.Split(new char[]
			{
				'|'
			});
            num3 = array.Length;
            DSStructon.clsMain.stProductInf[] array2 = (DSStructon.clsMain.stProductInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")];
            DSStructon.clsMain.stProductInf[] allExChangeProductInf = this.GetExchangeProducts();
            DSStructon.clsMain.stProductInf[] allSpecialPriceInf = this.GetSpecialPriceProducts();
            DSStructon.clsMain.stProductInf[] array3 = new DSStructon.clsMain.stProductInf[num3];
            if (num3 > 0)
            {
                for (num2 = 0; num2 < array.Length; num2++)
                {
                    string[] array4 = array[num2].Split(new char[]
					{
						','
					});
                    if (array4.Length < 4)
                    {
                        // A single entry with fewer than four fields discards the whole cart, not
                        // just that entry.
                        return null;
                    }
                    if (array4[2] == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))
                    {
                        if (array2 != null)
                        {
                            num = 0;
                            while (num < array2.Length)
                            {
                                // Products whose AddTime is later than now are passed over, so
                                // such an entry stays unmatched.
                                if (array2[num].AddTime <= System.DateTime.Now && array4[0] == array2[num].ProductID.ToString())
                                {
                                    array3[num2] = array2[num];
                                    // Convert.ToInt32 throws FormatException when the amount or
                                    // type field is not numeric, and that exception leaves this
                                    // method.
                                    array3[num2].intAmount = System.Convert.ToInt32(array4[1]);
                                    array3[num2].intBuyType = System.Convert.ToInt32(array4[2]);
                                    array3[num2].strSpeciality = array4[3];
                                    break;
                                }
                                num++;
                            }
                        }
                    }
                    if (array4[2] == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQA="))
                    {
                        if (allExChangeProductInf != null)
                        {
                            num = 0;
                            while (num < allExChangeProductInf.Length)
                            {
                                if (array4[0] == allExChangeProductInf[num].ProductID.ToString())
                                {
                                    array3[num2] = allExChangeProductInf[num];
                                    array3[num2].intAmount = System.Convert.ToInt32(array4[1]);
                                    array3[num2].intBuyType = System.Convert.ToInt32(array4[2]);
                                    break;
                                }
                                num++;
                            }
                        }
                    }
                    if (array4[2] == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MwA="))
                    {
                        if (allSpecialPriceInf != null)
                        {
                            num = 0;
                            while (num < allSpecialPriceInf.Length)
                            {
                                if (array4[0] == allSpecialPriceInf[num].ProductID.ToString())
                                {
                                    array3[num2] = allSpecialPriceInf[num];
                                    array3[num2].intAmount = System.Convert.ToInt32(array4[1]);
                                    array3[num2].intBuyType = System.Convert.ToInt32(array4[2]);
                                    break;
                                }
                                num++;
                            }
                        }
                    }
                }
            }
            // Unmatched slots keep the default struct with ProductID 0, so counting ProductID > 0
            // and copying in order removes them while keeping the rest in sequence. Slots with IDs
            // 12, 0 and 15 become the two-element array [12, 15].
            num = 0;
            num3 = 0;
            for (num2 = 0; num2 < array3.Length; num2++)
            {
                if (array3[num2].ProductID > 0)
                {
                    num3++;
                }
            }
            DSStructon.clsMain.stProductInf[] array5 = new DSStructon.clsMain.stProductInf[num3];
            for (num2 = 0; num2 < array3.Length; num2++)
            {
                if (array3[num2].ProductID > 0)
                {
                    array5[num] = array3[num2];
                    num++;
                }
            }
            return array5;
        }

        /// <summary>
        /// Returns the products whose exchange window contains the current time. It takes the list
        /// from Application state when present, otherwise queries getAllProductInf with intType 8
        /// and intNum1 -1; that query result is not written back to Application here.
        /// </summary>
        private DSStructon.clsMain.stProductInf[] GetExchangeProducts()
        {
            DSStructon.clsMain.stInParamter stInParamter;
            stInParamter = default(DSStructon.clsMain.stInParamter);
            DSStructon.clsMain.stProductInf[] allProductInf;
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdABQAHIAbwBkAHUAYwB0AA==")] == null)
            {
                stInParamter.intType = 8;
                stInParamter.strPar1 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA==");
                stInParamter.intNum1 = -1;
                allProductInf = this.mainService.getAllProductInf(stInParamter);
            }
            else
            {
                allProductInf = (DSStructon.clsMain.stProductInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdABQAHIAbwBkAHUAYwB0AA==")];
            }
            int i;
            int num = 0;
            // Two passes: count the matches, then fill an array of exactly that size. Both bounds
            // are inclusive, so a window that starts or ends at this moment still counts; an empty
            // result is a zero-length array, not null.
            for (i = 0; i < allProductInf.Length; i++)
            {
                if (allProductInf[i].ExchangeStart <= System.DateTime.Now && allProductInf[i].ExchangeEnd >= System.DateTime.Now)
                {
                    num++;
                }
            }
            DSStructon.clsMain.stProductInf[] array = new DSStructon.clsMain.stProductInf[num];
            int j = 0;
            if (num > 0)
            {
                for (i = 0; i < allProductInf.Length; i++)
                {
                    if (allProductInf[i].ExchangeStart <= System.DateTime.Now && allProductInf[i].ExchangeEnd >= System.DateTime.Now)
                    {
                        array[j] = allProductInf[i];
                        j++;
                    }
                }
            }
            return array;
        }

        /// <summary>
        /// Loads the special-price list and caches it in Application on first use, then passes it
        /// with a second parameter set to the two-argument getAllSpecialPriceInf. A null list or
        /// any exception from that call gives null, which LoadCartFromUser treats as having no
        /// special-price products.
        /// </summary>
        private DSStructon.clsMain.stProductInf[] GetSpecialPriceProducts()
        {
            DSStructon.clsMain.stInParamter stInParamter;
            stInParamter = default(DSStructon.clsMain.stInParamter);
            DSStructon.clsMain.stProductInf[] allSpecialPriceInf;
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] == null)
            {
                allSpecialPriceInf = this.mainService.getAllSpecialPriceInf(stInParamter);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] = allSpecialPriceInf;
            }
            else
            {
                allSpecialPriceInf = (DSStructon.clsMain.stProductInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")];
            }
            if (allSpecialPriceInf == null)
            {
                return null;
            }
            DSStructon.clsMain.stProductInf[] result;
            try
            {
                stInParamter.intType = 0;
                stInParamter.strPar1 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA==");
                stInParamter.intNum1 = -1;
                result = this.mainService.getAllSpecialPriceInf(allSpecialPriceInf, stInParamter);
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// ASP.NET runs this before the control's postback click handlers, so configInfo and the
        /// service connection are ready when DoLogin or btGetPass_Click run.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.mainService.Connection = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            // The configuration is fetched from clsMain only while the Application entry is empty;
            // after that every request reuses the cached value.
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                this.configInfo = this.mainService.getConfigInf();
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.configInfo;
            }
            else
            {
                this.configInfo = (DSStructon.clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            // The forgot-password link is visible only when this template's IsAuto is 0, the same
            // condition btGetPass_Click needs before it updates the account or sends mail.
            DSStructon.clsMain.stSysEmail selSysEMail = this.mainService.getSelSysEMail(this.configInfo.SysEmail, 3);
            if (selSysEMail.IsAuto == 0)
            {
                this.lbtForget.Visible = true;
            }
            else
            {
                this.lbtForget.Visible = false;
            }
            // Panels are chosen only on the first load; on postbacks their Visible state persists
            // in view state unless a handler calls ShowPanel.
            if (!this.Page.IsPostBack)
            {
                if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
                {
                    this.ShowPanel(1);
                }
                else
                {
                    this.ShowPanel(2);
                }
            }
            // Validator messages and button captions are set again on every request, postbacks
            // included, so a language change takes effect at once.
            this.RequiredFieldValidator1.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEEAYwBjAG8AdQBuAHQAUgBlAHEAdQBlAHMAdAA="));
            this.RequiredFieldValidator2.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFAAYQBzAHMAdwBvAHIAZABSAGUAcQB1AGUAcwB0AA=="));
            this.RequiredFieldValidator3.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFQAZQB4AHQAQwBvAGQAZQBSAGUAcQB1AGUAcwB0AA=="));
            this.Requiredfieldvalidator4.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEEAYwBjAG8AdQBuAHQAUgBlAHEAdQBlAHMAdAA="));
            this.Requiredfieldvalidator6.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAFQAZQB4AHQAQwBvAGQAZQBSAGUAcQB1AGUAcwB0AA=="));
            this.btGetPass.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEIAdQB0AHQAbwBuAEYAbwByAGcAbwB0AFAAYQBzAHMAdwBvAHIAZAA="));
            this.btSure.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEIAdQB0AHQAbwBuAA=="));
            this.lbtForget.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEIAdQB0AHQAbwBuAEYAbwByAGcAbwB0AFAAYQBzAHMAdwBvAHIAZAA="));
            this.lbLogOut.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABvAGcAaQBuAEIAdQB0AHQAbwBuAA=="));
        }

        /// <summary>
        /// Removes the Session entry, switches to the sign-in panel and redirects to a fixed page.
        /// </summary>
        protected void lbLogOut_Click(object sender, System.EventArgs e)
        {
            Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = null;
            this.ShowPanel(1);
            base.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBuAGQAZQB4AC4AYQBzAHAAeAA="));
        }

        /// <summary>
        /// Only switches to the forgot-password panel; the reset itself happens in btGetPass_Click.
        /// </summary>
        protected void lbtForget_Click(object sender, System.EventArgs e)
        {
            this.ShowPanel(3);
        }

        /// <summary>
        /// Returns the message for Key from a list that is cached in Application state. On first
        /// use the list is read from a file path built from the physical application path, constant
        /// segments and configInfo.CharSet; a constant suffix is appended first when the path lacks
        /// it.
        /// </summary>
        protected string GetMessageString(string Key)
        {
            DSStructon.clsMain.stMessageString[] allMessageString;

            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                string text = base.Request.PhysicalApplicationPath;
                if (!text.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
                {
                    text += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
                }
                text = text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + this.configInfo.CharSet + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XABSAGUAcwBvAHUAcgBjAGUAcwAuAHgAbQBsAA==");
                allMessageString = this.mainService.getAllMessageString(text);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = allMessageString;
            }
            else
            {
                allMessageString = (DSStructon.clsMain.stMessageString[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            string messageKey = this.mainService.getMessageKey(allMessageString, Key);
            return messageKey;
        }
    }
}
