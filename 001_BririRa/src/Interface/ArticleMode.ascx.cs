/*
 * Builds the article list for one news column and binds it to a DataList. Page_Load sets the
 * library connection, reads the site configuration from application state (loading and storing it
 * when missing) and then calls MakeNewsList. MakeNewsList turns the column type in a label into a
 * class ID, reads or caches the whole article set, filters it by class, terminal type and count,
 * trims titles, and fills a DataTable row by row with link, styled title, position and formatted
 * dates. GetLanguageNewsInf swaps in each article's version for the session's selected language.
 * getNewsClassTitle looks up a class title in the same cached class list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
//---------------------------------

namespace BririRa.TP1
{
    public partial class ArticleMode : System.Web.UI.UserControl
    {
        /// <summary>
        /// Library object that does the data access, title trimming and date formatting; Page_Load
        /// sets its Connection before any other call to it.
        /// </summary>
        DSLibrary.clsMain mainLib = new DSLibrary.clsMain();
        /// <summary>
        /// Filled in Page_Load and read by MakeNewsList and GetLanguageNewsInf, so Page_Load must
        /// run before either of them.
        /// </summary>
        private DSStructon.clsMain.stConfigInf configInf;// 获得Application系统参数信息

        #region 2014.10.23，为切换语言使用
        protected LanguagesManage myLanguagesDeal = null;							//为多语言配置新建的类，用来处理字符串
        #endregion
        /// <summary>
        /// Set from configInf.TargetMode in Page_Load and not read elsewhere in this class; it is
        /// protected, so derived code can reach it.
        /// </summary>
        protected string mstrTarget;									//2007.11.06，获得打开方式的参数
        /// <summary>
        /// Holds the table that MakeNewsList built last. It stays an empty table when MakeNewsList
        /// returns before building rows.
        /// </summary>
        protected DataTable mOutTable = new DataTable();

        protected System.Web.UI.WebControls.DataList dtlArticle;
        /// <summary>
        /// These labels act as inputs rather than display text. MakeNewsList parses lbNMClassType
        /// as the column type, lbListNum as the item count and lbTitleLen as the title length, and
        /// passes lbTerminalType on as the terminal type.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbNMClassType;
        protected System.Web.UI.WebControls.Label lbTitleLen;
        protected System.Web.UI.WebControls.Label lbListNum;
        protected System.Web.UI.WebControls.Label lbTerminalType;

        //----------------------
        #region ● Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);

        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
        //----------------------
        protected void Page_Load(object sender, EventArgs e)
        {
            mainLib.Connection=Application [StringDecoder.Decode("")].ToString ();
            // On a cache miss the configuration is loaded through getConfigInf and stored in
            // application state, so later requests cast the stored value instead of loading it
            // again.
            if (Application [StringDecoder.Decode("")] == null)
            {
                configInf = mainLib.getConfigInf();
                Application[StringDecoder.Decode("")] = configInf;
            }
            else
            {
                configInf = (DSStructon.clsMain.stConfigInf)Application[StringDecoder.Decode("")];
            }
            mstrTarget = configInf.TargetMode;// 2007-11-29 为改变打开方式增加参数

            //----------------------
            MakeNewsList();
            
        }
        /// <summary>
        /// Steps run in a fixed order: resolve the class ID, get the cached full list, filter it,
        /// trim titles, then build and bind rows. Each early return leaves the DataList unbound.
        /// </summary>
        private void MakeNewsList()
        {

            int intIdx;
            int intNCTypeID;
            int intType;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();


            DSStructon.clsMain.stTextInf[] allNews, listNews;
            DSStructon.clsMain.stNewsClass[] newsClasses;

            
            // The first fetch uses type 0 with NewsListCount as its count; the later filter call
            // changes these fields.
            inParam.intType = 0;
            inParam.intNum1 = configInf.NewsListCount;

            //类型转化
            try
            {
                // If the label text is not an integer, the method returns before anything is
                // fetched or bound.
                intType = Convert.ToInt32(lbNMClassType.Text);
            }
            catch
            {
                return;
            }

            // The class list is shared through application state with getNewsClassTitle, which
            // caches it under the same lookup.
            if (Application [StringDecoder.Decode("")] == null)
            {
                inParam.intType = 0;
                newsClasses = mainLib.getAllNewsClassInf(inParam);
                Application[StringDecoder.Decode("")] = newsClasses;
            }
            else
            {
                newsClasses = (DSStructon.clsMain.stNewsClass[])Application[StringDecoder.Decode("")];
            }



            //找寻栏目类型
            intNCTypeID = 1;// 2007-11-29 增加初始化值，防止特殊情况下的异常，如果没有找到相应的活动类型，则默认设为1
            // This is a linear scan where the first match wins. For example, with classes of type
            // 3, 5 and 5, a search for type 5 takes the ID of the first type-5 class. If no class
            // matches, the ID stays at 1.
            for (intIdx = 0; intIdx < newsClasses.Length; intIdx++)
            {
                if (newsClasses[intIdx].ClassType == intType)
                {
                    intNCTypeID = newsClasses[intIdx].ClassID;
                    break;
                }
            }

            // The full article set is cached. On a miss it is fetched and its titles are trimmed
            // to NewsListCharNum before it is stored, so cached titles have already passed through
            // DealNewsTitleLen once.
            if (Application[StringDecoder.Decode("UABsAGEAYwBlAEMAYQByAGQASQBuAGYA")] == null)
            {
                allNews = mainLib.getAllNewsInf(inParam);


                //2007-11-12 去掉空格，为切换语言服务
                inParam.intNum1 = configInf.NewsListCharNum;
                
                inParam.strPar1 = configInf.CharSet;		//2007.11.06，为切换语言服务
                //2007.10.30 先处理新闻标题
                inParam.strPar2 = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
                allNews = mainLib.DealNewsTitleLen(allNews, inParam);



                Application[StringDecoder.Decode("UABsAGEAYwBlAEMAYQByAGQASQBuAGYA")] = allNews;
            }
            else
            {

                
                allNews = (DSStructon.clsMain.stTextInf[])Application[StringDecoder.Decode("UABsAGEAYwBlAEMAYQByAGQASQBuAGYA")];
            }

            //2007-8-22 处理显示终端试下
            try
            {
                // If reading the label throws, for instance when the label is null, an empty
                // terminal type is used instead.
                inParam.strPar3 = lbTerminalType.Text;
            }
            catch
            {
                inParam.strPar3 = "";
            }


            // This second call uses the overload that takes the cached array. It uses type 4, the
            // resolved class ID in strPar1 and the count from lbListNum.
            inParam.intType = 4;

            inParam.strPar1 = intNCTypeID.ToString();
            // 调整读取时间
            inParam.intNum1 = Convert.ToInt32(lbListNum.Text);

            listNews = mainLib.getAllNewsInf(allNews, inParam);
            // A null or empty result ends the method without binding, and mOutTable keeps its
            // earlier table.
            if (listNews == null)
            {
                return;
            }
            else if (listNews.Length == 0)
            {
                return;
            }


            //2007.10.30 再处理显示的长度
            inParam.intNum1 = Convert.ToInt32(lbTitleLen.Text);
            // Titles are trimmed a second time, now to the per-control length in lbTitleLen, and
            // only the filtered list is processed.
            inParam.strPar1 = configInf.CharSet;
            //2007.10.30 先处理新闻标题
            inParam.strPar2 = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
            listNews = mainLib.DealNewsTitleLen(listNews, inParam);


            //2007-6-19 datalist数据

            DataTable dtNews = new DataTable();
            // Columns are added by position, and the row code below writes indexes 0 to 12, so the
            // order of these thirteen Add calls must match those indexes.
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(int));
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(string));

            dtNews.Columns.Add(StringDecoder.Decode("TgB1AG0A"), typeof(int));
            dtNews.Columns.Add(StringDecoder.Decode("RABlAHMAYwBOAHUAbQA="), typeof(int));
            dtNews.Columns.Add(StringDecoder.Decode("UAB1AGIAVABpAG0AZQA="), typeof(DateTime));
            dtNews.Columns.Add(StringDecoder.Decode("cwB0AHIAUAB1AGIAVABpAG0AZQAxAA=="), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode("cwB0AHIAUAB1AGIAVABpAG0AZQAyAA=="), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode("cwB0AHIAUAB1AGIAVABpAG0AZQAzAA=="), typeof(string));
            dtNews.Columns.Add(StringDecoder.Decode(""), typeof(string));





            string strUrl;
            DSStructon.clsMain.stTextInf AnInf;
            DataRow drNews;


            // A row is added only when IsShowClass accepts the article's ClassID, but columns 5
            // and 6 still use the position in listNews. For example, with three articles and the
            // second one skipped, the rows get 1 and 3 in column 5 and 3 and 1 in column 6.
            for (intIdx = 0; intIdx < listNews.Length; intIdx++)
            {
                if (IsShowClass(listNews[intIdx].ClassID))
                {
                    // Title, link, color, bold flag and picture come from the language-specific
                    // entry. InfID and Time still come from the listNews entry.
                    AnInf = GetLanguageNewsInf(listNews, listNews[intIdx].InfID);



                    drNews = dtNews.NewRow();
                    //2007-8-20 处理超链接问题
                    if (AnInf.LinkUrl == null || AnInf.LinkUrl == "")
                    {
                        //2009.09.12，增加语言判断，当前台选择非默认语言时，参数传的是当前语言选择，不跳转
                        if (configInf.IsHtml == 1 && Session[StringDecoder.Decode("")] == null && Session[StringDecoder.Decode("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")] == null)
                        {
                            // The static-page branch runs only when IsHtml is 1 and neither
                            // session value is set. Otherwise the handler or rewrite branches
                            // below build the link.
                            if (configInf.strHtmlFolder != null && configInf.strHtmlFolder != "")
                            {
                                // The link is made from the configured folder, a fixed segment,
                                // the article ID and a page suffix.
                                strUrl = configInf.strHtmlFolder + StringDecoder.Decode("LwBuAGUAdwBzAA==") + listNews[intIdx].InfID.ToString() + StringDecoder.Decode("LgBoAHQAbQA=");
                            }
                            else
                            {
                                //2009-11-24，当目录为空时，直接读取新闻
                                //2009-11-24，去掉默认第一个‘/’
                                strUrl = StringDecoder.Decode("") + listNews[intIdx].InfID.ToString() + StringDecoder.Decode("LgBoAHQAbQA=");
                            }
                        }
                        else    //2007.11.20，添加handler文件功能
                        {
                            // intUrlRewrite values 0 and 2 have their own forms, and any other
                            // value falls through to the last form.
                            if (configInf.intUrlRewrite == 0)
                            {
                                strUrl = myLanguagesDeal.GetMyString(StringDecoder.Decode("")) + StringDecoder.Decode("") + listNews[intIdx].InfID.ToString() + StringDecoder.Decode("LgBhAHMAcAB4AA==");
                            }
                            else if (configInf.intUrlRewrite == 2)
                            {
                                //URL重写之HTML
                                strUrl = StringDecoder.Decode("") + listNews[intIdx].InfID.ToString() + StringDecoder.Decode("");
                            }
                            else
                            {
                                //URL重写之TP
                                strUrl = StringDecoder.Decode("") + listNews[intIdx].InfID.ToString();
                            }

                        }


                    }
                    else
                    {
                        // An article's own LinkUrl is used unchanged and only this branch fills
                        // column 10. Rows built from a generated link leave column 10 as DBNull.
                        strUrl = AnInf.LinkUrl;
                        drNews[10] = StringDecoder.Decode("");
                    }
                    drNews[0] = listNews[intIdx].InfID;
                    drNews[1] = AnInf.Title;
                    drNews[2] = strUrl;

                    // Column 3 always gets the same fixed closing markup.
                    drNews[3] = StringDecoder.Decode("PAAvAGEAPgA=");
                    drNews[4] = AnInf.Title_Split;
                    // Only an empty string skips the color wrap, so a null TitleColor also gets
                    // wrapped.
                    if (AnInf.TitleColor != "")
                    {
                        drNews[4] = StringDecoder.Decode("") + AnInf.TitleColor + StringDecoder.Decode("") + drNews[4].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");
                    }
                    // The bold wrap is applied after the color wrap, so the bold markup encloses
                    // the color markup.
                    if (AnInf.IsBold == 1)
                    {
                        drNews[4] = StringDecoder.Decode("PABiAD4A") + drNews[4].ToString() + StringDecoder.Decode("PAAvAGIAPgA=");
                    }
                    drNews[5] = intIdx + 1;
                    drNews[6] = listNews.Length - intIdx;
                    drNews[7] = listNews[intIdx].Time;
                    // Columns 8, 9 and 11 hold three variants of the same time, each chosen by a
                    // library format code. Column 7 keeps the raw DateTime.
                    drNews[8] = mainLib.FormatDateTime(listNews[intIdx].Time, 1);
                    drNews[9] = mainLib.FormatDateTime(listNews[intIdx].Time, 3);
                    drNews[11] = mainLib.FormatDateTime(listNews[intIdx].Time, 18);
                    drNews[12] = AnInf.strPicUrl;
                    dtNews.Rows.Add(drNews);
                }
            }
            // The finished table is kept in mOutTable, which the class can reach after binding.
            mOutTable = dtNews;	//BUG929，添加全局变量保存处理后的记录集

            // Any exception from binding is caught and ignored, so the control renders without the
            // list and mOutTable still holds the rows.
            try
            {
                dtlArticle.DataSource = dtNews;
                dtlArticle.DataBind();
            }
            catch
            {

            }


        }


        //2008-5-7 以下代码重新整理位置

        //取对应的InfID
        private DSStructon.clsMain.stTextInf GetLanguageNewsInf(DSStructon.clsMain.stTextInf[] newsInf, int infID)
        {
            // First finds the article with the given InfID in the passed array. If none matches,
            // the result is a default-constructed entry.
            int intIdx;
            DSStructon.clsMain.stTextInf EnglishInf=new DSStructon.clsMain.stTextInf();

            //取出相应的索引
            for (intIdx = 0; intIdx < newsInf.Length; intIdx++)
            {
                if (newsInf[intIdx].InfID == infID)
                {
                    EnglishInf = newsInf[intIdx];
                    break;
                }
            }


            // A language swap happens only when languages are configured, the session holds a
            // selection and that selection is not the default language.
            if (configInf.LanguageInf.Length != 0 && Session[StringDecoder.Decode("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")] != null)
            {
                DSStructon.clsMain.stTextInf[] langNews;
                string strLanguageID = Session[StringDecoder.Decode("VQBzAGUAcgBTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUAcwA=")].ToString();
                if (!mainLib.CheckIsDefaultLanguage(configInf.LanguageInf,strLanguageID))  //则为非默认语言,取对应语言内容
                {



                    //判断是否有缓存数据
                    if (Application[StringDecoder.Decode("UABsAGEAYwBlAEMAYQByAGQASQBuAGYAXwA=") + strLanguageID] != null)
                    {
                        // Each language's set is cached in application state under a fixed prefix
                        // plus the language ID, so each language is fetched and trimmed
                        // separately.
                        langNews = (DSStructon.clsMain.stTextInf[])Application[StringDecoder.Decode("UABsAGEAYwBlAEMAYQByAGQASQBuAGYAXwA=") + strLanguageID];
                    }
                    else
                    {

                        DSStructon.clsMain.stInParamter langParam = new DSStructon.clsMain.stInParamter();

                        // The fetch uses type 2 with the language ID in strPar1, and is then
                        // trimmed to lbTitleLen like the main list.
                        langParam.intType = 2;
                        langParam.strPar1 = strLanguageID;
                        langNews = mainLib.getAllNewsInf(langParam);

                        //2007.11.02，去掉前后的空格
                        langParam.intNum1 = Convert.ToInt32(lbTitleLen.Text);
                        // The trim call gets the language ID in lower case, while the cache key
                        // above keeps the ID's original case.
                        langParam.strPar1 = strLanguageID.ToLower();	//2007.11.06，为切换语言服务
                        //2007.10.30 先处理新闻标题
                        langParam.strPar2 = myLanguagesDeal.GetMyString(StringDecoder.Decode(""));
                        langNews = mainLib.DealNewsTitleLen(langNews, langParam);


                        Application[StringDecoder.Decode("UABsAGEAYwBlAEMAYQByAGQASQBuAGYAXwA=") + strLanguageID] = langNews;
                    }


                    // If the language set holds no entry with the InfID, the default-language
                    // entry found earlier is returned. For example, when article 42 is missing
                    // from the language set, the default version of article 42 is returned.
                    if (langNews != null)
                    {
                        for (intIdx = 0; intIdx < langNews.Length; intIdx++)
                        {
                            if (langNews[intIdx].InfID == infID)
                            {
                                EnglishInf = langNews[intIdx];
                                break;
                            }
                        }
                    }

                }
            }

            return EnglishInf;


        }




        //---------------------------------------栏目头---------------------------------------

        #region ● 取得某栏目的类型名称

        /// <summary>
        /// 取得某栏目的类型名称
        /// </summary>
        /// <param name="intTypeID">栏目类型ID</param>
        /// <returns></returns>

        protected string getNewsClassTitle(int intTypeID)
        {
            // Uses the same cached class list as MakeNewsList and returns the title of the first
            // class whose type matches, or an empty string if no class matches.
            int intIdx;
            DSStructon.clsMain.stNewsClass[] newsClasses;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();

            if (Application[StringDecoder.Decode("")] == null)
            {
                inParam.intType = 0;
                newsClasses = mainLib.getAllNewsClassInf(inParam);
                Application[StringDecoder.Decode("")] = newsClasses;
            }
            else
            {
                newsClasses = (DSStructon.clsMain.stNewsClass[])Application[StringDecoder.Decode("")];
            }

            for (intIdx = 0; intIdx < newsClasses.Length; intIdx++)
            {
                if (newsClasses[intIdx].ClassType == intTypeID)
                {
                    return newsClasses[intIdx].ClassTitle;
                }
            }
            return "";
        }

        #endregion
    }
}
