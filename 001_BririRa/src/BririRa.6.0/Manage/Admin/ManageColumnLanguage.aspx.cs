using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BririRa.Admin
{
	/// <summary>
	/// 专栏的其他语言版本:ColumnManage 的语言下拉框转到 ManageColumnLanguage.aspx?ColumnID=..&amp;language=..,
	/// 在此编辑该语言的标题与内容(没有译文时显示原文)。
	/// </summary>
	public class ManageColumnLanguage : System.Web.UI.Page
	{
		protected LanguagesDeal myLanguagesDeal;
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		private DSLibrary.clsMain ljhl = new DSLibrary.clsMain();
		protected HtmlForm Form1;
		protected Label lbLanguage;
		protected TextBox txtTitle;
		protected HtmlTextArea txtContent;
		protected Button btSave;
		protected Label lbInfo;
		protected int mintColumnID;
		protected string mstrLanguage;

		protected void Page_Load(object sender, EventArgs e)
		{
			ljhl.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = ljhl.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
			DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();
			if (mConfigInf.SessionTimeOut > 0 && Session["SignedInAdmin"] == null && Request.Cookies["AdminSignIn"] != null && ljhl.CheckAdmin(Request.Cookies["AdminSignIn"]["Name"], BririRa.Admin.Index.SignInPassword(Request.Cookies["AdminSignIn"])))
			{
				msiInput.intType = 0;
				msiInput.strPar1 = Request.Cookies["AdminSignIn"]["Name"];
				Session["SignedInAdmin"] = ljhl.GetAdminInf(msiInput);
			}
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("Index.aspx");
			}
			DSStructon.clsMain.stAdminInf adminInfo = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (adminInfo.intGrade != -1 && !ljhl.CheckPurview(adminInfo.Purview, "344"))
			{
				Response.End();
			}

			int.TryParse(Request.QueryString["ColumnID"], out mintColumnID);
			mstrLanguage = Request.QueryString["language"] ?? "";
			lbLanguage.Text = HttpUtility.HtmlEncode(mstrLanguage);
			btSave.Text = myLanguagesDeal.GetMyString("TextSave");
			if (!IsPostBack)
			{
				msiInput.intType = 1;
				msiInput.strPar1 = mstrLanguage;
				DSStructon.clsMain.stColumnInf[] arrColumn = ljhl.getAllColumnInf(msiInput);
				for (int i = 0; arrColumn != null && i < arrColumn.Length; i++)
				{
					if (arrColumn[i].ColumnID == mintColumnID)
					{
						txtTitle.Text = arrColumn[i].Title;
						txtContent.InnerText = arrColumn[i].Content;
					}
				}
			}
		}

		protected void btSave_Click(object sender, EventArgs e)
		{
			DSStructon.clsMain.stColumnInf msiColumnData = new DSStructon.clsMain.stColumnInf();
			DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();
			msiInput.intType = 1;
			msiInput.strPar1 = mstrLanguage;
			msiColumnData.ColumnID = mintColumnID;
			msiColumnData.Title = txtTitle.Text;
			msiColumnData.Content = txtContent.InnerText;
			if (mintColumnID <= 0 || ljhl.SaveColumnInf(msiColumnData, msiInput) > 0)
			{
				lbInfo.Text = myLanguagesDeal.GetMyString("TextOperatDataFailed");
				return;
			}
			Application.Remove("vbDSColumnInfType1A" + mstrLanguage);
			Response.Redirect("ManageColumn.aspx");
		}
	}
}
