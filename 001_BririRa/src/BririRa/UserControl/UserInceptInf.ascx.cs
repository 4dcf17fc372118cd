/*
 * Lets a signed-in user list, add, edit and delete their saved recipient records (name, contact,
 * address, area choices, sex and default flag). A paged DataGrid sits in Pan1 and an entry form in
 * Pan2. Page_Load reads the connection, the config and the user from Application and Session, and
 * on a first request fills the grid through ShowMyInfo and binds the two area drop-downs. Grid
 * commands and buttons switch panels and call clsOnPub to read, save, update or delete, then
 * rebuild the grid; changes also reload the user record into Session through
 * UpdateSessionUserInfo. Area lists are cached in Application and shared by the drop-down builders
 * and the name lookups, and the ID of the record being edited is carried between postbacks in
 * Session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Caching;
using System.Data.SqlTypes;
using DSStructon;
using XGVAP29pn35nHcHdyF2;
namespace BririRa.UserControl
{
    public partial class UserInceptInf : System.Web.UI.UserControl
    {

        /// <summary>
        /// Data access object used for every load, save, update and delete; Page_Load gives it its
        /// connection string on each request, before any event handler calls it.
        /// </summary>
        DSLibrary.clsMain clsOnPub = new DSLibrary.clsMain();

        /// <summary>
        /// Site configuration read from Application on each load; here only GetMessageString reads
        /// it, for config.CharSet.
        /// </summary>
        DSStructon.clsMain.stConfigInf config;

        /// <summary>
        /// Records of the current user as last loaded by ShowMyInfo; never null once it has run,
        /// and InitPageInf reads its Length for the total shown.
        /// </summary>
        DSStructon.clsMain.stUserInceptInf[] Infs;
        /// <summary>
        /// Signed-in user taken from Session in Page_Load; its intUserID scopes every query and
        /// insert, and UpdateSessionUserInfo replaces it with a freshly loaded copy.
        /// </summary>
        DSStructon.clsMain.stUserInf myUserInf;
        protected void Page_Load(object sender, EventArgs e)
        {

            // Both values come from Application state, so they must be set up before this control
            // loads; a missing connection entry makes ToString throw.
            clsOnPub.Connection = Application[ALa2hyuA.fzt("")].ToString();
            config = (DSStructon.clsMain.stConfigInf)Application[ALa2hyuA.fzt("")];

            // Without a user in Session both panels are hidden and the rest of Page_Load,
            // including binding and caption setup, is skipped.
            if (Session[ALa2hyuA.fzt("")] != null)
            {
                Pan1.Visible = true;
                myUserInf = (DSStructon.clsMain.stUserInf)Session[ALa2hyuA.fzt("")];
            }
            else
            {
                Pan1.Visible = false;
                Pan2.Visible = false;
                return;
            }

            // The grid and drop-downs are bound only on the first request; on postbacks their
            // contents come back from view state, and rebinding here would replace the posted
            // drop-down items before the click handlers read them.
            if (!this.Page.IsPostBack)
            {
                lbInfo.Text = "";
                // ShowMyInfo runs before the area lists are bound; the area names still resolve
                // because GetAreaOneName and GetAreaTwoName fill the same Application cache
                // themselves when it is empty.
                ShowMyInfo();
                // Any failure while loading the area lists is swallowed, so the page still renders
                // without them.
                try
                {
                    InitAreaOneData();
                    InitAreaTwoData();
                }
                catch
                {
                }
            }

            // Validator messages, button captions and the sex options are localized on every
            // request, postbacks included, through myLanguagesDeal.
            RequiredFieldValidator1.ErrorMessage = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TQBlAG0AYgBlAHIASQBuAHAAdQB0AFQAcgB1AGUATgBhAG0AZQBNAHMAZwA="));
            RequiredFieldValidator2.ErrorMessage = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TQBlAG0AYgBlAHIASQBuAHAAdQB0AFIAZQBjAGUAaQBwAHQAQQBkAGQAcgBlAHMAcwBsAE0AcwBnAA=="));
            RegularExpressionValidator1.ErrorMessage = myLanguagesDeal.GetMyString(ALa2hyuA.fzt(""));
            RequiredFieldValidator3.ErrorMessage = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TQBlAG0AYgBlAHIASQBuAHAAdQB0AFAAbwBzAHQAQwBvAGQAZQBNAHMAZwA="));
            RequiredFieldValidator4.ErrorMessage = myLanguagesDeal.GetMyString(ALa2hyuA.fzt(""));

            btSubmit.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt(""));
            btSave.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt(""));
            lbtAddNew.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt(""));
            btFirst.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt(""));
            btPre.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABQAHIAZQBQAGEAZwBlAA=="));
            btNext.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABOAGUAeAB0AFAAYQBnAGUA"));
            btLast.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABMAGEAcwB0AFAAYQBnAGUA"));

            InitSexInf();
        }

        /// <summary>
        /// Gives each sex option a localized caption whose lookup key ends with the option's index,
        /// so the options in the markup must stay in the same order as those keys.
        /// </summary>
        void InitSexInf()
        {
            int i;
            for (i = 0; i < rblSex.Items.Count; i++)
            {
                rblSex.Items[i].Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("") + i.ToString());
            }
        }

        #region 数据表格项目创建时触发
        /// <summary>
        ///  数据表格项目创建时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Header and footer rows have no per-row buttons, so only the other rows get the
            // delete button's extra attribute (fixed text around a localized message) and the
            // localized delete and edit captions; the buttons are found by ID and cast to Button.
            if ((e.Item.ItemType != ListItemType.Footer)&& (e.Item.ItemType != ListItemType.Header) ) //点击项不是底栏,也不是表头
            {
                ((System.Web.UI.WebControls.Button)e.Item.FindControl(ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(ALa2hyuA.fzt(""), ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(ALa2hyuA.fzt("SQBuAGMAZQBwAHQATQBzAGcARABlAGwAZQB0AGUAQQBsAGEAcgBtAA==")) + ALa2hyuA.fzt(""));
                ((System.Web.UI.WebControls.Button)e.Item.FindControl(ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABEAGUAbABlAHQAZQA="));
                ((System.Web.UI.WebControls.Button)e.Item.FindControl(ALa2hyuA.fzt("YgB0AEUAZABpAHQA"))).Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABFAGQAaQB0ADEA"));
            }
        }
        #endregion
        #region OnInit
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // InitializeComponent runs before base.OnInit so the grid's edit, delete and bind
            // handlers are attached before the init event fires and before any data binding.
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Edit and delete commands reach their private handlers only through these subscriptions,
        /// so removing one disables that grid button without any error.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgList.EditCommand += new DataGridCommandEventHandler(this.dgAlbum_Edit);
            this.dgList.DeleteCommand += new DataGridCommandEventHandler(this.dgList_DeleteCommand);
            this.dgList.ItemDataBound += new DataGridItemEventHandler(this.dgList_ItemDataBound);
        }
        #endregion
        /// <summary>
        /// Switches to the entry form in add mode: Submit is shown and Save hidden, so the form
        /// creates a new record instead of updating the one last chosen for editing.
        /// </summary>
        protected void lbtAddNew_Click(object sender, EventArgs e)
        {
            Pan1.Visible = false;
            Pan2.Visible = true;
            btSave.Visible = false;
            btSubmit.Visible = true;
            lbInfo.Text = "";
        }
        /// <summary>
        /// 提交按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btSubmit_Click(object sender, EventArgs e)
        {
            // Builds a new record for the signed-in user from the form and passes it to
            // SaveUserInceptInf together with an empty parameter struct; the outer catch turns any
            // failure into the general error message and keeps the form open.
            try
            {
                int intSB;
                clsMain.stUserInceptInf struct17 = new clsMain.stUserInceptInf();
                clsMain.stInParamter struct11 = new clsMain.stInParamter();
                struct17.UserID = myUserInf.intUserID;
                struct17.strTrueName = txtTrueName.Text.Trim();
                struct17.strTel = txtTel.Text.Trim();
                struct17.strPostCode = txtPostCode.Text.Trim();
                struct17.strEmail = txtEmail.Text;
                struct17.strAddress = txtAddress.Text.Trim();
                // Each optional field sits in its own try, so a value Convert.ToInt32 cannot
                // parse, such as an empty drop-down selection, leaves that field at its initial
                // value instead of aborting the save. The placeholder area row has value 0, so
                // choosing it stores 0.
                try
                {
                    struct17.strTrueName2 = txtTrueName2.Text.Trim();
                }
                catch
                {
                }
                try
                {
                    struct17.AreaOneID = Convert.ToInt32(drlAreaOne.SelectedValue);
                }
                catch
                {
                }
                try
                {
                    struct17.AreaTwoID = Convert.ToInt32(drlAreaTwo.SelectedValue);
                }
                catch
                {
                }
                try
                {
                    struct17.strCity = txtCity.Text.Trim();
                }
                catch
                {
                }
                // Sex is not guarded this way: with no option selected SelectedValue is empty,
                // Convert.ToInt32 throws, and the outer catch reports the general error.
                struct17.intSex = Convert.ToInt32(rblSex.SelectedValue);
                if (ckIsDefault.Checked)
                {
                    struct17.IsDefault = 1;
                }
                else
                {
                    struct17.IsDefault = 0;
                }
                // A result of 1 or 2 each shows its own localized message and keeps the form open;
                // any other value returns to the list, reloads it and refreshes the Session user
                // record.
                intSB = clsOnPub.SaveUserInceptInf(struct11, struct17);
                if (intSB == 1)
                {
                    ShowInfo(myLanguagesDeal.GetMyString(ALa2hyuA.fzt("")));
                    Pan1.Visible = false;
                    Pan2.Visible = true;
                }
                else if (intSB == 2)
                {
                    ShowInfo(myLanguagesDeal.GetMyString(ALa2hyuA.fzt("SQBuAGMAZQBwAHQATQBzAGcAUgBlAHAAZQBhAHQAQQBkAGQAcgBlAHMAcwBJAG4AZgA=")));
                    Pan1.Visible = false;
                    Pan2.Visible = true;
                }
                else
                {
                    ShowMyInfo();
                    Pan2.Visible = false;
                    Pan1.Visible = true;
                    UpdateSessionUserInfo();
                }
            }
            catch
            {
                ShowInfo(myLanguagesDeal.GetMyString(ALa2hyuA.fzt("RwBlAG4AZQByAGEAbABFAHIAcgBvAHIATQBzAGcA")));
                Pan1.Visible = false;
                Pan2.Visible = true;
            }
        }
        /// <summary>
        /// 下一页按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btNext_Click(object sender, EventArgs e)
        {
            // There is no bound check here; InitPageInf disables Next on the last page, so this
            // button cannot normally push the index past the end.
            dgList.CurrentPageIndex++;
            ShowMyInfo();
        }
        /// <summary>
        /// 首页按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btFirst_Click(object sender, EventArgs e)
        {
            dgList.CurrentPageIndex = 0;
            ShowMyInfo();
        }
        /// <summary>
        /// 尾页按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btLast_Click(object sender, EventArgs e)
        {
            // PageCount comes from the last binding; for example, with 3 pages the index becomes
            // 2.
            dgList.CurrentPageIndex = dgList.PageCount - 1;
            ShowMyInfo();
        }
        /// <summary>
        /// 前一页按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btPre_Click(object sender, EventArgs e)
        {
            // This relies on InitPageInf disabling Prev on the first page, as Next relies on it at
            // the last.
            dgList.CurrentPageIndex--;
            ShowMyInfo();
        }
        /// <summary>
        /// 跳转按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btGo_Click(object sender, EventArgs e)
        {
            int pageNo;
            // Empty input does nothing; otherwise the number is clamped to 1..PageCount and made
            // zero-based, so with 4 pages an entry of 9 becomes index 3 and an entry of 0 becomes
            // index 0. Non-numeric text makes Convert.ToInt32 throw.
            if (txtPageNum.Text.Trim().Length == 0)
            {
                return;
            }
            pageNo = Convert.ToInt32(txtPageNum.Text);
            if (pageNo < 1)
            {
                pageNo = 1;
            }
            else if (pageNo > dgList.PageCount)
            {
                pageNo = dgList.PageCount;
            }
            dgList.CurrentPageIndex = pageNo - 1;
            ShowMyInfo();
        }
        /// <summary>
        /// 创建页控制
        /// </summary>
        private void InitPageInf()
        {
            // The label is assembled from localized pieces around the one-based page number, the
            // page count and Infs.Length, the total record count across all pages; page index 1 of
            // 3 shows as 2 and 3.
            lbPage.Text = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("")) + (dgList.CurrentPageIndex + 1).ToString() + ALa2hyuA.fzt("LwA=") + dgList.PageCount.ToString() + myLanguagesDeal.GetMyString(ALa2hyuA.fzt("")) + Infs.Length.ToString() + myLanguagesDeal.GetMyString(ALa2hyuA.fzt("SQBuAGMAZQBwAHQATgB1AG0AQQBkAGQAcgBlAHMAcwBJAG4AZgA="));
            // All four buttons are enabled first and then switched off at the edges; with a single
            // page both checks hold, so all four end up disabled.
            btFirst.Enabled = true;
            btPre.Enabled = true;
            btLast.Enabled = true;
            btNext.Enabled = true;
            if (dgList.CurrentPageIndex == 0)
            {
                btFirst.Enabled = false;
                btPre.Enabled = false;
            }
            if (dgList.CurrentPageIndex == (dgList.PageCount - 1))
            {
                btLast.Enabled = false;
                btNext.Enabled = false;
            }
        }
        /// <summary>
        /// 返回按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibtReturn_Click(object sender, ImageClickEventArgs e)
        {
            // Returns to the list and reloads it, so changes made through Submit or Save appear
            // there.
            Pan2.Visible = false;
            Pan1.Visible = true;
            ShowMyInfo();
        }
        #region 修改事件
        /// <summary>
        /// 修改事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgAlbum_Edit(object source, DataGridCommandEventArgs e)
        {
            int intA;//ID

            // DataKeys is indexed by the row's position on the current page and holds the record
            // ID, cast straight to int. The ID is kept in Session because btSave_Click runs on a
            // later postback and reads it back under the same key.
            intA = (int)dgList.DataKeys[e.Item.ItemIndex];
            Session[ALa2hyuA.fzt("VQBzAGUAcgBFAGQAaQB0AEkAbgBjAGUAcAB0AEkARAA=")] = intA;

            //跳转
            Pan1.Visible = false;
            Pan2.Visible = true;
            // Fills the form from the stored record, then shows Save instead of Submit, so the
            // next click updates the record rather than inserting a new one.
            ShowUserDeliveryInf(intA);
            btSubmit.Visible = false;
            btSave.Visible = true;
        }
        #endregion
        #region 删除命令
        /// <summary>
        /// 删除命令
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgList_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            int intA;//ID
            clsMain.stInParamter struct11 = new clsMain.stInParamter();
            // The key is passed to DeleteUserInceptInf as text in strPar1.
            intA = (int)dgList.DataKeys[e.Item.ItemIndex];
            struct11.strPar1 = intA.ToString();
            clsOnPub.DeleteUserInceptInf(struct11);
            // Items.Count still reflects the page before the rebind. If the deleted row was the
            // only one on a later page, that page disappears, so the index steps back; deleting
            // the sole row on page 3 of 3 leaves index 1, the last of 2 pages.
            if (dgList.Items.Count == 1 && dgList.CurrentPageIndex > 0)
            {
                dgList.CurrentPageIndex--;//删除的是本页唯一的一条,回到上一页
            }
            ShowMyInfo();
            // The Session user record is reloaded after a delete, as it is after an insert.
            UpdateSessionUserInfo();
        }
        #endregion

        #region 载入数据
        /// <summary>
        /// 载入数据
        /// </summary>
        private void ShowMyInfo()
        {
            DataTable dtA;
            DataRow drA;
            int i;
            DataView dvA;
            clsMain.stInParamter struct11 = new clsMain.stInParamter();

            // intType 1 with the user ID in strPar1 asks for all of that user's records; a null
            // result becomes an empty array so the loop, the binding and Infs.Length in
            // InitPageInf still work.
            struct11.intType = 1;
            struct11.strPar1 = myUserInf.intUserID.ToString();

            Infs = clsOnPub.getAllUserInceptInf(struct11);
            if (Infs == null)
            {
                Infs = new clsMain.stUserInceptInf[0];
            }
            // The table has twelve columns filled by position in the loop below, so adding or
            // reordering a column means changing both the Add calls and the index writes.
            dtA = new DataTable();
            dtA.Columns.Add(ALa2hyuA.fzt("SQBuAGMAZQBwAHQASQBEAA=="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBJAG4AdAAzADIA")));
            dtA.Columns.Add(ALa2hyuA.fzt("QQBkAGQAcgBlAHMAcwA="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt(""), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("UABvAHMAdABDAG8AZABlAA=="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("VAByAHUAZQBOAGEAbQBlAA=="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt(""), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt(""), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("SQBzAEQAZQBmAGEAdQBsAHQA"), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("VAByAHUAZQBOAGEAbQBlADIA"), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("QwBpAHQAeQA="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("QQByAGUAYQBPAG4AZQA="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            dtA.Columns.Add(ALa2hyuA.fzt("QQByAGUAYQBUAHcAbwA="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            for (i = 0; i < Infs.Length; i++)
            {
                drA = dtA.NewRow();
                drA[0] = Infs[i].InceptID;
                drA[1] = Infs[i].strAddress;
                drA[2] = Infs[i].strEmail;
                drA[3] = Infs[i].strPostCode;
                drA[4] = Infs[i].strTrueName;
                drA[5] = Infs[i].strTel;
                // The sex column holds a localized caption looked up by a key that ends with
                // intSex.
                drA[6] = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("") + Infs[i].intSex.ToString());
                // Only default records get text in this column; the others keep DBNull, which
                // binds as blank.
                if (Infs[i].IsDefault == 1)
                {
                    drA[7] = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("SQBuAGMAZQBwAHQARABlAGYAYQB1AGwAdAA="));
                }
                drA[8] = Infs[i].strTrueName2;
                drA[9] = Infs[i].strCity;
                // Area IDs are shown as names; 0 or an ID not in the cached list gives an empty
                // string.
                drA[10] = GetAreaOneName(Infs[i].AreaOneID);
                drA[11] = GetAreaTwoName(Infs[i].AreaTwoID);

                dtA.Rows.Add(drA);
            }
            // Binding uses dgList.CurrentPageIndex as the caller set it, and InitPageInf must
            // follow DataBind because it reads the PageCount that binding computes.
            dvA = new DataView(dtA);
            dgList.DataSource = dvA;
            dgList.DataBind();
            InitPageInf();
        }
        #endregion
        #region 保存收货人信息
        /// <summary>
        /// 保存收货人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btSave_Click(object sender, EventArgs e)
        {
            // Updates the record whose ID dgAlbum_Edit stored in Session; if that entry is
            // missing, Convert.ToInt32 on null gives 0. The fields are collected as in
            // btSubmit_Click, with the same per-field try blocks for the optional ones.
            try
            {
                clsMain.stUserInceptInf struct17 = new clsMain.stUserInceptInf();
                clsMain.stInParamter struct11 = new clsMain.stInParamter();
                struct17.InceptID = Convert.ToInt32(Session[ALa2hyuA.fzt("VQBzAGUAcgBFAGQAaQB0AEkAbgBjAGUAcAB0AEkARAA=")]);
                struct17.UserID = myUserInf.intUserID;
                struct17.strTrueName = txtTrueName.Text.Trim();
                struct17.strTel = txtTel.Text.Trim();
                struct17.strPostCode = txtPostCode.Text.Trim();
                struct17.strEmail = txtEmail.Text.Trim();
                struct17.strAddress = txtAddress.Text.Trim();
                struct17.intSex = Convert.ToInt32(rblSex.SelectedValue);

                try
                {
                    struct17.strTrueName2 = txtTrueName2.Text.Trim();
                }
                catch
                {
                }
                try
                {
                    struct17.AreaOneID = Convert.ToInt32(drlAreaOne.SelectedValue);
                }
                catch
                {
                }
                try
                {
                    struct17.AreaTwoID = Convert.ToInt32(drlAreaTwo.SelectedValue);
                }
                catch
                {
                }
                try
                {
                    struct17.strCity = txtCity.Text.Trim();
                }
                catch
                {
                }
                if (ckIsDefault.Checked)
                {
                    struct17.IsDefault = 1;
                }
                else
                {
                    struct17.IsDefault = 0;
                }
                // A result above 0 shows one localized message; any other result shows a different
                // message and reloads the Session user record.
                if (clsOnPub.UpdateUserInceptInf(struct11, struct17) > 0)
                {
                    ShowInfo(myLanguagesDeal.GetMyString(ALa2hyuA.fzt("")));
                }
                else
                {
                    ShowInfo(myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABVAHAAZABhAHQAZQBTAHUAYwBjAGUAZQBkAE0AcwBnAA==")));
                    UpdateSessionUserInfo();
                }
            }
            catch
            {
                // Any exception while building or saving the record shows the general error
                // message.
                ShowInfo(myLanguagesDeal.GetMyString(ALa2hyuA.fzt("RwBlAG4AZQByAGEAbABFAHIAcgBvAHIATQBzAGcA")));
            }
            // Whatever the outcome, the form stays open in Pan2, and the user goes back to the
            // list with ibtReturn.
            Pan1.Visible = false;
            Pan2.Visible = true;
        }
        #endregion
        #region 显示消息信息
        /// <summary>
        /// 显示消息信息
        /// </summary>
        /// <param name="str"></param>
        private void ShowInfo(string str)
        {
            // Every status message of the control goes to this one label; Page_Load clears it on
            // first load and lbtAddNew_Click clears it on each add.
            lbInfo.Text = str;
        }
        #endregion
        #region 从数据库载入收货人信息
        /// <summary>
        /// 从数据库载入收货人信息
        /// </summary>
        private void ShowUserDeliveryInf(int intID)
        {
            int i;
            DSStructon.clsMain.stUserInceptInf struct13;
            clsMain.stInParamter struct11 = new clsMain.stInParamter();
            // intType 0 with the record ID in strPar1 loads one record. The form is filled only
            // when that record has a non-empty address; otherwise the fields keep their previous
            // values.
            struct11.intType = 0;
            struct11.strPar1 = intID.ToString();

            struct13 = clsOnPub.getUserInceptInf(struct11);

            if (struct13.strAddress != "")
            {
                txtTrueName.Text = struct13.strTrueName;
                txtTel.Text = struct13.strTel;
                txtPostCode.Text = struct13.strPostCode;
                txtEmail.Text = struct13.strEmail;
                txtAddress.Text = struct13.strAddress;
                // intSex 0 selects the first option and any other value selects the second, so the
                // sex list must keep that order.
                if (struct13.intSex == 0)
                {
                    rblSex.SelectedIndex = 0;
                }
                else
                {
                    rblSex.SelectedIndex = 1;
                }
                if (struct13.IsDefault == 1)
                {
                    ckIsDefault.Checked = true;
                }
                else
                {
                    ckIsDefault.Checked = false;
                }
                // Each optional field is set in its own try, so a failure on one still leaves the
                // others filled.
                try
                {
                    txtTrueName2.Text = struct13.strTrueName2;
                }
                catch
                {
                }
                try
                {
                    txtCity.Text = struct13.strCity;
                }
                catch
                {
                }

                try
                {
                    // ClearSelection comes first so that an ID with no matching item leaves
                    // nothing selected, and the drop-down then shows its first item, the
                    // placeholder. IDs are compared as strings against item values, so AreaOneID
                    // 12 matches the value "12".
                    drlAreaOne.ClearSelection();
                    for (i = 0; i < drlAreaOne.Items.Count; i++)
                    {
                        if (drlAreaOne.Items[i].Value == struct13.AreaOneID.ToString())
                        {
                            drlAreaOne.SelectedIndex = i;
                            break;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The second area list is matched the same way.
                    drlAreaTwo.ClearSelection();
                    for (i = 0; i < drlAreaTwo.Items.Count; i++)
                    {
                        if (drlAreaTwo.Items[i].Value == struct13.AreaTwoID.ToString())
                        {
                            drlAreaTwo.SelectedIndex = i;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }
        #endregion
        #region 取语言定义值
        /// <summary>
        /// 取语言定义值
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        protected string GetMessageString(string Key)
        {
            clsMain.stMessageString[] struct12;
            string pStr;
            // Message strings are loaded once per application from a file under the physical
            // application path, whose location depends on config.CharSet, and kept in Application;
            // later calls reuse that array and only look the key up.
            if (Application[ALa2hyuA.fzt("")] == null)
            {
                pStr = Request.PhysicalApplicationPath;
                // The suffix is appended only when the path does not already end with it, so it is
                // never doubled.
                if (!(pStr.EndsWith(ALa2hyuA.fzt("XAA="))))
                {
                    pStr = pStr + ALa2hyuA.fzt("XAA=");
                }
                pStr = pStr + ALa2hyuA.fzt("") + config.CharSet + ALa2hyuA.fzt("XABSAGUAcwBvAHUAcgBjAGUAcwAuAHgAbQBsAA==");
                struct12 = clsOnPub.getAllMessageString(pStr);
                Application[ALa2hyuA.fzt("")] = struct12;
            }
            else
            {
                struct12 = (DSStructon.clsMain.stMessageString[])Application[ALa2hyuA.fzt("")];
            }
            string str = clsOnPub.getMessageKey(struct12, Key);
            return str;
        }
        #endregion
        #region 用户操作完成后更新Session里用户信息
        /// <summary>
        /// 用户操作完成后更新Session里用户信息
        /// </summary>
        private void UpdateSessionUserInfo()
        {
            clsMain.stInParamter struct11 = new clsMain.stInParamter();
            // GetUserInf returns a new record that replaces myUserInf, so the existing BuyInfArr
            // is copied out first and restored onto the new record, keeping the in-session value
            // rather than whatever the reload supplies.
            DSStructon.clsMain.stProductInf[] BuyArr = myUserInf.BuyInfArr;
            // intType 0 looks the user up by strUserName.
            struct11.intType = 0;
            struct11.strPar1 = myUserInf.strUserName;
            myUserInf = clsOnPub.GetUserInf(struct11);
            myUserInf.BuyInfArr = BuyArr;
            // Writing the record back to Session makes the refreshed user visible to later
            // requests.
            Session[ALa2hyuA.fzt("")] = myUserInf;
        }
        #endregion
        #region 初始化地区选项1
        /// <summary>
        ///  初始化地区选项1
        /// </summary>
        private void InitAreaOneData()
        {
            DataTable dtA;
            DataRow drA;
            int i;
            DSStructon.clsMain.stParamterArea[] AreaInfs;
            DataView dvA;
            clsMain.stInParamter struct11 = new clsMain.stInParamter();
            // The first-level area list is read once with intType 1 and cached in Application
            // under the same key GetAreaOneName uses. A null result is cached as null, so the next
            // call queries again.
            if (Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                struct11.intType = 1;
                AreaInfs = (DSStructon.clsMain.stParamterArea[])clsOnPub.getAllParameter_AreaInf(struct11);
                Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = AreaInfs;
            }
            else
            {
                AreaInfs = (DSStructon.clsMain.stParamterArea[])Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }

            dtA = new DataTable();
            dtA.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBJAG4AdAAzADIA")));
            dtA.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            // A placeholder row with value 0 and a localized prompt comes first, so 0 means no
            // area chosen; GetAreaOneName returns an empty name for 0, and ShowUserDeliveryInf
            // selects this row when the stored ID is 0.
            drA = dtA.NewRow();
            drA[0] = 0;
            drA[1] = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdAA="));
            dtA.Rows.Add(drA);
            if (AreaInfs != null)
            {
                for (i = 0; i < AreaInfs.Length; i++)
                {
                    drA = dtA.NewRow();
                    drA[0] = AreaInfs[i].AreaID;
                    drA[1] = AreaInfs[i].AreaName;

                    dtA.Rows.Add(drA);
                }
            }
            dvA = new DataView(dtA);
            drlAreaOne.DataSource = dvA;
            // The text and value field names are the same literals as the column names above, so
            // the two must change together.
            drlAreaOne.DataTextField = ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            drlAreaOne.DataValueField = ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            drlAreaOne.DataBind();
        }
        #endregion

        #region 初始化地区选项2
        /// <summary>
        ///  初始化地区选项2
        /// </summary>
        private void InitAreaTwoData()
        {
            DataTable dtA;
            DataRow drA;
            int i;
            DSStructon.clsMain.stParamterArea[] AreaInfs;
            DataView dvA;
            clsMain.stInParamter struct11 = new clsMain.stInParamter();
            // Works like InitAreaOneData for the second list, loaded with intType 2 under its own
            // cache key, which GetAreaTwoName shares; it lists every returned entry regardless of
            // the first list's selection.
            if (Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")] == null)
            {
                struct11.intType = 2;
                AreaInfs = (DSStructon.clsMain.stParamterArea[])clsOnPub.getAllParameter_AreaInf(struct11);
                Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")] = AreaInfs;
            }
            else
            {
                AreaInfs = (DSStructon.clsMain.stParamterArea[])Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")];
            }

            dtA = new DataTable();
            dtA.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBJAG4AdAAzADIA")));
            dtA.Columns.Add(ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), Type.GetType(ALa2hyuA.fzt("UwB5AHMAdABlAG0ALgBTAHQAcgBpAG4AZwA=")));
            drA = dtA.NewRow();
            drA[0] = 0;
            drA[1] = myLanguagesDeal.GetMyString(ALa2hyuA.fzt("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdAA="));
            dtA.Rows.Add(drA);
            if (AreaInfs != null)
            {
                for (i = 0; i < AreaInfs.Length; i++)
                {
                    drA = dtA.NewRow();
                    drA[0] = AreaInfs[i].AreaID;
                    drA[1] = AreaInfs[i].AreaName;

                    dtA.Rows.Add(drA);
                }
            }
            dvA = new DataView(dtA);
            drlAreaTwo.DataSource = dvA;
            drlAreaTwo.DataTextField = ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            drlAreaTwo.DataValueField = ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            drlAreaTwo.DataBind();
        }
        #endregion

        #region 获得地区选项1名称
        /// <summary>
        /// 获得地区选项1名称
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        private string GetAreaOneName(int intValue)
        {
            DSStructon.clsMain.stParamterArea[] AreaInfs;
            int i;
            clsMain.stInParamter struct11 = new clsMain.stInParamter();

            // 0 is the placeholder value, so it returns an empty name without touching the cache.
            if (intValue == 0)
            {
                return "";
            }
            // Reads and, when it is empty, fills the same Application cache as InitAreaOneData, so
            // a name can be resolved even before the drop-down is bound.
            if (Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                struct11.intType = 1;
                AreaInfs = (DSStructon.clsMain.stParamterArea[])clsOnPub.getAllParameter_AreaInf(struct11);
                Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = AreaInfs;
            }
            else
            {
                AreaInfs = (DSStructon.clsMain.stParamterArea[])Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (AreaInfs == null)
            {
                return "";
            }

            // A linear search by AreaID: the first match wins, and an ID not in the list gives an
            // empty string.
            for (i = 0; i < AreaInfs.Length; i++)
            {
                if(AreaInfs[i].AreaID==intValue)
                {
                    return AreaInfs[i].AreaName;
                }
            }
            return "";
        }
        #endregion
        #region  获得地区选项2名称
        /// <summary>
        ///  获得地区选项2名称
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        private string GetAreaTwoName(int intValue)
        {
            DSStructon.clsMain.stParamterArea[] AreaInfs;
            int i;
            clsMain.stInParamter struct11 = new clsMain.stInParamter();

            // Mirrors GetAreaOneName for the second area level, using intType 2 and the cache
            // entry of InitAreaTwoData.
            if (intValue == 0)
            {
                return "";
            }
            if (Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")] == null)
            {
                struct11.intType = 2;
                AreaInfs = (DSStructon.clsMain.stParamterArea[])clsOnPub.getAllParameter_AreaInf(struct11);
                Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")] = AreaInfs;
            }
            else
            {
                AreaInfs = (DSStructon.clsMain.stParamterArea[])Application[ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")];
            }
            if (AreaInfs == null)
            {
                return "";
            }

            for (i = 0; i < AreaInfs.Length; i++)
            {
                if (AreaInfs[i].AreaID == intValue)
                {
                    return AreaInfs[i].AreaName;
                }
            }
            return "";
        }
        #endregion

    }
}
