/*
 * A user control with no behaviour of its own: its page load handler and InitializeComponent are
 * both empty, and OnInit only runs InitializeComponent before the base handler.
 */
namespace BririRa.TP1
{
    using System;
    using System.Web.UI;

    public class ExchangePointMain : System.Web.UI.UserControl
    {
        protected ExchangePointMode ExchangePointMode1;
        protected Left Left1;
        protected LanguagesManage myLanguagesDeal;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override void OnInit(System.EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
