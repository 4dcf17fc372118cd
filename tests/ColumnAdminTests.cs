using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Xunit;

namespace BririRa.Tests
{
	/// <summary>Admin: custom columns and their language versions, page areas, a product's attribute rows, mobile moments.</summary>
	public class ColumnAdminTests : IClassFixture<SiteFixture>
	{
		readonly SiteFixture site;

		//a second language, and a product with a multi-attribute and an intensify attribute, before the site caches config and classes
		public ColumnAdminTests(SiteFixture site)
		{
			this.site = site;
			Scalar("INSERT OR IGNORE INTO DS_Language (LanguageID, LanguageName, CharSet, IsDefault) VALUES (2, 'English', 'en-US', 0)");
			Scalar("UPDATE DS_ClassInf SET MultiAttribute01 = '颜色', IntensifyAttribute01 = '套餐' WHERE ClassID = 1");
			Scalar("UPDATE DS_ProductInf SET MultiAttribute01 = '请选择;黑色;白色', IntensifyAttribute01 = 1, CodeNumber = '690001' WHERE ProductID = 1");
			Scalar("INSERT OR IGNORE INTO DS_ProductIntensifyAtt (AttributeID, AttributeName, PriceDiff, AttributeStock, AttributeNum, AttributeOrder, ProductID, AttributeType, CodeNumber) "
				+ "VALUES (1, '标准套餐', 0, 30, 1, 1, 1, 1, '690001-1'), (2, '豪华套餐', 200.5, 5, 1, 2, 1, 1, '690001-2')");
		}

		static readonly Dictionary<string, string> NewButton = new Dictionary<string, string> { { "btAddNew.x", "1" }, { "btAddNew.y", "1" } };

		object Scalar(string sql)
		{
			using (var con = new SqliteConnection("Data Source=" + site.DataFile + ";Version=3;"))
			{
				con.Open();
				using (var cmd = new SqliteCommand(sql, con)) { object o = cmd.ExecuteScalar(); return o == DBNull.Value ? null : o; }
			}
		}

		WebSession Admin(string page)
		{
			var web = site.NewSession();
			web.AdminCookie();
			web.Get(page);
			Assert.Equal(200, web.Status);
			return web;
		}

		//the grid row (naming prefix) that shows the text
		static string Row(WebSession web, string text)
		{
			int at = web.Html.IndexOf(text, StringComparison.Ordinal);
			Assert.True(at >= 0, text);
			return Regex.Match(web.Html.Substring(at), "name=\"(dgList\\$ctl\\d+)\\$").Groups[1].Value;
		}

		[Fact]
		public void AnAdminAddsEditsOrdersTranslatesAndDeletesAColumnThatTheStorefrontShows()
		{
			var web = Admin("Admin/ManageColumn.aspx");
			var shopper = site.NewSession();
			web.PostBack(NewButton);
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "售后服务" }, { "txtContent", "<p>七天无理由退货</p>" } }, "btSubmit");
			Assert.EndsWith("ManageColumn.aspx", web.Url);
			string id = Scalar("SELECT ColumnID FROM DS_Column WHERE Title = '售后服务'").ToString();
			shopper.Get("Column.aspx?ColumnID=" + id);
			Assert.Contains("七天无理由退货", shopper.Html);

			web.PostBack(null, Row(web, "售后服务") + "$btEdit");
			web.PostBack(new Dictionary<string, string> { { "txtContent", "<p>十五天无理由退货</p>" } }, "btSave");
			shopper.Get("Column.aspx?ColumnID=" + id);
			Assert.Contains("十五天无理由退货", shopper.Html);

			string row = Row(web, "售后服务");
			web.PostBack(new Dictionary<string, string> { { row + "$txtNOrder", "0" } }, row + "$btUpdate");
			Assert.Equal(0L, Scalar("SELECT \"Order\" FROM DS_Column WHERE ColumnID = " + id));
			Assert.True(web.Html.IndexOf("售后服务", StringComparison.Ordinal) < web.Html.IndexOf("关于我们", StringComparison.Ordinal));

			web.PostBack(null, Row(web, "售后服务") + "$btEdit");
			web.PostBack(new Dictionary<string, string> { { "drlSelectInput", "en-US" } }, null, "drlSelectInput");
			Assert.Contains("ManageColumnLanguage.aspx?ColumnID=" + id + "&lang=en-US", web.Url);
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "After-sales" }, { "txtContent", "<p>15 days free return</p>" } }, "btSave");
			Assert.Equal("After-sales", Scalar("SELECT Title FROM DS_ColumnLanguage WHERE ColumnID = " + id + " AND LanguageKey = 'en-US'"));
			Assert.Equal("售后服务", Scalar("SELECT Title FROM DS_Column WHERE ColumnID = " + id));

			web.PostBack(null, Row(web, "售后服务") + "$btDelete");
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM DS_Column WHERE ColumnID = " + id));
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM DS_ColumnLanguage WHERE ColumnID = " + id));
			shopper.Get("Column.aspx?ColumnID=" + id);
			Assert.DoesNotContain("十五天无理由退货", shopper.Html);
		}

		[Fact]
		public void AnAdminAddsEditsAndDeletesPageAreasForTheHomeAClassAndABrandPage()
		{
			var web = Admin("Admin/PageAreaManage.aspx");
			web.PostBack(NewButton);
			web.PostBack(new Dictionary<string, string> { { "lbLeft", "1" } }, "btJoinProduct");
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "首页推荐" } }, "btSubmit");
			web.PostBack(NewButton);
			web.PostBack(new Dictionary<string, string> { { "drlShowSite", "2" } }, null, "drlShowSite");
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "家电精选" }, { "drlClass", "2" } }, "btSubmit");
			web.PostBack(NewButton);
			web.PostBack(new Dictionary<string, string> { { "drlShowSite", "3" } }, null, "drlShowSite");
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "青禾专区" }, { "drlClass", "2" } }, "btSubmit");
			Assert.Equal("1|0|1", Scalar("SELECT ShowSite||'|'||ClassID||'|'||ProductIDInf FROM DS_PageArea WHERE AreaTitle = '首页推荐'"));
			Assert.Equal("2|2", Scalar("SELECT ShowSite||'|'||ClassID FROM DS_PageArea WHERE AreaTitle = '家电精选'"));
			Assert.Equal("3|2", Scalar("SELECT ShowSite||'|'||ClassID FROM DS_PageArea WHERE AreaTitle = '青禾专区'"));
			Assert.Contains("分类页(家用电器)", web.Html);
			Assert.Contains("品牌页(青禾 Qinghe)", web.Html);

			web.PostBack(null, Row(web, "青禾专区") + "$btEdit");
			web.PostBack(new Dictionary<string, string> { { "txtTitle", "青禾品牌专区" } }, "btSave");
			Assert.Equal("3|2", Scalar("SELECT ShowSite||'|'||ClassID FROM DS_PageArea WHERE AreaTitle = '青禾品牌专区'"));

			web.PostBack(null, Row(web, "首页推荐") + "$btDelete");
			Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM DS_PageArea WHERE AreaTitle = '首页推荐'"));
			Assert.DoesNotContain("首页推荐", web.Html);
		}

		[Fact]
		public void AnAdminViewsAProductsAttributeRowsWithStockAndPriceDifference()
		{
			var web = Admin("Admin/ViewProductAttri.aspx?ProductID=1");
			string text = Regex.Replace(web.Html, "<[^>]+>", " ");
			Assert.Matches("黑色\\s+690001\\s", text);
			Assert.Matches("白色\\s+690001\\s", text);
			Assert.DoesNotContain("请选择", text);
			//the intensify item: its code number, stock, price difference, member and VIP price with the difference
			Assert.Matches("豪华套餐\\s+690001-2\\s+5\\s+100\\s+200.50\\s+2199.00\\s+2199.50\\s+2099.50", text);
			web.Get("/Admin/ViewProductAttri.aspx?ProductID=x");
			Assert.Contains("<p>参数错误", web.Html);
		}

		[Fact]
		public void AnAdminAddsAMomentWithTextAndAPictureEditsItAndSeesItListed()
		{
			var web = Admin("Admin/ManageColumn.aspx");
			web.Get("/mAdmin/mMomentsSave.aspx");
			web.PostBack(null, "btAddItemType3");
			web.PostBack(null, "btAddItemType1");
			byte[] png;
			using (var pic = new Bitmap(1600, 1200))
			using (var ms = new MemoryStream()) { pic.Save(ms, ImageFormat.Png); png = ms.ToArray(); }
			Upload(web, new Dictionary<string, string> { { "txtTitle", "新品到店" }, { "drlClass", "2" }, { "txtItem1", "春季新品全部到店。" } },
				new Dictionary<string, byte[]> { { "fileone1", png }, { "FileItem2", png } });
			Assert.EndsWith("mMomentsManage.aspx", web.Url);
			Assert.Contains("新品到店", web.Html);
			string id = Scalar("SELECT MomentsID FROM DS_Moments WHERE Title = '新品到店'").ToString();
			string image = (string)Scalar("SELECT TitleImage FROM DS_Moments WHERE MomentsID = " + id);
			Assert.StartsWith("UpLoadFile/Moments/", image);
			using (var stored = Image.FromFile(Path.Combine(site.SiteDir, image)))
				Assert.Equal("800x600", stored.Width + "x" + stored.Height);
			Assert.Equal("春季新品全部到店。", Scalar("SELECT ItemContent FROM DS_MomentsItem WHERE MomentsID = " + id + " AND ItemType = 3"));
			Assert.StartsWith("UpLoadFile/Moments/", (string)Scalar("SELECT FileUrl FROM DS_MomentsItem WHERE MomentsID = " + id + " AND ItemType = 1"));

			web.Get("/mAdmin/mMomentsSave.aspx?ID=" + id);
			Assert.Contains("value=\"新品到店\"", web.Html);
			Upload(web, new Dictionary<string, string> { { "txtTitle", "春季新品到店" } }, new Dictionary<string, byte[]> { { "fileone1", new byte[0] } });
			Assert.Contains("春季新品到店", web.Html);
			Assert.Equal(image, Scalar("SELECT TitleImage FROM DS_Moments WHERE MomentsID = " + id));
			Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM DS_MomentsItem WHERE MomentsID = " + id));
		}

		//the page posted back as a browser posts a form with file inputs (multipart), then the redirect followed
		static void Upload(WebSession web, Dictionary<string, string> fields, Dictionary<string, byte[]> files)
		{
			var form = WebSession.FormValues(web.Html);
			foreach (var kv in fields) form[kv.Key] = kv.Value;
			form["btSubmit"] = "x";
			string boundary = "----" + Guid.NewGuid().ToString("N");
			var body = new MemoryStream();
			Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
			foreach (var kv in form)
				write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
			foreach (var kv in files)
			{
				write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"; filename=\"" + (kv.Value.Length > 0 ? kv.Key + ".png" : "")
					+ "\"\r\nContent-Type: image/png\r\n\r\n");
				body.Write(kv.Value, 0, kv.Value.Length);
				write("\r\n");
			}
			write("--" + boundary + "--\r\n");
			var req = (HttpWebRequest)WebRequest.Create(web.Url);
			req.Method = "POST";
			req.CookieContainer = web.Cookies;
			req.AllowAutoRedirect = false;
			req.ContentType = "multipart/form-data; boundary=" + boundary;
			byte[] data = body.ToArray();
			using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
			using (var resp = (HttpWebResponse)req.GetResponse())
			{
				Assert.Equal(302, (int)resp.StatusCode);
				web.Get(new Uri(new Uri(web.Url), resp.Headers["Location"]).ToString());
			}
		}

		[Fact]
		public void ColumnsAndTranslationsAreSavedUpdatedAndDeletedByType()
		{
			using (var db = new ScratchDatabase())
			{
				var p = new DSStructon.clsMain.stInParamter();
				var c = new DSStructon.clsMain.stColumnInf { ColumnID = 1, Title = "改名", Content = "<p>新</p>", Order = 7, IsShow = 0 };
				//type 0 (the list) changes only the order and the show flag
				Assert.Equal(0, db.Main.UpdateColumnInf(c, p));
				Assert.Equal("关于我们|7|0", db.Scalar("SELECT Title||'|'||\"Order\"||'|'||IsShow FROM DS_Column WHERE ColumnID = 1"));
				p.intType = 1;
				Assert.Equal(0, db.Main.UpdateColumnInf(c, p));
				Assert.Equal("改名", db.Scalar("SELECT Title FROM DS_Column WHERE ColumnID = 1"));
				c.ColumnID = 99;
				Assert.Equal(1, db.Main.UpdateColumnInf(c, p));

				//a translation replaces the earlier one; the language's list falls back to the original where none exists
				c.ColumnID = 1; c.Title = "About"; p.strPar1 = "en-US";
				Assert.Equal(0, db.Main.SaveColumnInf(c, p));
				c.Title = "About us";
				Assert.Equal(0, db.Main.SaveColumnInf(c, p));
				Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM DS_ColumnLanguage"));
				db.Main.SaveColumnInf(new DSStructon.clsMain.stColumnInf { Title = "帮助", Order = 2 }, new DSStructon.clsMain.stInParamter());
				var list = db.Main.getAllColumnInf(p);
				Assert.Equal("帮助|About us", list[0].Title + "|" + list[1].Title);
				p.strPar1 = "";
				Assert.Equal(1, db.Main.SaveColumnInf(c, p));

				//type 1 deletes one language's version only
				db.Scalar("INSERT INTO DS_ColumnLanguage (ColumnID, LanguageKey, Title) VALUES (1, 'ja-JP', 'について')");
				Assert.Equal(0, db.Main.DeleteColumnInf(new DSStructon.clsMain.stInParamter { intType = 1, strPar1 = "1", strPar2 = "en-US" }));
				Assert.Equal("ja-JP", db.Scalar("SELECT group_concat(LanguageKey) FROM DS_ColumnLanguage"));
				Assert.Equal(7, db.Main.GetMaxOrder("Column"));
			}
		}

		[Fact]
		public void PageAreaProductsAttributeItemsAndMomentEditsFollowTheirRules()
		{
			using (var db = new ScratchDatabase())
			{
				//a product is in the area's list only as a whole element
				Assert.True(db.Main.CheckSubProduct("3,11,21", "11"));
				Assert.False(db.Main.CheckSubProduct("3,11,21", "1"));
				Assert.Equal(1, db.Main.UpdatePageArea(new DSStructon.clsMain.stPageArea { AreaID = 5 }, new DSStructon.clsMain.stInParamter { intType = 1 }));

				//intensify items of one slot, in their order; none is an empty list, not null
				db.Scalar("INSERT INTO DS_ProductIntensifyAtt (AttributeName, PriceDiff, AttributeOrder, ProductID, AttributeType) VALUES ('B', 2, 2, 1, 1), ('A', 1, 1, 1, 1), ('C', 3, 1, 1, 2)");
				var items = db.Main.getIntensifyAttributeItemInf(new DSStructon.clsMain.stInParamter { strPar1 = "1", strPar2 = "1" });
				Assert.Equal("A1B2", items[0].AttributeName + items[0].PriceDiff + items[1].AttributeName + items[1].PriceDiff);
				Assert.Empty(db.Main.getIntensifyAttributeItemInf(new DSStructon.clsMain.stInParamter { strPar1 = "1", strPar2 = "3" }));

				//an edit keeps the moment's blocks and adds the new ones after them
				var m = new DSStructon.clsMain.stMoments { Title = "T", AddTime = DateTime.Now, ItemArr = new[] {
					new DSStructon.clsMain.stMomentsItem { ItemType = 3, ItemOrder = 1, ItemContent = "a" },
					new DSStructon.clsMain.stMomentsItem { ItemType = 1, ItemOrder = 2, FileUrl = "x.png" } } };
				Assert.Equal(0, db.Main.SaveMomentsInf(m));
				var p = new DSStructon.clsMain.stInParamter { strPar1 = "1" };
				m = db.Main.getMomentsInf(p);
				m.Title = "T2";
				m.ItemArr = new[] { new DSStructon.clsMain.stMomentsItem { ItemType = 3, ItemOrder = 1, ItemContent = "b" } };
				Assert.Equal(0, db.Main.UpdatMomentsInf(m, p));
				m = db.Main.getMomentsInf(p);
				Assert.Equal("T2:a,x.png,b", m.Title + ":" + m.ItemArr[0].ItemContent + "," + m.ItemArr[1].FileUrl + "," + m.ItemArr[2].ItemContent);
				Assert.Equal(1, db.Main.UpdatMomentsInf(new DSStructon.clsMain.stMoments(), p));
			}
		}
	}
}
