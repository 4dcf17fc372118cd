/*
 * Admin page for listing, adding, editing, reordering, hiding and deleting page areas, each of
 * which has display settings and an ordered set of product IDs. Page_Load restores the connection,
 * configuration and class list from Application state, checks the admin session or cookie, and on
 * first load binds the grid and the dropdowns. Panel Pan1 holds the paged grid, and Pan2 holds the
 * edit form that btAddNew_Click and dgList_Edit open; btSubmit_Click and btSave_Click read that
 * form back into a record. Products are picked by moving ListItems from lbLeft to lbRight, and the
 * right list's values become the saved product ID string. Lookups of configuration, classes,
 * brands, products and page areas are cached in Application, and the save, update and delete paths
 * drop a cache entry and then redirect to reload the page.
 */
namespace BririRa.Admin
{
    using DSLibrary;
    using DSStructon;
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Each request gets a new instance, so the private fields below only hold data built during
    /// the current request; anything needed across postbacks lives in control state, Session or
    /// Application.
    /// </summary>
    public class PageAreaManage : System.Web.UI.Page
    {
        protected LanguagesDeal myLanguagesDeal;
        /// <summary>
        /// Configuration read in Page_Load from Application state or from mobjMain; it supplies the
        /// grid page size, default image sizes, the session timeout check and the product loading
        /// mode.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        /// <summary>
        /// Data access object; Page_Load sets its Connection before any other call on it.
        /// </summary>
        private DSLibrary.clsMain mobjMain = new DSLibrary.clsMain();
        /// <summary>
        /// Filled by BindList and then read by ShowPageInfo for the total count, so ShowPageInfo
        /// must only run after BindList has set it.
        /// </summary>
        private DSStructon.clsMain.stPageArea[] mPageAreaInf;
        /// <summary>
        /// Class tree rows (value and indented text) built by BindClassList and AddChildClasses;
        /// both drlClass and drlShowClassProduct are bound to its DefaultView.
        /// </summary>
        private System.Data.DataTable dtProductLeft = new System.Data.DataTable();
        private System.Data.DataTable dtProductRodio = new System.Data.DataTable();
        /// <summary>
        /// Flat list of all classes loaded in Page_Load, searched by the class name and path
        /// helpers and filtered by AddChildClasses.
        /// </summary>
        private DSStructon.clsMain.stClassInf[] mAllClassInf;
        /// <summary>
        /// Call counter for GetClassPath recursion; BindList resets it to 0 before each grid row.
        /// </summary>
        private int mClassNum;
        protected HtmlForm Form1;
        protected Label lbEditID;
        protected Panel Pan1;
        protected ImageButton btAddNew;
        protected DataGrid dgList;
        protected Button btFirst;
        protected Button btPre;
        protected Button btNext;
        protected Button btLast;
        protected Label lbPage;
        protected TextBox txtPageNum;
        protected CompareValidator CompareValidator2;
        protected Button btGo;
        protected Panel Pan2;
        protected Label lbMessage;
        protected ImageButton ibtReturn;
        protected TextBox txtTitle;
        protected RequiredFieldValidator rfvtitle;
        protected TextBox txtTitleColor;
        protected CheckBox ckIsBold;
        protected TextBox txtOrder;
        protected RequiredFieldValidator rfvOrder;
        protected CompareValidator cvdOrder;
        protected TextBox txtPicUrl;
        protected TextBox txtImageH;
        protected RequiredFieldValidator rfvImageH;
        protected CompareValidator cpvImageH;
        protected TextBox txtImageW;
        protected RequiredFieldValidator rfvImageW;
        protected CompareValidator cpvImageW;
        protected TextBox txtShowNumber;
        protected RequiredFieldValidator rfvShowNumber;
        protected CompareValidator cpvShowNumber;
        protected TextBox txtColumnsNumber;
        protected RequiredFieldValidator rfvColumnsNumber;
        protected CompareValidator cpvColumnsNumber;
        protected DropDownList drlShowSite;
        protected DropDownList drlClass;
        protected TextBox txtMoreUrl;
        protected DropDownList drlShowClassProduct;
        protected TextBox txtKeyExist;
        protected Button btFindExist;
        protected ListBox lbLeft;
        protected Button btJoinProduct;
        protected Button btDelProduct;
        protected ListBox lbRight;
        protected TextBox txtExplain;
        protected CheckBox ckSelShow;
        protected Button btSubmit;
        protected Button btSave;
        protected Label lbInfo;

        public PageAreaManage()
        {
        }

        /// <summary>
        /// Linear search over mAllClassInf; returns the first matching class name, or an empty
        /// string when no class has that ID.
        /// </summary>
        private string GetClassName(int classId)
        {
            int index = 0;
            string text = "";
            index = 0;
            while (index < this.mAllClassInf.Length)
            {
                if (this.mAllClassInf[index].ClassID == classId)
                {
                    return this.mAllClassInf[index].ClassName;
                }
                index++;
            }
            return text;
        }

        /// <summary>
        /// Builds the full path of a class by recursing up through FatherID and putting each
        /// ancestor's path, then the fzt separator, in front of the class name. Example: class 7
        /// with FatherID 3, and class 3 with FatherID 0, gives name(3) + separator + name(7). Each
        /// call adds one to mClassNum, and once it passes 50 the call returns an empty string,
        /// which caps the depth for a parent chain that loops back on itself.
        /// </summary>
        private string GetClassPath(int classId)
        {
            int index = 0;
            string text = "";
            this.mClassNum = this.mClassNum + 1;
            if (this.mClassNum > 50)
            {
                return text;
            }
            // The scan does not stop at the first match, so each entry with this ClassID adds its
            // name to the text.
            index = 0;
            while (index < this.mAllClassInf.Length)
            {
                if (this.mAllClassInf[index].ClassID == classId)
                {
                    text = text + this.mAllClassInf[index].ClassName;
                    if (this.mAllClassInf[index].FatherID > 0)
                    {
                        text = this.GetClassPath(this.mAllClassInf[index].FatherID) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgA=") + text;
                    }
                }
                index++;
            }
            return text;
        }

        /// <summary>
        /// Sets strBrand from GetBrandName for each product with a positive BrandID and returns the
        /// same array it was given; products with BrandID 0 or less keep their strBrand.
        /// </summary>
        private DSStructon.clsMain.stProductInf[] SetBrandNames(DSStructon.clsMain.stProductInf[] products)
        {
            int index = 0;
            for (index = 0; index < products.Length; index++)
            {
                if (products[index].BrandID > 0)
                {
                    products[index].strBrand = this.GetBrandName(products[index].BrandID);
                }
            }
            return products;
        }

        /// <summary>
        /// Returns BrandName and BrandName2 joined by a fzt string for the given ID, or an empty
        /// string when no brand matches.
        /// </summary>
        private string GetBrandName(int brandId)
        {
            int index;
            DSStructon.clsMain.stBrandInf[] brandInf;
            // The brand array is cached in Application; the first call that finds it missing loads
            // it with a default parameter and stores it for later requests.
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null)
            {
                brandInf = (DSStructon.clsMain.stBrandInf[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            else
            {
                brandInf = this.mobjMain.getAllBrandInf(default(DSStructon.clsMain.stInParamter));
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = brandInf;
            }
            for (index = 0; index < brandInf.Length; index++)
            {
                if (brandInf[index].BrandID == brandId)
                {
                    return (brandInf[index].BrandName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + brandInf[index].BrandName2);
                }
            }
            return "";
        }

        /// <summary>
        /// Switches from the grid to the form in add mode, with Submit shown and Save hidden.
        /// </summary>
        protected void btAddNew_Click(object sender, ImageClickEventArgs e)
        {
            this.Pan1.Visible = false;
            this.Pan2.Visible = true;
            this.lbMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            // Suggests the next order number as one more than the current maximum from
            // GetMaxOrder.
            this.txtOrder.Text = System.Convert.ToString(this.mobjMain.GetMaxOrder(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + 1);
            this.btSave.Visible = false;
            this.btSubmit.Visible = true;
            // Both product lists are cleared before BindProductList refills the left one, so no
            // earlier picks carry over into the new area.
            this.lbRight.Items.Clear();
            this.lbLeft.Items.Clear();
            this.BindProductList();
            this.txtImageH.Text = this.mConfigInf.SmallPicH.ToString();
            this.txtImageW.Text = this.mConfigInf.SmallPicW.ToString();
            // Rebinds or hides drlClass to match the ShowSite value now selected.
            this.RefreshClassList();
        }

        protected void btDelProduct_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedProducts();
        }

        /// <summary>
        /// An empty or blank key reloads the full product list for the chosen class; any other key
        /// runs a search instead.
        /// </summary>
        protected void btFindExist_Click(object sender, EventArgs e)
        {
            string str = this.txtKeyExist.Text.Trim();
            if ((str == null) || (str == ""))
            {
                this.BindProductList();
            }
            else
            {
                this.SearchProducts();
            }
        }

        /// <summary>
        /// The four paging handlers change CurrentPageIndex and rebind; btPre and btNext rely on
        /// ShowPageInfo having disabled them at the first and last page, so the index stays in
        /// range.
        /// </summary>
        protected void btFirst_Click(object sender, EventArgs e)
        {
            this.dgList.CurrentPageIndex = 0;
            this.BindList();
        }

        /// <summary>
        /// A blank box does nothing. Otherwise the typed page is clamped to the range 1 to
        /// PageCount and turned into a zero-based index; for example, with 5 pages an input of 9
        /// goes to index 4 and an input of 0 goes to index 0.
        /// </summary>
        protected void btGo_Click(object sender, EventArgs e)
        {
            if (this.txtPageNum.Text.Trim().Length != 0)
            {
                int num2 = System.Convert.ToInt32(this.txtPageNum.Text);
                if (num2 < 1)
                {
                    num2 = 1;
                }
                else if (num2 > this.dgList.PageCount)
                {
                    num2 = this.dgList.PageCount;
                }
                this.dgList.CurrentPageIndex = num2 - 1;
                this.BindList();
            }
        }

        protected void btJoinProduct_Click(object sender, EventArgs e)
        {
            this.JoinSelectedProducts();
        }

        protected void btLast_Click(object sender, EventArgs e)
        {
            this.dgList.CurrentPageIndex = this.dgList.PageCount - 1;
            this.BindList();
        }

        protected void btNext_Click(object sender, EventArgs e)
        {
            this.dgList.CurrentPageIndex = this.dgList.CurrentPageIndex + 1;
            this.BindList();
        }

        protected void btPre_Click(object sender, EventArgs e)
        {
            this.dgList.CurrentPageIndex = this.dgList.CurrentPageIndex - 1;
            this.BindList();
        }

        /// <summary>
        /// Saves the form as an edit of the area whose ID dgList_Edit stored in lbEditID, passing
        /// intType 1 to UpdatePageArea.
        /// </summary>
        protected void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                int index;
                string str = "";
                // Any parse failure in the fields below, such as non-numeric text, falls through
                // to the catch and shows the same message as the positive-result branch.
                DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
                DSStructon.clsMain.stPageArea stPageAreaInf = new DSStructon.clsMain.stPageArea();
                stPar.intType = 1;
                stPageAreaInf.AreaID = System.Convert.ToInt32(this.lbEditID.Text);
                if (this.ckIsBold.Checked)
                {
                    stPageAreaInf.IsBold = 1;
                }
                else
                {
                    stPageAreaInf.IsBold = 0;
                }
                stPageAreaInf.AreaTitle = this.txtTitle.Text;
                stPageAreaInf.TitleColor = this.txtTitleColor.Text;
                stPageAreaInf.ImageUrl = this.txtPicUrl.Text;
                // An empty image height or width leaves that field at the value the new record
                // starts with, instead of throwing in Convert.ToInt32.
                if (this.txtImageH.Text != "")
                {
                    stPageAreaInf.ImageH = System.Convert.ToInt32(this.txtImageH.Text);
                }
                if (this.txtImageW.Text != "")
                {
                    stPageAreaInf.ImageW = System.Convert.ToInt32(this.txtImageW.Text);
                }
                stPageAreaInf.intOrder = System.Convert.ToInt32(this.txtOrder.Text);
                stPageAreaInf.ShowSite = System.Convert.ToInt32(this.drlShowSite.SelectedValue);
                // A class or brand ID is read only when ShowSite is 2 or 3, because only then does
                // RefreshClassList show and fill drlClass; otherwise ClassID keeps its starting
                // value.
                if (stPageAreaInf.ShowSite >= 2)
                {
                    stPageAreaInf.ClassID = System.Convert.ToInt32(this.drlClass.SelectedValue);
                }
                stPageAreaInf.ShowNumber = System.Convert.ToInt32(this.txtShowNumber.Text);
                stPageAreaInf.ColumnsNumber = System.Convert.ToInt32(this.txtColumnsNumber.Text);
                // The checkbox is inverted against the stored flag: checked means IsShow 0.
                // BindList and ShowPageArea use the same mapping when they read the flag back.
                if (this.ckSelShow.Checked)
                {
                    stPageAreaInf.IsShow = 0;
                }
                else
                {
                    stPageAreaInf.IsShow = 1;
                }
                // Joins the values of lbRight in display order with a fzt separator; for items 12,
                // 40 and 7 the result is "12" + sep + "40" + sep + "7", and an empty right list
                // gives an empty string.
                index = 0;
                while (index < this.lbRight.Items.Count)
                {
                    if (str == "")
                    {
                        str = this.lbRight.Items[index].Value;
                    }
                    else
                    {
                        str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LAA=") + this.lbRight.Items[index].Value;
                    }
                    index++;
                }
                stPageAreaInf.ProductIDInf = str;
                stPageAreaInf.Explain = this.txtExplain.Text;
                stPageAreaInf.MoreUrl = this.txtMoreUrl.Text;
                // A positive result keeps the form open and shows a message; any other result
                // drops a cached Application entry and redirects, so the next request reloads the
                // data.
                if (this.mobjMain.UpdatePageArea(stPageAreaInf, stPar) > 0)
                {
                    this.ShowInfo(this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAVQBwAGQAYQB0AGUARQByAHIAbwByAE0AcwBnAA==")));
                }
                else
                {
                    this.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                    this.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAE0AYQBuAGEAZwBlAC4AYQBzAHAAeAA="));
                }
            }
            catch
            {
                this.ShowInfo(this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAVQBwAGQAYQB0AGUARQByAHIAbwByAE0AcwBnAA==")));
            }
        }

        /// <summary>
        /// Same field mapping as btSave_Click, but it builds a new record with no AreaID and passes
        /// it to SavePageArea; its result and any exception are handled in the same way.
        /// </summary>
        protected void btSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                int index;
                string str = "";
                DSStructon.clsMain.stPageArea stPageAreaInf = new DSStructon.clsMain.stPageArea();
                if (this.ckIsBold.Checked)
                {
                    stPageAreaInf.IsBold = 1;
                }
                else
                {
                    stPageAreaInf.IsBold = 0;
                }
                stPageAreaInf.AreaTitle = this.txtTitle.Text;
                stPageAreaInf.TitleColor = this.txtTitleColor.Text;
                stPageAreaInf.ImageUrl = this.txtPicUrl.Text;
                if (this.txtImageH.Text != "")
                {
                    stPageAreaInf.ImageH = System.Convert.ToInt32(this.txtImageH.Text);
                }
                if (this.txtImageW.Text != "")
                {
                    stPageAreaInf.ImageW = System.Convert.ToInt32(this.txtImageW.Text);
                }
                stPageAreaInf.intOrder = System.Convert.ToInt32(this.txtOrder.Text);
                stPageAreaInf.ShowSite = System.Convert.ToInt32(this.drlShowSite.SelectedValue);
                if (stPageAreaInf.ShowSite >= 2)
                {
                    stPageAreaInf.ClassID = System.Convert.ToInt32(this.drlClass.SelectedValue);
                }
                stPageAreaInf.ShowNumber = System.Convert.ToInt32(this.txtShowNumber.Text);
                stPageAreaInf.ColumnsNumber = System.Convert.ToInt32(this.txtColumnsNumber.Text);
                if (this.ckSelShow.Checked)
                {
                    stPageAreaInf.IsShow = 0;
                }
                else
                {
                    stPageAreaInf.IsShow = 1;
                }
                index = 0;
                while (index < this.lbRight.Items.Count)
                {
                    if (str == "")
                    {
                        str = this.lbRight.Items[index].Value;
                    }
                    else
                    {
                        str = str + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LAA=") + this.lbRight.Items[index].Value;
                    }
                    index++;
                }
                stPageAreaInf.ProductIDInf = str;
                stPageAreaInf.Explain = this.txtExplain.Text;
                stPageAreaInf.MoreUrl = this.txtMoreUrl.Text;
                if (this.mobjMain.SavePageArea(stPageAreaInf) > 0)
                {
                    this.ShowInfo(this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA")));
                }
                else
                {
                    this.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                    this.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAE0AYQBuAGEAZwBlAC4AYQBzAHAAeAA="));
                }
            }
            catch
            {
                this.ShowInfo(this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA")));
            }
        }

        /// <summary>
        /// Loads every page area with intType 0, caches the array in Application, and binds a
        /// five-column table to the grid; a null result returns before the grid and the page label
        /// are touched.
        /// </summary>
        private void BindList()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            DataRow row = null;
            DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
            stPar.intType = 0;
            this.mPageAreaInf = this.mobjMain.getAllPageAreaInf(stPar);
            if (this.mPageAreaInf == null)
            {
                return;
            }
            this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.mPageAreaInf;
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQByAGUAYQBJAEQA"), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQByAGUAYQBUAGkAdABsAGUA"), typeof(string));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQByAGUAYQBPAHIAZABlAHIA"), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBoAG8AdwBTAGkAdABlAEkAbgBmAA=="), typeof(string));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(bool));
            for (int index = 0; index < this.mPageAreaInf.Length; index++)
            {
                row = table.NewRow();
                // Resets the GetClassPath call counter so each row gets its own depth limit of 50.
                this.mClassNum = 0;
                row[0] = this.mPageAreaInf[index].AreaID;
                row[1] = this.mPageAreaInf[index].AreaTitle;
                row[2] = this.mPageAreaInf[index].intOrder;
                // The location text is a localized string whose key is a fixed prefix plus the
                // ShowSite number; LocalizeControls builds the drlShowSite captions the same way,
                // so the grid and the dropdown show the same text.
                row[3] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAUwBoAG8AdwBTAGkAdABlAA==") + this.mPageAreaInf[index].ShowSite.ToString());
                // When ShowSite is 3, ClassID holds a brand ID, because RefreshClassList fills
                // drlClass with brands in that case, so the text shows the brand name; for other
                // values it shows the class path.
                if (this.mPageAreaInf[index].ClassID > 0)
                {
                    row[3] = row[3].ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KAA=") + (this.mPageAreaInf[index].ShowSite == 3 ? this.GetBrandName(this.mPageAreaInf[index].ClassID) : this.GetClassPath(this.mPageAreaInf[index].ClassID)) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KQA=");
                }
                // Column 4 is true when the area is hidden (IsShow 0), matching the inverted
                // checkbox used in the form.
                if (this.mPageAreaInf[index].IsShow == 0)
                {
                    row[4] = true;
                }
                else
                {
                    row[4] = false;
                }
                table.Rows.Add(row);
            }
            this.dgList.DataSource = table;
            this.dgList.DataBind();
            this.ShowPageInfo();
        }

        /// <summary>
        /// Writes the one-based current page, the page count and the total number of areas into
        /// lbPage, then turns the paging buttons on or off.
        /// </summary>
        private void ShowPageInfo()
        {
            this.lbPage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + (this.dgList.CurrentPageIndex + 1).ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA=") + this.dgList.PageCount.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + this.mPageAreaInf.Length.ToString();
            this.btFirst.Enabled = true;
            this.btPre.Enabled = true;
            this.btLast.Enabled = true;
            this.btNext.Enabled = true;
            // On the first page, First and Previous are off, and on the last page, Next and Last
            // are off; with a single page both checks hold and all four are off. Example: 23 areas
            // with page size 10 gives 3 pages, so at index 2 only First and Previous are on.
            if (this.dgList.CurrentPageIndex == 0)
            {
                this.btFirst.Enabled = false;
                this.btPre.Enabled = false;
            }
            if (this.dgList.CurrentPageIndex == (this.dgList.PageCount - 1))
            {
                this.btLast.Enabled = false;
                this.btNext.Enabled = false;
            }
        }

        /// <summary>
        /// For data rows it attaches client-side attributes to a button and to the row, and sets a
        /// validator message and three button captions on child controls found by ID; for the
        /// header row it sets the five column titles from localized strings.
        /// </summary>
        private void dgList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if ((e.Item.ItemType != ListItemType.Footer) && (e.Item.ItemType != ListItemType.Header))
            {
                ((Button) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQARABlAGwAZQB0AGUAQQBsAGUAcgB0AE0AcwBnAA==")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                e.Item.Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + e.Item.Style[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA="));
                e.Item.Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                ((CompareValidator) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBvAG0AcABhAHIAZQBWAGEAbABpAGQAYQB0AG8AcgAxAA=="))).ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
                ((Button) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))).Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABVAHAAZABhAHQAZQA="));
                ((Button) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgB0AEUAZABpAHQA"))).Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABFAGQAaQB0AA=="));
                ((Button) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABEAGUAbABlAHQAZQA="));
            }
            if (e.Item.ItemType == ListItemType.Header)
            {
                e.Item.Cells[0].Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAVABpAHQAbABlAA=="));
                e.Item.Cells[1].Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAUwBoAG8AdwBTAGkAdABlAA=="));
                e.Item.Cells[2].Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                e.Item.Cells[3].Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                e.Item.Cells[4].Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABPAHAAZQByAGEAdABpAG8AbgA="));
            }
        }

        protected void drlShowClassProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BindProductList();
        }

        /// <summary>
        /// Binds the product class filter dropdown to dtProductLeft, so it must run after
        /// BindClassList has built that table; its first row, with value 0, is the "all classes"
        /// choice that BindProductList treats as no filter.
        /// </summary>
        private void BindShowClassProduct()
        {
            this.drlShowClassProduct.DataSource = this.dtProductLeft.DefaultView;
            this.drlShowClassProduct.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.drlShowClassProduct.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.drlShowClassProduct.DataBind();
        }

        protected void drlShowSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshClassList();
        }

        private void ShowInfo(string message)
        {
            this.lbInfo.Text = message;
        }

        /// <summary>
        /// Fills lbLeft with the products of the class chosen in drlShowClassProduct, or with all
        /// products when that value is 0.
        /// </summary>
        private void BindProductList()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            DataRow row = null;
            int index = 0;
            DSStructon.clsMain.stProductInf[] stProductInf = null;
            // Products are only loaded when intDatSizeType is not 1; when it is 1, the array stays
            // null and the method returns below, leaving lbLeft as it was.
            if (this.mConfigInf.intDatSizeType != 1)
            {
                // The full product list is cached in Application; the first load asks
                // getAllProductInf with intType 14 and intNum1 set to -1.
                if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")] == null)
                {
                    DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
                    stPar.intType = 14;
                    stPar.strPar1 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA==");
                    stPar.intNum1 = -1;
                    stProductInf = this.mobjMain.getAllProductInf(stPar);
                    this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")] = stProductInf;
                }
                else
                {
                    stProductInf = (DSStructon.clsMain.stProductInf[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")];
                }
            }
            if (stProductInf == null)
            {
                return;
            }
            int num2 = System.Convert.ToInt32(this.drlShowClassProduct.SelectedValue);
            for (index = 0; index < stProductInf.Length; index++)
            {
                // The class filter compares ClassID for equality only, so products that belong to
                // a child class of the chosen class do not appear.
                if ((num2 == 0) || (num2 == stProductInf[index].ClassID))
                {
                    row = table.NewRow();
                    row[0] = stProductInf[index].ProductID;
                    // Each item's text is the product number, a fzt string, then the name and the
                    // spec run together; the value is the product ID that ends up in ProductIDInf.
                    row[1] = stProductInf[index].ProductNumber + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + stProductInf[index].ProductName + stProductInf[index].ProductSpec;
                    table.Rows.Add(row);
                }
            }
            this.lbLeft.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.lbLeft.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.lbLeft.DataSource = table.DefaultView;
            this.lbLeft.DataBind();
        }

        /// <summary>
        /// Moves each selected item from lbRight back to lbLeft; the move shifts the later indexes,
        /// so after each move the method calls itself to scan again from the top, and it stops once
        /// no selected item is left in lbRight.
        /// </summary>
        private void RemoveSelectedProducts()
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            int index = 0;
            while (index < this.lbRight.Items.Count)
            {
                item = this.lbRight.Items[index];
                if (item.Selected)
                {
                    this.lbLeft.Items.Add(item);
                    this.lbRight.Items.Remove(item);
                    this.RemoveSelectedProducts();
                }
                index++;
            }
        }

        /// <summary>
        /// Runs on every request, including postbacks: it restores shared state, enforces login and
        /// rights, and binds the lists only on the first GET.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The connection string comes from Application state and must be set before any other
            // mobjMain call on this request.
            this.mobjMain.Connection = this.Context.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                this.mConfigInf = this.mobjMain.getConfigInf();
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.mConfigInf;
            }
            else
            {
                this.mConfigInf = (DSStructon.clsMain.stConfigInf) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            // When sessions can time out and no session record exists but the cookie is present,
            // the two cookie values are checked with CheckAdmin; on success the admin record is
            // loaded with intType 0 and stored in Session, which logs the user back in.
            if (((this.mConfigInf.SessionTimeOut > 0) && (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null)) && (HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null))
            {
                string str = HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
                string str2 = HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
                if (this.mobjMain.CheckAdmin(str, str2))
                {
                    DSStructon.clsMain.stInParamter stPar;
                    stPar = new DSStructon.clsMain.stInParamter();
                    stPar.intType = 0;
                    stPar.strPar1 = str;
                    DSStructon.clsMain.stAdminInf stAdminInf = this.mobjMain.GetAdminInf(stPar);
                    this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] = stAdminInf;
                }
            }
            // Without a session record, the request is redirected away before any data is bound.
            if (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                this.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }
            DSStructon.clsMain.stAdminInf inf2 = (DSStructon.clsMain.stAdminInf) this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
            // An intGrade of -1 skips the rights check; any other grade must pass CheckPurview for
            // this page's code, or the response ends with nothing rendered.
            if ((inf2.intGrade != -1) && !this.mobjMain.CheckPurview(inf2.Purview, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MgAyADYA")))
            {
                this.Response.End();
            }
            // The grid page size comes from configuration, so PageCount and the paging buttons
            // follow intListShowCount.
            this.dgList.PageSize = this.mConfigInf.intListShowCount;
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
                stPar.intType = 6;
                this.mAllClassInf = this.mobjMain.getAllClassInf(stPar);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.mAllClassInf;
            }
            else
            {
                this.mAllClassInf = (DSStructon.clsMain.stClassInf[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            // Binding order matters on first load: BindClassList builds dtProductLeft,
            // RefreshClassList sets drlClass from the default ShowSite, and BindShowClassProduct
            // then binds the filter dropdown to that table.
            if (!this.Page.IsPostBack)
            {
                this.BindList();
                this.BindClassList();
                this.RefreshClassList();
                this.BindShowClassProduct();
            }
            // Captions and validator messages are reset on every request, postbacks included.
            this.LocalizeControls();
        }

        private void LocalizeControls()
        {
            this.CompareValidator2.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btFirst.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btPre.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABQAHIAZQBQAGEAZwBlAA=="));
            this.btNext.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABOAGUAeAB0AFAAYQBnAGUA"));
            this.btLast.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABMAGEAcwB0AFAAYQBnAGUA"));
            this.rfvtitle.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgByAGEAbgBkAFMAbwByAHQAVABlAHgAdABJAG4AcAB1AHQAVABpAHQAbABlAEEAbABlAHIAdABNAHMAZwA="));
            this.rfvImageH.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASABlAGkAZwBoAHQAQQBsAGUAcgB0AG0AcwBnAA=="));
            this.cpvImageH.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
            this.rfvImageW.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.cpvImageW.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
            this.rfvShowNumber.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.rfvColumnsNumber.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQASQBuAHAAdQB0AEMAbwBsAHUAbQBuAHMATgB1AG0AYgBlAHIATQBzAGcA"));
            this.cpvShowNumber.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
            this.cpvColumnsNumber.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
            this.ckIsBold.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btSubmit.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btSave.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.rfvOrder.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQAVABhAHgAaQBzAE4AdQBtAGIAZQByAE0AcwBnAA=="));
            this.cvdOrder.ErrorMessage = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
            this.ckSelShow.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.btFindExist.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            // These two captions are plain fzt strings, not localized keys, unlike the other
            // captions in this method.
            this.btJoinProduct.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA+AD4AIAA=");
            this.btDelProduct.Text = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA8ADwAIAA=");
            // Each ShowSite option takes its caption from the shared prefix plus the option's own
            // value, so the value the code stores decides which text is shown.
            for (int i = 0; i < this.drlShowSite.Items.Count; i++)
            {
                this.drlShowSite.Items[i].Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQAUwBoAG8AdwBTAGkAdABlAA==") + this.drlShowSite.Items[i].Value.ToString());
            }
        }

        /// <summary>
        /// Rebuilds dtProductLeft as a class tree and binds it to drlClass. The first row has value
        /// 0 and a localized label, and it is only added when the class array is not null.
        /// </summary>
        private void BindClassList()
        {
            DSStructon.clsMain.stClassInf[] mAllClassInf;
            DataRow row;
            string str = "";
            mAllClassInf = this.mAllClassInf;
            this.dtProductLeft.Clear();
            this.dtProductLeft = new System.Data.DataTable();
            this.dtProductLeft.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            this.dtProductLeft.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            if (mAllClassInf != null)
            {
                row = this.dtProductLeft.NewRow();
                row[0] = 0;
                row[1] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                this.dtProductLeft.Rows.Add(row);
                int index = 0;
                while (index < mAllClassInf.Length)
                {
                    // A ClassLevel of length 4 marks a top-level class; each further level adds 4
                    // characters, so the depth is the length divided by 4.
                    if (mAllClassInf[index].ClassLevel.Length == 4)
                    {
                        row = this.dtProductLeft.NewRow();
                        row[0] = mAllClassInf[index].ClassID;
                        int num2 = mAllClassInf[index].ClassLevel.Length / 4;
                        str = "";
                        // Indentation is the localized string repeated depth minus one times; for
                        // example, a level string of 12 characters gives depth 3 and two repeats,
                        // and a top-level class gets none.
                        int num3 = 1;
                        while (num3 < num2)
                        {
                            str = str + this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABIAG8AcgBpAHoAbwBuAHQAYQBsAFMAdAByAA=="));
                            num3++;
                        }
                        row[1] = str + mAllClassInf[index].ClassName;
                        this.dtProductLeft.Rows.Add(row);
                        // Children are added right after their parent, depth first, so the flat
                        // list reads as a tree.
                        this.AddChildClasses(mAllClassInf[index]);
                    }
                    index++;
                }
            }
            this.drlClass.DataSource = this.dtProductLeft.DefaultView;
            this.drlClass.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.drlClass.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.drlClass.DataBind();
        }

        /// <summary>
        /// Reads the row's key from DataKeys and deletes that area, then drops a cached Application
        /// entry and redirects so the grid is rebuilt from fresh data.
        /// </summary>
        private void dgList_Delete(object source, DataGridCommandEventArgs e)
        {
            int num = (int) this.dgList.DataKeys[e.Item.ItemIndex];
            DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
            stPar.strPar1 = num.ToString();
            this.mobjMain.DeletePageArea(stPar);
            this.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAE0AYQBuAGEAZwBlAC4AYQBzAHAAeAA="));
        }

        /// <summary>
        /// Opens the form in edit mode. The area ID is kept in lbEditID, whose text survives the
        /// postback, so that btSave_Click can read it when the form is submitted.
        /// </summary>
        private void dgList_Edit(object source, DataGridCommandEventArgs e)
        {
            int intPageID = (int) this.dgList.DataKeys[e.Item.ItemIndex];
            this.lbEditID.Text = intPageID.ToString();
            this.lbMessage.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAFQAZQB4AHQARQBkAGkAdAA="));
            this.Pan1.Visible = false;
            this.Pan2.Visible = true;
            this.ShowPageArea(intPageID);
            this.btSubmit.Visible = false;
            this.btSave.Visible = true;
        }

        /// <summary>
        /// Finds the area by ID in the cached array, loading and caching it if needed, and copies
        /// its fields into the form; an ID with no match leaves the form unchanged.
        /// </summary>
        private void ShowPageArea(int intPageID)
        {
            DSStructon.clsMain.stPageArea[] pageAreaInf;
            DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                stPar.intType = 0;
                pageAreaInf = this.mobjMain.getAllPageAreaInf(stPar);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = pageAreaInf;
            }
            else
            {
                pageAreaInf = (DSStructon.clsMain.stPageArea[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            int index = 0;
            while (index < pageAreaInf.Length)
            {
                if (pageAreaInf[index].AreaID == intPageID)
                {
                    this.txtTitle.Text = pageAreaInf[index].AreaTitle;
                    this.txtTitleColor.Text = pageAreaInf[index].TitleColor;
                    if (pageAreaInf[index].IsBold == 1)
                    {
                        this.ckIsBold.Checked = true;
                    }
                    else
                    {
                        this.ckIsBold.Checked = false;
                    }
                    if (pageAreaInf[index].IsShow == 0)
                    {
                        this.ckSelShow.Checked = true;
                    }
                    else
                    {
                        this.ckSelShow.Checked = false;
                    }
                    this.txtPicUrl.Text = pageAreaInf[index].ImageUrl.ToString();
                    this.txtOrder.Text = pageAreaInf[index].intOrder.ToString();
                    this.txtImageH.Text = pageAreaInf[index].ImageH.ToString();
                    this.txtImageW.Text = pageAreaInf[index].ImageW.ToString();
                    this.txtShowNumber.Text = pageAreaInf[index].ShowNumber.ToString();
                    this.txtColumnsNumber.Text = pageAreaInf[index].ColumnsNumber.ToString();
                    this.txtExplain.Text = pageAreaInf[index].Explain.ToString();
                    this.txtMoreUrl.Text = pageAreaInf[index].MoreUrl.ToString();
                    // ShowSite must be selected before RefreshClassList runs, because that method
                    // reads drlShowSite to decide whether drlClass holds classes, brands or
                    // nothing; the stored ClassID can then be selected in the rebuilt list.
                    this.drlShowSite.ClearSelection();
                    int num3 = 0;
                    while (num3 < this.drlShowSite.Items.Count)
                    {
                        if (System.Convert.ToInt32(this.drlShowSite.Items[num3].Value) == pageAreaInf[index].ShowSite)
                        {
                            this.drlShowSite.Items[num3].Selected = true;
                            break;
                        }
                        num3++;
                    }
                    this.RefreshClassList();
                    this.drlClass.ClearSelection();
                    for (num3 = 0; num3 < this.drlClass.Items.Count; num3++)
                    {
                        if (System.Convert.ToInt32(this.drlClass.Items[num3].Value) == pageAreaInf[index].ClassID)
                        {
                            this.drlClass.Items[num3].Selected = true;
                            break;
                        }
                    }
                    // The left list is rebuilt first so that SelectProducts can move the stored
                    // products from it into lbRight.
                    this.BindProductList();
                    this.SelectProducts(pageAreaInf[index].ProductIDInf);
                    return;
                }
                index++;
            }
        }

        protected void ibtReturn_Click(object sender, ImageClickEventArgs e)
        {
            this.Pan2.Visible = false;
            this.Pan1.Visible = true;
        }

        /// <summary>
        /// For each item in lbLeft whose value CheckSubProduct matches against the stored ID
        /// string, moves the item to lbRight; an empty string moves nothing.
        /// </summary>
        private void SelectProducts(string productIds)
        {
            if (productIds != "")
            {
                int index = 0;
                for (System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(); index < this.lbLeft.Items.Count; index++)
                {
                    if (this.mobjMain.CheckSubProduct(productIds, this.lbLeft.Items[index].Value))
                    {
                        item = this.lbLeft.Items[index];
                        this.lbRight.Items.Add(item);
                        this.lbLeft.Items.Remove(item);
                        // After each move it also runs JoinSelectedProducts, and index is stepped
                        // back by one because the removal shifted the next item into the current
                        // slot.
                        this.JoinSelectedProducts();
                        index--;
                    }
                }
            }
        }

        /// <summary>
        /// Moves each selected item from lbLeft to lbRight, restarting the scan with a recursive
        /// call after each move because the removal shifts the later indexes; it stops when lbLeft
        /// has no selected item left.
        /// </summary>
        private void JoinSelectedProducts()
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            int index = 0;
            while (index < this.lbLeft.Items.Count)
            {
                item = this.lbLeft.Items[index];
                if (item.Selected)
                {
                    this.lbRight.Items.Add(item);
                    this.lbLeft.Items.Remove(item);
                    this.JoinSelectedProducts();
                }
                index++;
            }
        }

        private void InitializeComponent()
        {
            this.dgList.EditCommand += new DataGridCommandEventHandler(this.dgList_Edit);
            this.dgList.UpdateCommand += new DataGridCommandEventHandler(this.dgList_Update);
            this.dgList.DeleteCommand += new DataGridCommandEventHandler(this.dgList_Delete);
            this.dgList.ItemDataBound += new DataGridItemEventHandler(this.dgList_ItemDataBound);
        }

        /// <summary>
        /// Grid handlers are attached before base.OnInit, so they are in place before postback
        /// events are raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Fills lbLeft from a server-side search on the trimmed key; a class selection of 0 or
        /// less is passed as -1, and a null result leaves lbLeft unchanged.
        /// </summary>
        private void SearchProducts()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            DataRow row = null;
            int index = 0;
            int num2 = System.Convert.ToInt32(this.drlShowClassProduct.SelectedValue);
            string str = this.txtKeyExist.Text.Trim();
            if (num2 <= 0)
            {
                num2 = -1;
            }
            DSStructon.clsMain.stSearchParamter stSearch = new DSStructon.clsMain.stSearchParamter();
            stSearch.SearchType = 0;
            stSearch.SearchKey = str;
            stSearch.ClassOneID = num2;
            DSStructon.clsMain.stProductInf[] stProductInf = this.mobjMain.SearchProductInf(stSearch);
            if (stProductInf == null)
            {
                return;
            }
            for (index = 0; index < stProductInf.Length; index++)
            {
                row = table.NewRow();
                row[0] = stProductInf[index].ProductID;
                row[1] = stProductInf[index].ProductNumber + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + stProductInf[index].ProductName + stProductInf[index].ProductSpec;
                table.Rows.Add(row);
            }
            this.lbLeft.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.lbLeft.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.lbLeft.DataSource = table.DefaultView;
            this.lbLeft.DataBind();
        }

        /// <summary>
        /// Adds each direct child of parentClass (found with FilterClassInf, intType 1, on the
        /// parent's ID) to dtProductLeft with indentation taken from its level length. It recurses
        /// into each child while the parent's ChildSum is positive.
        /// </summary>
        private void AddChildClasses(DSStructon.clsMain.stClassInf parentClass)
        {
            int index = 0;
            DataRow row = null;
            int num2 = 0;
            string str = "";
            int num3 = 0;
            DSStructon.clsMain.stClassInf[] stClassInf;
            DSStructon.clsMain.stInParamter stPar;
            stPar = new DSStructon.clsMain.stInParamter();
            stPar.intType = 1;
            stPar.strPar1 = parentClass.ClassID.ToString();
            stClassInf = this.mobjMain.FilterClassInf(stPar, this.mAllClassInf);
            if (stClassInf != null)
            {
                for (index = 0; index < stClassInf.Length; index++)
                {
                    row = this.dtProductLeft.NewRow();
                    row[0] = stClassInf[index].ClassID;
                    num2 = stClassInf[index].ClassLevel.Length / 4;
                    str = "";
                    num3 = 1;
                    while (num3 < num2)
                    {
                        str = str + this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VABlAHgAdABIAG8AcgBpAHoAbwBuAHQAYQBsAFMAdAByAA=="));
                        num3++;
                    }
                    row[1] = str + stClassInf[index].ClassName;
                    this.dtProductLeft.Rows.Add(row);
                    if (parentClass.ChildSum > 0)
                    {
                        this.AddChildClasses(stClassInf[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Inline grid update: it reads the order text box and the checkbox from the row and sends
        /// only AreaID, intOrder and the inverted IsShow flag, with intType 0 where btSave_Click
        /// uses 1.
        /// </summary>
        public void dgList_Update(object source, DataGridCommandEventArgs e)
        {
            int num = (int) this.dgList.DataKeys[e.Item.ItemIndex];
            // Convert.ToInt32 throws on non-numeric order text, and this handler has no catch.
            int num2 = System.Convert.ToInt32(((TextBox) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dAB4AHQATgBPAHIAZABlAHIA"))).Text);
            bool flag = ((CheckBox) e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))).Checked;
            DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stPageArea stPageAreaInf = new DSStructon.clsMain.stPageArea();
            stPar.intType = 0;
            stPageAreaInf.AreaID = num;
            stPageAreaInf.intOrder = num2;
            if (flag)
            {
                stPageAreaInf.IsShow = 0;
            }
            else
            {
                stPageAreaInf.IsShow = 1;
            }
            this.mobjMain.UpdatePageArea(stPageAreaInf, stPar);
            this.Application.Remove(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            this.Page.Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABhAGcAZQBBAHIAZQBhAE0AYQBuAGEAZwBlAC4AYQBzAHAAeAA="));
        }

        /// <summary>
        /// ShowSite 1 hides drlClass, 2 fills it with the class tree, 3 fills it with brands, and
        /// any other value hides it; the Visible assignment before the switch is overwritten on
        /// every path.
        /// </summary>
        private void RefreshClassList()
        {
            int num = System.Convert.ToInt32(this.drlShowSite.SelectedValue);
            this.drlClass.Visible = true;
            switch (num)
            {
                case 1:
                    this.drlClass.Visible = false;
                    return;

                case 2:
                    this.BindClassList();
                    this.drlClass.Visible = true;
                    return;

                case 3:
                    this.BindBrandList();
                    this.drlClass.Visible = true;
                    return;
            }
            this.drlClass.Visible = false;
        }

        /// <summary>
        /// Fills drlClass with brands: a first row with value 0 and a localized label, then one row
        /// per brand with BrandName and BrandName2 joined by a fzt string.
        /// </summary>
        private void BindBrandList()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            DataRow row = null;
            DSStructon.clsMain.stInParamter stPar = new DSStructon.clsMain.stInParamter();
            stPar.intType = 1;
            DSStructon.clsMain.stBrandInf[] mBrandInf;
            // The brand list loaded with intType 1 is cached under its own Application key,
            // separate from the call GetBrandName uses.
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgByAGEAbgBkAEkAbgBmAFMAbwByAHQATgBhAG0AZQA=")] != null)
            {
                mBrandInf = (DSStructon.clsMain.stBrandInf[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgByAGEAbgBkAEkAbgBmAFMAbwByAHQATgBhAG0AZQA=")];
            }
            else
            {
                mBrandInf = this.mobjMain.getAllBrandInf(stPar);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgByAGEAbgBkAEkAbgBmAFMAbwByAHQATgBhAG0AZQA=")] = mBrandInf;
            }
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            row = table.NewRow();
            row[0] = 0;
            row[1] = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            table.Rows.Add(row);
            // A null brand array still binds the table, which then holds only the first row with
            // value 0.
            if (mBrandInf != null)
            {
                for (int i = 0; i < mBrandInf.Length; i++)
                {
                    row = table.NewRow();
                    row[0] = mBrandInf[i].BrandID;
                    row[1] = mBrandInf[i].BrandName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + mBrandInf[i].BrandName2;
                    table.Rows.Add(row);
                }
            }
            this.drlClass.DataSource = table;
            this.drlClass.DataTextField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            this.drlClass.DataValueField = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            this.drlClass.DataBind();
        }
    }
}
