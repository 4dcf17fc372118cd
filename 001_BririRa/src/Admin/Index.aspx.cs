using System;
using System.Web;
using System.Web.UI;

namespace BririRa.Admin
{
	/// <summary>
	/// 后台登录页:管理员名与密码 → CheckAdmin → GetAdminInf → Session["SignedInAdmin"] 与 "AdminSignIn" cookie(Name, Password=MD5),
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
			myCookie["Password"] = strPassWord;
			Response.Cookies.Add(myCookie);
			Response.Redirect("Site_Switch.aspx");
		}
	}
}
