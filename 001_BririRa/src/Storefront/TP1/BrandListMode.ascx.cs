using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;

namespace BririRa.TP1
{
	/// <summary>
	/// 品牌列表(BrandListMain 的主体):显示的品牌,每页 lbPageSize 个,上一页、下一页翻页;静态页用 ?Page=。
	/// </summary>
	public class BrandListMode : StoreControl
	{
		protected Label lbPageSize;
		protected Label lbCurPageNum;
		protected Label lbTotalPage;
		protected LinkButton btFirst;
		protected LinkButton btPre;
		protected LinkButton btNext;
		protected LinkButton btLast;
		protected string mstrBrandList = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			if (!IsPostBack)
			{
				int intPage;
				int.TryParse(Request.QueryString["Page"], out intPage);
				lbCurPageNum.Text = Math.Max(intPage, 1).ToString();
				funShowList();
			}
		}

		protected override void OnInit(EventArgs e)
		{
			btFirst.Click += delegate { lbCurPageNum.Text = "1"; funShowList(); };
			btPre.Click += delegate { lbCurPageNum.Text = (Convert.ToInt32(lbCurPageNum.Text) - 1).ToString(); funShowList(); };
			btNext.Click += delegate { lbCurPageNum.Text = (Convert.ToInt32(lbCurPageNum.Text) + 1).ToString(); funShowList(); };
			btLast.Click += delegate { lbCurPageNum.Text = lbTotalPage.Text; funShowList(); };
			base.OnInit(e);
		}

		private void funShowList()
		{
			DSImage.clsMain myImage = new DSImage.clsMain();
			List<DSStructon.clsMain.stBrandInf> myList = new List<DSStructon.clsMain.stBrandInf>();
			DSStructon.clsMain.stBrandInf[] arrBrand = mMain.getAllBrandInf(new DSStructon.clsMain.stInParamter());
			for (int i = 0; arrBrand != null && i < arrBrand.Length; i++)
			{
				if (arrBrand[i].IsShow == 1) myList.Add(arrBrand[i]);
			}
			int intPageSize = Math.Max(Convert.ToInt32(lbPageSize.Text), 1);
			int intPageCount = Math.Max((myList.Count + intPageSize - 1) / intPageSize, 1);
			int intPage = Math.Min(Math.Max(Convert.ToInt32(lbCurPageNum.Text), 1), intPageCount);
			lbCurPageNum.Text = intPage.ToString();
			lbTotalPage.Text = intPageCount.ToString();
			btFirst.Enabled = btPre.Enabled = intPage > 1;
			btNext.Enabled = btLast.Enabled = intPage < intPageCount;

			StringBuilder myRes = new StringBuilder();
			for (int i = (intPage - 1) * intPageSize; i < myList.Count && i < intPage * intPageSize; i++)
			{
				DSStructon.clsMain.stBrandInf myBrand = myList[i];
				string strName = HttpUtility.HtmlEncode(myBrand.BrandName);
				myRes.Append("<li><a href='" + getBrandUrl(myBrand.BrandID) + "'>" + myImage.getstrImage2(myBrand.LogoImage, myBrand.intHeight, myBrand.intWidth, myBrand.BrandName)
					+ "<span" + (myBrand.IsBold == 1 ? " style='font-weight:bold'" : "") + ">" + strName + "</span></a></li>");
			}
			mstrBrandList = myRes.ToString();
		}
	}
}
