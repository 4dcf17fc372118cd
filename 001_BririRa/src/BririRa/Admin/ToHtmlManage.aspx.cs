/*
 * Generates static HTML files from the site's dynamic pages: each writer method downloads a page
 * over HTTP, rewrites its text (a page-index placeholder, form markup, and links chosen by whether
 * a configured HTML folder is set) and saves it to disk in the given encoding. Every method
 * reports 0 for success and 1 for failure instead of throwing, though errors during the text
 * rewriting are rethrown. The shared field mPageIndex carries the current page number across
 * calls. It caps output at 2000 pages, and BuildPagedHtml and WriteBrandListPage both recurse one
 * page at a time while it advances.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.IO;
using System.Net;
using System.Text;
using DSStructon;
using DSLibrary;

namespace BririRa.Admin
{
    public partial class ToHtmlManage : System.Web.UI.Page
    {
        /// <summary>
        /// Builds one page through CreateHtmlFile and, while that call returns 2, recursively
        /// builds the next page of the same listing. Each level uses a URL made of the root URL, a
        /// per-type path, intID and the current mPageIndex.
        /// </summary>
        private int BuildPagedHtml(string strPageURL, string strFilePathName, Encoding encode, int intHtmlType, int intID) {
            int result;
            int nextResult = 0;
            string strActionURL;
            // Types 1 to 6 each get their own prefix joined to intID. That string names the paged
            // output files through GetPagedHtmlFilePath.
            switch (intHtmlType) {
            case 1:
                strActionURL = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bABpAHIAcwBzAA==") + intID.ToString();
                break;
            case 2:
                strActionURL = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgByAGEAbgBkAA==") + intID.ToString();
                break;
            case 3:
                strActionURL = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cwA=") + intID.ToString();
                break;
            case 4:
                strActionURL = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgA=") + intID.ToString();
                break;
            case 5:
                strActionURL = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBwAGkA") + intID.ToString();
                break;
            case 6:
                strActionURL = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dABhAGcAcAByAG8AZAB1AGMAdAA=") + intID.ToString();
                break;
            default:
                // An unknown type is rejected before anything is fetched or written.
                return 1;
            }

            // A result of 2 means CreateHtmlFile wants a following page. Any other value ends the
            // recursion at this level.
            result = CreateHtmlFile(strPageURL, strFilePathName, encode, intHtmlType, intID);
            try {
                if (result == 2) {
                    // This default file path is replaced for types 1 and 6, which have dedicated
                    // path helpers keyed by intID and mPageIndex.
                    strFilePathName = GetPagedHtmlFilePath(mPageIndex, strActionURL);
                    switch (intHtmlType) {
                    case 1:
                        strFilePathName = GetClassPageFilePath(intID, mPageIndex);
                        // The recursive call reads mPageIndex as it stands now, so the page number
                        // in the URL and file name is whatever the preceding calls left in the
                        // shared field.
                        nextResult = BuildPagedHtml(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBMAGkAcwB0AEQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYwBsAGEAcwBzACYAQwBsAGEAcwBzAEkARAA9AA==") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + mPageIndex.ToString(), strFilePathName, encode, intHtmlType, intID);
                        break;
                    case 2:
                        nextResult = BuildPagedHtml(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBMAGkAcwB0AEQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYgByAGEAbgBkACYAQwBsAGEAcwBzAEkARAA9AA==") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + mPageIndex.ToString(), strFilePathName, encode, intHtmlType, intID);
                        break;
                    case 3:
                        nextResult = BuildPagedHtml(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBOAGUAdwBzAEwAaQBzAHQALgBhAHMAcAB4AD8ATgBlAHcAcwBJAEQAPQA=") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + mPageIndex.ToString(), strFilePathName, encode, intHtmlType, intID);
                        break;
                    case 4:
                        nextResult = BuildPagedHtml(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBuAGUAdwBzAC4AYQBzAHAAeAA/AEMAbABhAHMAcwBJAEQAPQA=") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + mPageIndex.ToString(), strFilePathName, encode, intHtmlType, intID);
                        break;
                    case 5:
                        nextResult = BuildPagedHtml(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBOAGUAdwBzAFAAaQBjAC4AYQBzAHAAeAA/AEMAbABhAHMAcwBJAEQAPQA=") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + mPageIndex.ToString(), strFilePathName, encode, intHtmlType, intID);
                        break;
                    case 6:
                        strFilePathName = GetTagPageFilePath(intID, mPageIndex);
                        nextResult = BuildPagedHtml(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBQAHIAbwBkAHUAYwB0AEkAdABlAG0ALgBhAHMAcAB4AD8AUAByAG8AZAB1AGMAdABJAEQAPQA=") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("JgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + mPageIndex.ToString(), strFilePathName, encode, intHtmlType, intID);
                        break;
                    default:
                        return 1;
                    }
                }
            } catch (Exception) {
                // Any exception from path building or the recursive chain becomes a plain failure
                // code, so callers never see it.
                return 1;
            }

            // Failure at either level wins. For example, result 2 with nextResult 0 gives 0,
            // result 0 leaves nextResult at 0 and gives 0, and result 1 gives 1 whatever the next
            // page did.
            return result == 1 || nextResult == 1 ? 1 : 0;
        }

        /// <summary>
        /// Fetches strPageURL with WebClient, substitutes the page index, converts links and
        /// overwrites strFilePathName.
        /// </summary>
        private int WritePageByClient(string strPageURL, string strFilePathName, Encoding encode, int intPageIndex) {
            string strContents = null;
            StreamWriter writer = null;
            try {
                var client = new System.Net.WebClient();
                // One request header is set before the request is sent, so the server sees it on
                // this fetch.
                client.Headers.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("dQBzAGUAcgAtAGEAZwBlAG4AdAA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQBvAHoAaQBsAGwAYQAvADQALgAwACAAKABjAG8AbQBwAGEAdABpAGIAbABlADsAIABNAFMASQBFACAANgAuADAAOwAgAFcAaQBuAGQAbwB3AHMAIABOAFQAIAA1AC4AMgA7ACAALgBOAEUAVAAgAEMATABSACAAMQAuADAALgAzADcAMAA1ADsAKQA="));
                var steam = client.OpenRead(strPageURL);
                // No encoding is given here, so the reader uses its UTF-8 default with
                // byte-order-mark detection rather than the encode argument, which applies only to
                // the written file.
                var sr = new StreamReader(steam);
                strContents = sr.ReadToEnd();
                steam.Close();
                sr.Close();
            } catch {
                // A failed download yields 1 and leaves any existing file untouched.
                return 1;
            }


            try {
                // The placeholder is replaced with text built around intPageIndex. For example,
                // page 3 yields the encoded prefix, then "3", then the encoded closing text.
                strContents = ReplaceText(strContents, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBMAGkAcwB0AA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + intPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA="));
                // The non-short-circuit & evaluates both comparisons. A null folder is simply
                // unequal to "", so both a null and an empty folder take the ConvertRootLinks
                // branch.
                if (mConfigInf.strHtmlFolder != null & mConfigInf.strHtmlFolder != "") {
                    strContents = ConvertFolderLinks(strContents);
                } else {
                    strContents = ConvertRootLinks(strContents);
                }
            } catch (Exception ex) {
                // Errors while rewriting are rethrown to the caller rather than turned into 1,
                // unlike the download and write steps.
                throw ex;
            }

            // The cap tests the shared field, not intPageIndex. Past 2000 nothing is written and 1
            // is returned.
            if (mPageIndex > 2000) {
                return 1;
            }

            try {
                // The false argument truncates any existing file instead of appending, so a
                // rebuild replaces the old page.
                writer = new StreamWriter(strFilePathName, false, encode);
                writer.Write(strContents);
                writer.Flush();
                writer.Close();
                writer = null;
            } catch (Exception) {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Does the same job as WritePageByClient through WebRequest/WebResponse, except that the
        /// response is decoded with the same encoding used for writing.
        /// </summary>
        private int WritePageByRequest(string strPageURL, string strFilePathName, Encoding encode, int intPageIndex) {
            string strContents = null;
            StreamReader reader = null;
            StreamWriter writer = null;
            WebResponse response;
            try {
                WebRequest request = WebRequest.Create(strPageURL);
                response = request.GetResponse();
                reader = new StreamReader(response.GetResponseStream(), encode);
            } catch {
                return 1;
            }
            try {
                // The response text is read with encode, so the source page must already be in
                // that encoding or characters will be misread.
                reader = new StreamReader(response.GetResponseStream(), encode);
                strContents = reader.ReadToEnd();
                strContents = ReplaceText(strContents, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABhAHQAYQBMAGkAcwB0AA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + intPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA="));
                if (mConfigInf.strHtmlFolder != null & mConfigInf.strHtmlFolder != "") {
                    strContents = ConvertFolderLinks(strContents);
                } else {
                    strContents = ConvertRootLinks(strContents);
                }
            } catch (Exception ex) {
                throw ex;
            } finally {
                // The finally block closes the reader whether the rewrite succeeded or threw.
                reader.Close();
                reader = null;
            }
            // Same 2000-page cap on the shared field as the other writers, checked after the
            // download so a capped call still costs one request.
            if (mPageIndex > 2000) {
                return 1;
            }
            try {
                writer = new StreamWriter(strFilePathName, false, encode);
                writer.Write(strContents);
                writer.Flush();
                writer.Close();
                writer = null;
            } catch (Exception) {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Saves a news page keyed by intID after rewriting two fixed references to point at that
        /// item and replacing the opening of the form tag so it posts back to the item. intHtmlType
        /// is accepted but not read here.
        /// </summary>
        private int WriteNewsPage(string strPageURL, string strFilePathName, Encoding encode, int intHtmlType, int intID) {
            string strContents = null;
            int formNamePos, formIdEnd;
            StreamReader reader = null;
            StreamWriter writer = null;
            WebResponse response;
            try {
                WebRequest request = WebRequest.Create(strPageURL);
                response = request.GetResponse();
                reader = new StreamReader(response.GetResponseStream(), encode);
            } catch {
                return 1;
            }
            try {
                reader = new StreamReader(response.GetResponseStream(), encode);
                strContents = reader.ReadToEnd();
                // Both replacements append intID between the same encoded prefix and suffix, so
                // each occurrence of the two search strings becomes a link naming this item.
                strContents = strContents.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBuAGQAZQB4AC4AYQBzAHAAeAA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBuAGUAdwBzAC4AYQBzAHAAeAA/AEkARAA9A") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                strContents = strContents.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBjAHQAbAAwADEAJABsAGIAdABSAGUAdAB1AHIAbgAnACwAJwAnACkA"), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBuAGUAdwBzAC4AYQBzAHAAeAA/AEkARAA9AA==") + intID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                // The two markers bound the span of the form tag that is cut out and replaced
                // below.
                formNamePos = strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                formIdEnd = strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                // The end index is taken 15 characters past the start of the second marker. If
                // that marker is missing, IndexOf gives -1 and the sum is 14, which still passes
                // the check below. The checked block makes any overflow throw instead of wrapping.
                formIdEnd = checked(formIdEnd + 15);
                if (formNamePos <= 0) {
                    formNamePos = strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                    formIdEnd = strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                    formIdEnd = checked(formIdEnd + 15);
                }
                // A first marker found at index 0 counts as absent, because only positions above 0
                // pass.
                if (formNamePos > 0 && formIdEnd > 0) {
                    // The new page keeps everything before the first marker, then inserted markup
                    // with intID in the middle, then everything from formIdEnd onward.
                    strContents = string.Concat(new string[] { strContents.Substring(0, formNamePos), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBuAGUAdwBzAC4AYQBzAHAAeAA/AE4AZQB3AHMASQBEAD0A"), intID.ToString(), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA="), strContents.Substring(formIdEnd, checked(strContents.Length - formIdEnd)) });
                }
                // Links are converted after the form splice, so the inserted markup is also
                // subject to the folder-versus-root conversion.
                if (mConfigInf.strHtmlFolder != null & mConfigInf.strHtmlFolder != "") {
                    strContents = ConvertFolderLinks(strContents);
                } else {
                    strContents = ConvertRootLinks(strContents);
                }

            } catch (Exception ex) {
                throw ex;
            } finally {
                reader.Close();
            }
            // The cap is applied after the reader is closed, so the response stream is released
            // even when no file is written.
            if (mPageIndex > 2000) {
                return 1;
            }
            try {
                writer = new StreamWriter(strFilePathName, false, encode);
                writer.Write(strContents);
                writer.Flush();
                writer.Close();
            } catch (Exception) {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Writes one page of a listing and, when the fetched page shows the paging marker, renames
        /// the paging links to static file names, advances mPageIndex and recurses for the next
        /// page. Only intHtmlType 8 is handled.
        /// </summary>
        private int WriteBrandListPage(string strPageURL, string strFilePathName, Encoding encode, int intHtmlType) {
            string strContents = null;
            bool hasNextPage;
            int nextResult, formNamePos;
            int formIdEnd;
            string strPrefix;
            StreamReader reader = null;
            StreamWriter writer = null;
            WebResponse response;
            try {
                WebRequest request = WebRequest.Create(strPageURL);
                response = request.GetResponse();
                reader = new StreamReader(response.GetResponseStream(), encode);
            } catch {
                return 1;
            }
            try {
                reader = new StreamReader(response.GetResponseStream(), encode);
                strContents = reader.ReadToEnd();
                // In this method links are converted before the paging and form rewrites, the
                // reverse of the order in WriteNewsPage.
                if (mConfigInf.strHtmlFolder != null & mConfigInf.strHtmlFolder != "") {
                    strContents = ConvertFolderLinks(strContents);
                } else {
                    strContents = ConvertRootLinks(strContents);
                }
            } catch (Exception ex) {
                throw ex;
            } finally {
                reader.Close();
            }
            // Any type other than 8 returns 1 after the page has already been downloaded, and no
            // file is written.
            if (intHtmlType == 8) {
                strPrefix = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bABpAHMAdAA=");
            } else {
                return 1;
            }

            // Because each recursion raises mPageIndex by one, this cap bounds the recursion depth
            // at roughly 2000 levels.
            if (mPageIndex > 2000) {
                return 1;
            }
            try {
                // The marker tested here is the same text replaced two statements below. A match
                // at index 0 is treated as no next page.
                if (strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAEIAcgBhAG4AZABMAGkAcwB0AE0AbwBkAGUAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA=")) > 0) {
                    // The shared page number advances before any names are built. For example,
                    // entering at 3 makes it 4, so the second link names page 4 and the third
                    // names page 2.
                    this.mPageIndex = checked(mPageIndex + 1);
                    hasNextPage = true;
                    strContents = strContents.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAEIAcgBhAG4AZABMAGkAcwB0AE0AbwBkAGUAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), strPrefix + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    strContents = strContents.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAEIAcgBhAG4AZABMAGkAcwB0AE0AbwBkAGUAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), strPrefix + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + mPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    // Up to page 3 the third link points at the unnumbered prefix file, and from
                    // page 4 on it points at mPageIndex minus 2.
                    if (mPageIndex > 3) {
                        strContents = strContents.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAEIAcgBhAG4AZABMAGkAcwB0AE0AbwBkAGUAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strPrefix + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + System.Convert.ToString(checked(this.mPageIndex - 2)) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    } else {
                        strContents = strContents.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAEIAcgBhAG4AZABMAGkAcwB0AE0AbwBkAGUAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strPrefix + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    }
                } else {
                    hasNextPage = false;
                }
                // The same form-span detection as WriteNewsPage, including the fixed 15-character
                // offset past the second marker.
                formNamePos = strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                formIdEnd = strContents.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                formIdEnd = checked(formIdEnd + 15);
                if (formNamePos > 0 && formIdEnd > 0) {
                    if (intHtmlType == 8) {
                        // When a folder is configured, the inserted form markup differs from the
                        // root version. Here && is used, so an empty folder is never compared
                        // after a null.
                        if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "") {
                            strContents = checked(strContents.Substring(0, formNamePos) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBiAHIAYQBuAGQAbABpAHMAdAAuAGEAcwBwAHgAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + strContents.Substring(formIdEnd, strContents.Length - formIdEnd));
                        } else {
                            strContents = checked(strContents.Substring(0, formNamePos) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBiAHIAYQBuAGQAbABpAHMAdAAuAGEAcwBwAHgAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + strContents.Substring(formIdEnd, strContents.Length - formIdEnd));
                        }
                    } else {
                        return 1;
                    }
                }
                // The current page is written before recursing, so each page's file exists before
                // the next one is fetched.
                writer = new StreamWriter(strFilePathName, false, encode);
                writer.Write(strContents);
                writer.Flush();
                writer.Close();
                // The recursive result in nextResult is not propagated. Once this page is written
                // the method returns 0, even if a later page fails.
                if (hasNextPage) {
                    strFilePathName = GetPagedHtmlFilePath(this.mPageIndex, strPrefix);
                    if (intHtmlType == 8) {
                        nextResult = WriteBrandListPage(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBCAHIAYQBuAGQATABpAHMAdAAuAGEAcwBwAHgAPwBQAGEAZwBlAEkAbgBkAGUAeAA9AA==") + this.mPageIndex.ToString(), strFilePathName, encode, intHtmlType);
                    } else {
                        return 1;
                    }
                }
            } catch (Exception) {
                // Catches write errors and OverflowException from the checked page arithmetic, and
                // reports either as 1.
                return 1;
            }

            return 0;
        }

    }
}
