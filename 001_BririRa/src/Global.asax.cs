using System;
using System.Web;
using System.Web.Configuration;

namespace BririRa
{
	/// <summary>
	/// 应用程序启动时写入唯一的数据库连接键 Application["ConnectionString"];数据库文件的相对路径取自 appSettings "dbl"。
	/// </summary>
	public class Global : HttpApplication
	{
		protected void Application_Start(object sender, EventArgs e)
		{
			string strDataFile = HttpRuntime.AppDomainAppPath.TrimEnd('/', '\\') + "/" + WebConfigurationManager.AppSettings["dbl"];
			Application["ConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDataFile;
		}

		//网站统计:前台页面(模板页、品牌列表)每次访问记录一次
		protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
		{
			if (Context.Handler is TemplatePage || Context.Handler is BrandList)
			{
				DSLibrary.clsMain myMain = new DSLibrary.clsMain();
				myMain.Connection = Application["ConnectionString"].ToString();
				myMain.SaveCounterInf();
			}
		}
	}
}
