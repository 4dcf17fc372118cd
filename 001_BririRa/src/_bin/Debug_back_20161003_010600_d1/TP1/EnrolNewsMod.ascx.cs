/*
 * A user control that lists enrolment news entries from a list cached in application state and
 * offers image extraction for a single entry. Page_Load sets the connection, takes the
 * configuration from application state and binds the list through BindEnrolNewsList. That method
 * turns the first lbListNum cached entries into a ten-column table, with formatted titles and
 * forward and backward positions, for the dtlArticle DataList. getChildData, callable from the
 * markup, looks up one entry, collects up to lbImgNum regex matches from its content, and fills
 * each row with image output sized by GetImageAttribute or by the fixed label sizes. Several of
 * the list and image settings come from label text rather than configuration.
 */
namespace BririRa.TP1
{
    using DSStructon;
    using System;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class EnrolNewsMod : System.Web.UI.UserControl
    {
        private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
        private DSImage.clsMain myImage = new DSImage.clsMain();
        private clsMain.stConfigInf Config;
        /// <summary>
        /// These labels act as settings read from their text: lbListNum caps the rows in the list,
        /// lbImgNum caps the images per entry, lbImgW and lbImgH give the image size, and
        /// lbImgShowType chooses between scaled and fixed sizing.
        /// </summary>
        protected Label lbBriefLen;
        protected Label lbImgH;
        protected Label lbImgNum;
        protected Label lbImgShowType;
        protected Label lbImgW;
        protected Label lbListNum;
        protected Label lbTitleLen;
        protected LanguagesManage myLanguagesDeal;
        /// <summary>
        /// Holds the last table built by BindEnrolNewsList; it stays an empty table when the cached
        /// list is null or empty.
        /// </summary>
        protected DataTable mOutTable = new DataTable();
        /// <summary>
        /// Link target mode, copied from Config on every load.
        /// </summary>
        protected string mstrTarget;
        protected DataList dtlArticle;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The connection string must already be in application state, or ToString throws on
            // null.
            this.myMain.Connection = this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                this.Config = this.myMain.getConfigInf();
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.Config;
            }
            else
            {
                this.Config = (clsMain.stConfigInf) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            this.mstrTarget = this.Config.TargetMode;
            this.BindEnrolNewsList();
        }

        private void BindEnrolNewsList()
        {
            // The list is loaded once with default parameters; any method that finds it cached
            // reuses it as it is.
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")] == null)
            {
                clsMain.stEnrolNews[] @is = this.myMain.getAllEnrolNewsInf(new clsMain.stInParamter());
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")] = @is;
            }
            clsMain.stEnrolNews[] mstrts = (clsMain.stEnrolNews[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")];
            // A null or empty list leaves dtlArticle unbound and mOutTable unchanged.
            if (mstrts != null)
            {
                if (mstrts.Length != 0)
                {
                    DataTable datatable = new DataTable();
                    // The ten columns are filled by position below: 0 ID, 1 plain title, 2 a fixed
                    // prefix plus the ID, 3 formatted title, 4 and 5 forward and backward
                    // position, 6 and 7 formatted start and end times, 8 enrolment count, and 9
                    // content.
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(int));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TgB1AG0A"), typeof(int));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABlAHMAYwBOAHUAbQA="), typeof(int));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwB0AGEAcgB0AFQAaQBtAGUA"), typeof(string));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQBuAGQAVABpAG0AZQA="), typeof(string));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQBuAHIAbwBsAFMAdQBtAA=="), typeof(int));
                    datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
                    // Convert.ToInt32 throws when lbListNum is not a number; a value of zero or
                    // below yields an empty table.
                    int mIntListNum = System.Convert.ToInt32(this.lbListNum.Text);
                    for (int i = 0; i < mstrts.Length; i++)
                    {
                        // The loop goes on past the cap without adding rows, so only the first
                        // mIntListNum entries, in cached order, appear.
                        if (i < mIntListNum)
                        {
                            DataRow datarow_temp = datatable.NewRow();
                            datarow_temp[0] = mstrts[i].NewsID;
                            datarow_temp[1] = mstrts[i].Title;
                            datarow_temp[2] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQBuAHIAbwBsAE4AZQB3AHMALgBhAHMAcAB4AD8ASQBEAD0A") + mstrts[i].NewsID.ToString();
                            datarow_temp[3] = mstrts[i].Title;
                            // Column 3 starts as the plain title, is wrapped once when TitleColor
                            // is non-empty, and is wrapped again when IsBold is 1, so the IsBold
                            // wrapping ends up outermost.
                            if (mstrts[i].TitleColor != "")
                            {
                                datarow_temp[3] = (XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + mstrts[i].TitleColor + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + datarow_temp[3]?.ToString()) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGYAbwBuAHQAPgA=");
                            }
                            if (mstrts[i].IsBold == 1)
                            {
                                datarow_temp[3] = (XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PABiAD4A") + datarow_temp[3]?.ToString()) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("PAAvAGIAPgA=");
                            }
                            // For 5 entries and a cap of 3, column 4 gets 1, 2, 3 and column 5
                            // gets 5, 4, 3, because the backward count uses the full list length,
                            // not the cap.
                            datarow_temp[4] = i + 1;
                            datarow_temp[5] = mstrts.Length - i;
                            datarow_temp[6] = this.myMain.FormatDateTime(mstrts[i].StartTime, 1);
                            datarow_temp[7] = this.myMain.FormatDateTime(mstrts[i].EndTime, 1);
                            datarow_temp[8] = mstrts[i].EnrolSum;
                            datarow_temp[9] = mstrts[i].Content;
                            datatable.Rows.Add(datarow_temp);
                        }
                    }
                    this.mOutTable = datatable;
                    // A failure during binding is discarded, and the page still renders.
                    try
                    {
                        this.dtlArticle.DataSource = datatable;
                        this.dtlArticle.DataBind();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns a table of images found in the content of the entry looked up by FdClassID, or
        /// null when the cached list is null or empty. Column 0 holds the match number, 1 a named
        /// group of the match, 2 the output of getstrImage2, 3 the title, and 4 a fixed prefix plus
        /// the news ID.
        /// </summary>
        protected DataTable getChildData(int FdClassID)
        {
            int i;
            int mIntShowImgNum;
            int mIntImgShowType;
            int mIntShowImgW;
            int mIntShowImgH;
            string mStrUrl;
            int lint_locat_temp;
            string mStrTitle;
            DataTable datatable = new DataTable();
            datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TABpAHMAdABOAHUAbQA="), typeof(int));
            datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
            datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
            datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
            datatable.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(string));
            DataRow dr_temp;
            clsMain.stInParamter mstIn = new clsMain.stInParamter();
            mstIn.intType = 0;
            // NewsListCount only takes effect if this call is the one that fills the cache; a list
            // already cached by BindEnrolNewsList with default parameters is used as it is.
            mstIn.intNum1 = this.Config.NewsListCount;
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")] == null)
            {
                clsMain.stEnrolNews[] @is = this.myMain.getAllEnrolNewsInf(mstIn);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")] = @is;
            }
            clsMain.stEnrolNews[] mstrts = (clsMain.stEnrolNews[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")];
            if (mstrts == null)
            {
                return null;
            }
            if (mstrts.Length == 0)
            {
                return null;
            }
            mstIn.intType = 0;
            mstIn.strPar1 = FdClassID.ToString();
            clsMain.stEnrolNews msn = this.myMain.getEnrolNewsInf(mstrts, mstIn);
            i = 0;
            // These conversions sit outside the try, so non-numeric label text throws out of the
            // method.
            mIntShowImgNum = System.Convert.ToInt32(this.lbImgNum.Text);
            mIntShowImgH = System.Convert.ToInt32(this.lbImgH.Text);
            mIntShowImgW = System.Convert.ToInt32(this.lbImgW.Text);
            // Any exception while matching, such as Regex.Matches receiving a null Content, stops
            // extraction but keeps the rows already added.
            try
            {
                string InString = msn.Content;
                string mIntMode = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
                foreach (Match m1 in Regex.Matches(InString, mIntMode, RegexOptions.IgnoreCase | RegexOptions.Singleline))
                {
                    // The counter is incremented before the check, so with lbImgNum 2, matches 1
                    // and 2 become rows and the third match ends the loop.
                    if (++i > mIntShowImgNum)
                    {
                        break;
                    }
                    dr_temp = datatable.NewRow();
                    dr_temp[0] = i;
                    dr_temp[1] = m1.Groups[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cwByAGMA")];
                    dr_temp[3] = msn.Title;
                    mStrTitle = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQBuAHIAbwBsAE4AZQB3AHMALgBhAHMAcAB4AD8ATgBlAHcAcwBJAEQAPQA=") + msn.NewsID.ToString();
                    dr_temp[4] = mStrTitle;
                    datatable.Rows.Add(dr_temp);
                }
            }
            catch
            {
            }
            mIntImgShowType = System.Convert.ToInt32(this.lbImgShowType.Text);
            lint_locat_temp = base.Page.Request.Url.AbsoluteUri.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
            mStrUrl = base.Page.Request.Url.AbsoluteUri.Substring(0, lint_locat_temp);
            if (datatable == null)
            {
                return datatable;
            }
            for (i = 0; i < datatable.Rows.Count; i++)
            {
                // Show type 0 sizes each row with a non-empty source through GetImageAttribute;
                // any other type uses the fixed lbImgH and lbImgW for every row, even rows with an
                // empty source. getstrImage2 takes height before width in both calls.
                if (mIntImgShowType == 0)
                {
                    if (datatable.Rows[i][1].ToString() != "")
                    {
                        clsMain.stImageAttribute mstImgAtt = this.GetImageAttribute(datatable.Rows[i][1].ToString());
                        datatable.Rows[i][2] = this.myImage.getstrImage2(datatable.Rows[i][1].ToString(), mstImgAtt.intHeight, mstImgAtt.intWidth, msn.Title);
                    }
                }
                else
                {
                    datatable.Rows[i][2] = this.myImage.getstrImage2(datatable.Rows[i][1].ToString(), mIntShowImgH, mIntShowImgW, msn.Title);
                }
            }
            return datatable;
        }

        /// <summary>
        /// Starts from the label width and height, which both become 0 if either label fails to
        /// parse. For a non-empty file name, it resolves the name against the folder of the current
        /// request's physical path and lets getImagesByScale adjust the sizes.
        /// </summary>
        private clsMain.stImageAttribute GetImageAttribute(string strFileName)
        {
            clsMain.stImageAttribute mstImage = new clsMain.stImageAttribute();
            int mIntSizeWidth = 0;
            int mIntSizeHeight = 0;
            try
            {
                mIntSizeWidth = System.Convert.ToInt32(this.lbImgW.Text);
                mIntSizeHeight = System.Convert.ToInt32(this.lbImgH.Text);
            }
            catch
            {
                mIntSizeWidth = 0;
                mIntSizeHeight = 0;
            }
            mstImage.intWidth = mIntSizeWidth;
            mstImage.intHeight = mIntSizeHeight;
            string filepath_temp = base.Request.PhysicalPath;
            // If the path does not contain the search string, LastIndexOf returns -1 and Substring
            // throws.
            int mIntInt = filepath_temp.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA="));
            filepath_temp = filepath_temp.Substring(0, mIntInt);
            if (!filepath_temp.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
            {
                filepath_temp = filepath_temp + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
            }
            mstImage.strUrl = strFileName;
            if ((mstImage.strUrl != "") && (mstImage.strUrl != null))
            {
                mstImage.strUrl = filepath_temp + mstImage.strUrl;
                mstImage = this.myImage.getImagesByScale(mstImage);
                // The relative name is put back after scaling, so the caller receives the original
                // file name with the adjusted sizes.
                mstImage.strUrl = strFileName;
            }
            return mstImage;
        }
    }
}
