using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace BririRa.Admin
{
	/// <summary>
	/// 后台登录页:管理员名与密码 → CheckAdmin → GetAdminInf → Session["SignedInAdmin"] 与 "AdminSignIn" cookie(Name, Password=以本机密钥加密的 MD5 密码),
	/// 然后进入后台页面。各后台页面在没有登录时转到本页。
	/// </summary>
	public class Index : System.Web.UI.Page
	{
		DSLibrary.clsMain Main_Info = new DSLibrary.clsMain();
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox txtAdminName;
		protected System.Web.UI.WebControls.TextBox txtPassWord;
		protected System.Web.UI.WebControls.Button btLogin;
		protected System.Web.UI.WebControls.Label lbMessage;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Main_Info.Connection = Application["ConnectionString"].ToString();
		}

		protected void btLogin_Click(object sender, System.EventArgs e)
		{
			string strAdminName = txtAdminName.Text.Trim();
			string strPassWord = Main_Info.getMD5Str(txtPassWord.Text.Trim());
			if (strAdminName == "" || !Main_Info.CheckAdmin(strAdminName, strPassWord))
			{
				lbMessage.Text = "管理员名或密码不正确。";
				return;
			}
			DSStructon.clsMain.stInParamter MyInParamter = new DSStructon.clsMain.stInParamter();
			MyInParamter.intType = 0;
			MyInParamter.strPar1 = strAdminName;
			Session["SignedInAdmin"] = Main_Info.GetAdminInf(MyInParamter);
			HttpCookie myCookie = new HttpCookie("AdminSignIn");
			myCookie["Name"] = strAdminName;
			myCookie["Password"] = HttpServerUtility.UrlTokenEncode(MachineKey.Protect(Encoding.UTF8.GetBytes(strPassWord), "AdminSignIn"));
			myCookie.HttpOnly = true;
			Response.Cookies.Add(myCookie);
			Response.Redirect("Site_Switch.aspx");
		}

		//cookie 中的 MD5 密码:解开登录时加密的 Password,不能解开时为 null
		public static string SignInPassword(HttpCookie myCookie)
		{
			try
			{
				return Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(myCookie["Password"]), "AdminSignIn"));
			}
			catch
			{
				return null;
			}
		}
	}
}
