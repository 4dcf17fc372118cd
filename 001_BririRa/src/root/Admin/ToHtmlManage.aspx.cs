/*
 * Builds a static HTML copy of a page. CreateStaticHtml requests httpurl and reads the whole
 * response with the given encoding. It then rewrites the page's links through ConvertFolderLinks
 * or ConvertRootLinks, depending on mConfigInf.strHtmlFolder. Next it replaces paging postback
 * markers with links to numbered .htm files, re-points the page's form to a per-type target, and
 * writes the result to fileurl. Page numbers come from the mPageIndex field, which this method
 * increments but never resets, so successive calls for one paged list must run in page order. The
 * outcome is reported as 0, 1 or 2; an error while reading or converting the response is rethrown
 * instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Net;
using System.Drawing.Imaging;


namespace BririRa.Admin
{
    public partial class ToHtmlManage : System.Web.UI.Page
    {        
        #region 前台文件静态化处理
        /// <summary>
        /// 网页内容处理
        /// </summary>
        /// <param name="httpurl">本地或者网络连接地址</param>
        /// <param name="fileurl">保存本地地址</param>
        /// <param name="encode">读写编码</param>
        /// <param name="htmltyp">类型:1静态化首页；2产品内容；3文章内容；4APP专用；5热门产品首页;6AAS处理处理专用;7最新资讯和案例页;8品牌案例页</param>
        /// <returns>0成功，1文件生成失败，2成功生成详细页</returns>
        private int CreateStaticHtml(string httpurl, string fileurl, Encoding encode, int htmltyp)
        {
            // Despite its name, this holds the page's HTML text from the read step until it is
            // written out, and is then set to null.
            string path = null;

            // Stays 0 when no next-page marker is found. Otherwise it is 1 or 2, telling which of
            // the two marker forms the page contains; that choice selects which set of markers is
            // replaced below.
            int ty = 0;
            // Drives the return value: true when a next-page marker was found (result 2), false
            // when the page has none (result 0).
            bool hasNext;
            // Stays empty unless GetLastPageNumber finds a value. An empty value leaves the
            // last-page markers untouched.
            string strLastPage = "";
            // Prefix for the generated page file names. For example, "pro" yields "pro.htm",
            // "pro_2.htm", "pro_3.htm" and so on.
            string strClassID = "";
            // Declared outside the try blocks so the finally clause can close it.
            System.IO.StreamReader objResponse = null;
            System.IO.StreamWriter objWriter = null;
            // Each htmltyp from 1 to 8 selects a file-name prefix. Any other value returns 1
            // before any request is made and before mPageIndex is touched.
            switch (htmltyp)
            {
                case 1:
                    // Only this case uses a literal prefix; the other cases take theirs from
                    // XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt.
                    strClassID = "pro";
                    break;

                case 2:
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBlAHcAcAByAG8AZAB1AGMAdAA=");
                    break;

                case 3:
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YwBvAG0AbQBlAG4AZABwAHIAbwBkAHUAYwB0AA==");
                    break;

                case 4:
                    // Cases 4, 6, 7 and 8 all pass an empty string to the same call, so they share
                    // whatever prefix that call returns.
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                    break;

                case 5:
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aABvAHQAcAByAG8AZAB1AGMAdAA=");
                    break;

                case 6:
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                    break;

                case 7:
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                    break;

                case 8:
                    strClassID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                    break;

                default:
                    return 1;
            }

            // Declared outside the try so the second block can open the response stream again.
            System.Net.WebResponse objResponse1;
            try
            {
                // The inherited WebRequest.Create picks the request type from the address scheme,
                // so a local file address is handled as well as an http one.
                System.Net.WebRequest objRequest = System.Net.HttpWebRequest.Create(httpurl);
                objResponse1 = objRequest.GetResponse();
                objResponse = new StreamReader(objResponse1.GetResponseStream(), encode);
            }
            catch
            {
                // Any failure creating the request or getting the response, including a malformed
                // address, gives result 1, and no file is written.
                return 1;
            }

            try
            {
                 // Reads the entire body into path using encode. The same encoding is used again
                 // when the file is written, so the saved page keeps the decoding chosen here.
                 objResponse = new StreamReader(objResponse1.GetResponseStream(), encode);
                path = objResponse.ReadToEnd();

                // A configured HTML folder selects ConvertFolderLinks; otherwise ConvertRootLinks
                // is used. Their result replaces the page text, and the same setting later picks
                // between the two form targets for each htmltyp.
                if (mConfigInf.strHtmlFolder != null & mConfigInf.strHtmlFolder != "")
                {
                    path = ConvertFolderLinks(path);
                }
                else
                {
                    path = ConvertRootLinks(path);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other stages, a failure while reading or converting is passed on to
                // the caller rather than turned into result 1.
                throw ex;
            }
            finally
            {

                // Runs after both success and failure, closing the reader opened on the response
                // stream.
                objResponse.Close();
                objResponse = null;
            }


            // From here on, any exception gives result 1. This includes an OverflowException from
            // the checked arithmetic and a failed file write.
            try
            {
                // The test is IndexOf > 0, so a marker counts only when it appears after the first
                // character. A page that begins with the marker is treated as having none.
                if (path.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA=")) > 0)
                {
                    ty = 1;
                }

                // This test runs after the first one, so when both marker forms are present ty
                // ends as 2. In that case only the second set of markers is replaced in the
                // branches below.
                if (path.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA=")) > 0)
                {
                    ty = 2;
                }

                // Inside this branch, mPageIndex is incremented before any link is built, so every
                // number below uses the new value. The increment also stays in the field for the
                // next call.
                if (ty > 0)
                {
                    //静态首页分页功能,将分页信息加入对应标签内
                    mPageIndex = checked(mPageIndex + 1);
                    // Set as soon as a next-page marker exists, whether or not a last-page number
                    // is found.
                    hasNext = true;
                    // GetLastPageNumber supplies the text used in the last-page file name.
                    strLastPage = GetLastPageNumber(path);
                    if (strLastPage != "")
                    {
                        // Both last-page marker forms are replaced with the same name. For
                        // example, prefix "pro" and a last page of "7" give "pro_7.htm".
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABMAGEAcwB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), strClassID + "_" + strLastPage + ".htm");
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABMAGEAcwB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), strClassID + "_" + strLastPage + ".htm");
                    }

                    // The first and next markers of the form matching ty become the list's first
                    // file and the file numbered by the new mPageIndex. For example, prefix "pro"
                    // with mPageIndex 4 gives "pro.htm" and "pro_4.htm".
                    if (ty == 1)
                    {
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), strClassID + ".htm");
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), strClassID + "_" + System.Convert.ToString(mPageIndex) + ".htm");
                    }
                    else
                    {
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), strClassID + ".htm");
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABOAGUAeAB0ACYAIwAzADkAOwAsACYAIwAzADkAOwAmACMAMwA5ADsAKQA="), strClassID + "_" + System.Convert.ToString(mPageIndex) + ".htm");
                    }
                    // When mPageIndex is above 3, the previous link is numbered mPageIndex - 2;
                    // for example, 5 gives "pro_3.htm". At 3 or below it points to the unnumbered
                    // first file, so a previous link never names a "_1" file.
                    if (mPageIndex > 3)
                    {
                        if (ty == 1)
                        {
                            path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strClassID + "_" + System.Convert.ToString(mPageIndex - 2) + ".htm");
                        }
                        else
                        {
                            path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strClassID + "_" + System.Convert.ToString(mPageIndex - 2) + ".htm");

                        }
                    }
                    else if (ty == 1)
                    {
                        // Same first-file target as the first-page link, used while mPageIndex is
                        // still 3 or lower.
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strClassID + ".htm");
                    }
                    else
                    {
                        path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strClassID + ".htm");// '上一页:
                    }

                }
                else
                {
                    // With no next-page marker, the page is treated as the last one. The first and
                    // previous markers of both forms are replaced, and mPageIndex is not changed
                    // here.
                    path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), strClassID + ".htm");//首页:
                    // The previous link is numbered mPageIndex - 1 only when mPageIndex is above
                    // 2. For example, 4 gives "pro_3.htm", while 2 gives "pro.htm".
                    path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AF8AYwB0AGwAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strClassID + (mPageIndex > 2 ? "_" + System.Convert.ToString(mPageIndex - 1) : "") + ".htm"); //上一页:
                    path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABGAGkAcgBzAHQAJgAjADMAOQA7ACwAJgAjADMAOQA7ACYAIwAzADkAOwApAA=="), strClassID + ".htm");//首页:
                    path = ReplaceText(path, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJgAjADMAOQA7AGMAdABsADAAMQAkAGIAdABQAHIAZQAmACMAMwA5ADsALAAmACMAMwA5ADsAJgAjADMAOQA7ACkA"), strClassID + (mPageIndex > 2 ? "_" + System.Convert.ToString(mPageIndex - 1) : "") + ".htm");// '上一页:
                    // Makes the method return 0, meaning no further numbered page was linked from
                    // this one.
                    hasNext = false;
                }

                //获取表单超链接位置
                int idex = path.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                // idex is where the form's name marker starts, and idex1 is later moved 15
                // characters past the start of its id marker. The text between the two positions
                // is dropped and replaced below.
                int idex1 = path.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                idex1 = checked(idex1 + 15);
                if (idex <= 0)
                {
                    idex = path.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                    idex1 = path.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                    idex1 = checked(idex1 + 15);
                }

                // When the id marker is missing, idex1 ends up at 14 after the addition. The
                // rewrite therefore depends on idex being above 0; if it is not, the form is
                // written unchanged.
                if (idex > 0 && idex1 > 0)
                {
                    // Each htmltyp has two replacement texts, chosen by the same strHtmlFolder
                    // test used for link conversion. This keeps the form target in line with the
                    // link style chosen earlier.
                    switch (htmltyp)
                    {
                        case 1:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                // The new page text is everything before idex, then the
                                // replacement text, then everything from idex1 to the end.
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4ACIAIABsAGEAbgBnAHUAYQBnAGUAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAIgAgAG8AbgBzAHUAYgBtAGkAdAA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAVwBlAGIARgBvAHIAbQBfAE8AbgBTAHUAYgBtAGkAdAAoACkAOwAiACAAaQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4ACIAIABsAGEAbgBnAHUAYQBnAGUAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAIgAgAG8AbgBzAHUAYgBtAGkAdAA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAVwBlAGIARgBvAHIAbQBfAE8AbgBTAHUAYgBtAGkAdAAoACkAOwAiACAAaQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 2:
                            // The folder variant of each case differs from the root variant in its
                            // replacement text only; the splice positions are the same.
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AbgBlAHcAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AbgBlAHcAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 3:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYwBvAG0AbQBlAG4AZAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AcwB1AGIAbQBpAHQAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAOgByAGUAdAB1AHIAbgAgAFcAZQBiAEYAbwByAG0AXwBPAG4AUwB1AGIAbQBpAHQAKAApADsAIgAgAGkAZAA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA==") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AYwBvAG0AbQBlAG4AZAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AcwB1AGIAbQBpAHQAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAOgByAGUAdAB1AHIAbgAgAFcAZQBiAEYAbwByAG0AXwBPAG4AUwB1AGIAbQBpAHQAKAApADsAIgAgAGkAZAA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA==") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 4:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AcwBwAGUAYwBpAGEAbAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AcwB1AGIAbQBpAHQAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAOgByAGUAdAB1AHIAbgAgAFcAZQBiAEYAbwByAG0AXwBPAG4AUwB1AGIAbQBpAHQAKAApADsAIgAgAGkAZAA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA==") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AcwBwAGUAYwBpAGEAbAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AcwB1AGIAbQBpAHQAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAOgByAGUAdAB1AHIAbgAgAFcAZQBiAEYAbwByAG0AXwBPAG4AUwB1AGIAbQBpAHQAKAApADsAIgAgAGkAZAA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA==") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 5:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AaABvAHQAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBsAGkAcwB0AGQAZQB0AGEAaQBsAHMALgBhAHMAcAB4AD8AUwBoAG8AdwBUAHkAcABlAD0AaABvAHQAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 6:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBwAHIAaQBjAGUALgBhAHMAcAB4ACIAIABsAGEAbgBnAHUAYQBnAGUAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAIgAgAG8AbgBzAHUAYgBtAGkAdAA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAVwBlAGIARgBvAHIAbQBfAE8AbgBTAHUAYgBtAGkAdAAoACkAOwAiACAAaQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBwAHIAaQBjAGUALgBhAHMAcAB4ACIAIABsAGEAbgBnAHUAYQBnAGUAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAIgAgAG8AbgBzAHUAYgBtAGkAdAA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAVwBlAGIARgBvAHIAbQBfAE8AbgBTAHUAYgBtAGkAdAAoACkAOwAiACAAaQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 7:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBuAGUAdwBzAC4AYQBzAHAAeAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AcwB1AGIAbQBpAHQAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAOgByAGUAdAB1AHIAbgAgAFcAZQBiAEYAbwByAG0AXwBPAG4AUwB1AGIAbQBpAHQAKAApADsAIgAgAGkAZAA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA==") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBuAGUAdwBzAC4AYQBzAHAAeAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ACIAIABvAG4AcwB1AGIAbQBpAHQAPQAiAGoAYQB2AGEAcwBjAHIAaQBwAHQAOgByAGUAdAB1AHIAbgAgAFcAZQBiAEYAbwByAG0AXwBPAG4AUwB1AGIAbQBpAHQAKAApADsAIgAgAGkAZAA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA==") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        case 8:
                            if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBiAHIAYQBuAGQAbABpAHMAdAAuAGEAcwBwAHgAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + path.Substring(idex1, path.Length - idex1));
                            }
                            else
                            {
                                path = checked(path.Substring(0, idex) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBiAHIAYQBuAGQAbABpAHMAdAAuAGEAcwBwAHgAIgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBqAGEAdgBhAHMAYwByAGkAcAB0ADoAcgBlAHQAdQByAG4AIABXAGUAYgBGAG8AcgBtAF8ATwBuAFMAdQBiAG0AaQB0ACgAKQA7ACIAIABpAGQAPQAiAGEAcwBwAG4AZQB0AEYAbwByAG0AIgA=") + path.Substring(idex1, path.Length - idex1));
                            }
                            break;
                        default:
                            return 1;
                    }
                }

                // Passing false for append means an existing file at fileurl is overwritten. The
                // same encoding the page was read with is used.
                objWriter = new System.IO.StreamWriter(fileurl, false, encode);
                objWriter.Write(path);
                objWriter.Flush();
                objWriter.Close();
                objWriter = null;
                // The page text is released once written; the return value now depends only on
                // hasNext.
                path = null;

                // Result 2 means a next-page marker was found and replaced. Result 0 means the
                // page had none.
                if (hasNext)
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                // Errors after reading, such as a failed write to fileurl or an out-of-range
                // substring position, map to 1, the same result as a failed request.
                return 1;

            }
        }
        #endregion

    }
}
