/*
 * Builds the WeChat JS-SDK configuration for this page on every load. It first gets the site
 * configuration, sharing it across requests through Application state. It then reads the
 * credentials from pay-mode record 16 and signs the current request URL with them, copying the
 * results into protected fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Senparc.Weixin.MP.CommonAPIs;
using Senparc.Weixin.MP.Containers;
using Senparc.Weixin.MP;
using Senparc.Weixin;

namespace BririRa.Mobile
{
    public partial class Share : System.Web.UI.Page
    {
        /// <summary>
        /// Its connection string is set again from Application state at the start of each load,
        /// before any query.
        /// </summary>
        private DSLibrary.clsMain cdy = new DSLibrary.clsMain();
        public DSStructon.clsMain.stConfigInf mConfigInf;
        protected string strAppId;//appId
        protected string strMchId;
        protected string strKey;
        protected string strNotify;
        protected string timeStamp;//时间戳
        protected string nonceStr;//随机串
        protected string strSign;//验证签名
        protected string package;
        #region Intl
        protected void Page_Load(object sender, EventArgs e)
        {
            cdy.Connection = Application["ConnectionString"].ToString();
            if (Application["ConfigInf"] == null)
            {
                mConfigInf = cdy.getConfigInf();
                Application["ConfigInf"] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
                // A cached configuration with an empty template URL counts as incomplete, so it is
                // fetched again and the cache is replaced.
                if (mConfigInf.strTemplateUrl == null || mConfigInf.strTemplateUrl.Length == 0)
                {
                    mConfigInf = cdy.getConfigInf();
                    Application["ConfigInf"] = mConfigInf;
                } 
                else
                {
                    mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
                }
            }      
            DSStructon.clsMain.stPayMode structPayModeWeiXin = cdy.GetPayModeByID(16);
            // The strRemark3 and strRemark4 values go in as the app ID and secret. The signature
            // covers the full absolute URL, query string included, so it only matches the exact
            // address the browser loaded.
            Senparc.Weixin.MP.Helpers.JsSdkUiPackage jssdk = Senparc.Weixin.MP.Helpers.JSSDKHelper.GetJsSdkUiPackage(structPayModeWeiXin.strRemark3, structPayModeWeiXin.strRemark4, Request.Url.AbsoluteUri);
            strAppId = jssdk.AppId;
            timeStamp = jssdk.Timestamp;
            nonceStr = jssdk.NonceStr;
            strSign = jssdk.Signature;
        }
        #endregion
    }
}
