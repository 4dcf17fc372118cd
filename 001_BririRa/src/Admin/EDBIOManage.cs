/*
 * Declares fields of a partial ASP.NET admin page: its form, three save buttons, a message label
 * and a LanguagesDeal instance, with no methods defined here.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace BririRa.Admin
{
	public partial class EDBIOManage : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Declared without an initializer, so it holds null until assigned.
		/// </summary>
		protected LanguagesDeal myLanguagesDeal;
       protected System.Web.UI.WebControls.Button btSaveClass;
        protected System.Web.UI.WebControls.Button btSaveBrand;
        protected System.Web.UI.WebControls.Button btSaveProduct;
        protected System.Web.UI.WebControls.Label lblMessage;

	}
}
