/*
 * Shows one picture news item chosen by the InfID query value, and maps a news class type number
 * to its title. Page_Load sets the library connection, then reads the site configuration and the
 * full picture news list from application state. Each is loaded from the library and stored there
 * only on first use, so later requests reuse the same objects. It then scans the list for the
 * requested item and copies its fields into the protected strings. getNewsClassTitle follows the
 * same cache-then-scan pattern over the news class list.
 */
namespace BririRa.TP1
{
    using DSLibrary;
    using DSStructon;
    using System;
    using System.Web.UI;

    public class ViewPicNews : UserControl
    {
        private DSLibrary.clsMain mMain = new DSLibrary.clsMain();
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected LanguagesManage myLanguagesDeal;
        /// <summary>
        /// These strings stay null unless Page_Load finds a matching item with a positive InfID.
        /// </summary>
        protected string strmNewsBrief;
        protected string strmNewsContent;
        protected string strmNewsLink;
        protected string strmNewsPic;
        protected string strmNewsTime;
        protected string strmNewsTitle;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Throws when the application has no ConnectionString entry, since ToString is then
            // called on null.
            this.mMain.Connection = this.Application["ConnectionString"].ToString();
            if (this.Application["ConfigInf"] == null)
            {
                this.mConfigInf = this.mMain.getConfigInf();
                this.Application["ConfigInf"] = this.mConfigInf;
            }
            else
            {
                this.mConfigInf = (DSStructon.clsMain.stConfigInf) this.Application["ConfigInf"];
            }
            int num = 0;
            try
            {
                // A missing InfID converts to 0, and a non-numeric one throws and the exception is
                // swallowed, so in both cases num stays 0 and no lookup happens.
                num = Convert.ToInt32(this.Page.Request.QueryString["InfID"]);
            }
            catch
            {
            }
            if (num > 0)
            {
                DSStructon.clsMain.stTextInf[] infArray;
                DSStructon.clsMain.stTextInf inf = new DSStructon.clsMain.stTextInf();
                DSStructon.clsMain.stInParamter inParamter = new DSStructon.clsMain.stInParamter();
                inParamter.intType = 0;
                inParamter.intNum1 = -1;
                if (this.Application["AllPicNewsInf"] == null)
                {
                    inParamter.intType = 0;
                    infArray = this.mMain.getAllPicNewsInf(inParamter);
                    this.Application["AllPicNewsInf"] = infArray;
                }
                else
                {
                    infArray = (DSStructon.clsMain.stTextInf[]) this.Application["AllPicNewsInf"];
                }
                // Linear search that stops at the first element whose InfID equals num; with no
                // match, inf keeps the freshly constructed value from above.
                for (int i = 0; i < infArray.Length; i++)
                {
                    if (infArray[i].InfID == num)
                    {
                        inf = infArray[i];
                        break;
                    }
                }
                if (inf.InfID > 0)
                {
                    this.strmNewsTitle = inf.Title;
                    this.strmNewsContent = inf.Content;
                    this.strmNewsTime = this.mMain.FormatDateTime(inf.Time, 1);
                    this.strmNewsPic = inf.strPicUrl;
                    this.strmNewsBrief = inf.strBrief;
                    this.strmNewsLink = inf.LinkUrl;
                }
            }
        }

        protected string getNewsClassTitle(int intTypeID)
        {
            DSStructon.clsMain.stNewsClass[] strArray;
            if (this.Application["AllNewsClass"] == null)
            {
                DSStructon.clsMain.stInParamter inParamter = new DSStructon.clsMain.stInParamter();
                inParamter.intType = 0;
                strArray = this.mMain.getAllNewsClassInf(inParamter);
                this.Application["AllNewsClass"] = strArray;
            }
            else
            {
                strArray = (DSStructon.clsMain.stNewsClass[]) this.Application["AllNewsClass"];
            }
            // Returns the title of the first class whose ClassType equals intTypeID, or an empty
            // string when none matches or the array is empty.
            for (int i = 0; i < strArray.Length; i++)
            {
                if (strArray[i].ClassType == intTypeID)
                {
                    return strArray[i].ClassTitle;
                }
            }
            return "";
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
