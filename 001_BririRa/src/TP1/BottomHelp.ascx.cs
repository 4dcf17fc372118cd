/*
 * Builds the bottom help menu as a two-level DataList of HTML snippets. Page_Load loads the
 * configuration and the full help-item array from application state, or from the library on first
 * use, and caches them there for later requests. It then calls LoadBottomDataList, which filters
 * out the top-level items and binds them to dtlClass1. Because OnInit hooks ItemDataBound before
 * this binding, each bound row then calls getClassChildData to fill its nested list from the same
 * cached array.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BririRa.TP1
{
	/// <summary>
	///		BottomHelp 的摘要说明。
	///		底部快捷菜单和导航菜单
	/// </summary>
	public class BottomHelp : System.Web.UI.UserControl
	{
		DSImage.clsMain ImgMain = new DSImage.clsMain();
		DSLibrary.clsMain MainLibrary = new DSLibrary.clsMain();
		/// <summary>
		/// Holds the last top-level table built by LoadBottomDataList; it stays empty if that
		/// method returns early.
		/// </summary>
		protected System.Data.DataTable mOutTable=new DataTable();
		private DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesManage myLanguagesDeal;
	    /// <summary>
	    /// Full help-item array that both LoadBottomDataList and getClassChildData filter;
	    /// Page_Load must fill it before either runs.
	    /// </summary>
	    private DSStructon.clsMain.stBottomHelpInf[] mBottomHelpInf;
		protected System.Web.UI.WebControls.DataList dtlClass1;


		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用于初始化页面的用户代码
			DSStructon.clsMain.stInParamter mInParamter=new DSStructon.clsMain.stInParamter();
			// Sets the library connection from application state before any library call below
			// uses it.
			MainLibrary.Connection=Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();

			//系统选项配置文件
			if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]==null)
			{
				// Loaded only when the application-state entry is missing; after that every
				// request reads the cached copy.
				this.mConfigInf=MainLibrary.getConfigInf();
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.mConfigInf;
			}
			else
			{
				this.mConfigInf=(DSStructon.clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
			}
			//获取底部菜单排列
			if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]==null)
			{
				// Type 0 with no other parameters asks the library for the whole help-item list,
				// which is cached and filtered later.
				mInParamter.intType=0;
				this.mBottomHelpInf=this.MainLibrary.getAllBottomHepInf(mInParamter);
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.mBottomHelpInf;
			}
			else
			{
				this.mBottomHelpInf=(DSStructon.clsMain.stBottomHelpInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
			}

			// Runs after both caches are settled so the menu is built from the cached array.
			LoadBottomDataList();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first so the ItemDataBound handler is attached before
			// Page_Load binds the list.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dtlClass1.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.dtlClass_ItemDataBound);

		}
		#endregion


		#region 加载详细菜单
		private void LoadBottomDataList()
		{
			string strBtnImg;
			DSStructon.clsMain.stInParamter mInParamter=new DSStructon.clsMain.stInParamter();
			// A null or empty array leaves dtlClass1 unbound, so no menu is rendered.
			if (this.mBottomHelpInf==null)return;
			if (this.mBottomHelpInf.Length==0)return;
			System.Data.DataTable mTable=new DataTable();
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(int));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(int));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VQByAGwASQBuAGYA"),typeof(string));
			if (this.mBottomHelpInf==null) 
			{
				return  ;
			}
			mInParamter.intType=0;
			mInParamter.strPar1=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("NAA=");
			// Filters the cached array with type 0 and a fixed parameter to get the top-level
			// items; a null result also leaves the list unbound.
			DSStructon.clsMain.stBottomHelpInf[] mBottomHelpInf1=  this.MainLibrary.FilterBottomHelpInf (mInParamter,mBottomHelpInf);
			if(mBottomHelpInf1==null)
			{
				return ;
			}
			for (int intI=0;intI<mBottomHelpInf1.Length;intI++)
			{
				// Only items with both IsShow and IsPcShow equal to 1 become rows; any other value
				// skips the item.
				if (mBottomHelpInf1[intI].IsShow==1 &&mBottomHelpInf1[intI].IsPcShow==1)
				{
					strBtnImg="";
					System.Data.DataRow mDataRow=mTable.NewRow(); 
					// Columns are filled by position: id, plain title, display HTML, 1-based
					// position and link.
					mDataRow[0]=mBottomHelpInf1[intI].HelpID;
					mDataRow[1]=mBottomHelpInf1[intI].HelpTitle;
					
					// A non-empty image title wins, and the bold, size and colour settings below
					// then apply only to the text fallback.
					if (mBottomHelpInf1[intI].ImgTitle!=null && mBottomHelpInf1[intI].ImgTitle!="")//读取图片
					{
						strBtnImg=ImgMain.getstrImage(mBottomHelpInf1[intI].ImgTitle,0,0);
					}
					else
					{
						strBtnImg=mBottomHelpInf1[intI].HelpTitle;
						if (mBottomHelpInf1[intI].IsBold==1)
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABiAD4A")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGIAPgA=");
						}
						// Size and colour are combined into one wrapper; a size alone or a colour
						// alone each use their own wrapper, and with neither the text stays as is.
						if (mBottomHelpInf1[intI].TitleSize>0)
						{
							if (mBottomHelpInf1[intI].TitleColor!="")
							{
								strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")+mBottomHelpInf1[intI].TitleColor+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("OwBmAG8AbgB0AC0AcwBpAHoAZQA6AA==")+mBottomHelpInf1[intI].TitleSize.ToString()+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB4ACIAPgA=")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
							}
							else
							{
								strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABzAHAAYQBuACAAcwB0AHkAbABlAD0AIgBmAG8AbgB0AC0AcwBpAHoAZQA6AA==")+mBottomHelpInf1[intI].TitleSize.ToString()+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB4ACIAPgA=")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
							}
						}
						else if (mBottomHelpInf1[intI].TitleColor!="")
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")+mBottomHelpInf1[intI].TitleColor+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA+AA==")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
						}
					}
					// The link wrapper goes around the image or the styled text, chosen by
					// TargetMode: 0 uses one form and any other value the second.
					if (mBottomHelpInf1[intI].strLinkUrl!="")
					{
						if (mBottomHelpInf1[intI].TargetMode==0) //打开本窗口
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABhACAAaAByAGUAZgA9ACIAIAA=")+mBottomHelpInf1[intI].strLinkUrl+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAiAD4A")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGEAPgA=");
						}
						else
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABhACAAaAByAGUAZgA9ACIAIAA=")+mBottomHelpInf1[intI].strLinkUrl+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAiACAAdABhAHIAZwBlAHQAPQAiAF8AYgBsAGEAbgBrACIAPgA=")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGEAPgA=");
						}
					}
					mDataRow[2]=strBtnImg;
					// Position comes from the filtered array index, not the row count, so with
					// item 0 hidden and item 1 shown that row gets 2.
					mDataRow[3]=intI+1;
					mDataRow[4]=mBottomHelpInf1[intI].strLinkUrl;
					mTable.Rows.Add(mDataRow);
				}
			}
			this.mOutTable=mTable;

			// Any exception during binding is discarded, leaving the list without rows.
			try
			{
				this.dtlClass1.DataSource=mTable;
				this.dtlClass1.DataBind();
			}
			catch
			{}

		}

		#endregion


		/// <summary>
		/// 绑定每个菜单项下的子菜单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtlClass_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{//加载详细菜单
			if ( (e.Item.ItemType==ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem) ) 
			{
				// The row's data key, converted to int, becomes the parent id for the child
				// lookup.
				int nColorDataKey=Convert.ToInt32(this.dtlClass1.DataKeys[e.Item.ItemIndex]); 
				DataList dl = (DataList)e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
				// The nested list is bound here, during the outer DataBind, so each parent's
				// children render with that parent.
				dl.DataSource = this.getClassChildData(nColorDataKey);
				dl.DataBind();
			}
		}

		/// <summary>
		/// 求菜单下的子菜单
		/// </summary>
		/// <param name="FdClassID"></param>
		/// <returns></returns>
		protected System.Data.DataTable getClassChildData(int FdClassID)
		{
			string strBtnImg;
			DSStructon.clsMain.stInParamter mInParamter=new DSStructon.clsMain.stInParamter();
			// Type 1 with the parent id as text asks the filter for that parent's children.
			mInParamter.intType=1;
			mInParamter.strPar1=FdClassID.ToString();
			DSStructon.clsMain.stBottomHelpInf[] mBottomHelpInf1=  this.MainLibrary.FilterBottomHelpInf (mInParamter,mBottomHelpInf);
			System.Data.DataTable mTable=new DataTable();
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(int));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(int));
			mTable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABpAG4AawBVAHIAbAA="),typeof(string));
			// When the filter returns null the table still has its columns but no rows, so the
			// nested list binds to nothing.
			if(mBottomHelpInf1==null)
			{
				return mTable;
			}
			for (int intI=0;intI<mBottomHelpInf1.Length;intI++)
			{
				// Child rows use the same visibility test, formatting and link wrapping as the
				// top-level rows in LoadBottomDataList.
				if (mBottomHelpInf1[intI].IsShow==1 &&mBottomHelpInf1[intI].IsPcShow==1)
				{
					strBtnImg="";
					System.Data.DataRow mDataRow=mTable.NewRow(); 
					mDataRow[0]=mBottomHelpInf1[intI].HelpID;
					mDataRow[1]=mBottomHelpInf1[intI].HelpTitle;
					if (mBottomHelpInf1[intI].ImgTitle!=null && mBottomHelpInf1[intI].ImgTitle!="")//读取图片
					{
						strBtnImg=ImgMain.getstrImage(mBottomHelpInf1[intI].ImgTitle,0,0);
					}
					else
					{
						strBtnImg=mBottomHelpInf1[intI].HelpTitle;
						if (mBottomHelpInf1[intI].IsBold==1)
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABiAD4A")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGIAPgA=");
						}
						if (mBottomHelpInf1[intI].TitleSize>0)
						{
							if (mBottomHelpInf1[intI].TitleColor!="")
							{
								strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")+mBottomHelpInf1[intI].TitleColor+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("OwBmAG8AbgB0AC0AcwBpAHoAZQA6AA==")+mBottomHelpInf1[intI].TitleSize.ToString()+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB4ACIAPgA=")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
							}
							else
							{
								strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABzAHAAYQBuACAAcwB0AHkAbABlAD0AIgBmAG8AbgB0AC0AcwBpAHoAZQA6AA==")+mBottomHelpInf1[intI].TitleSize.ToString()+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAB4ACIAPgA=")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
							}
						}
						else if (mBottomHelpInf1[intI].TitleColor!="")
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")+mBottomHelpInf1[intI].TitleColor+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA+AA==")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
						}
					}
					if (mBottomHelpInf1[intI].strLinkUrl!="")
					{
						if (mBottomHelpInf1[intI].TargetMode==0)
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABhACAAaAByAGUAZgA9ACIAIAA=")+mBottomHelpInf1[intI].strLinkUrl+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAiAD4A")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGEAPgA=");
						}
						else
						{
							strBtnImg=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABhACAAaAByAGUAZgA9ACIAIAA=")+mBottomHelpInf1[intI].strLinkUrl+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAiACAAdABhAHIAZwBlAHQAPQAiAF8AYgBsAGEAbgBrACIAPgA=")+strBtnImg+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGEAPgA=");
						}
					}
					mDataRow[2]=strBtnImg;
					// Position is the index in the filtered child array plus one, so hidden
					// children leave gaps in the numbering.
					mDataRow[3]=intI+1;
					mDataRow[4]=mBottomHelpInf1[intI].strLinkUrl;
					mTable.Rows.Add(mDataRow);
				}
			}
			return mTable;


		}



	}
}
