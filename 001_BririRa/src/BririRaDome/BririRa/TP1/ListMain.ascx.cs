/*
 * Private helpers for a product-list user control that pull category, brand and tag records from
 * in-memory arrays and caches, and turn them into URLs, ancestor-link markup and paged product
 * lists. Lookups scan the dvg category array by ClassID. For a non-default session language,
 * language-specific arrays are fetched once and kept in Application state. URL builders fill
 * placeholders in an appSettings template, or fall back to a fixed pattern when the setting is
 * missing or empty. funCreateConvType and funCreateInit take display mode and page size from route
 * data, the query string or Session and write them into labels and dgList, and the big-data branch
 * of getTagProductArr later reads those labels back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace BririRa.TP1
{
    public partial class ListMain : System.Web.UI.UserControl
    {
        //获取类别信息
        private DSStructon.clsMain.stClassInf getClassInf(int intClassID)
        {
            // Starts from the first dvg entry whose ClassID matches, or a freshly constructed
            // record if none does, and may then replace it with the session language's version of
            // the same class.
            int intInx;
            //遍历数组，取传入产品编号的那个信息
            DSStructon.clsMain.stClassInf objResq = new DSStructon.clsMain.stClassInf();
            for (intInx = 0; intInx < dvg.Length; intInx++)
            {
                if (dvg[intInx].ClassID == intClassID)
                {
                    objResq = dvg[intInx];
                    break;
                }
            }
            //读取多语言信息
            if (mConfigInf.LanguageInf.Length > 0)
            {
                // The language override happens only when languages are configured, a language is
                // stored in Session, and dvb.CheckIsDefaultLanguage reports it is not the default;
                // otherwise the base record from dvg is returned.
                if (Session[DreamerOs.XDecoderString("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")] != null)
                {
                    string SessionLanguage = Session[DreamerOs.XDecoderString("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")].ToString();
                    if (!dvb.CheckIsDefaultLanguage(mConfigInf.LanguageInf, SessionLanguage))
                    {
                        DSStructon.clsMain.stClassInf[] LanguageClassInf;
                        // The language-specific class array is cached in Application under a key
                        // ending in the language value, so each language is loaded once per
                        // application and then shared by all requests.
                        if (Application[DreamerOs.XDecoderString("") + SessionLanguage] != null)
                        {
                            LanguageClassInf = (DSStructon.clsMain.stClassInf[])Application[DreamerOs.XDecoderString("") + SessionLanguage];
                        }
                        else
                        {
                            // On a cache miss the array is loaded with intType 8 and the language
                            // in strPar1, then stored; a null result is stored as well, and the
                            // null check below still protects the scan.
                            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
                            objInParamter.intType = 8;
                            objInParamter.strPar1 = SessionLanguage;
                            LanguageClassInf = dvb.getAllClassInf(objInParamter);
                            Application[DreamerOs.XDecoderString("") + SessionLanguage] = LanguageClassInf;
                        }
                        if (LanguageClassInf != null)
                        {
                            // Only the first match replaces the base record; if the class has no
                            // entry for this language, the dvg record is kept. For example, class
                            // 12 found in dvg but missing from the language array returns the dvg
                            // record unchanged.
                            for (intInx = 0; intInx < LanguageClassInf.Length; intInx++)
                            {
                                if (LanguageClassInf[intInx].ClassID == intClassID)
                                {
                                    objResq = LanguageClassInf[intInx];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return objResq;
        }
        //获取类别简介
        private string getClassExplain(int intClassID)
        {
            // Returns the Explain text of the first dvg entry with a matching ClassID, or an empty
            // string when none matches, so callers never receive null from a missing class.
            int intInx;
            for (intInx = 0; intInx < dvg.Length; intInx++)
            {
                if (dvg[intInx].ClassID == intClassID)
                {
                    return dvg[intInx].Explain;
                }
            }
            return "";
        }
        //读取产品分类信息  
        private DSStructon.clsMain.stClassInf getProductClassInf(int intClassID)
        {
            int intInx;
            // Unlike getClassInf this applies no language override; it returns the first dvg match
            // directly, or the default-constructed record when the ID is not found.
            DSStructon.clsMain.stClassInf objResq = new DSStructon.clsMain.stClassInf();
            for (intInx = 0; intInx < dvg.Length; intInx++)
            {
                if (dvg[intInx].ClassID == intClassID)
                {
                    return dvg[intInx];
                }
            }
            return objResq;
        }
        //读取特定品牌信息
        private DSStructon.clsMain.stBrandInf getBrandInf(DSStructon.clsMain.stBrandInf objBrandInf, int intBrandID)
        {
            int intInx;
            DSStructon.clsMain.stBrandInf objResq = new DSStructon.clsMain.stBrandInf();
            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
            // The caller's brand record is the fallback result; it is returned as given unless a
            // language-specific record with the same BrandID is found.
            objResq = objBrandInf;
            //读取多语言信息
            if (mConfigInf.LanguageInf.Length > 0)
            {
                if (Session[DreamerOs.XDecoderString("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")] != null)
                {
                    string SessionLanguage = Session[DreamerOs.XDecoderString("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")].ToString();
                    if (!dvb.CheckIsDefaultLanguage(mConfigInf.LanguageInf, SessionLanguage))
                    {
                        DSStructon.clsMain.stBrandInf[] LanguageBrandInf;
                        // The language brand array is cached in Application with the same
                        // once-per-language scheme as the class array, but it is loaded with
                        // intType 3 through dvb.getAllBrandInf.
                        if (Application[DreamerOs.XDecoderString("") + SessionLanguage] != null)
                        {
                            LanguageBrandInf = (DSStructon.clsMain.stBrandInf[])Application[DreamerOs.XDecoderString("") + SessionLanguage];
                        }
                        else
                        {
                            objInParamter.intType = 3;
                            objInParamter.strPar1 = SessionLanguage;
                            LanguageBrandInf = dvb.getAllBrandInf(objInParamter);
                            Application[DreamerOs.XDecoderString("") + SessionLanguage] = LanguageBrandInf;
                        }
                        if (LanguageBrandInf != null)
                        {
                            for (intInx = 0; intInx < LanguageBrandInf.Length; intInx++)
                            {
                                // The match is on BrandID from the parameter, not on the BrandID
                                // inside objBrandInf, so the two may differ.
                                if (LanguageBrandInf[intInx].BrandID == intBrandID)
                                {
                                    objResq = LanguageBrandInf[intInx];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return objResq;
        }

        //根据栏目信息和多语言设置获取相关的访问地址
        private string getTagWapUrlStr(int intID, int intClassID, string strname, string strBrand)
        {
            string strUrl;
            //取得Web.config中的设置
            string strConfigSetting = System.Web.Configuration.WebConfigurationManager.AppSettings[DreamerOs.XDecoderString("")];
            // A missing or empty template gives the fixed pattern of prefix, numeric ID and
            // suffix, and no class lookup is done.
            if (strConfigSetting == null || strConfigSetting == "")
            {
                //没有附加设置的，默认为英文访问
                strUrl = DreamerOs.XDecoderString("") + intID.ToString() + DreamerOs.XDecoderString("LgBoAHQAbQA=");
            }
            else
            {
                DSStructon.clsMain.stClassInf objClassInf;
                string strRes;
                // The class record supplies the class name and attributes 25 to 30 that fill the
                // template; if the class ID is not in dvg, the default-constructed record's values
                // are used.
                objClassInf = getProductClassInf(intClassID);
                //将Web.config中的设置中的参数替换为实际数据的形式
                strRes = strConfigSetting.Replace(DreamerOs.XDecoderString(""), objClassInf.ClassName);
                // Replacements run one after another on the growing string, so text inserted by an
                // earlier step (class name, brand, attributes) is also searched by the later ID
                // and name replacements.
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABiAHIAYQBuAGQAKQA="), strBrand);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAyADUAKQA="), objClassInf.strAttribute25);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAyADYAKQA="), objClassInf.strAttribute26);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute27);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute28);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute29);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAzADAAKQA="), objClassInf.strAttribute30);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABpAGQAKQA="), intID.ToString());
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), strname);
                // dvb.ReUrlReplace processes the fully substituted template before the fixed
                // suffix is appended, so the suffix itself is never passed through it.
                strUrl = dvb.ReUrlReplace(strRes) + DreamerOs.XDecoderString("LgBoAHQAbQA=");
            }
            return strUrl;
        }
        //根据多语言设置获取产品详细访问地址
        private string getTagWapUrlStr_NotClass(int intID, DSStructon.clsMain.stClassInf objClassInf)
        {
            // Same template scheme as getTagWapUrlStr, but the class record comes from the caller,
            // and there is no brand or name substitution.
            string strUrl;
            //取得Web.config中的设置
            string strConfigSetting = System.Web.Configuration.WebConfigurationManager.AppSettings[DreamerOs.XDecoderString("")];
            if (strConfigSetting == null || strConfigSetting == "")
            {
                //没有附加设置的，默认为英文访问
                strUrl = DreamerOs.XDecoderString("") + intID.ToString() + DreamerOs.XDecoderString("LgBoAHQAbQA=");
            }
            else
            {
                string strRes;
                //替换为实际相关信息
                strRes = strConfigSetting.Replace(DreamerOs.XDecoderString("KABpAGQAKQA="), intID.ToString());
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.ClassName);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAyADUAKQA="), objClassInf.strAttribute25);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAyADYAKQA="), objClassInf.strAttribute26);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute27);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute28);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute29);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAzADAAKQA="), objClassInf.strAttribute30);
                strUrl = dvb.ReUrlReplace(strRes) + DreamerOs.XDecoderString("LgBoAHQAbQA=");
            }
            return strUrl;
        }
        //根据栏目信息和多语言设置获取相关的访问地址
        private string getTagProductWapRUrlStr(int intID, int intClassID, string strname, string strBrand)
        {
            // Builds a product-detail address from a separate appSettings template; both branches
            // end with the same fixed marker, the numeric ID and a fixed extension.
            string strUrl = "";
            //取得Web.config中的设置
            string strConfigSetting = System.Web.Configuration.WebConfigurationManager.AppSettings[DreamerOs.XDecoderString("RABlAHQAYQBpAGwAcwBSAGUAVQByAGwATgBhAG0AZQBGAG8AcgBtAGEAdAA=")];
            //没有附加设置的，默认为英文访问
            if (strConfigSetting == null || strConfigSetting == "")
            {
                // Without a template the address is just the cleaned product name followed by the
                // marker, ID and extension.
                strUrl = dvb.ReUrlReplace(strname) + DreamerOs.XDecoderString("LQBWAGkAZQB3AEQAZQB0AGEAaQBsAHMA") + intID.ToString() + DreamerOs.XDecoderString("LgBhAHMAcAB4AA==");
            }
            else
            {
                DSStructon.clsMain.stClassInf objClassInf;
                string strRes;
                objClassInf = getProductClassInf(intClassID);
                //将Web.config中的设置中的参数替换为实际数据的形式
                strRes = strConfigSetting.Replace(DreamerOs.XDecoderString(""), objClassInf.ClassName);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABiAHIAYQBuAGQAKQA="), strBrand);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAyADUAKQA="), objClassInf.strAttribute25);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAyADYAKQA="), objClassInf.strAttribute26);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute27);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute28);
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), objClassInf.strAttribute29);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABhAHQAdAByAGkAYgB1AHQAZQAzADAAKQA="), objClassInf.strAttribute30);
                strRes = strRes.Replace(DreamerOs.XDecoderString("KABpAGQAKQA="), intID.ToString());
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), strname);
                // The ID is appended after the cleaned template as well, so it appears at the end
                // even when the template also contains the ID placeholder.
                strUrl = dvb.ReUrlReplace(strRes) + DreamerOs.XDecoderString("LQBWAGkAZQB3AEQAZQB0AGEAaQBsAHMA") + intID.ToString() + DreamerOs.XDecoderString("LgBhAHMAcAB4AA==");
            }
            return strUrl;
        }
        //根据多语言设置获取相关的访问地址
        private string getTagProductClassWapUrlStr(int intID, string strShowName)
        {
            // Builds a category address from its own appSettings template; only the ID and the
            // display name are substituted, and a fixed marker, the ID and the extension are
            // always appended.
            string strUrl = "";
            //取得Web.config中的设置
            string strConfigSetting = System.Web.Configuration.WebConfigurationManager.AppSettings[DreamerOs.XDecoderString("QwBsAGEAcwBzAFIAZQBVAHIAbABOAGEAbQBlAEYAbwByAG0AYQB0AA==")];
            //没有附加设置的，默认为英文访问
            if (strConfigSetting == null || strConfigSetting == "")
            {
                // Without a template the cleaned display name alone forms the front of the
                // address.
                strUrl = dvb.ReUrlReplace(strShowName) + DreamerOs.XDecoderString("LQBDAGwAYQBzAHMAUwBoAG8AdwA=") + intID.ToString() + DreamerOs.XDecoderString("LgBhAHMAcAB4AA==");
            }
            else
            {
                //将Web.config中的设置中的参数替换为实际数据的形式
                string strRes = strConfigSetting.Replace(DreamerOs.XDecoderString("KABpAGQAKQA="), intID.ToString());
                strRes = strRes.Replace(DreamerOs.XDecoderString(""), strShowName);
                strUrl = dvb.ReUrlReplace(strRes) + DreamerOs.XDecoderString("LQBDAGwAYQBzAHMAUwBoAG8AdwA=") + intID.ToString() + DreamerOs.XDecoderString("LgBhAHMAcAB4AA==");
            }
            return strUrl;
        }
        //递归处理树形结构数据
        private string getProductClassTable(int intID)
        {
            // Builds a chain of category links from the root down to intID by recursing on
            // FatherID, putting each parent's links before a separator and the child's link.
            int intInx;
            string strRes = "";
            // dvj is increased on every call, recursive ones included, and is not decreased here;
            // once it exceeds 10 the call returns an empty string, which caps the chain depth and
            // stops cycles in FatherID data.
            dvj = dvj + 1;
            if (dvj > 10)
            {
                return strRes;
            }
            //查找数据集
            for (intInx = 0; intInx < dvg.Length; intInx++)
            {
                if (dvg[intInx].ClassID == intID)
                {
                    DSStructon.clsMain.stClassInf objClassInf = dvg[intInx];
                    // Each matching category adds one anchor whose query carries the ClassID and
                    // whose text is the ClassName.
                    strRes = strRes + DreamerOs.XDecoderString("IAA8AEEAIABoAHIAZQBmAD0AJwBDAGwAYQBzAHMATABpAHMAdAAuAGEAcwBwAHgAPwBDAGwAYQBzAHMASQBEAD0A") + objClassInf.ClassID.ToString() + DreamerOs.XDecoderString("JwA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9ACcAUAByAG8AZAB1AGMAdABWAGkAZQB3AEMAbABhAHMAcwAnAD4A") + objClassInf.ClassName + DreamerOs.XDecoderString("PAAvAHMAcABhAG4APgA8AC8AQQA+ACAA");
                    // A FatherID of 0 or less ends the recursion. Example: class 7 with FatherID 3
                    // and class 3 with FatherID 0 give the link for 3, the separator, then the
                    // link for 7, and dvj rises by 2.
                    if (dvg[intInx].FatherID > 0)
                    {
                        strRes = getProductClassTable(dvg[intInx].FatherID) + DreamerOs.XDecoderString("LQA+AA==") + strRes;
                    }
                }
            }
            return strRes;
        }
        //根据ID和多语言设置输出产品列表
        private DSStructon.clsMain.stProductInf[] getTagProductArr(int intTagID)
        {
            // Returns the products for a tag, using the list already attached to the cached tag
            // entry, resolving its ID string, or paging through the big-data calls; it returns
            // null when the tag is unknown or has no product IDs.
            int intInx;
            DSStructon.clsMain.stTagProduct objRes = new DSStructon.clsMain.stTagProduct();
            DSStructon.clsMain.stTagProduct[] arrTagInf;
            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
            // All tag records are loaded with intType 0 on first use and kept in Application,
            // shared with getProductTagName.
            if (Application[DreamerOs.XDecoderString("")] == null)
            {
                objInParamter.intType = 0;
                arrTagInf = dvb.getAllTagProductInf(objInParamter);
                Application[DreamerOs.XDecoderString("")] = arrTagInf;
            }
            else
            {
                arrTagInf = (DSStructon.clsMain.stTagProduct[])Application[DreamerOs.XDecoderString("")];
            }
            // If no tag matches, objRes stays default-constructed, so the ProductIDInf check below
            // fails and the method returns null.
            for (intInx = 0; intInx < arrTagInf.Length; intInx++)
            {
                if (arrTagInf[intInx].TagID == intTagID)
                {
                    objRes = arrTagInf[intInx];
                    break;
                }
            }
            // A resolved ProductArr on the tag entry lets the call return without querying again.
            if (objRes.ProductArr != null)
            {
                return objRes.ProductArr;
            }
            else
            {
                if (objRes.ProductIDInf != null && objRes.ProductIDInf != "")
                {
                    DSStructon.clsMain.stProductInf[] tempProductListInf;
                    // Any intDatSizeType other than 1 resolves the ID string against the in-memory
                    // dve product array; 1 pages through the data source instead.
                    if (mConfigInf.intDatSizeType != 1)
                    {
                        //重新组合(原组合会出错)；按搜索出的编号改变数据
                        DSStructon.clsMain.stProductInf[] _SelArrPro_Arr = dve;
                        objInParamter.intType = 0;
                        // intNum1 is set to -1 in both branches and the tag's ID string is passed
                        // in as the filter.
                        objInParamter.intNum1 = -1;
                        objInParamter.strPar1 = objRes.ProductIDInf;
                        tempProductListInf = dvb.getAllProductInfByIDArrStr(_SelArrPro_Arr, objInParamter);
                        // The result is written into the array element itself and the array is
                        // stored in Application again, so the next call for this tag takes the
                        // early return above.
                        for (intInx = 0; intInx < arrTagInf.Length; intInx++)
                        {
                            if (arrTagInf[intInx].TagID == intTagID)
                            {
                                arrTagInf[intInx].ProductArr = tempProductListInf;
                                Application[DreamerOs.XDecoderString("")] = arrTagInf;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // This branch does not cache: each call fetches only the requested page
                        // and refreshes lbTotalCount with the total count for the same parameters.
                        objInParamter.intType = 26;
                        objInParamter.intNum1 = -1;
                        objInParamter.strPar2 = objRes.ProductIDInf;
                        // Page size and page index are parsed from label text, so those labels
                        // must already hold numbers; Convert.ToInt32 throws FormatException on
                        // non-numeric text.
                        objInParamter.PageSize = System.Convert.ToInt32(lbdlListPPageSize.Text);
                        objInParamter.PageIndex = System.Convert.ToInt32(lbCurPageNum.Text);
                        tempProductListInf = dvb.getAllProductInf_BigData(objInParamter);
                        lbTotalCount.Text = dvb.getAllProductInf_Count(objInParamter).ToString();
                    }
                    return tempProductListInf;
                }
            }
            return null;
        }
        //获取产品标签名称
        private string getProductTagName(int intTagID)
        {
            // Uses the same Application tag cache as getTagProductArr and returns the first
            // matching TagName, or an empty string for an unknown tag.
            int intInx;
            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stTagProduct[] arrTagInf;
            if (Application[DreamerOs.XDecoderString("")] == null)
            {
                objInParamter.intType = 0;
                arrTagInf = dvb.getAllTagProductInf(objInParamter);
                Application[DreamerOs.XDecoderString("")] = arrTagInf;
            }
            else
            {
                arrTagInf = (DSStructon.clsMain.stTagProduct[])Application[DreamerOs.XDecoderString("")];
            }
            for (intInx = 0; intInx < arrTagInf.Length; intInx++)
            {
                if (arrTagInf[intInx].TagID == intTagID)
                {
                    return arrTagInf[intInx].TagName;
                }
            }
            return "";
        }

        //获取具体的列表显示的路径，intMode:1=图片形式，2=文本形式
        public string getShowListMode(int intMode)
        {
            // Builds the current path plus query with the list-mode parameter set to intMode,
            // keeping the other query parameters.
            string strPath;
            string strLine;
            string strRes = "";
            strPath = Page.Request.Url.LocalPath;
            strLine = Page.Request.Url.Query;
            if (strLine != "")
            {
                //说明有其他网址参数
                if (strLine.LastIndexOf(DreamerOs.XDecoderString("")) > 0)
                {
                    // When the marker is already present, only modes 1 and 2 produce an address;
                    // any other mode leaves the result empty in this branch.
                    if (intMode == 1)
                    {
                        strRes = strPath + strLine.Replace(DreamerOs.XDecoderString(""), DreamerOs.XDecoderString(""));
                    }
                    if (intMode == 2)
                    {
                        strRes = strPath + strLine.Replace(DreamerOs.XDecoderString(""), DreamerOs.XDecoderString(""));
                    }
                }
                else
                {
                    // With no existing marker, the fixed marker and the mode number are appended
                    // to the existing query.
                    strRes = strPath + strLine + DreamerOs.XDecoderString("") + intMode.ToString();
                }
            }
            else
            {
                // With no query at all, the fixed start text and the mode number are appended
                // directly to the path.
                strRes = strPath + DreamerOs.XDecoderString("") + intMode.ToString();
            }
            return strRes;
        }

        //获取具体的列表显示的记录条数，intMode:1=Line为4；2=Line为5；3=Line为6条，4=Line为7条
        public string getShowCountMode(int intMode)
        {
            // Builds the current path plus query with the count-mode parameter set to intMode,
            // replacing any earlier value.
            string strPath = Page.Request.Url.LocalPath;
            string strLine = Page.Request.Url.Query;
            string strRes;
            if (strLine != "")
            {
                //说明有其他网址参数
                if (strLine.LastIndexOf(DreamerOs.XDecoderString("YwBvAHUAbgB0AG0AbwBkAGUAPQA=")) > 0)
                {
                    // The query is cut at the last occurrence of the marker and a new marker and
                    // mode are added, so the old value and anything after it are dropped; a marker
                    // at index 9 keeps the first 9 characters of the query.
                    int intIndex = strLine.LastIndexOf(DreamerOs.XDecoderString("YwBvAHUAbgB0AG0AbwBkAGUAPQA="));
                    strRes = strPath + strLine.Substring(0, intIndex) + DreamerOs.XDecoderString("YwBvAHUAbgB0AG0AbwBkAGUAPQA=") + intMode.ToString();
                }
                else
                {
                    // Without the marker the parameter is added after the existing query using a
                    // separator form, and with no query at all the start form on the next branch
                    // is used.
                    strRes = strPath + strLine + DreamerOs.XDecoderString("JgBjAG8AdQBuAHQAbQBvAGQAZQA9AA==") + intMode.ToString();
                }
            }
            else
            {
                strRes = strPath + DreamerOs.XDecoderString("PwBjAG8AdQBuAHQAbQBvAGQAZQA9AA==") + intMode.ToString();
            }
            return strRes;
        }

        /// <summary>
        /// 输出相关显示类型切换函数
        /// </summary>
        private void funCreateConvType()
        {
            // Both the display type and the page size follow the same precedence: route data
            // first, then the query string, then the value saved in Session.
            string RouteMode = "", RouteCount = "";
            //切换显示类型是以图片显示还是文本显示的方式加以控制
            RouteMode = this.Page.RouteData.Values[DreamerOs.XDecoderString("bQBvAGQAZQA=")] as string;
            // If the query-string parameter is missing, Trim on null throws, and the empty catch
            // leaves RouteMode as it was.
            if (RouteMode == null || RouteMode == "")
            {
                try
                {
                    RouteMode = this.Page.Request.QueryString[DreamerOs.XDecoderString("")].Trim();
                }
                catch { }
            }
            else
            {
                // Recognised route words are mapped to fixed replacement codes; any other route
                // value is kept as given.
                if (RouteMode == DreamerOs.XDecoderString(""))
                {
                    RouteMode = DreamerOs.XDecoderString("NAA=");
                }
                if (RouteMode == DreamerOs.XDecoderString("ZwByAGkAZAA="))
                {
                    RouteMode = DreamerOs.XDecoderString("MwA=");
                }
                if (RouteMode == DreamerOs.XDecoderString("bABpAHMAdAA="))
                {
                    RouteMode = DreamerOs.XDecoderString("MQA=");
                }
            }
            // A value from the route or query string is saved to Session, so later requests
            // without it keep the same display type.
            if (RouteMode != null && RouteMode != "")
            {
                Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")] = RouteMode;
                lbSelShowType.Text = RouteMode;
            }
            else if (Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")] != null && Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")].ToString() != "")
            {
                lbSelShowType.Text = Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")].ToString();
            }
            //控制每页显示多少条数据，如每页显示15条方式
            RouteCount = this.Page.RouteData.Values[DreamerOs.XDecoderString("YwBvAHUAbgB0AA==")] as string;
            if (RouteCount == null || RouteCount == "")
            {
                try
                {
                    RouteCount = this.Page.Request.QueryString[DreamerOs.XDecoderString("YwBvAHUAbgB0AG0AbwBkAGUA")].Trim();
                }
                catch { }
            }
            // The page size goes into both the label and dgList.PageSize; a non-numeric value
            // makes Convert.ToInt32 throw after the Session and label have already been set.
            if (RouteCount != null && RouteCount != "")
            {
                Session[DreamerOs.XDecoderString("")] = RouteCount;
                lbdlListPPageSize.Text = RouteCount;
                dgList.PageSize = System.Convert.ToInt32(RouteCount);
            }
            else if (Session[DreamerOs.XDecoderString("")] != null && Session[DreamerOs.XDecoderString("")].ToString() != "")
            {
                lbdlListPPageSize.Text = Session[DreamerOs.XDecoderString("")].ToString();
                dgList.PageSize = System.Convert.ToInt32(Session[DreamerOs.XDecoderString("")]);
            }
        }
        /// <summary>
        /// 页面数据初始化载入设置
        /// </summary>
        private void funCreateInit()
        {
            //检查Session中是否有数据
            if (Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")] != null && Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")].ToString() != "")
            {
                // The display type is restored from Session first, whatever happens with the page
                // size below.
                lbSelShowType.Text = Session[DreamerOs.XDecoderString("TABpAHMAdABEAGUAdABhAGkAbABzAF8AUwBoAG8AdwBNAG8AZABlAA==")].ToString();
            }
            // A page size stored in Session restores the label and grid and returns at once, so
            // funCreateConvType, disabling the paging buttons and funCreatePageList are all
            // skipped in that case.
            if (Session[DreamerOs.XDecoderString("")] != null && Session[DreamerOs.XDecoderString("")].ToString() != "")
            {
                lbdlListPPageSize.Text = Session[DreamerOs.XDecoderString("")].ToString();
                dgList.PageSize = System.Convert.ToInt32(Session[DreamerOs.XDecoderString("")]);
                return;
            }
            // Without a stored page size, the route, query and Session settings are applied first,
            // then all four paging buttons are disabled before the page list is built.
            this.funCreateConvType();
            btFirst.Enabled = false;
            btPre.Enabled = false;
            btLast.Enabled = false;
            btNext.Enabled = false;
            this.funCreatePageList();
        }
        //获取品牌的名称
        private string getSeriesName(int intID)
        {
            // Returns the BrandName of the first matching BrandID from the Application-cached
            // series array, or an empty string when none matches.
            int intInx;
            string strRes = "";
            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stBrandInf[] arrBrand;
            if (Application[DreamerOs.XDecoderString("")] != null)
            {
                arrBrand = (DSStructon.clsMain.stBrandInf[])Application[DreamerOs.XDecoderString("")];
            }
            else
            {
                // The series array is loaded with a fresh parameter object whose fields are not
                // set, then stored in Application for later calls.
                arrBrand = dvb.getAllSeriesInf(objInParamter);
                Application[DreamerOs.XDecoderString("")] = arrBrand;
            }
            for (intInx = 0; intInx < arrBrand.Length; intInx++)
            {
                if (arrBrand[intInx].BrandID == intID)
                {
                    return arrBrand[intInx].BrandName;
                }
            }
            return strRes;
        }
        /// <summary>
        /// Writes a hidden markup fragment holding the last page number straight into the response
        /// output, outside the control's normal rendering.
        /// </summary>
        private void funWriteLastPageNum(int intLastPageNum)
        {
            Response.Write(DreamerOs.XDecoderString("PABzAHAAYQBuACAAcwB0AHkAbABlAD0AIgBkAGkAcwBwAGwAYQB5ADoAbgBvAG4AZQAiACAAaQBkAD0AIgBIAGkAZABMAGEAcwB0AFAAYQBnAGUAcwBOAHUAbQAiAD4A") + intLastPageNum.ToString() + DreamerOs.XDecoderString(""));
        }
    }
}
