using System;
using System.Web.UI.WebControls;

namespace BririRa.UserControl
{
	/// <summary>
	/// 会员注册表单(UserRegMain 的主体):会员名、密码、确认密码、E-mail、真实姓名;注册成功后请会员登录。
	/// </summary>
	public class UserReg : System.Web.UI.UserControl
	{
		protected LanguagesManage myLanguagesDeal;
		protected Panel PanReg;
		protected TextBox txtUserName;
		protected TextBox txtPassWord;
		protected TextBox txtSurePass;
		protected TextBox txtEmail;
		protected TextBox txtTrueName;
		protected RequiredFieldValidator rfvUserName;
		protected RequiredFieldValidator rfvPassWord;
		protected CompareValidator cpvSurePass;
		protected RegularExpressionValidator revEmail;
		protected Button btSubmit;
		protected Label lbMessage;
		private DSLibrary.clsMain myMain = new DSLibrary.clsMain();

		protected void Page_Load(object sender, EventArgs e)
		{
			myMain.Connection = Application["ConnectionString"].ToString();
			rfvUserName.ErrorMessage = myLanguagesDeal.GetMyString("LoginAccountRequest");
			rfvPassWord.ErrorMessage = myLanguagesDeal.GetMyString("LoginPasswordRequest");
			cpvSurePass.ErrorMessage = myLanguagesDeal.GetMyString("RegPassWordNotSame");
			revEmail.ErrorMessage = myLanguagesDeal.GetMyString("TextEmailErrorMsg");
			btSubmit.Text = myLanguagesDeal.GetMyString("RegButton");
		}

		protected void btSubmit_Click(object sender, EventArgs e)
		{
			Page.Validate();
			if (!Page.IsValid) return;
			DSStructon.clsMain.stUserInf myUserInf = new DSStructon.clsMain.stUserInf();
			myUserInf.strUserName = txtUserName.Text.Trim();
			myUserInf.strEmail = txtEmail.Text.Trim();
			myUserInf.strTrueName = txtTrueName.Text.Trim();
			if (!myMain.StringCheck(myUserInf.strUserName) || !myMain.StringCheck(txtPassWord.Text.Trim()) || !myMain.StringCheck(myUserInf.strEmail)
				|| !myMain.StringCheck(myUserInf.strTrueName))
			{
				lbMessage.Text = myLanguagesDeal.GetMyString("LoginAccountError");
				return;
			}
			myUserInf.strPassWord = myMain.getMD5Str(txtPassWord.Text.Trim());
			switch (myMain.SaveUserInf(myUserInf))
			{
				case 0:
					PanReg.Visible = false;
					lbMessage.Text = myLanguagesDeal.GetMyString("RegSucceedMsg") + " <a href='Login.aspx'>" + myLanguagesDeal.GetMyString("LoginButton") + "</a>";
					break;
				case 2:
					lbMessage.Text = myLanguagesDeal.GetMyString("RegUserNameRepeat");
					break;
				default:
					lbMessage.Text = myLanguagesDeal.GetMyString("GeneralErrorMsg");
					break;
			}
		}
	}
}
