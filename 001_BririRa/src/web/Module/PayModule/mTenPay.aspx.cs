/*
 * Takes payment for a stored order through the TenPay V3 API. Page_Load caches the site config in
 * application state, copies the order id from the request into the hidden label lbOFIDeHide, and
 * then branches on the user agent. In the in-app browser, JsApi places an order and fills the
 * protected str* fields with what a client-side pay call needs. Anywhere else, NativeByCodeUrl
 * places a native order and writes its code URL back as a PNG QR image. Every order-building
 * method loads the order and its pay mode by the id in lbOFIDeHide, so Page_Load must fill that
 * label first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DSLibrary;
using System.IO;
using Senparc.Weixin.TenPay;
using Senparc.Weixin.TenPay.V3;
using XGVAP29pn35nHcHdyF2;

namespace BririRa
{
    public class mtenpay : System.Web.UI.Page
    {
        /// <summary>
        /// strAppId, strMchId, strKey and strNotify are filled by JsApi2, Native and
        /// NativeByCodeUrl from the order's pay mode. JsApi uses locals and leaves them unset.
        /// </summary>
        protected string strAppId;
        protected string strMchId;
        protected string strKey;
        protected string strNotify;
        protected string timeStamp;
        protected string nonceStr;
        protected string paySign;
        protected string package;

        /// <summary>
        /// Output of JsApi: the app id, timestamp, nonce, package and signature for the client pay
        /// call, plus the formatted amount and the address to go to afterwards.
        /// </summary>
        protected string strappId;
        protected string strtimeStamp;
        protected string strnonceStr;
        protected string strpackage;
        protected string strpaySign;
        protected string strMoneySum;
        protected string strgotoUrl;
        clsMain mClsMain = new clsMain();
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected System.Web.UI.WebControls.Label lbOFIDeHide;
        protected System.Web.UI.WebControls.Label lbPayModeHide;
        protected System.Web.UI.WebControls.Label lbSendModeHide;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The same application-state key holds the connection string read here and the cached
            // config struct stored below.
            mClsMain.Connection = Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")].ToString();
            if (Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")] == null)
            {
                mConfigInf = mClsMain.getConfigInf();
                Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")];
            }
            // A missing order parameter makes the indexer return null, so ToString throws. The
            // empty catch swallows that and leaves lbOFIDeHide unchanged.
            try
            {
                if (this.Page.Request[ALa2hyuA.fzt("TwBGAEkARAA=")].ToString() != "")
                {
                    lbOFIDeHide.Text = this.Page.Request[ALa2hyuA.fzt("TwBGAEkARAA=")].ToString();

                }
            }
            catch { }
            string strBrowserVer = Request.UserAgent;
            // The user agent alone picks between the in-app JsApi flow and the QR-image flow.
            if(mClsMain.IsSideInWeixinBrowser(strBrowserVer))
            {
               JsApi();
            }
            else
            {
                NativeByCodeUrl();
            }
            
        }

        /// <summary>
        /// Does the same unified order as JsApi, but stores the timestamp, package and signature in
        /// the un-prefixed fields timeStamp, package and paySign. It does not set the str* fields
        /// or the return address.
        /// </summary>
        public void JsApi2()
        {
            DSStructon.clsMain.stOrderForm mOrderForm = new DSStructon.clsMain.stOrderForm();
            DSStructon.clsMain.stInParamter mInPar2 = new DSStructon.clsMain.stInParamter();
            mInPar2.intType = 0;
            mInPar2.strPar1 = lbOFIDeHide.Text;
            mOrderForm = mClsMain.getOrderForm(mInPar2);
            DSStructon.clsMain.stPayMode mPayMode = new DSStructon.clsMain.stPayMode();
            mPayMode = mClsMain.GetPayModeByID(mOrderForm.OFPayModeID);
            string strOpenId = (string)Session[ALa2hyuA.fzt("dwB4AE8AcABlAG4ASQBEAA==")];
            string outTradeNo = mOrderForm.OFID + Senparc.Weixin.TenPay.V3.TenPayV3Util.BuildRandomStr(15);
            string nonceStr = TenPayV3Util.GetNoncestr();
            timeStamp = TenPayV3Util.GetTimestamp();
            nonceStr = TenPayV3Util.GetNoncestr();
            string bady = mOrderForm.OFID;
            int total_fee = System.Convert.ToInt32(mOrderForm.OFMoneySum * 100);
            strAppId = mPayMode.strRemark3;
            strMchId = mPayMode.strRemark1;
            strKey = mPayMode.strRemark2;
            int lastIndex = this.Page.Request.Url.AbsoluteUri.LastIndexOf(ALa2hyuA.fzt("LwA="));
            strNotify = this.Page.Request.Url.AbsoluteUri.Substring(0, lastIndex) + ALa2hyuA.fzt("LwBtAFQAZQBuAFAAYQB5AE4AbwB0AGkAZgB5AFUAcgBsAC4AYQBzAHAAeAA=");
            // The positional arguments follow Senparc's constructor order: app id, merchant id,
            // body, out_trade_no, fee in cents, client IP, notify URL, trade type, open id, key
            // and nonce.
            TenPayV3UnifiedorderRequestData dataInfo = new TenPayV3UnifiedorderRequestData(
                 strAppId, strMchId, bady, outTradeNo, total_fee, Request.UserHostAddress, strNotify, TenPayV3Type.JSAPI, strOpenId, strKey, nonceStr
                 );
            UnifiedorderResult result = TenPayV3.Unifiedorder(dataInfo);
            package = string.Format(ALa2hyuA.fzt("cAByAGUAcABhAF8AaQBkAD0A"), result.prepay_id);
             paySign = TenPayV3.GetJsPaySign(strAppId, timeStamp, nonceStr, package, strKey, ALa2hyuA.fzt("TQBEADUA"));

            }
        /// <summary>
        /// Places a JSAPI unified order for the order whose id is in lbOFIDeHide, using the payer's
        /// open id from session. It exposes everything the client needs to open the pay dialog. The
        /// pay mode's strRemark3, strRemark1 and strRemark2 fill the app id, merchant id and key
        /// slots of the request. strRemark2 also signs the client parameters.
        /// </summary>
        public void JsApi()
        {
            DSStructon.clsMain.stOrderForm mOrderForm = new DSStructon.clsMain.stOrderForm();
            DSStructon.clsMain.stInParamter mInPar2 = new DSStructon.clsMain.stInParamter();
            mInPar2.intType = 0;
            mInPar2.strPar1 = lbOFIDeHide.Text;
            mOrderForm = mClsMain.getOrderForm(mInPar2);
            DSStructon.clsMain.stPayMode mPayMode = new DSStructon.clsMain.stPayMode();
            mPayMode = mClsMain.GetPayModeByID(mOrderForm.OFPayModeID);
            string strOpenId = (string)Session[ALa2hyuA.fzt("dwB4AE8AcABlAG4ASQBEAA==")];
            // OFID plus 15 random characters gives a fresh trade number on each load. The notify
            // page recovers the order by taking the first 17 characters back, so this only
            // round-trips when OFID is exactly 17 characters long.
            string outTradeNo = mOrderForm.OFID + Senparc.Weixin.TenPay.V3.TenPayV3Util.BuildRandomStr(15);
            // The notify URL keeps the current absolute URI up to the last match of the fixed
            // marker and then appends a fixed suffix. If the marker is absent, LastIndexOf gives
            // -1 and Substring throws.
            int lastIndex = this.Page.Request.Url.AbsoluteUri.LastIndexOf(ALa2hyuA.fzt("LwA="));
            string strNotifyV3 = this.Page.Request.Url.AbsoluteUri.Substring(0, lastIndex) + ALa2hyuA.fzt("LwBtAFQAZQBuAFAAYQB5AE4AbwB0AGkAZgB5AFUAcgBsAC4AYQBzAHAAeAA=");
            string timeStamp = TenPayV3Util.GetTimestamp();
            string nonceStr = TenPayV3Util.GetNoncestr();
            string bady = mOrderForm.OFID;
            // The amount is sent in cents. Convert.ToInt32 rounds to nearest rather than
            // truncating. For example, a float 12.34 times 100 is about 1233.9999, and it becomes
            // 1234.
            int total_fee = System.Convert.ToInt32(mOrderForm.OFMoneySum * 100);
            TenPayV3UnifiedorderRequestData dataInfo = new TenPayV3UnifiedorderRequestData(
                mPayMode.strRemark3, mPayMode.strRemark1, bady, outTradeNo, total_fee, Request.UserHostAddress, strNotifyV3, TenPayV3Type.JSAPI, strOpenId, mPayMode.strRemark2, nonceStr
                );
            UnifiedorderResult result = TenPayV3.Unifiedorder(dataInfo);
             // The package string is the prepay_id from the order result formatted into a fixed
             // template. It is signed below together with the same timestamp and nonce.
             string package = string.Format(ALa2hyuA.fzt("cAByAGUAcABhAF8AaQBkAD0A"), result.prepay_id);

            strappId = mPayMode.strRemark3;
            // The client must be handed exactly these timestamp, nonce and package values, because
            // strpaySign is computed over them and the key.
            strtimeStamp = timeStamp;
            strnonceStr = nonceStr;
            strpackage = package;
            strpaySign = TenPayV3.GetJsPaySign(mPayMode.strRemark3, timeStamp, nonceStr, package, mPayMode.strRemark2, ALa2hyuA.fzt("TQBEADUA"));
            // Needs mConfigInf for its fallback format, so it depends on Page_Load having loaded
            // the config first.
            strMoneySum = TotalCurrencyFormatOut(mOrderForm.OFMoneySum, mOrderForm.CurrencyID);

            // The return address depends on the order's terminal code. Codes 1, 3 and 10 each get
            // a fixed address with the order id appended. Any other code gets a fixed address with
            // no id.
            if (mOrderForm.UserTerminal == 1)
            {
                strgotoUrl = ALa2hyuA.fzt("aAB0AHQAcAA6AC8ALwBsAGMAbABjAG4ALgBnAGMAbABvAGIAYQBsAHMAZQBuAGQALgBjAG8AbQAvAFYAaQBlAHcATwByAGQAZQByAC4AYQBzAHAAeAA/AE8ARgBJAEQAPQA=") + mOrderForm.OFID;
            }

            else if (mOrderForm.UserTerminal == 3)
            {
                strgotoUrl = ALa2hyuA.fzt("VgBNAFMAaABvAHAALwB2AG0AUwBoAG8AcABPAHIAZABlAHIAVgBpAGUAdwAuAGEAcwBwAHgAPwBPAEYASQBEAD0A") + mOrderForm.OFID;
            }
            else if (mOrderForm.UserTerminal == 10)
            {
                strgotoUrl = ALa2hyuA.fzt("aAB0AHQAcAA6AC8ALwBzAGgAbwBwAC4AZwBjAGwAbwBiAGEAbABzAGUAbgBkAC4AYwBvAG0ALwBWAGkAZQB3AE8AcgBkAGUAcgAuAGEAcwBwAHgAPwBPAEYASQBEAD0A") + mOrderForm.OFID;
            }
            else
            {
                strgotoUrl = ALa2hyuA.fzt("VQBzAGUAcgBDAGUAbgB0AGUAcgAuAGEAcwBwAHgA");
            }
        }
         
        /// <summary>
        /// Builds a signed native-pay URL from the pay mode's credentials and returns it to the
        /// client as a 300 by 300 PNG QR code. The trade number here is the current local time in a
        /// fixed format, not an order-based value.
        /// </summary>
        public void Native()
        {
            RequestHandler packageReqHandler = new RequestHandler(null);
            string timeStamp = TenPayV3Util.GetTimestamp();
            string nonceStr = TenPayV3Util.GetNoncestr();
            DSStructon.clsMain.stOrderForm mOrderForm = new DSStructon.clsMain.stOrderForm();
            DSStructon.clsMain.stInParamter mInPar2 = new DSStructon.clsMain.stInParamter();
            mInPar2.intType = 0;
            mInPar2.strPar1 = lbOFIDeHide.Text;
            mOrderForm = mClsMain.getOrderForm(mInPar2);
            DSStructon.clsMain.stPayMode mPayMode = new DSStructon.clsMain.stPayMode();
            mPayMode = mClsMain.GetPayModeByID(mOrderForm.OFPayModeID);
            string outTradeNo = DateTime.Now.ToString(ALa2hyuA.fzt("eQB5AHkAeQBNAE0AZABkAEgASABtAG0AcwBzAA==")); 
            strAppId = mPayMode.strRemark3;
            strMchId = mPayMode.strRemark1;
            strKey = mPayMode.strRemark2;
            int lastIndex = this.Page.Request.Url.AbsoluteUri.LastIndexOf(ALa2hyuA.fzt("LwA="));
            strNotify = this.Page.Request.Url.AbsoluteUri.Substring(0, lastIndex) + ALa2hyuA.fzt("LwBtAFQAZQBuAFAAYQB5AE4AbwB0AGkAZgB5AFUAcgBsAC4AYQBzAHAAeAA=");

            int total_fee = System.Convert.ToInt32(mOrderForm.OFMoneySum * 100);
            packageReqHandler.SetParameter(ALa2hyuA.fzt("YQBwAHAAaQBkAA=="), strAppId); 
            packageReqHandler.SetParameter(ALa2hyuA.fzt("bQBjAGgAXwBpAGQA"), strMchId); 
            packageReqHandler.SetParameter(ALa2hyuA.fzt("bgBvAG4AYwBlAF8AcwB0AHIA"), timeStamp);
            packageReqHandler.SetParameter(ALa2hyuA.fzt("bgBvAG4AYwBlAF8AcwB0AHIA"), nonceStr);
            packageReqHandler.SetParameter(ALa2hyuA.fzt("cAByAG8AZAB1AGMAdABfAGkAZAA="), outTradeNo);
            // CreateMd5Sign signs the parameters set above, with strKey added under the given key
            // name. NativePay then receives that signature together with the same app id,
            // timestamp, merchant id, nonce and trade number.
            string sign = packageReqHandler.CreateMd5Sign(ALa2hyuA.fzt("awBlAHkA"), strKey);
            string nativeUrl = TenPayV3.NativePay(strAppId, timeStamp, strMchId, nonceStr, outTradeNo, sign);

            ZXing.Common.BitMatrix bit = new ZXing.MultiFormatWriter().encode(nativeUrl, ZXing.BarcodeFormat.QR_CODE, 300, 300);
            ZXing.BarcodeWriter wr = new ZXing.BarcodeWriter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Drawing.Bitmap img = wr.Write(bit);
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            ms.WriteTo(Response.OutputStream);
            Response.ContentType = ALa2hyuA.fzt("aQBtAGEAZwBlAC8AcABuAGcA");
        }

        /// <summary>
        /// Places a NATIVE unified order with no open id and renders the returned code_url as a 300
        /// by 300 PNG QR code in the response. Non-WeChat browsers take this path from Page_Load.
        /// </summary>
        public void NativeByCodeUrl()
        {
            string nonceStr = TenPayV3Util.GetNoncestr();

            DSStructon.clsMain.stOrderForm mOrderForm = new DSStructon.clsMain.stOrderForm();
            DSStructon.clsMain.stInParamter mInPar2 = new DSStructon.clsMain.stInParamter();
            mInPar2.intType = 0;
            mInPar2.strPar1 = lbOFIDeHide.Text;
            mOrderForm = mClsMain.getOrderForm(mInPar2);
            DSStructon.clsMain.stPayMode mPayMode = new DSStructon.clsMain.stPayMode();
            mPayMode = mClsMain.GetPayModeByID(mOrderForm.OFPayModeID);
            strAppId = mPayMode.strRemark3;
            strMchId = mPayMode.strRemark1;
            strKey = mPayMode.strRemark2;
            int lastIndex = this.Page.Request.Url.AbsoluteUri.LastIndexOf(ALa2hyuA.fzt("LwA="));
            strNotify = this.Page.Request.Url.AbsoluteUri.Substring(0, lastIndex) + ALa2hyuA.fzt("LwBtAFQAZQBuAFAAYQB5AE4AbwB0AGkAZgB5AFUAcgBsAC4AYQBzAHAAeAA=");
            string outTradeNo = mOrderForm.OFID + Senparc.Weixin.TenPay.V3.TenPayV3Util.BuildRandomStr(15);

            int total_fee = System.Convert.ToInt32(mOrderForm.OFMoneySum * 100);
            string bady = mOrderForm.OFID;

            int lastIndex2 = this.Page.Request.Url.AbsoluteUri.LastIndexOf(ALa2hyuA.fzt("LwA="));
            string strNotifyV3 = this.Page.Request.Url.AbsoluteUri.Substring(0, lastIndex2) + ALa2hyuA.fzt("LwBtAFQAZQBuAFAAYQB5AE4AbwB0AGkAZgB5AFUAcgBsAC4AYQBzAHAAeAA=");

            // Positionally the same as JsApi, except that the trade type is NATIVE and the open id
            // is null. The optional fields that follow are null, apart from one fixed string and
            // bady, the order id, at the end.
            TenPayV3UnifiedorderRequestData dataInfo = new TenPayV3UnifiedorderRequestData(
                mPayMode.strRemark3, mPayMode.strRemark1, bady, outTradeNo, total_fee, Request.UserHostAddress, strNotifyV3, TenPayV3Type.NATIVE, null, mPayMode.strRemark2, nonceStr, null, null, null, null, null, ALa2hyuA.fzt(""), null, bady
                );
            
            UnifiedorderResult result = TenPayV3.Unifiedorder(dataInfo);
            string codeUrl = result.code_url;
            // With no code_url there is nothing to encode. Response.End stops the page before the
            // QR step runs.
            if (codeUrl == null || codeUrl == "")
            {
                Response.End();
            }
            // ZXing builds the QR matrix, renders it to a bitmap, and saves it as PNG into memory.
            // The memory stream is then copied into the response body.
            ZXing.Common.BitMatrix bit = new ZXing.MultiFormatWriter().encode(codeUrl, ZXing.BarcodeFormat.QR_CODE, 300, 300);
            ZXing.BarcodeWriter wr = new ZXing.BarcodeWriter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Drawing.Bitmap img = wr.Write(bit);
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            ms.WriteTo(Response.OutputStream);
            Response.ContentType = ALa2hyuA.fzt("aQBtAGEAZwBlAC8AcABuAGcA");
        }
        /// <summary>
        /// Formats myPrice for the currency intID using the currency list cached in application
        /// state. It falls back to mConfigInf.PriceFormat when no list is cached or no currency
        /// matches. A default currency shows the price unchanged; any other currency multiplies it
        /// by ExchangeRate first. For example, 10 at a rate of 6.5 is formatted as 65.
        /// </summary>
        protected string TotalCurrencyFormatOut(float myPrice, int intID)
        {
            string CurrencyFormatOut;
            DSStructon.clsMain.stCurrency mCurrency = new DSStructon.clsMain.stCurrency();
            // On first use the full currency list is loaded and cached. Later calls read the same
            // application-state entry.
            if (Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBDAHUAcgByAGUAbgBjAHkA")] == null)
            {
                DSStructon.clsMain.stInParamter pPar2 = new DSStructon.clsMain.stInParamter();
                pPar2.intType = 0;
                DSStructon.clsMain.stCurrency[] mCur = mClsMain.getAllCurrencyInf(pPar2);
                Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBDAHUAcgByAGUAbgBjAHkA")] = mCur;
            }
            else
            {
                DSStructon.clsMain.stCurrency[] mCur = (DSStructon.clsMain.stCurrency[])Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBDAHUAcgByAGUAbgBjAHkA")];
            }
            DSStructon.clsMain.stCurrency[] CurrencyCollection = (DSStructon.clsMain.stCurrency[])Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBDAHUAcgByAGUAbgBjAHkA")];
            if (CurrencyCollection == null)
            {
                return myPrice.ToString(mConfigInf.PriceFormat);
            }
            for (int i = 0; i < CurrencyCollection.Length; i++)
            {
                if (CurrencyCollection[i].CurrencyID == intID)
                {
                    mCurrency = CurrencyCollection[i];
                    break;
                }
            }
            // When no entry matches, mCurrency stays as newly created. A CurrencyID of 0 routes it
            // to the plain config format.
            if (mCurrency.CurrencyID == 0)
            {
                return myPrice.ToString(mConfigInf.PriceFormat);
            }
            if (mCurrency.IsDefault == 1)
            {
                // An empty DefinitionFormat means the output is the symbol followed by the number.
                // Otherwise the fixed placeholder token inside DefinitionFormat is replaced by the
                // formatted number.
                if (mCurrency.DefinitionFormat == "")
                {
                    CurrencyFormatOut = mCurrency.CurrencySymbol + mClsMain.FormatNumberToString(myPrice, mCurrency.TotalDecimalpoint, mCurrency.ShowNumType);
                    return CurrencyFormatOut;
                }
                else
                {
                    CurrencyFormatOut = mCurrency.DefinitionFormat;
                    CurrencyFormatOut = CurrencyFormatOut.Replace(ALa2hyuA.fzt("KABQACkA"), mClsMain.FormatNumberToString(myPrice, mCurrency.TotalDecimalpoint, mCurrency.ShowNumType));
                    return CurrencyFormatOut;
                }
            }
            else
            {
                if (mCurrency.DefinitionFormat == "")
                {
                    CurrencyFormatOut = mCurrency.CurrencySymbol + mClsMain.FormatNumberToString(myPrice * mCurrency.ExchangeRate, mCurrency.TotalDecimalpoint, mCurrency.ShowNumType);
                    return CurrencyFormatOut;
                }
                else
                {
                    CurrencyFormatOut = mCurrency.DefinitionFormat;
                    CurrencyFormatOut = CurrencyFormatOut.Replace(ALa2hyuA.fzt("KABQACkA"), mClsMain.FormatNumberToString(myPrice * mCurrency.ExchangeRate, mCurrency.TotalDecimalpoint, mCurrency.ShowNumType));
                    return CurrencyFormatOut;
                }
            }
        }
    }
}
