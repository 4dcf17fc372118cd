/*
 * Fetches a rendered page over HTTP, rewrites its postback links and form opening into static file
 * references, and writes the result to a file; when a paging marker is found, it goes on to fetch
 * and write the next page. HtmlHomePage and HtmlIndex call each other and share the mPageIndex
 * field, which each paged page increments and which stops the chain once it passes 2000.
 * btSure_Click saves the static-page settings (enabled flag and folder) through
 * myMain.UpdateConfigInf, drops the cached "ConfigInf" application entry, creates the output
 * folder if needed and updates the panels through ShowHtmlPanel. BindHtmlConfig copies the stored
 * settings back into the controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DSLibrary;
using System.IO;
using System.Text;
using System.Net;

namespace BririRa.Admin
{
    public partial class ToHtmlManage : System.Web.UI.Page
    {
        // 静态化首页
        private int HtmlHomePage(string strUrl, string strPath, Encoding myEncoding, int tjGiftType)
        {
            // Returns 0 when the page was fetched, rewritten and written to strPath, and 1 when
            // the request fails, mPageIndex is above 2000, or rewriting, writing or the paging
            // chain throws.
            string strContent = null;
            // tagIndex is set only when the content carries the paging marker, and only then is
            // the next page fetched after this file is written.
            bool tagIndex = false;  //首页
            int point1;
            int point2;
            string strSubID;
            StreamReader objStreamReader = null;
            StreamWriter objStreamWriter = null;
            System.Net.WebResponse objWebResponse;
            try
            {
                // Any failure creating the request or getting the response returns 1 before
                // anything is written.
                System.Net.WebRequest objWebRequest = System.Net.WebRequest.Create(strUrl);
                objWebResponse = objWebRequest.GetResponse();
                objStreamReader = new StreamReader(objWebResponse.GetResponseStream(), myEncoding);
            }
            catch
            {
                return 1;
            }
            try
            {
                objStreamReader = new StreamReader(objWebResponse.GetResponseStream(), myEncoding);  //格式化流可接受指定编码返回
                // The whole response body is read into memory before any rewriting.
                strContent = objStreamReader.ReadToEnd();

                // A configured folder selects ConvertFolderLinks, otherwise ConvertRootLinks; the
                // same test later chooses which form opening is spliced in.
                if ((mConfigInf.strHtmlFolder != null) & (mConfigInf.strHtmlFolder != ""))  //有文件目录
                {
                    strContent = ConvertFolderLinks(strContent);
                }
                else
                {
                    strContent = ConvertRootLinks(strContent);
                }


            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The reader is closed on both paths; an exception from reading propagates to the
                // caller instead of returning 1.
                objStreamReader.Close();
            }
            // strSubID is the fzt string followed by the gift type digits, so gift type 5 ends in
            // "5"; it is the base name for every page file of this series.
            strSubID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cwB1AGIAagBlAGMAdABwAHIAbwBkAHUAYwB0AA==") + tjGiftType.ToString();
            // Caps the paging chain: once mPageIndex passes 2000, nothing more is written and 1 is
            // returned.
            if (mPageIndex > 2000)
            {
                return 1;
            }
            try
            {
                // The page counts as paged only when the marker occurs after position 0; IndexOf
                // results of 0 or -1 both fall through to tagIndex = false.
                if (strContent.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABOAGUAeAB0ADEAJwAsACcAJwApAA==")) > 0)  //专题分类
                {
                    // mPageIndex is raised before the replacements, so the next-page links and the
                    // recursive fetch below use the same number; starting from 1, both use 2.
                    mPageIndex = mPageIndex + 1;

                    tagIndex = true;
                    //首页
                    strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABGAGkAcgBzAHQAMQAnACwAJwAnACkA"), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//普通专题
                    // First-page links map to strSubID plus the suffix, and next-page links to
                    // strSubID, a separator, the current mPageIndex and the suffix.
                    strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABOAGUAeAB0ADEAJwAsACcAJwApAA=="), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + mPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页分页
                    // The previous-page link also maps to the unnumbered first file.
                    strContent = strContent.Replace("data_doPostBack('_ctl1$SubjectProductModethisBefore', '')", strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页上一页
                    strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABOAGUAeAB0ADIAJwAsACcAJwApAA=="), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + mPageIndex.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页下一页
                    // From mPageIndex 4 upward, both backward links name page mPageIndex - 2, so
                    // at 5 they name page 3; at 3 or less they fall back to the unnumbered first
                    // file.
                    if (mPageIndex > 3)
                    {
                        strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABQAHIAZQAxACcALAAnACcAKQA="), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + Convert.ToString(mPageIndex - 2) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页上两页
                        strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABQAHIAZQAyACcALAAnACcAKQA="), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XwA=") + Convert.ToString(mPageIndex - 2) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页下两页
                    }
                    else
                    {
                        strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABQAHIAZQAxACcALAAnACcAKQA="), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页上两页
                        strContent = strContent.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AF8AXwBkAG8AUABvAHMAdABCAGEAYwBrACgAJwBfAGMAdABsADEAJABTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQATQBvAGQAMQAkAGIAdABQAHIAZQAyACcALAAnACcAKQA="), strSubID + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBoAHQAbQA="));//首页下两页
                    }
                }
                else
                {
                    tagIndex = false;
                }

                // point1 and point2 locate two form attribute markers in the content; the text
                // between them is replaced by a new form opening built around the gift type.
                point1 = strContent.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiAA=="));
                point2 = strContent.IndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("aQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA"));
                // point2 is moved 15 characters forward so the kept tail of the content resumes
                // there.
                point2 = point2 + 15;
                if ((point1 > 0) && (point2 > 0))
                {
                    // The two branches splice different fzt strings, matching the folder or root
                    // link conversion chosen above.
                    if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                    {
                        strContent = strContent.Substring(0, point1) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgAuAC4ALwBTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQALgBhAHMAcAB4AD8AUwB1AGIAagBlAGMAdABJAEQAPQA=") + tjGiftType.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBpAGYAIAAoACEAVgBhAGwAaQBkAGEAdABvAHIATwBuAFMAdQBiAG0AaQB0ACgAKQApACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAOwAiACAAaQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA") + strContent.Substring(point2, strContent.Length - point2);
                    }
                    else
                    {
                        strContent = strContent.Substring(0, point1) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bgBhAG0AZQA9ACIAYQBzAHAAbgBlAHQARgBvAHIAbQAiACAAbQBlAHQAaABvAGQAPQAiAHAAbwBzAHQAIgAgAGEAYwB0AGkAbwBuAD0AIgBTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQALgBhAHMAcAB4AD8AUwB1AGIAagBlAGMAdABJAEQAPQA=") + tjGiftType.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgAgAGwAYQBuAGcAdQBhAGcAZQA9ACIAagBhAHYAYQBzAGMAcgBpAHAAdAAiACAAbwBuAHMAdQBiAG0AaQB0AD0AIgBpAGYAIAAoACEAVgBhAGwAaQBkAGEAdABvAHIATwBuAFMAdQBiAG0AaQB0ACgAKQApACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAOwAiACAAaQBkAD0AIgBhAHMAcABuAGUAdABGAG8AcgBtACIA") + strContent.Substring(point2, strContent.Length - point2);
                    }

                }
                // The file at strPath is overwritten, not appended, in myEncoding, and it is
                // closed before the recursion opens the next file.
                objStreamWriter = new StreamWriter(strPath, false, myEncoding);
                objStreamWriter.Write(strContent);
                objStreamWriter.Flush();
                objStreamWriter.Close();

                if (tagIndex)
                {
                    // Only a paged page continues: the next file path comes from the raised
                    // mPageIndex and strSubID, and HtmlIndex fetches the same dynamic page with
                    // &pageIndex appended, so each level writes one file until the marker
                    // disappears or the cap is reached.
                    strPath = GetPagedHtmlFilePath(mPageIndex, strSubID);  //格式化为新的文件夹地址
                    point1 = HtmlIndex(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQALgBhAHMAcAB4AD8AUwB1AGIAagBlAGMAdABJAEQAPQA=") + tjGiftType.ToString() + "&pageIndex=" + mPageIndex.ToString(), strPath, myEncoding, tjGiftType);
                }
            }
            catch (Exception)
            {
                // Errors here, including those from the recursive chain, return 1; files already
                // written stay on disk.
                return 1;
            }
            return 0;
        }

        // 静态化内容页
        private int HtmlIndex(string strUrl, string strPath, Encoding myEncoding, int tjGiftType)
        {

            // Applies the same 2000 cap, then delegates to HtmlHomePage and returns its result
            // unless that result is 2.
            string strSubID;
            int intindex;
            strSubID = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cwB1AGIAagBlAGMAdABwAHIAbwBkAHUAYwB0AA==") + tjGiftType.ToString();
            if (mPageIndex > 2000)
            {
                return 1;
            }
            // HtmlHomePage follows the paging chain itself, so a single call here can write many
            // files.
            int ret = HtmlHomePage(strUrl, strPath, myEncoding, tjGiftType);
            try
            {

                // For a result of 2, the next paged path is built from mPageIndex and the method
                // recurses, returning 0 whatever the nested call returns.
                if (ret == 2) //有上一页或下一页            
                {

                    strPath = GetPagedHtmlFilePath(mPageIndex, strSubID);  //格式化为新的文件夹地址
                    intindex = HtmlIndex(GetRootUrl() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwBTAHUAYgBqAGUAYwB0AFAAcgBvAGQAdQBjAHQALgBhAHMAcAB4AD8AUwB1AGIAagBlAGMAdABJAEQAPQA=") + tjGiftType.ToString() + "&pageIndex=" + mPageIndex.ToString(), strPath, myEncoding, tjGiftType);

                    return 0;
                }

            }
            catch (Exception)
            {
                return 1;
            }
            return ret;

        }



        /// <summary>
        /// Cuts the absolute request URL before the last occurrence of the fzt separator, then does
        /// the same once more on the shortened string.
        /// </summary>
        private string GetRootUrl()
        {
            int point = 0;
            string tempstr = "";

            try
            {
                point = this.Page.Request.Url.AbsoluteUri.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
                tempstr = this.Page.Request.Url.AbsoluteUri.Substring(0, point);
                point = tempstr.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
                tempstr = tempstr.Substring(0, point);
            }
            catch { }

            return tempstr;

        }

        protected void btSure_Click(Object sender, EventArgs e)
        {
            // The second radio item means static pages are enabled; any other selection stores 0.
            if (rblIsOpen.Items[1].Selected == true)
            {
                mConfigInf.IsHtml = 1;
            }
            else
            {
                mConfigInf.IsHtml = 0;
            }
            // The folder text passes through CharacterReplace4, then every occurrence of the fzt
            // separator is removed.
            mConfigInf.strHtmlFolder = myMain.CharacterReplace4(txtDir.Text.ToString());
            mConfigInf.strHtmlFolder = mConfigInf.strHtmlFolder.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="), "");

            string strPath;
            DSStructon.clsMain.stInParamter myPar = new DSStructon.clsMain.stInParamter();

            // myPar.intType is set to 9 before UpdateConfigInf is called, and a result of 0 is
            // treated as success.
            myPar.intType = 9;
            if (myMain.UpdateConfigInf(myPar, mConfigInf) == 0)
            {
                // The cached ConfigInf application entry is removed only after a successful save.
                Application.Remove("ConfigInf");  //最新参数刷新到界面上去

                if (mConfigInf.strHtmlFolder != null & mConfigInf.strHtmlFolder != "")
                {
                    try
                    {
                        if (mConfigInf.strHtmlFolder != null && mConfigInf.strHtmlFolder != "")
                        {
                            strPath = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgAuAC8A") + mConfigInf.strHtmlFolder + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA=");
                        }
                        else
                        {
                            strPath = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgAuAC8A");
                        }

                        // The path is mapped with Server.MapPath and the directory is created only
                        // if it is missing; the message and Pan1 change only in that case.
                        strPath = Server.MapPath(strPath);
                        if (!Directory.Exists(strPath))  //如果目录不存在
                        {
                            Directory.CreateDirectory(strPath);
                            lbSureInfo.Text = myLanguagesDeal.GetMyString("Lang456f98e174e5404cb0fd8076c228bedf").Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KAAwACkA"), mConfigInf.strHtmlFolder);
                            if (mConfigInf.IsHtml == 1)   //是否启动静态化
                            {
                                Pan1.Visible = true;
                            }
                        }
                    }
                    catch
                    {
                        // A failure while mapping or creating the directory shows the same message
                        // as a successful creation.
                        lbSureInfo.Text = myLanguagesDeal.GetMyString("Lang456f98e174e5404cb0fd8076c228bedf").Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("KAAwACkA"), mConfigInf.strHtmlFolder);
                    }


                }
                else
                {
                    // An empty folder still saves the settings but skips directory creation and
                    // shows a different message.
                    lbSureInfo.Text = myLanguagesDeal.GetMyString("Lang4c175145e8be45bcb986bc4fa6413915");
                }
                // Runs after every successful save, so the panels follow IsHtml even when the
                // directory already existed.
                ShowHtmlPanel();
            }
            else
            {
                lbSureInfo.Text = myLanguagesDeal.GetMyString("Lang9af77e8e8b46482cb48c214137041648");
            }
        }

        /// <summary>
        /// Pan1 and btHomeToHtml are always shown in opposition: when enabled, Pan1 is shown and
        /// the button hidden, and the reverse otherwise.
        /// </summary>
        private void ShowHtmlPanel()
        {

            if (mConfigInf.IsHtml == 1)   //是否启动静态化
            {
                Pan1.Visible = true;
                btHomeToHtml.Visible = false;

            }
            else
            {
                btHomeToHtml.Visible = true;
                Pan1.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors btSure_Click: IsHtml 1 selects the second radio item and any other value the
        /// first, then the folder text and panels are refreshed.
        /// </summary>
        private void BindHtmlConfig()
        {
            if (mConfigInf.IsHtml == 1)
            {
                rblIsOpen.Items[1].Selected = true;
            }
            else
            {
                rblIsOpen.Items[0].Selected = true;
            }
            txtDir.Text = mConfigInf.strHtmlFolder;
            ShowHtmlPanel();
        }
    }
}
