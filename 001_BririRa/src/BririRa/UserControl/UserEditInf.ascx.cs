/*
 * Shows a signed-in user's stored profile in a form and writes the edited values back through
 * DSLibrary.clsMain. Page_Load reads the user record from Session and hides the panel when there
 * is none. On the first request it binds the lookup lists and then calls ShowUserInf, which
 * selects the stored values in them. btSubmit_Click reloads the stored record, lays the non-empty
 * inputs over it, saves it and then refreshes the Session copy. Lookup arrays are cached in
 * Application state, and IsAreaCharge decides whether the area is picked from a flat list or from
 * the three-level chain drlSendArea, drlSendArea2 and drlSendArea3.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BririRa.UserControl
{
    public class UserEditInf : System.Web.UI.UserControl
    {
        /// <summary>
        /// Data-access object used by every method here; Page_Load sets its Connection on each
        /// request before any load or save call runs.
        /// </summary>
        DSLibrary.clsMain clsUseMain = new DSLibrary.clsMain();
        protected TextBox txtPass;
        protected TextBox txtSurePass;
        protected CompareValidator CompareValidator1;

        /// <summary>
        /// Copy of the user record kept in Session; Page_Load reloads it on every request, and its
        /// intUserID picks the record that ShowUserInf and btSubmit_Click read.
        /// </summary>
        private DSStructon.clsMain.stUserInf myUserInf = new DSStructon.clsMain.stUserInf();
        /// <summary>
        /// Configuration taken from Application state on each request; GetMessageString uses its
        /// CharSet to build the resource file path.
        /// </summary>
        private DSStructon.clsMain.stConfigInf myConfigInf = new DSStructon.clsMain.stConfigInf();
        /// <summary>
        /// Supplies all label, button and message text through GetMyString; Page_Load and the
        /// handlers call it on every request, so it must be non-null by then.
        /// </summary>
        protected LanguagesManage myLanguagesDeal;
        protected Panel PanUserEditInf;
        protected Label lbErrMessage;
        protected TextBox txtName;
        protected TextBox txtRecommenderNumber;
        protected TextBox txtTrueName;
        protected TextBox txtName2;
        protected TextBox txtIDCard;
        protected RadioButtonList rblSex;
        protected RadioButtonList rblUserType;
        protected TextBox txtEmail;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtAddress;
        protected TextBox txtPostCode;
        protected TextBox txtCity;
        protected TextBox txtTel;
        protected TextBox txtHandset;
        protected TextBox txtIMNumber;
        protected RadioButtonList rblIMType;
        /// <summary>
        /// Two ways to pick an area: drlAreaOne and drlAreaTwo are flat lists, while drlSendArea,
        /// drlSendArea2 and drlSendArea3 form a chain in which each list holds the children of the
        /// item chosen above it. IsAreaCharge decides which way is used.
        /// </summary>
        protected DropDownList drlAreaOne;
        protected DropDownList drlSendArea;
        protected DropDownList drlSendArea2;
        protected DropDownList drlSendArea3;
        /// <summary>
        /// The Enabled state of these validators follows the visibility of their lists in
        /// BindSendArea2 and BindSendArea3, so a hidden list is not validated.
        /// </summary>
        protected RangeValidator rvdSendArea;
        protected RangeValidator rvdSendArea2;
        protected RangeValidator rvdSendArea3;
        protected DropDownList drlAreaTwo;

        protected DropDownList drlSendMode;
        protected DropDownList drlPayMode;
        protected TextBox txtExpressPrintName;
        protected Button btSubmit;

        /// <summary>
        /// Each request first checks for a Session user. The first request then binds lists and
        /// fills the form, and every request sets the language text.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            clsUseMain.Connection = Application[StringPlus.frm.ASPStr("dfXbJgVaQ")].ToString();
            myConfigInf = (DSStructon.clsMain.stConfigInf)Application[StringPlus.frm.ASPStr("dfXbJgVaQ")];
            // With no user in Session the edit panel is hidden and nothing else runs, including
            // the language and validator text below.
            if (Session[StringPlus.frm.ASPStr("dfXbJgVaQ")] != null)
            {
                PanUserEditInf.Visible = true;
                myUserInf = (DSStructon.clsMain.stUserInf)Session[StringPlus.frm.ASPStr("dfXbJgVaQ")];
            }
            else
            {
                PanUserEditInf.Visible = false;
                return;
            }
            // Binding and filling happen only on the first request; on postbacks view state keeps
            // the items and the user's edits, and rebinding would overwrite them.
            if (!this.Page.IsPostBack)
            {
                // Every list must be bound before ShowUserInf runs, because ShowUserInf selects
                // the stored values among the bound items.
                BindSendMode();
                BindPayMode();
                //初始化
                try
                {
                    // If IsAreaCharge throws, for example because no send-mode array could be
                    // loaded, the catch falls back to the flat first-level list.
                    if (IsAreaCharge())
                    {
                        drlSendArea.Visible = true;
                        drlAreaOne.Visible = false;
                        BindSendArea();
                    }
                    else
                    {
                        drlSendArea.Visible = false;
                        drlAreaOne.Visible = true;
                        BindAreaOne();
                    }
                }
                catch
                {
                    drlAreaOne.Visible = true;
                    BindAreaOne();
                }
                // drlAreaTwo is bound in both modes; only the first-level picker changes with the
                // charging mode.
                BindAreaTwo();
                BindIMType();
                ShowUserInf(myUserInf.intUserID);
            }
            // Text is set on every request, postbacks included, so it follows the language that
            // myLanguagesDeal currently serves.
            RegularExpressionValidator1.ErrorMessage = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("dfXbJgVaQ"));
            btSubmit.Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("dfXbJgVaQ"));
            SetLanguageText();
            // Errors while setting the validator messages are swallowed, so a failing lookup here
            // leaves the default messages in place.
            try
            {
                rvdSendArea.ErrorMessage = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdABBAHIAZQBhAA=="));
                rvdSendArea2.ErrorMessage = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdABBAHIAZQBhAA=="));
                rvdSendArea3.ErrorMessage = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdABBAHIAZQBhAA=="));
            }
            catch
            {
            }
        }
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {

        }
        /// <summary>
        /// Loads the record for userID and copies it into the form. A failure at any step goes to
        /// the outer catch, which leaves every later field unfilled and shows no message.
        /// </summary>
        private void ShowUserInf(int userID)
        {
            try
            {
                DSStructon.clsMain.stUserInf userInf = new DSStructon.clsMain.stUserInf();
                DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
                // intType 1 with the id in strPar2 is the lookup that btSubmit_Click also uses.
                // RefreshSessionUser looks the user up by name with intType 0 instead.
                inParam.intType = 1;
                inParam.strPar2 = userID.ToString();
                userInf = clsUseMain.GetUserInf(inParam);
                txtName.Text = userInf.strUserName;
                txtTrueName.Text = userInf.strTrueName.ToString();
                txtAddress.Text = userInf.strAddress.ToString();
                txtPostCode.Text = userInf.strPostCode.ToString();
                txtEmail.Text = userInf.strEmail.ToString();
                txtTel.Text = userInf.strTel.ToString();
                txtIDCard.Text = userInf.strIDCard;
                // Any intSex other than 0 selects the second item, so 0 maps to index 0 and, for
                // example, 1 or 2 map to index 1.
                if (userInf.intSex == 0)
                {
                    rblSex.SelectedIndex = 0;
                }
                else
                {
                    rblSex.SelectedIndex = 1;
                }
                // Each list is matched by comparing item values with the number as text. For
                // example, intSendMode 3 selects the item whose value is "3". When nothing
                // matches, the list keeps no selection.
                drlSendMode.ClearSelection();
                for (int i = 0; i < drlSendMode.Items.Count; i++)
                {
                    if (drlSendMode.Items[i].Value == userInf.intSendMode.ToString())
                    {
                        drlSendMode.SelectedIndex = i;
                        break;
                    }
                }
                drlPayMode.ClearSelection();
                for (int i = 0; i < drlPayMode.Items.Count; i++)
                {
                    if (drlPayMode.Items[i].Value == userInf.intPayMode.ToString())
                    {
                        drlPayMode.SelectedIndex = i;
                        break;
                    }
                }
                rblUserType.ClearSelection();
                for (int i = 0; i < rblUserType.Items.Count; i++)
                {
                    if (rblUserType.Items[i].Value == userInf.intUserType.ToString())
                    {
                        rblUserType.SelectedIndex = i;
                        break;
                    }
                }
                this.txtIMNumber.Text = userInf.IMNumber;
                rblIMType.ClearSelection();
                for (int i = 0; i < rblIMType.Items.Count; i++)
                {
                    if (rblIMType.Items[i].Value == userInf.IMTypeID.ToString())
                    {
                        rblIMType.SelectedIndex = i;
                        break;
                    }
                }

                // In chain mode SelectSendArea rebuilds and selects all three levels from the
                // single stored AreaOneID. In flat mode AreaOneID and AreaTwoID are selected in
                // their own lists.
                if (IsAreaCharge())
                {
                    SelectSendArea(userInf.AreaOneID);
                }
                else
                {
                    try
                    {
                        drlAreaOne.ClearSelection();
                        for (int i = 0; i < drlAreaOne.Items.Count; i++)
                        {
                            if (drlAreaOne.Items[i].Value == userInf.AreaOneID.ToString())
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
                        drlAreaTwo.ClearSelection();
                        for (int i = 0; i < drlAreaTwo.Items.Count; i++)
                        {
                            if (drlAreaTwo.Items[i].Value == userInf.AreaTwoID.ToString())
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
                // Each optional field has its own try, so a failure on one does not stop the
                // fields after it.
                try
                {
                    txtName2.Text = userInf.strTrueName2;
                }
                catch
                {
                }
                try
                {
                    txtCity.Text = userInf.strCity;
                }
                catch
                {
                }
                try
                {
                    txtHandset.Text = userInf.strHandset;
                }
                catch
                {
                }
                try
                {
                    txtRecommenderNumber.Text = userInf.RecommenderNumber;
                }
                catch
                {
                }
                try
                {
                    txtExpressPrintName.Text = userInf.ExpressPrintName;

                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills drlSendMode from the send-mode array, which is fetched once and cached in
        /// Application state. A null fetch result is stored as null, so the next call fetches
        /// again.
        /// </summary>
        private void BindSendMode()
        {
            //初始化送货方式
            DataTable dsSendMode = new DataTable();
            DataRow drSendMode;
            int i;
            DSStructon.clsMain.stSendMode[] sendModes;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] == null)
            {
                inParam.intType = 1;
                sendModes = clsUseMain.getSendModeInf(inParam);
                Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] = sendModes;
            }
            else
            {
                sendModes = (DSStructon.clsMain.stSendMode[])Application[StringPlus.frm.ASPStr("dfXbJgVaQ")];
            }
            // The first column holds the integer value and the second the display text;
            // DataValueField and DataTextField must use the same ASPStr keys as these column
            // names.
            dsSendMode.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsSendMode.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            // A null array leaves the table empty, so the list is bound with no items.
            if (sendModes != null)
            {
                for (i = 0; i < sendModes.Length; i++)
                {
                    drSendMode = dsSendMode.NewRow();
                    drSendMode[0] = sendModes[i].intSendID;
                    drSendMode[1] = sendModes[i].strSendMode;
                    dsSendMode.Rows.Add(drSendMode);

                }
            }
            drlSendMode.DataSource = dsSendMode.DefaultView;
            drlSendMode.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
            drlSendMode.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
            drlSendMode.DataBind();
        }
        /// <summary>
        /// Fills drlPayMode from the cached pay-mode array in the same way BindSendMode fills
        /// drlSendMode.
        /// </summary>
        private void BindPayMode()
        {
            //初始化付款方式
            DataTable dsPayMode = new DataTable();
            DataRow drPayMode;
            int i;
            DSStructon.clsMain.stPayMode[] payModes;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] == null)
            {
                inParam.intType = 1;
                payModes = clsUseMain.getPayModeInf(inParam);
                Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] = payModes;
            }
            else
            {
                payModes = (DSStructon.clsMain.stPayMode[])Application[StringPlus.frm.ASPStr("dfXbJgVaQ")];
            }
            dsPayMode.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsPayMode.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            if (payModes != null)
            {
                for (i = 0; i < payModes.Length; i++)
                {
                    drPayMode = dsPayMode.NewRow();
                    drPayMode[0] = payModes[i].intPayID;
                    drPayMode[1] = payModes[i].strPayMode;
                    dsPayMode.Rows.Add(drPayMode);

                }
            }
            drlPayMode.DataSource = dsPayMode.DefaultView;
            drlPayMode.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
            drlPayMode.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
            drlPayMode.DataBind();
        }
        /// <summary>
        /// Checks the email and name with StringCheck, reloads the stored record, lays the form
        /// values over it and saves it with UpdateUserInf. On success it also refreshes the Session
        /// copy.
        /// </summary>
        protected void btSubmit_Click(object sender, System.EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string trueName = txtTrueName.Text.Trim();
            string idCard = txtIDCard.Text.Trim();
            string sex = rblSex.SelectedValue;
            string userType = rblUserType.SelectedValue;
            string address = txtAddress.Text.Trim();
            string postCode = txtPostCode.Text.Trim();
            string tel = txtTel.Text.Trim();
            string sendMode = drlSendMode.SelectedValue;
            string payMode = drlPayMode.SelectedValue;
            // Input rejected by clsUseMain.StringCheck stops the save and shows a message; the
            // name check runs only after the email check passes.
            if (!clsUseMain.StringCheck(email))
            {
                lbErrMessage.Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("dfXbJgVaQ"));
                return;
            }
            if (!clsUseMain.StringCheck(trueName))
            {
                lbErrMessage.Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("TQBzAGcAVAByAHUAZQBOAGEAbQBlAEMAaABhAHIATABhAHcAbABlAHMAcwBBAGcAYQBpAG4ASQBuAHAAdQB0AA=="));
                return;
            }
            try
            {
                DSStructon.clsMain.stUserInf userInf = new DSStructon.clsMain.stUserInf();
                DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
                inParam.intType = 1;
                inParam.strPar2 = myUserInf.intUserID.ToString();
                // The stored record is reloaded so that fields not on this form keep their saved
                // values when the whole record is written back.
                userInf = clsUseMain.GetUserInf(inParam);
                try
                {
                    if (txtName2.Text != "")
                    {
                        userInf.strInTrueName2 = txtName2.Text;
                    }
                }
                catch
                {
                }
                // Convert.ToInt32 throws on an empty SelectedValue. If no sex or user type is
                // selected, the outer catch shows the general error and nothing is saved.
                userInf.intPayMode = Convert.ToInt32(payMode);
                userInf.intSendMode = Convert.ToInt32(sendMode);
                userInf.intSex = Convert.ToInt32(sex);
                userInf.intUserType = Convert.ToInt32(userType);
                // Each empty text input keeps the stored value, so a field can be changed but not
                // cleared from this form.
                if (address != "")
                {
                    userInf.strAddress = address;
                }
                if (tel != "")
                {
                    userInf.strTel = tel;
                }
                if (trueName != "")
                {
                    userInf.strTrueName = trueName;
                }
                if (email != "")
                {
                    userInf.strEmail = email;
                }
                if (postCode != "")
                {
                    userInf.strPostCode = postCode;
                }
                if (idCard != "")
                {
                    userInf.strIDCard = idCard;
                }
                //取出IM信息
                userInf.IMNumber = txtIMNumber.Text;
                // Unlike the fields above, IMNumber is copied even when empty. IMTypeID falls back
                // to 0 when the selected value does not convert.
                try
                {
                    userInf.IMTypeID = Convert.ToInt32(rblIMType.SelectedValue);
                }
                catch
                {
                    userInf.IMTypeID = 0;
                }
                // In chain mode the deepest selected level wins. For example, with drlSendArea at
                // 10 and drlSendArea2 at 20, areaID becomes 20. Any conversion error in the try
                // keeps the value reached so far.
                if (IsAreaCharge())
                {
                    int areaID = Convert.ToInt32(drlSendArea.SelectedValue);
                    try
                    {
                        if (Convert.ToInt32(drlSendArea2.SelectedValue) > 0)
                        {
                            areaID = Convert.ToInt32(drlSendArea2.SelectedValue);
                        }
                        // The third-level value replaces areaID whenever drlSendArea3 is visible.
                        // If its value does not convert, the catch keeps the second-level choice.
                        if (Convert.ToInt32(drlSendArea3.Visible) > 0)
                        {
                            areaID = Convert.ToInt32(drlSendArea3.SelectedValue);
                        }
                    }
                    catch
                    {
                    }
                    userInf.AreaOneID = areaID;
                }
                else
                {
                    // In flat mode each level is stored on its own and becomes 0 when its value
                    // does not convert. In chain mode AreaTwoID is never touched and keeps its
                    // stored value.
                    try
                    {
                        userInf.AreaOneID = Convert.ToInt32(drlAreaOne.SelectedValue);
                    }
                    catch
                    {
                        userInf.AreaOneID = 0;
                    }
                    try
                    {
                        userInf.AreaTwoID = Convert.ToInt32(drlAreaTwo.SelectedValue);
                    }
                    catch
                    {
                        userInf.AreaTwoID = 0;
                    }

                }
                // The same non-empty rule as above applies to these optional fields, each inside
                // its own try.
                try
                {
                    if (txtName2.Text != "")
                    {

                        userInf.strTrueName2 = txtName2.Text;
                    }
                }
                catch
                {
                }
                try
                {
                    if (txtCity.Text != "")
                    {

                        userInf.strCity = txtCity.Text;
                    }
                }
                catch
                {
                }
                try
                {
                    if (txtHandset.Text != "")
                    {

                        userInf.strHandset = txtHandset.Text;
                    }
                }
                catch
                {
                }
                try
                {
                    if (txtExpressPrintName.Text != "")
                    {
                        userInf.ExpressPrintName = txtExpressPrintName.Text;
                    }
                }
                catch
                {
                }
                inParam.intType = 3;//表示以ID=
                // A return of 0 takes the success branch, which shows one message and reloads the
                // Session copy. Any other return shows a different message and leaves Session
                // unchanged.
                if (clsUseMain.UpdateUserInf(inParam, userInf) == 0)
                {
                    lbErrMessage.Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("VABlAHgAdABVAHAAZABhAHQAZQBTAHUAYwBjAGUAZQBkAE0AcwBnAA=="));
                    RefreshSessionUser();
                }
                else
                {
                    lbErrMessage.Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("dfXbJgVaQ"));
                }
            }
            catch
            {
                // Any exception during reload, conversion or update ends here, so the user sees
                // one general message whichever step failed.
                lbErrMessage.Text = myLanguagesDeal.GetMyString("GeneralErrorMsg");
            }
        }
        /// <summary>
        /// Sets each radio item's text from a key made of a base key plus the item's index. For
        /// example, the first two items of rblSex use the base key with "0" and "1" appended.
        /// </summary>
        private void SetLanguageText()
        {
            int i;
            for (i = 0; i < rblSex.Items.Count; i++)
            {
                rblSex.Items[i].Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("dfXbJgVaQ") + i.ToString());
            }
            for (i = 0; i < rblUserType.Items.Count; i++)
            {
                rblUserType.Items[i].Text = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("dfXbJgVaQ") + i.ToString());
            }
        }
        /// <summary>
        /// Looks up Key in a message list parsed from a resource file. The parsed list is cached in
        /// Application state, so the file is read only while that entry is null.
        /// </summary>
        protected string GetMessageString(string Key)
        {
            DSStructon.clsMain.stMessageString[] messageStrings;
            string filePath;
            if (Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] == null)
            {
                filePath = Request.PhysicalApplicationPath;
                // A path separator is added only when PhysicalApplicationPath does not already end
                // with one, which keeps the joined path from doubling it.
                if (!filePath.EndsWith(StringPlus.frm.ASPStr("XAA=")))
                {
                    filePath = filePath + StringPlus.frm.ASPStr("XAA=");
                }
                // The file path is built from the application root, an ASPStr prefix, the
                // configured CharSet and an ASPStr file name.
                filePath = filePath + StringPlus.frm.ASPStr("dfXbJgVaQ") + myConfigInf.CharSet + StringPlus.frm.ASPStr("XABSAGUAcwBvAHUAcgBjAGUAcwAuAHgAbQBsAA==");
                messageStrings = clsUseMain.getAllMessageString(filePath);
                Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] = messageStrings;

            }
            else
            {
                messageStrings = (DSStructon.clsMain.stMessageString[])Application[StringPlus.frm.ASPStr("dfXbJgVaQ")];
            }
            string message = clsUseMain.getMessageKey(messageStrings, Key);
            return message;
        }
        /// <summary>
        /// Binds the IM types from a cached array and preselects the default entry; ShowUserInf
        /// later replaces that selection when the stored IMTypeID matches an item.
        /// </summary>
        private void BindIMType()
        {
            //绑定IM标识
            DataTable dsIM = new DataTable();
            DataRow drIM;
            int i;
            int defaultIM=0;
            DSStructon.clsMain.stParamterIM[] imArr;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            dsIM.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsIM.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEkATQA=")] == null)
            {
                inParam.intType = 0;
                imArr = clsUseMain.getAllParameter_IMInf(inParam);
                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEkATQA=")] = imArr;
            }
            else
            {
                imArr = (DSStructon.clsMain.stParamterIM[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEkATQA=")];
            }
            if (imArr != null)
            {
                for (i = 0; i < imArr.Length; i++)
                {
                    drIM = dsIM.NewRow();
                    drIM[0] = imArr[i].IMID;
                    drIM[1] = imArr[i].IMName;
                    dsIM.Rows.Add(drIM);
                    // If several entries are marked default, the last one wins; with none marked,
                    // index 0 stays selected.
                    if (imArr[i].IsDefault == 1)
                    {
                        defaultIM = i;
                    }
                }
            }
            rblIMType.DataSource = dsIM.DefaultView;
            rblIMType.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
            rblIMType.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
            rblIMType.DataBind();
            rblIMType.ClearSelection();
            rblIMType.SelectedIndex = defaultIM;
        }
        /// <summary>
        /// Binds the first-level areas (fetch type 1) below a placeholder row whose value is 0, so
        /// choosing the placeholder saves AreaOneID as 0.
        /// </summary>
        private void BindAreaOne()
        {
            //绑定一级地区
            DataTable dsArea = new DataTable();
            DataRow drArea;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                inParam.intType = 1;
                areas = clsUseMain.getAllParameter_AreaInf(inParam);
                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            dsArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            drArea = dsArea.NewRow();
            drArea[0] = 0;
            drArea[1] = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdAA="));
            dsArea.Rows.Add(drArea);
            if (areas != null)
            {
                for (i = 0; i < areas.Length; i++)
                {
                    drArea = dsArea.NewRow();
                    drArea[0] = areas[i].AreaID;
                    drArea[1] = areas[i].AreaName;
                    dsArea.Rows.Add(drArea);
                }
            }

            this.drlAreaOne.DataSource = dsArea.DefaultView;
            drlAreaOne.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
            drlAreaOne.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
            drlAreaOne.DataBind();
        }
        /// <summary>
        /// Same as BindAreaOne but fetches type 2 into its own Application entry, so the two levels
        /// are cached apart.
        /// </summary>
        private void BindAreaTwo()
        {
            //绑定二级地区
            DataTable dsArea = new DataTable();
            DataRow drArea;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")] == null)
            {
                inParam.intType = 2;
                areas = clsUseMain.getAllParameter_AreaInf(inParam);
                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEAVAB3AG8A")];
            }
            dsArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            drArea = dsArea.NewRow();
            drArea[0] = 0;
            drArea[1] = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("VABlAHgAdABQAGwAZQBhAHMAZQBTAGUAbABlAGMAdAA="));
            dsArea.Rows.Add(drArea);
            if (areas != null)
            {
                for (i = 0; i < areas.Length; i++)
                {
                    drArea = dsArea.NewRow();
                    drArea[0] = areas[i].AreaID;
                    drArea[1] = areas[i].AreaName;
                    dsArea.Rows.Add(drArea);
                }
            }

            this.drlAreaTwo.DataSource = dsArea.DefaultView;
            drlAreaTwo.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
            drlAreaTwo.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
            drlAreaTwo.DataBind();
        }
        /// <summary>
        /// Swaps in a fresh copy of the user record after an update so that later requests see the
        /// saved values.
        /// </summary>
        private void RefreshSessionUser()
        {
            //由于更新了用户信息，所以需要换新Session用户对象
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            // BuyInfArr is taken from the old Session object and put back onto the reloaded one,
            // so it carries over whatever GetUserInf returns for that field.
            DSStructon.clsMain.stProductInf[] buyInfArr = myUserInf.BuyInfArr;
            inParam.intType = 0;
            inParam.strPar1 = myUserInf.strUserName;
            myUserInf = clsUseMain.GetUserInf(inParam);
            myUserInf.BuyInfArr = buyInfArr;
            Session[StringPlus.frm.ASPStr("dfXbJgVaQ")] = myUserInf;
        }
        /// <summary>
        /// Binds the top level of the area chain with no placeholder row. It uses the same cache
        /// entry as BindAreaOne, so both read one shared area array.
        /// </summary>
        private void BindSendArea()
        {
            //绑定起始省


            DataTable dsSendArea = new DataTable();
            DataRow drSendArea;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                inParam.intType = 1;
                areas = clsUseMain.getAllParameter_AreaInf(inParam);

                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            dsSendArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsSendArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));

            if (areas != null)
            {
                for (i = 0; i < areas.Length; i++)
                {
                    // Only areas whose AreaLevel string is 4 characters long form the top level;
                    // the lower levels filter on lengths 8 and 12.
                    if (areas[i].AreaLevel.Length == 4)
                    {
                        drSendArea = dsSendArea.NewRow();
                        drSendArea[0] = areas[i].AreaID;
                        drSendArea[1] = areas[i].AreaName;
                        dsSendArea.Rows.Add(drSendArea);
                    }
                }
            }
            try
            {
                this.drlSendArea.DataSource = dsSendArea.DefaultView;
                drlSendArea.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
                drlSendArea.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
                drlSendArea.DataBind();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds drlSendArea2 from the 8-character areas whose FatherID is the item selected in
        /// drlSendArea.
        /// </summary>
        private void BindSendArea2()
        {

            //绑定起始市
            DataTable dsSendArea = new DataTable();
            DataRow drSendArea;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                inParam.intType = 1;
                areas = clsUseMain.getAllParameter_AreaInf(inParam);

                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            // An empty selection in drlSendArea makes Convert.ToInt32 throw here; nothing in this
            // method catches it, so it reaches the caller.
            int parentID = Convert.ToInt32(drlSendArea.SelectedValue);
            dsSendArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsSendArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            drSendArea = dsSendArea.NewRow();
            drSendArea[0] = 0;
            drSendArea[1] = myLanguagesDeal.GetMyString(StringPlus.frm.ASPStr("TwByAGQAZQByAEYAbwByAG0AUwBlAG4AZABSAHUAbABlAHMAUwBlAGwAZQBjAHQAQQByAGUAYQAyAA=="));
            dsSendArea.Rows.Add(drSendArea);

            if (areas != null)
            {
                for (i = 0; i < areas.Length; i++)
                {
                    if (areas[i].AreaLevel.Length == 8 && areas[i].FatherID == parentID)
                    {
                        drSendArea = dsSendArea.NewRow();
                        drSendArea[0] = areas[i].AreaID;
                        drSendArea[1] = areas[i].AreaName;
                        dsSendArea.Rows.Add(drSendArea);
                    }
                }
            }
            try
            {
                // The placeholder row is always present, so more than one row means at least one
                // child exists. For example, three children give four rows and show the list; no
                // children give one row and hide the list with its validator.
                if (dsSendArea.Rows.Count > 1)
                {
                    drlSendArea2.Visible = true;
                    rvdSendArea2.Enabled = true;

                    this.drlSendArea2.DataSource = dsSendArea.DefaultView;
                    drlSendArea2.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
                    drlSendArea2.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
                    drlSendArea2.DataBind();
                }
                else
                {
                    rvdSendArea2.Enabled = false;
                    drlSendArea2.Visible = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds drlSendArea3 from the 12-character areas whose FatherID is the item selected in
        /// drlSendArea2.
        /// </summary>
        private void BindSendArea3()
        {

            //绑定起始县
            DataTable dsSendArea = new DataTable();
            DataRow drSendArea;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                inParam.intType = 1;
                areas = clsUseMain.getAllParameter_AreaInf(inParam);

                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            int parentID = Convert.ToInt32(drlSendArea2.SelectedValue);
            dsSendArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dsSendArea.Columns.Add(StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));

            if (areas != null)
            {
                for (i = 0; i < areas.Length; i++)
                {
                    if (areas[i].AreaLevel.Length == 12 && areas[i].FatherID == parentID)
                    {
                        drSendArea = dsSendArea.NewRow();
                        drSendArea[0] = areas[i].AreaID;
                        drSendArea[1] = areas[i].AreaName;
                        dsSendArea.Rows.Add(drSendArea);
                    }
                }
            }
            try
            {
                // The list and its validator are shown only when more than one child row was
                // found; otherwise both are hidden.
                if (dsSendArea.Rows.Count > 1)
                {
                    this.rvdSendArea3.Enabled = true;
                    drlSendArea3.Visible = true;
                    this.drlSendArea3.DataSource = dsSendArea.DefaultView;
                    drlSendArea3.DataTextField = StringPlus.frm.ASPStr("RABhAHQAYQBUAGUAeAB0AA==");
                    drlSendArea3.DataValueField = StringPlus.frm.ASPStr("RABhAHQAYQBWAGEAbAB1AGUA");
                    drlSendArea3.DataBind();
                }
                else
                {
                    rvdSendArea3.Enabled = false;
                    drlSendArea3.Visible = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// In chain mode a new top-level choice hides and clears both lower lists, then rebuilds
        /// level two. Level three stays hidden until level two changes.
        /// </summary>
        protected void drlSendArea_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (IsAreaCharge())
            {
                try
                {
                    drlSendArea2.ClearSelection();

                    drlSendArea2.Visible = false;
                    drlSendArea3.ClearSelection();
                    drlSendArea3.Visible = false;
                }
                catch
                {
                }
                BindSendArea2();
            }
            else
            {
                // Outside chain mode the event only rebinds the send-mode list.
                BindSendMode();
            }
        }
        protected void drlSendArea2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            BindSendArea3();
        }
        protected void drlSendArea3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Returns true as soon as any cached send mode has ChargeMode 2; it reads the same cache
        /// that BindSendMode fills.
        /// </summary>
        private bool IsAreaCharge()
        {
            //[20060626]按送货方式判断
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stSendMode[] sendModes = null;
            if (Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] == null)
            {
                inParam.intType = 1;
                sendModes = clsUseMain.getSendModeInf(inParam);
                Application[StringPlus.frm.ASPStr("dfXbJgVaQ")] = sendModes;
            }
            else
            {
                sendModes = (DSStructon.clsMain.stSendMode[])Application[StringPlus.frm.ASPStr("dfXbJgVaQ")];
            }
            // A null array makes this loop throw. Page_Load catches that and falls back to the
            // flat list, and the other callers' own catches handle it where they have them.
            for (int i = 0; i < sendModes.Length; i++)
            {
                if (sendModes[i].ChargeMode == 2)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the area chain and selects the stored area together with its father and
        /// grandfather.
        /// </summary>
        private void SelectSendArea(int areaID)
        {
            int provinceID = 0;
            int cityID = 0;
            int selfID = 0;
            int j;
            int k;
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if (Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                inParam.intType = 1;
                areas = clsUseMain.getAllParameter_AreaInf(inParam);

                Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])Application[StringPlus.frm.ASPStr("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (areas != null)
            {
                // Walks up at most two FatherID links. For example, for area 30 whose father is
                // 20, whose father is 10: selfID is 30, cityID is 20 and provinceID is 10. A
                // top-level area sets only selfID.
                for (i = 0; i < areas.Length; i++)
                {
                    if (areas[i].AreaID == areaID)
                    {
                        selfID = areaID;
                        if (areas[i].FatherID > 0)
                        {
                            for (j = 0; j < areas.Length; j++)
                            {
                                if (areas[j].AreaID == areas[i].FatherID)
                                {
                                    cityID = areas[j].AreaID;
                                    if (areas[j].FatherID > 0)
                                    {
                                        for (k = 0; k < areas.Length; k++)
                                        {
                                            if (areas[k].AreaID == areas[j].FatherID)
                                            {
                                                provinceID = areas[k].AreaID;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            // Each level is matched against all three ids, so the list picks whichever ancestor it
            // contains. In the example, drlSendArea selects 10, drlSendArea2 then lists the
            // children of 10 and selects 20, and drlSendArea3 selects 30.
            BindSendArea();
            this.drlSendArea.ClearSelection();
            for (i = 0; i < drlSendArea.Items.Count; i++)
            {
                // Items whose value equals the ASPStr key are never selected, even when one of the
                // ids matches that value.
                if (this.drlSendArea.Items[i].Value != StringPlus.frm.ASPStr("MAA="))
                {
                    if (this.drlSendArea.Items[i].Value == provinceID.ToString() || this.drlSendArea.Items[i].Value == cityID.ToString() || this.drlSendArea.Items[i].Value == selfID.ToString())
                    {
                        this.drlSendArea.SelectedIndex = i;
                        break;
                    }
                }
            }
            // Each lower level is rebuilt only after the level above it has its selection, because
            // BindSendArea2 and BindSendArea3 read their parent id from the list above.
            if (drlSendArea.Visible)
            {
                BindSendArea2();
                this.drlSendArea2.ClearSelection();
                for (i = 0; i < drlSendArea2.Items.Count; i++)
                {
                    if (this.drlSendArea2.Items[i].Value != StringPlus.frm.ASPStr("MAA="))
                    {
                        if (this.drlSendArea2.Items[i].Value == provinceID.ToString() || this.drlSendArea2.Items[i].Value == cityID.ToString() || this.drlSendArea2.Items[i].Value == selfID.ToString())
                        {
                            this.drlSendArea2.SelectedIndex = i;
                            break;
                        }
                    }
                }
                // drlSendArea2 is visible only when BindSendArea2 found children, so areas with no
                // second level stop the walk here.
                if (drlSendArea2.Visible)
                {
                    BindSendArea3();
                    this.drlSendArea3.ClearSelection();
                    for (i = 0; i < drlSendArea3.Items.Count; i++)
                    {
                        if (this.drlSendArea3.Items[i].Value != StringPlus.frm.ASPStr("MAA="))
                        {
                            if (this.drlSendArea3.Items[i].Value == provinceID.ToString() || this.drlSendArea3.Items[i].Value == cityID.ToString() || this.drlSendArea3.Items[i].Value == selfID.ToString())
                            {
                                this.drlSendArea3.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
