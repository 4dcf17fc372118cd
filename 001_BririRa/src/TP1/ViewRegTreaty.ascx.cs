/*
 * Displays the registration agreement text held in the site configuration. Page_Load sets the
 * connection and takes the configuration from application state, loading and caching it there on
 * first use. It then copies strRegTreaty into the lbRegTreaty label.
 */
namespace BririRa.TP1
{
    using DSLibrary;
    using DSStructon;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class ViewRegTreaty : UserControl
    {
        private DSLibrary.clsMain mMain = new DSLibrary.clsMain();
        private DSStructon.clsMain.stUserInf mUserInf = new DSStructon.clsMain.stUserInf();
        public DSStructon.clsMain.stConfigInf mConfigInf;
        protected Label lbRegTreaty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Throws when the application has no ConnectionString entry.
            this.mMain.Connection = this.Application["ConnectionString"].ToString();
            if (this.Application["ConfigInf"] == null)
            {
                this.mConfigInf = this.mMain.getConfigInf();
                this.Application["ConfigInf"] = this.mConfigInf;
            }
            else
            {
                this.mConfigInf = (DSStructon.clsMain.stConfigInf) this.Application["ConfigInf"];
            }
            // The label shows whatever configuration is cached, so a changed agreement appears
            // only once the ConfigInf entry is replaced.
            this.lbRegTreaty.Text = this.mConfigInf.strRegTreaty;
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
