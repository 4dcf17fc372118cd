/*
 * A user control that shows one enrolment news item and, when the visitor is allowed, an
 * application form for it. On first load, ShowEnrolNews takes the news ID from the route data or
 * the query string, keeps it in lbEditID, and finds the entry in an enrolment-news list cached in
 * application state. The form panel is shown, prefilled from the session user, only inside the
 * entry's start-to-end window, for a logged-in user whose grade is listed and who has not applied
 * yet. btSubmit_Click later reads the ID back from lbEditID, builds an application record from the
 * cleaned form fields and the session user, and saves it through the data-access object.
 */
namespace BririRa.TP1
{
    using DSStructon;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class EnrolNewsMain : System.Web.UI.UserControl
    {
        private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
        protected Button btSubmit;
        private clsMain.stConfigInf Config;
        protected Label lbContent;
        /// <summary>
        /// Carries the news ID across the postback: ShowEnrolNews writes it, and btSubmit_Click
        /// converts it back to an integer.
        /// </summary>
        protected Label lbEditID;
        protected Label lbEndTime;
        protected Label lbMsg;
        protected Label lbStartTime;
        protected Label lbTitle;
        protected LanguagesManage myLanguagesDeal;
        protected clsMain.stEnrolNews mEnrolNewsInf;
        protected Panel PanNews1;
        /// <summary>
        /// Application form panel; it is hidden on first load and made visible only when the user
        /// may still apply.
        /// </summary>
        protected Panel PanNews2;
        protected RequiredFieldValidator rfvEmail;
        protected RequiredFieldValidator rfvTel;
        protected RequiredFieldValidator rfvTrueName;
        protected RegularExpressionValidator revEmail;
        protected TextBox txtAddress;
        protected TextBox txtEmail;
        protected TextBox txtRemark1;
        protected TextBox txtRemark2;
        protected TextBox txtRemark3;
        protected TextBox txtTel;
        protected TextBox txtTrueName;

        protected void btSubmit_Click(object sender, System.EventArgs e)
        {
            clsMain.stInParamter mstIn = new clsMain.stInParamter();
            clsMain.stEnrolInf msei = new clsMain.stEnrolInf();
            clsMain.stUserInf mstUser = new clsMain.stUserInf();
            clsMain.stEnrolNews mn = new clsMain.stEnrolNews();
            // Without a session user the default struct is used, so msei.UserID becomes 0.
            mstUser = (clsMain.stUserInf) (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] ?? mstUser);
            mstIn.intType = 0;
            // Convert.ToInt32 throws a FormatException when lbEditID holds empty or non-numeric
            // text.
            msei.NewsID = System.Convert.ToInt32(this.lbEditID.Text);
            msei.UserID = mstUser.intUserID;
            // Every form value is trimmed and then passed through CharacterReplace_Hacker before
            // it is stored in the record.
            msei.TrueName = this.myMain.CharacterReplace_Hacker(this.txtTrueName.Text.Trim());
            msei.UserAddress = this.myMain.CharacterReplace_Hacker(this.txtAddress.Text.Trim());
            msei.UserTel = this.myMain.CharacterReplace_Hacker(this.txtTel.Text.Trim());
            msei.Email = this.myMain.CharacterReplace_Hacker(this.txtEmail.Text.Trim());
            msei.Remark1 = this.myMain.CharacterReplace_Hacker(this.txtRemark1.Text.Trim());
            msei.Remark2 = this.myMain.CharacterReplace_Hacker(this.txtRemark2.Text.Trim());
            msei.Remark3 = this.myMain.CharacterReplace_Hacker(this.txtRemark3.Text.Trim());
            // The apply time is the server's local time at submission.
            msei.ApplyTime = DateTime.Now;
            if (mstUser.intUserID == 0 || this.myMain.SaveEnrolApplyInf(msei, mstIn) > 0)
            {
                this.lbMsg.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQBuAHIAbwBsAE4AZQB3AHMAVABlAHgAUwBhAHYAZQBFAHIAcgBvAHIATQBzAGcA"));
            }
            else
            {
                this.btSubmit.Enabled = false;
                // This call uses query type 1 on an otherwise default news record that carries
                // only the NewsID.
                mstIn.intType = 1;
                mn.NewsID = System.Convert.ToInt32(this.lbEditID.Text);
                this.myMain.UpdateEnrolNewsInf(mn, mstIn);
                this.lbMsg.Text = this.myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RQBuAHIAbwBsAE4AZQB3AHMAVABlAHgAUwBhAHYAZQBTAHUAYwBjAGUAcwBzAE0AcwBnAA=="));
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The connection string must already be in application state; a null entry makes
            // ToString throw before the configuration is read.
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
            // Display and form prefill run only on the first request, so on a postback the user's
            // typed values and the panel's visibility come back from view state instead of being
            // overwritten.
            if (!this.Page.IsPostBack)
            {
                this.PanNews2.Visible = false;
                this.ShowEnrolNews();
            }
        }

        private void ShowEnrolNews()
        {
            string strValue = "";
            // Route data takes priority; the query string is read only when the route supplies no
            // non-empty value.
            string recordID = this.Page.RouteData.Values[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] as string;
            if ((recordID != null) && (recordID != ""))
            {
                strValue = recordID;
            }
            // A missing query parameter makes ToString throw on null; the empty catch leaves
            // strValue empty, so nothing is shown and lbEditID is left unchanged.
            try
            {
                if (strValue == "")
                {
                    strValue = this.Page.Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBEAA==")].ToString();
                }
            }
            catch
            {
            }
            if (strValue != "")
            {
                this.lbEditID.Text = strValue;
                // The enrolment-news list is loaded once with default parameters and then shared
                // by all requests.
                if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")] == null)
                {
                    clsMain.stEnrolNews[] @is = this.myMain.getAllEnrolNewsInf(new clsMain.stInParamter());
                    this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")] = @is;
                }
                clsMain.stUserInf mstUser = new clsMain.stUserInf();
                clsMain.stEnrolNews[] an = (clsMain.stEnrolNews[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwARQBuAHIAbwBsAE4AZQB3AHMA")];
                clsMain.stInParamter mstIn = new clsMain.stInParamter();
                mstIn.intType = 0;
                mstIn.strPar1 = strValue;
                this.mEnrolNewsInf = this.myMain.getEnrolNewsInf(an, mstIn);
                // Only an entry with a positive NewsID is displayed; otherwise the labels stay as
                // they are in the markup.
                if (this.mEnrolNewsInf.NewsID > 0)
                {
                    this.lbContent.Text = this.mEnrolNewsInf.Content;
                    this.lbStartTime.Text = this.myMain.FormatDateTime(this.mEnrolNewsInf.StartTime, 1);
                    this.lbEndTime.Text = this.myMain.FormatDateTime(this.mEnrolNewsInf.EndTime, 1);
                    this.lbTitle.Text = this.mEnrolNewsInf.Title;
                    // Both bounds are strict, so at exactly the start or end time the form stays
                    // hidden.
                    if ((this.mEnrolNewsInf.StartTime < DateTime.Now) && (this.mEnrolNewsInf.EndTime > DateTime.Now))
                    {
                        if (this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null)
                        {
                            mstUser = (clsMain.stUserInf) this.Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
                            // The user's grade ID must be one of the entries in the news item's
                            // UserGrade string.
                            if (this.myMain.CheckSplitStringArray(this.mEnrolNewsInf.UserGrade, mstUser.intGradeID.ToString()))
                            {
                                mstIn.intType = 0;
                                mstIn.strPar1 = this.lbEditID.Text;
                                // The check is keyed by news ID in strPar1 and user ID in strPar2;
                                // the form appears only when it reports no existing application.
                                mstIn.strPar2 = mstUser.intUserID.ToString();
                                if (!this.myMain.CheckUserEnrolNewsApply(mstIn))
                                {
                                    this.PanNews2.Visible = true;
                                    // The form is prefilled from the session user's profile, and
                                    // the user can edit the values before submitting.
                                    this.txtTel.Text = mstUser.strHandset;
                                    this.txtTrueName.Text = mstUser.strTrueName;
                                    this.txtEmail.Text = mstUser.strEmail;
                                    this.txtAddress.Text = mstUser.strAddress;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
