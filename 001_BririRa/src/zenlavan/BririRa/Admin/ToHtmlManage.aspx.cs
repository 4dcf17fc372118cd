/*
 * Saves a page fetched by URL to a file for one content type and ID. CreateHtmlFile reads the
 * response in the given encoding and rewrites its links through ConvertFolderLinks or
 * ConvertRootLinks, depending on whether mConfigInf.strHtmlFolder is set. It then replaces marker
 * strings found in the page with file names built from a base name and the page counter
 * mPageIndex. It also splices a block, chosen by content type and the same folder setting, over
 * the span between two other marker strings, and writes the result to the output path. mPageIndex
 * is a field kept across calls, so the names produced depend on the calls made before, and the
 * result code tells whether the page carried a further-page marker.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BririRa.Admin
{
    public partial class ToHtmlManage : System.Web.UI.Page
    {
        /// <summary>
        /// Returns 0 when a page was written without a further-page marker and 2 when it was
        /// written with one. Returns 1 when the URL cannot be fetched, when Types is outside 1 to
        /// 6, or when building or writing the file throws; errors while reading the response body
        /// are rethrown instead. Types picks the base file name and the spliced block, AutoID goes
        /// into both, and Coding is used for reading the response and for writing outfile.
        /// </summary>
        private Int32 CreateHtmlFile(string url, string outfile, System.Text.Encoding Coding, Int32 Types, Int32 AutoID)
        {
            string Html = null;
            // Set only in the paged branch; a true value turns the result into 2 once the file is
            // written.
            Boolean Repeat;
            Int32 AbcReset, Indexs;
            // Stays 0 when neither paging marker is found; 1 or 2 records which of the two marker
            // families the page uses, and each family is rewritten with its own marker strings.
            Int32 NewsType = 0;
            string Pages;
            // Stays empty unless GetLastPageNumber finds a number, and only then is the last-page
            // link rewritten.
            string LastPage = "";
            System.IO.StreamReader st = null;
            System.IO.StreamWriter file;

            System.Net.WebRequest myReq;
            System.Net.WebResponse myResp;

            // Failing to create the request or get the response ends the call with code 1 before
            // any output file is opened.
            try
            {
                myReq = System.Net.WebRequest.Create(url);
                myResp = myReq.GetResponse();
                st = new System.IO.StreamReader(myResp.GetResponseStream(), Coding);
            }
            catch
            {
                return 1;
            }
            try
            {
                st = new System.IO.StreamReader(myResp.GetResponseStream(), Coding);
                // The whole body is read at once with the caller's encoding, so the marker
                // searches below see the complete page.
                Html = st.ReadToEnd();
                // A non-empty strHtmlFolder selects ConvertFolderLinks, and null or empty selects
                // ConvertRootLinks; the same test recurs below to pick the spliced block, keeping
                // both choices in step.
                if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                {
                    Html = ConvertFolderLinks(Html);
                }
                else
                {
                    Html = ConvertRootLinks(Html);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing in finally means the reader is released on the rethrow path as well.
                st.Close();
            }

            // Base name for this item's files, to which page numbers are appended with the
            // separator string. For example, Types 2 with AutoID 15 gives brand15, and the same
            // AutoID under Types 3, 4 or 5 yields the same base name p15.
            switch (Types)
            {
                // Types 1 takes its base name from GetClassPageName(AutoID) rather than a fixed
                // prefix.
                case 1: Pages = GetClassPageName(AutoID);
                    break;
                case 2: Pages = "brand" + AutoID.ToString();
                    break;
                case 3: Pages = "p" + AutoID.ToString();
                    break;
                case 4: Pages = "p" + AutoID.ToString();
                    break;
                case 5: Pages = "p" + AutoID.ToString();
                    break;
                case 6: Pages = "tagproduct" + AutoID.ToString();
                    break;
                // Any other Types value stops here with code 1, before the output file is touched.
                default: return 1;
            }

            try
            {
                // Both checks always run, so if a page holds both markers the second check wins
                // and NewsType ends as 2.
                if (Html.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA=")) > 0)
                {
                    NewsType = 1;
                }
                if (Html.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA=")) > 0)
                {
                    NewsType = 2;
                }
                // A page that links forward advances the counter and will report 2, so the next
                // page in the series gets its own number.
                if (NewsType > 0)
                {
                    // After this step mPageIndex is the number used for the next page's file.
                    // Example: a value of 3 on entry becomes 4, the next link names the base plus
                    // separator plus 4, and the previous link below names the base plus separator
                    // plus 2, which places this page between them.
                    mPageIndex++;
                    Repeat = true;
                    // When no last-page number is found, both families' last-page markers are left
                    // as they were fetched.
                    LastPage = GetLastPageNumber(Html);
                    if (LastPage != "")
                    {
                        // Example: a LastPage of 7 gives the base name, the separator, 7 and the
                        // suffix string.
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABMAGEAcwB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + LastPage + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABMAGEAcwB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + LastPage + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    }
                    // Each family has its own first, next and previous markers, so only the
                    // detected family's markers are replaced here; the first link points at the
                    // bare base name with no number.
                    if (NewsType == 1)
                    {
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                        // The next link uses the counter just advanced, not the current page's
                        // number.
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + mPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    }
                    else
                    {
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + mPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    }
                    // Above 3 the previous link is the counter minus 2, so 5 gives the base plus
                    // separator plus 3. At 3 or below the previous page is the first one, which
                    // carries no number.
                    if (mPageIndex > 3)
                    {
                        if (NewsType == 1)
                        {
                            Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + System.Convert.ToString(mPageIndex - 2) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                        }
                        else
                        {
                            Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + System.Convert.ToString(mPageIndex - 2) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                        }
                    }
                    else if (NewsType == 1)
                    {
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    }
                    else
                    {
                        Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    }
                }
                else
                {
                    // No next marker was found, so NewsType is 0 and no family was detected, and
                    // both families' first and previous markers are replaced. The counter is not
                    // advanced here, so previous is the counter minus 1 when it is above 2 (4
                    // gives 3) and the bare base name otherwise.
                    Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), Pages + (mPageIndex > 2 ? XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + System.Convert.ToString(mPageIndex - 1) : "") + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), Pages + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    Html = ReplaceText(Html, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), Pages + (mPageIndex > 2 ? XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + System.Convert.ToString(mPageIndex - 1) : "") + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));
                    // Leaving Repeat false makes the call return 0 after writing.
                    Repeat = false;
                }

                // Indexs is where the first splice marker starts and AbcReset where the second
                // starts; IndexOf gives -1 when a marker is absent.
                Indexs = Html.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                AbcReset = Html.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));

                // The splice resumes 15 characters past the start of the second marker. Example:
                // with the first marker at 100 and the second at 300, the result keeps characters
                // 0 to 99, then the new block, then everything from 315 on.
                AbcReset = AbcReset + 15;

                if (Indexs <= 0)
                {
                    Indexs = Html.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                    AbcReset = Html.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                    AbcReset += 15;
                }
                // The splice runs only when both positions are positive; otherwise the page is
                // written with that span as fetched.
                if ((Indexs > 0) & (AbcReset > 0))
                {
                    // Each content type gets its own block with AutoID placed between two strings.
                    // There is one variant for a set strHtmlFolder and one for an empty one,
                    // matching the link conversion chosen earlier.
                    switch (Types)
                    {
                        //商品
                        case 1:
                            if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYwBsAGEAcwBzACYAQwBsAGEAcwBzAEkARAA9AA==") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            else
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYwBsAGEAcwBzACYAQwBsAGEAcwBzAEkARAA9AA==") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            break;
                        //品牌
                        case 2:
                            if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYgByAGEAbgBkACYAQwBsAGEAcwBzAEkARAA9AA==") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            else
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYgByAGEAbgBkACYAQwBsAGEAcwBzAEkARAA9AA==") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            break;
                        //商品优惠
                        case 3:
                            // Types 3 to 5 share one base-name prefix above, but each splices a
                            // different block here.
                            if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBwAHIAaQBjAGUALgBhAHMAcAB4AD8AQwBsAGEAcwBzAEkARAA9AA==") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            else         
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBwAHIAaQBjAGUALgBhAHMAcAB4AD8AQwBsAGEAcwBzAEkARAA9AA==") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            break;
                        //新闻
                        case 4:
                            if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBuAGUAdwBzAC4AYQBzAHAAeAA/AEMAbABhAHMAcwBJAEQAPQA=") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            else
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBuAGUAdwBzAC4AYQBzAHAAeAA/AEMAbABhAHMAcwBJAEQAPQA=") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            break;
                        //文章
                        case 5:
                            if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBOAGUAdwBzAFAAaQBjAC4AYQBzAHAAeAA/AEMAbABhAHMAcwBJAEQAPQA=") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            else
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBOAGUAdwBzAFAAaQBjAC4AYQBzAHAAeAA/AEMAbABhAHMAcwBJAEQAPQA=") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            break;
                        //标签
                        case 6:
                            if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AdABhAGcAJgBDAGwAYQBzAHMASQBEAD0A") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            else
                            {
                                Html = Html.Substring(0, Indexs) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AdABhAGcAJgBDAGwAYQBzAHMASQBEAD0A") + AutoID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + Html.Substring(AbcReset, Html.Length - AbcReset);
                            }
                            break;
                        default:
                            return 1;
                    }
                }
                // The output file is overwritten rather than appended, and it is written in the
                // same encoding the page was read with.
                file = new System.IO.StreamWriter(outfile, false, Coding);
                file.Write(Html);
                file.Flush();
                file.Close();
                // The file is already written and closed before the code is chosen, so 2 and 0
                // both mean the page was saved.
                if (Repeat)
                {
                    return 2;
                }
            }
            catch (Exception)
            {
                // Any exception from the marker replacement, the splice or the file write is
                // reported as code 1 instead of being thrown.
                return 1;
            }
            // Reached only after a file was written for a page without a further-page marker.
            return 0;
        }
    }
}
