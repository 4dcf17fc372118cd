using System;
using System.Data;
using System.Web.UI.WebControls;

namespace BririRa.mAdmin
{
	/// <summary>
	/// 动态列表:mMomentsSave 保存后回到这里;每条动态链接到 mMomentsSave.aspx?Moment=.. 编辑。
	/// </summary>
	public class mMomentsManage : System.Web.UI.Page
	{
		protected LanguagesDeal myLanguagesDeal;
		protected DataGrid dgList;
		private DSLibrary.clsMain myMain = new DSLibrary.clsMain();

		protected void Page_Load(object sender, EventArgs e)
		{
			myMain.Connection = Application["ConnectionString"].ToString();
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("Index.aspx");
			}
			DSStructon.clsMain.stAdminInf stAI = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (stAI.intGrade != -1 && !myMain.CheckPurview(stAI.Purview, "347"))
			{
				Response.End();
			}
			DataTable dt = new DataTable();
			dt.Columns.Add("MomentsID", typeof(int));
			dt.Columns.Add("Title", typeof(string));
			dt.Columns.Add("TitleImage", typeof(string));
			dt.Columns.Add("AddTime", typeof(string));
			DSStructon.clsMain.stMoments[] arrMoments = myMain.getAllMomentsInf(new DSStructon.clsMain.stInParamter());
			for (int i = 0; arrMoments != null && i < arrMoments.Length; i++)
			{
				dt.Rows.Add(arrMoments[i].MomentsID, arrMoments[i].Title, arrMoments[i].TitleImage, myMain.FormatDateTime(arrMoments[i].AddTime, 1));
			}
			dgList.DataSource = dt;
			dgList.DataBind();
		}
	}
}
