/*
 * Builds the shared shop region of a page as an ASP.NET user control. Page_Load loads the site
 * configuration, sets banner labels and panel visibility from it, totals the signed-in user's cart
 * and fills the protected strings and URLs that the markup reads. Lookup lists such as
 * configuration, ads, news classes, user grades, brand sorts and online-service settings are
 * fetched through DSLibrary's clsMain on first use and kept in Application state, so later
 * requests from any session reuse the same arrays. The signed-in user comes from Session and
 * drives the cart totals and grade name. LoadConfig must run first because every later step reads
 * mConfigInf, and adInfArr must be filled before the ad helpers run.
 */
namespace BririRa.TP1 {
    using DSLibrary;
    using DSStructon;
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using static XGVAP29pn35nHcHdyF2.ALa2hyuA;
    using clsMain = DSStructon.clsMain;

    /// <summary>
    /// User control whose protected fields (the ad strings, product and search URLs, login flag and
    /// grade data) are filled in Page_Load and read by the control's markup; none of them are set
    /// until Page_Load has finished.
    /// </summary>
    public class Main1 : UserControl {
        private DSImage.clsMain imageHelper = new DSImage.clsMain();
        private DSLibrary.clsMain dataAccess = new DSLibrary.clsMain();
        protected LanguagesManage myLanguagesDeal;
        protected clsMain.stConfigInf mConfigInf;
        /// <summary>
        /// Starts as an empty table, so the markup can bind to it even when LoadAdImageTable finds
        /// no ad and leaves it unchanged.
        /// </summary>
        protected System.Data.DataTable mAdImgTable = new System.Data.DataTable();
        protected string strFlutterMsg;
        protected string strCoupletMsg;
        protected string strRotatorMsg;
        protected string strSuspendMsg;
        protected string stradHtmlCodeMsg;
        /// <summary>
        /// Copied out of Session in Page_Load; when no user is stored it keeps its default value,
        /// so BuyInfArr is null and intGradeID is 0.
        /// </summary>
        private clsMain.stUserInf userInf;
        /// <summary>
        /// Ad list shared through Application state; GetCoupletAd, GetRotatorAd, GetSuspendAd,
        /// GetFlutterAd, GetHtmlCodeAd and LoadAdImageTable all filter it, so it must be assigned
        /// before they run.
        /// </summary>
        private clsMain.stadInf[] adInfArr;
        protected string mstrNewProductUrl;
        protected string mstrHotProductUrl;
        protected string mstrCommendProductUrl;
        protected string mstrSpecailProductUrl;
        protected string mstrFindUrl;
        protected string mstrAdvFindUrl;
        protected string mstrAttrFindUrl;
        protected string mstrTarget;
        protected bool mblIsUserLogin;
        protected int mintUserGradeID;
        protected string mstrUserGradeName;
        protected UserControl UserLogin1;
        protected Label lbShopping1;
        protected Label lbShopping2;
        protected Subscibe Subscibe1;
        protected HtmlForm Form1;
        protected UserVote UserVote1;
        protected System.Web.UI.WebControls.Label PanBrand;
        protected System.Web.UI.WebControls.Label PanBrandSort;
        protected BrandSort BrandSort1;
        protected System.Web.UI.WebControls.Label lbBanner2;
        protected Panel PanNew;
        protected System.Web.UI.WebControls.Label lbBanner3;
        protected Panel PanCommend;
        protected System.Web.UI.WebControls.Label lbBanner4;
        protected Panel PanSpecail;
        protected Panel PanHotSales;

        public Main1() {
        }

        /// <summary>
        /// Returns the title of the first news class whose ClassType equals intTypeID, localized to
        /// the session language when one applies, or "" when no class matches.
        /// </summary>
        protected string getNewsClassTitle(int intTypeID) {
            clsMain.stNewsClass[] allNewsClassInf;
            int index;
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            // The full class list is fetched once with intType 0 and cached under this Application
            // key; later calls on any session reuse that array unless the entry is cleared.
            if (base.Application[fzt("DQBvAHIAbQBhAGwATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=")] == null) {
                thisParam.intType = 0;
                allNewsClassInf = this.dataAccess.getAllNewsClassInf(thisParam);
                base.Application[fzt("DQBvAHIAbQBhAGwATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=")] = allNewsClassInf;
            } else {
                allNewsClassInf = (clsMain.stNewsClass[])base.Application[fzt("DQBvAHIAbQBhAGwATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=")];
            }
            for (index = 0; index < allNewsClassInf.Length; index = checked(index + 1)) {
                if (allNewsClassInf[index].ClassType == intTypeID) {
                    // The match is passed with its own ClassID so GetLocalizedNewsClass can swap
                    // in the same class from the language-specific list.
                    return this.GetLocalizedNewsClass(allNewsClassInf[index], allNewsClassInf[index].ClassID).ClassTitle;
                }
            }
            return "";
        }

        /// <summary>
        /// Builds the link text for a news class from the type id; with IsHtml equal to 1 a
        /// static-page form is used, otherwise only a fixed prefix and the id.
        /// </summary>
        protected string getNewsClassLink(int intTypeID) {
            string str;
            if (this.mConfigInf.IsHtml == 1) {
                // When an HTML folder is configured, the folder, a fixed path segment, the id and
                // a fixed suffix are joined; an empty or null folder falls back to the id with the
                // suffix only.
                if ((this.mConfigInf.strHtmlFolder != null) && (this.mConfigInf.strHtmlFolder != "")) {
                    str = (this.mConfigInf.strHtmlFolder + fzt("LwBuAGUAdwBzAGMAbABhAHMAcwA=") + intTypeID.ToString()) + fzt("LgBoAHQAbQA=");
                } else {
                    str = fzt("") + intTypeID.ToString() + fzt("LgBoAHQAbQA=");
                }
            } else {
                str = fzt("") + intTypeID.ToString();
            }
            return str;
        }

        /// <summary>
        /// Same lookup as getNewsClassTitle but over picture-news classes, under its own
        /// Application key, and without language substitution.
        /// </summary>
        protected string getPicNewsClassTitle(int intTypeID) {
            clsMain.stPicNewsClass[] allPicNewsClassInf;
            int index;
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            if (base.Application[fzt("DQBvAHIAbQBhAGwAUABpAGMATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=")] == null) {
                thisParam.intType = 0;
                allPicNewsClassInf = this.dataAccess.getAllPicNewsClassInf(thisParam);
                base.Application[fzt("DQBvAHIAbQBhAGwAUABpAGMATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=")] = allPicNewsClassInf;
            } else {
                allPicNewsClassInf = (clsMain.stPicNewsClass[])base.Application[fzt("DQBvAHIAbQBhAGwAUABpAGMATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=")];
            }
            for (index = 0; index < allPicNewsClassInf.Length; index = checked(index + 1)) {
                if (allPicNewsClassInf[index].ClassType == intTypeID) {
                    return allPicNewsClassInf[index].ClassTitle;
                }
            }
            return "";
        }

        /// <summary>
        /// Picks the price column tied to the user's grade: the grade whose GradeID matches
        /// supplies ForPrice, a number from 1 to 20 that selects flPrice1 to flPrice20. For example
        /// ForPrice 3 returns flPrice3.
        /// </summary>
        private float GetGradePrice(int intGradeID, clsMain.stProductInf myProductInf) {
            clsMain.stUserGrade[] allGradeInf;
            int index;
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            // Grade list is cached under the same Application key that GetGradeName uses, so
            // whichever method runs first fills it for both.
            if (base.Application[fzt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] == null) {
                thisParam.intType = 0;
                allGradeInf = this.dataAccess.getAllGradeInf(thisParam);
                base.Application[fzt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] = allGradeInf;
            } else {
                allGradeInf = (clsMain.stUserGrade[])base.Application[fzt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")];
            }
            for (index = 0; index < allGradeInf.Length; index = checked(index + 1)) {
                if (allGradeInf[index].GradeID == intGradeID) {
                    switch (allGradeInf[index].ForPrice) {
                        case 1:
                            return myProductInf.flPrice1;
                        case 2:
                            return myProductInf.flPrice2;
                        case 3:
                            return myProductInf.flPrice3;
                        case 4:
                            return myProductInf.flPrice4;
                        case 5:
                            return myProductInf.flPrice5;
                        case 6:
                            return myProductInf.flPrice6;
                        case 7:
                            return myProductInf.flPrice7;
                        case 8:
                            return myProductInf.flPrice8;
                        case 9:
                            return myProductInf.flPrice9;
                        case 10:
                            return myProductInf.flPrice10;
                        case 11:
                            return myProductInf.flPrice11;
                        case 12:
                            return myProductInf.flPrice12;
                        case 13:
                            return myProductInf.flPrice13;
                        case 14:
                            return myProductInf.flPrice14;
                        case 15:
                            return myProductInf.flPrice15;
                        case 0x10:
                            return myProductInf.flPrice16;
                        case 0x11:
                            return myProductInf.flPrice17;
                        case 0x12:
                            return myProductInf.flPrice18;
                        case 0x13:
                            return myProductInf.flPrice19;
                        case 20:
                            return myProductInf.flPrice20;
                    }
                    // A ForPrice outside 1 to 20 returns 0, as does an unknown grade below;
                    // ShowShoppingSummary reads 0 as "no grade price" and falls back to VIP or
                    // normal pricing.
                    return 0f;
                }
            }
            return 0f;
        }

        /// <summary>
        /// Returns myNewsClass unchanged unless the site has languages configured, the session
        /// holds a language choice, and that language is not the default one; in that case the
        /// entry with the same ClassID from that language's list replaces it.
        /// </summary>
        private clsMain.stNewsClass GetLocalizedNewsClass(clsMain.stNewsClass myNewsClass, int intClassID) {
            int index;
            clsMain.stNewsClass[] allNewsClassInf;
            clsMain.stNewsClass class3;
            class3 = default(clsMain.stNewsClass);
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            class3 = myNewsClass;
            if ((this.mConfigInf.LanguageInf.Length != 0) && (base.Session[fzt("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")] != null)) {
                string languageID = base.Session[fzt("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")].ToString();
                if (!this.dataAccess.CheckIsDefaultLanguage(this.mConfigInf.LanguageInf, languageID)) {
                    // Each non-default language gets its own cache entry, keyed by the base
                    // news-class key with the language id appended, and is fetched with intType 1
                    // and the language id as strPar1.
                    if (base.Application[fzt("DQBvAHIAbQBhAGwATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=") + languageID] == null) {
                        thisParam.intType = 1;
                        thisParam.strPar1 = languageID;
                        allNewsClassInf = this.dataAccess.getAllNewsClassInf(thisParam);
                        base.Application[fzt("DQBvAHIAbQBhAGwATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=") + languageID] = allNewsClassInf;
                    } else {
                        allNewsClassInf = (clsMain.stNewsClass[])base.Application[fzt("DQBvAHIAbQBhAGwATgBlAHcAcwBDAGwAYQBzAHMASQBuAGYAbwA=") + languageID];
                    }
                    // When no localized list is available, or no entry has a matching ClassID, the
                    // original class is returned so a title is still shown.
                    if (allNewsClassInf == null) {
                        return class3;
                    }
                    for (index = 0; index < allNewsClassInf.Length; index = checked(index + 1)) {
                        if (allNewsClassInf[index].ClassID == intClassID) {
                            class3 = allNewsClassInf[index];
                            break;
                        }
                    }
                }
            }
            return class3;
        }

        /// <summary>
        /// Looks up the display name of a grade from the shared cached grade list; returns "" when
        /// the list is null or no GradeID matches.
        /// </summary>
        private string GetGradeName(int intGradeID) {
            clsMain.stUserGrade[] allGradeInf;
            int index;
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            if (base.Application[fzt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] == null) {
                thisParam.intType = 0;
                allGradeInf = this.dataAccess.getAllGradeInf(thisParam);
                base.Application[fzt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] = allGradeInf;
            } else {
                allGradeInf = (clsMain.stUserGrade[])base.Application[fzt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")];
            }
            if (allGradeInf == null) {
                return "";
            }
            for (index = 0; index < allGradeInf.Length; index = checked(index + 1)) {
                if (allGradeInf[index].GradeID == intGradeID) {
                    return allGradeInf[index].GradeName;
                }
            }
            return "";
        }

        private void InitializeComponent() {
        }

        /// <summary>
        /// Sets lbShopping1 to the total quantity in the cart and lbShopping2 to the total price.
        /// Without a session user, or with no BuyInfArr, both labels get the same fixed fzt text.
        /// </summary>
        private void ShowShoppingSummary() {
            int index;
            int num2 = 0;
            float num3 = 0f;
            if (base.Session[fzt("VQBzAGUAcgA=")] == null) {
                this.lbShopping1.Text = fzt("MAA=");
                this.lbShopping2.Text = fzt("MAA=");
            } else {
                if (this.userInf.BuyInfArr != null) {
                    for (index = 0; index < this.userInf.BuyInfArr.Length; index = checked(index + 1)) {
                        // Every line's amount adds to the count whatever its buy type, so lines of
                        // type 1 or of an unlisted type are counted but add nothing to the price.
                        // checked throws OverflowException on overflow; Page_Load catches it and
                        // leaves the labels as they were.
                        num2 = checked(num2 + this.userInf.BuyInfArr[index].intAmount);
                        switch (this.userInf.BuyInfArr[index].intBuyType) {
                            case 0:
                                {
                                    // Normal purchase: a grade price above 0 wins. Otherwise VIP
                                    // users pay flVIPPrice and others pay flPrice, each multiplied
                                    // by the grade Discount when it is above 0. Example: no grade
                                    // price, VIP, Discount 0.9, flVIPPrice 100, amount 2 adds 180.
                                    float num4 = 0f;
                                    num4 = this.GetGradePrice(this.userInf.intGradeID, this.userInf.BuyInfArr[index]);
                                    if (num4 > 0f) {
                                        num3 += num4 * this.userInf.BuyInfArr[index].intAmount;
                                    } else if (this.userInf.blIsVip) {
                                        if (this.userInf.myGradeInf.Discount > 0f) {
                                            num3 += (this.userInf.BuyInfArr[index].flVIPPrice * this.userInf.myGradeInf.Discount) * this.userInf.BuyInfArr[index].intAmount;
                                        } else {
                                            num3 += this.userInf.BuyInfArr[index].flVIPPrice * this.userInf.BuyInfArr[index].intAmount;
                                        }
                                    } else if (this.userInf.myGradeInf.Discount > 0f) {
                                        num3 += (this.userInf.BuyInfArr[index].flPrice * this.userInf.myGradeInf.Discount) * this.userInf.BuyInfArr[index].intAmount;
                                    } else {
                                        num3 += this.userInf.BuyInfArr[index].flPrice * this.userInf.BuyInfArr[index].intAmount;
                                    }
                                    break;
                                }
                            case 1:
                                num3 += 0f;
                                break;

                            case 2:
                                // Type 2 lines are charged PreferentialPrice per unit, with no
                                // grade price and no discount applied.
                                num3 += this.userInf.BuyInfArr[index].PreferentialPrice * this.userInf.BuyInfArr[index].intAmount;
                                break;
                        }
                    }
                    this.lbShopping1.Text = num2.ToString();
                    // The float total is formatted with a fixed format string from fzt before
                    // display.
                    this.lbShopping2.Text = num3.ToString(fzt("MAAuADAAMAA="));
                    return;
                }
                this.lbShopping1.Text = fzt("MAA=");
                this.lbShopping2.Text = fzt("MAA=");
            }
        }

        /// <summary>
        /// Selects the ads matching intType 1 and fixed parameter values from the cached adInfArr,
        /// then lets getstrFlutter turn them into the markup string stored in strFlutterMsg.
        /// </summary>
        private string GetFlutterAd() {
            string str = "";
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            thisParam.intType = 1;
            thisParam.strPar1 = fzt("MgA=");
            thisParam.strPar2 = fzt("MQA=");
            clsMain.stadInf[] alladInf = this.dataAccess.getAlladInf(this.adInfArr, thisParam);
            str = this.dataAccess.getstrFlutter(alladInf);
            return str;
        }

        /// <summary>
        /// Returns the online-service code, which Page_Load appends to strFlutterMsg.
        /// </summary>
        private string GetOnlineServiceCode() {
            clsMain.stKFConfig config;
            string str2;
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            // On first use the settings are loaded and strUrl is replaced from appSettings
            // according to KFType 1, 2 or 3; any other KFType keeps the URL from the data store.
            // The adjusted struct is then cached, so a later change to those appSettings is not
            // seen while the entry exists.
            if (base.Application[fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")] == null) {
                thisParam.intType = 0;
                config = this.dataAccess.getKFConfigInf(thisParam);
                if (config.KFType == 1) {
                    config.strUrl = WebConfigurationManager.AppSettings[fzt("WgBDAHgAdAB1AHIAWAA=")];
                } else if (config.KFType == 2) {
                    config.strUrl = WebConfigurationManager.AppSettings[fzt("VABRAGsAZgBVAHIAbAA=")];
                } else if (config.KFType == 3) {
                    config.strUrl = WebConfigurationManager.AppSettings[fzt("VQBzAHIAUwB1AHAAbgBlAHcAVwBzAFUAcgBsAA==")];
                }
                base.Application[fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")] = config;
            } else {
                config = (clsMain.stKFConfig)base.Application[fzt("SwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")];
            }
            thisParam.strPar1 = config.AccountName;
            thisParam.strPar2 = config.strUrl;
            // Code is generated only when IsPageShow0 is 0 and IsPageShow1 is 1; any other
            // combination returns "".
            if (config.IsPageShow0 == 0) {
                if (config.IsPageShow1 == 1) {
                    str2 = this.dataAccess.getOnlineKFCodes(thisParam, config);
                } else {
                    str2 = "";
                }
            } else {
                str2 = "";
            }
            return str2;
        }

        /// <summary>
        /// Sets the data-access connection from Application state, then fills mConfigInf from the
        /// cached configuration or loads it and caches it.
        /// </summary>
        private void LoadConfig() {
            // The connection is assigned first so that getConfigInf, and every later dataAccess
            // call in this request, can use it.
            this.dataAccess.Connection = base.Application[fzt("")].ToString();
            if (base.Application[fzt("")] == null) {
                this.mConfigInf = this.dataAccess.getConfigInf();
                base.Application[fzt("")] = this.mConfigInf;
                return;
            }
            this.mConfigInf = (clsMain.stConfigInf)base.Application[fzt("")];
        }

        /// <summary>
        /// Returns markup for banner 2, using an image when Banner2Type is 0 and Flash for any
        /// other value; returns "" when Banner2Url is null or empty. Height and width come from
        /// Banner2H and Banner2W.
        /// </summary>
        private string GetBanner2Html() {
            string str = "";
            if ((this.mConfigInf.Banner2Url != null) && (this.mConfigInf.Banner2Url != "")) {
                if (this.mConfigInf.Banner2Type == 0) {
                    str = this.imageHelper.getstrImage(this.mConfigInf.Banner2Url, this.mConfigInf.Banner2H, this.mConfigInf.Banner2W);
                } else {
                    str = this.imageHelper.getstrFlash(this.mConfigInf.Banner2Url, this.mConfigInf.Banner2H, this.mConfigInf.Banner2W);
                }
            }
            return str;
        }

        /// <summary>
        /// Same as GetBanner2Html but reads the Banner3 settings.
        /// </summary>
        private string GetBanner3Html() {
            string str = "";
            if ((this.mConfigInf.Banner3Url != null) && (this.mConfigInf.Banner3Url != "")) {
                if (this.mConfigInf.Banner3Type == 0) {
                    str = this.imageHelper.getstrImage(this.mConfigInf.Banner3Url, this.mConfigInf.Banner3H, this.mConfigInf.Banner3W);
                } else {
                    str = this.imageHelper.getstrFlash(this.mConfigInf.Banner3Url, this.mConfigInf.Banner3H, this.mConfigInf.Banner3W);
                }
            }
            return str;
        }

        /// <summary>
        /// Same as GetBanner2Html but reads the Banner4 settings.
        /// </summary>
        private string GetBanner4Html() {
            string str = "";
            if ((this.mConfigInf.Banner4Url != null) && (this.mConfigInf.Banner4Url != "")) {
                if (this.mConfigInf.Banner4Type == 0) {
                    str = this.imageHelper.getstrImage(this.mConfigInf.Banner4Url, this.mConfigInf.Banner4H, this.mConfigInf.Banner4W);
                } else {
                    str = this.imageHelper.getstrFlash(this.mConfigInf.Banner4Url, this.mConfigInf.Banner4H, this.mConfigInf.Banner4W);
                }
            }
            return str;
        }

        /// <summary>
        /// Shows PanBrandSort when at least one cached brand sort has IsShow equal to 1, otherwise
        /// PanBrand; exactly one of the two labels ends up visible.
        /// </summary>
        private void ShowBrandPanel() {
            bool flag = false;
            int index;
            clsMain.stBrandSort[] allBrandSortInf;
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            if (base.Application[fzt("QQBsAGwAQgByAGEAbgBkAFMAbwByAHQASQBuAGYA")] == null) {
                thisParam.intType = 0;
                allBrandSortInf = this.dataAccess.getAllBrandSortInf(thisParam);
                base.Application[fzt("QQBsAGwAQgByAGEAbgBkAFMAbwByAHQASQBuAGYA")] = allBrandSortInf;
            } else {
                allBrandSortInf = (clsMain.stBrandSort[])base.Application[fzt("QQBsAGwAQgByAGEAbgBkAFMAbwByAHQASQBuAGYA")];
            }
            // A null or empty list leaves the flag false, so the plain brand panel is shown.
            if ((allBrandSortInf == null) || (allBrandSortInf.Length == 0)) {
                flag = false;
            } else {
                for (index = 0; index < allBrandSortInf.Length; index = checked(index + 1)) {
                    if (allBrandSortInf[index].IsShow == 1) {
                        flag = true;
                    }
                }
            }
            // Errors while setting visibility are swallowed, leaving both controls as the markup
            // declared them.
            try {
                if (flag) {
                    this.PanBrandSort.Visible = true;
                    this.PanBrand.Visible = false;
                } else {
                    this.PanBrand.Visible = true;
                    this.PanBrandSort.Visible = false;
                }
            } catch {
            }
        }

        /// <summary>
        /// Picks a single ad with intType 1 and fixed parameter values; an ad with a null or empty
        /// Explain yields "", otherwise getstrCouplet builds the markup.
        /// </summary>
        private string GetCoupletAd() {
            string str = "";
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            thisParam.intType = 1;
            thisParam.strPar1 = fzt("NQA=");
            thisParam.strPar2 = fzt("MQA=");
            clsMain.stadInf oneadInf = this.dataAccess.getOneadInf(this.adInfArr, thisParam);
            if ((oneadInf.Explain == null) || (oneadInf.Explain == "")) {
                return str;
            }
            return this.dataAccess.getstrCouplet(oneadInf);
        }

        /// <summary>
        /// Like GetFlutterAd but with a different fixed strPar1, and the selected ads are rendered
        /// by getstrSuspend.
        /// </summary>
        private string GetSuspendAd() {
            string str = "";
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            thisParam.intType = 1;
            thisParam.strPar1 = fzt("NAA=");
            thisParam.strPar2 = fzt("MQA=");
            clsMain.stadInf[] alladInf = this.dataAccess.getAlladInf(this.adInfArr, thisParam);
            str = this.dataAccess.getstrSuspend(alladInf);
            return str;
        }

        /// <summary>
        /// InitializeComponent is empty, so this only forwards to the base OnInit.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            this.InitializeComponent();
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e) {
            // Must come first: every following step reads mConfigInf or uses the connection it
            // sets on dataAccess.
            this.LoadConfig();
            // userInf is needed here, before ShowShoppingSummary runs below.
            if (base.Session[fzt("VQBzAGUAcgA=")] != null) {
                this.userInf = (clsMain.stUserInf)base.Session[fzt("VQBzAGUAcgA=")];
            }
            // Each banner is built in its own try block, so a failure in one leaves that label
            // unchanged and the others still render.
            try {
                // A null Banner2Url passes this check, but GetBanner2Html then returns "" and only
                // the fixed fragments are written.
                if (this.mConfigInf.Banner2Url != "") {
                    string str;
                    // With a link set, the banner markup is placed between the link text and fixed
                    // closing fragments; without one, only the banner markup is wrapped.
                    if (this.mConfigInf.Banner2Link != "") {
                        str = ((fzt("") + this.mConfigInf.Banner2Link) + fzt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + this.GetBanner2Html()) + fzt("PAAvAGEAPgA8AC8AdABkAD4APAAvAHQAcgA+AA==");
                    } else {
                        str = (fzt("") + this.GetBanner2Html()) + fzt("");
                    }
                    this.lbBanner2.Text = (fzt("") + str) + fzt("PAAvAHQAYQBiAGwAZQA+AA==");
                }
            } catch {
            }
            try {
                if (this.mConfigInf.Banner3Url != "") {
                    string str2;
                    if (this.mConfigInf.Banner3Link != "") {
                        str2 = ((fzt("") + this.mConfigInf.Banner3Link) + fzt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + this.GetBanner3Html()) + fzt("PAAvAGEAPgA8AC8AdABkAD4APAAvAHQAcgA+AA==");
                    } else {
                        str2 = (fzt("") + this.GetBanner3Html()) + fzt("");
                    }
                    this.lbBanner3.Text = (fzt("") + str2) + fzt("PAAvAHQAYQBiAGwAZQA+AA==");
                }
            } catch {
            }
            try {
                if (this.mConfigInf.Banner4Url != "") {
                    string str3;
                    if (this.mConfigInf.Banner4Link != "") {
                        str3 = ((fzt("") + this.mConfigInf.Banner4Link) + fzt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + this.GetBanner4Html()) + fzt("PAAvAGEAPgA8AC8AdABkAD4APAAvAHQAcgA+AA==");
                    } else {
                        str3 = (fzt("") + this.GetBanner4Html()) + fzt("");
                    }
                    this.lbBanner4.Text = (fzt("") + str3) + fzt("PAAvAHQAYQBiAGwAZQA+AA==");
                }
            } catch {
            }
            try {
                // Each product panel is shown only when its configured count is above 0; zero or
                // negative hides it.
                if (this.mConfigInf.intNewSum <= 0) {
                    this.PanNew.Visible = false;
                } else {
                    this.PanNew.Visible = true;
                }
            } catch {
            }
            try {
                if (this.mConfigInf.intCommendSum <= 0) {
                    this.PanCommend.Visible = false;
                } else {
                    this.PanCommend.Visible = true;
                }
            } catch {
            }
            try {
                if (this.mConfigInf.intSpecialSum <= 0) {
                    this.PanSpecail.Visible = false;
                } else {
                    this.PanSpecail.Visible = true;
                }
            } catch {
            }
            try {
                if (this.mConfigInf.intSaleSum <= 0) {
                    this.PanHotSales.Visible = false;
                } else {
                    this.PanHotSales.Visible = true;
                }
            } catch {
            }
            this.mstrTarget = this.mConfigInf.TargetMode;
            // The full ad list is fetched once with intType 4 and cached; all ad helpers below
            // filter this array instead of querying again.
            if (base.Application[fzt("")] == null) {
                clsMain.stInParamter thisParam = default(clsMain.stInParamter);
                thisParam.intType = 4;
                this.adInfArr = this.dataAccess.getAlladInf(thisParam);
                base.Application[fzt("")] = this.adInfArr;
            } else {
                this.adInfArr = (clsMain.stadInf[])base.Application[fzt("")];
            }
            // Failures in the cart total are swallowed so the rest of the control still renders.
            try {
                this.ShowShoppingSummary();
            } catch {
            }
            // Login state is reset and then set again from Session, so a request without a session
            // user always gets false, grade 0 and an unchanged grade name.
            this.mblIsUserLogin = false;
            this.mintUserGradeID = 0;
            if (base.Session[fzt("VQBzAGUAcgA=")] != null) {
                this.userInf = (clsMain.stUserInf)base.Session[fzt("VQBzAGUAcgA=")];
                this.mblIsUserLogin = true;
                this.mintUserGradeID = this.userInf.intGradeID;
                this.mstrUserGradeName = this.GetGradeName(this.userInf.intGradeID);
            }
            this.strCoupletMsg = this.GetCoupletAd();
            this.strRotatorMsg = this.GetRotatorAd();
            this.strSuspendMsg = this.GetSuspendAd();
            this.strFlutterMsg = this.GetFlutterAd();
            this.stradHtmlCodeMsg = this.GetHtmlCodeAd();
            // Appended to strFlutterMsg, so the online-service code is output wherever the flutter
            // ads are.
            this.strFlutterMsg += this.GetOnlineServiceCode();
            this.LoadAdImageTable();
            try {
                this.ShowBrandPanel();
            } catch {
            }
            // Each URL is built from the same intUrlRewrite setting, so switching rewriting
            // changes all seven links together.
            this.mstrNewProductUrl = this.dataAccess.getNewProductUrl(this.mConfigInf.intUrlRewrite);
            this.mstrHotProductUrl = this.dataAccess.getHotProductUrl(this.mConfigInf.intUrlRewrite);
            this.mstrCommendProductUrl = this.dataAccess.getCommendProductUrl(this.mConfigInf.intUrlRewrite);
            this.mstrSpecailProductUrl = this.dataAccess.getSpecialProductUrl(this.mConfigInf.intUrlRewrite);
            this.mstrFindUrl = this.dataAccess.getFindUrl(this.mConfigInf.intUrlRewrite);
            this.mstrAdvFindUrl = this.dataAccess.getAdvFindUrl(this.mConfigInf.intUrlRewrite);
            this.mstrAttrFindUrl = this.dataAccess.getAttrFindUrl(this.mConfigInf.intUrlRewrite);
        }

        /// <summary>
        /// Builds frame markup for a single rotator ad, with the ad id placed in its source and
        /// Par3 used as the width; returns "" when the ad's Explain is null or empty.
        /// </summary>
        private string GetRotatorAd() {
            string str = "";
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            thisParam.intType = 1;
            thisParam.strPar1 = fzt("MwA=");
            thisParam.strPar2 = fzt("MQA=");
            clsMain.stadInf oneadInf = this.dataAccess.getOneadInf(this.adInfArr, thisParam);
            if ((oneadInf.Explain == null) || (oneadInf.Explain == "")) {
                return str;
            }
            str = fzt("PABJAEYAUgBBAE0ARQAgAG0AYQByAGcAaQBuAFcAaQBkAHQAaAA9ADAAIABtAGEAcgBnAGkAbgBIAGUAaQBnAGgAdAA9ADAAIABzAHIAYwA9ACcASQBGAHIAYQBtAGUAVwBlAGIALgBhAHMAcAB4AD8ASQBGAFQAeQBwAGUAPQBSAG8AdABhAHQAbwByACYASQBEAD0A") + oneadInf.adID.ToString() + fzt("JwAgAGYAcgBhAG0AZQBCAG8AcgBkAGUAcgA9ADAAIABuAG8AUgBlAHMAaQB6AGUAIAB3AGkAZAB0AGgAPQAnAA==") + oneadInf.Par3 + fzt("JwAgAHMAYwByAG8AbABsAGkAbgBnAD0AbgBvACAA");
            // When Par4 equals a fixed fzt value, Par2 is parsed as an integer and 18 is added
            // before use, so "200" becomes "218"; otherwise Par2 is used as given. A non-numeric
            // Par2 makes Convert.ToInt32 throw, and this call is not wrapped in a try in
            // Page_Load.
            if (oneadInf.Par4 == fzt("MQA=")) {
                str = (str + fzt("") + Convert.ToString(checked(Convert.ToInt32(oneadInf.Par2) + 18))) + fzt("JwAgAA==");
            } else {
                str = (str + fzt("") + oneadInf.Par2) + fzt("JwAgAA==");
            }
            return ((str + fzt("")) + fzt("PAAvAEkARgBSAEEATQBFAD4A"));
        }

        /// <summary>
        /// Picks one ad using intType 8 and returns its Content directly as markup, or "" when
        /// Content is null or empty.
        /// </summary>
        private string GetHtmlCodeAd() {
            string str = "";
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            thisParam.intType = 8;
            thisParam.strPar1 = fzt("MQA=");
            thisParam.strPar2 = fzt("MAA=");
            clsMain.stadInf oneadInf = this.dataAccess.getOneadInf(this.adInfArr, thisParam);
            if ((oneadInf.Content == null) || (oneadInf.Content == "")) {
                return str;
            }
            return oneadInf.Content;
        }

        /// <summary>
        /// Uses the same selection parameters as GetRotatorAd, so the rows describe the items of
        /// that same ad; when no ad matches (adID 0) mAdImgTable keeps its previous table.
        /// </summary>
        private void LoadAdImageTable() {
            clsMain.stInParamter thisParam = default(clsMain.stInParamter);
            thisParam.intType = 1;
            thisParam.strPar1 = fzt("MwA=");
            thisParam.strPar2 = fzt("MQA=");
            clsMain.stadInf oneadInf = this.dataAccess.getOneadInf(this.adInfArr, thisParam);
            if (oneadInf.adID != 0) {
                // Ten columns are defined and filled by position below, so the column order must
                // stay in line with the row indexes.
                DataTable table = new DataTable();
                table.Columns.Add(fzt("SQB0AGUAbQBJAEQA"), typeof(int));
                table.Columns.Add(fzt("SQB0AGUAbQBUAHkAcABlAA=="), typeof(int));
                table.Columns.Add(fzt("SQB0AGUAbQBVAHIAbAA="), typeof(string));
                table.Columns.Add(fzt("SQB0AGUAbQBJAG0AYQBnAGUA"), typeof(string));
                table.Columns.Add(fzt("SQB0AGUAbQBNAHMAZwA="), typeof(string));
                table.Columns.Add(fzt("aQBuAHQAUABhAHIAMQA="), typeof(int));
                table.Columns.Add(fzt(""), typeof(int));
                table.Columns.Add(fzt(""), typeof(string));
                table.Columns.Add(fzt(""), typeof(int));
                table.Columns.Add(fzt("RABlAHMAYwBUAGEAeABpAHMATgB1AG0AYgBlAHIA"), typeof(int));
                // One row per ad item; column 7 is never assigned and stays DBNull. Column 8 holds
                // the 1-based position and column 9 the count from the end, so three items give 1,
                // 2, 3 and 3, 2, 1.
                for (int index = 0; index < oneadInf.adItem.Length; index = checked(index + 1)) {
                    DataRow row = table.NewRow();
                    row[0] = oneadInf.adItem[index].ItemID;
                    row[1] = oneadInf.adItem[index].intType;
                    row[2] = oneadInf.adItem[index].strUrl;
                    row[3] = oneadInf.adItem[index].strImage;
                    row[4] = oneadInf.adItem[index].strMsg;
                    row[5] = oneadInf.adItem[index].intPar1;
                    row[6] = oneadInf.adItem[index].intPar2;
                    row[8] = checked(index + 1);
                    row[9] = checked(oneadInf.adItem.Length - index);
                    table.Rows.Add(row);
                }
                this.mAdImgTable = table;
            }
        }
    }
}
