/*
 * Runs the admin page that lists, adds, edits and deletes site columns. Each request starts in
 * Page_Load, which fills the configuration and the column array from Application state or loads
 * them through ljhl and stores them there. It then requires an admin object in Session and checks
 * one purview code unless the grade is -1. Grid commands change a row's show flag and order or
 * delete it, while add and edit hide the list panel Pan1 and show the form panel Pan2, whose
 * buttons write through ljhl. Most writes remove the cached column array from Application and
 * redirect, so the next Page_Load reads the columns again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BririRa.Admin
{
	/// <summary>
	/// Code-behind for the column management page. All data access goes through the single ljhl
	/// instance, and the edited column's id travels between postbacks in the lbEditID label.
	/// </summary>
	public class ColumnManage : System.Web.UI.Page
	{
		/// <summary>
		/// Site configuration taken from Application state in Page_Load. SessionTimeOut decides
		/// whether cookie login is tried, and LanguageInf drives the language selector and the
		/// per-language deletes.
		/// </summary>
		protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected LanguagesDeal myLanguagesDeal;
        /// <summary>
        /// Data-layer object used by every handler. Page_Load sets its Connection before any other
        /// call on it.
        /// </summary>
        private DSLibrary.clsMain ljhl = new DSLibrary.clsMain();
		/// <summary>
		/// Column array shared through Application state. ColumnEditData and dgList_ItemDataBound
		/// read it, so it holds whatever was cached at the start of the request, while ColumnData
		/// and RegCategories query the data layer directly.
		/// </summary>
		private DSStructon.clsMain.stColumnInf[] mListColumnInf;

		protected string mChildFolder;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lbEditID;
		protected System.Web.UI.WebControls.Panel Pan1;
		protected System.Web.UI.WebControls.ImageButton btAddNew;
		protected System.Web.UI.WebControls.DataGrid dgList;
		protected System.Web.UI.WebControls.Panel Pan2;
		protected System.Web.UI.WebControls.Label lbMessage;
        protected System.Web.UI.WebControls.DropDownList drlSelectInput;
		protected System.Web.UI.WebControls.ImageButton ibtReturn;

        protected System.Web.UI.WebControls.DropDownList drlPageType;
        protected System.Web.UI.WebControls.TextBox txtTitle;
		protected System.Web.UI.WebControls.RequiredFieldValidator rfvTitle;
        protected System.Web.UI.WebControls.TextBox txtTitleColor;
        protected System.Web.UI.WebControls.CheckBox ckIsBold;
        protected System.Web.UI.WebControls.DropDownList drlFather;
        protected System.Web.UI.WebControls.TextBox txtImgTitle;
        protected System.Web.UI.WebControls.CheckBox ckSelShow;
        protected System.Web.UI.WebControls.CheckBox ckIsPcShow;
        protected System.Web.UI.WebControls.CheckBox ckIsMobileShow;
        protected System.Web.UI.WebControls.CheckBox ckIsMiniShow;
        protected System.Web.UI.WebControls.TextBox txtOrder;
		protected System.Web.UI.WebControls.RequiredFieldValidator rfvOrder;
		protected System.Web.UI.WebControls.CompareValidator cpvOrder;
        protected System.Web.UI.WebControls.RadioButtonList rblTargetMode;

        protected System.Web.UI.WebControls.Panel Pan3;
        protected System.Web.UI.WebControls.TextBox txtLinkUrl;
        protected System.Web.UI.HtmlControls.HtmlTextArea txtContent;
        protected System.Web.UI.WebControls.TextBox txtWebTitle;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.TextBox txtKeywords;
        protected System.Web.UI.WebControls.Button btSubmit;
		protected System.Web.UI.WebControls.Button btSave;

		protected System.Web.UI.WebControls.Label lbInfo;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{	
            ljhl.Connection = Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmip3TU@G")].ToString();
            if (Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmip3TU@G")] == null)
            {
                mConfigInf = ljhl.getConfigInf();
                Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmip3TU@G")] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmip3TU@G")];
            }

            DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();

            if (mConfigInf.SessionTimeOut > 0) //是否启用永久登录
            {
                if (Session[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
                {
                    if (HttpContext.Current.Request.Cookies[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEMAbwBvAGsAaQBlAA==")] != null)
                    {
                        string userName = HttpContext.Current.Request.Cookies[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEMAbwBvAGsAaQBlAA==")][DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
                        string userPass = HttpContext.Current.Request.Cookies[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEMAbwBvAGsAaQBlAA==")][DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
                        if (ljhl.CheckAdmin(userName, userPass))
                        {
                            msiInput.intType = 0;
                            msiInput.strPar1 = userName;
                            DSStructon.clsMain.stAdminInf msiAdminInfoPer = ljhl.GetAdminInf(msiInput);
                            Session[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] = msiAdminInfoPer;
                        }
                    }
                }
            }

            // With no admin object in Session the request is redirected. Response.Redirect(string)
            // ends the response, so nothing below runs for a visitor who is not signed in.
            if (Session[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")] == null)
            {
                Response.Redirect(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }

            DSStructon.clsMain.stAdminInf adminInfo = (DSStructon.clsMain.stAdminInf)Session[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];

            // Grade -1 skips the purview test. Any other grade must hold the purview code checked
            // here, or Response.End stops the page before the grid or form is built.
            if (adminInfo.intGrade != -1)
            {
                if (!ljhl.CheckPurview(adminInfo.Purview, DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("MwA0ADQA")))
                {
                    Response.End();
                }
            }

			// Columns are loaded from the data layer only when Application has no cached array.
			// The result is stored back so later requests reuse it until a write removes it.
			if(Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA")]!= null)
			{
				mListColumnInf = (DSStructon.clsMain.stColumnInf[])Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA")];
			}
			else
			{
                // intType 0 is the same request type that ColumnData and RegCategories pass to
                // getAllColumnInf.
                msiInput.intType = 0;
				mListColumnInf = ljhl.getAllColumnInf(msiInput);
				Application[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA")] = mListColumnInf;
			}

			// Binding runs only on the first request. On a postback the grid, validators and
			// selector keep their view state, and rebinding would overwrite the values the user
			// posted.
			if(!this.Page.IsPostBack)
			{	
				ColumnData();

                InitialValidator();

                LanguageChange();
			}

            ConfirmPurview();
            
            // The mini checkbox is hidden on every request, yet submit and save still read its
            // Checked value and store it in IsMiniShow.
            ckIsMiniShow.Visible = false;
        }

		/// <summary>
		/// The grid handlers are attached before base.OnInit, so they are already in place when
		/// ASP.NET raises the posted grid command later in the life cycle.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.dgList.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_EditCommand);
			this.dgList.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_Update);
			this.dgList.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgList_Delete);
			this.dgList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgList_ItemDataBound);
		}

		/// <summary>
		/// Fills validator messages and control captions from myLanguagesDeal. The two loops build
		/// each resource key by appending the item's Value to a fixed prefix, so an item with value
		/// "1" is looked up under that prefix followed by "1".
		/// </summary>
		private void InitialValidator()
		{
			rfvOrder.ErrorMessage = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQAVABhAHgAaQBzAE4AdQBtAGIAZQByAE0AcwBnAA=="));	
			cpvOrder.ErrorMessage = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
			rfvTitle.ErrorMessage = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQAVABhAHgAaQBzAFQAaQB0AGwAZQBNAHMAZwA="));		
            ckSelShow.Text = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABTAHQAbwBwAA=="));
			btSubmit.Text = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABBAGQAZAA="));
			btSave.Text = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABFAGQAaQB0ACAAUwBhAHYAZQA="));
            ckIsBold.Text = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABJAHMAQgBvAGwAZAA="));

            for (int i = 0; i < rblTargetMode.Items.Count; i++)
            {
                rblTargetMode.Items[i].Text = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABQAGEAZwBlAE0AbwBkAGUA") + rblTargetMode.Items[i].Value.ToString());
            }
            for (int i = 0; i < drlPageType.Items.Count; i++)
            {
                drlPageType.Items[i].Text = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABQAGEAZwBlAFQAeQBwAGUA") + drlPageType.Items[i].Value.ToString());
            }
        }

		/// <summary>
		/// Builds a four-column table of id, title, order and show flag from a fresh data-layer
		/// query rather than the cached array, and binds it to the grid. If the query returns null
		/// the method returns before binding, so the grid stays empty.
		/// </summary>
		private void ColumnData()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			System.Data.DataRow row;

            DSStructon.clsMain.stInParamter msiColums = new DSStructon.clsMain.stInParamter();
            msiColums.intType = 0;

            DSStructon.clsMain.stColumnInf[] mcolumnInfos = ljhl.getAllColumnInf(msiColums);
			 if(mcolumnInfos == null)
			 {
				 return;
			 }

            dt.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("SQBEAA=="), typeof(int));
            dt.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABpAHQAbABlAA=="), typeof(string));
            dt.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("TwByAGQAZQByAA=="), typeof(int));
            dt.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("SQBzAFMAaABvAHcA"), typeof(bool));
			for(int i = 0; i < mcolumnInfos.Length;i++)
			{
				row = dt.NewRow();
				row[0] = mcolumnInfos[i].ColumnID;
				row[1] = mcolumnInfos[i].Title;
				// Child columns, those with FatherID above 0, get a fixed prefix in front of their
				// title so they stand apart from top-level columns in the flat list.
				if(mcolumnInfos[i].FatherID > 0)
				{
                    row[1] = DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("LQAtAA==") + mcolumnInfos[i].Title;
				}
				row[2] = mcolumnInfos[i].Order;
                // Only IsShow == 1 maps to true. Every other stored value shows as unchecked.
                if (mcolumnInfos[i].IsShow == 1)
				{
					row[3] = true;
				}
				else
				{
                    row[3] = false;				    
				}
				
				dt.Rows.Add(row);
			}

			// DataBind raises dgList_ItemDataBound once for each header, item and footer row, and
			// that is where the row buttons get their texts and the delete button is disabled.
			dgList.DataSource = dt;
			dgList.DataBind();
		}

		/// <summary>
		/// Grid update command for one row. The row's column id comes from dgList.DataKeys at the
		/// row's ItemIndex, and the show flag and order come from controls inside that row.
		/// </summary>
		public void dgList_Update(object source, DataGridCommandEventArgs e)
		{
			int columnID = (int)dgList.DataKeys[e.Item.ItemIndex];
            
			CheckBox chboxIshow;
			chboxIshow = (CheckBox)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QwBoAGsAaQBzAFMAaABvAHcA"));

			TextBox cOrder;
			cOrder = (TextBox)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("dAB4AHQATgBPAHIAZABlAHIA"));
			// Convert.ToInt32 throws on empty or non-numeric text, and this handler has no catch.
			// The row's compare validator is the only guard before this point.
			int order = Convert.ToInt32(cOrder.Text);

            // Only ColumnID, IsShow and Order are filled in. The record goes to UpdateColumnInf
            // with intType 0, whereas btSave_Click sends a full record with intType 1.
            DSStructon.clsMain.stColumnInf msiColumnData = new DSStructon.clsMain.stColumnInf();
            DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();
            msiInput.intType = 0;

            msiColumnData.ColumnID = columnID;
            if (chboxIshow.Checked)
            {
                msiColumnData.IsShow = 1;
            }
            else
            {
                msiColumnData.IsShow = 0;
            }
            msiColumnData.Order = order;

            ljhl.UpdateColumnInf(msiColumnData, msiInput);

			// Removing the cached array forces the next Page_Load to reload the columns, and the
			// redirect then rebuilds the grid from scratch.
			Application.Remove(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA"));

			this.Page.Response.Redirect(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("TQBhAG4AYQBnAGUAQwBvAGwAdQBtAG4ALgBhAHMAcAB4AA=="));
		}

        /// <summary>
        /// Deletes a column, then its per-language records. The first DeleteColumnInf call carries
        /// only the id in strPar1, with intType left at the value the new stInParamter holds.
        /// </summary>
        private void dgList_Delete(object sender, DataGridCommandEventArgs e)
        {
            DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();

			int columnID = (int)dgList.DataKeys[e.Item.ItemIndex];
            msiInput.strPar1 = columnID.ToString();
            ljhl.DeleteColumnInf(msiInput);

			Application.Remove(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA"));
            // Each configured language gets one more delete call with intType 1, the id and that
            // language's key, plus removal of an Application entry whose key is a fixed prefix
            // followed by the language key. With two languages configured, DeleteColumnInf is
            // called three times in total.
            if (mConfigInf.LanguageInf.Length != 0)
            {
                string strLanguage;
                for (int i = 0; i < mConfigInf.LanguageInf.Length; i++)
                {
                    strLanguage = mConfigInf.LanguageInf[i].LanguageKey;
                    msiInput.intType = 1;
                    msiInput.strPar1 = columnID.ToString();
                    msiInput.strPar2 = strLanguage;
                    ljhl.DeleteColumnInf(msiInput);

                    Application.Remove(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi4OT@2@xUH6QZlGy1ZFfacC3TQ;p8pikOXd") + strLanguage);
                }
            }
            this.Page.Response.Redirect(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("TQBhAG4AYQBnAGUAQwBvAGwAdQBtAG4ALgBhAHMAcAB4AA=="));
        }

        /// <summary>
        /// Opens the form for the clicked row. The id is written to lbEditID first, because
        /// RegCategories(true) reads that label to keep the column out of its own parent list.
        /// </summary>
        private void dgList_EditCommand(object source, DataGridCommandEventArgs e)
        {
            int columnID = (int)dgList.DataKeys[e.Item.ItemIndex];

            this.lbEditID.Text = columnID.ToString();
            this.lbMessage.Text = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABFAGQAaQB0AEMAbwBsAHUAbQBuAA=="));
            this.Pan1.Visible = false;
            this.Pan2.Visible = true;

            // RegCategories must run before ColumnEditData, because ColumnEditData selects the
            // parent by searching the drlFather items that RegCategories has just bound.
            RegCategories(true);
            ColumnEditData(columnID);
            btSubmit.Visible = false;
            btSave.Visible = true;

            // The language selector appears only when the configuration lists at least one
            // language.
            if (mConfigInf.LanguageInf.Length != 0)
            {
                drlSelectInput.Visible = true;
            }
            else
            {
                drlSelectInput.Visible = false;
            }
        }

		/// <summary>
		/// Copies the cached record whose ColumnID equals intEdit into the form controls. The
		/// search is linear over mListColumnInf, and if no record matches, the form keeps whatever
		/// values it had.
		/// </summary>
		private void ColumnEditData(int intEdit)
		{
			for(int i = 0;i < mListColumnInf.Length ;i++)
				if(mListColumnInf[i].ColumnID == intEdit)	
				{
                    txtTitle.Text = mListColumnInf[i].Title;
                    txtContent.InnerHtml = mListColumnInf[i].Content;
                    txtOrder.Text = mListColumnInf[i].Order.ToString();
                    if (mListColumnInf[i].IsShow == 1)
                    {
                        ckSelShow.Checked = true;
                    }
                    else
                    {
                        ckSelShow.Checked = false;
                    }
                    if (mListColumnInf[i].IsBold == 1)
                    {
                        ckIsBold.Checked = true;
                    }
                    else
                    {
                        ckIsBold.Checked = false;
                    }
                    txtTitleColor.Text = mListColumnInf[i].TitleColor;
                    txtImgTitle.Text = mListColumnInf[i].ImgTitle;
                    txtWebTitle.Text = mListColumnInf[i].strWebTitle.ToString();
                    txtKeywords.Text = mListColumnInf[i].strKeywords.ToString();
                    txtDescription.Text = mListColumnInf[i].strDescription.ToString();
                    txtLinkUrl.Text = mListColumnInf[i].LinkUrl;
                    rblTargetMode.SelectedValue = mListColumnInf[i].TargetMode.ToString();
                    drlPageType.SelectedValue = mListColumnInf[i].PageType.ToString();

					// A column with a non-zero ColumnType keeps its title and page type locked.
					// dgList_ItemDataBound disables the delete button for the same ColumnType, and
					// btSubmit_Click always creates columns with ColumnType 0.
					if(mListColumnInf[i].ColumnType != 0)
					{
                        txtTitle.ReadOnly = true;
                        drlPageType.Enabled = false;
					}
					else
					{
                        txtTitle.ReadOnly = false;
                        drlPageType.Enabled = true;
					}

                    // The parent is matched by comparing the FatherID text with each dropdown
                    // value. ClearSelection runs first so at most one item ends up selected, and a
                    // FatherID of 0 matches the leading "none" row that RegCategories adds.
                    string tFatherID = mListColumnInf[i].FatherID.ToString();
					drlFather.ClearSelection();
					for(int j =0;j < drlFather.Items.Count;j++)
					{
						if(drlFather.Items[j].Value.ToString() == tFatherID)
						{
							drlFather.Items[j].Selected = true;
							break;
						}
					}

                    if (mListColumnInf[i].IsPcShow == 1)
                    {
                        ckIsPcShow.Checked = true;
                    }
                    else
                    {
                        ckIsPcShow.Checked = false;
                    }
                    if (mListColumnInf[i].IsMobileShow == 1)
                    {
                        ckIsMobileShow.Checked = true;
                    }
                    else
                    {
                        ckIsMobileShow.Checked = false;
                    }
                    if (mListColumnInf[i].IsMiniShow == 1)
                    {
                        ckIsMiniShow.Checked = true;
                    }
                    else
                    {
                        ckIsMiniShow.Checked = false;
                    }
                    // Brings Pan3's visibility in line with the page type just loaded, since
                    // setting SelectedValue in code does not raise the change event.
                    drlPageTypeSelectedChange();
				}
		}

		/// <summary>
		/// Opens an empty form for a new column. The order box is prefilled with GetMaxOrder plus
		/// one, so a current maximum of 7 shows "8".
		/// </summary>
		protected void btAddNew_Click(object sender, System.EventArgs e)
		{
			this.Pan1.Visible = false;
			this.Pan2.Visible = true;

            this.lbMessage.Text = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABBAGQAZABDAG8AbAB1AG0AbgA="));
            txtOrder.Text = Convert.ToString(ljhl.GetMaxOrder(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QwBvAGwAdQBtAG4A")) + 1);
            btSave.Visible = false;
			btSubmit.Visible = true;
            drlSelectInput.Visible = false;

			// false lists every top-level column as a possible parent, because a new column has no
			// id to leave out.
			RegCategories(false);
		}

		/// <summary>
		/// Only swaps the panels back. The grid is not rebound here, so it shows the rows kept in
		/// view state.
		/// </summary>
		protected void ibtReturn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			this.Pan2.Visible = false;
			this.Pan1.Visible = true;
		}

        private void btReturn_Click(object sender, System.EventArgs e)
        {
            this.Pan2.Visible = false;
            this.Pan1.Visible = true;
        }

		/// <summary>
		/// Creates a new column from the form and sends it to SaveColumnInf with intType 0 and
		/// ColumnType 0.
		/// </summary>
		protected void btSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
                DSStructon.clsMain.stColumnInf msiColumnData = new DSStructon.clsMain.stColumnInf();
                DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();
                msiInput.intType = 0;

                msiColumnData.Title = txtTitle.Text;
                msiColumnData.Content = txtContent.InnerText;
                // A non-numeric order throws here. The catch below turns that into the failure
                // message, and nothing is saved.
                msiColumnData.Order = Convert.ToInt32(txtOrder.Text);
                if (ckSelShow.Checked)
                {
                    msiColumnData.IsShow = 1;
                }
                else
                {
                    msiColumnData.IsShow = 0;
                }
                if (ckIsBold.Checked)
                {
                    msiColumnData.IsBold = 1;
                }
                else
                {
                    msiColumnData.IsBold = 0;
                }

                msiColumnData.TargetMode = Convert.ToInt32(rblTargetMode.SelectedValue);
                msiColumnData.PageType = Convert.ToInt32(drlPageType.SelectedValue);
                msiColumnData.ColumnType = 0;

                // Optional text fields are assigned only when they are non-blank after trimming,
                // so blank boxes leave those fields at the value the new record holds. Title
                // colour and image title pass the trimmed test but are stored untrimmed.
                if (txtTitleColor.Text.Trim().ToString() != "")
                {
                    msiColumnData.TitleColor = txtTitleColor.Text;
                }
                if (txtImgTitle.Text.Trim().ToString() != "")
                {
                    msiColumnData.ImgTitle = txtImgTitle.Text;
                }
                if (txtWebTitle.Text.Trim().ToString() != "")
                {
                    msiColumnData.strWebTitle = txtWebTitle.Text.Trim().ToString();
                }
                if (txtDescription.Text.Trim().ToString() != "")
                {
                    msiColumnData.strDescription = txtDescription.Text.Trim().ToString();
                }
                if (txtKeywords.Text.Trim().ToString() != "")
                {
                    msiColumnData.strKeywords = txtKeywords.Text.Trim().ToString();
                }
                if (txtLinkUrl.Text.Trim().ToString() != "")
                {
                    msiColumnData.LinkUrl = txtLinkUrl.Text.Trim().ToString();
                }

                // The parent comes from drlFather, where value 0 is the "none" row, so selecting
                // it creates a top-level column.
                msiColumnData.FatherID = Convert.ToInt32(drlFather.SelectedValue);

                if (ckIsPcShow.Checked)
                {
                    msiColumnData.IsPcShow = 1;
                }
                else
                {
                    msiColumnData.IsPcShow = 0;
                }
                if (ckIsMobileShow.Checked)
                {
                    msiColumnData.IsMobileShow = 1;
                }
                else
                {
                    msiColumnData.IsMobileShow = 0;
                }
                if (ckIsMiniShow.Checked)
                {
                    msiColumnData.IsMiniShow = 1;
                }
                else
                {
                    msiColumnData.IsMiniShow = 0;
                }

                // A positive return value shows the success message and leaves the form open with
                // the cached array untouched. Any other return value drops the cache and redirects
                // back to the list.
                if (ljhl.SaveColumnInf(msiColumnData, msiInput) > 0)
                {
                    ShowInfo(this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABPAHAAZQByAGEAdABEAGEAdABhAFMAdQBjAGMAZQBzAHMA")));
                }
                else
                {
                    Application.Remove(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA"));
                    this.Page.Response.Redirect(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("TQBhAG4AYQBnAGUAQwBvAGwAdQBtAG4ALgBhAHMAcAB4AA=="));
                }
			}
			catch
			{
				ShowInfo(this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABPAHAAZQByAGEAdABEAGEAdABhAEYAYQBpAGwAZQBkAA==")));
			}
		}

		/// <summary>
		/// Writes a status text to lbInfo, which both submit and save use for their success and
		/// failure messages.
		/// </summary>
		private void ShowInfo(string strInfo)
		{
			lbInfo.Text = strInfo;
		}

		/// <summary>
		/// Saves the edited column. ColumnID is parsed from lbEditID, which dgList_EditCommand
		/// filled, and the record is sent to UpdateColumnInf with intType 1.
		/// </summary>
		protected void btSave_Click(object sender, System.EventArgs e)
		{
			try
			{
                DSStructon.clsMain.stColumnInf msiColumnData = new DSStructon.clsMain.stColumnInf();
                DSStructon.clsMain.stInParamter msiInput = new DSStructon.clsMain.stInParamter();
                msiInput.intType = 1;

                msiColumnData.ColumnID = Convert.ToInt32(this.lbEditID.Text);
                msiColumnData.Title = txtTitle.Text;
                msiColumnData.Content = txtContent.InnerText;
                msiColumnData.Order = Convert.ToInt32(txtOrder.Text);
                if (ckSelShow.Checked)
                {
                    msiColumnData.IsShow = 1;
                }
                else
                {
                    msiColumnData.IsShow = 0;
                }
                if (ckIsBold.Checked)
                {
                    msiColumnData.IsBold = 1;
                }
                else
                {
                    msiColumnData.IsBold = 0;
                }

                msiColumnData.TargetMode = Convert.ToInt32(rblTargetMode.SelectedValue);
                msiColumnData.PageType = Convert.ToInt32(drlPageType.SelectedValue);

                // Unlike submit, these text fields are assigned even when blank, so clearing a box
                // stores an empty value. ColumnType is not set here, so the form never sends a
                // changed column type.
                msiColumnData.TitleColor = txtTitleColor.Text;
                msiColumnData.ImgTitle = txtImgTitle.Text;
                msiColumnData.strWebTitle = txtWebTitle.Text.Trim().ToString();
                msiColumnData.strDescription = txtDescription.Text.Trim().ToString();
                msiColumnData.strKeywords = txtKeywords.Text.Trim().ToString();
                msiColumnData.LinkUrl = txtLinkUrl.Text;

                msiColumnData.FatherID = Convert.ToInt32(drlFather.SelectedValue);

                if (ckIsPcShow.Checked)
                {
                    msiColumnData.IsPcShow = 1;
                }
                else
                {
                    msiColumnData.IsPcShow = 0;
                }
                if (ckIsMobileShow.Checked)
                {
                    msiColumnData.IsMobileShow = 1;
                }
                else
                {
                    msiColumnData.IsMobileShow = 0;
                }
                if (ckIsMiniShow.Checked)
                {
                    msiColumnData.IsMiniShow = 1;
                }
                else
                {
                    msiColumnData.IsMiniShow = 0;
                }

                // The result branches the same way as in btSubmit_Click: a positive count shows
                // the success message, and anything else drops the cache and redirects.
                if (ljhl.UpdateColumnInf(msiColumnData, msiInput) > 0)
                {
                    ShowInfo(this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABPAHAAZQByAGEAdABEAGEAdABhAFMAdQBjAGMAZQBzAHMA")));
                }
                else
                {
                    Application.Remove(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("U7rUZUGaJmi7N5fDO9X@0eKqsxP;Q1W1J8qSA"));
                    this.Page.Response.Redirect(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("TQBhAG4AYQBnAGUAQwBvAGwAdQBtAG4ALgBhAHMAcAB4AA=="));
                }
			}
			catch
			{
                ShowInfo(this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABPAHAAZQByAGEAdABEAGEAdABhAEYAYQBpAGwAZQBkAA==")));
			}
		}

		/// <summary>
		/// Same steps as the EventArgs overload, with the signature an ImageButton click needs.
		/// </summary>
		protected void btAddNew_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			this.Pan1.Visible = false;
			this.Pan2.Visible = true;

            this.lbMessage.Text = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABBAGQAZABDAG8AbAB1AG0AbgA="));
            txtOrder.Text = Convert.ToString(ljhl.GetMaxOrder(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QwBvAGwAdQBtAG4A")) + 1);
            btSave.Visible = false;
			btSubmit.Visible = true;
            drlSelectInput.Visible = false;

            RegCategories(false);
		}

		/// <summary>
		/// Adds texts and behaviour to each data row and translates the header. Header and footer
		/// rows skip the first block, because the buttons and validator it looks up exist only in
		/// item rows.
		/// </summary>
		private void dgList_ItemDataBound(Object sender,DataGridItemEventArgs e)
		{
            if ((e.Item.ItemType != ListItemType.Footer) && (e.Item.ItemType != ListItemType.Header))
            {
                ((Button)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("bwBuAGMAbABpAGMAaw=="), DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("SQBzAHQaZ0b2sxP;Q1W1J8SDlaZgCceKc7AijgbTg")) + DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("JwApAA=="));
                e.Item.Attributes.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("IwBFAEUARQBFAEUARQA=") + e.Item.Style[DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("IgA="));
                e.Item.Attributes.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("IwBDADQAQwA0AEMANAA="));
                ((CompareValidator)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("QwBvAG0AcABhAHIAZQBWAGEAbABpAGQAYQB0AG8AcgAxAA=="))).ErrorMessage = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABJAG4AcAB1AHQASQBuAHQAZQBnAGUAcgBOAHUAbQBiAGUAcgBNAHMAZwA="));
                ((Button)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("YgB0AFUAcABkAGEAdABlAA=="))).Text = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABVAHAAZABhAHQAZQA="));
                ((Button)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("YgB0AEUAZABpAHQA"))).Text = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABFAGQAaQB0AA=="));
                ((Button)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Text = this.myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABEAGUAbABlAHQAZQA="));
                // The row's id comes from DataKeys at its ItemIndex and is then looked up in the
                // cached array. The delete button stays enabled when ColumnType is 0 or when no
                // cached record matches.
                int columnID = (int)dgList.DataKeys[e.Item.ItemIndex];

                for (int i = 0; i < mListColumnInf.Length; i++)
                {
                    if (mListColumnInf[i].ColumnID == columnID)
                    {
                        if (mListColumnInf[i].ColumnType == 0)
                        {
                            break;
                        }
                        else
                        {
                            ((Button)e.Item.FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Enabled = false;
                            break;
                        }
                    }
                }
            }
            // Header cells hold resource keys as their text, and each one is replaced by its
            // localized string.
            if (e.Item.ItemType == ListItemType.Header)
            {
                for (int i = 0; i < dgList.Columns.Count; i++)
                {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
		}

        private void dgList_SetStatus()
        {
            for (int i = 0; i < dgList.Items.Count; i++)
            {
                int intColumnID = (int)dgList.DataKeyField[dgList.Items[i].ItemIndex];
                for (int j = 0; j < mListColumnInf.Length; j++)
                {
                    if (mListColumnInf[j].ColumnID == intColumnID)
                    {
                        if (mListColumnInf[j].ColumnType != 0)
                        {
                            ((Button)dgList.Items[i].FindControl(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Postback handler for the page type dropdown. It shares drlPageTypeSelectedChange with
        /// ColumnEditData so both paths set Pan3 the same way.
        /// </summary>
        protected void drlPageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            drlPageTypeSelectedChange();
        }

        /// <summary>
        /// Pan3 is visible only when the selected page type value parses to 0. Any other value
        /// hides it.
        /// </summary>
        private void drlPageTypeSelectedChange()
        {
            if (Convert.ToInt32(drlPageType.SelectedValue) == 0)
            {
                Pan3.Visible = true;
            }
            else
            {
                Pan3.Visible = false;
            }
        }

		private void ConfirmPurview()
		{
			
		}

        /// <summary>
        /// Sends the editor to a language-specific edit address built from a fixed prefix, the id
        /// in lbEditID, a separator and the chosen language key. The empty placeholder value leaves
        /// the page as it is.
        /// </summary>
        protected void drlSelectInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectLanguage = drlSelectInput.SelectedValue;
            string gURL = DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("TQBhAK6YVWEgWDTCTaJdACjAhQSaTE1ENlDiTRDSuHD1SG1GKRZqOWXFgRG6JSFEqNJbXQUVXFJeTZWTAWXoGSDYgAX0OYmIKIJ1JJ==") + lbEditID.Text + DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("JgBsAGEAbgBnACUAMwBkAA==") + selectLanguage;
            if (selectLanguage != "")
            {
                this.Page.Response.Redirect(gURL);
            }
        }

        /// <summary>
        /// Binds the language selector. The first row has an empty value and a localized prompt,
        /// and after it come only the languages whose IsDefault is 0. For a default language plus
        /// two others, the list shows the prompt followed by the two others.
        /// </summary>
        private void LanguageChange()
        {
            System.Data.DataTable tDT = new System.Data.DataTable();

            tDT.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(string));
            tDT.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));

            System.Data.DataRow tDR = tDT.NewRow();
            tDR[0] = "";
            tDR[1] = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABTAGUAbABlAGMAdABMAGEAbgBnAHUAYQBnAGUASQBuAHAAdQB0AA=="));
            tDT.Rows.Add(tDR);

            if (mConfigInf.LanguageInf.Length != 0)
            {
                for (int i = 0; i < mConfigInf.LanguageInf.Length; i++)
                {
                    if (mConfigInf.LanguageInf[i].IsDefault == 0)
                    {
                        tDR = tDT.NewRow();
                        tDR[0] = mConfigInf.LanguageInf[i].LanguageKey;
                        tDR[1] = mConfigInf.LanguageInf[i].LanguageTitle;
                        tDT.Rows.Add(tDR);
                    }
                }
            }
            else
            {
                drlSelectInput.Visible = false;
            }

            // Any exception while binding is swallowed, which leaves the selector unbound without
            // stopping the page.
            try
            {
                drlSelectInput.DataSource = tDT.DefaultView;
                drlSelectInput.DataTextField = DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
                drlSelectInput.DataValueField = DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
                drlSelectInput.DataBind();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the parent dropdown with a leading row of value 0 and the localized "none" text,
        /// followed by top-level columns only (FatherID 0). Because only top-level columns are
        /// offered, a column picked as parent never has a parent of its own.
        /// </summary>
        private void RegCategories(bool isEdit)
        {
            DSStructon.clsMain.stColumnInf[] tmsiColumnData;
            System.Data.DataTable tdt = new System.Data.DataTable();
            System.Data.DataRow row;

            DSStructon.clsMain.stInParamter msiColums = new DSStructon.clsMain.stInParamter();
            msiColums.intType = 0;

            tdt.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA"), typeof(int));
            tdt.Columns.Add(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA=="), typeof(string));
            row = tdt.NewRow();
            row[0] = 0;
            row[1] = myLanguagesDeal.GetMyString(DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("VABlAHgAdABOAG8ATwBuAGUA"));
            tdt.Rows.Add(row);

            // The parent list comes from a fresh query rather than mListColumnInf. A null result
            // leaves only the "none" row.
            tmsiColumnData = ljhl.getAllColumnInf(msiColums);

            if (tmsiColumnData != null)
            {
                for (int i = 0; i < tmsiColumnData.Length; i++)
                {
                    if (tmsiColumnData[i].FatherID == 0)
                    {
                        // In edit mode the column being edited is left out so it cannot be chosen
                        // as its own parent. lbEditID is parsed on every pass, which requires it
                        // to hold a numeric id whenever isEdit is true.
                        if (isEdit)
                        {
                            if (tmsiColumnData[i].ColumnID != Convert.ToInt32(lbEditID.Text))
                            {
                                row = tdt.NewRow();
                                row[0] = tmsiColumnData[i].ColumnID;
                                row[1] = tmsiColumnData[i].Title;
                                tdt.Rows.Add(row);
                            }
                        }
                        else
                        {
                            row = tdt.NewRow();
                            row[0] = tmsiColumnData[i].ColumnID;
                            row[1] = tmsiColumnData[i].Title;
                            tdt.Rows.Add(row);
                        }
                    }
                }
            }

            drlFather.DataSource = tdt.DefaultView;
            drlFather.DataTextField = DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBUAGUAeAB0AA==");
            drlFather.DataValueField = DSLoginAuthorize.clsLoginAuthorize.ALa2hyuA.fzt("RABhAHQAYQBWAGEAbAB1AGUA");
            drlFather.DataBind();
        }
	}
}
