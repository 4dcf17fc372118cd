/*
 * Composes a page from three user controls loaded into three placeholders, each path starting with
 * the configured strTemplateNumber. Page_Load sets the library connection from application state,
 * then reuses the configuration cached there or loads and caches it with getConfigInf. Unlike the
 * brand list page, it never refreshes a cached configuration here, even when strTemplateUrl is
 * empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DSLibrary;
using DSStructon;

namespace BririRa
{
	public class CalculateShipping : System.Web.UI.Page
	{
		DSLibrary.clsMain clsMain = new DSLibrary.clsMain();
        public DSStructon.clsMain.stConfigInf mConfigInf;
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
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[
                    XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")];
            }
            string mPageUrl = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABQADEA");

            // strTemplateNumber is the prefix for all three control paths; if it is null,
            // concatenation leaves just the fzt suffixes.
            mPageUrl = mConfigInf.strTemplateNumber;

            this.PlaceHolder1.Controls.Add(this.LoadControl(mPageUrl +
                                                            XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBXAGUAYgBUAG8AcAAuAGEAcwBjAHgA")));
            // The middle control's path is built the same way as the other two; LoadControl
            // resolves it relative to this page.
            this.PlaceHolder2.Controls.Add(
                this.LoadControl(mPageUrl + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")));
            this.PlaceHolder3.Controls.Add(this.LoadControl(mPageUrl +
                                                            XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBXAGUAYgBCAG8AdAB0AG8AbQAuAGEAcwBjAHgA")));
        }
	}
}
