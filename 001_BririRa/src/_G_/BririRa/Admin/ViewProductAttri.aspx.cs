/*
 * Shows a logged-in admin one grid row per attribute variant of a product. Page_Load loads site
 * config and the category array from Application state, filling the cache on a miss. It restores
 * an admin session from a cookie when it can and otherwise redirects. It then validates the
 * product ID query value and calls getProductAttri. That method builds a 19-column DataTable by
 * position: one row per combination of the product's multi-value attributes, one row per item of
 * each enabled intensify attribute, or a single fallback row when neither yields any.
 * combinCNAttri and getDivisor produce the combinations, getBrandName and ConvertNumberByPrice
 * fill brand and price columns, and header text is translated when the grid binds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DSLibrary;
using DSStructon;


namespace BririRa.Admin
{
    public class ViewProductAttri : System.Web.UI.Page
    {
        protected LanguagesDeal myLanguagesDeal = null;
        /// <summary>
        /// Site configuration, taken from Application state or loaded through myModules on a cache
        /// miss; Page_Load reads SessionTimeOut from it to decide whether a cookie login is
        /// attempted.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DataGrid dgList;

        /// <summary>
        /// Data-access object created with each page instance, so its Connection is set at the
        /// start of every Page_Load before any query runs.
        /// </summary>
        DSLibrary.clsMain myModules = new DSLibrary.clsMain();
        /// <summary>
        /// Category array shared through Application state; getProductAttri searches it for the
        /// product's class, so Page_Load must fill it before calling getProductAttri.
        /// </summary>
        private DSStructon.clsMain.stClassInf[] myClassArr;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();

            myModules.Connection = Application[Encrypt.stc64(constConfig.strConfigInf)].ToString();

            if (Application[Encrypt.stc64(constConfig.strConfigInf)] == null)//if have not config in application
            {
                mConfigInf = myModules.getConfigInf();
                Application[Encrypt.stc64(constConfig.strConfigInf)] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[Encrypt.stc64(constConfig.strConfigInf)];
            }
            // Cookie login runs only when the session timeout is positive, no admin object is in
            // the session yet and the admin cookie exists; the stored name and password must pass
            // CheckAdmin before the admin record is placed in the session.
            if (mConfigInf.SessionTimeOut > 0 && Session[Encrypt.stc64("QQXhNY8BjYPqACjXyoQjHA==")] == null && System.Web.HttpContext.Current.Request.Cookies[Encrypt.stc64(constConfig.stradminconfigstrInitpassWord)] != null)
            {
                string strAdminName = System.Web.HttpContext.Current.Request.Cookies[Encrypt.stc64(constConfig.stradminconfigstrInitpassWord)][Encrypt.stc64("QQBOAGEAbQBlAA==")];
                string strAdminPass = System.Web.HttpContext.Current.Request.Cookies[Encrypt.stc64(constConfig.stradminconfigstrInitpassWord)][Encrypt.stc64("QQBQAGEAcwBzAA==")];
                if (myModules.CheckAdmin(strAdminName, strAdminPass))
                {
                    // GetAdminInf receives type 0 and the cookie name as its lookup input.
                    myInParamter.intType = 0;
                    myInParamter.strPar1 = strAdminName;
                    DSStructon.clsMain.stAdminInf mAdmin = myModules.GetAdminInf(myInParamter);
                    Session[Encrypt.stc64("QQXhNY8BjYPqACjXyoQjHA==")] = mAdmin;
                }
            }

            // Without an admin object in the session, from an earlier login or the cookie step
            // above, the request is redirected; Response.Redirect with one argument ends the
            // response, so the code below does not run.
            if (Session[Encrypt.stc64("QQXhNY8BjYPqACjXyoQjHA==")] == null)
            {
                Response.Redirect(Encrypt.stc64("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
            }

            DSStructon.clsMain.stAdminInf AdminInf = new DSStructon.clsMain.stAdminInf();
            AdminInf = (DSStructon.clsMain.stAdminInf)Session[Encrypt.stc64("QQXhNY8BjYPqACjXyoQjHA==")];

            // The product ID must be present, non-empty and parse as Int32. Each failed check
            // calls showError, which ends the response, so later checks only see input that passed
            // the earlier ones; for example "12a" passes the first two checks and fails
            // Convert.ToInt32, reaching the catch.
            System.Int32 intProductID = 0;
            if (Request.QueryString[Encrypt.stc64("UAByAG8AZAB1AGMAdABJAEQA")] == null)
            {
                showError();
            }
            if (System.Convert.ToString(Request.QueryString[Encrypt.stc64("UAByAG8AZAB1AGMAdABJAEQA")]) == "")
            {
                showError();
            }
            try
            {
                intProductID = System.Convert.ToInt32(Request.QueryString[Encrypt.stc64("UAByAG8AZAB1AGMAdABJAEQA")]);
            }
            catch
            {
                showError();
            }

            // The category list is fetched once with intType 6 and cached in Application state;
            // after that every page instance reuses the same array.
            if (Application[Encrypt.stc64(constConfig.strClassInf)] == null)
            {
                myInParamter.intType = 6;
                myClassArr = myModules.getAllClassInf(myInParamter);
                Application[Encrypt.stc64(constConfig.strClassInf)] = myClassArr;
            }
            else
            {
                myClassArr = (DSStructon.clsMain.stClassInf[])Application[Encrypt.stc64(constConfig.strClassInf)];
            }

            getProductAttri(intProductID);
        }

        /// <summary>
        /// Rows are filled by column position, so each dr[n] index must match the order of the
        /// Columns.Add calls below; moving a column shifts every row writer. intNNum counts the
        /// rows added and is stored in column 14 as a running sequence number shared across all row
        /// paths.
        /// </summary>
        private void getProductAttri(int intProductID)
        {
            DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
            int i;
            int intNNum = 0;
            // The product and its category record together decide which attributes apply: an
            // attribute contributes rows only when both the product value and the category's
            // matching definition are non-empty or non-zero.
            DSStructon.clsMain.stProductInf mProductInf = myModules.getProductInf(intProductID);

            myInParamter.intType = 0;
            myInParamter.strPar1 = mProductInf.ClassID.ToString();
            DSStructon.clsMain.stClassInf mClassInf = myModules.getClassInf(myClassArr, myInParamter);

            // Nineteen columns, indices 0 to 18. A column that a row path does not set stays
            // DBNull, such as indices 9 to 11 on combination rows and index 12 on every row.
            DataTable dt = new DataTable();
            dt.Columns.Add(Encrypt.stc64("UAByAG8AZAB1AGMAdABJAEQA"), typeof(System.Int32));
            dt.Columns.Add(Encrypt.stc64("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA="), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("UAByAG8AZAB1AGMAdABOAGEAbQBlAA=="), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("QQBtAG8AdQBuAHQA"), typeof(System.Int32));
            dt.Columns.Add(Encrypt.stc64(constConfig.strmarketPrice), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64(constConfig.strBonusprice), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("TQBpAG4ATwByAGQAZQByAEEAbQBvAHUAdAA="), typeof(System.Int32));
            dt.Columns.Add(Encrypt.stc64("QQB0AHQAcgBpAGIAdQB0AGUA"), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("QQB0AHQAcgBpAGIAdQB0AGUASQBEAA=="), typeof(System.Int32));
            dt.Columns.Add(Encrypt.stc64("QQB0AHQAcgBpAGIAdQB0AGUATgB1AG0A"), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("QQB0AHQAcgBpAGIAdQB0AGUAUwB0AG8AYwBrAA=="), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64(constConfig.strpriceDiff), typeof(float));
            dt.Columns.Add(Encrypt.stc64("TQB5AFAAcgBpAGMAZQA="), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64(constConfig.strVIPPrice), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("TgB1AG0A"), typeof(System.Int32));
            dt.Columns.Add(Encrypt.stc64("QwBvAGQAZQBOAHUAbQBiAGUAcgA="), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("QwBvAGQAZQBOAHUAbQBiAGUAcgAyAA=="), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64(constConfig.strBrandName), typeof(System.String));
            dt.Columns.Add(Encrypt.stc64("QgByAGEAbgBkAE4AYQBtAGUA"), typeof(System.String));

            try
            {
                DataRow dr;
                // Each enabled multi-value attribute is split on ';' into its options and added in
                // the order 01, 02, 03; that order decides which attribute varies slowest in the
                // combinations.
                List<string[]> mCNAttriList = new List<string[]>();
                if (mProductInf.strMultiAttribute01 != "" && mClassInf.strMultiAttribute01 != "")
                {
                    string[] strProductNameArr = mProductInf.strMultiAttribute01.Split(new char[] { ';' });
                    mCNAttriList.Add(strProductNameArr);
                }

                if (mProductInf.strMultiAttribute02 != "" && mClassInf.strMultiAttribute02 != "")
                {
                    string[] strProductNameArr = mProductInf.strMultiAttribute02.Split(new char[] { ';' });
                    mCNAttriList.Add(strProductNameArr);
                }

                if (mProductInf.strMultiAttribute03 != "" && mClassInf.strMultiAttribute03 != "")
                {
                    string[] strProductNameArr = mProductInf.strMultiAttribute03.Split(new char[] { ';' });
                    mCNAttriList.Add(strProductNameArr);
                }


                // Null when no multi-value attribute is enabled, which skips the combination rows
                // entirely.
                string[] strCNArr = combinCNAttri(mCNAttriList);//所有组合属性;

                if (strCNArr != null)
                {
                    for (i = 0; i < strCNArr.Length; i++)
                    {
                        // Combinations containing the text returned by this stc64 call are left
                        // out and do not use up a sequence number.
                        if (strCNArr[i].IndexOf(Encrypt.stc64("94sJkOli")) < 0)
                        {
                            dr = dt.NewRow();
                            dr[0] = mProductInf.ProductID;
                            dr[1] = mProductInf.ProductNumber;
                            dr[2] = mProductInf.ProductName;
                            dr[3] = mProductInf.intAmount;
                            dr[4] = ConvertNumberByPrice(mProductInf.flMarketPrice);
                            dr[5] = ConvertNumberByPrice(mProductInf.flPrice);
                            // A minimum order amount of zero or less is shown as 1; every row path
                            // repeats the same rule.
                            if (mProductInf.intMinOrderAmout > 0)
                            {
                                dr[6] = mProductInf.intMinOrderAmout;
                            }
                            else
                            {
                                dr[6] = 1;
                            }
                            dr[7] = strCNArr[i];
                            // Combination rows carry attribute ID 0 and the product's base prices,
                            // with no price difference added.
                            dr[8] = 0;
                            dr[13] = ConvertNumberByPrice(mProductInf.flVIPPrice);
                            dr[14] = intNNum;
                            dr[15] = mProductInf.CodeNumber;
                            dr[16] = mProductInf.CodeNumber;
                            dr[17] = mProductInf.SmallPic;
                            dr[18] = getBrandName(mProductInf.BrandID);
                            intNNum++;
                            dt.Rows.Add(dr);
                        }
                    }
                }

                // Items for the first intensify slot are fetched by product ID and stored on the
                // local product copy. Each item gives one row whose price and VIP price are the
                // base price plus the item's PriceDiff before formatting, e.g. a base of 10 with
                // PriceDiff 2.5 gives 12.5. The code number comes from the item rather than the
                // product.
                if (mProductInf.IntensifyAttribute01 != 0 && mClassInf.strIntensifyAttribute01 != "")
                {
                    myInParamter.intType = 0;
                    myInParamter.strPar1 = mProductInf.ProductID.ToString();
                    myInParamter.strPar2 = Encrypt.stc64("MQA=");
                    mProductInf.IntensifyAttribute01Arr = myModules.getIntensifyAttributeItemInf(myInParamter);

                    for (i = 0; i < mProductInf.IntensifyAttribute01Arr.Length; i++)
                    {
                        dr = dt.NewRow();
                        dr[0] = mProductInf.ProductID;
                        dr[1] = mProductInf.ProductNumber;
                        dr[2] = mProductInf.ProductName;
                        dr[3] = mProductInf.intAmount;
                        dr[4] = ConvertNumberByPrice(mProductInf.flMarketPrice);
                        dr[5] = ConvertNumberByPrice(mProductInf.flPrice + mProductInf.IntensifyAttribute01Arr[i].PriceDiff);
                        if (mProductInf.intMinOrderAmout > 0)
                        {
                            dr[6] = mProductInf.intMinOrderAmout;
                        }
                        else
                        {
                            dr[6] = 1;
                        }
                        dr[7] = mProductInf.IntensifyAttribute01Arr[i].AttributeName;
                        dr[8] = mProductInf.IntensifyAttribute01Arr[i].AttributeID;
                        dr[9] = mProductInf.IntensifyAttribute01Arr[i].AttributeNum;
                        dr[10] = mProductInf.IntensifyAttribute01Arr[i].AttributeStock;
                        dr[11] = mProductInf.IntensifyAttribute01Arr[i].PriceDiff;
                        dr[13] = ConvertNumberByPrice(mProductInf.flVIPPrice + mProductInf.IntensifyAttribute01Arr[i].PriceDiff);
                        dr[14] = intNNum;
                        dr[15] = mProductInf.IntensifyAttribute01Arr[i].CodeNumber;
                        dr[16] = mProductInf.CodeNumber;
                        dr[17] = mProductInf.SmallPic;
                        dr[18] = getBrandName(mProductInf.BrandID);
                        intNNum++;
                        dt.Rows.Add(dr);
                    }
                }

                // Same row layout as the first slot, for the second intensify attribute; rows
                // continue the intNNum numbering after any earlier rows.
                if (mProductInf.IntensifyAttribute02 != 0 && mClassInf.strIntensifyAttribute02 != "")
                {
                    myInParamter.intType = 0;
                    myInParamter.strPar1 = mProductInf.ProductID.ToString();
                    myInParamter.strPar2 = Encrypt.stc64("MgA=");
                    mProductInf.IntensifyAttribute02Arr = myModules.getIntensifyAttributeItemInf(myInParamter);
                    for (i = 0; i < mProductInf.IntensifyAttribute02Arr.Length; i++)
                    {
                        dr = dt.NewRow();
                        dr[0] = mProductInf.ProductID;
                        dr[1] = mProductInf.ProductNumber;
                        dr[2] = mProductInf.ProductName;
                        dr[3] = mProductInf.intAmount;
                        dr[4] = ConvertNumberByPrice(mProductInf.flMarketPrice);
                        dr[5] = ConvertNumberByPrice(mProductInf.flPrice + mProductInf.IntensifyAttribute02Arr[i].PriceDiff);
                        if (mProductInf.intMinOrderAmout > 0)
                        {
                            dr[6] = mProductInf.intMinOrderAmout;
                        }
                        else
                        {
                            dr[6] = 1;
                        }
                        dr[7] = mProductInf.IntensifyAttribute02Arr[i].AttributeName;
                        dr[8] = mProductInf.IntensifyAttribute02Arr[i].AttributeID;
                        dr[9] = mProductInf.IntensifyAttribute02Arr[i].AttributeNum;
                        dr[10] = mProductInf.IntensifyAttribute02Arr[i].AttributeStock;
                        dr[11] = mProductInf.IntensifyAttribute02Arr[i].PriceDiff;
                        dr[13] = ConvertNumberByPrice(mProductInf.flVIPPrice + mProductInf.IntensifyAttribute02Arr[i].PriceDiff);
                        dr[14] = intNNum;
                        dr[15] = mProductInf.IntensifyAttribute02Arr[i].CodeNumber;
                        dr[16] = mProductInf.CodeNumber;
                        dr[17] = mProductInf.SmallPic;
                        dr[18] = getBrandName(mProductInf.BrandID);
                        intNNum++;
                        dt.Rows.Add(dr);
                    }
                }

                // Third intensify slot, built the same way; its rows follow those of the first two
                // slots in the grid.
                if (mProductInf.IntensifyAttribute03 != 0 && mClassInf.strIntensifyAttribute03 != "")
                {
                    myInParamter.intType = 0;
                    myInParamter.strPar1 = mProductInf.ProductID.ToString();
                    myInParamter.strPar2 = Encrypt.stc64("MwA=");
                    mProductInf.IntensifyAttribute03Arr = myModules.getIntensifyAttributeItemInf(myInParamter);
                    for (i = 0; i < mProductInf.IntensifyAttribute03Arr.Length; i++)
                    {
                        dr = dt.NewRow();
                        dr[0] = mProductInf.ProductID;
                        dr[1] = mProductInf.ProductNumber;
                        dr[2] = mProductInf.ProductName;
                        dr[3] = mProductInf.intAmount;
                        dr[4] = ConvertNumberByPrice(mProductInf.flMarketPrice);
                        dr[5] = ConvertNumberByPrice(mProductInf.flPrice + mProductInf.IntensifyAttribute03Arr[i].PriceDiff);
                        if (mProductInf.intMinOrderAmout > 0)
                        {
                            dr[6] = mProductInf.intMinOrderAmout;
                        }
                        else
                        {
                            dr[6] = 1;
                        }
                        dr[7] = mProductInf.IntensifyAttribute03Arr[i].AttributeName;
                        dr[8] = mProductInf.IntensifyAttribute03Arr[i].AttributeID;
                        dr[9] = mProductInf.IntensifyAttribute03Arr[i].AttributeNum;
                        dr[10] = mProductInf.IntensifyAttribute03Arr[i].AttributeStock;
                        dr[11] = mProductInf.IntensifyAttribute03Arr[i].PriceDiff;
                        dr[13] = ConvertNumberByPrice(mProductInf.flVIPPrice + mProductInf.IntensifyAttribute03Arr[i].PriceDiff);
                        dr[14] = intNNum;
                        dr[15] = mProductInf.IntensifyAttribute03Arr[i].CodeNumber;
                        dr[16] = mProductInf.CodeNumber;
                        dr[17] = mProductInf.SmallPic;
                        dr[18] = getBrandName(mProductInf.BrandID);
                        intNNum++;
                        dt.Rows.Add(dr);
                    }
                }

                // When no combination or intensify row was added, one row stands for the product
                // itself. Its attribute column shows the product code number and column 15 the
                // product number, unlike the other paths.
                if (intNNum == 0)
                {
                    dr = dt.NewRow();
                    dr[0] = mProductInf.ProductID;
                    dr[1] = mProductInf.ProductNumber;
                    dr[2] = mProductInf.ProductName;
                    dr[3] = mProductInf.intAmount;
                    dr[4] = ConvertNumberByPrice(mProductInf.flMarketPrice);
                    dr[5] = ConvertNumberByPrice(mProductInf.flPrice);
                    if (mProductInf.intMinOrderAmout > 0)
                    {
                        dr[6] = mProductInf.intMinOrderAmout;
                    }
                    else
                    {
                        dr[6] = 1;
                    }
                    dr[7] = mProductInf.CodeNumber;
                    dr[8] = 0;
                    dr[13] = ConvertNumberByPrice(mProductInf.flVIPPrice);
                    dr[14] = intNNum;
                    dr[15] = mProductInf.ProductNumber;
                    dr[16] = mProductInf.CodeNumber;
                    dr[17] = mProductInf.SmallPic;
                    dr[18] = getBrandName(mProductInf.BrandID);
                    intNNum++;
                    dt.Rows.Add(dr);
                }

                // The grid is bound only if every row was built; an exception anywhere in the try
                // block is swallowed and leaves the grid unbound.
                dgList.DataSource = dt;
                dgList.DataBind();
            }
            catch
            { }
        }

        /// <summary>
        /// Writes an error message and ends the response with Response.End, which stops the rest of
        /// Page_Load from running.
        /// </summary>
        private void showError()
        {
            Response.Write(Encrypt.stc64(constConfig.str) + myLanguagesDeal.GetMyString(Encrypt.stc64("VABlAHgAdABQAGEAcgBhAG0AZQB0AGUAcgBFAHIAcgBvAHIA")) + Encrypt.stc64("PAAvAHAAPgA="));
            Response.End();
        }

        /// <summary>
        /// Returns the Cartesian product of the option lists, one string per combination with
        /// options joined by the separator returned by stc64, or null for an empty list. The count
        /// is the product of the list lengths, so lists of 2 and 3 options give 6 strings.
        /// </summary>
        private string[] combinCNAttri(List<string[]> CNAttriList)
        {
            if (CNAttriList.Count == 0)
            {
                return null;
            }
            int icombinCount = 1;//计算
            for (int i = 0; i < CNAttriList.Count; i++)
            {
                icombinCount = icombinCount * CNAttriList[i].Length;
            }
            // Entries start as null; concatenating null with a string yields the string, so the
            // first append needs no initial value.
            string[] combinCN = new string[icombinCount];
            for (int i = 0; i < icombinCount; i++)
            {
                for (int j = 0; j < CNAttriList.Count; j++)
                {
                    // The option index for list j is i times the product of the lengths up to j,
                    // divided by the total and wrapped by list j's length. For lengths 2 and 3,
                    // list 0 gets indices 0,0,0,1,1,1 and list 1 gets 0,1,2,0,1,2, so the first
                    // list varies slowest and the last fastest.
                    combinCN[i] = combinCN[i] + CNAttriList[j][(i * getDivisor(CNAttriList, j)) / icombinCount % CNAttriList[j].Length] + Encrypt.stc64("OwA=");
                }
                // Trim removes ';' characters from both ends of the joined string.
                combinCN[i] = combinCN[i].Trim(new char[] { ';' });
            }
            return combinCN;
        }

        /// <summary>
        /// Multiplies the lengths of lists 0 through iLocation inclusive. For lengths 2, 3 and 4
        /// with iLocation 1 it returns 6, and for the last position it returns the total
        /// combination count.
        /// </summary>
        private int getDivisor(List<string[]> CNAttriList, int iLocation)
        {
            int i = 1;
            for (int j = 0; j < CNAttriList.Count; j++)
            {
                if (j > iLocation)
                {
                    break;
                }
                i = i * CNAttriList[j].Length;
            }
            return i;
        }

        /// <summary>
        /// Header cells hold resource keys, and each one is replaced by its translated text; cells
        /// in other row types are left unchanged.
        /// </summary>
        protected void dgList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            int i;
            if (e.Item.ItemType == ListItemType.Header)
                for (i = 0; i < dgList.Columns.Count; i++)
                {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
        }

        /// <summary>
        /// Every price column is a string produced with the same stc64 format, so the display
        /// format is set in one place.
        /// </summary>
        private string ConvertNumberByPrice(float flPrice)
        {
            return flPrice.ToString(Encrypt.stc64("MAAuADAAMAA="));
        }

        /// <summary>
        /// Looks up a brand name by ID in the cached brand array, loading and caching all brands
        /// from myModules on the first call. An unknown ID returns an empty string. getProductAttri
        /// calls this once per row, so the linear scan repeats for every row.
        /// </summary>
        private String getBrandName(int intBrandID)
        {

            if (Application[Encrypt.stc64(constConfig.strrBrandInf)] != null)
            {
                DSStructon.clsMain.stBrandInf[] brandInfArr = (DSStructon.clsMain.stBrandInf[])Application[Encrypt.stc64(constConfig.strrBrandInf)];

                for (int i = 0; i < brandInfArr.Length; i++)
                {
                    if (brandInfArr[i].BrandID == intBrandID)
                    {
                        return brandInfArr[i].BrandName;
                    }
                }
            }
            else
            {
                DSStructon.clsMain.stBrandInf[] mBrandInfArr = myModules.getAllBrandInf(new DSStructon.clsMain.stInParamter());
                Application[Encrypt.stc64(constConfig.strrBrandInf)] = mBrandInfArr;
                for (int i = 0; i < mBrandInfArr.Length; i++)
                {
                    if (mBrandInfArr[i].BrandID == intBrandID)
                    {
                        return mBrandInfArr[i].BrandName;
                    }
                }
            }

            return "";
        }
    }
}
