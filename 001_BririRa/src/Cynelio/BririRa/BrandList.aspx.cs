/*
 * Builds the brand list page from three user controls, one per placeholder, whose paths all begin
 * with the template number from the site configuration. Page_Load sets the library connection from
 * application state. It then takes the cached configuration, or loads and caches it, and reloads
 * it when the cached copy has no template URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DSStructon;
using DSLibrary;

namespace BririRa
{
	public class BrandList : System.Web.UI.Page
	{
		DSLibrary.clsMain clsMain = new DSLibrary.clsMain();

        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected LanguagesManage myLanguagesDeal;

        protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
        protected System.Web.UI.WebControls.PlaceHolder PlaceHolder2;
        protected System.Web.UI.WebControls.PlaceHolder PlaceHolder3;


        protected void Page_Load(object sender, EventArgs e)
        {
            clsMain.Connection = Application[
                XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")].ToString();

            if (Application[
                XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")] == null)
            {
                mConfigInf = clsMain.getConfigInf();
                Application[
                    XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)
                    Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")];
                //判断新页面参数是否正确,可能没有生成新模版HTML文件
                if ((mConfigInf.strTemplateUrl == null) || (mConfigInf.strTemplateUrl.Length == 0))
                {
                    // The reload replaces the cached copy, so later requests that read this key
                    // see the refreshed configuration; while the stored template URL stays empty,
                    // every request to this page reloads again.
                    mConfigInf = clsMain.getConfigInf();
                    Application[
                        XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")] =
                        mConfigInf;
                }
            }

            string mPageUrl = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABQADIAMAA=");

            // The template number alone decides the folder prefix of every control path, and each
            // control's suffix comes from fzt.
            mPageUrl = mConfigInf.strTemplateNumber;

            // Controls added during Page_Load catch up on their own life cycle from Init as they
            // join the placeholder.
            this.PlaceHolder1.Controls.Add(
                this.LoadControl(mPageUrl + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBXAGUAYgBUAG8AcAAuAGEAcwBjAHgA")));
            this.PlaceHolder2.Controls.Add(this.LoadControl(mPageUrl +
                                                            XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(
                                                                "LwBCAHIAYQBuAGQATABpAHMAdABNAGEAaQBuAC4AYQBzAGMAeAA=")));
            this.PlaceHolder3.Controls.Add(
                this.LoadControl(mPageUrl + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBXAGUAYgBCAG8AdAB0AG8AbQAuAGEAcwBjAHgA")));
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
	}
}
