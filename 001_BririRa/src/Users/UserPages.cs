using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BririRa
{
	/// <summary>
	/// 会员页面的宿主:按网站配置的模板号载入 WebTop.ascx、主体控件与 WebBottom.ascx(同 BrandList、NetPayReceive)。
	/// </summary>
	public class UserHostPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder2;
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder3;
		//主体控件(模板目录下的文件名)
		protected virtual string MainControl { get { return ""; } }

		protected void Page_Load(object sender, EventArgs e)
		{
			DSStructon.clsMain.stConfigInf myConfigInf;
			if (Application["ConfigInf"] == null)
			{
				DSLibrary.clsMain myMain = new DSLibrary.clsMain();
				myMain.Connection = Application["ConnectionString"].ToString();
				myConfigInf = myMain.getConfigInf();
				Application["ConfigInf"] = myConfigInf;
			}
			else
			{
				myConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
			PlaceHolder1.Controls.Add(LoadControl(myConfigInf.strTemplateNumber + "/WebTop.ascx"));
			PlaceHolder2.Controls.Add(LoadControl(myConfigInf.strTemplateNumber + "/" + MainControl));
			PlaceHolder3.Controls.Add(LoadControl(myConfigInf.strTemplateNumber + "/WebBottom.ascx"));
		}
	}

	//登录、找回密码:Login.aspx
	public class UserLoginPage : UserHostPage
	{
		protected override string MainControl { get { return "UserLoginTwo.ascx"; } }
	}

	//注册:UserReg.aspx
	public class UserRegPage : UserHostPage
	{
		protected override string MainControl { get { return "UserRegMain.ascx"; } }
	}

	//会员中心:UserCenter.aspx
	public class UserCenterPage : UserHostPage
	{
		protected override string MainControl { get { return "UserCenter.ascx"; } }
	}

	/// <summary>
	/// 验证码图片:4 位数字写入 Session["VerifyCodeText"],输出 PNG。
	/// </summary>
	public class GetVerifyCode : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			string strCode = new Random().Next(0, 10000).ToString("0000");
			Session["VerifyCodeText"] = strCode;
			using (Bitmap myImage = new Bitmap(60, 22))
			using (Graphics g = Graphics.FromImage(myImage))
			using (Font myFont = new Font(FontFamily.GenericMonospace, 12, FontStyle.Bold))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear(Color.White);
				for (int i = 0; i < strCode.Length; i++)
				{
					g.DrawString(strCode.Substring(i, 1), myFont, Brushes.DarkBlue, 4 + i * 13, 2);
				}
				myImage.Save(ms, ImageFormat.Png);
				Response.ClearContent();
				Response.ContentType = "image/png";
				Response.BinaryWrite(ms.ToArray());
			}
		}
	}
}
