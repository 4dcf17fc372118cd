/*
 * ASP.NET user control with an empty load handler; OnInit runs the empty InitializeComponent, then
 * base initialization, so it adds no behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace BririRa.TP1
{
    public class TryItMain : System.Web.UI.UserControl
    {
        public TryItMain()
        {
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
            // This runs before base.OnInit raises the Init event, so any setup placed here is done
            // before Init handlers run.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }



    }
}
