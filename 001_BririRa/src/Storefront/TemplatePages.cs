using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BririRa
{
	/// <summary>
	/// 前台模板页(同 BrandList):PlaceHolder1、2、3 依次载入当前模板的 WebTop.ascx、本页主控件、WebBottom.ascx。
	/// </summary>
	public abstract class TemplatePage : System.Web.UI.Page
	{
		DSLibrary.clsMain clsMain = new DSLibrary.clsMain();

		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesManage myLanguagesDeal;

		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder2;
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder3;

		//主控件,如 "/Main1.ascx"
		protected abstract string MainControl { get; }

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
			this.PlaceHolder1.Controls.Add(this.LoadControl(mConfigInf.strTemplateNumber + "/WebTop.ascx"));
			this.PlaceHolder2.Controls.Add(this.LoadControl(mConfigInf.strTemplateNumber + MainControl));
			this.PlaceHolder3.Controls.Add(this.LoadControl(mConfigInf.strTemplateNumber + "/WebBottom.ascx"));
		}
	}

	//首页
	public class Index : TemplatePage { protected override string MainControl { get { return "/Main1.ascx"; } } }
	//商品列表:ListType=new|hot|commend|special|class|brand|tag,Class=编号
	public class ListDetails : TemplatePage { protected override string MainControl { get { return "/ListMain.ascx"; } } }
	//网站地图
	public class SiteMapShow : TemplatePage { protected override string MainControl { get { return "/SiteMapMain.ascx"; } } }
	//积分兑换
	public class ExchangePoint : TemplatePage { protected override string MainControl { get { return "/ExchangePointMain.ascx"; } } }
	//试用
	public class TryIt : TemplatePage { protected override string MainControl { get { return "/TryItMain.ascx"; } } }
}
