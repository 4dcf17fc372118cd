using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;

namespace BririRa.Admin
{
	/// <summary>
	/// 静态页面管理(ToHtmlManage 的主体):字段、载入(登录与权限)、设置与生成按钮,以及各部分共用的小函数。
	/// 页面从本站自己的地址(GetRootUrl,取自本次请求)读取,写成 .htm 存到配置的 HtmlFolder 目录(空则网站根目录)。
	/// </summary>
	public partial class ToHtmlManage : System.Web.UI.Page
	{
		int mPageIndex;	//正在生成的页码(第一页为 1)
		Encoding mEncoding = new UTF8Encoding(false);	//读写页面的编码(前台页面为 utf-8)
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		DSLibrary.clsMain myMain = new DSLibrary.clsMain();
		protected LanguagesDeal myLanguagesDeal;
		protected RadioButtonList rblIsOpen;
		protected TextBox txtDir;
		protected Label lbSureInfo;
		protected Panel Pan1;
		protected Button btSure;
		protected Button btHomeToHtml;
		protected Label lbHtmlInfo;

		protected void Page_Load(object sender, EventArgs e)
		{
			myMain.Connection = Application["ConnectionString"].ToString();
			if (Application["ConfigInf"] == null)
			{
				mConfigInf = myMain.getConfigInf();
				Application["ConfigInf"] = mConfigInf;
			}
			else
			{
				mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}

			#region begin 无须修改
			if (mConfigInf.SessionTimeOut > 0 && Session["SignedInAdmin"] == null)
			{
				if (HttpContext.Current.Request.Cookies["AdminSignIn"] != null)
				{
					string strAdminName = HttpContext.Current.Request.Cookies["AdminSignIn"]["Name"];
					string strAdminPassWord = BririRa.Admin.Index.SignInPassword(HttpContext.Current.Request.Cookies["AdminSignIn"]);
					if (myMain.CheckAdmin(strAdminName, strAdminPassWord))
					{
						DSStructon.clsMain.stInParamter MyInParamter = new DSStructon.clsMain.stInParamter();
						MyInParamter.intType = 0;
						MyInParamter.strPar1 = strAdminName;
						Session["SignedInAdmin"] = myMain.GetAdminInf(MyInParamter);
					}
				}
			}
			#endregion

			#region begin 无须修改
			if (Session["SignedInAdmin"] == null)
			{
				Response.Redirect("Index.aspx");
			}
			DSStructon.clsMain.stAdminInf MyAdminInf = (DSStructon.clsMain.stAdminInf)Session["SignedInAdmin"];
			if (MyAdminInf.intGrade != -1 && !myMain.CheckPurview(MyAdminInf.Purview, "106"))
			{
				Response.End();
			}
			#endregion

			if (!IsPostBack)
			{
				BindHtmlConfig();
			}
		}

		#region 生成按钮
		//首页 → index.htm
		protected void btHomeToHtml_Click(object sender, EventArgs e)
		{
			DateTime dtStart = DateTime.Now;
			mPageIndex = 1;
			ShowMakeResult(WritePageByRequest(GetRootUrl() + "/Index.aspx", GetHtmlFilePath("index"), mEncoding, 1), dtStart);
		}

		//全部商品、新品、推荐、特价、热销、价格、新闻列表(CreateStaticHtml 的 1-7,每页返回 2 时接着生成下一页)与品牌列表
		protected void btListToHtml_Click(object sender, EventArgs e)
		{
			string[] arrUrl = { "", "/ListDetails.aspx", "/ListDetails.aspx?ListType=new", "/ListDetails.aspx?ListType=commend", "/ListDetails.aspx?ListType=special", "/ListDetails.aspx?ListType=hot", "/price.aspx", "/news.aspx" };
			string[] arrName = { "", "pro", "newproduct", "commendproduct", "specialproduct", "hotproduct", "price", "news" };
			DateTime dtStart = DateTime.Now;
			int intResult = 0;
			for (int intType = 1; intType < arrUrl.Length && intResult != 1; intType++)
			{
				mPageIndex = 1;
				string strUrl = GetRootUrl() + arrUrl[intType];
				intResult = CreateStaticHtml(strUrl, GetHtmlFilePath(arrName[intType]), mEncoding, intType);
				while (intResult == 2 && mPageIndex <= 2000)
				{
					intResult = CreateStaticHtml(strUrl + (strUrl.IndexOf('?') > 0 ? "&" : "?") + "Page=" + mPageIndex.ToString(), GetPagedHtmlFilePath(mPageIndex, arrName[intType]), mEncoding, intType);
				}
			}
			if (intResult != 1)
			{
				mPageIndex = 1;
				intResult = WriteBrandListPage(GetRootUrl() + "/BrandList.aspx", GetHtmlFilePath("list"), mEncoding, 8);
			}
			ShowMakeResult(intResult, dtStart);
		}

		//每个分类、品牌、标签、分类的价格页与新闻分类的分页列表(BuildPagedHtml 的 1-4、6)
		protected void btClassToHtml_Click(object sender, EventArgs e)
		{
			DSStructon.clsMain.stInParamter myPar = new DSStructon.clsMain.stInParamter();
			DateTime dtStart = DateTime.Now;
			int intResult = 0;
			foreach (DSStructon.clsMain.stClassInf myClass in myMain.getAllClassInf(myPar) ?? new DSStructon.clsMain.stClassInf[0])
			{
				intResult |= MakePagedHtml("/ListDetails.aspx?ListType=class&Class=", GetClassPageName(myClass.ClassID), 1, myClass.ClassID);
				intResult |= MakePagedHtml("/price.aspx?Class=", "s" + myClass.ClassID.ToString(), 3, myClass.ClassID);
			}
			foreach (DSStructon.clsMain.stBrandInf myBrand in myMain.getAllBrandInf(myPar) ?? new DSStructon.clsMain.stBrandInf[0])
			{
				intResult |= MakePagedHtml("/ListDetails.aspx?ListType=brand&Class=", "brand" + myBrand.BrandID.ToString(), 2, myBrand.BrandID);
			}
			foreach (DSStructon.clsMain.stTagProduct myTag in myMain.getAllTagProductInf(myPar) ?? new DSStructon.clsMain.stTagProduct[0])
			{
				intResult |= MakePagedHtml("/ListDetails.aspx?ListType=tag&Class=", "tagproduct" + myTag.TagID.ToString(), 6, myTag.TagID);
			}
			//前台的新闻分类链接用分类的 ClassType(Main1.getNewsClassLink)
			string strDone = ",";
			foreach (DSStructon.clsMain.stNewsClass myNewsClass in myMain.getAllNewsClassInf(myPar))
			{
				if (strDone.IndexOf("," + myNewsClass.ClassType.ToString() + ",") >= 0) continue;
				strDone += myNewsClass.ClassType.ToString() + ",";
				intResult |= MakePagedHtml("/news.aspx?Class=", "newsclass" + myNewsClass.ClassType.ToString(), 4, myNewsClass.ClassType);
			}
			ShowMakeResult(intResult, dtStart);
		}

		private int MakePagedHtml(string strPage, string strName, int intHtmlType, int intID)
		{
			mPageIndex = 1;
			return BuildPagedHtml(GetRootUrl() + strPage + intID.ToString(), GetHtmlFilePath(strName), mEncoding, intHtmlType, intID);
		}

		private void ShowMakeResult(int intResult, DateTime dtStart)
		{
			int intCount = 0;
			foreach (string strFile in Directory.GetFiles(Path.GetDirectoryName(GetHtmlFilePath("index")), "*.htm"))
			{
				if (File.GetLastWriteTime(strFile) >= dtStart.AddSeconds(-1)) intCount++;
			}
			lbHtmlInfo.Text = intResult == 1 ? myLanguagesDeal.GetMyString("ToHtmlMakeFail") : myLanguagesDeal.GetMyString("ToHtmlMakeSuccess").Replace("(0)", intCount.ToString());
			ShowHtmlPanel();
		}
		#endregion

		#region 各部分共用的函数
		//静态页 name.htm 在本机的路径:网站根目录下的 HtmlFolder 目录(空则根目录)
		private string GetHtmlFilePath(string strName)
		{
			string strFolder = Server.MapPath((mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "") ? "../" + mConfigInf.strHtmlFolder + "/" : "../");
			Directory.CreateDirectory(strFolder);
			return Path.Combine(strFolder, strName + ".htm");
		}

		//分类列表静态页的文件名(不含 .htm)
		private string GetClassPageName(int intClassID)
		{
			return "class" + intClassID.ToString();
		}

		//分页列表第 intPage 页的路径:name_页码.htm
		private string GetPagedHtmlFilePath(int intPage, string strName)
		{
			return GetHtmlFilePath(strName + "_" + intPage.ToString());
		}

		private string GetClassPageFilePath(int intClassID, int intPage)
		{
			return GetPagedHtmlFilePath(intPage, GetClassPageName(intClassID));
		}

		private string GetTagPageFilePath(int intTagID, int intPage)
		{
			return GetPagedHtmlFilePath(intPage, "tagproduct" + intTagID.ToString());
		}

		private string ReplaceText(string strText, string strOld, string strNew)
		{
			return strText.Replace(strOld, strNew);
		}

		//列表页开头写出的 <span ... id="HidLastPagesNum">尾页页码</span>(ListMain.funWriteLastPageNum),没有则为 ""
		private string GetLastPageNumber(string strHtml)
		{
			Match myMatch = Regex.Match(strHtml, "id=\"HidLastPagesNum\">(\\d+)<");
			return myMatch.Success ? myMatch.Groups[1].Value : "";
		}

		//网站根目录的页面:把动态链接换成静态页的名字(ConvertToStaticLinks 中不加 ../ 的那些)
		private string ConvertRootLinks(string html)
		{
			html = Regex.Replace(html, "href=\"Index.aspx", "href=\"index.htm", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, "href=\"class.aspx", "href=\"class.htm", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, "ListDetails\\.aspx\\?ListType=class&(amp;)?Class=(\\d+)(?=['\"])", "class$2.htm", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, "ListDetails\\.aspx\\?ListType=brand&(amp;)?Class=(\\d+)(?=['\"])", "brand$2.htm", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, "ListDetails\\.aspx\\?ListType=tag&(amp;)?Class=(\\d+)(?=['\"])", "tagproduct$2.htm", RegexOptions.IgnoreCase);
			html = html.Replace("ListDetails.aspx?ListType=new", "newproduct.htm");
			html = html.Replace("ListDetails.aspx?ListType=commend", "commendproduct.htm");
			html = html.Replace("ListDetails.aspx?ListType=special", "specialproduct.htm");
			html = html.Replace("ListDetails.aspx?ListType=hot", "hotproduct.htm");
			return html;
		}

		private string ConvertFolderLinks(string html)
		{
			return ConvertToStaticLinks(html);
		}

		#endregion
	}
}
