/*
 * Runs a three-panel page for editing an order the signed-in user already owns, with ShowPanel
 * switching between the panels. Page_Load restores the site configuration from Application state,
 * and the user and the order under edit from session. It copies posted send, pay and packaging
 * selections into hidden labels, and on first load it binds the send modes, pay modes, packaging
 * list, item grid and recipient fields. AddProduct, the grid's delete handler and
 * ReadShoppingItems change the item list, and each writes mOrderForm back to the same session
 * entry. SaveOrderForm reprices the items for the user, adds freight, tax, packaging and payment
 * charges, subtracts voucher and recommender discounts, stores the order through mMain and then
 * redirects or shows the result panel. Lookup tables such as send modes, pay modes, grades, areas
 * and currencies are cached in Application state when first needed.
 */
namespace BririRa.TP1
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using DSLibrary;
    using DSStructon;

    /// <summary>
    /// Most state here lives outside the instance: mOrderForm and mUserInf are read again from
    /// session on every request. Every handler that changes the item list writes mOrderForm back to
    /// session, so a new handler that edits items must do the same or its change is lost on the
    /// next postback.
    /// </summary>
    public class ManualOrderFormEdit : UserControl
    {
        protected Label lbOFStateLimit;
        /// <summary>
        /// Holds the selected send mode ID. Page_Load copies it from the posted form, and
        /// SaveInceptInf and SaveOrderForm parse it with Convert.ToInt32, so it must hold an
        /// integer by the time the order is saved.
        /// </summary>
        protected Label lbSendModeHide;
        /// <summary>
        /// Holds the chosen packaging ID. SaveOrderForm treats empty text as no packaging and adds
        /// a price only when the parsed ID is above zero.
        /// </summary>
        protected Label lbPackIDHide;
        /// <summary>
        /// Holds the selected pay mode ID. It is filled and parsed the same way as lbSendModeHide,
        /// and SaveOrderForm uses it to look up the pay mode and its charge.
        /// </summary>
        protected Label lbPayModeHide;
        /// <summary>
        /// Comma-separated list of the product IDs that may be added. GetNextProductID hands them
        /// out in list order, and UpdateAddButtons hides the add buttons once the item count equals
        /// the list length.
        /// </summary>
        protected Label lbProductID;
        /// <summary>
        /// When not empty, SaveOrderForm redirects here after a successful save, before any payment
        /// redirect can happen.
        /// </summary>
        protected Label lbGotoUrl;
        protected Panel Pan1;
        protected TextBox txtProductName;
        protected RequiredFieldValidator rfvProductName;
        protected TextBox txtOtherRemark1;
        protected TextBox txtOtherRemark2;
        protected TextBox txtOtherRemark3;
        protected TextBox txtAmount;
        protected RequiredFieldValidator rfvAmount;
        protected CompareValidator cpvAmount;
        protected TextBox txtPrice;
        protected Label lbAttribute01;
        protected TextBox txtAttribute01;
        protected Label lbAttribute02;
        protected TextBox txtAttribute02;
        protected Label lbAttribute03;
        protected TextBox txtAttribute03;
        protected Label lbAttribute04;
        protected TextBox txtAttribute04;
        protected Label lbAttribute05;
        protected TextBox txtAttribute05;
        protected ImageButton ibtAdd;
        protected Button btAdd;
        protected DataGrid dgShopping;
        protected ImageButton ibtSure1;
        protected Button btSure1;
        protected Panel Pan2;
        protected CheckBox ckbPeople;
        protected DropDownList drlSelInpectInf;
        protected CheckBox ckIsSaveIncept;
        protected TextBox txtTrueName;
        protected RequiredFieldValidator Requiredfieldvalidator1;
        protected TextBox txtTrueName2;
        protected RadioButtonList rblSex;
        protected TextBox txtAddress;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected TextBox txtEmail;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtPostCode;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected TextBox txtCity;
        protected TextBox txtAreaOne;
        protected TextBox txtTEL;
        protected RequiredFieldValidator RequiredFieldValidator7;
        protected TextBox txtHandset;
        protected Panel PanSendArea;
        protected DropDownList drlSendArea;
        protected DataGrid dgSendMode;
        protected DataGrid dgPayMode;
        protected Label lbSelPackTitle;
        protected Panel PanPack;
        protected DataList dlPackInf;
        protected TextBox txtRemark;
        protected Panel Pan3;
        protected ImageButton ibtPre2;
        protected Button btPre2;
        protected ImageButton ibtSure2;
        protected Button btSure2;
        protected CheckBox chkInvoice;
        protected Label lbResult;
        protected Label lbResultOFID;
        protected Label lbResultPayMode;
        protected Label lbResultPayExplain;
        protected Label lbResultOFTime;
        /// <summary>
        /// Every lookup and update goes through this object. Page_Load sets its Connection before
        /// any other call uses it.
        /// </summary>
        private DSLibrary.clsMain mMain = new DSLibrary.clsMain();
        /// <summary>
        /// The order being edited. Page_Load restores it from the edit session entry, LoadOrderForm
        /// replaces it on first load, and AddProduct, the delete handler and ReadShoppingItems
        /// write it back to that entry after each change.
        /// </summary>
        private DSStructon.clsMain.stOrderForm mOrderForm;
        /// <summary>
        /// Supplies localized text through GetMyString for price labels, the delete button caption
        /// and the result messages.
        /// </summary>
        protected LanguagesManage myLanguagesDeal;
        /// <summary>
        /// The signed-in user from session. It supplies the preferred send and pay modes, grade,
        /// VIP flag, voucher, fund and recommender used in pricing. SaveInceptInf writes the
        /// recipient fields back into it.
        /// </summary>
        private DSStructon.clsMain.stUserInf mUserInf;
        protected HtmlForm Form1;
        /// <summary>
        /// Site settings cached in Application state. Its PostageMode, point, tax, verify and
        /// currency fields steer the price texts and the save path.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        /// <summary>
        /// The order exactly as SaveOrderForm built it, set just before the store call whether or
        /// not that call succeeds.
        /// </summary>
        protected DSStructon.clsMain.stOrderForm mResultOrderForm;

        public ManualOrderFormEdit()
        {
        }
        
        /// <summary>
        /// Runs on every request, so the session reads and the copying of posted selections also
        /// happen on postbacks. The binding at the end runs only on the first load and leaves later
        /// requests to view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // mMain needs its Connection before getConfigInf or any other data call below.
            this.mMain.Connection = this.Application[StringDecoder.Decode("ag8AbaJqbehy")].ToString();
                // The configuration is fetched again when the cache entry is empty, or when the
                // cached copy has no template URL. An incomplete entry is therefore replaced on
                // the next request.
                if (this.Application[StringDecoder.Decode("ag8AbaJqbehy")] == null)
                {
                    // A fresh configuration is cached at once, so later controls on the same
                    // application reuse it.
                    this.mConfigInf = this.mMain.getConfigInf();
                    this.Application[StringDecoder.Decode("ag8AbaJqbehy")] = this.mConfigInf;
                }
                else
                {
                    this.mConfigInf = (DSStructon.clsMain.stConfigInf)this.Application[StringDecoder.Decode("ag8AbaJqbehy")];
                    if ((this.mConfigInf.strTemplateUrl == null) || (this.mConfigInf.strTemplateUrl.Length == 0))
                    {
                        this.mConfigInf = this.mMain.getConfigInf();
                        this.Application[StringDecoder.Decode("ag8AbaJqbehy")] = this.mConfigInf;
                    }
                    else
                    {
                        this.mConfigInf = (DSStructon.clsMain.stConfigInf)this.Application[StringDecoder.Decode("ag8AbaJqbehy")];
                    }
                }
            // With no signed-in user, Redirect sends the browser to a fixed page with the current
            // raw URL appended. Redirect ends the response, so nothing below runs.
            if (this.Session[StringDecoder.Decode("gEIt0gRs5Jvxk")] == null)
            {
                this.Page.Response.Redirect(StringDecoder.Decode("TABvAGcAaQBuAC4AYQBzAHAAeAA/AEcAbwBVAHIAbAA9AA==") + this.GetCurrentUrl());
            }
            if (this.Session[StringDecoder.Decode("gEIt0gRs5Jvxk")] != null)
            {
                // Everything after this point, including the preselection of send and pay modes
                // and the owner check in LoadOrderForm, relies on mUserInf.
                this.mUserInf = (DSStructon.clsMain.stUserInf)this.Session[StringDecoder.Decode("gEIt0gRs5Jvxk")];
            }
            // Between postbacks, the order under edit survives only in this session entry. Without
            // it, mOrderForm keeps its default value until LoadOrderForm runs.
            if (this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AXwBFAGQAaQB0AA==")] != null)
            {
                this.mOrderForm = (DSStructon.clsMain.stOrderForm)this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AXwBFAGQAaQB0AA==")];
            }
                // Each posted selection is copied only when present and not empty. A missing field
                // makes ToString throw on null, and the empty catch leaves the label with its
                // previous text from view state.
                try
                {
                    if (this.Page.Request.Form[StringDecoder.Decode("cgBiAFMAZQBuAGQATQBvAGQAZQA=")].ToString() != "")
                    {
                        this.lbSendModeHide.Text = this.Page.Request.Form[StringDecoder.Decode("cgBiAFMAZQBuAGQATQBvAGQAZQA=")].ToString();
                    }
                }
                catch
                {
                }
            try
            {
                // The pay mode selection is copied into lbPayModeHide in the same way.
                if (this.Page.Request.Form[StringDecoder.Decode("cgBiAFAAYQB5AE0AbwBkAGUA")].ToString() != "")
                {
                    this.lbPayModeHide.Text = this.Page.Request.Form[StringDecoder.Decode("cgBiAFAAYQB5AE0AbwBkAGUA")].ToString();
                }
            }
            catch
            {
            }
            try
            {
                // The packaging selection is copied into lbPackIDHide in the same way.
                if (this.Page.Request.Form[StringDecoder.Decode("agBhAHYAYQBzAGMAcgBpAHAAdAA6AGQAbwBQAG8AcwB0AEIAYQBjAGsAKABcACcAcgBiAFAAYQBjAGsASQBEAFwAJwAsAFwAJwAAehV")].ToString() != "")
                {
                    this.lbPackIDHide.Text = this.Page.Request.Form[StringDecoder.Decode("agBhAHYAYQBzAGMAcgBpAHAAdAA6AGQAbwBQAG8AcwB0AEIAYQBjAGsAKABcACcAcgBiAFAAYQBjAGsASQBEAFwAJwAsAFwAJwAAehV")].ToString();
                }
            }
            catch
            {
            }
            // First load only: load the order named in the request, then bind every list from it.
            if (!this.Page.IsPostBack)
            {
                try
                {
                    // A missing request parameter throws inside the try, and the catch lets
                    // binding go on with whatever order the session held. An empty parameter
                    // instead returns at once, and nothing is bound.
                    if (this.Page.Request[StringDecoder.Decode("TwBGAEkARAA=")].ToString() != "")
                    {
                        this.LoadOrderForm(this.Page.Request[StringDecoder.Decode("TwBGAEkARAA=")].ToString());
                        // An order already marked confirmed (OFSSure 1, which SaveOrderForm sets
                        // when OFVerifyType is 0) cannot be edited here. Response.End raises
                        // ThreadAbortException, which the runtime raises again past the empty
                        // catch, so the response still stops.
                        if (this.mOrderForm.OFSSure == 1)
                        {
                            this.Response.End();
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch
                {
                }
                // The send mode price texts are computed from mOrderForm's items, so the order
                // must already be loaded before this call.
                this.InitSendArea();
                this.BindPayMode();
                this.dlPackInf.DataSource = this.mMain.getAllPackInf(new DSStructon.clsMain.stInParamter { intType = 1 });//可选的包装
                this.dlPackInf.DataBind();
                // BindShopping and ShowInceptInf both read mOrderForm, so they must follow
                // LoadOrderForm.
                this.BindShopping();
                this.ShowInceptInf();
            }
            
        }

        protected override void OnInit(EventArgs e)
        {
            // The grid handlers are attached before base.OnInit, so the edit, delete and
            // item-bound events of dgShopping reach this control.
            this.InitializeComponent();
            base.OnInit(e);
        }
        
        private void InitializeComponent()
        {
            this.dgShopping.EditCommand += new DataGridCommandEventHandler(this.dgShopping_EditCommand);
            this.dgShopping.DeleteCommand += new DataGridCommandEventHandler(this.dgShopping_DeleteCommand);
            this.dgShopping.ItemDataBound += new DataGridItemEventHandler(this.dgShopping_ItemDataBound);
        }
        
        /// <summary>
        /// Both add buttons run the same sequence: add one item, rebind the grid from mOrderForm,
        /// then recheck whether any listed product ID is still unused.
        /// </summary>
        protected void ibtAdd_Click(object sender, ImageClickEventArgs e)
        {
                this.AddProduct();
                this.BindShopping();
                this.UpdateAddButtons();
        }

        /// <summary>
        /// Same steps as ibtAdd_Click, for the plain button.
        /// </summary>
        protected void btAdd_Click(object sender, EventArgs e)
        {
                this.AddProduct();
                this.BindShopping();
                this.UpdateAddButtons();
        }

        protected void drlSendArea_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void drlSelInpectInf_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void dgShopping_EditCommand(object e, DataGridCommandEventArgs o)
        {
        }

        /// <summary>
        /// Runs for each row bound into the item grid.
        /// </summary>
        private void dgShopping_ItemDataBound(object e, DataGridItemEventArgs o)
        {
            // Header and footer rows are skipped because only item rows are searched for the
            // delete button. That button gets a client-side attribute built from fixed text around
            // a localized prompt, and a localized caption.
            if ((o.Item.ItemType != ListItemType.Footer) && (o.Item.ItemType != ListItemType.Header))
            {
                ((Button) o.Item.FindControl(StringDecoder.Decode("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(StringDecoder.Decode("IABoAHIAZQBmAA=="), StringDecoder.Decode("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("TQBzAGcAUwB1AHIAZQBEAGUAbABlAHQAZQBQAHIAbwBkAHUAYwB0AA==")) + StringDecoder.Decode("JwApAA=="));
                ((Button) o.Item.FindControl(StringDecoder.Decode("YgB0AEQAZQBsAGUAdABlAA=="))).Text = this.myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABEAGUAbABlAHQAZQA="));
            }
        }

        /// <summary>
        /// Builds one item from the entry fields and appends it to mOrderForm's items. The product
        /// ID comes from the next unused entry in lbProductID, not from user input.
        /// </summary>
        private void AddProduct()
        {
            DSStructon.clsMain.stProductInf oItem;
            oItem = new DSStructon.clsMain.stProductInf();
            // The ID is taken before any field is read, so an exhausted list stops the whole
            // method early.
            oItem.ProductID = this.GetNextProductID();
            // Zero means the list is empty or every listed ID is already in the order, so nothing
            // is added.
            if (oItem.ProductID == 0)
            {
                return;//商品ID都已用完(或没有设置),不能再加
            }
            // Free-text fields pass through CharacterReplace_Hacker before they are stored, as the
            // attributes and remarks below do.
            oItem.ProductName = this.mMain.CharacterReplace_Hacker(this.txtProductName.Text);
            try
            {
                oItem.flPrice = Convert.ToSingle(this.txtPrice.Text);
            }
            catch
            {
                // An unparsable price becomes 0 rather than stopping the add.
                oItem.flPrice = 0f;
            }
            // Five slots, one per attribute field. Empty fields leave null in their slot, and
            // getAttSpeciality later turns the array into the item's speciality text.
            string[] strArray;
            strArray = new string[5];
            try
            {
                // A non-empty value is stored as its label caption, a fixed separator and the
                // cleaned value. For example, caption Colour with value Red fills slot 0 with
                // Colour, the separator and Red.
                if (this.txtAttribute01.Text.Trim() != "")
                {
                    strArray[0] = this.lbAttribute01.Text + StringDecoder.Decode("OgA=") + this.mMain.CharacterReplace_Hacker(this.txtAttribute01.Text.Trim());
                }
            }
            catch
            {
            }
            try
            {
                if (this.txtAttribute02.Text.Trim() != "")
                {
                    strArray[1] = this.lbAttribute02.Text + StringDecoder.Decode("OgA=") + this.mMain.CharacterReplace_Hacker(this.txtAttribute02.Text.Trim());
                }
            }
            catch
            {
            }
            try
            {
                if (this.txtAttribute03.Text.Trim() != "")
                {
                    strArray[2] = this.lbAttribute03.Text + StringDecoder.Decode("OgA=") + this.mMain.CharacterReplace_Hacker(this.txtAttribute03.Text.Trim());
                }
            }
            catch
            {
            }
            try
            {
                if (this.txtAttribute04.Text.Trim() != "")
                {
                    strArray[3] = this.lbAttribute04.Text + StringDecoder.Decode("OgA=") + this.mMain.CharacterReplace_Hacker(this.txtAttribute04.Text.Trim());
                }
            }
            catch
            {
            }
            try
            {
                if (this.txtAttribute05.Text.Trim() != "")
                {
                    strArray[4] = this.lbAttribute05.Text + StringDecoder.Decode("OgA=") + this.mMain.CharacterReplace_Hacker(this.txtAttribute05.Text.Trim());
                }
            }
            catch
            {
            }
            try
            {
                // An amount that does not parse falls back to 1. Zero and negative values are kept
                // as typed.
                oItem.intAmount = Convert.ToInt32(this.txtAmount.Text);
            }
            catch
            {
                oItem.intAmount = 1;
            }
            try
            {
                oItem.OtherRemark1 = this.mMain.CharacterReplace_Hacker(this.txtOtherRemark1.Text);
            }
            catch
            {
            }
            try
            {
                oItem.OtherRemark2 = this.mMain.CharacterReplace_Hacker(this.txtOtherRemark2.Text);
                
            }
            catch
            {
            }
            try
            {
                oItem.OtherRemark3 = this.mMain.CharacterReplace_Hacker(this.txtOtherRemark3.Text);
            }
            catch
            {
            }
            // With a session user, the item goes into the edited order below. Without one, it is
            // added to a separate session cart and the browser is redirected, which ends the
            // response before the order is touched.
            if (this.Session[StringDecoder.Decode("gEIt0gRs5Jvxk")] != null)
            {
                this.mUserInf = (DSStructon.clsMain.stUserInf)this.Session[StringDecoder.Decode("gEIt0gRs5Jvxk")];
            }
            else
            {
                oItem.intBuyType = 0;
                oItem.strSpeciality = this.mMain.getAttSpeciality(strArray);
                DSStructon.clsMain.stProductInf[] oProductArr;
                // A missing cart entry is passed to AddShoppingInf as null, as the starting list.
                if (this.Session[StringDecoder.Decode("VABlAG0AcABCAHUAeQBJAG4AZgA=")] == null)
                {
                    oProductArr = null;
                }
                else
                {
                    oProductArr = (DSStructon.clsMain.stProductInf[])this.Session[StringDecoder.Decode("VABlAG0AcABCAHUAeQBJAG4AZgA=")];
                }
                oProductArr = this.mMain.AddShoppingInf(oProductArr, oItem);
                this.Session[StringDecoder.Decode("VABlAG0AcABCAHUAeQBJAG4AZgA=")] = oProductArr;
                // Redirect carries the current raw URL, as Page_Load does for a missing user.
                this.Page.Response.Redirect(StringDecoder.Decode("TABvAGcAaQBuAC4AYQBzAHAAeAA/AEcAbwBVAHIAbAA9AA==") + this.GetCurrentUrl());
            }
            oItem.intAmount = oItem.intAmount;
            // Buy type 0 is the value SaveOrderForm reprices by user grade, VIP status and
            // discount.
            oItem.intBuyType = 0;
            oItem.strSpeciality = this.mMain.getAttSpeciality(strArray);
            // AddShoppingInf returns the new list. It is stored on mOrderForm and then in session,
            // so the next postback sees the added item.
            this.mOrderForm.ItemArr = this.mMain.AddShoppingInf(this.mOrderForm.ItemArr, oItem);
            this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AXwBFAGQAaQB0AA==")] = this.mOrderForm;
        }

        private string GetCurrentUrl()
        {
            // RawUrl keeps both path and query string, so the order ID parameter survives the
            // redirect round trip.
            string str = HttpContext.Current.Request.RawUrl;
            return str;
        }

        /// <summary>
        /// Rebuilds the grid's table from mOrderForm's items on every call. Column order matters
        /// because the rows below are filled by position.
        /// </summary>
        private void BindShopping()
        {
            DataTable table1 = new DataTable();
            table1.Columns.Add(StringDecoder.Decode("UAByAG8AZAB1AGMAdABOAGEAbQBlAA=="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("QQBtAG8AdQBuAHQA"), typeof(int));
            table1.Columns.Add(StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA"), typeof(int));
            table1.Columns.Add(StringDecoder.Decode("UAByAG8AZAB1AGMAdABLAGUAeQA="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("UwBwAGUAYwBpAGEAbABpAHQAeQA="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("UABSAG8ARAA="), typeof(int));
            table1.Columns.Add(StringDecoder.Decode("YgBBAHAAcAByAGkAYQBsAFQAeQBwAGUA"), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("cgBCAAUAbgBhAG0AZQA="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("RgBMAE8AQQBUAGkAZAA="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("UAByAG8AZAB1AGMAdABOAGEAbQBlADEA"), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("SQB0AGUAbQBJAEQA"), typeof(int));
            DataRow row;
            // With no items, the new row is never added, so the grid binds to an empty table.
            if (this.mOrderForm.ItemArr == null)
            {
                row = table1.NewRow();
                row[0] = "";
            }
            else
            {
                int index = 0;
                while (index < this.mOrderForm.ItemArr.Length)
                {
                    row = table1.NewRow();
                    row[0] = this.mOrderForm.ItemArr[index].ProductName;
                    // A non-empty speciality is appended to the shown name between two fixed
                    // strings. Column 10 keeps the bare name.
                    if (this.mOrderForm.ItemArr[index].strSpeciality != "")
                    {

                        row[0] += StringDecoder.Decode("KAA=") + this.mOrderForm.ItemArr[index].strSpeciality + StringDecoder.Decode("KQA=");
                    }
                    row[1] = this.mOrderForm.ItemArr[index].intAmount;
                    row[2] = this.mOrderForm.ItemArr[index].ProductID;
                    // The key column joins buy type and product ID as text; for example, buy type
                    // 0 and product 57 give "057". dgShopping_DeleteCommand splits this back as
                    // first character and remainder, which assumes a one-digit buy type.
                    row[3] = this.mOrderForm.ItemArr[index].intBuyType.ToString() + this.mOrderForm.ItemArr[index].ProductID.ToString();
                    row[4] = this.mOrderForm.ItemArr[index].ProductNumber;
                    row[5] = this.mOrderForm.ItemArr[index].strSpeciality;
                    // One-based line number for display.
                    row[6] = checked(index+1);
                    row[7] = this.mOrderForm.ItemArr[index].OtherRemark1;
                    row[8] = this.mOrderForm.ItemArr[index].OtherRemark2;
                    row[9] = this.mOrderForm.ItemArr[index].OtherRemark3;
                    row[10] = this.mOrderForm.ItemArr[index].ProductName;
                    // intTemp1 carries the item's stored ID. ReadShoppingItems fills intTemp1 from
                    // a row text box, and the delete handler reads that same text box to decide
                    // whether to delete a stored line.
                    row[11] = this.mOrderForm.ItemArr[index].intTemp1;
                    table1.Rows.Add(row);
                    index = checked(index+1);
                }
            }
            this.dgShopping.DataSource = table1;
            this.dgShopping.DataBind();
        }
        /// <summary>
        /// An area drop-down without items means delivery is not split by area, so every send mode
        /// is listed and the area panel is hidden. Otherwise only the modes of the selected area
        /// are listed.
        /// </summary>
        private void InitSendArea()
        {
            if (this.drlSendArea.Items.Count == 0)
            {
                this.BindSendMode();
                this.PanSendArea.Visible = false;
            }
            else
            {
                this.BindSendModeByArea();
                this.PanSendArea.Visible = true;
            }
        }
        /// <summary>
        /// Lists every send mode with a price text, then writes a radio-button label in each grid
        /// row, with the user's stored mode as the preferred choice.
        /// </summary>
        private void BindSendMode()
        {
            DataTable table1 = new DataTable();
            DSStructon.clsMain.stSendMode[] oSendArr;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            // Send modes are fetched with intType 1 and cached in Application state.
            // GetFloatPriceSum and SaveOrderForm read the same entry.
            if (this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")] == null)
            {
                oPar.intType = 1;
                oSendArr = this.mMain.getSendModeInf(oPar);
                this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")] = oSendArr;
            }
            else
            {
                oSendArr = (DSStructon.clsMain.stSendMode[])this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")];
            }
            // With no send modes, the page writes a localized message and ends. This also
            // guarantees that the do-while loops below see at least one entry.
            if ((oSendArr == null) || (oSendArr.Length == 0))
            {
                this.Page.Response.Write(StringDecoder.Decode("") + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("QgBhAGwAYQBuAGMAZQBUAGUAeAB0AFMAZQB0AFMAZQBuAGQAbQBvAGQAZQBBAGwAZQByAHQATQBzAGcA")) + StringDecoder.Decode("PAAvAHAAPgA="));
                this.Page.Response.End();
            }
            if (oSendArr != null)
            {
                table1.Columns.Add(StringDecoder.Decode("UwBlAG4AZABJAEQA"), typeof(int));
                table1.Columns.Add(StringDecoder.Decode("UwBlAG4AZABNAG8AZABlAA=="), typeof(string));
                table1.Columns.Add(StringDecoder.Decode("UABhAHkAcwBlAG4AZABwAGwAdQBzAA=="), typeof(string));
                table1.Columns.Add(StringDecoder.Decode("UwBlAG4AZABFAHgAcABsAGEAaQBuAA=="), typeof(string));
                table1.Columns.Add(StringDecoder.Decode("QgBhAHMAZQBQAHIAaQBjAGUA"), typeof(float));
                table1.Columns.Add(StringDecoder.Decode("RgBsAG8AYQB0AFAAcgBpAGMAZQA="), typeof(float));
                int index = 0;
                do
                {
                    DataRow row;
                    row = table1.NewRow();
                    // Float price of this mode over all order items. It is shown beside the base
                    // price and stored in column 5.
                    float num2 = this.GetFloatPriceSum(oSendArr[index].intSendID);
                    row[0] = oSendArr[index].intSendID;
                    row[1] = oSendArr[index].strSendMode;
                    // PostageMode 0 shows a computed price: ChargeMode 0 shows the formatted base
                    // price and float price joined by a fixed plus text, and other charge modes
                    // show the ladder result of GetSendModePrice. Any other PostageMode shows a
                    // localized text instead of a number.
                    if (this.mConfigInf.PostageMode == 0)
                    {
                        if (oSendArr[index].ChargeMode == 0)
                        {
                            row[2] = this.myLanguagesDeal.GetMyString("") + this.FormatPrice(oSendArr[index].flBasePrice) + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQAQgBhAHMAZQAxAA=="));
                            row[2] = string.Concat(new object[] { row[2], StringDecoder.Decode("IAArACAA"), this.FormatPrice(num2), this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQARgBsAG8AYQB0ADEA")) });
                        }
                        else
                        {
                            row[2] = this.myLanguagesDeal.GetMyString("") + this.FormatPrice(this.GetSendModePrice(oSendArr[index]));
                        }
                    }
                    else
                    {
                        row[2] = this.myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABQAG8AcwB0AGEAZwBlAFUAbgBrAG4AbwB3AG4A"));
                    }
                    row[3] = oSendArr[index].Explain;
                    row[4] = oSendArr[index].flBasePrice;
                    row[5] = num2;
                    table1.Rows.Add(row);
                    index = checked(index+1);
                }
                while (index < oSendArr.Length);
                // The grid must be bound first because the labels live in the bound items, which
                // line up one-to-one with oSendArr here.
                this.dgSendMode.DataSource = table1;
                this.dgSendMode.DataBind();
                Label label1;
                // flag1 records whether the user's stored send mode occurs in the list.
                bool flag1 = false;
                index = 0;
                do
                {
                    label1 = (Label) this.dgSendMode.Items[index].FindControl(StringDecoder.Decode("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                    if (this.mUserInf.intInSendMode == oSendArr[index].intSendID)
                    {
                        label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + oSendArr[index].intSendID.ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                        flag1 = true;
                    }
                    else
                    {
                        label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + oSendArr[index].intSendID.ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                    }
                    index = checked(index+1);
                }
                while (index < oSendArr.Length);
                // When the stored mode is not in the list, the first row's label is written again
                // as the fallback choice.
                if (!flag1)
                {
                    label1 = (Label) this.dgSendMode.Items[0].FindControl(StringDecoder.Decode("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                    label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + oSendArr[0].intSendID.ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                }
            }
        }

        /// <summary>
        /// Builds the same table as BindSendMode, limited to the send modes listed on the area
        /// chosen in drlSendArea.
        /// </summary>
        private void BindSendModeByArea()
        {
            DSStructon.clsMain.stSendArea[] sendAreaArr;
            DSStructon.clsMain.stSendArea area2;
            area2 = new DSStructon.clsMain.stSendArea();
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            // SelectedValue must parse as an integer; a non-numeric value throws here.
            int intAreaID = Convert.ToInt32(this.drlSendArea.SelectedValue);
            // Areas and send modes are cached under their own Application entries, separate from
            // the send mode entry that BindSendMode and GetFloatPriceSum use.
            if (this.Application[StringDecoder.Decode("TwBBAEwAUwBlAG4AZABBAHIAZQBhAEkAbgBmAA==")] == null)
            {
                sendAreaArr = this.mMain.getAllSendAreaInf(oPar);
                this.Application[StringDecoder.Decode("TwBBAEwAUwBlAG4AZABBAHIAZQBhAEkAbgBmAA==")] = sendAreaArr;
            }
            else
            {
                sendAreaArr = (DSStructon.clsMain.stSendArea[])this.Application[StringDecoder.Decode("TwBBAEwAUwBlAG4AZABBAHIAZQBhAEkAbgBmAA==")];
            }
            // The loop has no break, so with duplicate area IDs the last match wins. No match
            // leaves area2 as the structure created above.
            int index = 0;
            while (index < sendAreaArr.Length)
            {
                if (sendAreaArr[index].AreaID == intAreaID)
                {
                    area2 = sendAreaArr[index];
                }
                index = checked(index+1);
            }
            // An unmatched area, or one without a send mode list, binds nothing and leaves the
            // grid as it was.
            if (area2.SendMode == null)
            {
                return;
            }
            DataTable table1 = new DataTable();
            DSStructon.clsMain.stSendMode[] oSendArr;
            if (this.Application[StringDecoder.Decode("TwBBAEwAUwBlAG4AZABNAG8AZABlAEkAbgBmAA==")] == null)
            {
                oPar.intType = 1;
                oSendArr = this.mMain.getSendModeInf(oPar);
                this.Application[StringDecoder.Decode("TwBBAEwAUwBlAG4AZABNAG8AZABlAEkAbgBmAA==")] = oSendArr;
            }
            else
            {
                oSendArr = (DSStructon.clsMain.stSendMode[])this.Application[StringDecoder.Decode("TwBBAEwAUwBlAG4AZABNAG8AZABlAEkAbgBmAA==")];
            }
            if (oSendArr == null)
            {
                return;
            }
            table1.Columns.Add(StringDecoder.Decode("UwBlAG4AZABJAEQA"), typeof(int));
            table1.Columns.Add(StringDecoder.Decode("UwBlAG4AZABNAG8AZABlAA=="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("UABhAHkAcwBlAG4AZABwAGwAdQBzAA=="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("UwBlAG4AZABFAHgAcABsAGEAaQBuAA=="), typeof(string));
            table1.Columns.Add(StringDecoder.Decode("QgBhAHMAZQBQAHIAaQBjAGUA"), typeof(float));
            table1.Columns.Add(StringDecoder.Decode("RgBsAG8AYQB0AFAAcgBpAGMAZQA="), typeof(float));
            index = 0;
            while (index < oSendArr.Length)
            {
                // FindStringByChar decides whether this mode's ID occurs in the area's send mode
                // list. Only those modes get a row.
                if (this.mMain.FindStringByChar(area2.SendMode, oSendArr[index].intSendID.ToString()))
                {
                    DataRow row;
                    row = table1.NewRow();
                    float num2 = this.GetFloatPriceSum(oSendArr[index].intSendID);
                    row[0] = oSendArr[index].intSendID;
                    row[1] = oSendArr[index].strSendMode;
                    if (this.mConfigInf.PostageMode == 0)
                    {
                        if (oSendArr[index].ChargeMode == 0)
                        {
                            row[2] = this.myLanguagesDeal.GetMyString("") + this.FormatPrice(oSendArr[index].flBasePrice) + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQAQgBhAHMAZQAxAA=="));
                            row[2] = string.Concat(new object[] { row[2], StringDecoder.Decode("IAArACAA"), this.FormatPrice(num2), this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFMAZQBuAGQARgBsAG8AYQB0ADEA")) });
                        }
                        else
                        {
                            row[2] = this.myLanguagesDeal.GetMyString("") + this.FormatPrice(this.GetSendModePrice(oSendArr[index]));
                        }
                    }
                    else
                    {
                        row[2] = this.myLanguagesDeal.GetMyString(StringDecoder.Decode("VABlAHgAdABQAG8AcwB0AGEAZwBlAFUAbgBrAG4AbwB3AG4A"));
                    }
                    row[3] = oSendArr[index].Explain;
                    row[4] = oSendArr[index].flBasePrice;
                    row[5] = num2;
                    table1.Rows.Add(row);
                }
                index = checked(index+1);
            }
            this.dgSendMode.DataSource = table1;
            this.dgSendMode.DataBind();
            Label label1;
            bool flag1 = false;
            index = 0;
            // Rows are filtered here, so the IDs are read back from the table rather than from
            // oSendArr, keeping each label index in line with the grid items.
            while (index < table1.Rows.Count)
            {
                label1 = (Label) this.dgSendMode.Items[index].FindControl(StringDecoder.Decode("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                if (this.mUserInf.intInSendMode == Convert.ToInt32(table1.Rows[index][0]))
                {
                    label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + table1.Rows[index][0].ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                    flag1 = true;
                }
                else
                {
                    label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + table1.Rows[index][0].ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                }
                index = checked(index+1);
            }
            // The count check covers an area whose list matched no mode, which leaves the grid
            // empty.
            if ((table1.Rows.Count > 0) && !flag1)
            {
                label1 = (Label) this.dgSendMode.Items[0].FindControl(StringDecoder.Decode("bABiAHIAYgBTAGUAbgBkAE0AbwBkAGUA"));
                label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFMAZQBuAGQATQBvAGQAZQAnACAAdgBhAGwAdQBlAD0AJwA=") + table1.Rows[0][0].ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
            }
        }

        /// <summary>
        /// Lists the pay modes and preselects the user's stored one, in the same pattern as
        /// BindSendMode. When the array is not null, the do-while loops expect it to hold at least
        /// one pay mode.
        /// </summary>
        private void BindPayMode()
        {
            DataTable table1 = new DataTable();
            DSStructon.clsMain.stPayMode[] oPayArr;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            // Cached under the same Application entry that GetPayCharge and SaveOrderForm read.
            if (this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")] == null)
            {
                oPar.intType = 1;
                oPayArr = this.mMain.getPayModeInf(oPar);
                this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")] = oPayArr;
            }
            else
            {
                oPayArr = (DSStructon.clsMain.stPayMode[])this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")];
            }
            if (oPayArr != null)
            {
                table1.Columns.Add(StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAEQA"), typeof(int));
                table1.Columns.Add(StringDecoder.Decode("UABhAHkATQBvAGQAZQA="), typeof(string));
                table1.Columns.Add(StringDecoder.Decode("UABhAHkARQB4AHAAbABhAGkAbgA="), typeof(string));
                int index = 0;
                do
                {
                    DataRow row = table1.NewRow();
                    row[0] = oPayArr[index].intPayID;
                    row[1] = oPayArr[index].strPayMode;
                    row[2] = oPayArr[index].Explain;
                    table1.Rows.Add(row);
                    index = checked(index+1);
                }
                while (index < oPayArr.Length);
                this.dgPayMode.DataSource = table1;
                this.dgPayMode.DataBind();
                Label label1;
                bool flag1 = false;
                int index2 = 0;
                do
                {
                    label1 = (Label) this.dgPayMode.Items[index2].FindControl(StringDecoder.Decode("bABiAHIAYgBQAGEAeQBNAG8AZABlAA=="));
                    // flag1 records whether the user's stored pay mode is in the list.
                    if (this.mUserInf.intInPayMode == oPayArr[index2].intPayID)
                    {
                        label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFAAYQB5AE0AbwBkAGUAJwAgAHYAYQBsAHUAZQA9ACcA") + oPayArr[index2].intPayID.ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                        flag1 = true;
                    }
                    else
                    {
                        label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFAAYQB5AE0AbwBkAGUAJwAgAHYAYQBsAHUAZQA9ACcA") + oPayArr[index2].intPayID.ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                    }
                    index2 = checked(index2+1);
                }
                while (index2 < oPayArr.Length);
                // If the stored pay mode is not in the list, the first row's label is written
                // again as the fallback.
                if (!flag1)
                {
                    label1 = (Label) this.dgPayMode.Items[0].FindControl(StringDecoder.Decode("bABiAHIAYgBQAGEAeQBNAG8AZABlAA=="));
                    label1.Text = StringDecoder.Decode("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AcgBhAGQAaQBvACAAbgBhAG0AZQA9ACcAcgBiAFAAYQB5AE0AbwBkAGUAJwAgAHYAYQBsAHUAZQA9ACcA") + oPayArr[0].intPayID.ToString() + StringDecoder.Decode("Jwa8AC8AbABhAGIAZQBsAD4A");
                }
            }
        }

        /// <summary>
        /// Finds the float price entry whose FloatID, as text, equals strPar1, and picks one of its
        /// three prices by strPar2. No match or an unknown selector gives 0.
        /// </summary>
        private float GetFloatPrice(DSStructon.clsMain.stInParamter oStructurePar)
        {
            int index;
            DSStructon.clsMain.stFloatPrice[] floatPriceArr;
            if (this.Application[StringDecoder.Decode("RgBsAG8AYQB0AFAAcgBpAGMAZQBJAG4AZgA=")] == null)
            {
                oStructurePar.intType = 1;
                floatPriceArr = this.mMain.GetFloatPriceInf();
                this.Application[StringDecoder.Decode("RgBsAG8AYQB0AFAAcgBpAGMAZQBJAG4AZgA=")] = floatPriceArr;
            }
            else
            {
                floatPriceArr = (DSStructon.clsMain.stFloatPrice[])this.Application[StringDecoder.Decode("RgBsAG8AYQB0AFAAcgBpAGMAZQBJAG4AZgA=")];
            }
            checked
            {
                index = 0;
                while (index < floatPriceArr.Length)
                {
                    // The first matching entry returns at once, so later entries with the same
                    // FloatID are never read.
                    if (floatPriceArr[index].FloatID.ToString() == oStructurePar.strPar1)
                    {
                        string str;
                        float num2;
                        str = oStructurePar.strPar2;
                        // strPar2 is compared with three fixed codes, which map in order to
                        // FloatPrice1, FloatPrice2 and FloatPrice3.
                        if (str == StringDecoder.Decode("MAA="))
                        {
                            num2 = floatPriceArr[index].FloatPrice1;
                        }
                        else if (str == StringDecoder.Decode("MQA="))
                        {
                            num2 = floatPriceArr[index].FloatPrice2;
                        }
                        else if (str == StringDecoder.Decode("MgA="))
                        {
                            num2 = floatPriceArr[index].FloatPrice3;
                        }
                        else
                        {
                            num2 = 0f;
                        }
                        return num2;
                    }
                    index++;
                }
                return 0f;
            }
        }

        /// <summary>
        /// Returns the amount SaveOrderForm subtracts for a buyer who has a recommender, based on
        /// that recommender's grade.
        /// </summary>
        private float GetRecommenderDiscount(int l_intRecommendID, float l_flPrice)
        {
            float oRes;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            checked
            {
                oPar.intType = 1;
                oPar.strPar2 = l_intRecommendID.ToString();
                // The recommender is loaded with intType 1 and strPar2 set to the recommender's
                // ID.
                DSStructon.clsMain.stUserInf userInf = this.mMain.GetUserInf(oPar);
                DSStructon.clsMain.stRecommederGrade[] gradeArr;
                DSStructon.clsMain.stRecommederGrade grade2;
                if (this.Application[StringDecoder.Decode("QQBsAGwAUgBlAGMAbwBtAG0AZQBuAGQAZQByAEcAcgBhAGQAZQBJAG4AZgA=")] == null)
                {
                    oPar.intType = 0;
                    gradeArr = this.mMain.getAllRecommederGradeInf(oPar);
                    this.Application[StringDecoder.Decode("QQBsAGwAUgBlAGMAbwBtAG0AZQBuAGQAZQByAEcAcgBhAGQAZQBJAG4AZgA=")] = gradeArr;
                }
                else
                {
                    gradeArr = (DSStructon.clsMain.stRecommederGrade[])this.Application[StringDecoder.Decode("QQBsAGwAUgBlAGMAbwBtAG0AZQBuAGQAZQByAEcAcgBhAGQAZQBJAG4AZgA=")];
                }
                oPar.intType = 0;
                // FindeRecommedGradeByID picks the grade from the cached list by the recommender's
                // RecommenderGrade.
                grade2 = this.mMain.FindeRecommedGradeByID(gradeArr, userInf.RecommenderGrade);
                // A GradeID of 0 or less means no grade was found, so there is no discount.
                if (grade2.GradeID > 0)
                {
                    // UserType 0 is a ratio: price 200 with UserRatio 0.9 gives 200 × 0.1 = 20
                    // off. UserType 1 is the fixed amount UserMoney, and any other type gives 0.
                    if (grade2.UserType == 0)
                    {
                        oRes = l_flPrice * (1f - grade2.UserRatio);
                    }
                    else if (grade2.UserType == 1)
                    {
                        oRes = grade2.UserMoney;
                    }
                    else
                    {
                        oRes = 0f;
                    }
                }
                else
                {
                    oRes = 0f;
                }
                return oRes;
            }
        }

        /// <summary>
        /// Formats a unit price. A session currency takes precedence over the site currency, and a
        /// non-default session currency multiplies by its ExchangeRate; for example, 10 at rate 7
        /// shows 70. The site currency and a default session currency show the value unchanged.
        /// </summary>
        private string FormatPrice(float l_flPrice)
        {
            string str;
            if (this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")] != null)
            {
                DSStructon.clsMain.stCurrency currency = (DSStructon.clsMain.stCurrency)this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")];
                if (currency.IsDefault == 1)
                {
                    // An empty DefinitionFormat means the symbol followed by the number. Otherwise
                    // the number replaces a fixed placeholder inside the template text.
                    if (currency.DefinitionFormat == "")
                    {
                        str = currency.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice, currency.PriceDecimalpoint, currency.ShowNumType);
                    }
                    else
                    {
                        str = currency.DefinitionFormat;
                        str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice, currency.PriceDecimalpoint, currency.ShowNumType));
                    }
                }
                else if (currency.DefinitionFormat == "")
                {
                    str = currency.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.PriceDecimalpoint, currency.ShowNumType);
                }
                else
                {
                    str = currency.DefinitionFormat;
                    str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.PriceDecimalpoint, currency.ShowNumType));
                }
            }
            else if (this.mConfigInf.CurrencyInf.CurrencyID > 0)
            {
				if (this.mConfigInf.CurrencyInf.DefinitionFormat == "")
				{
				    str = this.mConfigInf.CurrencyInf.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.PriceDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType);
				}
				else
				{
				    str = this.mConfigInf.CurrencyInf.DefinitionFormat;
				    str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.PriceDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType));
				}
            }
            else
            {
                str = l_flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            return str;
        }

        /// <summary>
        /// Same selection as FormatPrice, but with TotalDecimalpoint for order totals; the last
        /// fallback still uses PriceFormat.
        /// </summary>
        private string FormatTotal(float l_flPrice)
        {
            string str;
            if (this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")] != null)
            {
                DSStructon.clsMain.stCurrency currency = (DSStructon.clsMain.stCurrency)this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")];
                if (currency.IsDefault == 1)
                {
                    if (currency.DefinitionFormat == "")
                    {
                        str = currency.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice, currency.TotalDecimalpoint, currency.ShowNumType);
                    }
                    else
                    {
                        str = currency.DefinitionFormat;
                        str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice, currency.TotalDecimalpoint, currency.ShowNumType));
                    }
                }
                else if (currency.DefinitionFormat == "")
                {
                    str = currency.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.TotalDecimalpoint, currency.ShowNumType);
                }
                else
                {
                    str = currency.DefinitionFormat;
                    str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.TotalDecimalpoint, currency.ShowNumType));
                }
            }
            else if (this.mConfigInf.CurrencyInf.CurrencyID > 0)
            {
				if (this.mConfigInf.CurrencyInf.DefinitionFormat == "")
				{
				    str = this.mConfigInf.CurrencyInf.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.TotalDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType);
				}
				else
				{
				    str = this.mConfigInf.CurrencyInf.DefinitionFormat;
				    str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.TotalDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType));
				}
            }
            else
            {
                str = l_flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            return str;
        }

        /// <summary>
        /// Same selection as FormatPrice, but with TaxDecimalpoint for tax amounts; the last
        /// fallback still uses PriceFormat.
        /// </summary>
        private string FormatTax(float l_flPrice)
        {
            string str;
            if (this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")] != null)
            {
                DSStructon.clsMain.stCurrency currency = (DSStructon.clsMain.stCurrency)this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")];
                if (currency.IsDefault == 1)
                {
                    if (currency.DefinitionFormat == "")
                    {
                        str = currency.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice, currency.TaxDecimalpoint, currency.ShowNumType);
                    }
                    else
                    {
                        str = currency.DefinitionFormat;
                        str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice, currency.TaxDecimalpoint, currency.ShowNumType));
                    }
                }
                else if (currency.DefinitionFormat == "")
                {
                    str = currency.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.TaxDecimalpoint, currency.ShowNumType);
                }
                else
                {
                    str = currency.DefinitionFormat;
                    str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.TaxDecimalpoint, currency.ShowNumType));
                }
            }
            else if (this.mConfigInf.CurrencyInf.CurrencyID > 0)
            {
				if (this.mConfigInf.CurrencyInf.DefinitionFormat == "")
				{
				    str = this.mConfigInf.CurrencyInf.CurrencySymbol + this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.TaxDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType);
				}
				else
				{
				    str = this.mConfigInf.CurrencyInf.DefinitionFormat;
				    str = str.Replace(StringDecoder.Decode("KABQACkA"), this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.TaxDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType));
				}
            }
            else
            {
                str = l_flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            return str;
        }

        /// <summary>
        /// Returns the total as a number in the display currency, rounded the way
        /// FormatNumberToString rounds totals; for example, 10 at a non-default rate of 0.5 gives
        /// 5.
        /// </summary>
        private float ConvertTotal(float l_flPrice)
        {
            string s;
            if (this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")] != null)
            {
                DSStructon.clsMain.stCurrency currency = (DSStructon.clsMain.stCurrency)this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")];
                if (currency.IsDefault == 1)
                {
                    s = this.mMain.FormatNumberToString(l_flPrice, currency.TotalDecimalpoint, currency.ShowNumType);
                }
                else
                {
                    s = this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.TotalDecimalpoint, currency.ShowNumType);
                }
            }
            else if (this.mConfigInf.CurrencyInf.CurrencyID > 0)
            {
                s = this.mMain.FormatNumberToString(l_flPrice, this.mConfigInf.CurrencyInf.TotalDecimalpoint, this.mConfigInf.CurrencyInf.ShowNumType);
            }
            else
            {
                s = l_flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            // The formatted text must parse with Convert.ToSingle under the current culture. Text
            // that is not a plain number makes it throw FormatException.
            return Convert.ToSingle(s);
        }
        
        /// <summary>
        /// The session currency comes first and the site currency otherwise. SaveOrderForm stores
        /// the result on the order.
        /// </summary>
        private int GetCurrencyID()
        {
            int currencyID;
            if (this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")] != null)
            {
                currencyID = ((DSStructon.clsMain.stCurrency)this.Session[StringDecoder.Decode("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")]).CurrencyID;
            }
            else
            {
                currencyID = this.mConfigInf.CurrencyInf.CurrencyID;
            }
            return currencyID;
        }

        /// <summary>
        /// Like ConvertTotal, but the currency is chosen by ID from the cached currency list rather
        /// than from session.
        /// </summary>
        private float ConvertTotalByCurrency(float l_flPrice, int l_intCheckCurrencyID)
        {
            string s;
            DSStructon.clsMain.stCurrency currency;
            currency = new DSStructon.clsMain.stCurrency();
            DSStructon.clsMain.stCurrency[] currencyArr;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            if (this.Application[StringDecoder.Decode("")] == null)
            {
                oPar.intType = 0;
                currencyArr = this.mMain.getAllCurrencyInf(oPar);
                this.Application[StringDecoder.Decode("")] = currencyArr;
            }
            else
            {
                currencyArr = (DSStructon.clsMain.stCurrency[])this.Application[StringDecoder.Decode("")];
            }
            int index;
            if (currencyArr == null)
            {
                s = l_flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            checked
            {
                index = 0;
                // The first matching currency wins. With no match, currency stays as created
                // above, and when its CurrencyID is 0 the value is formatted with PriceFormat
                // only.
                while (index < currencyArr.Length)
                {
                    if (currencyArr[index].CurrencyID == l_intCheckCurrencyID)
                    {
                        currency = currencyArr[index];
                        break;
                    }
                    index++;
                }
            }
            if (currency.CurrencyID == 0)
            {
                s = l_flPrice.ToString(this.mConfigInf.PriceFormat);
            }
            else if (currency.IsDefault == 1)
            {
                // A default currency keeps the amount as is; other currencies multiply by
                // ExchangeRate before rounding to TotalDecimalpoint.
                s = this.mMain.FormatNumberToString(l_flPrice, currency.TotalDecimalpoint, currency.ShowNumType);
            }
            else
            {
                s = this.mMain.FormatNumberToString(l_flPrice * currency.ExchangeRate, currency.TotalDecimalpoint, currency.ShowNumType);
            }
            return Convert.ToSingle(s);
        }
        /// <summary>
        /// Fee for the chosen pay mode. ChargeMode 1 is the fixed ChargeVale, and ChargeMode 2 is a
        /// share of the price; for example, 100 with ChargeVale 0.03 gives 3. Any other mode gives
        /// 0.
        /// </summary>
        private float GetPayCharge(int l_intPayID, float l_flPrice)
        {
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            float num2 = 0f;
            DSStructon.clsMain.stPayMode[] payArr;
            if (this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")] == null)
            {
                oPar.intType = 1;
                payArr = this.mMain.getPayModeInf(oPar);
                this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")] = payArr;
            }
            else
            {
                payArr = (DSStructon.clsMain.stPayMode[])this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")];
            }
            // GetPayModeByID picks the mode from the cached list. Its ChargeMode and ChargeVale
            // decide the fee.
            DSStructon.clsMain.stPayMode modeByID = this.mMain.GetPayModeByID(payArr, l_intPayID);
            if (modeByID.ChargeMode == 1)
            {
                num2 = modeByID.ChargeVale;
            }
            if (modeByID.ChargeMode == 2)
            {
                num2 = l_flPrice * modeByID.ChargeVale;
            }
            return num2;
        }
        /// <summary>
        /// Ladder freight. A mode with a LadderID finds its ladder and measures the order by total
        /// weight (LadderMode 0) or total price (other modes). It takes the charge of the first
        /// band whose inclusive range holds that value and adds the base price; a mode without a
        /// ladder returns its base price alone.
        /// </summary>
        private float GetSendModePrice(DSStructon.clsMain.stSendMode mySendMode)
        {
            float num4 = 0f;
            float num3 = 0f;
            float num5 = 0f;
            float num6 = 0f;
            DSStructon.clsMain.stCarriageLadder[] ladderArr;
            checked
            {
                if (mySendMode.LadderID > 0)
                {
                    DSStructon.clsMain.stCarriageLadder ladder;
                    ladder = new DSStructon.clsMain.stCarriageLadder();
                    DSStructon.clsMain.stInParamter oPar;
                    oPar = new DSStructon.clsMain.stInParamter();
                    if (this.Application[StringDecoder.Decode("QwBhAHIAcgBpAGEAZwBlAEwAYQBkAGQAZQByAEkAbgBmAA==")] == null)
                    {
                        oPar.intType = 0;
                        ladderArr = this.mMain.getAllCarriageLadderInf(oPar);
                        this.Application[StringDecoder.Decode("QwBhAHIAcgBpAGEAZwBlAEwAYQBkAGQAZQByAEkAbgBmAA==")] = ladderArr;
                    }
                    else
                    {
                        ladderArr = (DSStructon.clsMain.stCarriageLadder[])this.Application[StringDecoder.Decode("QwBhAHIAcgBpAGEAZwBlAEwAYQBkAGQAZQByAEkAbgBmAA==")];
                    }
                    // The loop has no break, so the last ladder with a matching ID is used. No
                    // match leaves the ladder created above, whose LadderMode and ArrItem decide
                    // the rest.
                    int index = 0;
                    while (index < ladderArr.Length)
                    {
                        if (ladderArr[index].LadderID == mySendMode.LadderID)
                        {
                            ladder = ladderArr[index];
                        }
                        index++;
                    }
                    if (ladder.LadderMode == 0)
                    {
                        index = 0;
                        // mOrderForm.ItemArr is read without a null check, so it must not be null
                        // whenever LadderID is positive.
                        while (index < this.mOrderForm.ItemArr.Length)
                        {
                            // Weight example: items of 0.5 × 3 and 1 × 2 give 3.5, which is then
                            // checked against the bands.
                            num3 += this.mOrderForm.ItemArr[index].flWeight * (float) this.mOrderForm.ItemArr[index].intAmount;
                            index++;
                        }
                        num4 = num3;
                    }
                    else
                    {
                        index = 0;
                        while (index < this.mOrderForm.ItemArr.Length)
                        {
                            num5 += this.mOrderForm.ItemArr[index].flPrice * (float) this.mOrderForm.ItemArr[index].intAmount;
                            index++;
                        }
                        num4 = num5;
                    }
                    if (ladder.ArrItem != null)
                    {
                        int length = ladder.ArrItem.Length;
                        int index2 = 0;
                        while (index2 < length)
                        {
                            // Bands include both ends, so a value on a shared boundary takes the
                            // earlier band, and a value outside every band adds no ladder charge.
                            // For example, 3.5 falls in band 3 to 5 with charge 8, and with base
                            // price 5 the method returns 13.
                            if ((num4 >= ladder.ArrItem[index2].MinValue) && ( num4 <= ladder.ArrItem[index2].MaxValue))
                            {
                                num6 = ladder.ArrItem[index2].LadderCharge;
                                break;
                            }
                            index2++;
                        }
                    }
                }
                return num6 + mySendMode.flBasePrice;
            }
        }

        //所选配送方式的运费:与列表中显示的相同(ChargeMode 0 为基本运费加浮动运费,否则按梯度表)
        private float GetSendTotal(int l_intSendModeID)
        {
            DSStructon.clsMain.stInParamter oPar = new DSStructon.clsMain.stInParamter();
            oPar.intType = 1;
            // Reads the send modes straight from mMain instead of the Application cache, so each
            // call fetches the list again.
            DSStructon.clsMain.stSendMode mode = this.mMain.GetSendModeByID(this.mMain.getSendModeInf(oPar), l_intSendModeID);
            if (mode.ChargeMode == 0)
            {
                return mode.flBasePrice + this.GetFloatPriceSum(l_intSendModeID);
            }
            return this.GetSendModePrice(mode);
        }

        /// <summary>
        /// Sums, over all order items, the float price for the item's FloatID under this send
        /// mode's float type, times the item's amount. For example, prices 1.5 and 0.75 with
        /// amounts 2 and 4 give 3 + 3 = 6; no items gives 0.
        /// </summary>
        private float GetFloatPriceSum(int l_intSendModeID)
        {
            float num6 = 0f;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stSendMode mode;
            DSStructon.clsMain.stSendMode[] modeArr;
            if (this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")] == null)
            {
                oPar.intType = 1;
                modeArr = this.mMain.getSendModeInf(oPar);
                this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")] = modeArr;
            }
            else
            {
                modeArr = (DSStructon.clsMain.stSendMode[])this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")];
            }
            mode = this.mMain.GetSendModeByID(modeArr, l_intSendModeID);
            // The mode's float type goes into strPar2 and stays fixed, while strPar1 changes per
            // item. The lookup itself is done by mMain.GetFloatPrice.
            oPar.strPar2 = mode.intFloatType.ToString();
            if (this.mOrderForm.ItemArr != null)
            {
                checked
                {
                    for (int index = 0; index < this.mOrderForm.ItemArr.Length; index++)
                    {
                        int intAmount = this.mOrderForm.ItemArr[index].intAmount;
                        oPar.strPar1 = this.mOrderForm.ItemArr[index].FloatID.ToString();
                        float num2 = this.mMain.GetFloatPrice(oPar);
                        num6 += num2 * (float)intAmount;
                    }
                }
            }
            return num6;
        }

        /// <summary>
        /// Price of the packaging whose ID, as text, equals the argument. The first match wins, and
        /// an unknown ID gives 0.
        /// </summary>
        private float GetPackPrice(string l_strPackID)
        {
            DSStructon.clsMain.stPackInf[] infArr;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            if (this.Application[StringDecoder.Decode("UABhAGMAawBJAG4AZgA=")] == null)
            {
                oPar.intType = 1;
                infArr = this.mMain.getAllPackInf(oPar);
                this.Application[StringDecoder.Decode("UABhAGMAawBJAG4AZgA=")] = infArr;
            }
            else
            {
                infArr = (DSStructon.clsMain.stPackInf[])this.Application[StringDecoder.Decode("UABhAGMAawBJAG4AZgA=")];
            }
            int index;
            index = 0;
            checked
            {
                while (index < infArr.Length)
                {
                    if (infArr[index].PackID.ToString() == l_strPackID)
                    {
                        return infArr[index].Price;
                    }
                    index++;
                }
                return 0f;
            }
        }

        /// <summary>
        /// Wraps the amounts and address parts in a temporary order form and lets
        /// mMain.CalculationTax apply the cached tax rules. With no rules, the tax is 0.
        /// </summary>
        private float CalculateTax(float l_flGoodsMoney, float l_flSendMoney, string l_strArea1, string l_strArea2, string l_strPostCode)
        {
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stTaxRule[] ruleArr;
            DSStructon.clsMain.stOrderForm of;
            of = new DSStructon.clsMain.stOrderForm();
            if (this.Application[StringDecoder.Decode("VABhAHgAUgB1AGwAZQBJAG4AZgA=")] == null)
            {
                oPar.intType = 0;
                ruleArr = this.mMain.getAllTaxRuleInf(oPar);
                this.Application[StringDecoder.Decode("VABhAHgAUgB1AGwAZQBJAG4AZgA=")] = ruleArr;
            }
            else
            {
                ruleArr = (DSStructon.clsMain.stTaxRule[])this.Application[StringDecoder.Decode("VABhAHgAUgB1AGwAZQBJAG4AZgA=")];
            }
            if (ruleArr == null)
            {
                return 0f;
            }
            of.OFGoodsMoney = l_flGoodsMoney;
            of.OFSendMoney = l_flSendMoney;
            of.InPostCode = l_strPostCode;
            of.InAreaOne = l_strArea1;
            of.InAreaTwo = l_strArea2;
            return this.mMain.CalculationTax(of, ruleArr);
        }
        
        /// <summary>
        /// Returns the first special price for the same product whose window contains the current
        /// time, both ends included. Otherwise it returns the product's own flPrice.
        /// </summary>
        private float GetSpecialPrice(DSStructon.clsMain.stProductInf oProductInf)
        {
            DSStructon.clsMain.stProductInf[] oSpecialArr;
            if (this.Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] == null)
            {
                oSpecialArr = this.mMain.getAllSpecialPriceInf(new DSStructon.clsMain.stInParamter());
                this.Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")] = oSpecialArr;
            }
            else
            {
                oSpecialArr = (DSStructon.clsMain.stProductInf[])this.Application[StringDecoder.Decode("QQBsAGwAUwBwAGUAYwBpAGEAbABQAHIAaQBjAGUASQBuAGYA")];
            }
            checked
            {
                if (oSpecialArr != null)
                {
                    for (int index = 0; index < oSpecialArr.Length; index++)
                    {
                        if ((oSpecialArr[index].ProductID == oProductInf.ProductID) && ((oSpecialArr[index].AddTime <= DateTime.Now) && (oSpecialArr[index].EndTime >= DateTime.Now)))
                        {
                            return oSpecialArr[index].flTempPrice;
                        }
                    }
                }
                return oProductInf.flPrice;
            }
        }

        /// <summary>
        /// Sum of price times amount; for example, 2 × 12.5 + 1 × 5 = 30. The array must not be
        /// null.
        /// </summary>
        private float GetGoodsMoney(DSStructon.clsMain.stProductInf[] mySPArr)
        {
            float num3 = 0f;
            checked
            {
                for (int index = 0; index < mySPArr.Length; index++)
                {
                    num3 += mySPArr[index].flPrice * (float) mySPArr[index].intAmount;
                }
                return num3;
            }
        }

        /// <summary>
        /// Returns the first ID in lbProductID that no order item uses yet; for example, list 3,7,9
        /// with items 3 and 7 gives 9. An empty list, or one with every ID used, gives 0.
        /// </summary>
        private int GetNextProductID()
        {
            string[] strArray = this.SplitProductIDs(this.lbProductID.Text);
            if (strArray == null)
            {
                return 0;
            }
            if ((this.mOrderForm.ItemArr == null) || (this.mOrderForm.ItemArr.Length == 0))
            {
                // With no items, the first listed ID is taken directly.
                return Convert.ToInt32(strArray[0]);
            }
            checked
            {
                // Every entry must parse with Convert.ToInt32. An empty entry, such as one after a
                // trailing comma, throws FormatException.
                for (int index = 0; index < strArray.Length; index++)
                {
                    bool flag1 = true;
                    for (int index2 = 0; index2 < this.mOrderForm.ItemArr.Length; index2++)
                    {
                        if (Convert.ToInt32(strArray[index]) == this.mOrderForm.ItemArr[index2].ProductID)
                        {
                            flag1 = false;
                            break;
                        }
                    }
                    if (flag1)
                    {
                        return Convert.ToInt32(strArray[index]);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Empty text returns null rather than an empty array, and GetNextProductID checks for that
        /// null.
        /// </summary>
        private string[] SplitProductIDs(string l_strProductID)
        {
            if (l_strProductID.Length == 0)
            {
                return null;
            }
            string[] strArray1 = l_strProductID.Split(new char[] { ',' });
            return strArray1;
        }

        /// <summary>
        /// Removes the clicked row's item from mOrderForm, deletes its stored line when it has a
        /// positive ID, then saves to session and rebinds the grid.
        /// </summary>
        private void dgShopping_DeleteCommand(object e, DataGridCommandEventArgs o)
        {
            string dataKey = ((string) this.dgShopping.DataKeys[o.Item.ItemIndex]);

            int num3;
            int oldValue;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            // The data key is split as it was built in BindShopping: the first character is the
            // buy type and the rest is the product ID, so "057" gives 0 and 57.
            num3 = Convert.ToInt32(dataKey.Substring(0, 1));
            oldValue = Convert.ToInt32(dataKey.Substring(1, dataKey.Length - 1));
            string specialtyStr="";
            // With one row or fewer, the whole list is cleared instead of calling
            // RemoveExtendShoppingInf.
            if (this.dgShopping.Items.Count <= 1)
            {
                this.mOrderForm.ItemArr = null;
                // This is the same row text box that ReadShoppingItems reads into intTemp1. Only a
                // positive ID is passed to DeleteOrderFormItemInf.
                int num4 = Convert.ToInt32(((TextBox)this.dgShopping.Items[o.Item.ItemIndex].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBJAEQA"))).Text.ToString());
                if (num4 > 0)
                {
                    oPar.intType = 0;
                    oPar.strPar1 = num4.ToString();
                    this.mMain.DeleteOrderFormItemInf(oPar);
                }
            }
            else
            {
                try
                {
                	// This is the same speciality text box that ReadShoppingItems reads. If it
                	// cannot be read, the empty string is passed on.
                	specialtyStr = Convert.ToString(((TextBox)this.dgShopping.Items[o.Item.ItemIndex].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBTAHAAZQBjAGkAYQBsAGkAdAB5AA=="))).Text);
                }
                catch
                {
                }
                // RemoveExtendShoppingInf receives product ID, buy type and speciality, and
                // returns the shortened list.
                this.mOrderForm.ItemArr = this.mMain.RemoveExtendShoppingInf(this.mOrderForm.ItemArr, oldValue, num3, specialtyStr);
                int num5 = Convert.ToInt32(((TextBox)this.dgShopping.Items[o.Item.ItemIndex].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBJAEQA"))).Text.ToString());
                if (num5 > 0)
                {
                    oPar.intType = 0;
                    oPar.strPar1 = num5.ToString();
                    this.mMain.DeleteOrderFormItemInf(oPar);
                }
            }
            // Saving before rebinding keeps the session and the grid in step for the next
            // postback.
            this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AXwBFAGQAaQB0AA==")] = this.mOrderForm;
            this.BindShopping();
            this.UpdateAddButtons();
        }

        /// <summary>
        /// Compares counts only: list 3,7,9 with three items hides both add buttons, and with two
        /// items shows them. lbProductID must not be empty, because SplitProductIDs would then
        /// return null and Length would be read on it.
        /// </summary>
        private void UpdateAddButtons()
        {
            string[] strArray = this.SplitProductIDs(this.lbProductID.Text);
            int length = strArray.Length;
            int num2;
            if (this.mOrderForm.ItemArr != null)
            {
                num2 = this.mOrderForm.ItemArr.Length;
            }
            else
            {
                num2 = 0;
            }
            if (length == num2)
            {
                this.ibtAdd.Visible = false;
                this.btAdd.Enabled = false;
            }
            else
            {
                this.ibtAdd.Visible = true;
                this.btAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Moving to the second step also reads the grid's edited quantities, names and remarks
        /// into mOrderForm.
        /// </summary>
        protected void btSure1_Click(object sender, EventArgs e)
        {
            this.ShowPanel(2);
            this.ReadShoppingItems();
        }

        protected void ibtSure1_Click(object sender, ImageClickEventArgs e)
        {
            this.ShowPanel(2);
            this.ReadShoppingItems();
        }

        /// <summary>
        /// Shows exactly one of the three panels for the values 1, 2 and 3. Any other value leaves
        /// visibility unchanged.
        /// </summary>
        private void ShowPanel(int l_intStyle)
        {
            switch (l_intStyle)
            {
                case 1:
                    this.Pan1.Visible = true;
                    this.Pan2.Visible = false;
                    this.Pan3.Visible = false;
                    break;

                case 2:
                    this.Pan1.Visible = false;
                    this.Pan2.Visible = true;
                    this.Pan3.Visible = false;
                    break;

                case 3:
                    this.Pan1.Visible = false;
                    this.Pan2.Visible = false;
                    this.Pan3.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Both confirm buttons of the second step save the order.
        /// </summary>
        protected void btSure2_Click(object sender, EventArgs e)
        {
            this.SaveOrderForm();
        }

        protected void ibtSure2_Click(object sender, ImageClickEventArgs e)
        {
            this.SaveOrderForm();
        }

        /// <summary>
        /// Going back only switches panels. The order in session keeps the values read when the
        /// first step was left.
        /// </summary>
        protected void btPre2_Click(object sender, EventArgs e)
        {
            this.ShowPanel(1);

        }

        protected void ibtPre2_Click(object sender, ImageClickEventArgs e)
        {
           this.ShowPanel(1);
        }

        /// <summary>
        /// Builds a new order record from mOrderForm's items, the form fields and mUserInf, and
        /// stores it with UpdateOrderForm. It then updates the user and chooses where the browser
        /// goes.
        /// </summary>
        private void SaveOrderForm()
        {
            DSStructon.clsMain.stSendMode mode;
            DSStructon.clsMain.stPayMode mode2;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stOrderForm of;
            of = new DSStructon.clsMain.stOrderForm();
            DateTime now = DateTime.Now;
            checked
            {
                int num3 = 0;
                int num5 = 0;
                int num6 = 0;
                float num7 = 0f;
                string str = "";
                string str2 = "";
                string str3;
                // Recipient fields and the chosen send and pay IDs are copied into mUserInf first.
                // SaveInceptInf catches its own errors.
                this.SaveInceptInf();
                int index = 0;

                // The item list must not be null. The loop counts the quantities and reprices each
                // item in place.
                while (index < this.mOrderForm.ItemArr.Length)
                {
                    float num = 0f;
                    num3 += this.mOrderForm.ItemArr[index].intAmount;
                    // Only buy type 0 is repriced, and a positive grade price replaces flPrice.
                    // Otherwise a VIP user gets flVIPPrice and a positive grade Discount
                    // multiplies it, so flVIPPrice 90 with Discount 0.8 gives 72. num stays 0
                    // here, so adding it changes nothing.
                    if (this.mOrderForm.ItemArr[index].intBuyType == 0)
                    {
                        float num10 = 0f;
                        num10 = this.GetGradePrice(this.mUserInf.intGradeID, this.mOrderForm.ItemArr[index]);
                        if (num10 > 0f)
                        {
                            this.mOrderForm.ItemArr[index].ExchangePrice = 0f;
                            this.mOrderForm.ItemArr[index].flPrice = num10 + num;
                        }
                        else
                        {
                            this.mOrderForm.ItemArr[index].ExchangePrice = 0f;
                            if (this.mUserInf.blIsVip)
                            {
                                this.mOrderForm.ItemArr[index].flPrice = this.mOrderForm.ItemArr[index].flVIPPrice;
                            }
                            if (this.mUserInf.myGradeInf.Discount > 0f)
                            {
                                this.mOrderForm.ItemArr[index].flPrice *= this.mUserInf.myGradeInf.Discount;
                            }
                            this.mOrderForm.ItemArr[index].flPrice += num;
                        }
                    }
                    // Point type 1 totals each item's points times its amount. Other point types
                    // clear each item's PresentPoint.
                    if (this.mConfigInf.intPointType == 1)
                    {
                        num6 += this.mOrderForm.ItemArr[index].PresentPoint * this.mOrderForm.ItemArr[index].intAmount;
                    }
                    else
                    {
                        this.mOrderForm.ItemArr[index].PresentPoint = 0;
                    }
                    index++;
                }
                of.InUserName = this.txtTrueName.Text;
                // SelectedIndex 0 becomes false and 1 becomes true, which ShowInceptInf maps back
                // the same way.
                of.InUserSex = Convert.ToBoolean(this.rblSex.SelectedIndex);
                of.InTel = this.txtTEL.Text;
                of.InAddress = this.txtAddress.Text;
                of.OFAmount = num3;
                of.InEmail = this.txtEmail.Text;
                of.OFGoodsMoney = this.GetGoodsMoney(this.mOrderForm.ItemArr);
                // Freight comes from a session value, and Convert.ToSingle turns a missing entry
                // into 0. The same value is stored as OFSendMoney below.
                of.OFMoneySum = Convert.ToSingle(this.Session[StringDecoder.Decode("ZgBsAFMAZQBuAGQAVABvAHQAYQBsAA==")]) + of.OFGoodsMoney;
                of.InHandset = this.txtHandset.Text;
                // Point type 2 grants points from the money sum at this point, which is freight
                // plus goods, before tax, packaging, discounts and charges. For example, 255 with
                // unit 10 gives 25.5, and Convert.ToInt32 rounds that to the even value 26.
                if ((this.mConfigInf.intPointType == 2) && (this.mConfigInf.flPointMoneyUnit > 0f))
                {
                    num6 = Convert.ToInt32((float)(of.OFMoneySum / this.mConfigInf.flPointMoneyUnit));
                }
                of.PresentPointSum = num6;
                // Tax is added only when the invoice box is checked and intTaxCess is 1, as a
                // session tax amount times flCess.
                if ((this.chkInvoice.Checked && (this.mConfigInf.intTaxCess == 1)))
                {
                    of.OFMoneySum += Convert.ToSingle(this.Session[StringDecoder.Decode("VABhAHgA")]) * this.mConfigInf.flCess;
                }
                DSStructon.clsMain.stSendMode[] modeArr;
                if (this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")] == null)
                {
                    oPar.intType = 1;
                    modeArr = this.mMain.getSendModeInf(oPar);
                    this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")] = modeArr;
                }
                else
                {
                    modeArr = (DSStructon.clsMain.stSendMode[])this.Application[StringDecoder.Decode("TwBBAEwASQBTAGUAbgBkAE0AbwBkAGUASQBuAGYA")];
                }
                // The hidden labels must hold integer IDs; empty text throws here and the save
                // stops with an exception.
                mode = this.mMain.GetSendModeByID(modeArr, Convert.ToInt32(this.lbSendModeHide.Text));
                DSStructon.clsMain.stPayMode[] modeArr2;
                if (this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")] == null)
                {
                    oPar.intType = 1;
                    modeArr2 = this.mMain.getPayModeInf(oPar);
                    this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")] = modeArr2;
                }
                else
                {
                    modeArr2 = (DSStructon.clsMain.stPayMode[])this.Application[StringDecoder.Decode("UABhAHkATQBvAGQAZQBJAG4AZgA=")];
                }
                mode2 = this.mMain.GetPayModeByID(modeArr2, Convert.ToInt32(this.lbPayModeHide.Text));
                of.OFID = this.mOrderForm.OFID;
                of.OFPayMode = mode2.strPayMode;
                of.OFPayModeID = mode2.intPayID;
                of.InPostCode = this.txtPostCode.Text;
                of.OFSendMode = mode.strSendMode;
                of.OFSendModeID = mode.intSendID;
                of.OFSendMoney = Convert.ToSingle(this.Session[StringDecoder.Decode("ZgBsAFMAZQBuAGQAVABvAHQAYQBsAA==")]);
                try
                {
                	// InAreaOne takes AreaTwoOther, which SaveInceptInf filled from txtAreaOne.
                	of.InAreaOne = this.mUserInf.AreaTwoOther;
                }
                catch
                {
                }
                try
                {
                    of.InCity = this.txtCity.Text;
                }
                catch
                {
                }
                of.Remark = this.mMain.CharacterReplace_Hacker(this.txtRemark.Text.Trim());
                of.ItemArr = this.mOrderForm.ItemArr;
                // A voucher on the user lowers the total by its amount. VoucherMoney later also
                // takes in any recommender discount.
                if (this.mUserInf.myVoucher.VoucherID != 0)
                {
                    of.VoucherID = this.mUserInf.myVoucher.VoucherID;
                    of.VoucherMoney = this.mUserInf.myVoucher.flVoucherMoney;
                    of.VoucherNum = this.mUserInf.myVoucher.VoucherNum;
                    of.OFMoneySum -= of.VoucherMoney;
                }
                else
                {
                    of.VoucherID = 0;
                    of.VoucherMoney = 0f;
                    of.VoucherNum = "";
                }
                of.TrueName = this.mUserInf.strTrueName;
                of.PayUserName = this.mUserInf.strUserName;
                of.OtherRemark1 = this.mUserInf.strInOtherRemark1;
                of.OtherRemark2 = this.mUserInf.strInOtherRemark2;
                of.PackID = 0;
                of.PackPrice = 0f;
                // Packaging counts only when the label is not empty and its ID parses above zero.
                // GetPackPrice runs first, and a non-numeric ID then throws in Convert.ToInt32.
                if (this.lbPackIDHide.Text != "")
                {
                    float num11 = this.GetPackPrice(this.lbPackIDHide.Text);
                    if (Convert.ToInt32(this.lbPackIDHide.Text) > 0)
                    {
                        of.OFMoneySum += num11;
                        of.PackID = Convert.ToInt32(this.lbPackIDHide.Text);
                        of.PackPrice = num11;
                    }
                }
                // OFVerifyType 0 saves the order as confirmed (state 0, OFSSure 1), which
                // Page_Load then refuses to reopen. Otherwise the order is saved unconfirmed in
                // state -1.
                if (this.mConfigInf.OFVerifyType == 0)
                {
                    of.OFState = 0;
                    of.OFSSure = 1;
                }
                else
                {
                    of.OFState = -1;
                    of.OFSSure = 0;
                }
                of.RecommenderID = this.mUserInf.RecommenderID;
                float num12 = 0f;
                // The recommender discount is based on goods money alone. It moves from the total
                // into VoucherMoney.
                if (this.mUserInf.RecommenderID > 0)
                {
                    num12 = this.GetRecommenderDiscount(this.mUserInf.RecommenderID, of.OFGoodsMoney);
                    of.VoucherMoney += num12;
                    of.OFMoneySum -= num12;
                }
                // The currency ID comes from the session currency or the site currency, as
                // GetCurrencyID chooses.
                of.CurrencyID = this.GetCurrencyID();
                // The pay charge is computed last on the running total, so it covers freight, tax
                // and packaging after discounts; for example, 100 at ChargeVale 0.03 adds 3.
                float num13 = this.GetPayCharge(of.OFPayModeID, of.OFMoneySum);
                if (num13 > 0f)
                {
                    of.OFMoneySum += num13;
                    of.PayCharge = num13;
                }
                // Set before the store call, so it holds the order even when UpdateOrderForm
                // reports failure.
                this.mResultOrderForm = of;
                // A return value of 0 is the success path. Any other value shows a failure message
                // and returns before the user record is updated.
                if (this.mMain.UpdateOrderForm(of) == 0)
                {
                    // Clearing the items on success stops a later postback from reusing them.
                    this.mOrderForm.ItemArr = null;
                    this.mUserInf.intPointSum -= Convert.ToInt32(num7);
                    this.Session[StringDecoder.Decode("")]= this.mUserInf;
                    // The result table is built as HTML text for lbResult from fixed fragments,
                    // localized messages and the order ID.
                    str3 = StringDecoder.Decode("PAB0AGEAYgBsAGUAIABiAG8AcgBkAGUAcgA9ACcAMAAnACAAdwBpAGQAdABoAD0AJwA2ADAAMAAnAD4A");
                    str3 += StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+ADwAYgByAD4APAAvAHQAZAA+ADwALwB0AHIAPgA=");
                    str3 = str3 + StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+AA==") + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AbABiAE8ARgBJAEQA")) + of.OFID + StringDecoder.Decode("");
                    str = this.myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
                    str = str.Replace(StringDecoder.Decode("KAAwACkA"), StringDecoder.Decode("") + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("")) + StringDecoder.Decode("PAAvAGEAPgA="));
                    str = str.Replace(StringDecoder.Decode("KAAxACkA"), StringDecoder.Decode("") + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("VQBzAGUAcgBDAGUAbgB0AGUAcgBPAHIAZABlAHIARgBvAHIAbQA=")) + StringDecoder.Decode("PAAvAGEAPgA="));
                    str3 = str3 + StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+AA==") + str + StringDecoder.Decode("");
                    // The pay mode's intModeType chooses the follow-up. Type 3 may debit the
                    // user's fund, types 4 to 16 and 18 to 23 set num5 to 1 and keep the order in
                    // session, and type 17 sets num5 to 2 and builds a redirect URL. Type 1 adds
                    // nothing, and any other type adds a prompt naming the pay mode.
                    switch (mode2.intModeType)
                    {
                        case 3:
                            str = this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFAAYQB5AG0AZQBuAHQAUAByAG8AbQBwAHQAMQA="));
                            str = str.Replace(StringDecoder.Decode("KAAwACkA"), mode2.strPayMode);
                            str3 = str3 + StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+AA==") + str + StringDecoder.Decode("");
                            if (this.mConfigInf.OFVerifyType != 0)
                            {
                                break;
                            }
                            // The fund debit, and the extra state update with strPar2 set from a
                            // fixed code, happen only when OFVerifyType is 0. With verification,
                            // the case leaves after adding its prompt.
                            this.mUserInf.flFund -= of.OFMoneySum;
                            this.Session[StringDecoder.Decode("")] = this.mUserInf;
                            DSStructon.clsMain.stInParamter oStatePar;
                            oStatePar = new DSStructon.clsMain.stInParamter();
                            oStatePar.intType = 0;
                            oStatePar.strPar1 = of.OFID;
                            oStatePar.strPar2 = StringDecoder.Decode("MgA=");
                            this.mMain.UpdateOrderForm(oStatePar);
                            break;

                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                            num5 = 1;
                            this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0A")] = of;
                            break;

                        case 17:
                            num5 = 2;
                            this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0A")] = of;
                            // The redirect target is the pay mode's two remarks, then a fixed
                            // separator, then the order ID.
                            str2 = mode2.strRemark2 + mode2.strRemark1 + StringDecoder.Decode("PQA=") + of.OFID;
                            break;

                        case 1:
                            break;

                        default:
                            str = this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFAAYQB5AG0AZQBuAHQAUAByAG8AbQBwAHQAMgA="));
                            str = str.Replace(StringDecoder.Decode("KAAwACkA"), mode2.strPayMode);
                            str3 = str3 + StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+AA==") + str + StringDecoder.Decode("");
                            break;
                    }
                    // Every successful path, whatever the pay mode, ends the table with the pay
                    // mode's Explain text and the save time.
                    str3 = str3 + StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+AA==") + mode2.Explain + StringDecoder.Decode("");
                    str3 += StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+ADwAYgByAD4APAAvAHQAZAA+ADwALwB0AHIAPgA=");
                    str3 = str3 + StringDecoder.Decode("PAB0AHIAPgA8AHQAZAA+AA==") + this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFMAYQB2AGUATwB2AGUAcgBUAGkAbQBlAE0AcwBnAA==")) + this.mMain.FormatDateTime(now, 1) + StringDecoder.Decode("");
                    str3 += StringDecoder.Decode("PAAvAHQAYQBiAGwAZQA+AA==");
                    this.lbResult.Text = str3;
                    // The used voucher is cleared on the user before the user record is saved
                    // below.
                    this.mUserInf.myVoucher = new DSStructon.clsMain.stVoucher();
                    this.lbResultOFID.Text = of.OFID;
                    this.lbResultPayExplain.Text = mode2.Explain;
                    this.lbResultPayMode.Text = mode2.strPayMode;
                    this.lbResultOFTime.Text = this.mMain.FormatDateTime(now, 1);
                }
                else
                {
                    // On failure only the localized failure text is shown, and the user record,
                    // session and redirects are left alone.
                    this.lbResult.Text = this.myLanguagesDeal.GetMyString(StringDecoder.Decode("UwBoAG8AcABwAGkAbgBnAFMAYQB2AGUATwByAGQAZQByAEYAbwByAG0ARgBhAGkAbABNAHMAZwA="));
                    return;
                }
                // After a successful store, the user record is saved with intType 2, including the
                // new recipient fields, any fund change and the cleared voucher.
                oPar.intType = 2;
                this.mMain.UpdateUserInf(oPar, this.mUserInf);
                this.Session[StringDecoder.Decode("")] = this.mUserInf;
                // A non-empty lbGotoUrl takes precedence: Redirect ends the response, so the
                // payment redirects below do not run.
                if (((this.lbGotoUrl.Text != "")))
                {
                	this.Page.Response.Redirect(this.lbGotoUrl.Text);
                }
                // With no payment redirect pending (num5 of 0 or less), the result panel is shown.
                if (num5 <= 0)
                {
                    this.ShowPanel(3);
                }
                // With OFVerifyType 0, num5 of 1 redirects to a fixed target and num5 of 2
                // redirects to the URL built for type 17. With verification, every saved order
                // redirects to a fixed page instead.
                if (this.mConfigInf.OFVerifyType == 0)
                {
                    if (num5 == 1)
                    {
                        this.Page.Response.Redirect(StringDecoder.Decode(""));
                    }
                    if (num5 == 2)
                    {
                        this.Page.Response.Redirect(str2);
                        return;
                    }
                }
                else
                {
                    this.Page.Response.Redirect(StringDecoder.Decode("VQBzAGUAcgBDAGUAbgB0AGUAcgAuAGEAcwBwAHgAPwBhAGMAdABpAG8AbgA9AG8AcgBkAGUAcgBmAG8AcgBtAA=="));
                }
            }
        }

        /// <summary>
        /// Maps the user's grade to one of the product's twenty grade prices through ForPrice; for
        /// example, ForPrice 3 returns flPrice3. An unknown grade, or a ForPrice outside 1 to 20,
        /// gives 0, which SaveOrderForm reads as no grade price.
        /// </summary>
        private float GetGradePrice(int l_intUserGradeID, DSStructon.clsMain.stProductInf oProductInf)
        {
            DSStructon.clsMain.stUserGrade[] gradeArr;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            if (this.Application[StringDecoder.Decode("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] == null)
            {
                oPar.intType = 0;
                gradeArr = this.mMain.getAllGradeInf(oPar);
                this.Application[StringDecoder.Decode("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] = gradeArr;
            }
            else
            {
                gradeArr = (DSStructon.clsMain.stUserGrade[])this.Application[StringDecoder.Decode("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")];
            }
            checked
            {
                for (int index = 0; index < gradeArr.Length; index++)
                {
                    if (gradeArr[index].GradeID == l_intUserGradeID)
                    {
                        switch (gradeArr[index].ForPrice)
                        {
                            case 1:
                                return oProductInf.flPrice1;

                            case 2:
                                return oProductInf.flPrice2;

                            case 3:
                                return oProductInf.flPrice3;

                            case 4:
                                return oProductInf.flPrice4;

                            case 5:
                                return oProductInf.flPrice5;

                            case 6:
                                return oProductInf.flPrice6;

                            case 7:
                                return oProductInf.flPrice7;

                            case 8:
                                return oProductInf.flPrice8;

                            case 9:
                                return oProductInf.flPrice9;

                            case 10:
                                return oProductInf.flPrice10;

                            case 11:
                                return oProductInf.flPrice11;

                            case 12:
                                return oProductInf.flPrice12;

                            case 13:
                                return oProductInf.flPrice13;

                            case 14:
                                return oProductInf.flPrice14;

                            case 15:
                                return oProductInf.flPrice15;

                            case 16:
                                return oProductInf.flPrice16;

                            case 17:
                                return oProductInf.flPrice17;

                            case 18:
                                return oProductInf.flPrice18;

                            case 19:
                                return oProductInf.flPrice19;

                            case 20:
                                return oProductInf.flPrice20;

                            default:
                                return 0f;
                        }
                    }
                }
                return 0f;
            }
        }

        /// <summary>
        /// Sends the order mail to the customer with the template selected by the number 5, but
        /// only when that template's IsAuto is 0 and the order has an address. Subject and body
        /// placeholders get the shop name, order ID, total in PriceFormat, recipient name and
        /// address, and the body also gets the item text from getOrderShoppingInf.
        /// </summary>
        private void SendCustomerEmail(DSStructon.clsMain.stOrderForm myOrderForm)
        {
            DSStructon.clsMain.stEmail email;
            email = new DSStructon.clsMain.stEmail();
            DSStructon.clsMain.stSysEmail email2;
            var myStrArr = (DSStructon.clsMain.stMessageString[])this.Application[StringDecoder.Decode("TQBzAGcAUwB0AHIA")];
            email2 = this.mMain.getSelSysEMail(this.mConfigInf.SysEmail, 5);
            string str = "";
            if (email2.IsAuto != 0)
            {
                return;
            }
            if (myOrderForm.InEmail == "")
            {
                return;
            }
            // A template without a title sends nothing.
            if ((email2.IsAuto == 0) && (email2.EmailTitle != null))
            {
                str = this.mMain.getOrderShoppingInf(myOrderForm, myStrArr);
                email.strSubject = email2.EmailTitle;
                email.strBody = email2.EmailContent;
                email.strTo = myOrderForm.InEmail;
                email.intFormat = 1;
                email.strFrom = this.mConfigInf.SMTPEmail;
                email.SMTPServer = this.mConfigInf.SMTPServer;
                email.SMTPUser = this.mConfigInf.SMTPUser;
                email.SMTPPass = this.mConfigInf.SMTPPass;
                email.SMTPValidate = this.mConfigInf.SMTPValidate;
                email.SMTPCC = this.mConfigInf.SMTPCC;
                email.MailComponent = this.mConfigInf.MailComponent;
                email.MailPort = this.mConfigInf.MailPort;
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.mConfigInf.strWebName);
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBPAHIAZABlAHIASQBEAH0A"), myOrderForm.OFID);
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBNAG8AbgBlAHkAfQA="), myOrderForm.OFMoneySum.ToString(this.mConfigInf.PriceFormat));
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), myOrderForm.InUserName);
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBBAGQAZAByAGUAcwBzAH0A"), myOrderForm.InAddress);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.mConfigInf.strWebName);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBPAHIAZABlAHIASQBEAH0A"), myOrderForm.OFID);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBNAG8AbgBlAHkAfQA="), myOrderForm.OFMoneySum.ToString(this.mConfigInf.PriceFormat));
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), myOrderForm.InUserName);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBBAGQAZAByAGUAcwBzAH0A"), myOrderForm.InAddress);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBPAHIAZABlAHIASQBuAGYAfQA="), str);
                this.mMain.SendEmail(email);
            }
        }

        /// <summary>
        /// Works like SendCustomerEmail, but with the template selected by 54, addressed to the
        /// template's RecipientsEmail and without CC. It still returns when the customer's address
        /// is empty.
        /// </summary>
        private void SendAdminEmail(DSStructon.clsMain.stOrderForm myOrderForm)
        {
            DSStructon.clsMain.stEmail email;
            email = new DSStructon.clsMain.stEmail();
            DSStructon.clsMain.stSysEmail email2;
            var myStrArr = (DSStructon.clsMain.stMessageString[])this.Application[StringDecoder.Decode("TQBzAGcAUwB0AHIA")];
            email2 = this.mMain.getSelSysEMail(this.mConfigInf.SysEmail, 54);
            string str = "";
            if (email2.IsAuto != 0)
            {
                return;
            }
            if (myOrderForm.InEmail == "")
            {
                return;
            }
            if ((email2.IsAuto == 0) && (email2.EmailTitle != null))
            {
                str = this.mMain.getOrderShoppingInf(myOrderForm, myStrArr);
                email.strSubject = email2.EmailTitle;
                email.strBody = email2.EmailContent;
                email.strTo = email2.RecipientsEmail;
                email.intFormat = 1;
                email.strFrom =this.mConfigInf.SMTPEmail;
                email.SMTPServer = this.mConfigInf.SMTPServer;
                email.SMTPUser = this.mConfigInf.SMTPUser;
                email.SMTPPass = this.mConfigInf.SMTPPass;
                email.SMTPValidate = this.mConfigInf.SMTPValidate;
                email.MailComponent = this.mConfigInf.MailComponent;
                email.MailPort = this.mConfigInf.MailPort;
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.mConfigInf.strWebName);
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBPAHIAZABlAHIASQBEAH0A"), myOrderForm.OFID);
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBNAG8AbgBlAHkAfQA="), myOrderForm.OFMoneySum.ToString(this.mConfigInf.PriceFormat));
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), myOrderForm.InUserName);
                email.strSubject = email.strSubject.Replace(StringDecoder.Decode("ewBBAGQAZAByAGUAcwBzAH0A"), myOrderForm.InAddress);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBTAGgAbwBwAE4AYQBtAGUAfQA="), this.mConfigInf.strWebName);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBPAHIAZABlAHIASQBEAH0A"), myOrderForm.OFID);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBNAG8AbgBlAHkAfQA="), myOrderForm.OFMoneySum.ToString(this.mConfigInf.PriceFormat));
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBUAHIAdQBlAE4AYQBtAGUAfQA="), myOrderForm.InUserName);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBBAGQAZAByAGUAcwBzAH0A"), myOrderForm.InAddress);
                email.strBody = email.strBody.Replace(StringDecoder.Decode("ewBPAHIAZABlAHIASQBuAGYAfQA="), str);
                this.mMain.SendEmail(email);
            }
        }

        /// <summary>
        /// Copies the recipient fields and the chosen send and pay IDs into mUserInf, then stores
        /// it in session. Everything runs inside one try, so a non-numeric hidden label skips the
        /// session write while the fields assigned before it stay changed on mUserInf.
        /// </summary>
        private void SaveInceptInf()
        {
            try
            {
                this.mUserInf.strInTel = this.txtTEL.Text;
                this.mUserInf.strInTrueName = this.txtTrueName.Text;
                this.mUserInf.strInTrueName2 = this.txtTrueName2.Text;
                this.mUserInf.strInAddress = this.txtAddress.Text;
                this.mUserInf.strInEmail= this.txtEmail.Text;
                this.mUserInf.strInPostCode = this.txtPostCode.Text;
                this.mUserInf.intInSex = this.rblSex.SelectedIndex;
                try
                {
                    // The area ID is looked up by the typed area name, with 0 when unknown. The
                    // text itself is kept in AreaTwoOther for SaveOrderForm.
                    this.mUserInf.intInAreaOneID = this.GetAreaID(this.txtAreaOne.Text);
                    this.mUserInf.AreaTwoOther = this.txtAreaOne.Text;
                }
                catch
                {
                }
                try
                {
                    this.mUserInf.strInCity = this.txtCity.Text;
                }
                catch
                {
                }
                // These IDs become the user's preferred modes, which BindSendMode and BindPayMode
                // preselect on the next visit.
                this.mUserInf.intInSendMode = Convert.ToInt32(this.lbSendModeHide.Text);
                this.mUserInf.intInPayMode = Convert.ToInt32(this.lbPayModeHide.Text);
                this.Session[StringDecoder.Decode("")] = this.mUserInf;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match over the cached area list. Null, empty and unknown
        /// names give 0.
        /// </summary>
        private int GetAreaID(string l_strParameterName)
        {
            DSStructon.clsMain.stParamterArea[] areaArr;
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            if ((l_strParameterName == null) || (l_strParameterName == ""))
            {
                return 0;
            }
            if (this.Application[StringDecoder.Decode("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                oPar.intType = 1;
                areaArr = this.mMain.getAllParameter_AreaInf(oPar);
                this.Application[StringDecoder.Decode("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areaArr;
            }
            else
            {
                areaArr = (DSStructon.clsMain.stParamterArea[])this.Application[StringDecoder.Decode("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            checked
            {
                for (int index = 0; index < areaArr.Length; index++)
                {
                    if (areaArr[index].AreaName == l_strParameterName)
                    {
                        return areaArr[index].AreaID;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Fills the recipient fields from the loaded order. InUserSex true selects index 1,
        /// matching SaveOrderForm's Convert.ToBoolean of the selected index.
        /// </summary>
        private void ShowInceptInf()
        {
            try
            {
                this.txtTrueName.Text = this.mOrderForm.InUserName;
            }
            catch
            {
            }
            try
            {
                this.txtTrueName2.Text = this.mOrderForm.InUserName2;
            }
            catch
            {
            }
            this.txtAddress.Text = this.mOrderForm.InAddress;
            this.txtPostCode.Text = this.mOrderForm.InPostCode;
            this.txtEmail.Text = this.mOrderForm.InEmail;
            this.txtTEL.Text = this.mOrderForm.InTel;
            if (this.mOrderForm.InUserSex)
            {
                this.rblSex.SelectedIndex = 1;
            }
            else
            {
                this.rblSex.SelectedIndex = 0;
            }
            try
            {
                this.txtCity.Text = this.mOrderForm.InCity;
            }
            catch
            {
            }
            this.txtRemark.Text = this.mOrderForm.Remark;
        }

        /// <summary>
        /// Loads the order by ID and ends the response when it belongs to another user. mUserInf
        /// must already be set, which Page_Load does before calling this.
        /// </summary>
        private void LoadOrderForm(string l_strOFID)
        {
            DSStructon.clsMain.stInParamter oPar;
            oPar = new DSStructon.clsMain.stInParamter();
            oPar.intType = 0;
            oPar.strPar1 = l_strOFID;
            this.mOrderForm = this.mMain.getOrderForm(oPar);
            if (this.mOrderForm.UserID != this.mUserInf.intUserID)
            {
                this.Response.End();
            }
            // Stored under the edit entry that Page_Load restores on later postbacks.
            this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AXwBFAGQAaQB0AA==")] = this.mOrderForm;
        }

        /// <summary>
        /// Rebuilds the item list from the grid's text boxes, matching each row to the existing
        /// item at the same index, and stores the result in session.
        /// </summary>
        private void ReadShoppingItems()
        {
            int productID;
            int num3;
            int num5;
            // With no rows, the order is left unchanged.
            int num4 = this.dgShopping.Items.Count;
            if (num4 > 0)
            {
                DSStructon.clsMain.stProductInf[] oldItemArr = this.mOrderForm.ItemArr;
                this.mOrderForm.ItemArr = null;
                // The new array has exactly one entry per grid row. ItemArr must have at least as
                // many entries, which BindShopping's one row per item provides.
                DSStructon.clsMain.stProductInf[] infArr = new DSStructon.clsMain.stProductInf[checked(num4-1) + 1];
                int index;
                index = 0;
                do
                {
                    infArr[index] = oldItemArr[index];//保留此行的商品、价格与重量
                    productID = infArr[index].ProductID;
                    string specialtyStr = ((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBTAHAAZQBjAGkAYQBsAGkAdAB5AA=="))).Text.ToString();
                    string str2 = ((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBOAGEAbQBlAA=="))).Text.ToString();
                    string lLine1Remark = ((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBPAHQAaABlAHIAUgBlAG0AYQByAGsAMQA="))).Text.ToString();
                    string lLine2Remark = ((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBPAHQAaABlAHIAUgBlAG0AYQByAGsAMgA="))).Text.ToString();
                    string lLine3Remark = ((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBPAHQAaABlAHIAUgBlAG0AYQByAGsAMwA="))).Text.ToString();
                    try
                    {
                        // Negative or unparsable amounts become 1, while zero is kept.
                        num3 = Convert.ToInt32(((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBBAG0AbwB1AG4AdAA="))).Text);
                        if (num3 < 0)
                        {
                            num3 = 1;
                        }
                    }
                    catch
                    {
                        num3 = 1;
                    }
                    try
                    {
                        // The row's item ID falls back to 1 when it does not parse.
                        num5 = Convert.ToInt32(((TextBox)this.dgShopping.Items[index].FindControl(StringDecoder.Decode("dAB4AHQASQB0AGUAbQBJAEQA"))).Text);
                    }
                    catch
                    {
                        num5 = 1;
                    }
                    // ProductID is set again from the copied item, so grid edits cannot change
                    // which product a line refers to.
                    infArr[index].ProductID = productID;
                    infArr[index].ProductName = str2;
                    infArr[index].strSpeciality = specialtyStr;
                    infArr[index].intAmount = num3;
                    infArr[index].OtherRemark1 = lLine1Remark;
                    infArr[index].OtherRemark2 = lLine2Remark;
                    infArr[index].OtherRemark3 = lLine3Remark;
                    infArr[index].intTemp1 = num5;
                    index = checked(index+1);
                }
                while (index < num4);
                // The list is replaced only after every row is read. A throw inside the loop
                // leaves ItemArr null on the instance, but the session keeps its earlier copy.
                this.mOrderForm.ItemArr = infArr;
                this.Session[StringDecoder.Decode("TwByAGQAZQByAEYAbwByAG0AXwBFAGQAaQB0AA==")] = this.mOrderForm;
            }
        }
    }
}
