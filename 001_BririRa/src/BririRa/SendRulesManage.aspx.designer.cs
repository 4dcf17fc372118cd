namespace BririRa.Admin
{
    public partial class SendRulesManage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.Label lbEditID;
        protected LanguagesDeal myLanguagesDeal;
        protected global::System.Web.UI.WebControls.Panel Pan1;
        protected global::System.Web.UI.WebControls.ImageButton btAddNew;
        protected global::System.Web.UI.WebControls.DataGrid dgList;
        protected global::System.Web.UI.WebControls.Panel Pan2;
        protected global::System.Web.UI.WebControls.Label lbMessage;
        protected global::System.Web.UI.WebControls.ImageButton ibtReturn;
        protected global::System.Web.UI.WebControls.TextBox txtSendMode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtMinWeight;
        protected global::System.Web.UI.WebControls.CompareValidator cpvMinWeight;
        protected global::System.Web.UI.WebControls.TextBox txtMaxWeight;
        protected global::System.Web.UI.WebControls.CompareValidator cpvMaxWeight;
        protected global::System.Web.UI.WebControls.CheckBoxList cblUserGrade;
        protected global::System.Web.UI.WebControls.CheckBox ckSelShow;
        protected global::System.Web.UI.WebControls.TextBox txtOrder;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOrder;
        protected global::System.Web.UI.WebControls.CompareValidator cpvOrder;
        protected global::System.Web.UI.WebControls.CheckBoxList cblDepotPurview;
        protected global::System.Web.UI.WebControls.RadioButtonList rblRulesType;
        protected global::System.Web.UI.WebControls.Panel PanRulesType1;
        protected global::System.Web.UI.WebControls.TextBox txtStartValue;
        protected global::System.Web.UI.WebControls.CompareValidator cpvStartValue;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvStartValue;
        protected global::System.Web.UI.WebControls.TextBox txtStartCharge;
        protected global::System.Web.UI.WebControls.CompareValidator cpvStartCharge;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvStartCharge;
        protected global::System.Web.UI.WebControls.TextBox txtLadderValue;
        protected global::System.Web.UI.WebControls.CompareValidator cpvLadderValue;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLadderValue;
        protected global::System.Web.UI.WebControls.TextBox txtLadderCharge;
        protected global::System.Web.UI.WebControls.CompareValidator cpvLadderCharge;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLadderCharge;
        protected global::System.Web.UI.WebControls.TextBox txtEndValue;
        protected global::System.Web.UI.WebControls.CompareValidator cpvEndValue;
        protected global::System.Web.UI.WebControls.TextBox txtEndCharge;
        protected global::System.Web.UI.WebControls.CompareValidator cpvEndCharge;
        protected global::System.Web.UI.WebControls.Panel PanRulesType2;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile myfile;
        protected global::System.Web.UI.WebControls.ListBox ltbAreaID;
        protected global::System.Web.UI.WebControls.TreeView tvArea;
        protected global::System.Web.UI.WebControls.Button btLadderAddItem;
        protected global::System.Web.UI.WebControls.Button btLadderAddItem2;
        protected global::System.Web.UI.WebControls.Panel PanRulesTypeList1;
        protected global::System.Web.UI.WebControls.DataGrid dgLadderItem;
        protected global::System.Web.UI.WebControls.Panel PanRulesTypeList2;
        protected global::System.Web.UI.WebControls.DataGrid dgLadderItem2;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtContent;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtPrintFormat;
        protected global::System.Web.UI.WebControls.Button btSubmit;
        protected global::System.Web.UI.WebControls.Button btSave;
        protected global::System.Web.UI.WebControls.Button btSubmit2;
        protected global::System.Web.UI.WebControls.Button btSave2;
        protected global::System.Web.UI.WebControls.Label lbInfo;
    }
}
