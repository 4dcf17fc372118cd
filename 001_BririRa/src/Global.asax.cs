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
	}
}
