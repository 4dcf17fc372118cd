/*
 * Builds the printable HTML for one order by filling a configurable print template with order,
 * payer, recipient, shipment and product values, and localizes the header row of three grids.
 * BuildOrderPrintHtml takes the template from an order configuration cached in Application state
 * and replaces the order-level tokens. It then cuts out the item section between two markers and
 * repeats it once per order line. Brand names for each line come from GetBrandName, which shares
 * one Application cache entry with GetBrandFullName; whichever runs first loads every brand and
 * stores the array for later requests. Token and key strings pass through fzt before use.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using DSStructon;
using DSLoginAuthorize;
using static XGVAP29pn35nHcHdyF2.ALa2hyuA;


namespace BririRa.Admin {
	public partial class OrderFormManage : System.Web.UI.Page {

		#region   方法
		/// <summary>
		/// Returns the print HTML for the order whose ID is strOFID. It works in three stages:
		/// order-level token replacement on the whole template, then per-item expansion of the
		/// marked item block, then the final pass through GetOFToHTML. The stages depend on each
		/// other's order. Order tokens are replaced before the item block is cut out, so an order
		/// token written inside the item block is already filled when that block is copied for each
		/// line.
		/// </summary>
		private string BuildOrderPrintHtml(string strOFID) {
			string strPrintFormat;
			int intIndex,intEnd;
			string strTmpHtml="";
			string strResultHtml="";
			string strGoodsID="";
			string strGoodsClass;
			float flProductMoney;
			int x;
			float florder;
			// Filled once per order line inside the loop, from one of two lookups chosen by
			// mConfigInf.intDatSizeType.
			clsMain.stProductInf productInformation;
			// One parameter struct is reused for every lookup in this method, so each call sees
			// whatever intType and strPar1 the earlier steps left in it.
			clsMain.stInParamter stInput;

			stInput=new clsMain.stInParamter();

			clsMain.stOrderConfig OrderConfig;
			
			// The order configuration is loaded from myMain only when the Application entry is
			// empty, then kept there. Later requests reuse it, so a template change is not picked
			// up while that entry is still set.
			if(Application[fzt("TwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")]==null){
				stInput.intType=0;
				OrderConfig=myMain.getOrderConfigInf(stInput);
				Application[fzt("TwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")]=OrderConfig;
			}
			else	OrderConfig=(clsMain.stOrderConfig)Application[fzt("TwBGAEMAbwBuAGYAaQBnAEkAbgBmAA==")];

			stInput.intType=0;
			stInput.strPar1=strOFID;
			// The order is fetched with intType 0 and the requested ID in strPar1; every token
			// below reads from this single OFInf.
			clsMain.stOrderForm OFInf=myMain.getOrderForm(stInput);

			strPrintFormat=OrderConfig.OFPrintFormat;
			strPrintFormat=strPrintFormat.Replace(fzt("ewBXAGUAYgBOAGEAbQBlAH0A"),mConfigInf.strWebName);
			strPrintFormat=strPrintFormat.Replace(fzt("ewBXAGUAYgBVAHIAbAB9AA=="),mConfigInf.strWebURL);
			strPrintFormat=strPrintFormat.Replace(fzt("ewBOAHUAbQBiAGUAcgB9AA=="),OFInf.OFID);
			strPrintFormat=strPrintFormat.Replace(fzt("ewBPAEYAVABpAG0AZQB9AA=="),myMain.FormatDateTime(OFInf.OFTime,1));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBQAGEAeQBNAG8AZABlAH0A"),OFInf.OFPayMode) ;
			strPrintFormat=strPrintFormat.Replace(fzt("ewBTAGUAbgBkAE0AbwBkAGUAfQA="),OFInf.OFSendMode);
			// Payment state 1 picks one localized label for the pay-state token; any other value,
			// including 0, picks the other label.
			if(OFInf.OFSGathering==1)
				strPrintFormat=strPrintFormat.Replace(fzt("ewBQAGEAeQBTAHQAYQB0AGUAfQA="),myLanguagesDeal.GetMyString(fzt("TwByAGQAZQByAEYAbwByAG0AVABlAHgAdABVAHMAZQByAFAAYQBpAGQA")));
			else
				strPrintFormat=strPrintFormat.Replace(fzt("ewBQAGEAeQBTAHQAYQB0AGUAfQA="),myLanguagesDeal.GetMyString(fzt("TwByAGQAZQByAEYAbwByAG0AVABlAHgAdABVAHMAZQByAFUAbgBwAGEAaQBkAA==")));
			// Money values all use the same fzt-supplied numeric format string, so totals,
			// postage, tax, subtotal and voucher are rendered the same way.
			strPrintFormat=strPrintFormat.Replace(fzt("ewBNAG8AbgBlAHkAUwB1AG0AfQA="),OFInf.OFMoneySum.ToString(fzt("MAAuADAAMAA=")));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBQAG8AcwB0AGEAZwBlAH0A"),OFInf.OFSendMoney.ToString(fzt("MAAuADAAMAA=")));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBVAHMAZQByAEkARAB9AA=="),OFInf.UserID.ToString());
			strPrintFormat=strPrintFormat.Replace(fzt("ewBVAHMAZQByAE4AYQBtAGUAfQA="),HttpUtility.HtmlEncode(OFInf.PayUserName));

			// A second payer name is joined to the first with a separator only when it is neither
			// null nor empty; otherwise only the first name is used, so no trailing separator
			// appears.
			if(OFInf.PayUserTrueName2!=null&OFInf.PayUserTrueName2!="")
				strPrintFormat=strPrintFormat.Replace(fzt("ewBUAHIAdQBlAE4AYQBtAGUAfQA="),HttpUtility.HtmlEncode(OFInf.PayUserTrueName+fzt("IAA=")+OFInf.PayUserTrueName2));
			else
				strPrintFormat=strPrintFormat.Replace(fzt("ewBUAHIAdQBlAE4AYQBtAGUAfQA="),HttpUtility.HtmlEncode(OFInf.PayUserTrueName));

			// Contact, address and remark fields go through HtmlEncode, so characters such as
			// angle brackets in them show as text instead of being read as markup in the printed
			// page.
			strPrintFormat=strPrintFormat.Replace(fzt("ewBUAEUATAB9AA=="),HttpUtility.HtmlEncode(OFInf.PayTel)); 
			strPrintFormat=strPrintFormat.Replace(fzt("ewBIAGEAbgBkAHMAZQB0AH0A"),HttpUtility.HtmlEncode(OFInf.PayHandset));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBMAGUAYQB2AGUAdwBvAHIAZAB9AA=="),HttpUtility.HtmlEncode(OFInf.Remark));
			
			if(OFInf.InUserName2!=null&OFInf.InUserName2!="")
				strPrintFormat=strPrintFormat.Replace(fzt("ewBUAHIAdQBlAE4AYQBtAGUAMgB9AA=="),HttpUtility.HtmlEncode(OFInf.InUserName+fzt("IAA=")+OFInf.InUserName2));
			else
				strPrintFormat=strPrintFormat.Replace(fzt("ewBUAHIAdQBlAE4AYQBtAGUAMgB9AA=="),HttpUtility.HtmlEncode(OFInf.InUserName));

			strPrintFormat=strPrintFormat.Replace(fzt("ewBUAEUATAAyAH0A"),HttpUtility.HtmlEncode(OFInf.InTel));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBQAG8AcwB0AGMAbwBkAGUAfQA="),HttpUtility.HtmlEncode(OFInf.InPostCode));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBIAGEAbgBkAHMAZQB0ADIAfQA="),HttpUtility.HtmlEncode(OFInf.InHandset));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBBAGQAZAByAGUAcwBzAH0A"),HttpUtility.HtmlEncode(OFInf.InAddress));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBFAG0AYQBpAGwAMQB9AA=="),HttpUtility.HtmlEncode(OFInf.PayEmail));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBFAG0AYQBpAGwAfQA="),HttpUtility.HtmlEncode(OFInf.InEmail));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBBAGQAZAByAGUAcwBzADEAfQA="),HttpUtility.HtmlEncode(OFInf.PayAddress));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBQAG8AcwB0AGMAbwBkAGUAMQB9AA=="),HttpUtility.HtmlEncode(OFInf.PayPostCode));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBPAHQAaABlAHIAUgBlAG0AYQByAGsAMQB9AA=="),HttpUtility.HtmlEncode(OFInf.OtherRemark1));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBPAHQAaABlAHIAUgBlAG0AYQByAGsAfQA="),HttpUtility.HtmlEncode(OFInf.OtherRemark2));
			florder=OFInf.flOFTax;
			strPrintFormat=strPrintFormat.Replace(fzt("ewBUAGEAeAB9AA=="),florder.ToString(fzt("MAAuADAAMAA=")));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBTAHUAYgB0AG8AdABhAGwAfQA="),OFInf.OFGoodsMoney.ToString(fzt("MAAuADAAMAA=")));
			strPrintFormat=strPrintFormat.Replace(fzt("ewBDAG8AdQBwAG8AbgB9AA=="),OFInf.VoucherMoney.ToString(fzt("MAAuADAAMAA=")));
			
			//快递跟踪信息
			if(OFInf.OFSConsigment==1)
			{
				// intType is set to 2 here and is not reset afterwards, so the per-item product
				// lookups further down run with intType 2 in this case and with 0 otherwise.
				stInput.intType=2;
				stInput.strPar1=OFInf.OFID;
				clsMain.stOFConsignInf OFConInf=myMain.getOFConsignInf(stInput);
				if(OFConInf.OFID!=null)
				{
					clsMain.stExpressCorp RExpressCompany=new clsMain.stExpressCorp();
					// The carrier name and the inquiry URL for the shipment are resolved from the
					// consignment's ExpressCorpID.
					RExpressCompany=GetCorpInfByCorpID(OFConInf.ExpressCorpID);
					strPrintFormat=strPrintFormat.Replace(fzt("ewBFAHgAcAByAGUAcwBzAEMAbwByAHAAfQA="),RExpressCompany.CorpName);
					strPrintFormat=strPrintFormat.Replace(fzt("ewBFAHgAcAByAGUAcwBzAEkAbgBxAHUAaQByAGUAVQByAGwAfQA="),RExpressCompany.InquireUrl);
					strPrintFormat=strPrintFormat.Replace(fzt("ewBFAHgAcAByAGUAcwBzAE4AdQBtAH0A"),OFConInf.ExpressNum);
					strPrintFormat=strPrintFormat.Replace(fzt("ewBDAG8AbgBzAGkAZwBuAE4AdQBtAH0A"),OFConInf.ConsignNum);
					strPrintFormat=strPrintFormat.Replace(fzt("ewBDAG8AbgBzAGkAZwBuAE0AbwBuAGUAeQB9AA=="),OFConInf.ConsignMoney.ToString(fzt("MAAuADAAMAA=")));
					strPrintFormat=strPrintFormat.Replace(fzt("ewBDAG8AbgBzAGkAZwBuAFQAaQBtAGUAfQA="),myMain.FormatDateTime(OFConInf.ConsignTime,1));
					strPrintFormat=strPrintFormat.Replace(fzt("ewBSAGUAbQBhAHIAawB9AA=="),OFConInf.Remark);
				}
			}

			//分解商品信息模板
			intIndex=strPrintFormat.IndexOf(fzt("PAAhAC0ALQBJAHQAZQBtACAAUwB0AGEAcgB0AC0ALQA+AA=="));
			// Locates the start and end markers of the repeatable item block. Both indexes must be
			// above 0 for the block to be used. A marker that is missing (-1) or sits at position
			// 0 leaves strTmpHtml empty, so every line renders as an empty string and the splice
			// below is skipped.
			intEnd=strPrintFormat.IndexOf(fzt("PAAhAC0ALQBJAHQAZQBtACAARQBuAGQALQAtAD4A"));
			// The block content runs from 17 characters after the start index up to the end index.
			// For example, intIndex 100 and intEnd 300 take Substring(117, 183).
			if(intIndex>0&intEnd>0)	
				strTmpHtml=strPrintFormat.Substring(intIndex+17,intEnd-intIndex-17);		

			// A null ItemArr skips the loop entirely, and the item section is then replaced by
			// nothing at the splice below.
			if(OFInf.ItemArr!=null)
			for(x=0;x<OFInf.ItemArr.Length;x=x+1){
				// intBuyType 1 and 2 each map to a localized label; 0 and any other value give an
				// empty label.
				switch(OFInf.ItemArr[x].intBuyType){
					case 0:strGoodsClass="";break;
					case 1:strGoodsClass=	myLanguagesDeal.GetMyString(fzt("TwByAGQAZQByAEYAbwByAG0ARQB4AGMAaABhAG4AZwBlAFAAbwBpAG4AdAA="));break;
					case 2:strGoodsClass	=	myLanguagesDeal.GetMyString(fzt("TwByAGQAZQByAEYAbwByAG0AUAByAGUAZgBlAHIAZQBjAHQAaQBhAGwA"));break;
					default:strGoodsClass="";break;
				}
				// A non-empty speciality is appended to the label between two fzt-supplied wrapper
				// strings, and the label is then added to the item-name token.
				if(OFInf.ItemArr[x].strSpeciality!=""&OFInf.ItemArr[x].strSpeciality!=null)
					strGoodsClass=strGoodsClass+fzt("KAA=")+OFInf.ItemArr[x].strSpeciality+fzt("KQA=");
				// The line total is quantity times unit price in float. For example, 3 units at
				// 12.5 give 37.5, which the shared format then renders.
				flProductMoney=OFInf.ItemArr[x].intAmount*OFInf.ItemArr[x].flPrice;
				// Each line starts again from the untouched block copy in strTmpHtml, so token
				// replacements never carry over from one line to the next.
				strResultHtml=strTmpHtml.Replace(fzt("ewBJAHQAZQBtAE4AdQBtAGIAZQByAH0A"),OFInf.ItemArr[x].ProductNumber);
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAE4AYQBtAGUAfQA="),OFInf.ItemArr[x].ProductName+OFInf.ItemArr[x].ProductSpec+strGoodsClass);
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFAAcgBpAGMAZQB9AA=="),OFInf.ItemArr[x].flPrice.ToString(fzt("MAAuADAAMAA=")));
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAEEAbQBvAHUAbgB0AH0A"),OFInf.ItemArr[x].intAmount.ToString());
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFMAdQBtAH0A"),flProductMoney.ToString(fzt("MAAuADAAMAA=")));
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAE4AYQBtAGUAMgB9AA=="),OFInf.ItemArr[x].ProductName);
				// The row number is 1-based: the first item, x = 0, shows as 1.
				strResultHtml=strResultHtml.Replace(fzt("ewBOAHUAbQB9AA=="),(x+1).ToString());

				//查询该产品的信息
				stInput.strPar1=OFInf.ItemArr[x].ProductID.ToString();
				// When intDatSizeType is not 1, the product is looked up in arrProduct using the
				// ID string just placed in strPar1. When it is 1, the product is fetched directly
				// by its numeric ID.
				if(mConfigInf.intDatSizeType!=1)	
					productInformation=myMain.getProductInf(arrProduct,stInput);
				else
					productInformation=myMain.getProductInf(OFInf.ItemArr[x].ProductID);
				// Show types 1 and 2 give the first and second brand name separately; see
				// GetBrandName for how the cases map.
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAEIAcgBhAG4AZABOAGEAbQBlADEAfQA="),GetBrandName(productInformation.BrandID,1));
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAEIAcgBhAG4AZABOAGEAbQBlADIAfQA="),GetBrandName(productInformation.BrandID,2));
				
				// The spec token falls back to the product's CodeNumber when the product has no
				// spec.
				if(productInformation.ProductSpec!=""&productInformation.ProductSpec!=null)
					strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFMAcABlAGMAfQA="),productInformation.ProductSpec);
				else
					strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFMAcABlAGMAfQA="),productInformation.CodeNumber);

				// The second spec token prefers the line's own speciality and falls back to
				// CodeNumber when the speciality is empty or null.
				if(OFInf.ItemArr[x].strSpeciality==""||OFInf.ItemArr[x].strSpeciality==null)
					strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFMAcABlAGMAMgB9AA=="),productInformation.CodeNumber);
				else
					strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFMAcABlAGMAMgB9AA=="),OFInf.ItemArr[x].strSpeciality);
				
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADEAfQA="),productInformation.strAttribute01);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADIAfQA="),productInformation.strAttribute02);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADMAfQA="),productInformation.strAttribute03);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADQAfQA="),productInformation.strAttribute04);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADUAfQA="),productInformation.strAttribute05);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADYAfQA="),productInformation.strAttribute06);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADcAfQA="),productInformation.strAttribute07);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADgAfQA="),productInformation.strAttribute08);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAwADkAfQA="),productInformation.strAttribute09);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADAAfQA="),productInformation.strAttribute10);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADEAfQA="),productInformation.strAttribute11);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADIAfQA="),productInformation.strAttribute12);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADMAfQA="),productInformation.strAttribute13);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADQAfQA="),productInformation.strAttribute14);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBBAHQAdAByAGkAYgB1AHQAZQAxADUAfQA="),productInformation.strAttribute15);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAxAH0A"),productInformation.strImageAttribute01);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAyAH0A"),productInformation.strImageAttribute02);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAAzAH0A"),productInformation.strImageAttribute03);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA0AH0A"),productInformation.strImageAttribute04);
				strResultHtml=strResultHtml.Replace(fzt("ewBzAHQAcgBJAG0AYQBnAGUAQQB0AHQAcgBpAGIAdQB0AGUAMAA1AH0A"),productInformation.strImageAttribute05);

				strResultHtml=strResultHtml.Replace(fzt("ewBTAG0AYQBsAGwAUABpAGMAfQA="),productInformation.SmallPic);
				strResultHtml=strResultHtml.Replace(fzt("ewBMAGEAcgBnAGUAUABpAGMAfQA="),productInformation.BigPic);				

				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAE0AYQByAGsAZQB0AFAAcgBpAGMAZQB9AA=="),productInformation.flMarketPrice.ToString(fzt("MAAuADAAMAA=")));
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAE0AZQBtAGIAZQByAFAAcgBpAGMAZQB9AA=="),productInformation.flPrice.ToString(fzt("MAAuADAAMAA=")));
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAFYASQBQAFAAcgBpAGMAZQB9AA=="),productInformation.flVIPPrice.ToString(fzt("MAAuADAAMAA=")));
				strResultHtml=strResultHtml.Replace(fzt("ewBJAHQAZQBtAEMAbwBkAGUATgB1AG0AYgBlAHIAfQA="),productInformation.CodeNumber);
				// The finished rows are appended in ItemArr order into strGoodsID, which builds up
				// the whole item section.
				strGoodsID=strGoodsID+strResultHtml;
			}
			// The section is rebuilt as the text before the start marker, then the generated rows,
			// then the text from 15 characters past the end index onward. The marked block,
			// including its markers' positions, is replaced by the rows.
			if(intIndex>0&intEnd>0)
				strPrintFormat=strPrintFormat.Substring(0,intIndex)+strGoodsID+strPrintFormat.Substring(intEnd+15,strPrintFormat.Length-intEnd-15);
			
			// The filled template is passed to GetOFToHTML together with the order, and its result
			// is the method's return value.
			return GetOFToHTML(OFInf,strPrintFormat);

		}

		/// <summary>
		/// Returns a brand's display name for BrandID, chosen by ShowType. 1 gives the first name,
		/// 2 the second, 3 the first unless it is empty, and 4 the second unless it is empty. 0 and
		/// any other value join both names with a separator. An ID that matches no brand gives "".
		/// </summary>
		private string GetBrandName(int BrandID,int ShowType)
		{
			int intLoop;
			clsMain.stInParamter stInput;
			stInput=new clsMain.stInParamter();

			// Sets the myMain connection from an Application entry before the brand array may have
			// to be loaded from it.
			myMain.Connection=(	Application[fzt("ewBhAG8AagBpAGEAbgB9AA==")].ToString());
			// Same Application key as GetBrandFullName, so a brand array loaded by either method
			// serves both. The loaded array is also kept in the arrBrand field.
			if(Application[fzt("ewBhAG8AagBpAGEAfQA=")]!=null)
				arrBrand=(clsMain.stBrandInf[])Application[fzt("ewBhAG8AagBpAGEAfQA=")];
			else{
				//获取品牌信息
				stInput.intType	=	0;
				arrBrand		=	myMain.getAllBrandInf(stInput);
				Application[fzt("ewBhAG8AagBpAGEAfQA=")]=arrBrand;
			}
			// A linear scan in which the first brand with a matching ID wins.
			for(intLoop=0;intLoop<arrBrand.Length;intLoop++)
			{
				if(arrBrand[intLoop].BrandID==BrandID)
				{
					switch(ShowType)
					{
						case 0:
							return arrBrand[intLoop].BrandName+fzt("IAA=")+arrBrand[intLoop].BrandName2;
						case 1:
							return arrBrand[intLoop].BrandName;
						case 2:
							return arrBrand[intLoop].BrandName2;
						case 3:
							if(arrBrand[intLoop].BrandName!="")
								return arrBrand[intLoop].BrandName;
							else
								return arrBrand[intLoop].BrandName2;
						case 4:
							if(arrBrand[intLoop].BrandName2!="")
								return arrBrand[intLoop].BrandName2;
							else
								return arrBrand[intLoop].BrandName;
						default:
							return arrBrand[intLoop].BrandName+fzt("IAA=")+arrBrand[intLoop].BrandName2;
					}	
				}
			}
			return "";
		}

		/// <summary>
		/// Sets strBrand on each element with a positive BrandID by writing through the array
		/// index. It returns the same array it was given. Entries with a BrandID of 0 or below keep
		/// their current strBrand.
		/// </summary>
		private clsMain.stProductInf[] FillProductBrands(clsMain.stProductInf[] stSrc){
			for(int x=0;x<stSrc.Length;x=x+1){	
				if(stSrc[x].BrandID>0)
					stSrc[x].strBrand=GetBrandFullName(stSrc[x].BrandID);
			}
			return stSrc;
		}

		/// <summary>
		/// Returns both brand names joined by a separator for the first brand matching BrandID, or
		/// "" when none matches. It reads and fills the same Application cache as GetBrandName.
		/// </summary>
		private string GetBrandFullName(int BrandID)
		{
			int intLoop;
			clsMain.stInParamter stInput;
			clsMain.stBrandInf[] brandArr;
			stInput=new clsMain.stInParamter();

			if(Application[fzt("ewBhAG8AagBpAGEAfQA=")]!=null)
				brandArr=(clsMain.stBrandInf[])Application[fzt("ewBhAG8AagBpAGEAfQA=")];
			else
			{
				//获取品牌信息
				brandArr		=	myMain.getAllBrandInf(stInput);
				Application[fzt("ewBhAG8AagBpAGEAfQA=")]=brandArr;
			}
			for(intLoop=0;intLoop<brandArr.Length;intLoop++)
			{
				if(brandArr[intLoop].BrandID==BrandID)	
					return brandArr[intLoop].BrandName+fzt("IAA=")+brandArr[intLoop].BrandName2;
			}
			return "";
		}


		#endregion
		
		/// <summary>
		/// Sends the browser to another page named by an fzt-supplied address.
		/// </summary>
		protected void btAddNew_Click(object sender, System.Web.UI.ImageClickEventArgs e){
			this.Page.Response.Redirect(fzt("QQBkAGQATwByAGQAZQByAEYAbwByAG0ALgBhAHMAcAB4AA=="));
		}
		
		/// <summary>
		/// For the header row only, each cell's text is treated as a language key and replaced by
		/// its localized string. The loop runs once per grid column.
		/// </summary>
		private void dgShopping_ItemDataBound(object Sender, System.Web.UI.WebControls.DataGridItemEventArgs e){
			if(e.Item.ItemType==ListItemType.Header){
				for(int x=0;x<dgShopping.Columns.Count;x=x+1){
					e.Item.Cells[x].Text=myLanguagesDeal.GetMyString(e.Item.Cells[x].Text);
				}
			}
		}

		/// <summary>
		/// Applies the same header localization to dgShopping2; data rows are left as they are.
		/// </summary>
		protected void dgShopping2_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e){		
			if(e.Item.ItemType==ListItemType.Header){
				for(int x=0;x<dgShopping2.Columns.Count;x=x+1){
					e.Item.Cells[x].Text=myLanguagesDeal.GetMyString(e.Item.Cells[x].Text);			
				}
			}
		}

		/// <summary>
		/// Applies the same header localization to dgShopping3.
		/// </summary>
		protected void dgShopping3_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e){		
			if(e.Item.ItemType==ListItemType.Header){
				for(int x=0;x<dgShopping3.Columns.Count;x=x+1){
					e.Item.Cells[x].Text=myLanguagesDeal.GetMyString(e.Item.Cells[x].Text);			
				}
			}
		}
	}
}
