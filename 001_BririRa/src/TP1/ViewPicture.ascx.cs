/*
 * Shows one picture chosen by the PicId query value and looks up localized messages. Page_Load
 * sets the connection and takes the configuration from application state, loading and storing it
 * on first use. It then stores the raw PicId and calls getPicInfomation, which fetches that
 * picture from the library and copies its fields and a generated image string into the protected
 * strings. GetMessageString builds its resource file path from the configuration's CharSet, so it
 * depends on Page_Load having set mConfigInf first.
 */
namespace BririRa.TP1
{
    using DSLibrary;
    using DSStructon;
    using System;
    using System.Web.UI;

    public class ViewPicture : UserControl
    {
        private DSLibrary.clsMain mMain = new DSLibrary.clsMain();
        private DSImage.clsMain mImage = new DSImage.clsMain();
        private DSStructon.clsMain.stConfigInf mConfigInf;
        protected string strmPicExplain;
        protected string strmPicID;
        protected string strmPicInf;
        protected string strmPicSmallUrl;
        protected string strmPicTitle;
        protected string strmPicUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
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
            // Kept as the raw query string text, possibly null, and passed unchanged to the
            // library as strPar1.
            this.strmPicID = this.Page.Request.QueryString["PicId"];
            this.getPicInfomation();
        }

        private void getPicInfomation()
        {
            DSStructon.clsMain.stPicInf picInf;
            DSStructon.clsMain.stInParamter inParamter = new DSStructon.clsMain.stInParamter();
            inParamter.intType = 0;
            inParamter.strPar1 = this.strmPicID;
            picInf = this.mMain.getPicInf(inParamter);
            // Only a PicUrl equal to the empty string skips the copy, and the five fields then
            // stay null.
            if (!(picInf.PicUrl == ""))
            {
                this.strmPicTitle = picInf.PicTitle;
                this.strmPicExplain = picInf.PicExplain;
                this.strmPicUrl = picInf.PicUrl;
                this.strmPicSmallUrl = picInf.PicSmallUrl;
                this.strmPicInf = this.mImage.getstrImage2(picInf.PicUrl, 0, 0, picInf.PicTitle);
            }
        }

        protected string GetMessageString(string Key)
        {
            DSStructon.clsMain.stMessageString[] strArray;
            if (this.Application["MessageString"] == null)
            {
                string filePath = base.Request.PhysicalApplicationPath;
                // For an application path of C:\site this builds
                // C:\site\Languages\<CharSet>\Resources.xml; the backslash is appended only when
                // missing.
                if (!filePath.EndsWith(@"\"))
                {
                    filePath = filePath + @"\";
                }
                filePath = filePath + "Languages\\" + this.mConfigInf.CharSet + "\\Resources.xml";
                strArray = this.mMain.getAllMessageString(filePath);
                // The array is cached application-wide, so the CharSet in effect at the first call
                // decides the language for all later calls.
                this.Application["MessageString"] = strArray;
            }
            else
            {
                strArray = (DSStructon.clsMain.stMessageString[]) this.Application["MessageString"];
            }
            string str2 = this.mMain.getMessageKey(strArray, Key);
            return str2;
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
