/*
 * A user control that resolves a picture ID from the query string to the product the picture
 * depends on, and shows that product's panel and detail link. Page_Load sets the data-access
 * connection, takes the site configuration from application state (loading and storing it on first
 * use) and, unless Config.intDatSizeType is 1, also caches the whole product list there.
 * ShowProductInf then looks up the picture, finds the product by the picture's DependID and builds
 * the link from a localized page-provider value. GetMessageString and the brand helpers draw on
 * lookup tables that are likewise loaded once and shared through application state.
 */
namespace BririRa.TP1
{
    using DSStructon;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class DependIDToProduct : System.Web.UI.UserControl
    {
        /// <summary>
        /// Data-access object; Page_Load sets its Connection before any lookup is made through it.
        /// </summary>
        private DSLibrary.clsMain myMain = new DSLibrary.clsMain();
        /// <summary>
        /// Site configuration shared through application state; intDatSizeType decides whether
        /// products are searched in the cached array or fetched one at a time.
        /// </summary>
        private clsMain.stConfigInf Config;
        protected clsMain.stProductInf mProductInf;
        private string mStrProductID;
        /// <summary>
        /// Whole product list shared through application state; it is only filled when
        /// Config.intDatSizeType is not 1.
        /// </summary>
        private clsMain.stProductInf[] mtAllProductInf;
        /// <summary>
        /// Detail link built by ShowProductInf; it is only set when the product has a non-empty
        /// BigPic.
        /// </summary>
        protected string strmDetailUrl;
        protected Panel PanProductInf;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The connection string is read from application state, so that entry must already
            // exist when the control loads, or ToString throws on null.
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
            // With intDatSizeType other than 1, the full list is fetched once with query type 14
            // and intNum1 of -1, and every later request reuses the array from application state.
            if (this.Config.intDatSizeType != 1)
            {
                if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")] == null)
                {
                    clsMain.stInParamter mstIn = new clsMain.stInParamter();
                    mstIn.intType = 14;
                    mstIn.strPar1 = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA==");
                    mstIn.intNum1 = -1;
                    this.mtAllProductInf = this.myMain.getAllProductInf(mstIn);
                    this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")] = this.mtAllProductInf;
                }
                else
                {
                    this.mtAllProductInf = (clsMain.stProductInf[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUAByAG8AZAB1AGMAdABJAG4AZgA=")];
                }
            }
            // This ID names a picture, not a product: ShowProductInf turns it into a picture
            // record first and only then into a product.
            this.mStrProductID = this.Page.Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABpAGMASQBEAA==")];
            this.ShowProductInf();
        }

        private void ShowProductInf()
        {
            clsMain.stPicInf spi = new clsMain.stPicInf();
            clsMain.stInParamter mstIn = new clsMain.stInParamter();
            mstIn.intType = 0;
            mstIn.strPar1 = this.mStrProductID;
            spi = this.myMain.getPicInf(mstIn);
            string pageProvider = this.GetMessageString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            // Only a picture with a non-empty URL leads to a product lookup; its DependID becomes
            // the key, searched in the cached array or fetched directly, depending on
            // intDatSizeType.
            if (spi.PicUrl != "")
            {
                mstIn.strPar1 = spi.DependID.ToString();
                if (this.Config.intDatSizeType != 1)
                {
                    this.mProductInf = this.myMain.getProductInf(this.mtAllProductInf, mstIn);
                }
                else
                {
                    this.mProductInf = this.myMain.getProductInf(spi.DependID);
                }
            }
            // When no picture was found, mProductInf keeps its default value, so its BigPic is
            // null and the panel is hidden.
            if ((this.mProductInf.BigPic == null) || (this.mProductInf.BigPic == ""))
            {
                this.PanProductInf.Visible = false;
            }
            else
            {
                this.PanProductInf.Visible = true;
                // The page-provider value picks the link form: one value builds the link from the
                // rewritten product name plus the product ID, and any other value is used directly
                // as the link prefix.
                if (pageProvider == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQAxAA=="))
                {
                    string productRUrl = this.myMain.ReUrlReplace(this.mProductInf.ProductName);
                    this.strmDetailUrl = productRUrl + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LQBWAGkAZQB3AEQAZQB0AGEAaQBsAHMA") + this.mProductInf.ProductID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBhAHMAcAB4AA==");
                }
                else
                {
                    this.strmDetailUrl = pageProvider + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + this.mProductInf.ProductID.ToString() + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBhAHMAcAB4AA==");
                }
            }
        }

        /// <summary>
        /// Returns the text for Key from a message table that is loaded once into application state
        /// from a file whose path is built from the application's physical path and Config.CharSet;
        /// Config must already be loaded when the table is first built.
        /// </summary>
        protected string GetMessageString(string Key)
        {
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)
            {
                string InFilename = base.Request.PhysicalApplicationPath;
                // The suffix is appended only when the path does not already end with it, so it is
                // never doubled.
                if (!InFilename.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
                {
                    InFilename = InFilename + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
                }
                InFilename = (InFilename + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + this.Config.CharSet) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XABSAGUAcwBvAHUAcgBjAGUAcwAuAHgAbQBsAA==");
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = this.myMain.getAllMessageString(InFilename);
            }
            return this.myMain.getMessageKey((clsMain.stMessageString[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")], Key);
        }

        /// <summary>
        /// Fills strBrand in place for each product with a positive BrandID and returns the same
        /// array; products with a BrandID of zero or below keep their strBrand.
        /// </summary>
        private clsMain.stProductInf[] DR_pInf(clsMain.stProductInf[] spInf)
        {
            for (int i = 0; i < spInf.Length; i++)
            {
                if (spInf[i].BrandID > 0)
                {
                    spInf[i].strBrand = this.DR_GetBrandName(spInf[i].BrandID);
                }
            }
            return spInf;
        }

        /// <summary>
        /// Searches the brand list (cached in application state and loaded once with default
        /// parameters) and returns the first matching brand's two names joined by a short
        /// separator, or an empty string when no brand has that ID.
        /// </summary>
        private string DR_GetBrandName(int brandID)
        {
            clsMain.stBrandInf[] @is;
            if (this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] != null)
            {
                @is = (clsMain.stBrandInf[]) this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];
            }
            else
            {
                clsMain.stInParamter mstIn = new clsMain.stInParamter();
                @is = this.myMain.getAllBrandInf(mstIn);
                this.Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = @is;
            }
            for (int i = 0; i < @is.Length; i++)
            {
                if (@is[i].BrandID == brandID)
                {
                    return (@is[i].BrandName + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IAA=")) + @is[i].BrandName2;
                }
            }
            return "";
        }

        protected override void OnInit(System.EventArgs e)
        {
            // InitializeComponent runs before the base OnInit, so any setup it does is in place
            // before the base initialization raises Init.
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
