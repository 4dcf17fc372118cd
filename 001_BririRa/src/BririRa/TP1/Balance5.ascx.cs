/*
 * Prices cart items against cached wholesale tiers, filters shipping and payment modes by weight
 * and user grade, and fills the recipient and three-level area fields from one pasted address
 * line. Wholesale and area lists are loaded once through dej and then kept in Application state,
 * so later requests reuse the same arrays. The area dropdown handlers and the paste handler rebind
 * the lower levels, then the send modes, and then rebuild lbSelectArea. GetFullAddress also
 * rewrites that label before merging it into the address, and CheckBalanceKeepRule can end the
 * response early when configured limits are reached.
 */
namespace BririRa.TP1
{
    using DSStructon;
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.Configuration;

    public partial class Balance5 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Returns the unit price for product after the first wholesale rule that applies, with
        /// products being the whole cart used for mode 0 totals. Rules are tried in array order and
        /// the first price found is returned; when none match, the list price comes back unchanged.
        /// </summary>
        private float GetWholesalePrice(DSStructon.clsMain.stProductInf[] products, DSStructon.clsMain.stProductInf product)
        {
            int i;
            int j;
            int totalAmount = 0;
            float price;
            DSStructon.clsMain.stWholesale[] wholesales;
            DSStructon.clsMain.stInParamter param;
            param = new DSStructon.clsMain.stInParamter();
            // A zero list price short-circuits to 0 before the wholesale list is loaded at all.
            if (product.flPrice == 0f)
            {
                return 0f;
            }
            // The list is loaded on first use and kept in Application state. If the load returns
            // null, null is stored, so the check fails again and the load is retried on the next
            // call.
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                param.intType = 0;
                wholesales = this.dej.getAllWholesaleInf(param);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = wholesales;
            }
            else
            {
                wholesales = (DSStructon.clsMain.stWholesale[])this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            if (wholesales == null)
            {
                return product.flPrice;
            }
            for (i = 0; i < wholesales.Length; i = checked(i + 1))
            {
                // Mode 0 totals the quantities of every cart line with intBuyType 0 that this rule
                // covers, so quantities of different products count together toward the tier.
                if (wholesales[i].WholesaleMode == 0)
                {
                    totalAmount = 0;
                    j = 0;
                    while (j < products.Length)
                    {
                        if ((products[j].intBuyType == 0) && this.IsWholesaleApplicable(products[j], wholesales[i].WholesaleID))
                        {
                            totalAmount = checked(totalAmount + products[j].intAmount);
                        }
                        j = checked(j + 1);
                    }
                    if (wholesales[i].MinAmount <= totalAmount)
                    {
                        // Tiers are scanned from the last index down and the first one whose
                        // MinAmount is reached wins. With tiers at 10 and 50, a total of 60 picks
                        // the tier at index 1 and a total of 30 picks index 0. If product itself
                        // is not covered by the rule, no tier returns and the loop moves on to the
                        // next rule.
                        j = checked(unchecked(wholesales[i].ArrItem.Length) - 1);
                        while (j >= 0)
                        {
                            if ((totalAmount >= wholesales[i].ArrItem[j].MinAmount) && this.IsWholesaleApplicable(product, wholesales[i].WholesaleID))
                            {
                                price = this.ApplyWholesaleCharge(wholesales[i].ChargeMode, wholesales[i].ArrItem[j].WholesaleCharge, product.flPrice);
                                return price;
                            }
                            j = checked(j - 1);
                        }
                    }
                }
                else if ((wholesales[i].WholesaleMode == 1) && this.IsWholesaleApplicable(product, wholesales[i].WholesaleID))
                {
                    j = checked(unchecked(wholesales[i].ArrItem.Length) - 1);
                    while (j >= 0)
                    {
                        if (product.intAmount >= wholesales[i].ArrItem[j].MinAmount)
                        {
                            price = this.ApplyWholesaleCharge(wholesales[i].ChargeMode, wholesales[i].ArrItem[j].WholesaleCharge, product.flPrice);
                            return price;
                        }
                        j = checked(j - 1);
                    }
                }
            }
            return product.flPrice;
        }

        protected void drlSendArea2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedAreaLabel();
            this.BindSendArea3();
            this.BindSendModeByArea();
        }

        protected void drlSendArea3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedAreaLabel();
            this.BindSendModeByArea();
        }

        /// <summary>
        /// Rebuilds lbSelectArea from the selected text of each visible area level, appending the
        /// fzt text after every level, so hidden levels are left out.
        /// </summary>
        private void UpdateSelectedAreaLabel()
        {
            this.lbSelectArea.Text = this.drlSendArea.Items[this.drlSendArea.SelectedIndex].Text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=");
            if (this.drlSendArea2.Visible)
            {
                this.lbSelectArea.Text = this.lbSelectArea.Text + this.drlSendArea2.Items[this.drlSendArea2.SelectedIndex].Text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=");
            }
            if (this.drlSendArea3.Visible)
            {
                this.lbSelectArea.Text = this.lbSelectArea.Text + this.drlSendArea3.Items[this.drlSendArea3.SelectedIndex].Text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=");
            }
        }

        /// <summary>
        /// Looks up areaId in the cached area list and returns the FatherID of the first match. It
        /// returns -1 when the list is null or no entry matches.
        /// </summary>
        private int GetParentAreaId(int areaId)
        {
            int i;
            int fatherId = -1;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter param;
            param = new DSStructon.clsMain.stInParamter();
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                param.intType = 1;
                areas = this.dej.getAllParameter_AreaInf(param);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else
            {
                areas = (DSStructon.clsMain.stParamterArea[])this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];
            }
            if (areas != null)
            {
                for (i = 0; i < areas.Length; i = checked(i + 1))
                {
                    if (areas[i].AreaID == areaId)
                    {
                        fatherId = areas[i].FatherID;
                        break;
                    }
                }
            }
            return fatherId;
        }

        /// <summary>
        /// Besides returning the address, this rewrites lbSelectArea the same way
        /// UpdateSelectedAreaLabel does, and the area text is taken from that label.
        /// </summary>
        private string GetFullAddress()
        {
            string areaText = "";
            string areaTextNoSpace = "";
            string address = this.dej.CharacterReplace(this.txtAddress.Text.Trim());
            this.lbSelectArea.Text = this.drlSendArea.Items[this.drlSendArea.SelectedIndex].Text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=");
            if (this.drlSendArea2.Visible)
            {
                this.lbSelectArea.Text = this.lbSelectArea.Text + this.drlSendArea2.Items[this.drlSendArea2.SelectedIndex].Text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=");
            }
            if (this.drlSendArea3.Visible)
            {
                this.lbSelectArea.Text = this.lbSelectArea.Text + this.drlSendArea3.Items[this.drlSendArea3.SelectedIndex].Text + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=");
            }
            areaText = this.lbSelectArea.Text;
            areaTextNoSpace = areaText.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA="), "");
            string result;
            // The area prefix is skipped when the typed address already contains the area text,
            // either as built or with the fzt text removed. For example, an address that already
            // holds both level names is returned unchanged, while a bare street line is returned
            // with the area text prepended.
            if ((address.IndexOf(areaText) >= 0) || (address.IndexOf(areaTextNoSpace) >= 0))
            {
                result = address;
            }
            else
            {
                result = areaText + address;
            }
            return result;
        }

        /// <summary>
        /// Refreshes the invoice panel first, then the tax, then the total.
        /// </summary>
        protected void chkInvoice_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateInvoicePanel();
            this.CalculateTax();
            this.CalculateTotal();
        }

        /// <summary>
        /// Sums flWeight times intAmount over every bought line. An empty cart gives 0.
        /// </summary>
        protected float getShopCartWeight()
        {
            int i;
            float weight = 0f;
            for (i = 0; i < this.mUserInf.BuyInfArr.Length; i = checked(i + 1))
            {
                weight += this.mUserInf.BuyInfArr[i].flWeight * this.mUserInf.BuyInfArr[i].intAmount;
            }
            return weight;
        }

        /// <summary>
        /// Both limits at 0 mean the mode has no weight limit. Any limit above 0 is exclusive, and
        /// a limit at 0 or below is treated as absent. For MinWeight 1 and MaxWeight 5, a weight of
        /// 1 or 5 fails and 3 passes; for MinWeight 0 and MaxWeight 5, a weight of 5 fails.
        /// </summary>
        private bool IsWeightInRange(DSStructon.clsMain.stSendMode sendMode, float weight)
        {
            if ((sendMode.MinWeight == 0f) && (sendMode.MaxWeight == 0f))
            {
                return true;
            }
            if (sendMode.MinWeight > 0f)
            {
                if (weight > sendMode.MinWeight)
                {
                    if (sendMode.MaxWeight > 0f)
                    {
                        if (weight < sendMode.MaxWeight)
                        {
                            return true;
                        }
                        return false;
                    }
                    return true;
                }
                return false;
            }
            if (sendMode.MaxWeight > 0f)
            {
                if (weight < sendMode.MaxWeight)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null or empty UserGrade makes the mode open to everyone. Otherwise CheckPurview
        /// decides from that grade text and the user's grade ID as a string.
        /// </summary>
        private bool IsSendModeAllowed(DSStructon.clsMain.stSendMode sendMode)
        {
            if ((sendMode.UserGrade == null) || (sendMode.UserGrade == ""))
            {
                return true;
            }
            if (this.dej.CheckPurview(sendMode.UserGrade, this.mUserInf.intGradeID.ToString()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the same grade rule as IsSendModeAllowed, but to payment modes.
        /// </summary>
        private bool IsPayModeAllowed(DSStructon.clsMain.stPayMode payMode)
        {
            if ((payMode.UserGrade == null) || (payMode.UserGrade == ""))
            {
                return true;
            }
            if (this.dej.CheckPurview(payMode.UserGrade, this.mUserInf.intGradeID.ToString()))
            {
                return true;
            }
            return false;
        }

	    /// <summary>
	    /// Splits the pasted line on the full-width comma after the Replace, and does nothing with
	    /// fewer than four fields.
	    /// </summary>
	    protected void btTaobaoAdr_Click(object sender, EventArgs e)
	    {
		    string text = txtTaobaoAdr.Text.Trim();
		    text = text.Replace(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LAA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("DP8="));
		    string[] parts = text.Split(new char[]
		    {
			    '，'
		    });
		    if (parts.Length < 4)
		    {
			    return;
		    }
		    int i;
		    string areaText = parts[3].Trim();
		    string[] areaParts = areaText.Split(new char[]
		    {
			    ' '
		    });
		    this.txtAddress.Text = "";
		    // With five or more fields, the order is name, mobile, phone, area line and post code.
		    // The address is taken from the fourth space-separated area word onward, joined with
		    // no spaces.
		    if (parts.Length > 4)
		    {
			    this.txtPostCode.Text = parts[4];
			    this.txtTrueName.Text = parts[0];
			    this.txtHandset.Text = parts[1];
			    this.txtTel.Text = parts[2];
			    if (areaParts.Length == 4)
			    {
				    this.txtAddress.Text = areaParts[3].Trim();
			    }
			    else
			    {
				    i = 3;
				    while (i < areaParts.Length)
				    {
					    this.txtAddress.Text = this.txtAddress.Text + areaParts[i].Trim();
					    i = checked(i + 1);
				    }
			    }
		    }
		    else
		    {
			    // With exactly four fields, the post code is the fourth field, the area line is
			    // the third, and both phone boxes get the second field. areaParts is re-split from
			    // that third field.
			    this.txtPostCode.Text = parts[3];
			    this.txtTrueName.Text = parts[0];
			    this.txtHandset.Text = parts[1];
			    this.txtTel.Text = parts[1];
			    areaText = parts[2].Trim();
			    areaParts = areaText.Split(new char[]
			    {
				    ' '
			    });
			    i = 3;
			    while (i < areaParts.Length)
			    {
				    this.txtAddress.Text = this.txtAddress.Text + areaParts[i].Trim();
				    i = checked(i + 1);
			    }
		    }
		    // areaParts[0] always exists because Split returns at least one element. If no item
		    // text matches exactly, the first-level list is left with its selection cleared.
		    this.drlSendArea.ClearSelection();
		    i = 0;
		    while (i < this.drlSendArea.Items.Count)
		    {
			    if (this.drlSendArea.Items[i].Text == areaParts[0].Trim())
			    {
				    this.drlSendArea.Items[i].Selected = true;
				    break;
			    }
			    i = checked(i + 1);
		    }
		    // Indexing areaParts[1] or areaParts[2] throws when the area line has fewer words. The
		    // empty catch swallows that, and any failure inside the bind calls, so the send modes
		    // and the label below are still refreshed. Level-three matching runs only after
		    // BindSendArea3 has rebound that list.
		    try
		    {
			    this.BindSendArea2();
			    if (this.drlSendArea2.Visible)
			    {
				    this.drlSendArea2.ClearSelection();
				    i = 0;
				    while (i < this.drlSendArea2.Items.Count)
				    {
					    if (this.drlSendArea2.Items[i].Text == areaParts[1].Trim())
					    {
						    this.drlSendArea2.Items[i].Selected = true;
						    break;
					    }
					    i = checked(i + 1);
				    }
				    this.BindSendArea3();
				    this.drlSendArea3.ClearSelection();
				    i = 0;
				    while (i < this.drlSendArea3.Items.Count)
				    {
					    if (this.drlSendArea3.Items[i].Text == areaParts[2].Trim())
					    {
						    this.drlSendArea3.Items[i].Selected = true;
						    break;
					    }
					    i = checked(i + 1);
				    }
			    }
			    else
			    {
				    // When there is no second-level list, the second and third area words are put
				    // in front of the address text instead.
				    this.txtAddress.Text = areaParts[1].Trim() + areaParts[2].Trim() + this.txtAddress.Text;
			    }
		    }
		    catch
		    {
		    }
		    this.BindSendModeByArea();
		    this.UpdateSelectedAreaLabel();
	    }

	    /// <summary>
	    /// Runs only when the first setting equals the fzt value. The second setting is split on
	    /// commas into three limits: a fund floor and two order-statistic ceilings.
	    /// </summary>
	    private void CheckBalanceKeepRule()
        {
            DSStructon.clsMain.stInParamter param;
            param = new DSStructon.clsMain.stInParamter();
            float statistic;
            string keepSetting = System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBTAE8AcgBkAGUAcgBCAGEAbABhAGMAZQBLAGUAYQBwAA==")];
            if (keepSetting == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("VAByAHUAZQA="))
            {
                string keepRule = System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBTAE8AcgBkAGUAcgBCAGEAbABhAGMAZQBLAGUAYQBwAFIAdQBsAGUA")];
                // A missing second setting makes keepRule null so Split throws, and fewer than
                // three values makes the later indexing throw.
                string[] ruleValues = keepRule.Split(new char[] { ',' });
                // This refreshes mUserInf.flFund as a side effect before comparing it.
                mUserInf.flFund = this.dej.getFundFormUserFinance(mUserInf.intUserID);
                if (mUserInf.flFund <= System.Convert.ToSingle(ruleValues[0]))
                {
                    Response.Write(myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAGwAYQBuAGMAZQBUAGUAeAB0AEsAZQBhAHAAUgB1AGwAZQBFAHgAcABsAGEAaQBuADEA")));
                    // Response.End stops the request, so at most one message is written and the
                    // later checks are skipped.
                    Response.End();
                }
                param.strPar1 = mUserInf.intUserID.ToString();
                param.intType = 1;
                statistic = dej.getUserOrderStatistics(param);
                if (statistic >= System.Convert.ToSingle(ruleValues[1]))
                {
                    Response.Write(myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAGwAYQBuAGMAZQBUAGUAeAB0AEsAZQBhAHAAUgB1AGwAZQBFAHgAcABsAGEAaQBuADIA")));
                    Response.End();
                }
                // The same param is reused with only intType changed, so strPar1 still holds the
                // user ID.
                param.intType = 2;
                statistic = dej.getUserOrderStatistics(param);
                if (statistic >= System.Convert.ToSingle(ruleValues[2]))
                {
                    Response.Write(myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBhAGwAYQBuAGMAZQBUAGUAeAB0AEsAZQBhAHAAUgB1AGwAZQBFAHgAcABsAGEAaQBuADMA")));
                    Response.End();
                }
            }
        }
    }
}
