/*
 * Site-map user control that, on each load, sets its own data-library object's Connection from a
 * value in application state and then gets the shared configuration struct. The struct is read
 * from application state when it is there; otherwise it is fetched with getConfigInf and stored
 * under the same key for later requests. The four map child controls are only declared here, and
 * nothing in this file assigns or drives them. OnInit calls the empty designer InitializeComponent
 * before the base initialization.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using XGVAP29pn35nHcHdyF2;
using DSStructon;

namespace BririRa.TP1
{
    public class SiteMapMain : System.Web.UI.UserControl
    {
        /// <summary>
        /// Each control instance creates its own data-library object, and only its Connection is
        /// set in this file.
        /// </summary>
        DSLibrary.clsMain mDSPublicConn = new DSLibrary.clsMain();
        #region ======公共信息======
        protected clsMain.stConfigInf mConfigInf;//公共参数
        private clsMain.stClassInf[] FullClassInf;//商品类别

        protected LanguagesManage myLanguagesDeal;//多语言处理类
        #endregion

        protected ClassMap ClassMap1;
        protected ProductMap ProductMap1;
        protected NewsMap NewsMap1;
        protected HelpInfMap HelpInfMap1;
       
        protected void Page_Load(object sender, EventArgs e)
        {
            mDSPublicConn.Connection = Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")].ToString();
            if (Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")] == null)
            {
                mConfigInf = mDSPublicConn.getConfigInf();
                Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")] = mConfigInf;
            }
            else
            {
                // The cast assumes the cached object is a clsMain.stConfigInf, and it throws if
                // something else was stored under this key.
                mConfigInf = (clsMain.stConfigInf)Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")];
            }
        }
        protected override void OnInit(EventArgs e)
        {

            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
    }
}
