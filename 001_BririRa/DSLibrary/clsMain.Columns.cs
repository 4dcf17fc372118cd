using System;
using System.Collections.Generic;
using System.Data;
using stInParamter = DSStructon.clsMain.stInParamter;
using stColumnInf = DSStructon.clsMain.stColumnInf;
using stPageArea = DSStructon.clsMain.stPageArea;
using stClassInf = DSStructon.clsMain.stClassInf;
using stIntensifyItem = DSStructon.clsMain.stIntensifyItem;
using stMoments = DSStructon.clsMain.stMoments;
using stMomentsItem = DSStructon.clsMain.stMomentsItem;
using stMomentsClass = DSStructon.clsMain.stMomentsClass;

namespace DSLibrary
{
	/// <summary>
	/// 后台:专栏的增改删及其译文、页面区域、分类查找、商品加强属性、动态(集锦)及其分类。
	/// </summary>
	public partial class clsMain
	{
		#region 专栏
		//intType 0:新专栏;1:专栏 ColumnID 在语言 strPar1 的译文(标题、内容),已有则替换
		public int SaveColumnInf(stColumnInf myColumn, stInParamter myInParamter)
		{
			try
			{
				if (myInParamter.intType == 1)
				{
					if (string.IsNullOrEmpty(myInParamter.strPar1)) return 1;
					ExecuteSql("DELETE FROM DS_ColumnLanguage WHERE ColumnID = @p0 AND LanguageKey = @p1", myColumn.ColumnID, myInParamter.strPar1);
					ExecuteSql("INSERT INTO DS_ColumnLanguage (ColumnID, LanguageKey, Title, Content) VALUES (@p0, @p1, @p2, @p3)",
						myColumn.ColumnID, myInParamter.strPar1, myColumn.Title ?? "", myColumn.Content ?? "");
					return 0;
				}
				InsertRow("INSERT INTO DS_Column (Title, Content, ColumnType, FatherID, ImgTitle, IsBold, IsShow, IsPcShow, IsMobileShow, IsMiniShow, LinkUrl, \"Order\", "
					+ "PageType, TargetMode, TitleColor, Description, Keywords, WebTitle) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17)",
					myColumn.Title ?? "", myColumn.Content ?? "", myColumn.ColumnType, myColumn.FatherID, myColumn.ImgTitle ?? "", myColumn.IsBold, myColumn.IsShow,
					myColumn.IsPcShow, myColumn.IsMobileShow, myColumn.IsMiniShow, myColumn.LinkUrl ?? "", myColumn.Order, myColumn.PageType, myColumn.TargetMode,
					myColumn.TitleColor ?? "", myColumn.strDescription ?? "", myColumn.strKeywords ?? "", myColumn.strWebTitle ?? "");
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0:只改排序与是否显示(列表中);1:全部字段(ColumnType 不变)
		public int UpdateColumnInf(stColumnInf myColumn, stInParamter myInParamter)
		{
			try
			{
				int intRows;
				if (myInParamter.intType == 0)
				{
					intRows = ExecuteSql("UPDATE DS_Column SET \"Order\" = @p0, IsShow = @p1 WHERE ColumnID = @p2", myColumn.Order, myColumn.IsShow, myColumn.ColumnID);
				}
				else
				{
					intRows = ExecuteSql("UPDATE DS_Column SET Title = @p0, Content = @p1, FatherID = @p2, ImgTitle = @p3, IsBold = @p4, IsShow = @p5, IsPcShow = @p6, "
						+ "IsMobileShow = @p7, IsMiniShow = @p8, LinkUrl = @p9, \"Order\" = @p10, PageType = @p11, TargetMode = @p12, TitleColor = @p13, "
						+ "Description = @p14, Keywords = @p15, WebTitle = @p16 WHERE ColumnID = @p17",
						myColumn.Title ?? "", myColumn.Content ?? "", myColumn.FatherID, myColumn.ImgTitle ?? "", myColumn.IsBold, myColumn.IsShow, myColumn.IsPcShow,
						myColumn.IsMobileShow, myColumn.IsMiniShow, myColumn.LinkUrl ?? "", myColumn.Order, myColumn.PageType, myColumn.TargetMode,
						myColumn.TitleColor ?? "", myColumn.strDescription ?? "", myColumn.strKeywords ?? "", myColumn.strWebTitle ?? "", myColumn.ColumnID);
				}
				return intRows > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0:删除专栏 strPar1;1:删除专栏 strPar1 在语言 strPar2 的译文
		public int DeleteColumnInf(stInParamter myInParamter)
		{
			try
			{
				if (myInParamter.intType == 1)
					ExecuteSql("DELETE FROM DS_ColumnLanguage WHERE ColumnID = @p0 AND LanguageKey = @p1", myInParamter.strPar1 ?? "", myInParamter.strPar2 ?? "");
				else
					ExecuteSql("DELETE FROM DS_Column WHERE ColumnID = @p0", myInParamter.strPar1 ?? "");
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion

		#region 页面区域
		//intType 0:全部区域
		public stPageArea[] getAllPageAreaInf(stInParamter myInParamter)
		{
			return ToArray<stPageArea>(GetTable("SELECT * FROM DS_PageArea ORDER BY \"Order\", AreaID"));
		}

		public int SavePageArea(stPageArea myArea)
		{
			try
			{
				InsertRow("INSERT INTO DS_PageArea (AreaTitle, TitleColor, IsBold, ImageUrl, ImageH, ImageW, \"Order\", ShowSite, ClassID, ShowNumber, ColumnsNumber, IsShow, "
					+ "ProductIDInf, Explain, MoreUrl) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
					myArea.AreaTitle ?? "", myArea.TitleColor ?? "", myArea.IsBold, myArea.ImageUrl ?? "", myArea.ImageH, myArea.ImageW, myArea.intOrder, myArea.ShowSite,
					myArea.ClassID, myArea.ShowNumber, myArea.ColumnsNumber, myArea.IsShow, myArea.ProductIDInf ?? "", myArea.Explain ?? "", myArea.MoreUrl ?? "");
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0:只改排序与是否停用(列表中);1:全部字段
		public int UpdatePageArea(stPageArea myArea, stInParamter myInParamter)
		{
			try
			{
				int intRows;
				if (myInParamter.intType == 0)
				{
					intRows = ExecuteSql("UPDATE DS_PageArea SET \"Order\" = @p0, IsShow = @p1 WHERE AreaID = @p2", myArea.intOrder, myArea.IsShow, myArea.AreaID);
				}
				else
				{
					intRows = ExecuteSql("UPDATE DS_PageArea SET AreaTitle = @p0, TitleColor = @p1, IsBold = @p2, ImageUrl = @p3, ImageH = @p4, ImageW = @p5, \"Order\" = @p6, "
						+ "ShowSite = @p7, ClassID = @p8, ShowNumber = @p9, ColumnsNumber = @p10, IsShow = @p11, ProductIDInf = @p12, Explain = @p13, MoreUrl = @p14 WHERE AreaID = @p15",
						myArea.AreaTitle ?? "", myArea.TitleColor ?? "", myArea.IsBold, myArea.ImageUrl ?? "", myArea.ImageH, myArea.ImageW, myArea.intOrder, myArea.ShowSite,
						myArea.ClassID, myArea.ShowNumber, myArea.ColumnsNumber, myArea.IsShow, myArea.ProductIDInf ?? "", myArea.Explain ?? "", myArea.MoreUrl ?? "", myArea.AreaID);
				}
				return intRows > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//strPar1:区域ID
		public int DeletePageArea(stInParamter myInParamter)
		{
			try
			{
				ExecuteSql("DELETE FROM DS_PageArea WHERE AreaID = @p0", myInParamter.strPar1 ?? "");
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//商品ID是否在逗号分隔的商品ID串中
		public bool CheckSubProduct(string strProductIDInf, string strProductID)
		{
			return CheckSplitStringArray(strProductIDInf, strProductID);
		}
		#endregion

		#region 分类、商品加强属性
		//intType 0:分类数组中ID为 strPar1 的分类(没有时为空结构)
		public stClassInf getClassInf(stClassInf[] arrClass, stInParamter myInParamter)
		{
			for (int i = 0; arrClass != null && i < arrClass.Length; i++)
			{
				if (arrClass[i].ClassID.ToString() == myInParamter.strPar1) return arrClass[i];
			}
			return new stClassInf();
		}

		//intType 0:商品 strPar1 第 strPar2 (1-3) 组加强属性的选项,没有时为空数组
		public stIntensifyItem[] getIntensifyAttributeItemInf(stInParamter myInParamter)
		{
			return ToArray<stIntensifyItem>(GetTable("SELECT *, AttributeID AS ItemID, AttributeName AS ItemName FROM DS_ProductIntensifyAtt "
				+ "WHERE ProductID = @p0 AND AttributeType = @p1 ORDER BY AttributeOrder, AttributeID", myInParamter.strPar1 ?? "", myInParamter.strPar2 ?? ""))
				?? new stIntensifyItem[0];
		}
		#endregion

		#region 动态(集锦)
		//intType 0:全部分类
		public stMomentsClass[] getAllMomentsClass(stInParamter myInParamter)
		{
			return ToArray<stMomentsClass>(GetTable("SELECT * FROM DS_MomentsClass ORDER BY ClassOrder, ClassID"));
		}

		//全部动态,置顶的在前,新的在前
		public stMoments[] getAllMomentsInf(stInParamter myInParamter)
		{
			return ToArray<stMoments>(GetTable("SELECT * FROM DS_Moments ORDER BY IsTop DESC, AddTime DESC, MomentsID DESC"));
		}

		//intType 0:ID为 strPar1 的动态及其内容块(没有时 MomentsID 为 0)
		public stMoments getMomentsInf(stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_Moments WHERE MomentsID = @p0", myInParamter.strPar1 ?? "");
			if (myTable.Rows.Count == 0) return new stMoments();
			stMoments myMoments = ToStruct<stMoments>(myTable.Rows[0]);
			myMoments.ItemArr = ToArray<stMomentsItem>(GetTable("SELECT * FROM DS_MomentsItem WHERE MomentsID = @p0 ORDER BY ItemOrder, ItemID", myMoments.MomentsID))
				?? new stMomentsItem[0];
			return myMoments;
		}

		public int SaveMomentsInf(stMoments myMoments)
		{
			try
			{
				int intID = InsertRow("INSERT INTO DS_Moments (strID, Title, TitleImage, ClassID, ShopID, VisitCount, IsShow, IsTop, IsReview, AddTime) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
					myMoments.strID ?? "", myMoments.Title ?? "", myMoments.TitleImage ?? "", myMoments.ClassID, myMoments.ShopID, myMoments.VisitCount,
					myMoments.IsShow, myMoments.IsTop, myMoments.IsReview, myMoments.AddTime);
				SaveMomentsItem(intID, myMoments.ItemArr, 0);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType 0:按 MomentsID 修改;页面只提交本次新加的内容块,接在原有内容块之后
		public int UpdatMomentsInf(stMoments myMoments, stInParamter myInParamter)
		{
			try
			{
				if (myMoments.MomentsID <= 0) return 1;
				ExecuteSql("UPDATE DS_Moments SET Title = @p0, TitleImage = @p1, ClassID = @p2, ShopID = @p3, VisitCount = @p4, IsShow = @p5, IsTop = @p6, IsReview = @p7 "
					+ "WHERE MomentsID = @p8", myMoments.Title ?? "", myMoments.TitleImage ?? "", myMoments.ClassID, myMoments.ShopID, myMoments.VisitCount,
					myMoments.IsShow, myMoments.IsTop, myMoments.IsReview, myMoments.MomentsID);
				object oMax = GetScalar("SELECT MAX(ItemOrder) FROM DS_MomentsItem WHERE MomentsID = @p0", myMoments.MomentsID);
				SaveMomentsItem(myMoments.MomentsID, myMoments.ItemArr, oMax == null ? 0 : Convert.ToInt32(oMax));
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		private void SaveMomentsItem(int intMomentsID, stMomentsItem[] arrItem, int intOrderFrom)
		{
			for (int i = 0; arrItem != null && i < arrItem.Length; i++)
			{
				if (arrItem[i].ItemType == 0) continue;
				ExecuteSql("INSERT INTO DS_MomentsItem (MomentsID, ItemType, ItemOrder, ItemContent, FileUrl) VALUES (@p0, @p1, @p2, @p3, @p4)",
					intMomentsID, arrItem[i].ItemType, intOrderFrom + arrItem[i].ItemOrder, arrItem[i].ItemContent ?? "", arrItem[i].FileUrl ?? "");
			}
		}
		#endregion
	}
}
