using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DSStructon;

namespace BririRa.Admin
{
    public partial class SendRulesManage : System.Web.UI.Page
    {
        /// <summary>
        /// Data-access object used by nearly every method here; Page_Load assigns its Connection
        /// first, so no DLLMain call may be moved above that assignment.
        /// </summary>
        DSLibrary.clsMain DLLMain = new DSLibrary.clsMain();
        /// <summary>
        /// Working list of rules for the mode on screen. It is a plain field of a page object that
        /// is created for each request, so it starts null on every postback; handlers rebuild it
        /// from the rows the grids bring back before changing it, and both databind methods render
        /// only from it.
        /// </summary>
        private clsMain.stSendRules[] SendRulesArr;
        /// <summary>
        /// Two-column value/text table that getAreaList and the recursive GetChildsArea append to
        /// in depth-first order before it is bound to ltbAreaID.
        /// </summary>
        DataTable DtaArea = new DataTable();//区域列表
        DataTable DtaPurview = new DataTable();//区域权限
        protected string mChildFolder;
        /// <summary>
        /// Upload name fields written by SendFile and DelFile: the base name without its suffix,
        /// the folder from GetPath, and the base name with a fixed suffix. excute_One_GroupData
        /// opens pSavePath + pSavefilename, so SendFile must run earlier in the same request.
        /// </summary>
        private string pInputfilename = "";
        private string pSavePath = "";
        private string pSavefilename = "";
        
        /// <summary>
        /// Filled in Page_Load from Application state when present, otherwise from the database; of
        /// its fields only SessionTimeOut is read in this page.
        /// </summary>
        protected clsMain.stConfigInf mConfigInf;

        /// <summary>
        /// Runs on every request, and the order matters: the connection is set before any DLLMain
        /// call, the session is restored and checked before anything is bound, and the lists are
        /// bound only on the first request because postback handlers read back the rows the grids
        /// carry over.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must stay ahead of every DLLMain call below, since each query goes through this
            // connection.
            DLLMain.Connection = Application[STNodeLib.F("")].ToString();      //赋值数据库连接
            // The configuration is cached in Application state, which all users share; the first
            // request to reach this code reads it from the database and later requests cast the
            // cached object back.
            if (Application[STNodeLib.F("")] == null)
            {
                //从数据库中获取信息
                mConfigInf = DLLMain.getConfigInf();
                Application[STNodeLib.F("")] = mConfigInf;
            }
            else
            {
                //从Application对象中获取信息
                mConfigInf = (clsMain.stConfigInf)Application[STNodeLib.F("")];
            }
            // The cookie fallback runs only when SessionTimeOut is positive; with zero or a
            // negative value, a missing session entry leads straight to the redirect below.
            if (mConfigInf.SessionTimeOut > 0)
            {
                if (Session[STNodeLib.F("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
                {
                    // When the session entry is absent but the cookie exists, the stored name and
                    // password are checked with CheckAdmin, and only when they pass is the admin
                    // record loaded by name (intType 0, strPar1 set to the name) and put back into
                    // the session.
                    if (HttpContext.Current.Request.Cookies[STNodeLib.F("")] != null)
                    {
                        string AdminName = HttpContext.Current.Request.Cookies[STNodeLib.F("")][STNodeLib.F("QQBOAGEAbQBlAA==")];
                        string AdminPassword = HttpContext.Current.Request.Cookies[STNodeLib.F("")][STNodeLib.F("QQBQAGEAcwBzAA==")];
                        if (DLLMain.CheckAdmin(AdminName, AdminPassword))
                        {
                            clsMain.stInParamter paramter = new clsMain.stInParamter();
                            paramter.intType = 0;
                            paramter.strPar1 = AdminName;
                            clsMain.stAdminInf tmpstAdminInf = DLLMain.GetAdminInf(paramter);//获取管理信息

                            // The restored record goes under the same session entry that the check
                            // below and the cast on the next lines read.
                            Session[STNodeLib.F("QQBkAG0AaQBuAEkAbgBmAA==")] = tmpstAdminInf;
                        }
                    }
                }
            }
            // A request that still has no admin record is redirected to a fixed URL;
            // Response.Redirect(string) ends the response, so the cast below never sees a null
            // entry.
            if (Session[STNodeLib.F("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                Response.Redirect(STNodeLib.F("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }
            clsMain.stAdminInf stAdminInf = (clsMain.stAdminInf)Session[STNodeLib.F("QQBkAG0AaQBuAEkAbgBmAA==")];
            // An admin whose intGrade is -1 skips the purview check; any other admin must pass
            // CheckPurview for this page's code, otherwise Response.End stops the request before
            // any list is bound or any handler runs.
            if (stAdminInf.intGrade != -1 && DLLMain.CheckPurview(stAdminInf.Purview, STNodeLib.F("MQAwADkA")) == false)
            {
                Response.End();
            }

            // Binding only on the first request keeps postback edits alive; rebinding here would
            // recreate the grid rows from stored data before the click handlers read the typed
            // values.
            if (!Page.IsPostBack)
            {
                setPurviewList();
                GetDataListGrid();
                getAreaList1();
                setLanguage();
                // GetUserGradeList runs after the depot list and area tree are bound, but none of
                // the five calls above reads the others' results, so their order among themselves
                // carries no dependency.
                GetUserGradeList();
            }

            getBtnEvent();
        }


        //界面汉语化
        private void setLanguage()
        {
            // Every caption and validator message comes from myLanguagesDeal.GetMyString with a
            // fixed key, so the shown text depends on what GetMyString returns for each key, not
            // on the markup.
            btSubmit.Text = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            btSave.Text = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            RequiredFieldValidator1.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQASQBuAHAAdQB0AE0AbwBkAGUATQBzAGcA"));
            rfvOrder.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABJAG4AcAB1AHQAVABhAHgAaQBzAE4AdQBtAGIAZQByAE0AcwBnAA=="));
            cpvOrder.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            rfvStartValue.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvStartValue.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvStartCharge.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            rfvStartCharge.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvLadderValue.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            rfvLadderValue.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvLadderCharge.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            rfvLadderCharge.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvEndValue.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvEndCharge.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            ckSelShow.Text = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            btLadderAddItem.Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABiAHQAQQBkAGQASQB0AGUAbQBOAGEAbQBlAA=="));
            cpvMinWeight.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            cpvMaxWeight.ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            // Each radio item's caption is looked up with a fixed key prefix followed by the
            // item's Value, so an item with Value 3 uses the prefix plus "3"; dgLadderItemDatabind
            // builds its type-text column from the same prefix, keeping list and grid captions in
            // step.
            for (int i = 0; i < this.rblRulesType.Items.Count; i++)
            {
                this.rblRulesType.Items[i].Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABSAHUAbABlAHMAVAB5AHAAZQA=") + this.rblRulesType.Items[i].Value.ToString());
            }
        }


        //数据列表
        private void GetDataListGrid()
        {
            // Builds an in-memory table from all send modes (intType 0) and binds it to dgList;
            // when getSendModeInf returns null the method returns before binding, so the grid
            // keeps whatever it showed before.
            DataTable myDataTable = new DataTable();
            DataRow myDataRow;
            int i;

            //数据定义
            clsMain.stSendMode[] myModeInf;
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            paramter.intType = 0;
            myModeInf = DLLMain.getSendModeInf(paramter);
            if (myModeInf == null)
            {
                return;
            }

            //在表结构中创建字段 
            myDataTable.Columns.Add(STNodeLib.F("UwBlAG4AZABJAEQA"), typeof(System.Int32));	//    1快递名称接口ID
            myDataTable.Columns.Add(STNodeLib.F("UwBlAG4AZABNAG8AZABlAA=="), typeof(string));		//    2快递名称
            myDataTable.Columns.Add(STNodeLib.F("RgBsAG8AYQB0AFQAeQBwAGUA"), typeof(int));	//    3加价方式(按元/千克计)
            myDataTable.Columns.Add(STNodeLib.F("UwBlAG4AZABPAHIAZABlAHIA"), typeof(int));		//   5排序号
            myDataTable.Columns.Add(STNodeLib.F(""), typeof(bool));	//   7是否前台显示
            myDataTable.Columns.Add(STNodeLib.F("QgBhAHMAZQBQAHIAaQBjAGUA"), typeof(float));	//   8　基础价格
            myDataTable.Columns.Add(STNodeLib.F("QwBoAGEAcgBnAGUATQBvAGQAZQA="), typeof(string));	//   8　计算方式
            myDataTable.Columns.Add(STNodeLib.F("RABlAHAAbwB0AEkAbgBmAA=="), typeof(string));	//   9出货仓库名称

            for (i = 0; i < myModeInf.Length; i++)
            {
                // Only modes with ChargeMode 2 are listed, the value that each handler building a
                // mode from the form writes; modes with any other ChargeMode are left out.
                if (myModeInf[i].ChargeMode == 2)
                {
                    myDataRow = myDataTable.NewRow();
                    myDataRow[0] = myModeInf[i].intSendID;
                    myDataRow[1] = myModeInf[i].strSendMode;
                    myDataRow[2] = myModeInf[i].intFloatType;
                    myDataRow[3] = myModeInf[i].Order;
                    myDataRow[4] = myModeInf[i].IsShow;
                    myDataRow[5] = myModeInf[i].flBasePrice;
                    // The charge-mode text is looked up with a fixed key prefix plus the
                    // ChargeMode number, so for every listed row the key is the prefix followed by
                    // "2".
                    myDataRow[6] = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAQwBoAGEAcgBnAGUATQBvAGQAZQA=") + myModeInf[i].ChargeMode.ToString());
                    // GetDepotName turns the stored depot ID string into depot names taken from
                    // the cached depot list.
                    myDataRow[7] = GetDepotName(myModeInf[i].strDepotID);
                    myDataTable.Rows.Add(myDataRow);
                }
            }

            dgList.DataSource = myDataTable;
            // Binding fires dgList_ItemDataBound once per row, which adds the client attributes
            // and button captions.
            dgList.DataBind();
        }


        //添加新信息
        protected void btAddNew_Click(object sender, ImageClickEventArgs e)
        {
            // Switches to the edit panel in add mode; lbMessage gets the add caption, which
            // setThisPage later compares against the edit caption to decide which save buttons to
            // show.
            Pan1.Visible = false;
            Pan2.Visible = true;
            lbMessage.Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAQQBkAGQATgBlAHcA"));
            // Suggests the next order number as the current maximum plus one, so with a stored
            // maximum of 7 the box shows 8.
            txtOrder.Text = Convert.ToString(DLLMain.GetMaxOrder(STNodeLib.F("UwBlAG4AZABNAG8AZABlAA==")) + 1);
            btSave.Visible = false;
            btSubmit.Visible = true;
            // Clearing SendRulesArr makes dgLadderItemDatabind bind an empty table, so rows left
            // from an earlier edit disappear from dgLadderItem.
            SendRulesArr = null;
            dgLadderItemDatabind();
            // Rebuilds the area tree from scratch; getAreaList1 clears the nodes first, so
            // repeated clicks do not stack duplicates.
            getAreaList1();
        }
        private void getBtnEvent()
        { 

        }
        /// <summary>
        /// Only swaps the panels back; dgList is not rebound, so it shows what it held after its
        /// last bind.
        /// </summary>
        protected void ibtReturn_Click(object sender, ImageClickEventArgs e)
        {
            Pan2.Visible = false;
            Pan1.Visible = true;
        }

        //添加快递佣金信息
        protected void btLadderAddItem_Click(object sender, EventArgs e)
        {
            // Appends one typed rule: the grid is read back into SendRulesArr, copied into an
            // array one slot longer, the new slot is filled from the input boxes, the radio list
            // and the tree, and the grid is rebound from the result.
            int i;
            int SendRulesTotal = dgLadderItem.Items.Count;
            // Sized from the row count before the grid is read back; DataGridInfoToStructon sizes
            // SendRulesArr from the same count, so the last slot here is the free one.
            clsMain.stSendRules[] newSendRulesArr = new clsMain.stSendRules[SendRulesTotal + 1];

            // Must run before the copy loop, because SendRulesArr is null at the start of a
            // postback. A grid cell whose text does not parse makes Convert.ToSingle throw inside
            // it, and nothing in this handler catches that.
            DataGridInfoToStructon();
            for (i = 0; i < SendRulesArr.Length; i++)
            {
                // Fields are copied one by one into the fresh array; any field not listed here
                // keeps the default the new array gave it.
                newSendRulesArr[i].RulesID = SendRulesArr[i].RulesID;
                newSendRulesArr[i].strID = SendRulesArr[i].strID;
                newSendRulesArr[i].LadderCharge = SendRulesArr[i].LadderCharge;
                newSendRulesArr[i].LadderValue = SendRulesArr[i].LadderValue;
                newSendRulesArr[i].StartValue = SendRulesArr[i].StartValue;
                newSendRulesArr[i].StartCharge = SendRulesArr[i].StartCharge;
                newSendRulesArr[i].EndCharge = SendRulesArr[i].EndCharge;
                newSendRulesArr[i].EndValue = SendRulesArr[i].EndValue;
                newSendRulesArr[i].AreaID = SendRulesArr[i].AreaID;
                newSendRulesArr[i].RulesType = SendRulesArr[i].RulesType;
            }
            // Each new input is parsed on its own and falls back to 0 when its text does not
            // parse, so "abc" in the start-value box adds a rule with StartValue 0 instead of
            // failing the click.
            try
            {
                newSendRulesArr[SendRulesTotal].StartValue = Convert.ToSingle(txtStartValue.Text);
            }
            catch
            {
                newSendRulesArr[SendRulesTotal].StartValue = 0;
            }
            try
            {
                newSendRulesArr[SendRulesTotal].StartCharge = Convert.ToSingle(txtStartCharge.Text);
            }
            catch
            {
                newSendRulesArr[SendRulesTotal].StartCharge = 0;
            }
            try
            {
                newSendRulesArr[SendRulesTotal].LadderValue = Convert.ToSingle(txtLadderValue.Text);
            }
            catch
            {
                newSendRulesArr[SendRulesTotal].LadderValue = 0;
            }
            try
            {
                newSendRulesArr[SendRulesTotal].LadderCharge = Convert.ToSingle(txtLadderCharge.Text);
            }
            catch
            {
                newSendRulesArr[SendRulesTotal].LadderCharge = 0;
            }
            try
            {
                newSendRulesArr[SendRulesTotal].EndValue = Convert.ToSingle(txtEndValue.Text);
            }
            catch
            {
                newSendRulesArr[SendRulesTotal].EndValue = 0;
            }
            try
            {
                newSendRulesArr[SendRulesTotal].EndCharge = Convert.ToSingle(txtEndCharge.Text);
            }
            catch
            {
                newSendRulesArr[SendRulesTotal].EndCharge = 0;
            }

            // SelectedValue is empty when no radio item is chosen, and Convert.ToInt32 of an empty
            // string throws a FormatException.
            newSendRulesArr[SendRulesTotal].RulesType = Convert.ToInt32(this.rblRulesType.SelectedValue);
            // After the copy loop i equals SendRulesArr.Length, which is SendRulesTotal, so this
            // still writes the new last slot; the area string comes from the tree nodes checked at
            // the moment of the click.
            newSendRulesArr[i].AreaID = this.GetAreaTreeValue();
            // The new array must replace the field before rebinding, since dgLadderItemDatabind
            // renders only from SendRulesArr.
            SendRulesArr = newSendRulesArr;
            dgLadderItemDatabind();
        }
        //保存新的快递名称
        protected void btSubmit_Click(object sender, EventArgs e)
        {
            // Creates a new send mode from the form and the typed rules. Every step sits in one
            // try block, so a number that fails to parse, whether order, weight or any grid cell,
            // ends in the same message as a failed save.
            try
            {
                clsMain.stSendMode myModeInf = new clsMain.stSendMode();
                myModeInf.strSendMode = txtSendMode.Text;
                myModeInf.Explain = txtContent.InnerText;
                myModeInf.PrintFormat = txtPrintFormat.InnerText;
                // ChargeMode 2 is the value GetDataListGrid filters on, so a mode saved here
                // appears in dgList.
                myModeInf.ChargeMode = 2;
                // Convert.ToInt32 throws on an empty or non-numeric order, which sends control to
                // the catch block before anything is saved.
                myModeInf.Order = Convert.ToInt32(txtOrder.Text);
                myModeInf.IsShow = ckSelShow.Checked;

                // Rules are taken from dgLadderItem as it stands now, because SendRulesArr does
                // not survive between requests.
                DataGridInfoToStructon();
                myModeInf.SendRulesArr = SendRulesArr;
                // Depots become one string with separators before, between and after the IDs (see
                // GetPurviewString); FillEditValue reads it back with CheckPurview.
                myModeInf.strDepotID = GetPurviewString(cblDepotPurview);
                string TmpStrUserGrade = "";
                // Selected grade values are joined with a separator between them only, with none
                // at the ends, unlike the depot string; choosing grades 1 and 3 gives "1", the
                // separator, then "3", and choosing none leaves an empty string.
                for (int i = 0; i < cblUserGrade.Items.Count; i++)
                {
                    if (cblUserGrade.Items[i].Selected == true)
                    {
                        if (TmpStrUserGrade == "")
                        {
                            TmpStrUserGrade = cblUserGrade.Items[i].Value;
                        }
                        else
                        {
                            TmpStrUserGrade += STNodeLib.F("LAA=") + cblUserGrade.Items[i].Value;
                        }
                    }
                }
                myModeInf.UserGrade = TmpStrUserGrade;
                // Both weights are required to parse; an empty box throws here and the catch shows
                // the save message.
                myModeInf.MinWeight = Convert.ToSingle(txtMinWeight.Text);
                myModeInf.MaxWeight = Convert.ToSingle(txtMaxWeight.Text);

                // A positive return from SaveSendModeInf shows the same message as the catch block
                // and keeps the form; any other return removes an Application entry and redirects
                // to a fixed URL.
                if (DLLMain.SaveSendModeInf(myModeInf) > 0)
                {
                    AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA")));
                }
                else
                {
                    Application.Remove(STNodeLib.F(""));
                    this.Page.Response.Redirect(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
                }
            }
            catch
            {
                AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA")));
            }
        }
        //保存修改后的信息
        protected void btSave_Click(object sender, EventArgs e)
        {
            // Updates the mode whose key is in lbEditID. The stored record is loaded first so
            // fields the form does not cover keep their values, and only the form fields and the
            // rule list are overwritten before UpdateSendModeInf.
            try
            {
                clsMain.stSendMode myModeInf = new clsMain.stSendMode();
                clsMain.stInParamter paramter = new clsMain.stInParamter();
                paramter.intType = 0;
                // lbEditID is filled by dgList_EditCommand; when it is empty or not a number,
                // Convert.ToInt32 throws and the catch shows the update message.
                myModeInf = DLLMain.GetSendModeByID(Convert.ToInt32(lbEditID.Text));//根据快递ID获取信息
                myModeInf.strSendMode = txtSendMode.Text;
                myModeInf.Explain = txtContent.InnerText;
                myModeInf.PrintFormat = txtPrintFormat.InnerText;
                myModeInf.ChargeMode = 2;
                myModeInf.Order = Convert.ToInt32(txtOrder.Text);
                myModeInf.IsShow = ckSelShow.Checked;

                // Same grid read as in btSubmit_Click, so both handlers must change together when
                // rule fields change.
                DataGridInfoToStructon();
                myModeInf.SendRulesArr = SendRulesArr;
                myModeInf.strDepotID = GetPurviewString(cblDepotPurview);
                string TmpStrUserGrade = "";
                for (int i = 0; i < cblUserGrade.Items.Count; i++)
                {
                    if (cblUserGrade.Items[i].Selected == true)
                    {
                        if (TmpStrUserGrade == "")
                        {
                            TmpStrUserGrade = cblUserGrade.Items[i].Value;
                        }
                        else
                        {
                            TmpStrUserGrade += STNodeLib.F("LAA=") + cblUserGrade.Items[i].Value;
                        }
                    }
                }
                myModeInf.UserGrade = TmpStrUserGrade;
                myModeInf.MinWeight = Convert.ToSingle(txtMinWeight.Text);
                myModeInf.MaxWeight = Convert.ToSingle(txtMaxWeight.Text);

                // As with saving, a positive return shows the message the catch block also uses,
                // and any other return removes the cached Application entry and redirects.
                if (DLLMain.UpdateSendModeInf(myModeInf, paramter) > 0)
                {
                    AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAVQBwAGQAYQB0AGUARQByAHIAbwByAE0AcwBnAA==")));
                }
                else
                {
                    Application.Remove(STNodeLib.F(""));
                    this.Page.Response.Redirect(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
                }
            }
            catch
            {
                AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAVQBwAGQAYQB0AGUARQByAHIAbwByAE0AcwBnAA==")));
            }
        }

        //绑定列表数据，调用函数修改内容和后台代码中两者地位相等，当修改其中一个时必须修改其它地方
        protected void dgLadderItem_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Runs for each row made by dgLadderItem.DataBind. Rows other than header and footer
            // get a client attribute on the delete button, row attributes, validator messages and
            // a button caption; FindControl results are cast without checks, so the row template
            // must hold controls with these IDs.
            if ((e.Item.ItemType != ListItemType.Footer) && (e.Item.ItemType != ListItemType.Header))
            {
                ((Button)e.Item.FindControl(STNodeLib.F(""))).Attributes.Add(STNodeLib.F(""), STNodeLib.F("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABEAGUAbABlAHQAZQBJAHQAZQBtAEEAbABlAHIAdABNAHMAZwA=")) + STNodeLib.F(""));
                e.Item.Attributes.Add(STNodeLib.F("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), STNodeLib.F("") + e.Item.Style[STNodeLib.F("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + STNodeLib.F("IgA="));
                e.Item.Attributes.Add(STNodeLib.F("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), STNodeLib.F(""));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("YwBwAHYASQB0AGUAbQBTAHQAYQByAHQAVgBhAGwAdQBlAA=="))).ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("YwBwAHYASQB0AGUAbQBTAHQAYQByAHQAQwBoAGEAcgBnAGUA"))).ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("YwBwAHYASQB0AGUAbQBMAGEAZABkAGUAcgBWAGEAbAB1AGUA"))).ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("YwBwAHYASQB0AGUAbQBMAGEAZABkAGUAcgBDAGgAYQByAGcAZQA="))).ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("YwBwAHYASQB0AGUAbQBFAG4AZABWAGEAbAB1AGUA"))).ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("YwBwAHYASQB0AGUAbQBFAG4AZABDAGgAYQByAGcAZQA="))).ErrorMessage = myLanguagesDeal.GetMyString(STNodeLib.F(""));
                ((Button)e.Item.FindControl(STNodeLib.F(""))).Text = myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABEAGUAbABlAHQAZQA="));
            }
           
            // Header cell texts set in the markup act as lookup keys and are replaced by what
            // GetMyString returns for them.
            if (e.Item.ItemType == ListItemType.Header)
            {
                for (int i = 0; i < dgLadderItem.Columns.Count; i++)
                {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                int myID = Convert.ToInt32(dgLadderItem.DataKeys[e.Item.ItemIndex]);
                TextBox areaIDText = ((TextBox)e.Item.FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBBAHIAZQBhAEkARAA=")));
                string Area1 = Convert.ToString(((Label)e.Item.FindControl(STNodeLib.F("bABiAEkAdABlAG0AQQByAGUAYQBJAEQA"))).Text);
                // A rule whose AreaID equals the fixed string GetAreaTreeValue returns when the
                // first-level marker node is checked is shown with the same looked-up label that
                // getAreaList1 gives that node; any other AreaID becomes a list of area names
                // through GetAreaValue(string).
                if (Area1 == STNodeLib.F("MAAsADAALAA="))
                {
                    areaIDText.Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABBAGwAbABBAHIAZQBhAA=="));
                }
                else
                {
                    areaIDText.Text = GetAreaValue(Area1);
                }
            }
        }

        //删除梯度信息
        protected void dgLadderItem_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            // Removes one row from the typed-rule grid in memory only; the database is untouched
            // until a save button is pressed. Rules are rebuilt from every row except the clicked
            // one, with j as the write index: with three rows and row 1 deleted, rows 0 and 2 land
            // in slots 0 and 1.
            int j = 0;
            int dgLadderItemCount = dgLadderItem.Items.Count;
            // The new array is one shorter than the grid, so deleting the only row leaves an empty
            // array and an empty grid.
            SendRulesArr = new clsMain.stSendRules[dgLadderItemCount - 1];
            for (int i = 0; i < dgLadderItemCount; i++)
            {
                if (i != e.Item.ItemIndex)
                {
                    SendRulesArr[j].RulesID = Convert.ToInt32(dgLadderItem.DataKeys[i]);
                    // Values are re-read from each row's text boxes, so edits typed into the other
                    // rows are kept; a box that does not parse makes Convert.ToSingle throw.
                    SendRulesArr[j].StartValue = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBTAHQAYQByAHQAVgBhAGwAdQBlAA=="))).Text);
                    SendRulesArr[j].StartCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBTAHQAYQByAHQAQwBoAGEAcgBnAGUA"))).Text);
                    SendRulesArr[j].LadderValue = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBMAGEAZABkAGUAcgBWAGEAbAB1AGUA"))).Text);
                    SendRulesArr[j].LadderCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBMAGEAZABkAGUAcgBDAGgAYQByAGcAZQA="))).Text);
                    SendRulesArr[j].EndValue = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBFAG4AZABWAGEAbAB1AGUA"))).Text);
                    SendRulesArr[j].EndCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBFAG4AZABDAGgAYQByAGcAZQA="))).Text);
                    SendRulesArr[j].AreaID = Convert.ToString(((Label)dgLadderItem.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0AQQByAGUAYQBJAEQA"))).Text);
                    SendRulesArr[j].RulesType = Convert.ToInt32(((Label)dgLadderItem.Items[i].FindControl(STNodeLib.F(""))).Text);
                    j++;
                }
            }
            // Rebinding from the shortened array is what removes the row from view.
            dgLadderItemDatabind();
        }

        /// <summary>
        /// Rebuilds SendRulesArr from dgLadderItem2, the grid used for rules type 3. Only the key,
        /// AreaID, RulesType and LadderID are read; the start, ladder and end amounts keep the
        /// defaults of the new array, since the amounts for this type are in the ladder rows saved
        /// under each LadderID.
        /// </summary>
        private void getMathValue()
        {
            int i;
            int SendRulesTotal = dgLadderItem2.Items.Count;
            SendRulesArr = new clsMain.stSendRules[SendRulesTotal];
            for (i = 0; i < SendRulesTotal; i++)
            {                
                // DataKeys is indexed in step with Items, so the key and the controls at index i
                // belong to the same rule.
                SendRulesArr[i].RulesID = Convert.ToInt32(dgLadderItem2.DataKeys[i]);
                SendRulesArr[i].AreaID = Convert.ToString(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0AQQByAGUAYQBJAEQA"))).Text);
                SendRulesArr[i].RulesType = Convert.ToInt32(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F(""))).Text);
                SendRulesArr[i].LadderID = Convert.ToString(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0ATABhAGQAZABlAHIASQBEAA=="))).Text);
            }
        }
        // 保存新的快递名称
        protected void btSubmit2_Click(object sender, EventArgs e)
        {
            // Creates a new mode whose rules come from dgLadderItem2. It matches btSubmit_Click
            // except that getMathValue replaces DataGridInfoToStructon, so each rule reaches its
            // uploaded ladder only through LadderID.
            try
            {
                clsMain.stSendMode myModeInf = new clsMain.stSendMode();
                myModeInf.strSendMode = txtSendMode.Text;
                myModeInf.Explain = txtContent.InnerText;
                myModeInf.PrintFormat = txtPrintFormat.InnerText;
                myModeInf.ChargeMode = 2;
                myModeInf.Order = Convert.ToInt32(txtOrder.Text);
                myModeInf.IsShow = ckSelShow.Checked;

                getMathValue();
                myModeInf.SendRulesArr = SendRulesArr;
                myModeInf.strDepotID = GetPurviewString(cblDepotPurview);
                string TmpStrUserGrade = "";
                for (int i = 0; i < cblUserGrade.Items.Count; i++)
                {
                    if (cblUserGrade.Items[i].Selected == true)
                    {
                        if (TmpStrUserGrade == "")
                        {
                            TmpStrUserGrade = cblUserGrade.Items[i].Value;
                        }
                        else
                        {
                            TmpStrUserGrade += STNodeLib.F("LAA=") + cblUserGrade.Items[i].Value;
                        }
                    }
                }
                myModeInf.UserGrade = TmpStrUserGrade;
                myModeInf.MinWeight = Convert.ToSingle(txtMinWeight.Text);
                myModeInf.MaxWeight = Convert.ToSingle(txtMaxWeight.Text);

                // Same result handling as btSubmit_Click: a positive return shows the message,
                // anything else removes the Application entry and redirects.
                if (DLLMain.SaveSendModeInf(myModeInf) > 0)
                {
                    AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA")));
                }
                else
                {
                    Application.Remove(STNodeLib.F(""));
                    this.Page.Response.Redirect(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
                }
            }
            catch
            {
                AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA")));
            }
        }
        //保存修改后的信息
        protected void btSave2_Click(object sender, EventArgs e)
        {
            // Updates the mode in lbEditID with rules from dgLadderItem2; apart from calling
            // getMathValue, it follows btSave_Click step by step.
            try
            {
                clsMain.stSendMode myModeInf = new clsMain.stSendMode();
                clsMain.stInParamter paramter = new clsMain.stInParamter();
                paramter.intType = 0;
                myModeInf = DLLMain.GetSendModeByID(Convert.ToInt32(lbEditID.Text));//根据快递ID获取信息
                myModeInf.strSendMode = txtSendMode.Text;
                myModeInf.Explain = txtContent.InnerText;
                myModeInf.PrintFormat = txtPrintFormat.InnerText;
                myModeInf.ChargeMode = 2;
                myModeInf.Order = Convert.ToInt32(txtOrder.Text);
                myModeInf.IsShow = ckSelShow.Checked;

                // Ladder rows of rules removed from dgLadderItem2 were already deleted from the
                // database when the row was removed; this list holds only the rules still in the
                // grid.
                getMathValue();
                myModeInf.SendRulesArr = SendRulesArr;
                myModeInf.strDepotID = GetPurviewString(cblDepotPurview);
                string TmpStrUserGrade = "";
                for (int i = 0; i < cblUserGrade.Items.Count; i++)
                {
                    if (cblUserGrade.Items[i].Selected == true)
                    {
                        if (TmpStrUserGrade == "")
                        {
                            TmpStrUserGrade = cblUserGrade.Items[i].Value;
                        }
                        else
                        {
                            TmpStrUserGrade += STNodeLib.F("LAA=") + cblUserGrade.Items[i].Value;
                        }
                    }
                }
                myModeInf.UserGrade = TmpStrUserGrade;
                myModeInf.MinWeight = Convert.ToSingle(txtMinWeight.Text);
                myModeInf.MaxWeight = Convert.ToSingle(txtMaxWeight.Text);

                if (DLLMain.UpdateSendModeInf(myModeInf, paramter) > 0)
                {
                    AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAVQBwAGQAYQB0AGUARQByAHIAbwByAE0AcwBnAA==")));
                }
                else
                {
                    Application.Remove(STNodeLib.F(""));
                    this.Page.Response.Redirect(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));
                }
            }
            catch
            {
                AlertMessage(myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQAVQBwAGQAYQB0AGUARQByAHIAbwByAE0AcwBnAA==")));
            }
        }

        //绑定列表数据，调用函数修改内容和后台代码中两者地位相等，当修改其中一个时必须修改其它地方
        protected void dgLadderItem2_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Decorates dgLadderItem2 rows like dgLadderItem_ItemDataBound does, but sets no
            // validator messages.
            if ((e.Item.ItemType != ListItemType.Footer) && (e.Item.ItemType != ListItemType.Header))
            {
                ((Button)e.Item.FindControl(STNodeLib.F(""))).Attributes.Add(STNodeLib.F(""), STNodeLib.F("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABEAGUAbABlAHQAZQBJAHQAZQBtAEEAbABlAHIAdABNAHMAZwA=")) + STNodeLib.F(""));
                e.Item.Attributes.Add(STNodeLib.F("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), STNodeLib.F("") + e.Item.Style[STNodeLib.F("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + STNodeLib.F("IgA="));
                e.Item.Attributes.Add(STNodeLib.F("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), STNodeLib.F(""));
                ((Button)e.Item.FindControl(STNodeLib.F(""))).Text = myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABEAGUAbABlAHQAZQA="));
            }

            if (e.Item.ItemType == ListItemType.Header)
            {
                for (int i = 0; i < dgLadderItem2.Columns.Count; i++)
                {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                int myID = Convert.ToInt32(dgLadderItem2.DataKeys[e.Item.ItemIndex]);
                TextBox areaIDText = ((TextBox)e.Item.FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBBAHIAZQBhAEkARAA=")));
                string Area1 = Convert.ToString(((Label)e.Item.FindControl(STNodeLib.F("bABiAEkAdABlAG0AQQByAGUAYQBJAEQA"))).Text);
                // Same area display rule as in dgLadderItem_ItemDataBound: the fixed all-areas
                // string shows the looked-up label, any other string shows area names.
                if (Area1 == STNodeLib.F("MAAsADAALAA="))
                {
                    areaIDText.Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABBAGwAbABBAHIAZQBhAA=="));
                }
                else
                {
                    areaIDText.Text = GetAreaValue(Area1);
                }
            }
        }
        /// <summary>
        /// Unlike the typed grid, removing a row here deletes its ladder rows from the database at
        /// once, keyed by the row's LadderID, and then rebinds the remaining rules; leaving the
        /// page without saving does not bring them back.
        /// </summary>
        protected void dgLadderItem2_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            int j = 0;
            int dgLadderItemCount = dgLadderItem2.Items.Count;
            // With n rows the new array holds n - 1 rules, written in order through j.
            SendRulesArr = new clsMain.stSendRules[dgLadderItemCount - 1];
            for (int i = 0; i < dgLadderItemCount; i++)
            {
                if (i != e.Item.ItemIndex)
                {
                    SendRulesArr[j].RulesID = Convert.ToInt32(dgLadderItem2.DataKeys[i]);
                    SendRulesArr[j].AreaID = Convert.ToString(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0AQQByAGUAYQBJAEQA"))).Text);
                    SendRulesArr[j].RulesType = Convert.ToInt32(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F(""))).Text);
                    SendRulesArr[j].LadderID = Convert.ToString(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0ATABhAGQAZABlAHIASQBEAA=="))).Text);
                    j++;
                }
                else
                {
                    // The removed row's LadderID is the same string btLadderAddItem2_Click used as
                    // the key when the CSV rows were saved, so this deletes exactly that upload's
                    // rows.
                    string LadderID = Convert.ToString(((Label)dgLadderItem2.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0ATABhAGQAZABlAHIASQBEAA=="))).Text);
                    clsMain.stInParamter paramter = new clsMain.stInParamter();
                    paramter.strPar1 = LadderID;
                    DLLMain.DeleteSendLadderInf(paramter);
                }
            }
            // Rebinding from the shortened array removes the row from dgLadderItem2.
            dgLadderItemDatabind2();
        }       
        /// <summary>
        /// Adds one type-3 rule: the CSV ladder is uploaded and saved first, and only when that
        /// works is a grid row added that points at the saved ladder through LadderID.
        /// </summary>
        protected void btLadderAddItem2_Click(object sender, EventArgs e)
        {           
            int i;
            int SendRulesTotal = dgLadderItem2.Items.Count;
            // One slot longer than the grid; getMathValue below sizes SendRulesArr from the same
            // row count, so the last slot is free for the new rule.
            clsMain.stSendRules[] newSendRulesArr = new clsMain.stSendRules[SendRulesTotal + 1];

            // getMathValue resets SendRulesArr from dgLadderItem2 so the copy starts from the rows
            // currently shown.
            getMathValue();
            for (i = 0; i < SendRulesArr.Length; i++)
            {
                newSendRulesArr[i].RulesID = SendRulesArr[i].RulesID;
                newSendRulesArr[i].strID = SendRulesArr[i].strID;
                newSendRulesArr[i].LadderCharge = SendRulesArr[i].LadderCharge;
                newSendRulesArr[i].LadderValue = SendRulesArr[i].LadderValue;
                newSendRulesArr[i].StartValue = SendRulesArr[i].StartValue;
                newSendRulesArr[i].StartCharge = SendRulesArr[i].StartCharge;
                newSendRulesArr[i].EndCharge = SendRulesArr[i].EndCharge;
                newSendRulesArr[i].EndValue = SendRulesArr[i].EndValue;
                newSendRulesArr[i].AreaID = SendRulesArr[i].AreaID;
                newSendRulesArr[i].RulesType = SendRulesArr[i].RulesType;
                // LadderID is copied here, so existing rules keep their link to the ladders saved
                // for them.
                newSendRulesArr[i].LadderID = SendRulesArr[i].LadderID;
            }
            
            // The ID is built from the current time by DLLMain.FormatDateTime and used twice: as
            // the key under which excute_One_GroupData saves the CSV rows and as the new rule's
            // LadderID, which is how the rule finds its ladder.
            string NewID = DLLMain.FormatDateTime(DateTime.Now, 2);
            // On any upload, parse or save failure the method returns before the grid is touched,
            // so no rule is added without stored ladder rows; lbInfo holds whatever message the
            // failing step wrote.
            if (!excute_One_GroupData(NewID, NewID)) return;
            newSendRulesArr[SendRulesTotal].RulesType = Convert.ToInt32(this.rblRulesType.SelectedValue);
            newSendRulesArr[SendRulesTotal].LadderID = NewID;
            // The area comes from the tree nodes checked at the moment of the click.
            newSendRulesArr[SendRulesTotal].AreaID = GetAreaTreeValue();
            SendRulesArr = newSendRulesArr;
            // Rebinding renders the new rule with its LadderID in the display column.
            dgLadderItemDatabind2();
        }
        

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <returns>0成功，1文件名长度为0，2未知问题</returns>
        private int SendFile()
        {
            // Saves the uploaded file into the folder from GetPath and records the names
            // excute_One_GroupData opens next. Returns 0 on success, 1 when the name is empty or
            // lacks the required ending (with a message in lbInfo in both cases), and 2 when
            // anything throws.
            try
            {
                //1，获取文件名并判断
                pInputfilename = myfile.PostedFile.FileName.Substring(
                      myfile.PostedFile.FileName.LastIndexOf(STNodeLib.F("XAA=")) + 1);
                if (pInputfilename.Length == 0) //文件名长度为0
                {
                    this.lbInfo.Text = this.myLanguagesDeal.GetMyString(STNodeLib.F("")); //请确认文件是否存在
                    return 1;
                }
                //获取文件基础名称
                string tmpfilename = pInputfilename;
                // If the name has no suffix mark, LastIndexOf returns -1, Substring(0, -1) throws
                // ArgumentOutOfRangeException, and the catch returns 2.
                pInputfilename = pInputfilename.Substring(0, pInputfilename.LastIndexOf(STNodeLib.F("LgA=")));//文件名不包括后缀
                // The ending is tested on the full name kept in tmpfilename; EndsWith(string)
                // compares case-sensitively, so an ending in another letter case is rejected with
                // code 1.
                if (!tmpfilename.EndsWith(STNodeLib.F("YwBzAHYA")))
                {
                    this.lbInfo.Text = this.myLanguagesDeal.GetMyString(STNodeLib.F("")); //文件格式不是CSV格式
                    return 1;
                }
                // pSavePath and pSavefilename are fields rather than locals because
                // excute_One_GroupData reads them after this method returns.
                tmpfilename = GetPath();
                pSavePath = tmpfilename;
                pSavefilename = pInputfilename + STNodeLib.F("LgBjAHMAdgA=");

                //2，保存路径和文件名处理
                if (tmpfilename.EndsWith(STNodeLib.F("XAA=")))//最后一位是\符号
                {
                    // The separator is added only when GetPath's result does not already end in
                    // it, so the path never gets it twice.
                    tmpfilename = tmpfilename + pInputfilename + STNodeLib.F("LgBjAHMAdgA=");
                }
                else
                {
                    tmpfilename = tmpfilename + STNodeLib.F("XAA=") + pInputfilename + STNodeLib.F("LgBjAHMAdgA=");
                }

                //3，执行文件删除操作
                if (System.IO.File.Exists(tmpfilename) == true)
                {
                    System.IO.File.Delete(tmpfilename);
                }

                //4，保存文件
                string savepath = System.IO.Path.Combine(pSavePath, System.IO.Path.GetFileName(myfile.PostedFile.FileName));
                // The save path joins pSavePath with the client file name and passes it through
                // DSLibrary.clsMain.LocalPath before SaveAs writes it.
                myfile.PostedFile.SaveAs(DSLibrary.clsMain.LocalPath(savepath));
                return 0;
            }
            catch
            {
                // Every exception, from path handling to disk writes, is reported only as code 2,
                // and excute_One_GroupData turns it into an upload message.
                return 2;
            }
        }

        /// <summary>
        /// 获取当前运行路径,以\结尾
        /// </summary>
        /// <returns></returns>
        private string GetPath()
        {
            // Builds the upload folder as the application's physical root plus the leading part of
            // a configured app setting.
            string result = HttpContext.Current.Request.PhysicalApplicationPath;
            // Ensures the root ends in a separator so the appended part joins cleanly.
            if (result.EndsWith(STNodeLib.F("XAA=")) == false)
            {
                result += STNodeLib.F("XAA=");
            }
            //获取返回路径，实际服务器路径
            string tmpstr1 = System.Web.Configuration.WebConfigurationManager.AppSettings[STNodeLib.F("")];
            int tmpi = tmpstr1.LastIndexOf(STNodeLib.F("LwA="));
            // Falls back to the second separator when the first is absent or only at index 0,
            // since only a positive index counts as found.
            if (tmpi <= 0)
            {
                tmpi = tmpstr1.LastIndexOf(STNodeLib.F("XAA="));
            }
            if (tmpi > 0)
            {
                // Appends everything up to and including the found separator: for a setting whose
                // separator is at index 9, the first 10 characters are added; with neither found
                // past index 0, nothing is added and the root alone is returned.
                result += tmpstr1.Substring(0, tmpi + 1);
            }
            return result;
        }

        /// <summary>
        /// 删除之前上传文件
        /// </summary>
        /// <returns>0成功，1文件名长度为0，2未知问题</returns>
        private int DelFile()
        {
            // Repeats steps 1 to 3 of SendFile, name checks, path building and removal of an
            // existing file, without saving anything or writing to lbInfo. Returns 0 on success, 1
            // for an empty name or wrong ending, and 2 when anything throws; like SendFile it sets
            // the three name fields.
            try
            {
                {
                    //1，获取文件名并判断
                    pInputfilename = myfile.PostedFile.FileName.Substring(
                        myfile.PostedFile.FileName.LastIndexOf(STNodeLib.F("XAA=")) + 1);
                    if (pInputfilename.Length == 0) //文件名长度为0
                    {
                        return 1;
                    }
                    //获取文件基础名称
                    string tmpfilename = pInputfilename;
                    pInputfilename = pInputfilename.Substring(0, pInputfilename.LastIndexOf(STNodeLib.F("LgA=")));//文件名不包括后缀
                    if (!tmpfilename.EndsWith(STNodeLib.F("YwBzAHYA")))
                    {
                        return 1;
                    }
                    tmpfilename = GetPath();
                    pSavePath = tmpfilename;
                    pSavefilename = pInputfilename + STNodeLib.F("LgBjAHMAdgA=");

                    //2，保存路径和文件名处理
                    if (tmpfilename.EndsWith(STNodeLib.F("XAA=")))//最后一位是\符号
                    {
                        tmpfilename = tmpfilename + pInputfilename + STNodeLib.F("LgBjAHMAdgA=");
                    }
                    else
                    {
                        tmpfilename = tmpfilename + STNodeLib.F("XAA=") + pInputfilename + STNodeLib.F("LgBjAHMAdgA=");
                    }

                    //3，执行文件删除操作
                    if (System.IO.File.Exists(tmpfilename) == true)
                    {
                        System.IO.File.Delete(tmpfilename);
                    }
                }
            }
            catch
            {
                return 2;
            }
            return 0;
        }


        //批量添加快递调用的事件
        private bool excute_One_GroupData(string editType, string tmpName)
        {

            char delimiter = ',';
            // Code 2 gets an upload message here; code 1 already set its own message inside
            // SendFile, so it only returns false.
            int i2 = SendFile();//文件上传
            if (i2 == 2)
            {
                lbInfo.Text = myLanguagesDeal.GetMyString(STNodeLib.F("QgBhAHQAYwBoAE0AYQBuAGEAZwBlAFQAZQB4AHQAVQBwAGwAbwBhAGQARQByAHIAbwByAA=="));
                return false;
            }
            if (i2 == 1)
            {
                return false;
            }

            // Opens the path SendFile recorded, with the system default encoding and a comma
            // delimiter.
            DSLibrary.CsvStreamReader streamReader = new DSLibrary.CsvStreamReader(pSavePath + pSavefilename, Encoding.Default, delimiter);
            // A file with one row or fewer holds no data rows, because the loop below skips row 1;
            // the page then shows a message and stops.
            if (streamReader.RowCount <= 1)
            {
                this.lbInfo.Text = this.myLanguagesDeal.GetMyString(STNodeLib.F("")); //文件格式不是CSV格式
                return false;

            }
            // One item per data row: RowCount minus the skipped first row.
            int tmpCnt = streamReader.RowCount - 1;

            if (tmpCnt == 0)
            {
                return false;
            }
            clsMain.stCarriageLadderItem[] Item = new clsMain.stCarriageLadderItem[tmpCnt];
            // Reads rows 2 through RowCount and columns 1 to 3 of each, so row 1 is never stored:
            // with RowCount 4, rows 2, 3 and 4 fill Item[0], Item[1] and Item[2]. A cell that is
            // not a number makes Convert.ToSingle throw, and nothing in this method catches it.
            for (int i = 2; i <= tmpCnt + 1; i++)
            {
                Item[i - 2].MinValue = Convert.ToSingle(streamReader[i, 1].ToString());
                Item[i - 2].MaxValue = Convert.ToSingle(streamReader[i, 2].ToString());
                Item[i - 2].LadderCharge = Convert.ToSingle(streamReader[i, 3].ToString());
            }
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            paramter.strPar1 = tmpName;
            // Success is a return of 0 from SaveSendLadderInf; the items are saved under the
            // strPar1 value, which the caller reuses as the rule's LadderID.
            i2 = DLLMain.SaveSendLadderInf(Item, paramter); return i2 == 0;
        }   

        /// <summary>
        /// 设置Datagrid梯度绑定
        /// </summary>
        private void dgLadderItemDatabind()
        {
            // Renders SendRulesArr into a new table and binds it to dgLadderItem; a null array
            // binds an empty grid. Rows are filled by column position, so the Add calls and
            // indexes 0 to 10 must stay aligned.
            DataTable myDtIphisPhrase = new DataTable();
            //在表结构中创建字段
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(System.Int32));	//    1ID
            myDtIphisPhrase.Columns.Add(STNodeLib.F("cwB0AHIASQBEAA=="), typeof(string));     //快递表ID
            myDtIphisPhrase.Columns.Add(STNodeLib.F("TABhAGQAZABlAHIAQwBoAGEAcgBnAGUA"), typeof(string));        //梯度价格
            myDtIphisPhrase.Columns.Add(STNodeLib.F("UwB0AGEAcgB0AEMAaABhAHIAZwBlAA=="), typeof(string));         //起步价格
            myDtIphisPhrase.Columns.Add(STNodeLib.F("RQBuAGQAQwBoAGEAcgBnAGUA"), typeof(string));       //续价
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(float));		//梯度金额
            myDtIphisPhrase.Columns.Add(STNodeLib.F("UwB0AGEAcgB0AFYAYQBsAHUAZQA="), typeof(float));        //起步金额
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(float));        //续金额
            myDtIphisPhrase.Columns.Add(STNodeLib.F("QQByAGUAYQBJAEQA"), typeof(string));		//梯度范围	
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(int));       //范围类型
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(string));     //范围类型文本
            DataRow myDataRow;
            if (SendRulesArr != null)
            {
                for (int i = 0; i < SendRulesArr.Length; i++)
                {
                    myDataRow = myDtIphisPhrase.NewRow();
                    myDataRow[0] = SendRulesArr[i].RulesID;
                    myDataRow[1] = SendRulesArr[i].strID;
                    // Charges go in as strings formatted with a fixed pattern, while the value
                    // columns keep the raw floats.
                    myDataRow[2] = SendRulesArr[i].LadderCharge.ToString(STNodeLib.F("MAAuADAAMAA="));
                    myDataRow[3] = SendRulesArr[i].StartCharge.ToString(STNodeLib.F("MAAuADAAMAA="));
                    myDataRow[4] = SendRulesArr[i].EndCharge.ToString(STNodeLib.F("MAAuADAAMAA="));
                    myDataRow[5] = SendRulesArr[i].LadderValue;
                    myDataRow[6] = SendRulesArr[i].StartValue;
                    myDataRow[7] = SendRulesArr[i].EndValue;
                    // AreaID keeps the raw ID string; readable area names are filled in per row by
                    // dgLadderItem_ItemDataBound.
                    myDataRow[8] = SendRulesArr[i].AreaID;
                    myDataRow[9] = SendRulesArr[i].RulesType;
                    // Type text uses the same key prefix as setLanguage's radio captions, so a
                    // rule of type 1 shows the caption of the radio item with Value 1.
                    myDataRow[10] = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABSAHUAbABlAHMAVAB5AHAAZQA=") + SendRulesArr[i].RulesType.ToString());
                    myDtIphisPhrase.Rows.Add(myDataRow);
                }
            }
            dgLadderItem.DataSource = myDtIphisPhrase;
            // DataBind raises dgLadderItem_ItemDataBound for every row.
            dgLadderItem.DataBind();
        }


        /// <summary>
        /// DataGrid转换为结构体
        /// </summary>
        private void DataGridInfoToStructon()
        {
            // Rebuilds SendRulesArr from dgLadderItem, one rule per row: the key from DataKeys,
            // amounts from the row text boxes, area and type from labels. Text that does not parse
            // throws, so the save handlers wrap this call in try while btLadderAddItem_Click and
            // rblRulesType_SelectedIndexChanged let the exception escape. strID and LadderID are
            // not read and keep their defaults.
            int i;
            int SendRulesTotal = dgLadderItem.Items.Count;
            SendRulesArr = new clsMain.stSendRules[SendRulesTotal];
            for (i = 0; i < SendRulesTotal; i++)
            {
                SendRulesArr[i].RulesID = Convert.ToInt32(dgLadderItem.DataKeys[i]);

                SendRulesArr[i].LadderCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBMAGEAZABkAGUAcgBDAGgAYQByAGcAZQA="))).Text);
                SendRulesArr[i].StartValue = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBTAHQAYQByAHQAVgBhAGwAdQBlAA=="))).Text);
                SendRulesArr[i].StartCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBTAHQAYQByAHQAQwBoAGEAcgBnAGUA"))).Text);
                SendRulesArr[i].LadderValue = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBMAGEAZABkAGUAcgBWAGEAbAB1AGUA"))).Text);
                SendRulesArr[i].LadderCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBMAGEAZABkAGUAcgBDAGgAYQByAGcAZQA="))).Text);
                SendRulesArr[i].EndValue = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBFAG4AZABWAGEAbAB1AGUA"))).Text);
                SendRulesArr[i].EndCharge = Convert.ToSingle(((TextBox)dgLadderItem.Items[i].FindControl(STNodeLib.F("dAB4AHQASQB0AGUAbQBFAG4AZABDAGgAYQByAGcAZQA="))).Text);
                SendRulesArr[i].AreaID = Convert.ToString(((Label)dgLadderItem.Items[i].FindControl(STNodeLib.F("bABiAEkAdABlAG0AQQByAGUAYQBJAEQA"))).Text);
                SendRulesArr[i].RulesType = Convert.ToInt32(((Label)dgLadderItem.Items[i].FindControl(STNodeLib.F(""))).Text);
            }
        }

        /// <summary>
        /// 获取所选区域列表字符串
        /// </summary>
        /// <param name="LtbObj"></param>
        /// <returns></returns>
        private string GetAreaValue(ListBox LtbObj)
        {
            // Joins the values of the selected list items with a separator and wraps a non-empty
            // result in a fixed prefix and suffix; with nothing selected the result is empty and
            // unwrapped.
            int i;
            string TmpStr = "";
            ListItem TmpLItem = new ListItem();
            for (i = 0; i < LtbObj.Items.Count; i++)
            {
                if (LtbObj.Items[i].Selected == true)
                {
                    TmpLItem = LtbObj.Items[i];
                    // A selected item holding the fixed marker value replaces everything collected
                    // so far and stops the loop, so earlier picks are dropped and the wrapped
                    // result holds the marker alone.
                    if (TmpLItem.Value == STNodeLib.F("MAA="))
                    {
                        TmpStr = STNodeLib.F("MAA=");
                        break;
                    }
                    if (TmpStr == "")
                        TmpStr = TmpLItem.Value;
                    else
                        TmpStr += STNodeLib.F("LAA=") + TmpLItem.Value;
                }
            }
            if (TmpStr != "")
                TmpStr = STNodeLib.F("MAAsAA==") + TmpStr + STNodeLib.F("LAA=");
            return TmpStr;
        }

        /// <summary>
        /// 获取所选树型菜单区域列表字符串
        /// </summary>
        /// <returns></returns>
        private string GetAreaTreeValue()
        {
            // Collects checked tree nodes into one string in three passes, first-level nodes,
            // their children, then grandchildren, so values are grouped by depth rather than tree
            // order. Checked root 3, child 12 and grandchild 40 give 3, 12, 40 joined by the
            // separator and wrapped in the prefix and suffix. Nodes below the third level are not
            // visited.
            int i, j, k;
            string TmpStr = "";
            int mMaxNum = tvArea.Nodes.Count;

            //遍历第一级目录，查找无限制情况
            for (i = 0; i < mMaxNum; i++)
            {
                if (tvArea.Nodes[i].Checked == true)
                {
                    string myItem = tvArea.Nodes[i].Value;
                    // A checked first-level node holding the marker value, which getAreaList1
                    // gives the first node, overrides every other pick.
                    if (myItem == STNodeLib.F("MAA="))
                    {
                        TmpStr = STNodeLib.F("MAA=");
                        break;
                    }

                    if (TmpStr == "")
                    {
                        TmpStr = myItem;
                    }
                    else
                    {
                        TmpStr += STNodeLib.F("LAA=") + myItem;
                    }
                }
            }

            // That case returns a fixed string at once; the item-bound handlers compare AreaID
            // against this same string to show the all-areas label.
            if (TmpStr == STNodeLib.F("MAA="))
            {
                return STNodeLib.F("MAAsADAALAA=");
            }

            for (i = 0; i < mMaxNum; i++)
            {
                // Second pass: checked children of every first-level node, appended after all
                // first-level values.
                for (j = 0; j < tvArea.Nodes[i].ChildNodes.Count; j++)
                {
                    TreeNode tmpNode = tvArea.Nodes[i].ChildNodes[j];
                    if (tmpNode.Checked == true)
                    {
                        string myItem = tmpNode.Value;
                        if (TmpStr == "")
                        {
                            TmpStr = myItem;
                        }
                        else
                        {
                            TmpStr += STNodeLib.F("LAA=") + myItem;
                        }
                    }
                }
            }

            for (i = 0; i < mMaxNum; i++)
            {
                for (j = 0; j < tvArea.Nodes[i].ChildNodes.Count; j++)
                {
                    TreeNode tmpNode = tvArea.Nodes[i].ChildNodes[j];
                    // Third pass: checked grandchildren, appended last.
                    for (k = 0; k < tmpNode.ChildNodes.Count; k++)
                    {
                        TreeNode treeNode = tmpNode.ChildNodes[k];
                        if (treeNode.Checked == true)
                        {
                            string myItem = treeNode.Value;
                            if (TmpStr == "")
                            {
                                TmpStr = myItem;
                            }
                            else
                            {
                                TmpStr += STNodeLib.F("LAA=") + myItem;
                            }
                        }
                    }
                }
            }

            // Nothing checked returns an empty string rather than the wrapped form.
            if (TmpStr != "")
            {
                TmpStr = STNodeLib.F("MAAsAA==") + TmpStr + STNodeLib.F("LAA=");
            }
            return TmpStr;
        }

        /// <summary>
        /// 获取所选列表字符串
        /// </summary>
        /// <param name="LtbObj"></param>
        /// <returns></returns>
        private string GetAreaValue_text(ListBox LtbObj)
        {
            // Display-text counterpart of GetAreaValue(ListBox): joins the texts of the selected
            // items with a separator, without wrapping, and returns only the looked-up label when
            // the marker item is selected.
            int i;
            string TmpStr = "";
            ListItem TmpLItem = new ListItem();
            for (i = 0; i < LtbObj.Items.Count; i++)
            {
                if (LtbObj.Items[i].Selected == true)
                {
                    TmpLItem = LtbObj.Items[i];
                    if (TmpLItem.Value == STNodeLib.F("MAA="))
                    {
                        TmpStr = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABBAGwAbABBAHIAZQBhAA=="));
                        break;
                    }
                    if (TmpStr == "")
                        TmpStr = TmpLItem.Text;
                    else
                        TmpStr += STNodeLib.F("LAA=") + TmpLItem.Text;
                }
            }
            return TmpStr;
        }


        /// <summary>
        /// 初始化区域列表
        /// </summary>
        private void getAreaList()
        {
            //数据表定义
            DataRow myDataRow;
            clsMain.stParamterArea[] myAreaDtlInf;
            //查询条件
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            //获取省级信息
            if (Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                // The area array is cached in Application state under one key that every area
                // method here shares; the first caller loads it with intType 1 and later callers
                // reuse it for all users.
                paramter.intType = 1;
                myAreaDtlInf = DLLMain.getAllParameter_AreaInf(paramter);
                Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = myAreaDtlInf;
            }
            else
            {
                myAreaDtlInf = (clsMain.stParamterArea[])Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }

            // Fills DtaArea with a marker row and each first-level area, each followed at once by
            // its descendants through GetChildsArea, then binds it to ltbAreaID.
            DtaArea.Columns.Add(STNodeLib.F("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            DtaArea.Columns.Add(STNodeLib.F("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));

            myDataRow = DtaArea.NewRow();
            myDataRow[0] = 0;
            myDataRow[1] = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABBAGwAbABBAHIAZQBhAA=="));
            DtaArea.Rows.Add(myDataRow);
            if (myAreaDtlInf != null)
            {
                for (int i = 0; i < myAreaDtlInf.Length; i++)
                {
                    // Entries whose AreaLevel is 4 characters long form the first level; their
                    // level count is 4 / 4 = 1, so the indent loop adds nothing.
                    if (myAreaDtlInf[i].AreaLevel.Length == 4)
                    {
                        myDataRow = DtaArea.NewRow();
                        string levelDes = "";//层级符

                        myDataRow[0] = myAreaDtlInf[i].AreaID;

                        int iMaxLevel = myAreaDtlInf[i].AreaLevel.Length / 4;
                        for (int ii = 1; ii < iMaxLevel; ii++)
                        {
                            levelDes += myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABIAG8AcgBpAHoAbwBuAHQAYQBsAFMAdAByAA=="));
                        }
                        myDataRow[1] = levelDes + myAreaDtlInf[i].AreaName;
                        DtaArea.Rows.Add(myDataRow);
                        // Recursing right after the parent row keeps each subtree directly under
                        // its parent in the list.
                        GetChildsArea(myAreaDtlInf[i]);
                    }
                }
            }
            // Binding errors are swallowed, leaving the list box empty or partly filled without
            // any message.
            try
            {
                ltbAreaID.DataSource = DtaArea.DefaultView;
                ltbAreaID.DataTextField = STNodeLib.F("RABhAHQAYQBUAGUAeAB0AA==");
                ltbAreaID.DataValueField = STNodeLib.F("RABhAHQAYQBWAGEAbAB1AGUA");
                ltbAreaID.DataBind();
            }
            catch
            {
            }
    
        }

        /// <summary>
        /// 初始化区域树型菜单
        /// </summary>
        private void getAreaList1()
        {
            //数据表定义
            clsMain.stParamterArea[] myAreaDtlInf;
            //查询条件
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            //获取省级信息
            if (Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                paramter.intType = 1;
                myAreaDtlInf = DLLMain.getAllParameter_AreaInf(paramter);
                Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = myAreaDtlInf;
            }
            else
            {
                myAreaDtlInf = (clsMain.stParamterArea[])Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }

            // Clearing first lets btAddNew_Click call this again without duplicating nodes; the
            // tree then gets a marker node followed by each first-level area.
            tvArea.Nodes.Clear();
            TreeNode tmpTreeNode = new TreeNode();
            tmpTreeNode.Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABBAGwAbABBAHIAZQBhAA=="));
            // This marker value is the one GetAreaTreeValue checks on first-level nodes.
            tmpTreeNode.Value = STNodeLib.F("MAA=");
            tmpTreeNode.ShowCheckBox = true;
            // PopulateOnDemand makes the TreeView raise TreeNodePopulate when a node is first
            // expanded, so children are loaded lazily by tvArea_TreeNodePopulate.
            tmpTreeNode.PopulateOnDemand = true;
            tvArea.Nodes.Add(tmpTreeNode);
            if (myAreaDtlInf != null)
            {
                for (int i = 0; i < myAreaDtlInf.Length; i++)
                {
                    if (myAreaDtlInf[i].AreaLevel.Length == 4)
                    {
                        tmpTreeNode = new TreeNode();
                        tmpTreeNode.Text = myAreaDtlInf[i].AreaName;
                        tmpTreeNode.Value = myAreaDtlInf[i].AreaID.ToString();
                        tmpTreeNode.ShowCheckBox = true;
                        tmpTreeNode.PopulateOnDemand = true;
                        tvArea.Nodes.Add(tmpTreeNode);
                    }
                }
            }
        }

        /// <summary>
        /// 获取区域中文描述
        /// </summary>
        /// <returns></returns>
        private string GetAreaValue(int mID)
        { 
            // Finds the rule in SendRulesArr whose RulesID equals mID and returns the names of the
            // cached areas that CheckSplitStringArray finds in that rule's AreaID, joined by a
            // separator. With no matching rule the key string stays empty; SendRulesArr must not
            // be null, since its Length is read.
            DataTable myTableArea = new DataTable();
            DataRow myDataRow;
            string areaName = "";
            string TmpKeyID = "";

            //数据表定义
            clsMain.stParamterArea[] myAreaDtlInf;
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            //获取省级信息
            if (Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                paramter.intType = 1;
                myAreaDtlInf = DLLMain.getAllParameter_AreaInf(paramter);
                Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = myAreaDtlInf;
            }
            else
            {
                myAreaDtlInf = (clsMain.stParamterArea[])Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }

            myTableArea.Columns.Add(STNodeLib.F("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            myTableArea.Columns.Add(STNodeLib.F("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            //查询条件
            for (int i = 0; i < SendRulesArr.Length; i++)
            { 
                // Only the first rule with a matching RulesID is used; the loop stops there.
                if(SendRulesArr[i].RulesID==mID)
                {
                    TmpKeyID = SendRulesArr[i].AreaID;
                    break;
                }
            }
            myDataRow = myTableArea.NewRow();
            myDataRow[0] = 0;
            myDataRow[1] = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABBAGwAbABBAHIAZQBhAA=="));
            myTableArea.Rows.Add(myDataRow);

            if (myAreaDtlInf != null)
            {
                for (int i = 0; i < myAreaDtlInf.Length; i++)
                {
                    // Names come out in cache order, not in the order of IDs inside the rule's
                    // AreaID.
                    if (DLLMain.CheckSplitStringArray(TmpKeyID, myAreaDtlInf[i].AreaID.ToString()) == true)
                    {
                        if (areaName == "")
                            areaName = myAreaDtlInf[i].AreaName;
                        else
                            areaName += STNodeLib.F("LAA=") + myAreaDtlInf[i].AreaName;
                    }
                }
            }
            return areaName;
        }

        /// <summary>
        /// 获取区域名称
        /// </summary>
        /// <param name="TmpKeyID">区域ID串</param>
        private string GetAreaValue(string TmpKeyID)
        {
            // Walks the cached area array in stored order and collects the name of each area whose
            // ID CheckSplitStringArray finds in TmpKeyID, so names follow cache order rather than
            // the order of the IDs.
            string areaName = "";

            //数据表定义
            clsMain.stParamterArea[] myAreaDtlInf;
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            //获取省级信息
            if (Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                paramter.intType = 1;
                myAreaDtlInf = DLLMain.getAllParameter_AreaInf(paramter);
                Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = myAreaDtlInf;
            }
            else
            {
                myAreaDtlInf = (clsMain.stParamterArea[])Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }

            if (myAreaDtlInf != null)
            {
                for (int i = 0; i < myAreaDtlInf.Length; i++)
                {
                    if (DLLMain.CheckSplitStringArray(TmpKeyID, myAreaDtlInf[i].AreaID.ToString()) == true)
                    {
                        if (areaName == "")
                            areaName = myAreaDtlInf[i].AreaName;
                        else
                            areaName += STNodeLib.F("LAA=") + myAreaDtlInf[i].AreaName;
                    }
                }
            }
            // Empty when the cache is null or no area matches.
            return areaName;
        }

        /// <summary>
        /// 显示操作信息
        /// </summary>
        /// <param name="myMessageStr"></param>
        private void AlertMessage(string myMessageStr)
        {
            // All save and update results go to lbInfo, the same label SendFile and
            // excute_One_GroupData write to, so a later message replaces an earlier one.
            lbInfo.Text = myMessageStr;
        }
        
        /// <summary>
        /// 读取编辑信息
        /// </summary>
        /// <param name="ParameterID"></param>
        private void FillEditValue(int ParameterID)
        {
            // Loads one mode by ID into the edit form. The rules-type radio item is chosen from
            // the first rule before setThisPage runs, because setThisPage reads that selection to
            // pick which grid and buttons to show.
            int i;
            //查询条件
            clsMain.stSendMode TmpInf = DLLMain.GetSendModeByID(ParameterID);
            // Text fields are overwritten from the stored record, so anything typed before the
            // edit click is lost.
            txtSendMode.Text = TmpInf.strSendMode;
            txtContent.InnerText = TmpInf.Explain;
            txtPrintFormat.InnerText = TmpInf.PrintFormat;
            txtOrder.Text = TmpInf.Order.ToString();
            ckSelShow.Checked = TmpInf.IsShow;

            // Each depot checkbox is set exactly when CheckPurview matches its value in the stored
            // depot string, so selections from an earlier edit are overwritten.
            for (i = 0; i < cblDepotPurview.Items.Count; i++)
            {
                if (DLLMain.CheckPurview(TmpInf.strDepotID, cblDepotPurview.Items[i].Value.ToString()) == true)
                {
                    cblDepotPurview.Items[i].Selected = true;
                }
                else
                {
                    cblDepotPurview.Items[i].Selected = false;
                }
            }
            //会员级别
            cblUserGrade.ClearSelection();
            for (i = 0; i < cblUserGrade.Items.Count; i++)
            {
                if (DLLMain.CheckPurview(TmpInf.UserGrade, cblUserGrade.Items[i].Value.ToString()))
                {
                    cblUserGrade.Items[i].Selected = true;
                }
            }

            // With no rules the radio list keeps its current selection, so setThisPage follows
            // whatever type was chosen before.
            if (TmpInf.SendRulesArr.Length != 0)
            {
                this.rblRulesType.ClearSelection();
                for (i = 0; i < this.rblRulesType.Items.Count; i++)
                {
                    if (TmpInf.SendRulesArr[0].RulesType.ToString() == this.rblRulesType.Items[i].Value.ToString())
                    {
                        this.rblRulesType.Items[i].Selected = true;
                        break;
                    }
                }
            }
            txtMaxWeight.Text = TmpInf.MaxWeight.ToString();
            txtMinWeight.Text = TmpInf.MinWeight.ToString();
            
            // The loaded rules become the working array that setThisPage binds into the chosen
            // grid.
            SendRulesArr = TmpInf.SendRulesArr;
            setThisPage();
        }

        /// <summary>
        /// 获取子类
        /// </summary>
        /// <param name="Area_parameter">区域参数</param>
        private void GetChildsArea(clsMain.stParamterArea Area_parameter)
        {
            // Appends the descendants of one area to DtaArea depth-first: each child row is added,
            // then, when ChildSum is positive, its own children right after it, so the list reads
            // as an indented outline.
            int i;
            string MyStr1 = "";
            DataRow myDataRow;
            //数据表定义
            //查询条件
            clsMain.stInParamter paramter1 = new clsMain.stInParamter();

            //获取省级信息
            clsMain.stParamterArea[] myAreaDtlInf;
            if (Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                paramter1.intType = 1;
                myAreaDtlInf = DLLMain.getAllParameter_AreaInf(paramter1);
                Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = myAreaDtlInf;
            }
            else
            {
                myAreaDtlInf = (clsMain.stParamterArea[])Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            // FilterParamterAreaInf selects from the cached array with intType 1 and the parent's
            // AreaID in strPar1.
            paramter1.intType = 1;
            paramter1.strPar1 = Area_parameter.AreaID.ToString();
            clsMain.stParamterArea[] SubAreaDtlInf = DLLMain.FilterParamterAreaInf(paramter1, myAreaDtlInf);
            if (SubAreaDtlInf == null)
            {
                return;
            }
            for (i = 0; i < SubAreaDtlInf.Length; i++)
            {
                myDataRow = DtaArea.NewRow();
                MyStr1 = "";
                myDataRow[0] = SubAreaDtlInf[i].AreaID;
                // An AreaLevel of 12 characters gives 12 / 4 = 3, and the loop from 1 to 2 adds
                // two copies of the looked-up indent string.
                int iMaxLevel = SubAreaDtlInf[i].AreaLevel.Length / 4;
                for (int ii = 1; ii < iMaxLevel; ii++)
                {
                    MyStr1 += myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABIAG8AcgBpAHoAbwBuAHQAYQBsAFMAdAByAA=="));
                }
                myDataRow[1] = MyStr1 + SubAreaDtlInf[i].AreaName;
                DtaArea.Rows.Add(myDataRow);
                // Recursion stops at areas whose ChildSum is zero or less.
                if (SubAreaDtlInf[i].ChildSum > 0)
                {
                    GetChildsArea(SubAreaDtlInf[i]);
                }
            }
        }
        //树型菜单加载
        protected void tvArea_TreeNodePopulate(object sender, TreeNodeEventArgs e)
        { 
            // Fills an expanded tree node with its children from the cached area array, filtered
            // by the node's value in strPar1 with intType 1; a null filter result leaves the node
            // without children.
            string SelectedNodeValue = e.Node.Value;
            //数据表定义
            //查询条件
            clsMain.stInParamter paramter1 = new clsMain.stInParamter();

            //获取省级信息
            clsMain.stParamterArea[] myAreaDtlInf1;
            if (Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                paramter1.intType = 1;
                myAreaDtlInf1 = DLLMain.getAllParameter_AreaInf(paramter1);
                Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = myAreaDtlInf1;
            }
            else
            {
                myAreaDtlInf1 = (clsMain.stParamterArea[])Application[STNodeLib.F("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            //查询条件
            paramter1.intType = 1;
            paramter1.strPar1 = SelectedNodeValue;
            clsMain.stParamterArea[] SubAreaDtlInf = DLLMain.FilterParamterAreaInf(paramter1,myAreaDtlInf1);
            if (SubAreaDtlInf == null)
            {
                return;
            }
            for (int i = 0; i < SubAreaDtlInf.Length; i++)
            {
                TreeNode tNode = new TreeNode(SubAreaDtlInf[i].AreaName, SubAreaDtlInf[i].AreaID.ToString());
                // New nodes also get PopulateOnDemand, so expansion can continue downward one
                // level at a time.
                tNode.PopulateOnDemand = true;
                tNode.ShowCheckBox = true;
                e.Node.ChildNodes.Add(tNode);
            }
        }

        /// <summary>
        /// 初始化权限列表
        /// </summary>
        private void setPurviewList()
        {
            // Binds cblDepotPurview to a marker row (value 0 with looked-up text) followed by each
            // depot shown as its number and name; the depot array is cached in Application state
            // on first use.
            clsMain.stDepotInf[] myAdminInf;
            clsMain.stInParamter paramter = new clsMain.stInParamter();

            //权限列表
            DataTable DtaPurview = new DataTable();
            DataRow myDataRow;

            if (Application[STNodeLib.F("")] != null)
            {
                myAdminInf = (clsMain.stDepotInf[])Application[STNodeLib.F("")];
            }
            else
            {
                paramter.intType = 0;
                myAdminInf = DLLMain.getAllDepotInf(paramter);
                Application[STNodeLib.F("")] = myAdminInf;
            }

            DtaPurview.Columns.Add(STNodeLib.F("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            DtaPurview.Columns.Add(STNodeLib.F("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            // When the depot array is null the method returns before adding rows or binding, so
            // the checkbox list stays empty.
            if (myAdminInf == null)
            {
                return;
            }

            myDataRow = DtaPurview.NewRow();
            myDataRow[0] = 0;
            myDataRow[1] = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            DtaPurview.Rows.Add(myDataRow);
            for (int i = 0; i < myAdminInf.Length; i++)
            {
                myDataRow = DtaPurview.NewRow();
                myDataRow[0] = myAdminInf[i].DepotID;
                // Depot number and name are joined by a fixed string for display; the value is the
                // DepotID that GetPurviewString later collects.
                myDataRow[1] = myAdminInf[i].DepotNumber + STNodeLib.F("IAA=") + myAdminInf[i].DepotName;
                DtaPurview.Rows.Add(myDataRow);
            }

            cblDepotPurview.DataTextField = STNodeLib.F("RABhAHQAYQBUAGUAeAB0AA==");
            cblDepotPurview.DataValueField = STNodeLib.F("RABhAHQAYQBWAGEAbAB1AGUA");
            cblDepotPurview.DataSource = DtaPurview.DefaultView;
            cblDepotPurview.DataBind();
        }

        /// <summary>
        /// 获取权限列表字符串
        /// </summary>
        /// <param name="chkObj"></param>
        /// <returns></returns>
        private string GetPurviewString(CheckBoxList chkObj)
        {
            // Joins the values of the checked items with a separator and also puts one before the
            // first and after the last, so choosing 2 and 5 gives separator, 2, separator, 5,
            // separator; none checked gives an empty string.
            int i;
            string TmpStr = "";
            ListItem TmpLItem = new ListItem();
            for (i = 0; i < chkObj.Items.Count; i++)
            {
                if (chkObj.Items[i].Selected == true)
                {
                    TmpLItem = chkObj.Items[i];
                    if (TmpStr == "")
                        TmpStr = TmpLItem.Value;
                    else
                        TmpStr += STNodeLib.F("LAA=") + TmpLItem.Value;
                }
            }
            if (TmpStr != "")
                TmpStr = STNodeLib.F("LAA=") + TmpStr + STNodeLib.F("LAA=");
            return TmpStr;
        }

        /// <summary>
        /// 获取仓库名称
        /// </summary>
        /// <param name="Depot"></param>
        /// <returns></returns>
        private string GetDepotName(string Depot)
        {
            //数据表定义
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            // Returns the names of the cached depots that CheckPurview matches in the Depot
            // string, joined by a fixed string in cache order; it shares the depot cache with
            // setPurviewList and loads it with intType 0 when absent.
            clsMain.stDepotInf[] myAdminInf;
            
            string TmpStr = "";
            

            if (Application[STNodeLib.F("")] != null)
            {
                myAdminInf = (clsMain.stDepotInf[])Application[STNodeLib.F("")];
            }
            else
            {
                paramter.intType = 0;
                myAdminInf = DLLMain.getAllDepotInf(paramter);
                Application[STNodeLib.F("")] = myAdminInf;
            }
            if (myAdminInf == null)
            {
                // An empty string when the cache is null; also empty when no depot matches.
                return TmpStr;
            }
            for (int i = 0; i < myAdminInf.Length; i++)
            {
                if (DLLMain.CheckPurview(Depot, myAdminInf[i].DepotID.ToString()) == true)
                {
                    if (TmpStr == "")
                        TmpStr = myAdminInf[i].DepotName;
                    else
                        TmpStr += STNodeLib.F("IAA=") + myAdminInf[i].DepotName;
                }
            }
            return TmpStr;
        }

        /// <summary>
        /// Decorates each non-header, non-footer row of the mode list: the delete button gets a
        /// client attribute whose value embeds a looked-up message, and the buttons and the
        /// validator get looked-up captions. Controls are cast straight from FindControl, so the
        /// row template must contain them.
        /// </summary>
        protected void dgList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if ((e.Item.ItemType != ListItemType.Footer) && (e.Item.ItemType != ListItemType.Header))
            {
                ((Button)e.Item.FindControl(STNodeLib.F("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(STNodeLib.F(""), STNodeLib.F("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQARABlAGwAZQB0AGUAUwB1AHIAZQBBAGwAZQByAHQATQBzAGcA")) + STNodeLib.F(""));
                e.Item.Attributes.Add(STNodeLib.F("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), STNodeLib.F("") + e.Item.Style[STNodeLib.F("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + STNodeLib.F("IgA="));
                e.Item.Attributes.Add(STNodeLib.F("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), STNodeLib.F(""));
                ((Button)e.Item.FindControl(STNodeLib.F(""))).Text = myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABVAHAAZABhAHQAZQA="));
                ((Button)e.Item.FindControl(STNodeLib.F("YgB0AEUAZABpAHQA"))).Text = myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABFAGQAaQB0AA=="));
                ((Button)e.Item.FindControl(STNodeLib.F("YgB0AEQAZQBsAGUAdABlAA=="))).Text = myLanguagesDeal.GetMyString(STNodeLib.F("VABlAHgAdABEAGUAbABlAHQAZQA="));
                ((CompareValidator)e.Item.FindControl(STNodeLib.F("QwBvAG0AcABhAHIAZQBWAGEAbABpAGQAYQB0AG8AcgAxAA=="))).Text = myLanguagesDeal.GetMyString(STNodeLib.F(""));
            }
            // Header texts serve as keys for GetMyString, as in the ladder grids.
            if (e.Item.ItemType == ListItemType.Header)
            {
                for (int i = 0; i < dgList.Columns.Count; i++)
                {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
        }
        /// <summary>
        /// Opens a mode for editing: its key goes to lbEditID for btSave_Click and btSave2_Click,
        /// and lbMessage gets the edit caption that setThisPage compares against to choose the save
        /// buttons.
        /// </summary>
        protected void dgList_EditCommand(object source, DataGridCommandEventArgs e)
        {
            // The direct int cast needs the boxed key to be an Int32.
            int myID = (int)dgList.DataKeys[e.Item.ItemIndex];
            lbEditID.Text = myID.ToString();
            lbMessage.Text = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQARQBkAGkAdAA="));
            Pan1.Visible = false;
            Pan2.Visible = true;
            // FillEditValue calls setThisPage, and the two lines after it run later, so their
            // btSubmit and btSave settings win over what setThisPage chose for those two buttons.
            FillEditValue(myID);            
            btSubmit.Visible = false;
            btSave.Visible = true;
        }
        /// <summary>
        /// Deletes the mode by key, removes an Application entry and redirects to a fixed URL;
        /// Response.Redirect ends this response.
        /// </summary>
        protected void dgList_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            int myID = (int)dgList.DataKeys[e.Item.ItemIndex];
            DLLMain.DeleteSendModeInf(myID);
            Application.Remove(STNodeLib.F(""));
            this.Page.Response.Redirect(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));//刷新页面           
        }

        //更新显示状态和排序号
        protected void dgList_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            // Saves only the show flag and order typed into a list row: the stored mode is loaded,
            // those two fields are replaced, and the rest, including its rules, is written back as
            // loaded. A non-numeric order makes Convert.ToInt32 throw before anything is saved.
            int myID = (int)dgList.DataKeys[e.Item.ItemIndex];
            bool isShow = ((CheckBox)e.Item.FindControl(STNodeLib.F(""))).Checked;
            int myOrder = Convert.ToInt32(((TextBox)e.Item.FindControl(STNodeLib.F("dAB4AHQATgBPAHIAZABlAHIA"))).Text);
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            paramter.intType = 0;
            clsMain.stSendMode myModeInf = DLLMain.GetSendModeByID(myID);//根据快递ID获取信息
            myModeInf.IsShow = isShow;
            myModeInf.Order = myOrder;
            DLLMain.UpdateSendModeInf(myModeInf, paramter);
            // The cached Application entry is removed before the redirect, as in the other
            // handlers that change a mode.
            Application.Remove(STNodeLib.F(""));
            this.Page.Response.Redirect(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMATQBhAG4AYQBnAGUALgBhAHMAcAB4AA=="));//刷新页面
        }
        
        
        // 获取梯度信息
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void dgLadderItemDatabind2()
        {
            // Renders SendRulesArr into dgLadderItem2; a null array binds an empty grid.
            DataTable myDtIphisPhrase = new DataTable();

            #region
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(System.Int32));	//    1ID
            myDtIphisPhrase.Columns.Add(STNodeLib.F("cwB0AHIASQBEAA=="), typeof(string));		//快递表ID
            myDtIphisPhrase.Columns.Add(STNodeLib.F("TABhAGQAZABlAHIAQwBoAGEAcgBnAGUA"), typeof(string));        //梯度价格
            myDtIphisPhrase.Columns.Add(STNodeLib.F("UwB0AGEAcgB0AEMAaABhAHIAZwBlAA=="), typeof(string));				//起步价格
            myDtIphisPhrase.Columns.Add(STNodeLib.F("RQBuAGQAQwBoAGEAcgBnAGUA"), typeof(string));        //续价
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(float));				//梯度金额
            myDtIphisPhrase.Columns.Add(STNodeLib.F("UwB0AGEAcgB0AFYAYQBsAHUAZQA="), typeof(float));			             //起步金额
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(float));			            //续金额
            myDtIphisPhrase.Columns.Add(STNodeLib.F("QQByAGUAYQBJAEQA"), typeof(string));			//梯度范围
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(int));			            //范围类型
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(string));			             //类型文本
            myDtIphisPhrase.Columns.Add(STNodeLib.F("TABhAGQAZABlAHIASQBEAA=="), typeof(string));			//梯度ID
            myDtIphisPhrase.Columns.Add(STNodeLib.F(""), typeof(string));
            #endregion

            if (SendRulesArr != null)
            {
                DataRow myDataRow;
                for (int i = 0; i < SendRulesArr.Length; i++)
                {
                    myDataRow = myDtIphisPhrase.NewRow();
                    // Only the key, strID, AreaID, type, type text and LadderID columns are
                    // filled, plus a display string; the amount columns stay DBNull.
                    myDataRow[0] = SendRulesArr[i].RulesID;
                    myDataRow[1] = SendRulesArr[i].strID;
                    myDataRow[8] = SendRulesArr[i].AreaID;
                    myDataRow[9] = SendRulesArr[i].RulesType;
                    myDataRow[10] = myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABSAHUAbABlAHMAVAB5AHAAZQA=") + SendRulesArr[i].RulesType.ToString());
                    myDataRow[11] = SendRulesArr[i].LadderID;
                    //设置查看
                    myDataRow[12] = STNodeLib.F("PABzAHAAYQBuACAATABBAE4ARwBVAEEARwBFAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AYwBsAGkAYwBrAD0AIgBwAG8AcABVAHAAVwBpAG4AKAAnAFYAaQBlAHcAUwBlAG4AZABSAHUAbABlAHMATABhAGQAZABlAHIALgBhAHMAcAB4AD8ASQBEAD0A") + SendRulesArr[i].LadderID + STNodeLib.F("JwAsACcAVgBpAGUAdwBVAHMAZQByAEQAZQB0AGEAaQBsACcALAAxADAAMAAsADEAMAAwACwAOAAwADAALAA2ADAAMAApACIAIABzAHQAeQBsAGUAPQAiAEMAVQBSAFMATwBSADoAcABvAGkAbgB0AGUAcgAiACAAIAAgAG8AbgBtAG8AdQBzAGUAbwB2AGUAcgA9ACIAdABoAGkAcwAuAHMAdAB5AGwAZQAuAGMAbwBsAG8AcgA9ACcAIwBGAEYANgA2ADAAMAAnACIAIABvAG4AbQBvAHUAcwBlAG8AdQB0AD0AIgB0AGgAaQBzAC4AcwB0AHkAbABlAC4AYwBvAGwAbwByAD0AJwAjADMAMwAzADMAMwAzACcAIgA+AA==") + myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABSAHUAbABlAHMAVABlAHgAdABWAGkAZQB3AEwAYQBkAGQAZQByAA==")) + STNodeLib.F("PAAvAGEAPgA=");

                    myDtIphisPhrase.Rows.Add(myDataRow);
                }
            }

            // DataBind raises dgLadderItem2_ItemDataBound for every row.
            dgLadderItem2.DataSource = myDtIphisPhrase;
            dgLadderItem2.DataBind();
        }

        /// <summary>
        /// 初始化客户等级
        /// </summary>
        private void GetUserGradeList()
        {
            // Binds cblUserGrade to all grades (intType 0), GradeName as text and GradeID as
            // value; a null result leaves the list unbound. These values are what the save
            // handlers join into UserGrade and what FillEditValue matches with CheckPurview.
            clsMain.stInParamter paramter = new clsMain.stInParamter();
            paramter.intType = 0; ;
            clsMain.stUserGrade[] myDepotInf = DLLMain.getAllGradeInf(paramter);
            if (myDepotInf == null)
            {
                return;
            }

            DataTable DtaGrade = new DataTable();
            DtaGrade.Columns.Add(STNodeLib.F("RwByAGEAZABlAEkARAA="), typeof(int));
            DtaGrade.Columns.Add(STNodeLib.F("RwByAGEAZABlAE4AYQBtAGUA"), typeof(string));
            DataRow dr;

            for (int i = 0; i < myDepotInf.Length; i++)
            {
                dr = DtaGrade.NewRow();
                dr[0] = myDepotInf[i].GradeID;
                dr[1] = myDepotInf[i].GradeName;
                DtaGrade.Rows.Add(dr);
            }
            DataView dv = new DataView(DtaGrade);

            if (dv != null)
            {
                cblUserGrade.DataSource = dv;
                cblUserGrade.DataTextField = STNodeLib.F("RwByAGEAZABlAE4AYQBtAGUA");
                cblUserGrade.DataValueField = STNodeLib.F("RwByAGEAZABlAEkARAA=");
                cblUserGrade.DataBind();
            }
        }  

        /// <summary>
        /// Rules are read from the grid that belongs to the newly chosen type: choosing 3 reads
        /// dgLadderItem2, any other value reads dgLadderItem. setThisPage then binds that grid and
        /// swaps panels and buttons, so moving between two non-3 values keeps the typed rows.
        /// </summary>
        protected void rblRulesType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.rblRulesType.SelectedValue) == 3) getMathValue(); else DataGridInfoToStructon();//保留已添加的规则
            setThisPage();
        }
        /// <summary>
        /// Chooses the layout from the selected rules type and whether lbMessage holds the edit
        /// caption. It needs a selected radio item, since Convert.ToInt32 of an empty SelectedValue
        /// throws.
        /// </summary>
        private void setThisPage()
        {
            int RulesType = Convert.ToInt32(this.rblRulesType.SelectedValue);
            if (RulesType == 3)
            {
                // Type 3 sets all four save buttons, leaving exactly one visible: btSave2 in edit
                // mode, btSubmit2 otherwise.
                dgLadderItemDatabind2();
                this.PanRulesType1.Visible = false;
                this.PanRulesType2.Visible = true;
                this.PanRulesTypeList1.Visible = false;
                this.PanRulesTypeList2.Visible = true;

                this.btLadderAddItem.Visible = false;
                this.btLadderAddItem2.Visible = true;

                // Edit mode is detected by comparing caption text, so dgList_EditCommand and this
                // check must use the same lookup key.
                if (this.lbMessage.Text == myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQARQBkAGkAdAA=")))//编辑快递表
                {
                    this.btSave2.Visible = true;
                    this.btSave.Visible = false;
                    this.btSubmit2.Visible = false;
                    this.btSubmit.Visible = false;
                }
                else
                {
                    this.btSave2.Visible = false;
                    this.btSave.Visible = false;
                    this.btSubmit2.Visible = true;
                    this.btSubmit.Visible = false;
                }
            }
            else
            {
                // Other types bind dgLadderItem and set only the pair for the current mode,
                // btSave2/btSave in edit mode and btSubmit2/btSubmit otherwise; the other pair
                // keeps whatever visibility it had.
                dgLadderItemDatabind();
                this.PanRulesType1.Visible = true;
                this.PanRulesType2.Visible = false;
                this.PanRulesTypeList1.Visible = true;
                this.PanRulesTypeList2.Visible = false;

                this.btLadderAddItem.Visible = true;
                this.btLadderAddItem2.Visible = false;

                if (this.lbMessage.Text == myLanguagesDeal.GetMyString(STNodeLib.F("UwBlAG4AZABNAG8AZABlAFQAZQB4AHQARQBkAGkAdAA=")))//编辑快递表
                {
                    this.btSave2.Visible = false;
                    this.btSave.Visible = true;
                }
                else
                {
                    this.btSubmit2.Visible = false;
                    this.btSubmit.Visible = true;
                }
            }          
        }
    }
}
