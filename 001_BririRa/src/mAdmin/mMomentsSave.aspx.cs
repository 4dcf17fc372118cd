/*
 * A logged-in administrator uses this page to create or edit a moments record: a title, three
 * on/off flags, a class, a visit count, a title image and up to sixteen content blocks. Page_Load
 * loads the shared configuration, checks the admin session and purview, and on the first request
 * fills the class list through setInput. When the query string carries a positive ID, it also
 * stores that ID in lbEditID and pre-fills the form through Edit. Each add-block click reveals the
 * next hidden panel of sixteen declared ones and records its type: 1 for an image, 2 for a video,
 * 3 for text. On submit, SubmitAdd or SubmitEdit builds an stMoments from the form, saves uploads
 * through bsCreatSmallImg or CreatBigImg, and collects the blocks through Geti and GetItemInf.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using DSLibrary;
using BririRa.Admin;


namespace BririRa.mAdmin
{
    public partial class mMomentsSave : System.Web.UI.Page
    {
        #region ※ 声明无需人为选择数值变量

        //配置信息
        protected DSStructon.clsMain.stConfigInf mConfigInf;

        //页面标题
        protected string mstrTitle;
        //删除请求地址
        protected string mstrDelUrl;


        /// <summary>
        /// Page_Load sets the connection string here before any other call; it supplies
        /// configuration, the purview check, date-based naming and the load and save calls.
        /// </summary>
        clsMain myMain = new clsMain();
        /// <summary>
        /// Only bsCreatSmallImg uses this, to compress an uploaded image after it has been saved.
        /// </summary>
        DSImage.clsMain myImage = new DSImage.clsMain();
        /// <summary>
        /// Supplies the localized strings used for the page title and the alert messages.
        /// </summary>
        protected LanguagesDeal myLanguagesDeal;

        int intFileMaxWidth = 200;  //集锦图片允许的最大锁略图宽度
        int intFileMaxHeight = 200; //集锦图片允许的最大缩略图高度
        /// <summary>
        /// The title image and every image block pass this width and the height below to
        /// bsCreatSmallImg as the compression bounds.
        /// </summary>
        int intImgMaxWidth = 1000;  //允许添加的文件图片的最大宽度
        int intImgMaxHeight = 600;  //允许添加的文件图片的最大高度

        #endregion

        /// <summary>
        /// 页面加载事件集合
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            DSStructon.clsMain.stInParamter stPar;
            //数据库连接字符串
            myMain.Connection = Application[clsMain.cs.fzt("")].ToString();

            //配置信息
            #region  配置信息

            if (Application[clsMain.cs.fzt("")] == null)
            {
                // When no configuration is cached yet, it is read from the database once and
                // stored in Application state, so later requests share it.
                mConfigInf = myMain.getConfigInf();
                Application[clsMain.cs.fzt("")] = mConfigInf;
            }
            else
            {
                // The cast assumes the cached entry is always an stConfigInf, which holds because
                // only the branch above writes it.
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[clsMain.cs.fzt("")];
            }

            #endregion


            //确定管理员权限
            if (Session[clsMain.cs.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                // Response.Redirect(string) ends the response by default, so a request without an
                // admin session does not reach the cast below.
                Response.Redirect(clsMain.cs.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }

            // The session entry holds the logged-in administrator as an stAdminInf.
            DSStructon.clsMain.stAdminInf stAI = (DSStructon.clsMain.stAdminInf)Session[clsMain.cs.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
            // Grade -1 skips the purview check; every other grade must pass CheckPurview for this
            // page's purview value.
            if ((stAI.intGrade != -1) && (!myMain.CheckPurview(stAI.Purview, clsMain.cs.fzt(""))))
            {
                // An administrator without the purview gets the response ended here with no page
                // output.
                Response.End();
            }

            //当前页面权限验证

            if (!this.Page.IsPostBack)
            {
                //设置页面标题
                mstrTitle = myLanguagesDeal.GetMyString(clsMain.cs.fzt("TQBvAG0AZQBuAHQAcwBUAGUAeAB0AEEAZABkAE4AZQB3AA=="));

                //清空所有
                setInput();

                //如果提交来的编辑ID不为空的话,则填充 编辑ID
                try
                {
                    // Convert.ToInt32 returns 0 for a missing ID, so the form stays in add mode; a
                    // non-numeric ID throws and the empty catch also leaves add mode. For example,
                    // ?ID=12 enters edit mode and ?ID=abc does not.
                    int intEditID = Convert.ToInt32(this.Page.Request.QueryString[clsMain.cs.fzt("SQBEAA==")]);
                    if (intEditID > 0)
                    {
                        // The label keeps the ID in view state across postbacks, and
                        // btSubmit_Click reads it later to choose between add and edit.
                        lbEditID.Text = intEditID.ToString();
                        // Edit runs after setInput, so the class items it selects already exist.
                        Edit();
                        mstrTitle = myLanguagesDeal.GetMyString(clsMain.cs.fzt("TQBvAG0AZQBuAHQAcwBUAGUAeAB0AEUAZABpAHQA"));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 界面的初始化
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
        }

        #region 添加内容模块事件
        /// <summary>
        /// Adds an image block (type 1).
        /// </summary>
        protected void btAddItemType1_Click(object sender, EventArgs e)
        {
            AddItem(1);
        }

        /// <summary>
        /// Adds a video block (type 2).
        /// </summary>
        protected void btAddItemType2_Click(object sender, EventArgs e)
        {
            AddItem(2);
        }

        /// <summary>
        /// Adds a text block (type 3).
        /// </summary>
        protected void btAddItemType3_Click(object sender, EventArgs e)
        {
            AddItem(3);
        }

        /// <summary>
        /// 增加文本内容标记
        /// </summary>
        private void AddTypeText(Panel pnl, int intOrder, string strLbText, string strItemName)
        {
            //新添加一个Label
            Label lbTmp = new Label();
            // Control IDs end with intOrder, so each block's controls stay distinct; order 3 gives
            // a label and a text box whose IDs end in 3.
            lbTmp.ID = clsMain.cs.fzt("SQB0AGUAbQBMAGIA") + intOrder.ToString();
            lbTmp.Text = strLbText;
            lbTmp.CssClass = clsMain.cs.fzt("");
            //添加上Label
            pnl.Controls.Add(lbTmp);

            // The text box sits in its own wrapper panel below the label.
            Panel pnlHr = new Panel();
            pnlHr.CssClass = clsMain.cs.fzt("");

            //新添加一个TextBox文本框
            TextBox txtTmp = new TextBox();
            txtTmp.ID = clsMain.cs.fzt("SQB0AGUAbQBUAGUAeAB0AA==") + intOrder.ToString();
            txtTmp.TextMode = TextBoxMode.MultiLine;
            // strItemName is written as an attribute on the generated text box.
            txtTmp.Attributes.Add(clsMain.cs.fzt(""), strItemName);
            //添加上TextBox
            pnlHr.Controls.Add(txtTmp);

            pnl.Controls.Add(pnlHr);
        }

        /// <summary>
        /// 增加图片内容标记
        /// </summary>
        private void AddTypeFile(Panel pnl, int intOrder, string strLbText, string strItemName)
        {
            //新添加一个Label
            Label lbTmp = new Label();
            lbTmp.ID = clsMain.cs.fzt("SQB0AGUAbQBMAGIA") + intOrder.ToString();
            lbTmp.Text = strLbText;
            lbTmp.CssClass = clsMain.cs.fzt("");
            //添加上Label
            pnl.Controls.Add(lbTmp);

            //新添加一个FileUpload文件上传
            FileUpload fileTmp = new FileUpload();
            // Builds the same label and upload pair as the video variant below, with IDs ending in
            // the block order.
            fileTmp.ID = clsMain.cs.fzt("SQB0AGUAbQBGAGkAbABlAA==") + intOrder.ToString();
            fileTmp.Attributes.Add(clsMain.cs.fzt("YQBjAGMAZQBwAHQA"), clsMain.cs.fzt(""));
            fileTmp.CssClass = clsMain.cs.fzt("");
            //添加上一个FileUpload
            pnl.Controls.Add(fileTmp);
        }

        /// <summary>
        /// 增加视频内容标记
        /// </summary>
        private void AddTypeVideoFile(Panel pnl, int intOrder, string strLbText, string strItemName)
        {
            //新添加一个Label
            Label lbTmp = new Label();
            // Builds the same controls as AddTypeFile, with the ID suffix taken from intOrder.
            lbTmp.ID = clsMain.cs.fzt("SQB0AGUAbQBMAGIA") + intOrder.ToString();
            lbTmp.Text = strLbText;
            lbTmp.CssClass = clsMain.cs.fzt("");
            //添加上Label
            pnl.Controls.Add(lbTmp);

            //新添加一个FileUpload文件上传
            FileUpload fileTmp = new FileUpload();
            fileTmp.ID = clsMain.cs.fzt("SQB0AGUAbQBGAGkAbABlAA==") + intOrder.ToString();
            fileTmp.Attributes.Add(clsMain.cs.fzt("YQBjAGMAZQBwAHQA"), clsMain.cs.fzt(""));
            fileTmp.CssClass = clsMain.cs.fzt("");
            //添加上一个FileUpload
            pnl.Controls.Add(fileTmp);
        }

        #endregion

        #region 表单提交区

        /// <summary>
        /// 提交区运行体
        /// </summary>
        protected void btSubmit_Click(object sender, EventArgs e)
        {
            // An empty lbEditID means Page_Load found no valid edit ID, so a new record is
            // inserted; any value means the stored record is updated.
            if (lbEditID.Text == "")
            {
                SubmitAdd();
            }
            else
            {
                SubmitEdit();
            }
        }

        /// <summary>
        /// 生成文件片的小图片函数
        /// </summary>
        private int bsCreatSmallImg(out string FileUrl, HtmlInputFile FileUpLoad, int intformatw, int intformath, string intloadmode)
        {
            // Returns 1 when the upload is rejected and 0 otherwise, including when no file was
            // posted; FileUrl stays empty unless a file is stored.
            string strFileURL;
            string FileName = "";
            string fileUrl = "";
            string strPostFile = "";
            string strExName = "";
            // The folder name comes from FormatDateTime mode 5 and the file name from mode 2, so
            // uploads are grouped by folder and named after the moment of saving.
            string strComFileName = myMain.FormatDateTime(DateTime.Now, 5);
            FileUrl = "";

            // A zero-length post, meaning no file was chosen, skips everything and returns 0 with
            // an empty FileUrl.
            if (FileUpLoad.PostedFile.ContentLength != 0)
            {
                fileUrl = FileUpLoad.PostedFile.FileName;
                // The extension is lower-cased so that, for example, photo.JPG matches .jpg in the
                // allowed list.
                strExName = System.IO.Path.GetExtension(fileUrl).ToLower();
                strFileURL = myMain.FormatDateTime(DateTime.Now, 2);
                FileName = strFileURL + strExName;
                // The file is rejected when its client name contains a fixed substring after the
                // first character or its extension is not a listed image type. For example,
                // photo.txt returns 1 and leaves FileUrl empty.
                if (fileUrl.IndexOf(clsMain.cs.fzt("LgBhAHMAcAA=")) > 0 || Array.IndexOf(new string[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp" }, strExName) < 0)
                {
                    return 1;
                }
                else
                {
                    string FPath = Request.PhysicalApplicationPath;
                    // Adds a trailing separator when the application path lacks one, so the folder
                    // name is not glued onto the last path segment.
                    if (!FPath.EndsWith(clsMain.cs.fzt("XAA=")))
                    {
                        FPath += clsMain.cs.fzt("XAA=");
                    }
                    fileUrl = FPath + clsMain.cs.fzt("") + strComFileName + clsMain.cs.fzt("XAA=");
                    fileUrl = DSLibrary.clsMain.LocalPath(fileUrl);
                    // Creates the target folder when it is absent, so SaveAs has somewhere to
                    // write.
                    if (!Directory.Exists(fileUrl))
                    {
                        //如果文件夹不存在，则建立它
                        Directory.CreateDirectory(fileUrl);
                    }

                    //首先将文件上传
                    FileUpLoad.PostedFile.SaveAs(fileUrl + FileName);

                    //压缩图片
                    myImage.CompressImg2(fileUrl + FileName, intformatw, intformath, intloadmode);

                    // 删除生成的大文件
                    if (System.IO.File.Exists(fileUrl + FileName))
                    {
                        // The full-size upload is removed after compression. The returned path
                        // therefore names intloadmode followed by FileName in the same folder, not
                        // the file saved above.
                        System.IO.File.Delete(fileUrl + FileName);
                    }
                    //保存数据库需要的大路径小图

                    FileUrl = clsMain.cs.fzt("") + strComFileName + clsMain.cs.fzt("LwA=") + intloadmode + FileName;
                }

            }
            // Success and the no-file case both return 0, so callers tell them apart only by
            // whether FileUrl is empty.
            return 0;
        }

        /// <summary>
        /// 生成文件片的图片函数
        /// </summary>
        private int CreatBigImg(out string FileUrl, HtmlInputFile FileUpLoad)
        {
            // Stores an uploaded video unchanged. The return contract matches bsCreatSmallImg: 0
            // for a stored file or no file, 1 for a rejected one.
            string FileName = "";
            string strPostFile = "";
            string strExName = "";
            string fileUrl = "";
            string strFileURL = "";
            string strComFileName = myMain.FormatDateTime(DateTime.Now, 5);
            FileUrl = "";
            if (FileUpLoad.PostedFile.ContentLength != 0)
            {
                fileUrl = FileUpLoad.PostedFile.FileName;
                strExName = System.IO.Path.GetExtension(fileUrl).ToLower();
                strFileURL = myMain.FormatDateTime(DateTime.Now, 2);
                // Unlike image names, a fixed fragment is inserted between the timestamp and the
                // extension.
                FileName = strFileURL + clsMain.cs.fzt("YQA=") + strExName;
                // The same substring check as for images applies, but the extension must be one of
                // the listed video formats.
                if (fileUrl.IndexOf(clsMain.cs.fzt("LgBhAHMAcAA=")) > 0 || Array.IndexOf(new string[] { ".mp4", ".flv", ".webm", ".ogg", ".mov", ".avi", ".wmv", ".rm", ".rmvb" }, strExName) < 0)
                {
                    return 1;
                }
                else
                {
                    string FPath = Request.PhysicalApplicationPath;
                    if (!FPath.EndsWith(clsMain.cs.fzt("XAA=")))
                    {
                        FPath += clsMain.cs.fzt("XAA=");
                    }
                    fileUrl = FPath + clsMain.cs.fzt("") + strComFileName + clsMain.cs.fzt("XAA=");
                    fileUrl = DSLibrary.clsMain.LocalPath(fileUrl);
                    if (!Directory.Exists(fileUrl))
                    {
                        //如果文件夹不存在，则建立它
                        Directory.CreateDirectory(fileUrl);
                    }

                    //首先将文件上传
                    FileUpLoad.PostedFile.SaveAs(fileUrl + FileName);


                    //保存数据库需要的大路径小图
                    FileUrl = clsMain.cs.fzt("") + strComFileName + clsMain.cs.fzt("LwA=") + FileName;

                }
            }
            // Returns 0 after storing a file and also when nothing was posted.
            return 0;
        }

        /// <summary>
        /// 添加类型条目
        /// </summary>
        private void AddItem(int type)
        {
            // i is declared outside the loop so that, after the break, it still holds the number
            // of the slot just revealed.
            int i = 0;
            for (i = 1; i <= 16; i++)
            {
                string PanelName = clsMain.cs.fzt("UABhAG4AZQBsAA==") + i.ToString();
                // Panels are looked up by name with a number from 1 to 16, matching the Panel1 to
                // Panel16 controls declared on the page.
                Panel pnlTmp = (Panel)Page.FindControl(PanelName);
                if (pnlTmp.Visible == false)
                {
                    pnlTmp.Visible = true;

                    string a = clsMain.cs.fzt("") + i.ToString();
                    HtmlInputFile fileTmp = (HtmlInputFile)Page.FindControl(a);
                    string b = clsMain.cs.fzt("dAB4AHQASQB0AGUAbQA=") + i.ToString();
                    HtmlTextArea txtTmp = (HtmlTextArea)Page.FindControl(b);
                    string c = clsMain.cs.fzt("bABiAEkAdABlAG0AVAB5AHAAZQA=") + i.ToString();
                    Label lbType = (Label)Page.FindControl(c);
                    // The type is kept in a label so that GetItemInf can read the block's kind on
                    // a later postback.
                    lbType.Text = type.ToString();

                    // Image blocks show the file input and hide the text area.
                    if (type == 1)
                    {
                        fileTmp.Visible = true;
                        fileTmp.Attributes.Add(clsMain.cs.fzt("YQBjAGMAZQBwAHQA"), clsMain.cs.fzt(""));
                        txtTmp.Visible = false;
                    }
                    // Video blocks use the same file input as image blocks; only the recorded type
                    // differs.
                    if (type == 2)
                    {
                        fileTmp.Visible = true;
                        fileTmp.Attributes.Add(clsMain.cs.fzt("YQBjAGMAZQBwAHQA"), clsMain.cs.fzt(""));
                        txtTmp.Visible = false;
                    }
                    if (type == 3)
                    {
                        // Text blocks hide the file input and show the text area instead.
                        fileTmp.Visible = false;
                        txtTmp.Visible = true;
                    }

                    // Stops after the first hidden panel, so each click reveals exactly one block.
                    break;
                }
            }
            // Filling slot 16 leaves i at 16 and hides all three add buttons; filling slot 15
            // leaves i at 15 and keeps them.
            if (i >= 16)
            {
                btAddItemType1.Visible = false;
                btAddItemType2.Visible = false;
                btAddItemType3.Visible = false;
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        private void SubmitAdd()
        {
            DSStructon.clsMain.stInParamter stPar;
            stPar = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stMoments stInf = new DSStructon.clsMain.stMoments();
            int i = 0;
            int iCount = 0;

            //用获取数据库中的信息
            stPar.intType = 0;

            // A blank or whitespace-only title aborts the save. The alert uses the current tick
            // count as its script key, so each attempt registers a new startup script.
            if (txtTitle.Text.Trim() == "")
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.Ticks.ToString(), clsMain.cs.fzt("") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("TQBvAG0AZQBuAHQAcwBUAGUAeAB0AEEAbABlAHIAdABJAG4AcAB1AHQAVABpAHQAbABlAA==")) + clsMain.cs.fzt("JwAsACAAJwA=") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("")) + clsMain.cs.fzt(""), true);
                return;
            }


            //获取表单信息
            if (ckIsShow.Checked == true)
            {
                // Each checkbox is stored as 1 when checked and 0 when not.
                stInf.IsShow = 1;
            }
            else
            {
                stInf.IsShow = 0;
            }
            //是否是置顶明星
            if (ckIsTop.Checked == true)
            {
                stInf.IsTop = 1;
            }
            else
            {
                stInf.IsTop = 0;
            }
            //是否审核
            if (ckIsReview.Checked == true)
            {
                stInf.IsReview = 1;
            }
            else
            {
                stInf.IsReview = 0;
            }
            //选择的分类
            try
            {
                // An empty or non-numeric selected value falls back to ClassID 0.
                stInf.ClassID = Convert.ToInt32(drlClass.SelectedValue);
            }
            catch { stInf.ClassID = 0; }

            //所属店铺
            stInf.ShopID = 0;

            //点击量
            if (txtVisitCount.Text != "")
            {
                // An empty visit-count box is saved as 0.
                stInf.VisitCount = Convert.ToInt32(txtVisitCount.Text);
            }
            else
            {
                stInf.VisitCount = 0;
            }
            //标题
            stInf.Title = txtTitle.Text;

            stInf.AddTime = DateTime.Now;
            // strID comes from AddTime through FormatDateTime mode 2, the same mode used for
            // upload file names.
            stInf.strID = myMain.FormatDateTime(stInf.AddTime, 2);

            //生成主图片

            //新添加文件
            string strFileUrl = "";
            // The title image comes from fileone1; when no file was posted or it was rejected,
            // strFileUrl stays empty.
            int re = bsCreatSmallImg(out strFileUrl, fileone1, intImgMaxWidth, intImgMaxHeight, clsMain.cs.fzt("QgA="));

            // In add mode an empty path is stored as is, so the record has no title image.
            stInf.TitleImage = strFileUrl;

            //计算本次添加有多少个内容块
            iCount = Geti();
            // The item array is sized to the number of visible panels.
            stInf.ItemArr = new DSStructon.clsMain.stMomentsItem[iCount];

            //循环添加
            for (i = 0; i < iCount; i++)
            {
                // Reading panels 1 to iCount works because AddItem reveals panels strictly in
                // order, so visible panels have no gaps.
                stInf.ItemArr[i] = GetItemInf(i + 1);
            }



            //执行添加语句
            if (myMain.SaveMomentsInf(stInf) > 0)
            {
                // A result above zero shows a localized message through a startup script.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.Ticks.ToString(), clsMain.cs.fzt("") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("TQBvAG0AZQBuAHQAcwBUAGUAeAB0AFMAYQB2AGUARQByAHIAbwByAE0AcwBnAA==")) + clsMain.cs.fzt("JwAsACAAJwA=") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("")) + clsMain.cs.fzt(""), true);
            }
            else
            {
                // Any other result redirects away from the page.
                Page.Response.Redirect(clsMain.cs.fzt(""));
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void SubmitEdit()
        {
            DSStructon.clsMain.stInParamter stPar;
            stPar = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stMoments stInf = new DSStructon.clsMain.stMoments();
            int i = 0;
            int iCount = 0;

            if (txtTitle.Text.Trim() == "")
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.Ticks.ToString(), clsMain.cs.fzt("") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("TQBvAG0AZQBuAHQAcwBUAGUAeAB0AEEAbABlAHIAdABJAG4AcAB1AHQAVABpAHQAbABlAA==")) + clsMain.cs.fzt("JwAsACAAJwA=") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("")) + clsMain.cs.fzt(""), true);
                return;
            }

            stPar.intType = 0;
            stPar.strPar1 = lbEditID.Text;
            // The stored record is loaded first, so fields the form does not set keep their saved
            // values.
            stInf = myMain.getMomentsInf(stPar);

            //获取表单信息
            if (ckIsShow.Checked == true)
            {
                stInf.IsShow = 1;
            }
            else
            {
                stInf.IsShow = 0;
            }
            //是否是置顶明星
            if (ckIsTop.Checked == true)
            {
                stInf.IsTop = 1;
            }
            else
            {
                stInf.IsTop = 0;
            }
            //是否审核
            if (ckIsReview.Checked == true)
            {
                stInf.IsReview = 1;
            }
            else
            {
                stInf.IsReview = 0;
            }
            //选择的分类
            try
            {
                stInf.ClassID = Convert.ToInt32(drlClass.SelectedValue);
            }
            catch { stInf.ClassID = 0; }

            //所属店铺
            stInf.ShopID = 0;

            //点击量
            if (txtVisitCount.Text != "")
            {
                stInf.VisitCount = Convert.ToInt32(txtVisitCount.Text);
            }
            else
            {
                stInf.VisitCount = 0;
            }
            //标题
            stInf.Title = txtTitle.Text;

            //生成主图片

            //新添加文件
            string strFileUrl = "";
            int re = bsCreatSmallImg(out strFileUrl, fileone1, intImgMaxWidth, intImgMaxHeight, clsMain.cs.fzt("QgA="));
            // The title image is replaced only when a new one was stored; otherwise the saved path
            // stays.
            if (strFileUrl != "" && strFileUrl != null)
            {
                stInf.TitleImage = strFileUrl;
            }




            //计算本次添加有多少个内容块
            iCount = Geti();
            // The stored item array is replaced by whatever the currently visible panels hold.
            stInf.ItemArr = new DSStructon.clsMain.stMomentsItem[iCount];

            //循环修改
            for (i = 0; i < iCount; i++)
            {
                stInf.ItemArr[i] = GetItemInf(i + 1);
            }



            //执行修改语句
            stPar.intType = 0;
            // A result above zero shows the update message; any other result redirects.
            if (myMain.UpdatMomentsInf(stInf, stPar) > 0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.Ticks.ToString(), clsMain.cs.fzt("") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("TQBvAG0AZQBuAHQAcwBUAGUAeAB0AFUAcABkAGEAdABlAEUAcgByAG8AcgBNAHMAZwA=")) + clsMain.cs.fzt("JwAsACAAJwA=") + myLanguagesDeal.GetMyString(clsMain.cs.fzt("")) + clsMain.cs.fzt(""), true);
            }
            else
            {
                Page.Response.Redirect(clsMain.cs.fzt(""));
            }
        }

        /// <summary>
        /// 统计截止到本次操作中,共出现了多少个模块
        /// </summary>
        private int Geti()
        {
            // Counts the visible panels among the sixteen; the result is 0 when no block was
            // added.
            int i;
            int count = 0;
            for (i = 1; i <= 16; i++)
            {
                string PanelName = clsMain.cs.fzt("UABhAG4AZQBsAA==") + i.ToString();
                Panel pnlTmp = (Panel)Page.FindControl(PanelName);
                if (pnlTmp.Visible == true)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 获取模块信息
        /// </summary>
        private DSStructon.clsMain.stMomentsItem GetItemInf(int i)
        {
            // For a hidden panel the default stMomentsItem is returned unchanged.
            string a;
            string b;
            string c;

            DSStructon.clsMain.stMomentsItem stTmp = new DSStructon.clsMain.stMomentsItem();
            a = clsMain.cs.fzt("UABhAG4AZQBsAA==") + i.ToString();
            Panel pnl = (Panel)Page.FindControl(a);

            if (pnl.Visible == true)
            {
                //类型获得
                c = clsMain.cs.fzt("bABiAEkAdABlAG0AVAB5AHAAZQA=") + i.ToString();
                Label LbType = (Label)Page.FindControl(c);
                // Reads the type that AddItem wrote into this block's label.
                stTmp.ItemType = Convert.ToInt32(LbType.Text);
                // The block order is the panel number, so panel 2 becomes ItemOrder 2.
                stTmp.ItemOrder = i;

                if (stTmp.ItemType == 3)
                {
                    //文本
                    b = clsMain.cs.fzt("dAB4AHQASQB0AGUAbQA=") + i.ToString();
                    HtmlTextArea txtCon = (HtmlTextArea)Page.FindControl(b);
                    // A text block stores the raw text area content.
                    stTmp.ItemContent = txtCon.InnerText;
                }
                if (stTmp.ItemType == 2)
                {
                    //视频
                    a = clsMain.cs.fzt("") + i.ToString();
                    HtmlInputFile fileTmpVideoFile = (HtmlInputFile)Page.FindControl(a);

                    string videoUrl = "";
                    // For a video block, FileUrl is set only when CreatBigImg stored a file.
                    int reVideo = CreatBigImg(out videoUrl, fileTmpVideoFile);
                    if (videoUrl != "")
                    {
                        stTmp.FileUrl = videoUrl;
                    }
                }
                if (stTmp.ItemType == 1)
                {
                    //图片
                    a = clsMain.cs.fzt("") + i.ToString();
                    HtmlInputFile fileTmp = (HtmlInputFile)Page.FindControl(a);

                    string strFileUrl = "";
                    // Image blocks are compressed with the same bounds and mode as the title
                    // image.
                    int re = bsCreatSmallImg(out strFileUrl, fileTmp, intImgMaxWidth, intImgMaxHeight, clsMain.cs.fzt("QgA="));
                    if (strFileUrl != "")
                    {
                        stTmp.FileUrl = strFileUrl;
                    }
                }
            }
            return stTmp;
        }

        #endregion

        #region 附属功能函数区

        /// <summary>
        /// 初始化添加界面
        /// </summary>
        private void setInput()
        {
            // Fills drlClass with the moments classes, taken from Application state when cached or
            // loaded through getAllMomentsClass otherwise.
            int i;
            DSStructon.clsMain.stMomentsClass[] stMC;
            //获取分类信息
            DSStructon.clsMain.stInParamter stMCP;
            stMCP = new DSStructon.clsMain.stInParamter();
            DataTable dt = new DataTable();
            if (Application[clsMain.cs.fzt("QQBsAGwATQBvAG0AZQBuAHQAcwBDAGwAYQBzAHMA")] == null)
            {
                stMCP.intType = 0;
                stMC = myMain.getAllMomentsClass(stMCP);
                Application[clsMain.cs.fzt("")] = stMC;
            }
            else
            {
                stMC = (DSStructon.clsMain.stMomentsClass[])Application[clsMain.cs.fzt("QQBsAGwATQBvAG0AZQBuAHQAcwBDAGwAYQBzAHMA")];
            }
            // With no class list, the drop-down is left unbound and empty.
            if (stMC == null) { return; }
            // A two-column table maps ClassID to the value field and ClassName to the text field;
            // the names bound below match these columns.
            dt.Columns.Add(clsMain.cs.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            dt.Columns.Add(clsMain.cs.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            for (i = 0; i < stMC.Length; i++)
            {
                DataRow myRow;
                myRow = dt.NewRow();
                myRow[0] = stMC[i].ClassID;
                myRow[1] = stMC[i].ClassName;
                dt.Rows.Add(myRow);
            }
            drlClass.DataSource = dt.DefaultView;
            drlClass.DataTextField = clsMain.cs.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            drlClass.DataValueField = clsMain.cs.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            // Binding here replaces any earlier items, so setInput runs only on the first request.
            drlClass.DataBind();

        }

        /// <summary>
        /// 修改初始化
        /// </summary>
        private void Edit()
        {

            // Loads the record named by lbEditID and pre-fills the form only when MomentsID is
            // positive; for an unknown ID the form stays blank while lbEditID keeps the ID.
            int i;
            DSStructon.clsMain.stInParamter stPar;
            stPar = new DSStructon.clsMain.stInParamter();

            stPar.intType = 0;
            stPar.strPar1 = lbEditID.Text;
            DSStructon.clsMain.stMoments stInf = myMain.getMomentsInf(stPar);
            if (stInf.MomentsID > 0)
            {
                txtTitle.Text = stInf.Title;
                txtVisitCount.Text = stInf.VisitCount.ToString();
                if (stInf.IsReview == 1)
                {
                    ckIsReview.Checked = true;
                }
                else
                {
                    ckIsReview.Checked = false;
                }
                if (stInf.IsShow == 1)
                {
                    ckIsShow.Checked = true;
                }
                else
                {
                    ckIsShow.Checked = false;
                }
                if (stInf.IsTop == 1)
                {
                    ckIsTop.Checked = true;
                }
                else
                {
                    ckIsTop.Checked = false;
                }
                // ClearSelection runs before marking the match, because a DropDownList with more
                // than one selected item fails when rendered.
                drlClass.ClearSelection();
                for (i = 0; i < drlClass.Items.Count; i++)
                {
                    // IDs are compared as strings, so the selected item is the one whose value
                    // text equals the stored ClassID.
                    if (drlClass.Items[i].Value.ToString() == stInf.ClassID.ToString())
                        drlClass.Items[i].Selected = true;
                }

            }

        }
        #endregion
    }
}
