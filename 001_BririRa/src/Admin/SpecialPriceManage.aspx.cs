/*
 * Runs an admin page for special-price entries: a paged grid lists them, and a form panel adds a
 * new entry or edits one. Page_Load sets the connection and loads the config, then accepts the
 * admin from the session or from a cookie login. It checks the admin's purview and loads the class
 * list from the Application cache; on the first request it fills the grid, the labels and both
 * dropdowns. The special-price array is cached in Application, and every change removes that entry
 * and redirects, so the reloaded page reads fresh data. Pan1 holds the list and Pan2 the form, and
 * lbEditID carries the edited ID across postbacks.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BririRa.Admin
{
    public class SpecialPriceManage : System.Web.UI.Page
    {
        /// <summary>
        /// Data-access object for every query and save on this page; Page_Load sets its Connection
        /// first on each request, before any other call uses it.
        /// </summary>
        DSLibrary.clsMain    myClass        = new DSLibrary.clsMain();
        /// <summary>
        /// Class rows (an int value and a display text) built by CreateResultDropDownList and
        /// CreateDataClass; CreateProductClassDropDownList binds this table, so it must be filled
        /// earlier in the same request.
        /// </summary>
        private DataTable myDataClass = new DataTable();
        private DataTable myDataList = new DataTable();

        /// <summary>
        /// Supplies localized text through GetMyString for every label, button, validator and
        /// header on the page.
        /// </summary>
        protected LanguagesDeal myLanguagesDeal;
        /// <summary>
        /// Settings read in Page_Load from the Application cache or the database; SessionTimeOut,
        /// intListShowCount and intDatSizeType steer login, paging and the product list.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;

        DSImage.clsMain myPhoto = new DSImage.clsMain();

        /// <summary>
        /// Special-price records last loaded by ShowProduct; SetPageButton reads its Length as the
        /// total record count, so ShowProduct must set it before SetPageButton runs.
        /// </summary>
        DSStructon.clsMain.stProductInf[]  myProduct;
        /// <summary>
        /// Full class list taken from the Application cache in Page_Load; the class dropdown tree
        /// and GetClassLevel read it.
        /// </summary>
        DSStructon.clsMain.stClassInf[]    myTempClass;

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
        protected DropDownList drlShowClassProduct;
        protected TextBox txtKeyExist;
        protected Button btFindExist;
        protected DropDownList dlProductList;
        protected TextBox txtStartTime;
        protected RegularExpressionValidator revstarttime;
        protected TextBox txtEndTime;
        protected RegularExpressionValidator revendtime;
        protected TextBox txtPrice;
        protected RequiredFieldValidator rfvPrice;
        protected CompareValidator cvdPrice;
        protected Button btSubmit;
        protected Button btSave;
        protected Label lbInfo;

        /// <summary>
        /// Runs on every request, postbacks included, so the login and purview checks guard every
        /// button handler as well as the first view.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            myClass.Connection = Application[StringDecoder.Decode("")].ToString();

            // The config is read from the database only when the Application entry is missing;
            // every later request reuses the cached struct.
            if (Application[StringDecoder.Decode("")] == null)
            {
                mConfigInf = myClass.getConfigInf();
                Application[StringDecoder.Decode("")] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[StringDecoder.Decode("")];
            }

            //检查是否登录过期
            if (mConfigInf.SessionTimeOut > 0 && Session[StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                //检查是否已经Cookies自动登录
                if (System.Web.HttpContext.Current.Request.Cookies[StringDecoder.Decode("QQBkAG0AaQBuAA==")] != null)
                {
                    // The cookie carries a name value and a password value; if CheckAdmin accepts
                    // them, the admin record is loaded by name (intType 0, strPar1) and put in the
                    // session, so later requests skip this step.
                    String mAdmin = System.Web.HttpContext.Current.Request.Cookies[StringDecoder.Decode("QQBkAG0AaQBuAA==")][StringDecoder.Decode("QQBOAGEAbQBlAA==")];
                    String mPass = System.Web.HttpContext.Current.Request.Cookies[StringDecoder.Decode("QQBkAG0AaQBuAA==")][StringDecoder.Decode("QQBQAGEAcwBzAA==")];
                    //使用Cookies登录
                    if (myClass.CheckAdmin(mAdmin, mPass) == true)
                    {
                        DSStructon.clsMain.stInParamter myTempInParamter = new DSStructon.clsMain.stInParamter();
                        myTempInParamter.intType = 0;
                        myTempInParamter.strPar1 = mAdmin;
                        DSStructon.clsMain.stAdminInf myAdminInf = myClass.GetAdminInf(myTempInParamter);
                        Session[StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")] = myAdminInf;
                    }
                }
            }

            // Response.Redirect(string) ends the response by default, so no code below runs for a
            // request without an admin in the session.
            if (Session[StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                Response.Redirect(StringDecoder.Decode("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }
            DSStructon.clsMain.stAdminInf myAdmin = (DSStructon.clsMain.stAdminInf)Session[StringDecoder.Decode("QQBkAG0AaQBuAEkAbgBmAA==")];
            // An admin with intGrade -1 skips the purview check; any other admin whose Purview
            // fails CheckPurview gets an empty response through Response.End.
            if (myAdmin.intGrade != -1 && !myClass.CheckPurview(myAdmin.Purview, StringDecoder.Decode("")))
            {
                Response.End();
            }
            // The page size is set on every request so PageCount and CurrentPageIndex stay
            // consistent between the first load and postbacks.
            dgList.PageSize = mConfigInf.intListShowCount;
            // The class list is loaded once with intType 6 and kept in Application, so every
            // request after that reads the cached array.
            if (Application[StringDecoder.Decode("")] == null)
            {
                DSStructon.clsMain.stInParamter myTempInParamter = new DSStructon.clsMain.stInParamter();
                myTempInParamter.intType = 6;
                myTempClass = myClass.getAllClassInf(myTempInParamter);
                Application[StringDecoder.Decode("")] = myTempClass;
            }
            else
            {
                myTempClass = (DSStructon.clsMain.stClassInf[])Application[StringDecoder.Decode("")];
            }
            // These build the grid and dropdowns only on the first request; on postbacks the
            // controls keep their state from ViewState. CreateResultDropDownList must fill
            // myDataClass before CreateProductClassDropDownList binds it. CreateClassDataList then
            // reads the class dropdown's selected value, so it runs last.
            if (!Page.IsPostBack)
            {
                ShowProduct();
                SetLanguages();

                CreateResultDropDownList();
                CreateProductClassDropDownList();
                CreateClassDataList();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // The grid event handlers are attached before base.OnInit, so they are in place when
            // the postback events are raised later in the page cycle.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.dgList.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_Edit);
            this.dgList.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_Update);
            this.dgList.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_Delete);
            this.dgList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgList_ItemDataBound);
        }
        
        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetLanguages()
        {
            // Runs only on the first request; the texts set here persist through ViewState on
            // postbacks.
            this.CompareValidator2.ErrorMessage = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
            this.btFirst.Text       = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
            this.btPre.Text         = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABQAHIAZQBQAGEAZwBlAA=="));
            this.btNext.Text        = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABOAGUAeAB0AFAAYQBnAGUA"));
            this.btLast.Text        = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABMAGEAcwB0AFAAYQBnAGUA"));
            this.revstarttime.ErrorMessage = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABtAHMAZwBJAG4AcAB1AHQARABhAHQAZQBUAGkAbQBlAEEAbABlAHIAdAA="));
            this.revendtime.ErrorMessage = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABtAHMAZwBJAG4AcAB1AHQARABhAHQAZQBUAGkAbQBlAEEAbABlAHIAdAA="));
            this.btSubmit.Text      = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
            this.btSave.Text        = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
            this.rfvPrice.ErrorMessage = myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABJAG4AcAB1AHQAUAByAGkAYwBlAE0AcwBnAA=="));
            this.cvdPrice.ErrorMessage = myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABJAG4AcAB1AHQAUAByAGkAYwBlAE0AcwBnAA=="));
        }
        
        #region 显示产品档案
        /// <summary>
        /// 显示产品档案
        /// </summary>
        protected void btNext_Click(object sender, System.EventArgs e)
        {
            // There is no upper bound check here; this relies on SetPageButton disabling Next on
            // the last page.
            dgList.CurrentPageIndex++;
            ShowProduct();
        }
        protected void btFirst_Click(object sender, System.EventArgs e)
        {
            dgList.CurrentPageIndex = 0;
            ShowProduct();
        }
        protected void btLast_Click(object sender, System.EventArgs e)
        {
            // PageCount comes from the previous binding: for example, 25 records at 10 per page
            // give 3 pages, so the index becomes 2.
            dgList.CurrentPageIndex = dgList.PageCount - 1;
            ShowProduct();
        }
        protected void btPre_Click(object sender, System.EventArgs e)
        {
            dgList.CurrentPageIndex--;
            ShowProduct();
        }

        protected void btGo_Click(object sender, System.EventArgs e)
        {
            // An empty box is ignored. Text that is not a number makes Convert.ToInt32 throw, and
            // this handler has no catch.
            if (txtPageNum.Text.Trim() == "")
            {
                return;
            }

            Int32 mTemp = System.Convert.ToInt32(txtPageNum.Text);
            // The one-based input is clamped to the available pages; with 3 pages, 0 becomes page
            // 1 (index 0) and 9 becomes page 3 (index 2).
            if (mTemp < 1) 
            { 
                mTemp = 1; 
            }
            else if (mTemp > dgList.PageCount)
            {
                mTemp = dgList.PageCount;
            }
            dgList.CurrentPageIndex = mTemp - 1;
            ShowProduct();
        }

        private void SetPageButton()
        {
            // The label shows the one-based current page, the page count and the total number of
            // special-price records held in myProduct.
            this.lbPage.Text = myLanguagesDeal.GetMyString(StringDecoder.Decode("")) + (dgList.CurrentPageIndex + 1).ToString() + StringDecoder.Decode("LwA=") + dgList.PageCount.ToString() + StringDecoder.Decode("IAA=") + myLanguagesDeal.GetMyString(StringDecoder.Decode("")) + StringDecoder.Decode("IAA=") + myProduct.Length.ToString();
            //设置数据表翻页按钮状态
            btFirst.Enabled = true;
            btPre.Enabled = true;
            btLast.Enabled = true;
            btNext.Enabled = true;
            // The two checks are independent; with a single page (index 0, PageCount 1) all four
            // buttons end up disabled.
            if (dgList.CurrentPageIndex == 0)
            {
                btFirst.Enabled = false;
                btPre.Enabled = false;
            }
            if (dgList.CurrentPageIndex == dgList.PageCount - 1)
            {
                btLast.Enabled = false;
                btNext.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the special-price array from the Application cache, or loads it with intType 0 and
        /// caches it. It copies the array into a seven-column table, binds the grid and refreshes
        /// the pager.
        /// </summary>
        private void ShowProduct()
        {
            DataTable myDataTable = new DataTable();
            DataRow myNewDataRow;

            int myLoop;

            DSStructon.clsMain.stInParamter myTempInParamter = new DSStructon.clsMain.stInParamter();
            myTempInParamter.intType = 0;
            if (Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] == null)
            {
                myProduct = myClass.getAllSpecialPriceInf(myTempInParamter);
                // A null result returns before binding and before SetPageButton, so the grid and
                // pager keep their earlier state. A null is never cached, so the next call queries
                // the database again.
                if (myProduct == null) { return; }
                Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] = myProduct;
            }
            else
            {
                myProduct = (DSStructon.clsMain.stProductInf[])Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")];
            }

            // Rows below are filled by position, so this column order must match the indexes 0 to
            // 6 used in the loop.
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode("UwBQAEkARAA="), typeof(int)));                  //ID
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode("UAByAG8AZAB1AGMAdABOAGEAbQBlAA=="), typeof(string)));               //名称
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode("QQBkAGQAVABpAG0AZQA="), typeof(string)));                //发布时间
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode("RQBuAGQAVABpAG0AZQA="), typeof(string)));                //结束时间
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode(""), typeof(float)));             //特价
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA="), typeof(string)));        //产品编号
            myDataTable.Columns.Add(new DataColumn(StringDecoder.Decode("UAByAG8AZAB1AGMAdABTAHAAZQBjAA=="), typeof(string)));          //规格
            for (myLoop = 0; myLoop < myProduct.Length; myLoop++)
            {
                myNewDataRow = myDataTable.NewRow();
                // Column 0 holds the record ID; Update, Delete and Edit cast dgList.DataKeys
                // entries to int, so the key column must stay an int.
                myNewDataRow[0] = myProduct[myLoop].intTempID;
                myNewDataRow[1] = myProduct[myLoop].ProductName;
                myNewDataRow[2] = myClass.FormatDateTime(myProduct[myLoop].AddTime, 1);
                myNewDataRow[3] = myClass.FormatDateTime(myProduct[myLoop].EndTime, 1);
                // The price is formatted with the same format string func_ShowInfo uses, then
                // assigned to a float column, which converts the text back to a number.
                myNewDataRow[4] = myProduct[myLoop].flTempPrice.ToString(StringDecoder.Decode("MAAuADAAMAA="));
                myNewDataRow[5] = myProduct[myLoop].ProductNumber;
                myNewDataRow[6] = myProduct[myLoop].ProductSpec;
                myDataTable.Rows.Add(myNewDataRow);
            }
            this.dgList.DataSource = myDataTable;
            this.dgList.DataBind();
            SetPageButton();
        }

        /// <summary>
        /// Data rows get a confirm prompt on the delete button, mouse-over style attributes,
        /// localized button texts and a validator message. Header cells are relocalized by using
        /// their markup text as the lookup key.
        /// </summary>
        private void dgList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Footer && e.Item.ItemType != ListItemType.Header)
            {
                ((Button)e.Item.FindControl(StringDecoder.Decode("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(StringDecoder.Decode(""), StringDecoder.Decode("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABEAGUAbABlAHQAZQBBAGwAZQByAHQATQBzAGcA")) + StringDecoder.Decode(""));
                e.Item.Attributes.Add(StringDecoder.Decode("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), StringDecoder.Decode("") + e.Item.Style[StringDecoder.Decode("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + StringDecoder.Decode("IgA="));
                e.Item.Attributes.Add(StringDecoder.Decode("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), StringDecoder.Decode(""));
                ((Button)e.Item.FindControl(StringDecoder.Decode(""))).Text = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABVAHAAZABhAHQAZQA="));
                ((Button)e.Item.FindControl(StringDecoder.Decode("YgB0AEUAZABpAHQA"))).Text = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABFAGQAaQB0AA=="));
                ((Button)e.Item.FindControl(StringDecoder.Decode("YgB0AEQAZQBsAGUAdABlAA=="))).Text = myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABEAGUAbABlAHQAZQA="));
                ((CompareValidator)e.Item.FindControl(StringDecoder.Decode("YwBwAHYASQB0AGUAbQBQAHIAaQBjAGUA"))).ErrorMessage = myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABJAG4AcAB1AHQAUAByAGkAYwBlAE0AcwBnAA=="));
            }
            if (e.Item.ItemType == ListItemType.Header)
            {
                for (int ss = 0; ss < dgList.Columns.Count; ss++)
                {
                    // The header row has one cell per grid column, so the index stays within
                    // Cells; the header text set in the markup must be a key known to GetMyString.
                    e.Item.Cells[ss].Text = myLanguagesDeal.GetMyString(e.Item.Cells[ss].Text);
                }
            }
        }

        public void dgList_Update(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The row index selects the record ID from DataKeys. The new price comes from the text
            // box in that row, and text that is not a number throws, since this handler has no
            // catch.
            int myID = (int)dgList.DataKeys[e.Item.ItemIndex];
            float myTempPrice = Convert.ToSingle(((TextBox)e.Item.FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBQAHIAaQBjAGUA"))).Text);
            DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stProductInf myTempProduct = new DSStructon.clsMain.stProductInf();
            // intType 0 with only the price and ID set updates just the price, unlike
            // btSave_Click, which sends the whole record with intType 1.
            myInParamter.intType = 0;
            myTempProduct.flTempPrice = myTempPrice;
            myTempProduct.intTempID = myID;
            myClass.UpdateSpcialPriceInf(myTempProduct, myInParamter);
            // Removing the cached array and redirecting makes the fresh request reload the list
            // from the database and leave the grid's row state behind.
            Application.Remove(StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA"));
            Page.Response.Redirect(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
        }
        private void dgList_Delete(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            int myID = (int)dgList.DataKeys[e.Item.ItemIndex];
            DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
            myInParamter.intType = 0;
            // The ID is passed as text in strPar1 rather than in a record struct.
            myInParamter.strPar1 = myID.ToString();
            myClass.DeleteSpcialPriceInf(myInParamter);
            Application.Remove(StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA"));
            Page.Response.Redirect(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
        }
        private void dgList_Edit(object sender,System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // This does not set EditItemIndex; it switches to the form panel instead and keeps the
            // ID in lbEditID so btSave_Click can read it on a later postback.
            int myID = (int)dgList.DataKeys[e.Item.ItemIndex];
            this.lbEditID.Text = myID.ToString();
            lbMessage.Text = myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABFAGQAaQB0AA=="));
            Pan1.Visible = false;
            Pan2.Visible = true;
            func_ShowInfo(myID);
            // Edit shows Save and hides Submit, the reverse of btAddNew_Click, so only the button
            // for the current mode is visible.
            this.btSubmit.Visible = false;
            this.btSave.Visible = true;
        }
        /// <summary>
        /// 显示折扣信息
        /// </summary>
        /// <param name="e"></param>
        private void func_ShowInfo(int e)
        {
            // This local array hides the field of the same name, so the field ShowProduct filled
            // is left untouched.
            DSStructon.clsMain.stProductInf[] myProduct;
            if (Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] == null)
            {
                DSStructon.clsMain.stInParamter myTemp = new DSStructon.clsMain.stInParamter();
                myTemp.intType = 0;
                myProduct = myClass.getAllSpecialPriceInf(myTemp);
                if (myProduct == null) { return; }
                Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] = myProduct;
            }
            else
            {
                myProduct = (DSStructon.clsMain.stProductInf[])Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")];
            }
            // The scan does not stop at a match, so if two records shared an intTempID the form
            // would show the last one; with no match the form keeps its earlier values.
            for (int myLoop = 0; myLoop < myProduct.Length; myLoop++)
            {
                if (myProduct[myLoop].intTempID == e)
                {
                    txtPrice.Text = myProduct[myLoop].flTempPrice.ToString(StringDecoder.Decode("MAAuADAAMAA="));
                    txtStartTime.Text = myClass.FormatDateTime(myProduct[myLoop].AddTime, 1);
                    txtEndTime.Text = myClass.FormatDateTime(myProduct[myLoop].EndTime, 1);
                    // The selection is cleared first; if no item's value equals the product ID,
                    // the dropdown is left with no explicit selection.
                    dlProductList.ClearSelection();
                    for (int myLoop1 = 0; myLoop1 < dlProductList.Items.Count; myLoop1++)
                    {
                        if (dlProductList.Items[myLoop1].Value == myProduct[myLoop].ProductID.ToString())
                        {
                            dlProductList.SelectedIndex = myLoop1;
                            break;
                        }
                    }
                }
            }
        }
        protected void ibtReturn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // This only swaps the panels; the grid is not rebound and shows what ViewState kept.
            Pan2.Visible = false;
            Pan1.Visible = true;
        }
        protected void btSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {                
                // Every field comes from the form; an empty price, a bad date or a product value
                // that is not a number throws, and the catch shows the message.
                DSStructon.clsMain.stProductInf myTempProduct = new DSStructon.clsMain.stProductInf();                
                myTempProduct.ProductID = Convert.ToInt32(dlProductList.SelectedValue);
                myTempProduct.flTempPrice = Convert.ToSingle(txtPrice.Text);
                myTempProduct.AddTime = Convert.ToDateTime(txtStartTime.Text);
                myTempProduct.EndTime = Convert.ToDateTime(txtEndTime.Text);
                myTempProduct.intTemp1 = 0;
                if (myClass.SaveSpcialPriceInf(myTempProduct) > 0)
                {
                    SetInfo(myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABTAGEAdgBlAEUAcgByAG8AcgBNAHMAZwA=")));
                }
                else
                {
                    // Removing the cache entry before the redirect makes the reloaded page read
                    // the list, with this change, from the database.
                    Application.Remove(StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA"));
                    Page.Response.Redirect(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
                }
            }
            catch
            {
                SetInfo(myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABTAGEAdgBlAEUAcgByAG8AcgBNAHMAZwA=")));
            }
        }

        private void SetInfo(string mInfo)
        {
            // All result and error messages of the form go through this single label.
            this.lbInfo.Text = mInfo;
        }

        protected void btSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
                DSStructon.clsMain.stProductInf myTempProduct = new DSStructon.clsMain.stProductInf();       
                // intType 1 with the full record updates product, price and both times for the
                // entry whose ID Edit put in lbEditID.
                myInParamter.intType = 1;
                // If Edit never ran, lbEditID is empty, Convert.ToInt32 throws and the catch shows
                // the update message.
                myTempProduct.intTempID = Convert.ToInt32(lbEditID.Text);               
                myTempProduct.flTempPrice = Convert.ToSingle(txtPrice.Text);
                myTempProduct.AddTime = Convert.ToDateTime(txtStartTime.Text);
                myTempProduct.EndTime = Convert.ToDateTime(txtEndTime.Text);
                myTempProduct.intTemp1 = 0;
                myTempProduct.ProductID = Convert.ToInt32(dlProductList.SelectedValue);
                if (myClass.UpdateSpcialPriceInf(myTempProduct, myInParamter) > 0)
                {
                    SetInfo(myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABVAHAAZABhAHQAZQBFAHIAcgBvAHIATQBzAGcA")));
                }
                else
                {
                    Application.Remove(StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA"));
                    Page.Response.Redirect(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
                }
            }
            catch
            {
                SetInfo(myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABVAHAAZABhAHQAZQBFAHIAcgBvAHIATQBzAGcA")));
            }

        }
        protected void btAddNew_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Opens the form in add mode: Submit is visible and Save hidden, the reverse of
            // dgList_Edit.
            Pan1.Visible = false;
            Pan2.Visible = true;
            lbMessage.Text = myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABBAGQAZABOAGUAdwA="));
            txtStartTime.Text = myClass.FormatDateTime(System.DateTime.Now, 1);
            // The default period is one month from now; AddMonths clamps to month end, so January
            // 31 gives an end date of February 28 or 29.
            txtEndTime.Text = myClass.FormatDateTime(DateTime.Now.AddMonths(1), 1);
            this.btSave.Visible = false;
            this.btSubmit.Visible = true;
        }
        #endregion

        #region 准备产品类型判断列表
        /// <summary>
        /// 准备产品类型判断列表
        /// </summary>
        private void CreateClassDataList()
        {
            // This local table hides the field of the same name, so the class table bound to the
            // class dropdown is not touched. The table's two columns match the DataValueField and
            // DataTextField set at the end.
            DataTable myDataClass = new DataTable();
            myDataClass.Columns.Add(new DataColumn(StringDecoder.Decode("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(Int32)));
            myDataClass.Columns.Add(new DataColumn(StringDecoder.Decode("RABhAHQAYQBUAGUAeAB0AA=="), typeof(String)));

            DataRow myDataRow;
            int i;
            DSStructon.clsMain.stProductInf[] myTempProductInf = null;
            DSStructon.clsMain.stInParamter myTempInParamter = new DSStructon.clsMain.stInParamter();
            // When intDatSizeType is 1, no product list is loaded, the method returns at the null
            // check and the product dropdown is left unbound.
            if (mConfigInf.intDatSizeType != 1)
            {
                // The full product list is loaded once and kept in Application, so later rebuilds
                // only filter the cached array.
                if (Application[StringDecoder.Decode("QQBkAG0AaQBuAEEAbABsAFAAcgBvAGQAdQBjAHQASQBuAGYA")] == null)
                {
                    myTempInParamter.intType = -1;
                    myTempInParamter.strPar1 = StringDecoder.Decode("LQAxAA==");
                    myTempInParamter.intNum1 = -1;
                    myTempProductInf = myClass.getAllProductInf(myTempInParamter);
                    Application[StringDecoder.Decode("QQBkAG0AaQBuAEEAbABsAFAAcgBvAGQAdQBjAHQASQBuAGYA")] = myTempProductInf;
                }
                else
                {
                    myTempProductInf = (DSStructon.clsMain.stProductInf[]) Application[StringDecoder.Decode("QQBkAG0AaQBuAEEAbABsAFAAcgBvAGQAdQBjAHQASQBuAGYA")];
                }              
            }
            if (myTempProductInf == null) return;
            //筛选
            int mClassID;
            // An empty class dropdown, or its row with value 0, means no filter. Any other value
            // keeps only products whose ClassID equals it exactly; selecting class 5 lists only
            // class 5's own products, not those in its subclasses.
            if (drlShowClassProduct.Items.Count == 0) { mClassID = 0; }
            else { mClassID = System.Convert.ToInt32(drlShowClassProduct.SelectedValue); }
            for (i = 0; i < myTempProductInf.Length; i++)
            {
                if (mClassID == 0 || mClassID == myTempProductInf[i].ClassID)//筛选分类
                {
                    myDataRow = myDataClass.NewRow();
                    myDataRow[0] = myTempProductInf[i].ProductID;
                    // The display text joins the product number and a separator with the name and
                    // the spec, and nothing is placed between the name and the spec.
                    myDataRow[1] = myTempProductInf[i].ProductNumber + StringDecoder.Decode("IAA=") + myTempProductInf[i].ProductName + myTempProductInf[i].ProductSpec;
                    myDataClass.Rows.Add(myDataRow);
                }
            }
            dlProductList.DataTextField = StringDecoder.Decode("RABhAHQAYQBUAGUAeAB0AA==");
            dlProductList.DataValueField = StringDecoder.Decode("RABhAHQAYQBWAGEAbAB1AGUA");
            dlProductList.DataSource = myDataClass.DefaultView;
            dlProductList.DataBind();
        }

        /// <summary>
        /// 获取品牌
        /// </summary>
        /// <param name="Pro"></param>
        /// <returns></returns>
        private DSStructon.clsMain.stProductInf[] GetBrand(DSStructon.clsMain.stProductInf[] Pro)
        {
            // Fills strBrand in place on each element with a positive BrandID and returns the same
            // array; elements with BrandID 0 or less keep their old strBrand.
            for (int i = 0; i < Pro.Length; i++)
            {
                if (Pro[i].BrandID > 0)
                {
                    Pro[i].strBrand = GetBrandName(Pro[i].BrandID);
                }
            }
            return Pro;
        }

        /// <summary>
        /// The brand list is loaded once into Application. The search is linear and returns both
        /// brand names joined by a separator, or an empty string when no brand has the ID.
        /// </summary>
        private string GetBrandName(int id)
        {
            DSStructon.clsMain.stBrandInf[] myListInf;
            int myLoop1;
            if (Application[StringDecoder.Decode("")] != null)
            {
                myListInf = (DSStructon.clsMain.stBrandInf[])Application[StringDecoder.Decode("")];
            }
            else
            {
                DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
                myListInf = myClass.getAllBrandInf(myInParamter);
                Application[StringDecoder.Decode("")] = myListInf;
            }
            for (myLoop1 = 0; myLoop1 < myListInf.Length; myLoop1++)
            {
                if (myListInf[myLoop1].BrandID == id)
                {
                    return myListInf[myLoop1].BrandName + StringDecoder.Decode("IAA=") + myListInf[myLoop1].BrandName2;
                }
            }
            return "";
        }

        /// <summary>
        /// Filters the cached class list by this class's ID and appends each result to the field
        /// table. Any class with ChildSum above zero is expanded at once, so rows come out
        /// depth-first with each class directly followed by its descendants.
        /// </summary>
        private void CreateDataClass(DSStructon.clsMain.stClassInf myClassInf)
        {
            DSStructon.clsMain.stClassInf[] myTempClass;
            DSStructon.clsMain.stInParamter myTempInParamter = new DSStructon.clsMain.stInParamter();
            myTempInParamter.intType = 1;
            myTempInParamter.strPar1 = myClassInf.ClassID.ToString();
            myTempClass = myClass.FilterClassInf(myTempInParamter, this.myTempClass);
            // A null filter result ends this branch of the recursion without adding rows.
            if (myTempClass == null) return;

            DataRow myDataRow;
            for (int myLoop = 0; myLoop < myTempClass.Length; myLoop++)
            {
                myDataRow = myDataClass.NewRow();
                myDataRow[0] = myTempClass[myLoop].ClassID;
                // Every four characters of ClassLevel count as one level; a level string of 12
                // characters gives level 3, so two indent strings are prepended to the name.
                int myLength = myTempClass[myLoop].ClassLevel.Length / 4;
                string myLevel = "";
                for (int myLoop1 = 1; myLoop1 < myLength; myLoop1++)
                {
                    myLevel = myLevel + myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABIAG8AcgBpAHoAbwBuAHQAYQBsAFMAdAByAA=="));
                }
                myDataRow[1] = myLevel + myTempClass[myLoop].ClassName;
                myDataClass.Rows.Add(myDataRow);
                if (myTempClass[myLoop].ChildSum > 0)
                {
                    CreateDataClass(myTempClass[myLoop]);
                }
            }
        }

        /// <summary>
        /// Returns the name of the class with the given ID from the cached list, or an empty string
        /// when no class matches.
        /// </summary>
        private string GetClassLevel(int id1)
        {
            int myLoop1;
            string mDefaultReturn = "";
            for (myLoop1 = 0; myLoop1 < myTempClass.Length; myLoop1++)
            {
                if (myTempClass[myLoop1].ClassID == id1)
                {
                    return myTempClass[myLoop1].ClassName;
                }
            }
            return mDefaultReturn;
        }
        #endregion

        protected void btFindExist_Click(object sender, System.EventArgs e)
        {
            // An empty keyword rebuilds the product list from the class filter alone; any other
            // keyword runs a database search instead.
            string mKeyWord = txtKeyExist.Text.Trim();
            if (mKeyWord == null || mKeyWord == "")
            {
                CreateClassDataList();
                return;
            }
            else
            {
                CreateResultDropDownList1();
            }
        }

        #region 准备查询DropDownList保存产品ID
        /// <summary>
        /// 在那里选择。
        /// </summary>
        private void CreateResultDropDownList1()
        {
            DataTable myDataClass = new DataTable();
            myDataClass.Columns.Add(new DataColumn(StringDecoder.Decode("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(Int32)));
            myDataClass.Columns.Add(new DataColumn(StringDecoder.Decode("RABhAHQAYQBUAGUAeAB0AA=="), typeof(String)));

            DataRow myDataRow;
            int i, mClassID;
            string mKeyWord;
            DSStructon.clsMain.stProductInf[] myTempProductInf = null;
            DSStructon.clsMain.stSearchParamter myTempSearchParamter = new DSStructon.clsMain.stSearchParamter();

            // The class dropdown must have a selected value, because converting an empty value
            // throws here.
            mClassID = System.Convert.ToInt32(drlShowClassProduct.SelectedValue);
            mKeyWord = txtKeyExist.Text.Trim();
            // The "all" row (value 0) and any negative value become -1 for ClassOneID.
            if (mClassID <= 0) { mClassID = -1; }
            myTempSearchParamter.SearchType = 0;
            myTempSearchParamter.SearchKey = mKeyWord;
            myTempSearchParamter.ClassOneID = mClassID;
            myTempProductInf = myClass.SearchProductInf(myTempSearchParamter);

            // A null search result returns early, so the product dropdown keeps its previous
            // items.
            if (myTempProductInf == null) return;

            // Unlike CreateClassDataList, no class filter is applied here; every search result
            // becomes an item.
            for (i = 0; i < myTempProductInf.Length; i++)
            {
                {
                    myDataRow = myDataClass.NewRow();
                    myDataRow[0] = myTempProductInf[i].ProductID;
                    myDataRow[1] = myTempProductInf[i].ProductNumber + StringDecoder.Decode("IAA=") + myTempProductInf[i].ProductName + myTempProductInf[i].ProductSpec;
                    myDataClass.Rows.Add(myDataRow);
                }
            }
            dlProductList.DataTextField = StringDecoder.Decode("RABhAHQAYQBUAGUAeAB0AA==");
            dlProductList.DataValueField = StringDecoder.Decode("RABhAHQAYQBWAGEAbAB1AGUA");
            dlProductList.DataSource = myDataClass.DefaultView;
            dlProductList.DataBind();
        }
        #endregion

        #region 准备查询DropDownList选择分类
        /// <summary>
        /// 在那里选择。
        /// </summary>
        private void CreateProductClassDropDownList()
        {
            // Binds the field table, which is filled only by CreateResultDropDownList earlier in
            // the same request; Page_Load calls them in that order on the first load.
            drlShowClassProduct.DataSource = myDataClass.DefaultView;
            drlShowClassProduct.DataTextField = StringDecoder.Decode("RABhAHQAYQBUAGUAeAB0AA==");
            drlShowClassProduct.DataValueField = StringDecoder.Decode("RABhAHQAYQBWAGEAbAB1AGUA");
            drlShowClassProduct.DataBind();
        }
        #endregion

        #region 准备查询DropDownList搜索产品
        /// <summary>
        /// 在那里选择。
        /// </summary>
        private void CreateResultDropDownList()
        {
            // Rebuilds the field table: a first row with value 0 and the localized "all" text,
            // then each top-level class followed by its subtree from CreateDataClass. If the class
            // list is null, the table keeps its columns but has no rows.
            DSStructon.clsMain.stClassInf[] myTempClass = this.myTempClass;
            DataRow myDataRow;
            int i, j, mLevel;
            string mLevelString = "";
            DSStructon.clsMain.stInParamter myTempInParamter = new DSStructon.clsMain.stInParamter();
            myTempInParamter.intType = 0;
            myDataClass.Clear();
            myDataClass = new DataTable();
            myDataClass.Columns.Add(new DataColumn(StringDecoder.Decode("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(Int32)));
            myDataClass.Columns.Add(new DataColumn(StringDecoder.Decode("RABhAHQAYQBUAGUAeAB0AA=="), typeof(String)));
            if (myTempClass != null)
            {
                myDataRow = myDataClass.NewRow();
                myDataRow[0] = 0;
                myDataRow[1] = myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABQAHIAaQBjAGUAVABlAHgAdABBAGwAbABDAGwAYQBzAHMA"));
                myDataClass.Rows.Add(myDataRow);
                for (i = 0; i < myTempClass.Length; i++)
                {
                    // Only classes whose level string is exactly four characters are top level;
                    // for them mLevel is 1, so the indent loop never runs and their names carry no
                    // prefix.
                    if (myTempClass[i].ClassLevel.Length == 4)
                    {
                        myDataRow = myDataClass.NewRow();
                        myDataRow[0] = myTempClass[i].ClassID;
                        mLevel = myTempClass[i].ClassLevel.Length / 4;
                        mLevelString = "";
                        for (j = 1; j < mLevel; j++)
                        {
                            mLevelString = mLevelString + myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABIAG8AcgBpAHoAbwBuAHQAYQBsAFMAdAByAA=="));
                        }
                        myDataRow[1] = mLevelString + myTempClass[i].ClassName;
                        myDataClass.Rows.Add(myDataRow);
                        // The descendants are appended right after their top-level parent, so the
                        // dropdown shows each tree in order under its root.
                        CreateDataClass(myTempClass[i]);
                    }
                }
            }
        }
        #endregion
    }
}
