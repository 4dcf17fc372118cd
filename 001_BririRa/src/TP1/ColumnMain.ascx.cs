/*
 * Shows the content of one column in a label, chosen by an ID taken from the page route or the
 * query string. Page_Load sets the data-layer connection, loads the site configuration (cached in
 * Application state) and copies the visitor's login details from Session. It then calls
 * GetColumnInf, which takes the full column list from an Application cache or the data layer.
 * GetColumnInf swaps in a language-specific list when the session language is not the default,
 * then finds the column by ID. Every vbClass call relies on the connection string being set first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace BririRa.TP1
{
    public partial class ColumnMain : System.Web.UI.UserControl
    {
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected LanguagesManage myLanguagesDeal;
        DSLibrary.clsMain vbClass = new DSLibrary.clsMain();
        protected DSStructon.clsMain.stColumnInf mColumnInf;
        protected string strmColumnID;
        DSStructon.clsMain.stUserInf stInf;
        protected string mstrUserName;
        protected string mstrTrueName;
        protected bool mblIsUserLogin;
        protected int mintUserGradeID;
        protected Left Left1;
        protected System.Web.UI.WebControls.Label lbColumnContent;//专栏的内容
        protected void Page_Load(object sender, EventArgs e)
        {
            // This must run before any vbClass call below, because each of them reads from this
            // connection.
            vbClass.Connection = Application["ConnectionString"].ToString();

            // The configuration is fetched once and shared by all requests; later requests only
            // cast the cached value.
            if (Application["ConfigInf"] == null)
            {
                mConfigInf = vbClass.getConfigInf();
                Application["ConfigInf"] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
            }
 
            // Without a session user, the grade is 0 and the user-name fields keep their previous
            // values, which are null on a fresh control.
            if (Session["UserInf"] != null)
            {
                stInf = (DSStructon.clsMain.stUserInf)Session["UserInf"];
                this.mblIsUserLogin = true;
                this.mintUserGradeID = stInf.intGradeID;
                this.mstrUserName = stInf.strUserName;
                this.mstrTrueName = stInf.strTrueName;
            }
            else
            {
                this.mblIsUserLogin = false;
                this.mintUserGradeID = 0;
            }

            int intColumnID = 0;			//专栏的ID值
            // The route value wins; the query string is tried only when the route gives 0. For
            // example, route "12" gives 12, and no route with ?ColumnID=7 gives 7. A non-numeric
            // value throws, the empty catch swallows it, intColumnID stays 0 and strmColumnID
            // stays unset.
            string colName = this.Page.RouteData.Values["id"] as string;
            try
            {
                if (colName != null && colName != "")
                {
                    intColumnID = Convert.ToInt32(colName);
                }
                if (intColumnID == 0)
                {
                    intColumnID = Convert.ToInt32(this.Page.Request.QueryString["ColumnID"]);
                }
                strmColumnID = intColumnID.ToString();
            }
            catch { }

            // Content is loaded only for a positive ID that isShowColumn accepts.
            if (intColumnID > 0 && isShowColumn(intColumnID))
                GetColumnInf(intColumnID);
        }

        //Get columns intro
        void GetColumnInf(int intColumnID)
        {
            //Get all the cloumns of the website
            DSStructon.clsMain.stColumnInf[] mAllColumnInfArray;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();


            // The default list is cached under one fixed key for all requests.
            if (Application["vbDSColumnInfType0"] != null)
                mAllColumnInfArray = (DSStructon.clsMain.stColumnInf[])Application["vbDSColumnInfType0"];
            else
            {
                mInParamter.intType = 0;
                mAllColumnInfArray = vbClass.getAllColumnInf(mInParamter);
                Application["vbDSColumnInfType0"] = mAllColumnInfArray;
            }

            //Multi-Languages
            if (mConfigInf.LanguageInf.Length > 0 && Session["LanguageID"] != null)
            {
                DSStructon.clsMain.stColumnInf[] mAllColumnInfArrayTemp;
                String sLID = Session["LanguageID"].ToString();
                if (!vbClass.CheckIsDefaultLanguage(mConfigInf.LanguageInf, sLID))
                {

                    // Each language gets its own cache entry, keyed by the prefix plus the
                    // language ID.
                    if (Application["vbDSColumnInfType1A" + sLID] != null)
                        mAllColumnInfArrayTemp = (DSStructon.clsMain.stColumnInf[])Application["vbDSColumnInfType1A" + sLID];
                    else
                    {
                        mInParamter.intType = 1;
                        mInParamter.strPar1 = sLID;
                        mAllColumnInfArrayTemp = vbClass.getAllColumnInf(mInParamter);
                        Application["vbDSColumnInfType1A" + sLID] = mAllColumnInfArrayTemp;
                    }


                    // A null or empty translated list leaves the default list in use.
                    if (mAllColumnInfArrayTemp != null && mAllColumnInfArrayTemp.Length > 0)
                        mAllColumnInfArray = mAllColumnInfArrayTemp;
                }
            }
            //Multi-Languages End

            for (int i = 0; i < mAllColumnInfArray.Length; i++)
            {
                if (mAllColumnInfArray[i].ColumnID == intColumnID)
                {
                    this.lbColumnContent.Text = mAllColumnInfArray[i].Content;
                    mColumnInf = mAllColumnInfArray[i];
                    break;
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Initialisation runs before the base OnInit.
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
        }
    }
}
