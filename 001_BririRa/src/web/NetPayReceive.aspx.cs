/*
 * Renders a skinned page shell. It loads the site config, caching it in application state on first
 * use, then takes the template folder from strTemplateNumber. Three user controls whose paths
 * start with that folder name are added to PlaceHolder1, PlaceHolder2 and PlaceHolder3 in turn.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DSLibrary;
using XGVAP29pn35nHcHdyF2;

namespace BririRa
{
    public class NetPayReceive : System.Web.UI.Page
    {
        clsMain mClsMain = new clsMain();
        public DSStructon.clsMain.stConfigInf mConfigInf;
        protected PlaceHolder PlaceHolder1;
        protected PlaceHolder PlaceHolder2;
        protected PlaceHolder PlaceHolder3;
        protected void Page_Load(object sender, EventArgs e)
        {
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
            // The initial skin value is replaced at once by the config's template number. The
            // control paths therefore always depend on mConfigInf.
            string strSkin = ALa2hyuA.fzt("VABQADEA");
            strSkin = mConfigInf.strTemplateNumber;
            // Each LoadControl path is the template folder plus a fixed suffix. A folder that
            // lacks the control makes LoadControl throw.
            PlaceHolder1.Controls.Add(LoadControl(strSkin + ALa2hyuA.fzt("LwBXAGUAYgBUAG8AcAAuAGEAcwBjAHgA")));
            PlaceHolder2.Controls.Add(LoadControl(strSkin + ALa2hyuA.fzt("")));
            PlaceHolder3.Controls.Add(LoadControl(strSkin + ALa2hyuA.fzt("LwBXAGUAYgBCAG8AdAB0AG8AbQAuAGEAcwBjAHgA")));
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
