using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using DSStructon;

namespace DSLibrary
{
	/// <summary>
	/// 前台:分类、品牌、品牌分组、系列、标签、商品及数量、列表地址、广告及其HTML、在线客服代码。
	/// </summary>
	public partial class clsMain
	{
		#region 商品分类、品牌、系列、标签
		//全部分类(按层次码排列);前台 intType 8 为指定语言(strPar1)的分类,只有一种语言,同为全部分类
		public DSStructon.clsMain.stClassInf[] getAllClassInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stClassInf>(GetTable("SELECT * FROM DS_ClassInf ORDER BY ClassLevel, \"Order\", ClassID"));
		}

		//全部品牌;前台 intType 3 为指定语言(strPar1)的品牌,同为全部品牌
		public DSStructon.clsMain.stBrandInf[] getAllBrandInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stBrandInf>(GetTable("SELECT *, \"Order\" AS intOrder FROM DS_BrandInf ORDER BY \"Order\", BrandID"));
		}

		//系列,以品牌结构返回
		public DSStructon.clsMain.stBrandInf[] getAllSeriesInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stBrandInf>(GetTable("SELECT SeriesID AS BrandID, SeriesName AS BrandName, \"Order\" AS intOrder FROM DS_SeriesInf ORDER BY \"Order\", SeriesID"));
		}

		//品牌分组
		public DSStructon.clsMain.stBrandSort[] getAllBrandSortInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stBrandSort>(GetTable("SELECT * FROM DS_BrandSort ORDER BY SortOrder, SortID"));
		}

		//商品标签
		public DSStructon.clsMain.stTagProduct[] getAllTagProductInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stTagProduct>(GetTable("SELECT * FROM DS_TagProduct ORDER BY TagID"));
		}
		#endregion

		#region 图片新闻分类
		//intType 0:全部图片新闻分类
		public DSStructon.clsMain.stPicNewsClass[] getAllPicNewsClassInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			return ToArray<DSStructon.clsMain.stPicNewsClass>(GetTable("SELECT * FROM DS_PicNewsClass ORDER BY ClassOrder, ClassID")) ?? new DSStructon.clsMain.stPicNewsClass[0];
		}
		#endregion

		#region 商品
		//以逗号分隔的编号串转为整数列表,非数字的项略去
		private static List<int> getIDList(string strIDArr)
		{
			List<int> myList = new List<int>();
			foreach (string strID in (strIDArr ?? "").Split(','))
			{
				int intID;
				if (int.TryParse(strID.Trim(), out intID)) myList.Add(intID);
			}
			return myList;
		}

		//商品查询条件:intType 1 新品,2 热销,3 推荐,4 特价,5 品牌(strPar2),8 积分兑换,26 编号串(strPar2),其他 全部;
		//strPar1 分类编号(含下级分类),"-1" 或空为全部分类
		private string getProductWhere(DSStructon.clsMain.stInParamter myInParamter, List<object> myPar, out string strOrder)
		{
			string strWhere = " WHERE IsShow = 1";
			strOrder = " ORDER BY AddTime DESC, ProductID DESC";
			switch (myInParamter.intType)
			{
				case 1: strWhere += " AND IsNew = 1"; break;
				case 2: strOrder = " ORDER BY SaleSum DESC, ProductID DESC"; break;
				case 3: strWhere += " AND IsCommend = 1"; break;
				case 4: strWhere += " AND IsSpecial = 1"; break;
				case 5:
					myPar.Add(myInParamter.strPar2);
					strWhere += " AND BrandID = @p" + (myPar.Count - 1);
					break;
				case 8: strWhere += " AND ExchangePrice > 0"; break;
				case 26:
					strWhere += " AND ProductID IN (" + string.Join(",", getIDList(myInParamter.strPar2).ConvertAll(i => i.ToString()).ToArray()) + ")";
					if (getIDList(myInParamter.strPar2).Count == 0) strWhere += " AND 0";
					break;
			}
			string strClassID = (myInParamter.strPar1 ?? "").Trim();
			if (strClassID != "" && strClassID != "-1")
			{
				myPar.Add(strClassID);
				strWhere += " AND ClassID IN (WITH RECURSIVE c(ID) AS (SELECT CAST(@p" + (myPar.Count - 1) + " AS INTEGER) UNION SELECT ClassID FROM DS_ClassInf, c WHERE FatherID = c.ID) SELECT ID FROM c)";
			}
			return strWhere;
		}

		private const string strProductColumns = "SELECT p.*, (SELECT ClassName FROM DS_ClassInf WHERE ClassID = p.ClassID) AS ClassName, (SELECT BrandName FROM DS_BrandInf WHERE BrandID = p.BrandID) AS Brand FROM DS_ProductInf p";

		//商品列表:intType -1 全部商品(含不显示的,后台用);23 添加时间在 strPar2 与 strPar3 之间(只给日期时含当日全天);
		//其他为前台显示的商品,类型见 getProductWhere;intNum1 > 0 时只取前 intNum1 条
		public DSStructon.clsMain.stProductInf[] getAllProductInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			if (myInParamter.intType == -1)
			{
				return ToArray<DSStructon.clsMain.stProductInf>(GetTable(strProductColumns + " ORDER BY p.ProductID"));
			}
			if (myInParamter.intType == 23)
			{
				return ToArray<DSStructon.clsMain.stProductInf>(GetTable(strProductColumns + " WHERE p.AddTime >= @p0 AND p.AddTime <= CASE WHEN LENGTH(@p1) <= 10 THEN @p1 || ' 23:59:59' ELSE @p1 END ORDER BY p.ProductID",
					myInParamter.strPar2 ?? "", myInParamter.strPar3 ?? ""));
			}
			List<object> myPar = new List<object>();
			string strOrder;
			string strSql = strProductColumns + getProductWhere(myInParamter, myPar, out strOrder) + strOrder;
			if (myInParamter.intNum1 > 0) strSql += " LIMIT " + myInParamter.intNum1.ToString();
			return ToArray<DSStructon.clsMain.stProductInf>(GetTable(strSql, myPar.ToArray()));
		}

		//大数据量方式:只从数据库取第 PageIndex 页(从1起),每页 PageSize 条
		public DSStructon.clsMain.stProductInf[] getAllProductInf_BigData(DSStructon.clsMain.stInParamter myInParamter)
		{
			List<object> myPar = new List<object>();
			string strOrder;
			int intPageSize = myInParamter.PageSize > 0 ? myInParamter.PageSize : 20;
			int intPageIndex = myInParamter.PageIndex > 0 ? myInParamter.PageIndex : 1;
			string strSql = strProductColumns + getProductWhere(myInParamter, myPar, out strOrder) + strOrder
				+ " LIMIT " + intPageSize.ToString() + " OFFSET " + ((intPageIndex - 1) * intPageSize).ToString();
			return ToArray<DSStructon.clsMain.stProductInf>(GetTable(strSql, myPar.ToArray()));
		}

		//同一条件的商品数量
		public int getAllProductInf_Count(DSStructon.clsMain.stInParamter myInParamter)
		{
			List<object> myPar = new List<object>();
			string strOrder;
			return Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_ProductInf p" + getProductWhere(myInParamter, myPar, out strOrder), myPar.ToArray()));
		}

		//从已读出的商品中取编号在 strPar1(逗号分隔)中的商品,intNum1 > 0 时最多取 intNum1 条
		public DSStructon.clsMain.stProductInf[] getAllProductInfByIDArrStr(DSStructon.clsMain.stProductInf[] arrProduct, DSStructon.clsMain.stInParamter myInParamter)
		{
			List<int> myIDList = getIDList(myInParamter.strPar1);
			List<DSStructon.clsMain.stProductInf> myRes = new List<DSStructon.clsMain.stProductInf>();
			for (int i = 0; arrProduct != null && i < arrProduct.Length; i++)
			{
				if (myInParamter.intNum1 > 0 && myRes.Count >= myInParamter.intNum1) break;
				if (myIDList.Contains(arrProduct[i].ProductID)) myRes.Add(arrProduct[i]);
			}
			return myRes.Count == 0 ? null : myRes.ToArray();
		}

		//名称转为网址中可用的形式
		public string ReUrlReplace(string strText)
		{
			StringBuilder myRes = new StringBuilder();
			foreach (char c in (strText ?? "").Trim())
			{
				myRes.Append(" /\\?&#%:*\"'<>|+.,;=".IndexOf(c) >= 0 ? '-' : c);
			}
			string strRes = myRes.ToString();
			while (strRes.Contains("--")) strRes = strRes.Replace("--", "-");
			return strRes;
		}
		#endregion

		#region 列表地址(本站无网址重写模块,各重写方式同为页面地址)
		public string getNewProductUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=new"; }
		public string getHotProductUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=hot"; }
		public string getCommendProductUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=commend"; }
		public string getSpecialProductUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=special"; }
		public string getFindUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=find"; }
		public string getAdvFindUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=find&Adv=1"; }
		public string getAttrFindUrl(int intUrlRewrite) { return "ListDetails.aspx?ListType=find&Attr=1"; }
		#endregion

		#region 广告
		//intType 4:全部广告(含广告项目)
		public DSStructon.clsMain.stadInf[] getAlladInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			DSStructon.clsMain.stadInf[] arrAd = ToArray<DSStructon.clsMain.stadInf>(GetTable("SELECT * FROM DS_adInf ORDER BY adID"));
			if (arrAd == null) return new DSStructon.clsMain.stadInf[0];
			for (int i = 0; i < arrAd.Length; i++)
			{
				arrAd[i].adItem = ToArray<DSStructon.clsMain.stadItem>(GetTable("SELECT ItemID, adID, ItemName AS strMsg, ItemUrl AS strUrl, ImageUrl AS strImage, intPar1, intPar2 FROM DS_adItem WHERE adID = @p0 ORDER BY \"Order\", ItemID", arrAd[i].adID))
					?? new DSStructon.clsMain.stadItem[0];
			}
			return arrAd;
		}

		//是否符合:intType 1、2 类型 strPar1、所在页面 strPar2(1 首页,7 会员中心);intType 8 所在页面 strPar1 的代码广告(类型 8);其他 广告ID strPar1
		private static bool isAdMatch(DSStructon.clsMain.stadInf myAd, DSStructon.clsMain.stInParamter myInParamter)
		{
			switch (myInParamter.intType)
			{
				case 1:
				case 2: return myAd.adType.ToString() == myInParamter.strPar1 && myAd.PageCode == myInParamter.strPar2;
				case 8: return myAd.adType == 8 && myAd.PageCode == myInParamter.strPar1;
				default: return myAd.adID.ToString() == myInParamter.strPar1;
			}
		}

		//符合条件的广告(不返回 null)
		public DSStructon.clsMain.stadInf[] getAlladInf(DSStructon.clsMain.stadInf[] arrAd, DSStructon.clsMain.stInParamter myInParamter)
		{
			List<DSStructon.clsMain.stadInf> myRes = new List<DSStructon.clsMain.stadInf>();
			for (int i = 0; arrAd != null && i < arrAd.Length; i++)
			{
				if (isAdMatch(arrAd[i], myInParamter)) myRes.Add(arrAd[i]);
			}
			return myRes.ToArray();
		}

		//第一个符合条件的广告,没有时为空结构
		public DSStructon.clsMain.stadInf getOneadInf(DSStructon.clsMain.stadInf[] arrAd, DSStructon.clsMain.stInParamter myInParamter)
		{
			DSStructon.clsMain.stadInf[] arrRes = getAlladInf(arrAd, myInParamter);
			return arrRes.Length > 0 ? arrRes[0] : new DSStructon.clsMain.stadInf();
		}

		//对联广告:左右两侧固定的两块,Par2 高,Par3 宽
		public string getstrCouplet(DSStructon.clsMain.stadInf myAd)
		{
			string strHead = "<div class='adCouplet' style='position:fixed;z-index:99;top:120px;";
			string strBlock = ":4px;width:" + myAd.Par3 + "px;height:" + myAd.Par2 + "px'>" + myAd.Content + "</div>";
			return strHead + "left" + strBlock + strHead + "right" + strBlock;
		}

		//暂停广告:页面中央显示,可关闭
		public string getstrSuspend(DSStructon.clsMain.stadInf[] arrAd)
		{
			StringBuilder myRes = new StringBuilder();
			for (int i = 0; arrAd != null && i < arrAd.Length; i++)
			{
				myRes.Append("<div id='adSuspend" + arrAd[i].adID + "' class='adSuspend' style='position:absolute;z-index:99;top:30%;left:40%;width:" + arrAd[i].Par3 + "px;height:" + arrAd[i].Par2 + "px'>"
					+ arrAd[i].Content + "<a href='javascript:void(0)' onclick=\"this.parentNode.style.display='none'\">×</a></div>");
			}
			return myRes.ToString();
		}

		//漂浮广告:在窗口中移动,碰到边缘折回
		public string getstrFlutter(DSStructon.clsMain.stadInf[] arrAd)
		{
			StringBuilder myRes = new StringBuilder();
			for (int i = 0; arrAd != null && i < arrAd.Length; i++)
			{
				string strID = "adFlutter" + arrAd[i].adID;
				myRes.Append("<div id='" + strID + "' class='adFlutter' style='position:absolute;z-index:99;left:0;top:0;width:" + arrAd[i].Par3 + "px;height:" + arrAd[i].Par2 + "px'>" + arrAd[i].Content + "</div>"
					+ "<script type='text/javascript'>(function(){var d=document.getElementById('" + strID + "'),x=0,y=0,dx=1,dy=1;setInterval(function(){"
					+ "var w=window.innerWidth-d.offsetWidth,h=window.innerHeight-d.offsetHeight;x+=dx;y+=dy;if(x<0||x>w)dx=-dx;if(y<0||y>h)dy=-dy;"
					+ "d.style.left=(x+window.pageXOffset)+'px';d.style.top=(y+window.pageYOffset)+'px';},30);})();</script>");
			}
			return myRes.ToString();
		}
		#endregion

		#region 在线客服
		//intType 0:在线客服设置
		public DSStructon.clsMain.stKFConfig getKFConfigInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_KFConfig ORDER BY KFID LIMIT 1");
			return myTable.Rows.Count == 0 ? new DSStructon.clsMain.stKFConfig() : ToStruct<DSStructon.clsMain.stKFConfig>(myTable.Rows[0]);
		}

		//在线客服代码:strPar1 帐号(多个以逗号分隔),strPar2 客服地址(帐号接在其后)
		public string getOnlineKFCodes(DSStructon.clsMain.stInParamter myInParamter, DSStructon.clsMain.stKFConfig myKFConfig)
		{
			if (string.IsNullOrEmpty(myInParamter.strPar1)) return "";
			StringBuilder myRes = new StringBuilder("<div class='OnlineKF' style='position:fixed;z-index:100;right:4px;top:40%'>");
			foreach (string strAccount in myInParamter.strPar1.Split(','))
			{
				if (strAccount.Trim() == "") continue;
				myRes.Append("<a target='_blank' href='" + (myInParamter.strPar2 ?? "") + HttpUtility.UrlEncode(strAccount.Trim()) + "'>" + HttpUtility.HtmlEncode(strAccount.Trim()) + "</a><br/>");
			}
			return myRes.Append("</div>").ToString();
		}
		#endregion
	}
}
