namespace BririRa.mAdmin
{
    public partial class mMomentsSave
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lbEditID;
        protected global::System.Web.UI.WebControls.Label lbAddItemType;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.DropDownList drlClass;
        protected global::System.Web.UI.WebControls.CheckBox ckIsShow;
        protected global::System.Web.UI.WebControls.CheckBox ckIsTop;
        protected global::System.Web.UI.WebControls.CheckBox ckIsReview;
        protected global::System.Web.UI.WebControls.TextBox txtVisitCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile fileone1;

        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lbItemType1;
        protected global::System.Web.UI.WebControls.Label lbItemID1;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem1;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem1;

        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lbItemType2;
        protected global::System.Web.UI.WebControls.Label lbItemID2;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem2;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem2;

        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lbItemType3;
        protected global::System.Web.UI.WebControls.Label lbItemID3;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem3;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem3;

        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::System.Web.UI.WebControls.Label lbItemType4;
        protected global::System.Web.UI.WebControls.Label lbItemID4;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem4;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem4;

        protected global::System.Web.UI.WebControls.Panel Panel5;
        protected global::System.Web.UI.WebControls.Label lbItemType5;
        protected global::System.Web.UI.WebControls.Label lbItemID5;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem5;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem5;

        protected global::System.Web.UI.WebControls.Panel Panel6;
        protected global::System.Web.UI.WebControls.Label lbItemType6;
        protected global::System.Web.UI.WebControls.Label lbItemID6;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem6;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem6;

        protected global::System.Web.UI.WebControls.Panel Panel7;
        protected global::System.Web.UI.WebControls.Label lbItemType7;
        protected global::System.Web.UI.WebControls.Label lbItemID7;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem7;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem7;

        protected global::System.Web.UI.WebControls.Panel Panel8;
        protected global::System.Web.UI.WebControls.Label lbItemType8;
        protected global::System.Web.UI.WebControls.Label lbItemID8;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem8;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem8;

        protected global::System.Web.UI.WebControls.Panel Panel9;
        protected global::System.Web.UI.WebControls.Label lbItemType9;
        protected global::System.Web.UI.WebControls.Label lbItemID9;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem9;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem9;

        protected global::System.Web.UI.WebControls.Panel Panel10;
        protected global::System.Web.UI.WebControls.Label lbItemType10;
        protected global::System.Web.UI.WebControls.Label lbItemID10;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem10;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem10;

        protected global::System.Web.UI.WebControls.Panel Panel11;
        protected global::System.Web.UI.WebControls.Label lbItemType11;
        protected global::System.Web.UI.WebControls.Label lbItemID11;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem11;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem11;

        protected global::System.Web.UI.WebControls.Panel Panel12;
        protected global::System.Web.UI.WebControls.Label lbItemType12;
        protected global::System.Web.UI.WebControls.Label lbItemID12;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem12;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem12;

        protected global::System.Web.UI.WebControls.Panel Panel13;
        protected global::System.Web.UI.WebControls.Label lbItemType13;
        protected global::System.Web.UI.WebControls.Label lbItemID13;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem13;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem13;

        protected global::System.Web.UI.WebControls.Panel Panel14;
        protected global::System.Web.UI.WebControls.Label lbItemType14;
        protected global::System.Web.UI.WebControls.Label lbItemID14;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem14;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem14;

        protected global::System.Web.UI.WebControls.Panel Panel15;
        protected global::System.Web.UI.WebControls.Label lbItemType15;
        protected global::System.Web.UI.WebControls.Label lbItemID15;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem15;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem15;

        protected global::System.Web.UI.WebControls.Panel Panel16;
        protected global::System.Web.UI.WebControls.Label lbItemType16;
        protected global::System.Web.UI.WebControls.Label lbItemID16;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileItem16;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtItem16;

        protected global::System.Web.UI.WebControls.Button btAddItemType1;
        protected global::System.Web.UI.WebControls.Button btAddItemType2;
        protected global::System.Web.UI.WebControls.Button btAddItemType3;
        protected global::System.Web.UI.WebControls.Button btSubmit;
    }
}
