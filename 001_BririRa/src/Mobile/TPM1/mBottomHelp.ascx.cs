/*
 * Loads the site configuration and the bottom help entries, keeping each in application state so
 * later requests reuse the stored copy instead of fetching it again. getClassChildData filters
 * those entries by a class ID, so it depends on Page_Load having filled mHelpInf first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Caching;
using static DSStructon.clsMain;
using DSLibrary;


namespace BririRa.Mobile.TPM1
{
    public class mBottomHelp : System.Web.UI.UserControl
    {

        clsMain cfs = new clsMain();
        stConfigInf cft;

        protected LanguagesManage myLanguagesDeal;

        protected stBottomHelpInf[] mHelpInf;

        protected void Page_Load(object sender, EventArgs e)
        {
            DSStructon.clsMain.stInParamter inP1 = new DSStructon.clsMain.stInParamter();

            // The connection is set on every load, before either cache check, because a cache miss
            // fetches through cfs.
            cfs.Connection = Application[clsConstant.strAppConnection].ToString();

            if (Application[clsConstant.strCacheConfig] == null)
            {
                cft = cfs.getConfigInf();
                Application[clsConstant.strCacheConfig] = cft;
            }
            else
            {
                cft = (stConfigInf)Application[clsConstant.strCacheConfig];
            }

            if (Application[clsConstant.strCacheBottomHelp] == null)
            {
                inP1.intType = 0;
                mHelpInf = cfs.getAllBottomHepInf(inP1);
                // The fetched array goes into application state, where later requests to any page
                // using this control share it.
                Application[clsConstant.strCacheBottomHelp] = mHelpInf;
            }
            else
            {
                mHelpInf = (stBottomHelpInf[])Application[clsConstant.strCacheBottomHelp];
            }

        }

        protected stBottomHelpInf[] getClassChildData(int FdClassID)
        {
            stInParamter inP = new stInParamter();
            // Type 1 with the class ID as text in strPar1 is handed to the filter together with
            // the array loaded in Page_Load.
            inP.intType = 1;
            inP.strPar1 = FdClassID.ToString();
            stBottomHelpInf[] mTextBookInf = cfs.FilterBottomHelpInf(inP, mHelpInf);
            return mTextBookInf;
        }
    }
}
