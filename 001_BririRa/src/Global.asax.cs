using System;
using System.Web;
using System.Web.Configuration;

namespace BririRa
{
	/// <summary>
	/// 应用程序启动时写入唯一的数据库连接键 Application["ConnectionString"];数据库文件的相对路径取自 appSettings "DatabaseFile"。
	/// </summary>
	public class Global : HttpApplication
	{
		protected void Application_Start(object sender, EventArgs e)
		{
			string strDataFile = HttpRuntime.AppDomainAppPath.TrimEnd('/', '\\') + "/" + WebConfigurationManager.AppSettings["DatabaseFile"];
			Application["ConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDataFile;
		}

		//网站暂停时前台页面(模板页、品牌列表)显示暂停说明,手机页面(Mobile/)显示手机暂停说明(同会员中心的 CheckWebLicense);
		//网站统计:前台页面每次访问记录一次
		protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
		{
			bool blMobile = Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/Mobile/", StringComparison.OrdinalIgnoreCase);
			if (Context.Handler is TemplatePage || Context.Handler is BrandList || blMobile)
			{
				DSLibrary.clsMain myMain = new DSLibrary.clsMain();
				myMain.Connection = Application["ConnectionString"].ToString();
				if (Application["ConfigInf"] == null)
				{
					Application["ConfigInf"] = myMain.getConfigInf();
				}
				DSStructon.clsMain.stConfigInf myConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
				if ((blMobile ? myConfigInf.intMobileWebState : myConfigInf.intWebState) == 1)
				{
					Response.Write(blMobile ? myConfigInf.strMobileStateExplain : myConfigInf.strStateExplain);
					CompleteRequest();
					return;
				}
				if (!blMobile)
				{
					myMain.SaveCounterInf();
				}
			}
		}
	}
}
