namespace BririRa.UserControl
{

    public partial class UserInceptInf
    {
        protected LanguagesManage myLanguagesDeal;
        protected global::System.Web.UI.WebControls.Panel Pan1;
        protected global::System.Web.UI.WebControls.LinkButton lbtAddNew;
        protected global::System.Web.UI.WebControls.DataGrid dgList;
        protected global::System.Web.UI.WebControls.Button btFirst;
        protected global::System.Web.UI.WebControls.Button btPre;
        protected global::System.Web.UI.WebControls.Button btNext;
        protected global::System.Web.UI.WebControls.Button btLast;
        protected global::System.Web.UI.WebControls.Label lbPage;
        protected global::System.Web.UI.WebControls.TextBox txtPageNum;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected global::System.Web.UI.WebControls.Button btGo;
        protected global::System.Web.UI.WebControls.Panel Pan2;
        protected global::System.Web.UI.WebControls.ImageButton ibtReturn;
        protected global::System.Web.UI.WebControls.TextBox txtTrueName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtTrueName2;
        protected global::System.Web.UI.WebControls.RadioButtonList rblSex;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtPostCode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtTel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtCity;
        protected global::System.Web.UI.WebControls.DropDownList drlAreaTwo;
        protected global::System.Web.UI.WebControls.DropDownList drlAreaOne;
        protected global::System.Web.UI.WebControls.CheckBox ckIsDefault;
        protected global::System.Web.UI.WebControls.Button btSubmit;
        protected global::System.Web.UI.WebControls.Button btSave;
        protected global::System.Web.UI.WebControls.Label lbInfo;
    }
}
