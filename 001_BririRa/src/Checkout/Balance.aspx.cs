using System;
using System.Web.UI.WebControls;

namespace BririRa
{
	/// <summary>
	/// 结算页:模板的顶部、结算控件 Balance5 与底部(与 NetPayReceive、BrandList 的载入方式相同)。
	/// Balance5 无论被哪个页面载入,都先做网站状态与授权检查(ProductPay 部分的 Countpower)。
	/// </summary>
	public class Balance : System.Web.UI.Page
	{
		DSLibrary.clsMain clsMain = new DSLibrary.clsMain();
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected PlaceHolder PlaceHolder1;
		protected PlaceHolder PlaceHolder2;
		protected PlaceHolder PlaceHolder3;

		protected void Page_Load(object sender, EventArgs e)
		{
			clsMain.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = clsMain.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
			PlaceHolder1.Controls.Add(LoadControl(mConfigInf.strTemplateNumber + "/WebTop.ascx"));
			PlaceHolder2.Controls.Add(LoadControl(mConfigInf.strTemplateNumber + "/Balance5.ascx"));
			PlaceHolder3.Controls.Add(LoadControl(mConfigInf.strTemplateNumber + "/WebBottom.ascx"));
		}
	}
}
