/*
 * Renders a site footer by building one HTML string and placing it in a single cell of a new row
 * of Table1. Page_Load first sets the library connection from application state. It then takes the
 * site configuration from application state or, when nothing is stored under that key, loads it
 * with getConfigInf and stores it there for later requests. The configuration's intTemplate value
 * picks the layout: 1 runs NewPageInit and any other value runs OldPageInit. Both layouts list
 * help articles from getAllHelpInf(2) and mix configuration fields into markup fragments returned
 * by fzt.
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
	public class Bottom11 : System.Web.UI.UserControl
	{
        /// <summary>
        /// One library instance per control; its Connection must be set, as Page_Load does first,
        /// before any getConfigInf or other data call is made through it.
        /// </summary>
        DSLibrary.clsMain clsMain = new DSLibrary.clsMain();

        /// <summary>
        /// Filled in Page_Load and read by both layout builders, so those builders only work after
        /// Page_Load has assigned it.
        /// </summary>
        private DSStructon.clsMain.stConfigInf mConfigInf;
        protected System.Web.UI.WebControls.Table Table1;

        protected void Page_Load(object sender, EventArgs e)
        {
            clsMain.Connection = Application[
                XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")].ToString();
            // Cache miss: the configuration is loaded once and kept in application state, so later
            // requests share the same copy instead of reading it again.
            if (Application[
                XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")] == null)
            {
                mConfigInf = clsMain.getConfigInf();
                Application[
                    XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")] = mConfigInf;
            }
            else
            {
                // Cache hit: the stored object is cast back to stConfigInf, which requires a value
                // of exactly that struct type under the key.
                mConfigInf = (DSStructon.clsMain.stConfigInf)
                    Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwBDAG8AbgBuAGUAYwB0AGkAbwBuAFMAdAByAGkAbgBnACcA")];
            }

            //读取标示符
            int i = mConfigInf.intTemplate;
            // Example: intTemplate 1 gives the newer layout; 0, 2 or any other value falls back to
            // the older one.
            if (i == 1)
            {
                NewPageInit();
            }
            else
            {
                OldPageInit();
            }
        }

        /// <summary>
        /// 网页初始配置
        /// </summary>
        private void OldPageInit()
        {
            string str = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");

            DSStructon.clsMain.stFriendLink[] infs;
            // The parameter carries only intType = 1 to getAllFriendLinkInf; its other fields keep
            // their defaults.
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            mInParamter.intType = 1;

            //Footer
            //链接
            infs = clsMain.getAllFriendLinkInf(mInParamter);
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PHRhYmxlIGJvcmRlcj0nMCcgZWxsPSJwYWRkaW5nOjBweCAxMHB4IDBweCAwcHgiIGFsaWduPSdjZW50ZXInPiANCiAgIDx0cj4NCiAgICA8dGQgY2xhc3M9J3dlbGNvbWUnPiA= ");
            // A null result adds no links, but the surrounding fragments are still appended, so
            // the footer keeps its frame with an empty link area.
            if (infs != null)
            {
                for (int j = 0; j < infs.Length; j++)
                {
                    // A link with a non-blank logo URL is shown as an image link, otherwise as a
                    // text link showing the company name; in both cases the company name is the
                    // link target, so links that share a name open in the same browser window.
                    if (infs[j].strLogoURL.ToString().Trim().Length>0)
                    {
                        str += "<A href='" + infs[j].strLinkURL + "' target='" + infs[j].strCorpName + "'><IMG src='" + infs[j].strLogoURL + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JwAgAGIAbwByAGQAZQByAD0AMAA+ADwALwBhAD4AIAB8AA==");
                    }
                    else
                    {
                        // Each text link ends with " |", so two text links render as "A | B |",
                        // trailing separator included.
                        str += "<A class='a2' href='" + infs[j].strLinkURL + "' target='" + infs[j].strCorpName + "' border=0> " + infs[j].strCorpName + "</A> |";
                    }
                }
            }
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAHQAZAA+ADwAdABkACAAaABlAGkAZwBoAHQAPQAnADMANQAnACAAdwBpAGQAdABoAD0AJwAxADAAJQAnACAAYQBsAGkAZwBuAD0AJwBjAGUAbgB0AGUAcgAnACAAYgBnAGMAbwBsAG8AcgA9ACcAIwBjAGMAYwBjAGMAYwAnAD4APABhACAAaAByAGUAZgA9ACcAIwB0AG8AcAAnAD4APABpAG0AZwAgAHMAcgBjAD0AJwBpAG0AYQBnAGUAcwAvAGIAZwBfAHQAbwBwAC4AZwBpAGYAJwAgAGIAbwByAGQAZQByAD0AJwAwACcAPgA8AC8AYQA+ADwALwB0AGQAPgA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PHRhYmxlIHdpZHRoPSc3ODAnIGNsYXNzPSdib3JkZXItbC1yIGNlbGxTcGFjaW5nPTAgY2VsbFBhZGRpbmc9MCBhbGlnbj0nY2VudGVyJyBib3JkZXI9JzAnPiA8dHI+IA==");
            str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PHRkIGhlaWdodD0nMjYnIHdpZHRoPSc4MCcgYWxpZ249J2NlbnRlcicgYmdjb2xvcj0nI2ZmYjYwMCc+PGltZyBzcmM9J2ltYWdlcy9aUDcxLzU1LmdpZicgd2lkdGg9JzgwJz48L3RkPiA= ") + mConfigInf.strLogoUrl + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            // Help articles are appended in array order, each as markup built from its InfID and
            // Title placed between fzt fragments; a null array adds nothing.
            DSStructon.clsMain.stTextInf[] mfi = clsMain.getAllHelpInf(2);
            if (mfi != null)
            {
                for (int j = 0; j < mfi.Length; j++)
                {
                    str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PHRkIGFsaWduPSdjZW50ZXInIGJnY29sb3I9JyNmZjk3MDAnIHdpZHRoPScxMDUnPjxhIHRhcmdldD0nX2JsYW5rJyBocmVmPScuLi9jdXN0b21lci9oZWxwZG9jLmFzcHg/aWQ9 ") + mfi[j].InfID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PicgY2xhc3M9J2EzZSc+") + mfi[j].Title + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGEAPgAgAA==");
                }
            }
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PC90cj48dHIgYWxpZ249J2NlbnRlcic+ PHRkPjxhIGhyZWY9J2h0dHA6Ly93d3cuZHJlYW1lcnNob3AuY29tJyB0YXJnZXQ9J19ibGFuayc+ IA== ");
            // The ICP value and its trailing fragment are added only when strICP is not null; an
            // empty string still adds the fragment.
            if (mConfigInf.strICP != null)
            {
                str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + mConfigInf.strICP.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABiAHIAPgAAMA==");
            }
            // Null configuration fields in these concatenations add nothing, because C# string
            // concatenation treats null as an empty string.
            str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bFH4UzBXQFca/w==") + mConfigInf.strAddress + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IA==") + mConfigInf.strPostCode + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABiAHIAPgAAMKJbDWeukLF7Gv88AGEAIABoAHIAZQBmAD0AbQBhAGkAbAB0AG8AOgA=") + mConfigInf.strEmail + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PgA=");
            str = str + mConfigInf.strEmail + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PC9hPjxicj4w") + mConfigInf.strTel + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ADA8AGIAcgA+AAAwSHJDZ0BiCWca/yYAYwBvAHAAeQA7ACAA") + mConfigInf.strCopyright;
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABiAHIAPgAgACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAGgAdAB0AHAAOgAvAC8AdwB3AHcALgBkAHIAZQBhAG0AZQByAHMAaABvAHAALgBjAG8AbQAnACAAdABhAHIAZwBlAHQAPQAnAF8AYgBsAGEAbgBrACcAPgBQAG8AdwBlAHIAZQBkACAAQgB5ABr/RAByAGUAYQBtAGUAcgBTAGgAbwBwACAAVgBlAHIAcwBpAG8AbgAgADEALgAwAC4AMAAgADwALwBhAD4A");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PC9hPiA8L3RkPiA8L3RyPiA8L3RhYmxlPiA=");

            // The whole footer becomes the Text of one cell, and TableCell.Text is rendered as
            // given, so the assembled markup is written straight into the table.
            TableRow oRow1 = new TableRow();
            TableCell oCell1 = new TableCell();
            oCell1.Text = str;
            oRow1.Cells.Add(oCell1);
            // Each call adds one row; the layout chosen in Page_Load decides which markup that row
            // holds.
            this.Table1.Rows.Add(oRow1);
        }

        /// <summary>
        /// 网页初始配置
        /// </summary>
        private void NewPageInit()
        {
            //Footer
            string str = "";

            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABUAEEAQgBMAEUAIABjAGwAYQBzAHMAPQBiAG8AcgBkAGUAcgAtAGwALQByACAAYwBlAGwAbABTAHAAYQBjAGkAbgBnAD0AMAAgAGMAZQBsAGwAUABhAGQAZABpAG4AZwA9ADAAIAB3AGkAZAB0AGgAPQA3ADgAMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYgBvAHIAZABlAHIAPQAwAD4A");

            //顶部
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABUAEIATwBEAFkAPgA8AFQAUgA+ADwAVABEACAAYgBnAEMAbwBsAG8AcgA9ACMAZgBmAGIANgAwAGMAPgA8AEkATQBHACAAaABlAGkAZwBoAHQAPQA0ACAAIABzAHIAYwA9ACcASQBtAGEAZwBlAHMALwBUAFAAMQAvAHMAcABhAGMAZQByAC4AZwBpAGYAJwB3AGkAZAB0AGgAPQAxAD4APAAvAFQARAA+ADwALwBUAFIAPgA8AC8AVABCAE8ARABZAD4APAAvAFQAQQBCAEwARQA+AA==");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABUAEEAQgBMAEUAIABjAGwAYQBzAHMAPQBiAG8AcgBkAGUAcgAtAGwALQByACAAYwBlAGwAbABTAHAAYQBjAGkAbgBnAD0AMAAgAGMAZQBsAGwAUABhAGQAZABpAG4AZwA9ADAAIAB3AGkAZAB0AGgAPQA3ADgAMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYgBvAHIAZABlAHIAPQAwAD4A");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");

            //帮助文章

            DSStructon.clsMain.stTextInf[] mfi = clsMain.getAllHelpInf(2);
            // Same help-article list as the older layout, fetched with the same argument 2; null
            // skips the article markup entirely.
            if (mfi != null)
            {
                for (int j = 0; j < mfi.Length; j++)
                {
                    str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PHRkIGFsaWduPSdjZW50ZXInIGJnY29sb3I9JyNmZjk3MDAnIHdpZHRoPScxMDUnPjxhIHRhcmdldD0nX2JsYW5rJyBocmVmPScuLi9jdXN0b21lci9oZWxwZG9jLmFzcHg/aWQ9 ") + mfi[j].InfID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PicgY2xhc3M9J2EzZSc+") + mfi[j].Title + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGEAPgAgAA==");
                }
            }
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PC90ciBhbGlnbj1jZW50ZXIgY2xhc3M9dGRiYWNrIGhlaWdodD0yMSBzdHlsZT0iYm9yZGVyLWJvdHRvbTojQ0NDQ0NDIDFweCBzb2xpZDsgYm9yZGVyLXRvcDojQ0NDQ0NDIDFweCBzb2xpZDtib3JkZXItcmlnaHQ6ICNDQ0NDQ0MgMXB4IHNvbGlkOyI+PC90cj4= ");
            // strBottomInf is inserted as stored between the surrounding fragments, so markup in
            // the configured text appears in this row unchanged.
            str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABUAFIAPgA8AFQARAAgAGMAbABhAHMAcwA9AHAAOQB2ACAAYQBsAGkAZwBuAD0AbQBpAGQAZABsAGUAIABoAGUAaQBnAGgAdAA9ADMANQA+ADwAUAA+AA==") + mConfigInf.strBottomInf + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAFAAPgA8AEIAUgA+ADwALwBUAEQAPgA8AC8AVABSAD4A");
            //下部
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABUAFIAPgA8AFQARAAgAHYAQQBsAGkAZwBuAD0AdABvAHAAIABoAGUAaQBnAGgAdAA9ADMANQA+ADwASQBNAEcAIABoAGUAaQBnAGgAdAA9ADIANgAgAHMAcgBjAD0AJwBJAG0AYQBnAGUAcwAvAFQAUAAxAC8AYgBvAHQAdABvAG0ALgBnAGkAZgAnACAAdwBpAGQAdABoAD0ANwA4ADAAPgA8AC8AVABEAD4APAAvAFQAUgA+ADwALwBUAEIATwBEAFkAPgA8AC8AVABBAEIATABFAD4A");
            str += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");

            // As in the older layout, all markup goes into a single cell of a single new row of
            // Table1.
            TableRow oRow1 = new TableRow();
            TableCell oCell1 = new TableCell();
            oCell1.Text = str;
            oRow1.Cells.Add(oCell1);
            this.Table1.Rows.Add(oRow1);
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit so anything it wires up is in place when the
        /// Init event fires; here it is empty.
        /// </summary>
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
