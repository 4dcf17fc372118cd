/*
 * Builds a printable shipping label for one order and one carrier template, for signed-in
 * administrators only. Page_Load sets the data connection and loads the site configuration,
 * restoring the admin session from a cookie when it can. It then checks the session and
 * permissions and calls FillPrintContent with the order and template IDs from the query string.
 * FillPrintContent takes the template's markup and replaces each placeholder token with sender
 * settings, order recipient fields, area names, the pack title, user fields and two item lists.
 * The area and pack helpers each cache their lookup arrays in Application state, so the first
 * request loads them and later requests reuse them.
 */
#pragma warning disable 1591

namespace BririRa.Admin {
    
    
    public partial class ExpressPrint : System.Web.UI.Page {
        
        /// <summary>
        /// Final label markup; it is assigned only when a template with the requested express ID
        /// has a non-empty print format, and is left null otherwise.
        /// </summary>
        protected string mstrContent;
        /// <summary>
        /// True when the chosen template's IsPreview flag equals 1; stays false when no template
        /// matches.
        /// </summary>
        protected bool mblIsPreview;
        /// <summary>
        /// Set to the order ID once both query values have been read.
        /// </summary>
        protected string strmWebTitle;
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected LanguagesDeal myLanguagesDeal;
        /// <summary>
        /// Created per page instance; Page_Load must set its Connection before any other call uses
        /// it.
        /// </summary>
        private DSLibrary.clsMain mclsMain = new DSLibrary.clsMain();

        /// <summary>
        /// Runs the steps in a fixed order: connection, configuration, cookie login, session check,
        /// permission check, then content fill. Each step depends on state the step before it sets.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            mclsMain.Connection = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null) {
                // The configuration is loaded on a cache miss and stored in Application state, so
                // it is shared by all requests until the application restarts.
                mConfigInf = mclsMain.getConfigInf();
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = mConfigInf;
            } else {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            string orderId;
            int expressId;
            DSStructon.clsMain.stAdminInf adminInf;
            // Cookie login is tried only when a session timeout is configured, no admin object is
            // in the session yet, and the cookie is present; if the session already has one, the
            // cookie is ignored.
            if (mConfigInf.SessionTimeOut > 0 && Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null && System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null) {
                string adminName = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
                string adminPass = System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
                // The name and password read from the cookie must pass CheckAdmin before any admin
                // record is loaded; if they fail, the session stays empty and the redirect below
                // fires.
                if (mclsMain.CheckAdmin(adminName, adminPass)) {
                    // intType 0 with strPar1 set to the name selects the lookup GetAdminInf
                    // performs for this parameter block.
                    inParam.intType = 0;
                    inParam.strPar1 = adminName;
                    DSStructon.clsMain.stAdminInf cookieAdminInf = mclsMain.GetAdminInf(inParam);
                    Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] = cookieAdminInf;
                }
            }
            if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null) {
                // Response.Redirect with only a URL ends the response, so nothing below runs for a
                // visitor who is not signed in.
                Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }
            adminInf = (DSStructon.clsMain.stAdminInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
            // An admin grade of -1 skips the permission check entirely; any other grade must hold
            // the permission code passed to CheckPurview, or the response ends with an empty page.
            if (adminInf.intGrade != -1 && !mclsMain.CheckPurview(adminInf.Purview, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MgAwADUA"))) {
                Response.End();
            }
            // A missing query value throws on ToString, and a non-numeric express ID throws in
            // Convert.ToInt32. The empty catch also swallows any exception from FillPrintContent,
            // so in all these cases the page renders with mstrContent null.
            try {
                orderId = Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEkARAA=")].ToString();
                expressId = System.Convert.ToInt32(Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQB4AHAAcgBlAHMAcwBJAEQA")].ToString());
                strmWebTitle = orderId;
                FillPrintContent(orderId, expressId);
            } catch {
            }
        }

        /// <summary>
        /// Looks up the template, returns early if none is found, and then applies a fixed series
        /// of string replacements to the template. Each Replace swaps every occurrence of its
        /// token, so a template may use a placeholder any number of times or not at all.
        /// </summary>
        private void FillPrintContent(string orderId, int expressId) {
            string content = "";
            string items = "";
            int i;
            DSStructon.clsMain.stExpressConfig[] expressConfigs;
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            // Express templates are cached in Application state the same way as the configuration.
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null) {
                inParam.intType = 0;
                expressConfigs = mclsMain.getAllExpressConfigInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = expressConfigs;
            } else {
                expressConfigs = (DSStructon.clsMain.stExpressConfig[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            inParam.intType = 0;
            inParam.strPar1 = orderId;
            DSStructon.clsMain.stOrderForm order = mclsMain.getOrderForm(inParam);
            // The loop has no break, so if several templates share the requested ID, the last one
            // in the array supplies both the format and the preview flag.
            for (i = 0; i < expressConfigs.Length; i++) {
                if (expressConfigs[i].ExpressID == expressId) {
                    content = expressConfigs[i].PrintFormat;
                    mblIsPreview = expressConfigs[i].IsPreview == 1;
                }
            }
            // With no matching template, or an empty print format, mstrContent keeps its previous
            // value, which on a fresh page is null.
            if (content == "") {
                return;
            }
            // Sender details come from the site configuration and are inserted without HTML
            // encoding; the recipient and user values further down are passed through HtmlEncode.
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewDEW/ZOuk59AA=="), mConfigInf.strLinkMan);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewDEW/ZONXXdi30A"), mConfigInf.strTel);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), mConfigInf.strHandset);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBsUfhTDVTweX0A"), mConfigInf.strCorpName);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), mConfigInf.strPostCode);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewDEW/ZOMFdAV30A"), mConfigInf.strAddress);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewA2ZfZOuk59AA=="), System.Web.HttpUtility.HtmlEncode(order.InUserName));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewA2ZfZONXXdi30A"), System.Web.HttpUtility.HtmlEncode(order.InTel));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), System.Web.HttpUtility.HtmlEncode(order.InHandset));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), System.Web.HttpUtility.HtmlEncode(order.InPostCode));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), System.Web.HttpUtility.HtmlEncode(order.InAddress));
            // Each of the four area helpers rescans the cached area list for the order's selected
            // area ID: one returns the combined name, and the others return the top, parent and
            // area name alone.
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), GetAreaFullName(order.InSelAreaID));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), GetTopAreaName(order.InSelAreaID));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), GetParentAreaName(order.InSelAreaID));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), GetAreaName(order.InSelAreaID));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), order.OFID);
            // The print date is the server's current time, formatted by FormatDateTime using style
            // 3.
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewBTYnBT5WUfZ30A"), mclsMain.FormatDateTime(System.DateTime.Now, 3));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewAFU8WIuWUPX30A"), GetPackTitle(order.PackID.ToString()));
            // inParam is reused here: intType and strPar2 are overwritten, but strPar1 still holds
            // the order ID from the order lookup above.
            inParam.intType = 1;
            inParam.strPar2 = order.UserID.ToString();
            DSStructon.clsMain.stUserInf user = mclsMain.GetUserInf(inParam);
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), System.Web.HttpUtility.HtmlEncode(user.ExpressPrintName));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), System.Web.HttpUtility.HtmlEncode(user.strHandset));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewDYTj5rNXXdi30A"), System.Web.HttpUtility.HtmlEncode(user.strTel));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewDYTj5ruk59AA=="), System.Web.HttpUtility.HtmlEncode(user.strTrueName));
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), System.Web.HttpUtility.HtmlEncode(user.strAddress));
            // Builds one entry per order line from the product number, its formatted speciality
            // and the quantity, joined by the separator. An order with no items leaves the list
            // empty.
            for (i = 0; i < order.ItemArr.Length; i++) {
                string item = order.ItemArr[i].ProductNumber + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + FormatSpeciality(order.ItemArr[i].strSpeciality) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAqACAA") + order.ItemArr[i].intAmount.ToString();
                if (items == "") {
                    items = item;
                } else {
                    items = items + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LAA=") + item;
                }
            }
            // Lists of up to 82 characters are kept whole; anything longer is cut to its first 80
            // characters. For example, 81 characters stay as they are, while 83 become 80,
            // possibly in the middle of an entry.
            if (items.Length > 82) {
                items = items.Substring(0, 80);
            }
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewCFUfZO9IsOZn0A"), items);
            items = "";
            // Same construction as the first list, but with the product name in place of the
            // product number, and the same 82/80 truncation rule.
            for (i = 0; i < order.ItemArr.Length; i++) {
                string item = order.ItemArr[i].ProductName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + FormatSpeciality(order.ItemArr[i].strSpeciality) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAAqACAA") + order.ItemArr[i].intAmount.ToString();
                if (items == "") {
                    items = item;
                } else {
                    items = items + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LAA=") + item;
                }
            }
            if (items.Length > 82) {
                items = items.Substring(0, 80);
            }
            content = content.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ewCFUfZO9IsOZjIAfQA="), items);
            mstrContent = content;
        }

        /// <summary>
        /// Splits the speciality on ';' and, from each part, keeps only the text after the first
        /// marker returned by fzt. The kept pieces are joined with the separator. A null speciality
        /// throws here, and the exception ends up in Page_Load's catch.
        /// </summary>
        private string FormatSpeciality(string speciality) {
            string result = "";
            string[] parts = speciality.Split(new char[] { ';' });
            for (int i = 0; i < parts.Length; i++) {
                // start is the marker's index plus one. If the marker is missing, start is 0, and
                // if the marker is the first character, start is 1.
                int start = parts[i].IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("OgA=")) + 1;
                // Only start greater than 1 trims the part: a marker at index 4 gives start 5, and
                // characters from index 5 on are kept. A missing marker, or a marker at index 0,
                // keeps the whole part unchanged.
                string value = start > 1 ? parts[i].Substring(start, parts[i].Length - start) : parts[i];
                if (result == "") {
                    result = value;
                } else {
                    result = result + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + value;
                }
            }
            return result;
        }

        /// <summary>
        /// Walks up at most two parent links from the area, using nested linear scans of the cached
        /// list, and stops at the first match on each level. An unknown ID gives an empty result.
        /// </summary>
        private string GetAreaFullName(int areaId) {
            string topName = "";
            string parentName = "";
            string areaName = "";
            string result;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            // All four area helpers read and fill the same Application key, so whichever helper
            // runs first loads the list for the others.
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null) {
                inParam.intType = 1;
                areas = mclsMain.getAllParameter_AreaInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            } else {
                areas = (DSStructon.clsMain.stParamterArea[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (areas != null) {
                for (int i = 0; i < areas.Length; i++) {
                    if (areas[i].AreaID != areaId) {
                        continue;
                    }
                    areaName = areas[i].AreaName;
                    // A FatherID of 0 or less means the area has no parent, so the search stops at
                    // this level.
                    if (areas[i].FatherID > 0) {
                        for (int j = 0; j < areas.Length; j++) {
                            if (areas[j].AreaID != areas[i].FatherID) {
                                continue;
                            }
                            parentName = areas[j].AreaName;
                            if (areas[j].FatherID > 0) {
                                for (int k = 0; k < areas.Length; k++) {
                                    if (areas[k].AreaID == areas[j].FatherID) {
                                        topName = areas[k].AreaName;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            // With three levels found, the result is the top name and the parent name, and the
            // area's own name is left out. With two levels, it is the parent and the area. With
            // one level, it is the area alone. For a chain of top T, parent P and area A, looking
            // up A gives T, the separator, then P.
            if (topName != "") {
                result = topName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + parentName;
            } else if (parentName != "") {
                result = parentName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=") + areaName;
            } else {
                result = areaName;
            }
            return result;
        }

        /// <summary>
        /// Returns the name of the first area whose ID matches, or an empty string when the list is
        /// null or no area matches.
        /// </summary>
        private string GetAreaName(int areaId) {
            string result = "";
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null) {
                inParam.intType = 1;
                areas = mclsMain.getAllParameter_AreaInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            } else {
                areas = (DSStructon.clsMain.stParamterArea[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (areas != null) {
                for (int i = 0; i < areas.Length; i++) {
                    if (areas[i].AreaID == areaId) {
                        result = areas[i].AreaName;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the name of the matching area's direct parent, or an empty string when the area
        /// is missing, has no parent, or its parent ID is not in the list.
        /// </summary>
        private string GetParentAreaName(int areaId) {
            string parentName = "";
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null) {
                inParam.intType = 1;
                areas = mclsMain.getAllParameter_AreaInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            } else {
                areas = (DSStructon.clsMain.stParamterArea[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (areas != null) {
                for (int i = 0; i < areas.Length; i++) {
                    if (areas[i].AreaID != areaId) {
                        continue;
                    }
                    // Only the first area with the given ID is checked; the outer break stops the
                    // search whether or not a parent was found.
                    if (areas[i].FatherID > 0) {
                        for (int j = 0; j < areas.Length; j++) {
                            if (areas[j].AreaID == areas[i].FatherID) {
                                parentName = areas[j].AreaName;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            return parentName;
        }

        /// <summary>
        /// Returns the grandparent's name, two links up from the area. An empty string means the
        /// area has fewer than two ancestors, or one of the links points to an ID that is not in
        /// the list.
        /// </summary>
        private string GetTopAreaName(int areaId) {
            string topName = "";
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null) {
                inParam.intType = 1;
                areas = mclsMain.getAllParameter_AreaInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            } else {
                areas = (DSStructon.clsMain.stParamterArea[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (areas != null) {
                for (int i = 0; i < areas.Length; i++) {
                    if (areas[i].AreaID != areaId) {
                        continue;
                    }
                    if (areas[i].FatherID > 0) {
                        for (int j = 0; j < areas.Length; j++) {
                            if (areas[j].AreaID != areas[i].FatherID) {
                                continue;
                            }
                            if (areas[j].FatherID > 0) {
                                for (int k = 0; k < areas.Length; k++) {
                                    if (areas[k].AreaID == areas[j].FatherID) {
                                        topName = areas[k].AreaName;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            return topName;
        }

        /// <summary>
        /// Compares IDs as strings because the caller passes PackID.ToString(), and returns the
        /// first matching title, or an empty string when none matches.
        /// </summary>
        private string GetPackTitle(string packId) {
            DSStructon.clsMain.stPackInf[] packs;
            DSStructon.clsMain.stInParamter inParam = default(DSStructon.clsMain.stInParamter);
            // Pack records are cached in Application state on first use, with intType 1 passed to
            // getAllPackInf.
            if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null) {
                inParam.intType = 1;
                packs = mclsMain.getAllPackInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = packs;
            } else {
                packs = (DSStructon.clsMain.stPackInf[])Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            for (int i = 0; i < packs.Length; i++) {
                if (packs[i].PackID.ToString() == packId) {
                    return packs[i].PackTitle;
                }
            }
            return "";
        }
    }
}
