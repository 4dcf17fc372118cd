/*
 * Lets a logged-in member fetch the trades sold on Taobao within a date range, review their order
 * lines, and import them as local orders. Page_Load loads the site configuration and the member,
 * stops members whose IsTaobaoUp is 0, and sends the browser to authorization while no Taobao
 * session key is stored. btFind_Click asks the TOP API for the trades, shows one grid row per
 * order line, and keeps the trade list in Session. btSure_Click flattens that list into a
 * 17-column table. ShowMessage groups the table's rows by trade, resolves products, prices and
 * regions, and calls SaveForTaoBao once per trade. Grade, area, pay-mode and send-mode lists are
 * kept in Application state after their first load and are shared by all requests.
 */
using System;
using System.Data;
using System.Web.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Top.Api.Request;

namespace BririRa.TP1
{
    public class UserTaobaoOFImport : System.Web.UI.UserControl
    {
        /// <summary>
        /// Filled on every Page_Load from Application state or the backend. ShowMessage reads
        /// intDatSizeType from it, SaveForTaoBao reads the point and verify settings, and
        /// MoneyToString falls back to its CurrencyInf.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;//记录网站所有配置的变量
        /// <summary>
        /// Passed as the product source to getProductInf2 when intDatSizeType is not 1.
        /// </summary>
        private DSStructon.clsMain.stProductInf[] mIntAllProductInfArr = null;
        private DSStructon.clsMain.stTaobaoConfig mTaobaoConfigInf;
        /// <summary>
        /// Taken from Session in Page_Load. It supplies the grade, VIP flag, discount, default send
        /// and pay mode IDs and user ID for pricing and saving, and SaveForTaoBao changes its fund
        /// and point fields.
        /// </summary>
        protected DSStructon.clsMain.stUserInf mUserInf;//记录用户基本信息结构体
        private DSStructon.clsMain.stProductInf[] ShoppingInfArr = null;
        /// <summary>
        /// Turns header captions and result-message keys into display text through GetMyString.
        /// </summary>
        protected LanguagesManage myLanguagesDeal;

        protected System.Web.UI.WebControls.Panel Pan1;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected System.Web.UI.WebControls.Button btFind;
        protected System.Web.UI.WebControls.Label lbMsg;
        /// <summary>
        /// Holds the fetched order lines; btFind_Click shows it and btSure_Click hides it again.
        /// </summary>
        protected System.Web.UI.WebControls.Panel Pan2;
        /// <summary>
        /// Filled by btFind_Click with six columns per order line: trade id, receiver, title,
        /// price, quantity and outer item id.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid dgTaoBaoList;
        protected System.Web.UI.WebControls.Button btSure;
        /// <summary>
        /// Holds the import results; shown only after btSure_Click.
        /// </summary>
        protected System.Web.UI.WebControls.Panel Pan3;
        /// <summary>
        /// Bound by ShowMessage to one result row per trade.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid dgList;

        /// <summary>
        /// Every backend call in this control goes through this instance, so its Connection must be
        /// set in Page_Load before any of them runs.
        /// </summary>
        DSLibrary.clsMain myClsMain = new DSLibrary.clsMain(); //前台主要的函数类型

        /// <summary>
        /// Runs on every request, including postbacks, so the order below matters. The steps are
        /// connection, configuration, member, permission gate, authorization redirect, and only
        /// then default dates.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            //初始化数据连接
            myClsMain.Connection = Application[EncryptDecrypt.Decrypt("eS79MA==")].ToString();

            //根据Application是否为空，判断是否需要到后台中取相关的变量值
            if (Application[EncryptDecrypt.Decrypt("eS79MA==")] == null)
            {//到后台调用相关的函数来取变量值
                // Caching the result in Application lets later requests skip the backend call.
                mConfigInf = myClsMain.getConfigInf();//到后台获取网站的基本配置信息
                Application[EncryptDecrypt.Decrypt("eS79MA==")] = mConfigInf;
            }
            else
            {
                mConfigInf =
                    (DSStructon.clsMain.stConfigInf)Application[EncryptDecrypt.Decrypt
                                                                    ("eS79MA==")];
                // A cached configuration with a null or empty strTemplateUrl counts as incomplete,
                // so it is loaded again and cached again.
                if ((mConfigInf.strTemplateUrl == null) || (mConfigInf.strTemplateUrl.Length == 0))
                {//到后台调用相关的函数来取变量值
                    mConfigInf = myClsMain.getConfigInf();//到后台获取网站的基本配置信息
                    Application[EncryptDecrypt.Decrypt("eS79MA==")] = mConfigInf;
                }
                else
                {
                    mConfigInf =
                        (DSStructon.clsMain.stConfigInf)Application[EncryptDecrypt.Decrypt
                                                                        ("eS79MA==")];
                }
            }

            //判断SESSION中是否有用户变量，如果有说明用户已经登陆
            if (Session[EncryptDecrypt.Decrypt("eS/37ebq9A==")] != null)
            {
                // When Session holds no member, mUserInf keeps the value it already had.
                mUserInf = (DSStructon.clsMain.stUserInf)Session[EncryptDecrypt.Decrypt("eS/37ebq9A==")];
            }


            // Response.End stops the page here, so members whose IsTaobaoUp is 0 never reach
            // authorization or the buttons.
            if (mUserInf.IsTaobaoUp == 0)
            {
                Response.End();
            }


            // Without a stored Taobao session key the user is sent to authorization. Because
            // Redirect ends the response, no click handler runs until the key exists.
            if (Session[EncryptDecrypt.Decrypt("dABhAG8AYgBhAG8AcwBlAHMAcwBpAG8AbgBLAGUAeQA=")] == null)
            {
                // The cookie must be written before TaoBaoAuthorize, because the redirect there
                // ends the response.
                SaveCookied();
                //进行淘宝授权
                TaoBaoAuthorize();
            }

            // Defaults are set only on the first load, so dates the user typed survive the
            // postback of btFind.
            if (!Page.IsPostBack)
            {
                // The start date is one day before now and the end date is now, both formatted
                // with FormatDateTime type 1.
                txtStartDate.Text = myClsMain.FormatDateTime(System.DateTime.Now.AddDays(-1), 1);//取当前日期前一天为开始日期
                txtEndDate.Text = myClsMain.FormatDateTime(System.DateTime.Now, 1);//取当前日期为结束日期
            }
        }

        /// <summary>
        /// Writes the current absolute URL into a sub-key of a response cookie; Page_Load calls it
        /// right before the authorization redirect.
        /// </summary>
        private void SaveCookied()
        {
            string CookName = EncryptDecrypt.Decrypt("");
            HttpContext.Current.Response.Cookies[CookName][EncryptDecrypt.Decrypt("UgBlAHQAdQByAG4AUABhAGcAZQA=")] = this.Page.Request.Url.AbsoluteUri.ToString();
        }

        /// <summary>
        /// Loads the Taobao configuration with intType 2 and builds the authorization URL from an
        /// app setting, the app key and a return page next to the current page. It then redirects
        /// the browser there.
        /// </summary>
        protected void TaoBaoAuthorize()
        {
            DSStructon.clsMain.stTaobaoConfig mTaobaoConfigInf;
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            mInParamter.intType = 2;

            mTaobaoConfigInf = myClsMain.getTaobaoConfigInf(mInParamter);

            // A TBCID of 0 ends the response, so no redirect is attempted without a configuration
            // record.
            if (mTaobaoConfigInf.TBCID == 0)
            {
                Response.End();
            }
            //进行淘宝获取SESSION值

            string topUrl = WebConfigurationManager.AppSettings[EncryptDecrypt.Decrypt
                                                                    ("TwBwAGUAbgBUAGEAbwBiAGEAbwBBAHUAdABoAG8AcgBpAHoAZQBVAHIAbAA=")];
            string remoteUrl4;

            // The return page keeps the current URL up to its last separator and appends a fixed
            // page name. If the separator is absent, LastIndexOf returns -1 and Substring throws.
            int indexOfDuan = this.Page.Request.Url.AbsoluteUri.LastIndexOf(EncryptDecrypt.Decrypt("LwA="));
            string returnPage = this.Page.Request.Url.AbsoluteUri.Substring(0, indexOfDuan) +
                                EncryptDecrypt.Decrypt
                                    ("LwBUAGEAbwBCAGEAbwBSAGUAdAB1AHIAbgAuAGEAcwBwAHgA");
            // The target is the authorization URL followed by the app key and the return page,
            // joined by decrypted pieces.
            remoteUrl4 = topUrl + EncryptDecrypt.Decrypt("") + mTaobaoConfigInf.appkey + EncryptDecrypt.Decrypt("") + returnPage;
            // Redirect ends the current response, so nothing after it runs on this request.
            this.Page.Response.Redirect(remoteUrl4);
        }

        /// <summary>
        /// Queries trades sold in the entered date range with the stored session key and lists
        /// their order lines for review before import.
        /// </summary>
        protected void btFind_Click(object sender, System.EventArgs e)
        {
            //开始从淘宝取数据，
            DSStructon.clsMain.stTaobaoConfig mTaobaoConfigInf;
            DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
            // Loaded with intType 1, while TaoBaoAuthorize uses intType 2. The appkey and
            // appsecret read from this result sign the API call.
            myInParamter.intType = 1;
            mTaobaoConfigInf = myClsMain.getTaobaoConfigInf(myInParamter);


            string topUrl = WebConfigurationManager.AppSettings[EncryptDecrypt.Decrypt
                                                                    ("TwBwAGUAbgBUAGEAbwBiAGEAbwBVAHIAbAA=")];
            string appKey = mTaobaoConfigInf.appkey;
            string appSecret = mTaobaoConfigInf.appsecret;
            // Page_Load redirects whenever this key is absent, and it runs before any click
            // handler. On a normal postback this value is therefore present.
            string sessionKey = Session[EncryptDecrypt.Decrypt("dABhAG8AYgBhAG8AcwBlAHMAcwBpAG8AbgBLAGUAeQA=")].ToString();

            // The six string columns are filled by index further down: trade id, receiver name,
            // order title, price, quantity and outer item id.
            DataTable myDT = new DataTable();
            myDT.Columns.Add(EncryptDecrypt.Decrypt("TwB1AHQATwBGAEkARAA="), typeof (string));
            myDT.Columns.Add(EncryptDecrypt.Decrypt("VAByAHUAZQBOAGEAbQBlAA=="), typeof (string));
            myDT.Columns.Add(EncryptDecrypt.Decrypt("UAByAG8AZAB1AGMAdABOAGEAbQBlAA=="),
                             typeof (string));
            myDT.Columns.Add(EncryptDecrypt.Decrypt(""), typeof(string));
            myDT.Columns.Add(EncryptDecrypt.Decrypt("QQBtAG8AdQBuAHQA"), typeof (string));
            myDT.Columns.Add(EncryptDecrypt.Decrypt("UAByAG8AZAB1AGMAdABOAHUAbQBiAGUAcgA="), typeof (string));

            DataRow myDR;

            // 初始化ITopClient
            Top.Api.ITopClient client = new Top.Api.DefaultTopClient(topUrl, appKey,
                                                                      appSecret);
            // DefaultTopClient is built from the API URL, app key and secret; Execute adds the
            // session key per call.
            Top.Api.Request.TradesSoldGetRequest
                myTradesSoldGetRequest = new TradesSoldGetRequest();

            // Text that fails CheckIsDateType falls back to one day before now for the start and
            // to now for the end, so the request always carries a range.
            if (myClsMain.CheckIsDateType(txtStartDate.Text))
            {
                myTradesSoldGetRequest.StartCreated = Convert.ToDateTime(txtStartDate.Text);
            }
            else
            {
                myTradesSoldGetRequest.StartCreated = System.DateTime.Now.AddDays(-1);
            }

            if (myClsMain.CheckIsDateType(txtEndDate.Text))
            {
                myTradesSoldGetRequest.EndCreated = Convert.ToDateTime(txtEndDate.Text);
            }
            else
            {
                myTradesSoldGetRequest.EndCreated = System.DateTime.Now;
            }
            ;
            // Names the trade and order fields the request asks for. Any Trade or Order property
            // read here or in btSure_Click comes from this response.
            myTradesSoldGetRequest.Fields =
                EncryptDecrypt.Decrypt
                    ("cwBlAGwAbABlAHIAXwBuAGkAYwBrACwAYgB1AHkAZQByAF8AbgBpAGMAawAsAHQAaQB0AGwAZQAsAHQAeQBwAGUALABjAHIAZQBhAHQAZQBkACwAcwBpAGQALAB0AGkAZAAsAHMAZQBsAGwAZQByAF8AcgBhAHQAZQAsAGIAdQB5AGUAcgBfAHIAYQB0AGUALABzAHQAYQB0AHUAcwAsAHAAYQB5AG0AZQBuAHQALABkAGkAcwBjAG8AdQBuAHQAXwBmAGUAZQAsAGEAZABqAHUAcwB0AF8AZgBlAGUALABwAG8AcwB0AF8AZgBlAGUALAB0AG8AdABhAGwAXwBmAGUAZQAsAHAAYQB5AF8AdABpAG0AZQAsAGUAbgBkAF8AdABpAG0AZQAsAG0AbwBkAGkAZgBpAGUAZAAsAGMAbwBuAHMAaQBnAG4AXwB0AGkAbQBlACwAYgB1AHkAZQByAF8AbwBiAHQAYQBpAG4AXwBwAG8AaQBuAHQAXwBmAGUAZQAsAHAAbwBpAG4AdABfAGYAZQBlACwAcgBlAGEAbABfAHAAbwBpAG4AdABfAGYAZQBlACwAcgBlAGMAZQBpAHYAZQBkAF8AcABhAHkAbQBlAG4AdAAsAGMAbwBtAG0AaQBzAHMAaQBvAG4AXwBmAGUAZQAsAHAAaQBjAF8AcABhAHQAaAAsAG4AdQBtAF8AaQBpAGQALABuAHUAbQBfAGkAaQBkACwAbgB1AG0ALABwAHIAaQBjAGUALABjAG8AZABfAGYAZQBlACwAYwBvAGQAXwBzAHQAYQB0AHUAcwAsAHMAaABpAHAAcABpAG4AZwBfAHQAeQBwAGUALAByAGUAYwBlAGkAdgBlAHIAXwBuAGEAbQBlACwAcgBlAGMAZQBpAHYAZQByAF8AcwB0AGEAdABlACwAcgBlAGMAZQBpAHYAZQByAF8AYwBpAHQAeQAsAHIAZQBjAGUAaQB2AGUAcgBfAGQAaQBzAHQAcgBpAGMAdAAsAHIAZQBjAGUAaQB2AGUAcgBfAGEAZABkAHIAZQBzAHMALAByAGUAYwBlAGkAdgBlAHIAXwB6AGkAcAAsAHIAZQBjAGUAaQB2AGUAcgBfAG0AbwBiAGkAbABlACwAcgBlAGMAZQBpAHYAZQByAF8AcABoAG8AbgBlACwAbwByAGQAZQByAHMALgB0AGkAdABsAGUALABvAHIAZABlAHIAcwAuAHAAaQBjAF8AcABhAHQAaAAsAG8AcgBkAGUAcgBzAC4AcAByAGkAYwBlACwAbwByAGQAZQByAHMALgBuAHUAbQAsAG8AcgBkAGUAcgBzAC4AaQBpAGQALABvAHIAZABlAHIAcwAuAG4AdQBtAF8AaQBpAGQALABvAHIAZABlAHIAcwAuAHMAawB1AF8AaQBkACwAbwByAGQAZQByAHMALgByAGUAZgB1AG4AZABfAHMAdABhAHQAdQBzACwAbwByAGQAZQByAHMALgBzAHQAYQB0AHUAcwAsAG8AcgBkAGUAcgBzAC4AbwBpAGQALABvAHIAZABlAHIAcwAuAHQAbwB0AGEAbABfAGYAZQBlACwAbwByAGQAZQByAHMALgBwAGEAeQBtAGUAbgB0ACwAbwByAGQAZQByAHMALgBkAGkAcwBjAG8AdQBuAHQAXwBmAGUAZQAsAG8AcgBkAGUAcgBzAC4AYQBkAGoAdQBzAHQAXwBmAGUAZQAsAG8AcgBkAGUAcgBzAC4AcwBrAHUAXwBwAHIAbwBwAGUAcgB0AGkAZQBzAF8AbgBhAG0AZQAsAG8AcgBkAGUAcgBzAC4AaQB0AGUAbQBfAG0AZQBhAGwAXwBuAGEAbQBlACwAbwByAGQAZQByAHMALgBiAHUAeQBlAHIAXwByAGEAdABlACwAbwByAGQAZQByAHMALgBzAGUAbABsAGUAcgBfAHIAYQB0AGUALABvAHIAZABlAHIAcwAuAG8AdQB0AGUAcgBfAGkAaQBkACwAbwByAGQAZQByAHMALgBvAHUAdABlAHIAXwBzAGsAdQBfAGkAZAAsAG8AcgBkAGUAcgBzAC4AcgBlAGYAdQBuAGQAXwBpAGQALABvAHIAZABlAHIAcwAuAHMAZQBsAGwAZQByAF8AdAB5AHAAZQA=");
            // Execute signs and sends the request as the member identified by sessionKey.
            Top.Api.Response.TradesSoldGetResponse rsp =
                client.Execute(myTradesSoldGetRequest, sessionKey);
            // With no Trades the response's error message is shown. The grid, the panels and the
            // stored list keep what the previous search left.
            if (rsp.Trades == null)
            {
                lbMsg.Text = rsp.ErrMsg;
                return;
            }
            // The full trade objects are kept because btSure_Click needs receiver and SKU fields
            // that the grid does not show; each successful search replaces them.
            Session["TaobaoTradesListed"] = rsp.Trades;//导入时用列出的交易
            // One row per order line, not per trade: a trade with three orders appears three times
            // with the same Tid.
            for (int i = 0; i < rsp.Trades.Count; i++)
            {
                for (int j = 0; j < rsp.Trades[i].Orders.Count; j++)
                {
                    myDR = myDT.NewRow();
                    myDR[0] = rsp.Trades[i].Tid;
                    myDR[1] = rsp.Trades[i].ReceiverName;
                    myDR[2] = rsp.Trades[i].Orders[j].Title;
                    myDR[3] = rsp.Trades[i].Orders[j].Price;
                    myDR[4] = rsp.Trades[i].Orders[j].Num;
                    myDR[5] = rsp.Trades[i].Orders[j].OuterIid;
           
                    myDT.Rows.Add(myDR);
                }



            }
            //绑定最终信息
            dgTaoBaoList.DataSource = myDT;
            // Binding raises dgTaoBaoList_ItemDataBound for every item, which translates the
            // header captions.
            dgTaoBaoList.DataBind();


            // Hiding Pan3 clears earlier import results from view while the new list is reviewed.
            Pan2.Visible = true;
            Pan3.Visible = false;
        }


        

        /// <summary>
        /// For data rows it adds two client-side attributes keyed by decrypted names; the first
        /// wraps the row's current style value under a decrypted key. For the header it translates
        /// the cell captions.
        /// </summary>
        protected void dgTaoBaoList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            //绑定时的事件
            if ((e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Footer) && (e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Header))
            {
                e.Item.Attributes.Add(EncryptDecrypt.Decrypt("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), EncryptDecrypt.Decrypt("") + e.Item.Style[EncryptDecrypt.Decrypt("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + EncryptDecrypt.Decrypt("IgA="));// 鼠标移入
                e.Item.Attributes.Add(EncryptDecrypt.Decrypt("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), EncryptDecrypt.Decrypt(""));//鼠标移出
            }
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Header)
            {
                // The loop stops at Columns.Count - 1, so the last column's header keeps its text;
                // dgList_ItemDataBound translates every column.
                for (int i = 0; i < (dgTaoBaoList.Columns.Count - 1); i++)
                {
                    // The current header text serves as the lookup key, so a caption with no entry
                    // depends on what GetMyString returns for unknown keys.
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
        }


        /// <summary>
        /// Same row attributes as dgTaoBaoList_ItemDataBound, but all header columns are
        /// translated.
        /// </summary>
        protected void dgList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            //绑定时的事件
            if ((e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Footer) && (e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Header))
            {
                e.Item.Attributes.Add(EncryptDecrypt.Decrypt("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), EncryptDecrypt.Decrypt("") + e.Item.Style[EncryptDecrypt.Decrypt("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + EncryptDecrypt.Decrypt("IgA="));// 鼠标移入
                e.Item.Attributes.Add(EncryptDecrypt.Decrypt("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), EncryptDecrypt.Decrypt(""));//鼠标移出
            }
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Header)
            {
                for (int i = 0; i < dgList.Columns.Count; i++)
                {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
        }

        /// <summary>
        /// Turns the trades saved by btFind_Click into rows, then hands them to ShowMessage, which
        /// does the grouping, checking and saving.
        /// </summary>
        protected void btSure_Click(object sender, System.EventArgs e)
        {
            //将列出的淘宝交易按导入格式(外部订单号、商品编号、属性1、属性2、数量、配送方式、付款方式、收货人、手机、电话、
            //Email、邮编、省、市、区、地址、备注)逐个商品排列,配送与付款方式用会员默认的
            System.Collections.Generic.List<Top.Api.Domain.Trade> myTrades = (System.Collections.Generic.List<Top.Api.Domain.Trade>)Session["TaobaoTradesListed"];
            // Without a prior successful search in this session there is nothing to import, and
            // the panels stay as they are.
            if (myTrades == null)
            {
                return;
            }
            DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
            myInParamter.intType = 1;
            // Every imported row gets the member's default send and pay modes by name.
            // SaveForTaoBao maps these names back to IDs and rejects the order when no match is
            // found.
            string strSendMode = myClsMain.GetSendModeByID(myClsMain.getSendModeInf(myInParamter), mUserInf.intInSendMode).strSendMode;
            string strPayMode = myClsMain.GetPayModeByID(myClsMain.getPayModeInf(myInParamter), mUserInf.intInPayMode).strPayMode;
            DataTable myDT = new DataTable();
            // Columns C0 to C16 in the order ShowMessage reads them. C0 trade id, C1 outer item
            // id, C2 and C3 attributes, C4 quantity, C5 send mode, C6 pay mode, C7 receiver, C8
            // mobile, C9 phone, C10 email, C11 zip, C12 state, C13 city, C14 district, C15
            // address, C16 remark.
            for (int i = 0; i < 17; i++)
            {
                myDT.Columns.Add("C" + i.ToString(), typeof(string));
            }
            foreach (Top.Api.Domain.Trade myTrade in myTrades)
            {
                foreach (Top.Api.Domain.Order myOrder in myTrade.Orders)
                {
                    // A null SKU name becomes one empty part. Each part keeps the text after its
                    // first ':', so "Color:Red;Size:XL" yields "Red" and "XL". A part with no ':'
                    // is kept whole, and parts after the second are dropped.
                    string[] arrAttribute = (myOrder.SkuPropertiesName ?? "").Split(';');
                    // Email and remark are always empty strings. Rows of one trade are added next
                    // to each other, which ShowMessage's grouping by consecutive trade id relies
                    // on.
                    myDT.Rows.Add(myTrade.Tid.ToString(), myOrder.OuterIid, arrAttribute[0].Substring(arrAttribute[0].IndexOf(':') + 1),
                        arrAttribute.Length > 1 ? arrAttribute[1].Substring(arrAttribute[1].IndexOf(':') + 1) : "", myOrder.Num.ToString(), strSendMode, strPayMode,
                        myTrade.ReceiverName, myTrade.ReceiverMobile, myTrade.ReceiverPhone, "", myTrade.ReceiverZip, myTrade.ReceiverState,
                        myTrade.ReceiverCity, myTrade.ReceiverDistrict, myTrade.ReceiverAddress, "");
                }
            }
            // Saving happens inside ShowMessage, so by the time the panels switch, orders have
            // already been written.
            ShowMessage(myDT);
            // Hides the review list so the same trades are not submitted again from it.
            Pan2.Visible = false;
            Pan3.Visible = true;
        }


        /// <summary>
        /// Walks the rows in order and treats each run of rows with the same trade id as one order,
        /// building its product lines and receiver data. When the id changes, the previous order is
        /// saved (if not imported before and no error note exists) and a result row is added. After
        /// the loop the last order is closed the same way. Problems are collected as text in
        /// OtherRemark1, and any text there blocks saving.
        /// </summary>
        private void ShowMessage(System.Data.DataTable mydt)
        {
            DataTable myViewDT = new DataTable();//创建一个数据视图相关的DATATABLE
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stProductInf mFindInf = new DSStructon.clsMain.stProductInf();
            DSStructon.clsMain.stProductInf[] mUserOrderFormDetailsArr = null;//当前订单的商品列表
            DSStructon.clsMain.stOrderForm mOrderFormInf = new DSStructon.clsMain.stOrderForm();
            int intResultCheck = 0;//记录商品搜索审核的结果

            DataRow myDR;

            // Nine result columns: outer id, receiver, handset, address, order link, pay mode,
            // send mode, total and message.
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("TwB1AHQATwBGAEkARAA="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("VAByAHUAZQBOAGEAbQBlAA=="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("SABhAG4AZABzAGUAdAA="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("QQBkAGQAcgBlAHMAcwA="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("TwBGAEkARAA="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("TwBGAFAAYQB5AE0AbwBkAGUA"), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("TwBGAFMAZQBuAGQATQBvAGQAZQA="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt("TwBGAE0AbwBuAGUAeQBTAHUAbQA="), typeof(string));
            myViewDT.Columns.Add(EncryptDecrypt.Decrypt(""), typeof(string));

            // An empty table skips everything and binds an empty result grid.
            int count = mydt.Rows.Count;
            string strID = "";
            if (count > 0)
            {
                int i;
                for (i = 0; i < count; i++)
                {
                    strID = mydt.Rows[i][0].ToString();
                    // The first row has no previous order to close.
                    if (i > 0)
                    {
                        // Detects the end of a run: for ids A, A, B the order A is closed at the
                        // third row, before B's data is read.
                        if (strID != mOrderFormInf.OutOFID)
                        {
                            // Checked again for the order being closed. Rows of an
                            // already-imported trade skip all product work, so such an order must
                            // report a duplicate instead of being saved.
                            bool blIsImported = myClsMain.CheckOrderFormIsImport(mOrderFormInf.OutOFID);//判断此订单是否已经导入过了
                            myDR = myViewDT.NewRow();
                            if (!blIsImported) //没有进行过导入
                            {
                                // Only an order without error notes is saved. intResultCheck then
                                // holds SaveForTaoBao's code: 0 saved, 1 pay mode not found, 2
                                // send mode not found, 3 balance too low, 4 save failed.
                                if ((mOrderFormInf.OtherRemark1 == null) || (mOrderFormInf.OtherRemark1.Length == 0))
                                {
                                    intResultCheck = SaveForTaoBao(mUserOrderFormDetailsArr, ref mOrderFormInf);
                                }
                            }

                            // Error notes take priority over any other outcome; only the outer id
                            // and the notes are shown.
                            if ((mOrderFormInf.OtherRemark1 != null) && (mOrderFormInf.OtherRemark1.Length > 0))
                            {
                                myDR[0] = mOrderFormInf.OutOFID;
                                myDR[8] = mOrderFormInf.OtherRemark1;
                            }
                            else if (!blIsImported)
                            {
                                myDR[0] = mOrderFormInf.OutOFID;
                                myDR[1] = mOrderFormInf.InUserName;
                                myDR[2] = mOrderFormInf.InHandset;
                                myDR[3] = mOrderFormInf.InAddress;
                                // The link cell is built by wrapping OFID twice in decrypted text
                                // pieces, so this column carries markup rather than plain text.
                                myDR[4] = EncryptDecrypt.Decrypt
                                              ("PABhACAAaAByAGUAZgA9ACcAVQBzAGUAcgBDAGUAbgB0AGUAcgAuAGEAcwBwAHgAPwBhAGMAdABpAG8AbgA9AG8AcgBkAGUAcgBmAG8AcgBtACYATwBGAEkARAA9AA==") +
                                          mOrderFormInf.OFID +
                                          EncryptDecrypt.Decrypt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + mOrderFormInf.OFID +
                                          EncryptDecrypt.Decrypt("PAAvAGEAPgA=");
                                myDR[5] = mOrderFormInf.OFPayMode;
                                myDR[6] = mOrderFormInf.OFSendMode;
                                myDR[7] = MoneyToString(mOrderFormInf.OFMoneySum);
                                // A positive code picks a message key made of a decrypted prefix
                                // plus the number; code 3 looks up the prefix followed by "3".
                                if (intResultCheck > 0)
                                {
                                    myDR[8] = myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                              ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEUAcgByAG8AcgA=")
                                                                          + intResultCheck.ToString());
                                }
                                else
                                {
                                    myDR[8] = myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                              ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AHMAdQBjAGMAZQBzAHMA"));
                                }
                            }
                            else
                            {
                                // Already-imported trades get only the outer id and a repeat
                                // message.
                                myDR[0] = mOrderFormInf.OutOFID;
                                myDR[8] = myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                          ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEkARABSAGUAcABlAGEAdAA="));
                            }
                            // Exactly one result row is added for each closed order, whatever its
                            // outcome.
                            myViewDT.Rows.Add(myDR);
                            // A fresh order struct and a null line list make sure notes, totals
                            // and lines of one trade never carry into the next.
                            mOrderFormInf = new DSStructon.clsMain.stOrderForm();
                            mUserOrderFormDetailsArr = null;
                        }
                    }

                    // Set on every row, so after a boundary the new order already carries its own
                    // outer id.
                    mOrderFormInf.OutOFID = mydt.Rows[i][0].ToString();
                    // Checked per row; rows of an already-imported trade add nothing to the order.
                    bool blIsImported2 = myClsMain.CheckOrderFormIsImport(mOrderFormInf.OutOFID);//判断此订单是否已经导入过了


                    // Only trades not imported before go through product lookup and validation.
                    if (!blIsImported2) //没有进行过导入
                    {
                        // When intDatSizeType is 1 the outer item id is looked up with
                        // getProductInfByNumber; otherwise it is passed as strPar1 to
                        // getProductInf2 with the product array.
                        if (mConfigInf.intDatSizeType != 1)
                        {
                            mInParamter.strPar1 = mydt.Rows[i][1].ToString();
                            mFindInf = myClsMain.getProductInf2(mIntAllProductInfArr, mInParamter);
                        }
                        else
                        {
                            mFindInf = myClsMain.getProductInfByNumber(mydt.Rows[i][1].ToString());
                        }

                        // A ProductID of 0 means no product matched, and a note with strPar1 and a
                        // translated message is appended instead of a line.
                        if (mFindInf.ProductID == 0)
                        {
                            mOrderFormInf.OtherRemark1 = mOrderFormInf.OtherRemark1 + EncryptDecrypt.Decrypt("IAA=") + mInParamter.strPar1 + EncryptDecrypt.Decrypt("IAA=") + myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEUAcgByAG8AcgA1AA=="));
                        }
                        else
                        {
                            // Quantity comes from column C4; text that is not an integer makes
                            // Convert.ToInt32 throw.
                            mFindInf.intAmount = Convert.ToInt32(mydt.Rows[i][4]);
                            // SaveForTaoBao reprices only lines with intBuyType 0, so this marks
                            // the line for grade pricing.
                            mFindInf.intBuyType = 0;

                            // Rejects a product whose depot differs from the lines already in this
                            // order, so one saved order never mixes depots; SaveForTaoBao takes
                            // the send mode from the first line's depot.
                            if (CheckProductIsWarehouse(mUserOrderFormDetailsArr, mFindInf.DepotID))
                            {
                                mOrderFormInf.OtherRemark1 = mOrderFormInf.OtherRemark1 + EncryptDecrypt.Decrypt("IAA=") + mInParamter.strPar1 + EncryptDecrypt.Decrypt("IAA=") + myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEUAcgByAG8AcgA3AA=="));
                            }
                            else
                            {
                                // The two Taobao attribute values for this line, already reduced
                                // to the text after ':' by btSure_Click.
                                string mstrMultiAttribute01 = mydt.Rows[i][2].ToString(); 
                                string mstrMultiAttribute02 = mydt.Rows[i][3].ToString();
                                bool IsGood = true;

                                
                                // A non-empty option string on the product must contain one of the
                                // two attribute values as a substring. With options "S,M,L" and
                                // attributes "Red" and "XL", neither is found and the line fails.
                                // An empty attribute always counts as found, because IndexOf of an
                                // empty string returns 0.
                                if (mFindInf.strMultiAttribute01 != null && mFindInf.strMultiAttribute01 != "" && mFindInf.strMultiAttribute01.IndexOf(mstrMultiAttribute01) < 0 && mFindInf.strMultiAttribute01.IndexOf(mstrMultiAttribute02) < 0)
                                {
                                    IsGood = false;
                                }
                                if (mFindInf.strMultiAttribute02 != null && mFindInf.strMultiAttribute02 != "" && mFindInf.strMultiAttribute02.IndexOf(mstrMultiAttribute01) < 0 && mFindInf.strMultiAttribute02.IndexOf(mstrMultiAttribute02) < 0)
                                {
                                    IsGood = false;
                                }

                                if (!IsGood)
                                {
                                    mOrderFormInf.OtherRemark1 = mOrderFormInf.OtherRemark1 + EncryptDecrypt.Decrypt("IAA=") +
                                        mInParamter.strPar1 + EncryptDecrypt.Decrypt("IAA=") + mstrMultiAttribute01 + EncryptDecrypt.Decrypt("IAA=") + mstrMultiAttribute02 +
                                                                 myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                                                 ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEUAcgByAG8AcgA2AA=="));
                                }
                                else
                                {
                                    // With both attributes present, strSpeciality joins them with
                                    // a decrypted separator; with one, that one is used alone.
                                    if (mstrMultiAttribute01 != "")
                                    {
                                        mFindInf.strSpeciality = mstrMultiAttribute01;
                                        if (mstrMultiAttribute02 != "")
                                        {
                                            mFindInf.strSpeciality = mstrMultiAttribute01 + EncryptDecrypt.Decrypt("OwA=") + mstrMultiAttribute02;
                                        }

                                    }
                                    else if (mstrMultiAttribute02 != "")
                                    {
                                        mFindInf.strSpeciality = mstrMultiAttribute02;
                                    }

                                    // The price is set now for the line list; SaveForTaoBao
                                    // computes it again for intBuyType 0 lines before totalling.
                                    mFindInf.flPrice = GetProductPriceForGrade(mFindInf);
                                    // AddShoppingInf returns the array that is used from here on,
                                    // so the result must be assigned back.
                                    mUserOrderFormDetailsArr = myClsMain.AddShoppingInf(mUserOrderFormDetailsArr, mFindInf);


                                    // Row i gets now minus i seconds, so rows handled within the
                                    // same second get different times; OFID is formatted from that
                                    // time.
                                    DateTime dtTime = DateTime.Now.AddSeconds(0 - i);
                                    mOrderFormInf.OFTime = dtTime;
                                    mOrderFormInf.OFID = myClsMain.FormatDateTime(dtTime, 2);
                                    // Receiver fields are overwritten by every valid row of the
                                    // order, so the last valid row of a trade decides them.
                                    mOrderFormInf.InUserName = myClsMain.CharacterReplace2(mydt.Rows[i][7].ToString());
                                    mOrderFormInf.InTel = mydt.Rows[i][9].ToString();
                                    mOrderFormInf.InEmail = mydt.Rows[i][10].ToString();
                                    mOrderFormInf.Remark = myClsMain.CharacterReplace2(mydt.Rows[i][16].ToString());
                                    mOrderFormInf.InPostCode = mydt.Rows[i][11].ToString();
                                    mOrderFormInf.InHandset = mydt.Rows[i][8].ToString();
                                    mOrderFormInf.OFSendMode = mydt.Rows[i][5].ToString();
                                    mOrderFormInf.OFPayMode = mydt.Rows[i][6].ToString();
                                    // The address starts with the province name, and its region is
                                    // looked up at the top level with FatherID -1, which allows
                                    // the two-character fallback match.
                                    if (mydt.Rows[i][12].ToString() != null && mydt.Rows[i][12].ToString() != "")
                                    {
                                        mOrderFormInf.InSelAreaID = GetRegionIDForName(mydt.Rows[i][12].ToString(), -1);
                                        mOrderFormInf.InAddress = mydt.Rows[i][12].ToString();
                                    }
                                    int myTempRegionID = 0;
                                    // The city is searched only under a province that was found.
                                    // An unmatched city keeps the province ID, but its name is
                                    // still added to the address.
                                    if (mOrderFormInf.InSelAreaID > 0 && mydt.Rows[i][13].ToString() != null &&
                                        mydt.Rows[i][13].ToString() != "")
                                    {
                                        myTempRegionID = GetRegionIDForName(mydt.Rows[i][13].ToString(),
                                                                            mOrderFormInf.InSelAreaID);
                                        if (myTempRegionID > 0)
                                        {
                                            mOrderFormInf.InSelAreaID = myTempRegionID;
                                        }
                                        mOrderFormInf.InAddress = mOrderFormInf.InAddress + EncryptDecrypt.Decrypt("IAA=") +
                                                                  mydt.Rows[i][13].ToString();
                                    }
                                    // The district is searched under the deepest region found so
                                    // far, city or province.
                                    if (mOrderFormInf.InSelAreaID > 0 && mydt.Rows[i][14].ToString() != null &&
                                        mydt.Rows[i][14].ToString() != "")
                                    {
                                        myTempRegionID = GetRegionIDForName(mydt.Rows[i][14].ToString(),
                                                                            mOrderFormInf.InSelAreaID);
                                        if (myTempRegionID > 0)
                                        {
                                            mOrderFormInf.InSelAreaID = myTempRegionID;
                                        }
                                        mOrderFormInf.InAddress = mOrderFormInf.InAddress + EncryptDecrypt.Decrypt("IAA=") +
                                                                  mydt.Rows[i][14].ToString();
                                    }
                                    // The street address is appended last, so a full address reads
                                    // province, city, district, street, joined by the same
                                    // separator.
                                    mOrderFormInf.InAddress = mOrderFormInf.InAddress + EncryptDecrypt.Decrypt("IAA=") +
                                                              mydt.Rows[i][15].ToString();
                                }

                             

                               
                            }
                        }
                    }
                }



                // Once the loop finishes, i equals count, so this runs for every non-empty table
                // and closes the last order.
                if ((count == 1) || (i == count)) //总共只有一个记录或是已经是最后一条记录
                {
                    // Mirrors the closing steps inside the loop, for the final order.
                    bool blIsImported2 = myClsMain.CheckOrderFormIsImport(mOrderFormInf.OutOFID);//判断此订单是否已经导入过了
                    myDR = myViewDT.NewRow();
                    if (!blIsImported2) //没有进行过导入
                    {
                        if ((mOrderFormInf.OtherRemark1 == null) || (mOrderFormInf.OtherRemark1.Length == 0))
                        {
                            intResultCheck = SaveForTaoBao(mUserOrderFormDetailsArr, ref mOrderFormInf);
                        }
                    }
                    if ((mOrderFormInf.OtherRemark1 != null) && (mOrderFormInf.OtherRemark1.Length > 0))
                    {
                        myDR[0] = mOrderFormInf.OutOFID;
                        myDR[8] = mOrderFormInf.OtherRemark1;
                    }
                    else if (!blIsImported2)
                    {
                        myDR[0] = mOrderFormInf.OutOFID;
                        myDR[1] = mOrderFormInf.InUserName;
                        myDR[2] = mOrderFormInf.InHandset;
                        myDR[3] = mOrderFormInf.InAddress;
                        myDR[4] = EncryptDecrypt.Decrypt
                                      ("PABhACAAaAByAGUAZgA9ACcAVQBzAGUAcgBDAGUAbgB0AGUAcgAuAGEAcwBwAHgAPwBhAGMAdABpAG8AbgA9AG8AcgBkAGUAcgBmAG8AcgBtACYATwBGAEkARAA9AA==") +
                                  mOrderFormInf.OFID +
                                  EncryptDecrypt.Decrypt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + mOrderFormInf.OFID +
                                  EncryptDecrypt.Decrypt("PAAvAGEAPgA=");
                        myDR[5] = mOrderFormInf.OFPayMode;
                        myDR[6] = mOrderFormInf.OFSendMode;
                        myDR[7] = MoneyToString(mOrderFormInf.OFMoneySum);
                        if (intResultCheck > 0)
                        {
                            myDR[8] = myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                      ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEUAcgByAG8AcgA=") +
                                                                  intResultCheck.ToString());
                        }
                        else
                        {
                            myDR[8] = myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                      ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AHMAdQBjAGMAZQBzAHMA"));
                        }
                    }
                    else
                    {
                        myDR[0] = mOrderFormInf.OutOFID;
                        myDR[8] = myLanguagesDeal.GetMyString(EncryptDecrypt.Decrypt
                                                                  ("VQBzAGUAcgBPAHIAZABlAHIARgBvAHIAbQBJAG0AcABvAHIAdABUAGUAeAB0AEkARABSAGUAcABlAGEAdAA="));
                    }
                    myViewDT.Rows.Add(myDR);
                    // No struct reset is needed here because nothing follows the final order.
                    mUserOrderFormDetailsArr = null;
                }
            }
            // Binding raises dgList_ItemDataBound, which translates all header captions.
            dgList.DataSource = myViewDT;
            dgList.DataBind();
        }



        /// <summary>
        /// Returns true when arr already holds lines from more than one depot, or when DepotID
        /// differs from the first nonzero depot in arr. With depots [3, 3] and DepotID 5 it returns
        /// true; with DepotID 3 it returns false. A null or empty arr, or a DepotID of 0, gives
        /// false.
        /// </summary>
        private bool CheckProductIsWarehouse(DSStructon.clsMain.stProductInf[] arr, int DepotID)
        {
            int myOldDepotID = 0;

            if (arr == null)
            {
                return false;
            }
            if (DepotID == 0)
            {
                return false;
            }
            if (arr.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < arr.Length; i++)
            {
                // The first nonzero depot in the array becomes the reference; zero depots before
                // it are passed over.
                if (myOldDepotID > 0)
                {
                    if (myOldDepotID != arr[i].DepotID)
                    {
                        return true;
                    }
                }
                else
                {
                    myOldDepotID = arr[i].DepotID;
                }
            }

            // The array is uniform at this point, so only the new product's depot is left to
            // compare.
            if (DepotID != myOldDepotID)
            {
                return true;
            }

            return false;
        }

        

        /// <summary>
        /// A grade-specific price wins when it is positive. Otherwise the VIP or normal price is
        /// used, times Discount when Discount is positive: a price of 100 with Discount 0.9 gives
        /// 90.
        /// </summary>
        private float GetProductPriceForGrade(DSStructon.clsMain.stProductInf nowProduct)
        {
            float price;

            // Returns 0 when the grade is unknown or has no price slot, which sends pricing to the
            // VIP or normal branch.
            float GradePrice = GetProductPriceForGradeForType(mUserInf.intGradeID, nowProduct);
            if (GradePrice > 0)
                price = GradePrice;
            else if (mUserInf.blIsVip)
            {
                // Same discount rule as the normal branch, applied to flVIPPrice.
                if (mUserInf.myGradeInf.Discount > 0) 
                    price = nowProduct.flVIPPrice * mUserInf.myGradeInf.Discount;//将售价按会员的折扣相乘
                else
                    price = nowProduct.flVIPPrice;
            }
            else
            {
                if (mUserInf.myGradeInf.Discount > 0) 
                    price = nowProduct.flPrice * mUserInf.myGradeInf.Discount;//将售价按普通会员的折扣相乘
                else
                    price = nowProduct.flPrice;
            }

            return price;
        }

        /// <summary>
        /// Finds the grade whose GradeID matches and returns the product price slot its ForPrice
        /// names: 1 gives flPrice1 and 20 gives flPrice20. A ForPrice outside 1 to 20, or no
        /// matching grade, gives 0, which callers treat as no grade price.
        /// </summary>
        private float GetProductPriceForGradeForType(int intGradeID, DSStructon.clsMain.stProductInf nowProduct)
        {
            //按会员等级对应的价格类型取商品价格
            DSStructon.clsMain.stUserGrade[] aStUserGrade;
            // The grade list is loaded once with intType 0 and kept in Application state for all
            // later calls.
            if (Application[EncryptDecrypt.Decrypt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] == null)
            {//到后台调用相关的函数来取变量值
                DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
                myInParamter.intType = 0;
                aStUserGrade = myClsMain.getAllGradeInf(myInParamter);//取所有的用户等级出来
                Application[EncryptDecrypt.Decrypt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")] = aStUserGrade;
            }
            else
            {
                aStUserGrade = (DSStructon.clsMain.stUserGrade[])Application[EncryptDecrypt.Decrypt("QQBsAGwAVQBzAGUAcgBHAHIAYQBkAGUASQBuAGYA")];
            }
            // Only the first matching grade is used.
            for (int i = 0; i < aStUserGrade.Length; i++)
            {
                if (aStUserGrade[i].GradeID == intGradeID)
                {
                    switch (aStUserGrade[i].ForPrice)
                    {
                        case 1: return nowProduct.flPrice1;
                        case 2: return nowProduct.flPrice2;
                        case 3: return nowProduct.flPrice3;
                        case 4: return nowProduct.flPrice4;
                        case 5: return nowProduct.flPrice5;
                        case 6: return nowProduct.flPrice6;
                        case 7: return nowProduct.flPrice7;
                        case 8: return nowProduct.flPrice8;
                        case 9: return nowProduct.flPrice9;
                        case 10: return nowProduct.flPrice10;
                        case 11: return nowProduct.flPrice11;
                        case 12: return nowProduct.flPrice12;
                        case 13: return nowProduct.flPrice13;
                        case 14: return nowProduct.flPrice14;
                        case 15: return nowProduct.flPrice15;
                        case 16: return nowProduct.flPrice16;
                        case 17: return nowProduct.flPrice17;
                        case 18: return nowProduct.flPrice18;
                        case 19: return nowProduct.flPrice19;
                        case 20: return nowProduct.flPrice20;
                        // A ForPrice outside 1 to 20 means the grade sets no price slot.
                        default:
                            return 0;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Completes an order from its lines and saves it. It prices the lines, resolves pay and
        /// send modes, adds shipping, points and pay charge, sets the state, and checks the
        /// balance. The return codes are 0 saved, 1 pay mode not found, 2 send mode not found, 3
        /// balance too low, 4 SaveOrderForm failed. Any nonzero code leaves the order unsaved. The
        /// order is passed by ref so ShowMessage can show its totals, modes and OFID afterwards.
        /// </summary>
        private int SaveForTaoBao(DSStructon.clsMain.stProductInf[] mUserOrderListArr,
                                  ref DSStructon.clsMain.stOrderForm mNewOrderForm)
        {
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            // Summed into OFAmount.
            int intBuyAmount = 0;//此订单中所有商品的总数量
            int PresentPointSum = 0;
            float PointSum = 0;
            DSStructon.clsMain.stPayMode myNewPayMode;	//新的支付方式的结构
            DSStructon.clsMain.stPayMode[] mAllPayModeArr;
            DSStructon.clsMain.stSendMode myNewSendMode;		//新的配送方式的结构
            DSStructon.clsMain.stSendMode[] mAllSendModeArr;

            if (Application[EncryptDecrypt.Decrypt("")] == null)
            {
                mInParamter.intType = 1;
                mAllPayModeArr = myClsMain.getPayModeInf(mInParamter);
                Application[EncryptDecrypt.Decrypt("")] = mAllPayModeArr;
            }
            else
                mAllPayModeArr =
                    (DSStructon.clsMain.stPayMode[])Application[EncryptDecrypt.Decrypt
                                                                    ("")];

            if (Application[EncryptDecrypt.Decrypt("")] == null)
            {
                mInParamter.intType = 1;
                mAllSendModeArr = myClsMain.getSendModeInf(mInParamter);
                Application[EncryptDecrypt.Decrypt("")] = mAllSendModeArr;
            }
            else
                mAllSendModeArr =
                    (DSStructon.clsMain.stSendMode[])Application[EncryptDecrypt.Decrypt
                                                                     ("")];

            //依次求出该产品的总价格
            for (int i = 0; i < mUserOrderListArr.Length; i++)
            {
                // Every line counts toward the total quantity, whatever its buy type.
                intBuyAmount = intBuyAmount + mUserOrderListArr[i].intAmount;
                // Only ordinary lines are repriced; other buy types keep the flPrice they arrived
                // with.
                if (mUserOrderListArr[i].intBuyType == 0)
                {
                    float price;

                    price = GetProductPriceForGradeForType(mUserInf.intGradeID, mUserOrderListArr[i]);
                    if (price > 0)
                    {
                        mUserOrderListArr[i].ExchangePrice = 0;
                        mUserOrderListArr[i].flPrice = price;
                    }
                    else
                    {
                        mUserOrderListArr[i].ExchangePrice = 0;
                        if (mUserInf.blIsVip)
                        {
                            mUserOrderListArr[i].flPrice = mUserOrderListArr[i].flVIPPrice; //显示的价格为VIP价格;  
                        }
                        // A VIP's price is flVIPPrice times the discount: 80 with Discount 0.5
                        // gives 40. A non-VIP without a grade price keeps the flPrice set in
                        // ShowMessage.
                        if (mUserInf.blIsVip && mUserInf.myGradeInf.Discount > 0)
                        {
                            mUserOrderListArr[i].flPrice = mUserOrderListArr[i].flPrice * mUserInf.myGradeInf.Discount;
                        } //将VIP价按会员的折扣相乘(普通价已在列出时按折扣算过)
                        mUserOrderListArr[i].flPrice = mUserOrderListArr[i].flPrice;
                    }
                 
                   
                }
                

                // Adds price times quantity to the running goods total, which starts from the new
                // struct's zero: 40 times 2 adds 80.
                mNewOrderForm.OFGoodsMoney = mNewOrderForm.OFGoodsMoney + (mUserOrderListArr[i].flPrice) * mUserOrderListArr[i].intAmount;
                // With intPointType 1, points are summed per line. Otherwise each line's points
                // are cleared, and for intPointType 2 they are recomputed from the total further
                // down.
                if (mConfigInf.intPointType == 1)
                {
                    PresentPointSum = PresentPointSum + mUserOrderListArr[i].PresentPoint * mUserOrderListArr[i].intAmount;
                }
                else
                    mUserOrderListArr[i].PresentPoint = 0;

            }


            //将此订单中用户的基本信息保存起来
            mNewOrderForm.UserID = mUserInf.intUserID;
            // A nonzero intInSex becomes true.
            mNewOrderForm.InUserSex = Convert.ToBoolean(mUserInf.intInSex);
            mNewOrderForm.OFAmount = intBuyAmount;
            //取付款名称
            myNewPayMode = myClsMain.GetPayModeByName(mAllPayModeArr, mNewOrderForm.OFPayMode);
            // The stored name and ID come from the match in the full pay-mode list for the default
            // name from btSure_Click; an ID of 0 means no match and returns code 1.
            mNewOrderForm.OFPayMode = myNewPayMode.strPayMode; //支付方式
            mNewOrderForm.OFPayModeID = myNewPayMode.intPayID; //支付ID
            if (myNewPayMode.intPayID == 0)
            {
                return 1;
            }

            //取配送方式的相关信息
            myNewSendMode = myClsMain.GetSendModeByName2(mAllSendModeArr, mNewOrderForm.OFSendMode, mUserOrderListArr[0].DepotID);
            // The send mode is matched by name and by the first line's depot, which is every
            // line's depot because of CheckProductIsWarehouse; an ID of 0 returns code 2.
            mNewOrderForm.OFSendMode = myNewSendMode.strSendMode;
            mNewOrderForm.OFSendModeID = myNewSendMode.intSendID;
            if (myNewSendMode.intSendID == 0)
            {
                return 2;
            }

            //如果本站本产品需要配送费用的话
            mNewOrderForm.OFSendMoney = GetSendAreaPrice(myNewSendMode, mUserOrderListArr, mNewOrderForm.InSelAreaID);

            //计算最终的总金额
            mNewOrderForm.OFMoneySum = mNewOrderForm.OFGoodsMoney + mNewOrderForm.OFSendMoney;
            // With intPointType 2, points are the total divided by flPointMoneyUnit, before the
            // pay charge. Convert.ToInt32 rounds to nearest with ties to even: a total of 250 with
            // a unit of 100 gives 2.5, which becomes 2.
            if (mConfigInf.intPointType == 2)
            {
                if (mConfigInf.flPointMoneyUnit > 0)
                    PresentPointSum = System.Convert.ToInt32(mNewOrderForm.OFMoneySum / mConfigInf.flPointMoneyUnit);
            }
            mNewOrderForm.PresentPointSum = PresentPointSum;
            // The pay charge is based on goods plus shipping and is added to the total only when
            // positive.
            float flPayCharge = GetUsePayModeValue(mNewOrderForm.OFPayModeID, mNewOrderForm.OFMoneySum);
            if (flPayCharge > 0)
            {
                mNewOrderForm.OFMoneySum = mNewOrderForm.OFMoneySum + flPayCharge;
                mNewOrderForm.PayCharge = flPayCharge;
            }


            mNewOrderForm.ItemArr = mUserOrderListArr;
            mNewOrderForm.TrueName = mUserInf.strTrueName; //保存此用户的真实姓名
            mNewOrderForm.PayUserName = mUserInf.strUserName; //保存此用户的真实用户名，可以按此来计算出查看的密码

            mNewOrderForm.PackID = 0;
            mNewOrderForm.PackPrice = 0;

            // OFVerifyType 0 stores OFState 0 and OFSSure 1; any other value stores -1 and 0.
            if (mConfigInf.OFVerifyType == 0)
            {
                mNewOrderForm.OFState = 0;
                mNewOrderForm.OFSSure = 1;
            }
            else
            {
                mNewOrderForm.OFState = -1;
                mNewOrderForm.OFSSure = 0;

            }

            mNewOrderForm.RecommenderID = mUserInf.RecommenderID;

            //判断此订单是否可以生成，如果所选的是余额支付，但用户现有资金不能够支付此订单，则将生成订单失败
            if (myNewPayMode.intModeType == 3)
            {
                // The balance is read fresh from the backend and compared with the final total,
                // including the pay charge.
                mUserInf.flFund = myClsMain.getFundFormUserFinance(mUserInf.intUserID);
                if (mUserInf.flFund < mNewOrderForm.OFMoneySum)
                {
                    return 3;
                }
            }



            //如果以上检查都没有错误，则生成订单
            if (myClsMain.SaveOrderForm(mNewOrderForm) == 0) //没有错误
            {
                // After a successful save the member's BuyInfArr is cleared and the member record
                // is written with intType 2.
                mUserInf.BuyInfArr = null;
                mUserInf.intPointSum = mUserInf.intPointSum - System.Convert.ToInt32(PointSum); //将用户的当前积分变化一下SESSION中
                mInParamter.intType = 2;
                myClsMain.UpdateUserInf(mInParamter, mUserInf);


                return 0;
            }
            else
            {
                return 4;
            }


        }

        

        /// <summary>
        /// Finds an area by exact name under FatherID; a FatherID of -1 searches the top level,
        /// because Math.Max turns it into 0. For the top level only, a failed exact match retries
        /// on the first two characters after removing a decrypted substring, so "浙江省" can match
        /// "浙江". Null, empty or unmatched names give 0.
        /// </summary>
        public int GetRegionIDForName(string AreaName, int FatherID)
        {
            int i;
            int myReAreaID = 0;
            if (AreaName == null)
            {
                return 0;
            }
            if (AreaName == "")
            {
                return 0;
            }

            DSStructon.clsMain.stParamterArea[] AllArea;
            if (Application[EncryptDecrypt.Decrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
                myInParamter.intType = 1;
                AllArea = myClsMain.getAllParameter_AreaInf(myInParamter);
                Application[EncryptDecrypt.Decrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = AllArea;
            }
            else
                AllArea =
                    (DSStructon.clsMain.stParamterArea[])Application[EncryptDecrypt.Decrypt
                                                                        ("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];

            if (AllArea != null)
            {
                for (i = 0; i < AllArea.Length; i++)
                {
                    // The first matching entry wins, so duplicate names under one parent resolve
                    // to the earliest in the list.
                    if ((AllArea[i].AreaName == AreaName) && (AllArea[i].FatherID == Math.Max(FatherID, 0)))
                    {
                        myReAreaID = AllArea[i].AreaID;
                        break;
                    }
                }

                // The prefix fallback runs only for top-level lookups; cities and districts must
                // match exactly.
                if (myReAreaID == 0)
                {
                    if (FatherID == -1)
                    {
                        // Names shorter than two characters are compared whole.
                        string tempStr = AreaName.Replace(EncryptDecrypt.Decrypt("IAA="), "");
                        if (tempStr.Length >= 2)
                            tempStr = tempStr.Substring(0, 2);

                        for (i = 0; i < AllArea.Length; i++)
                        {
                            string tempStr2 = AllArea[i].AreaName.Replace(EncryptDecrypt.Decrypt("IAA="), "");
                            if (tempStr2.Length >= 2)
                                tempStr2 = tempStr2.Substring(0, 2);
                            // The stored names are shortened the same way, so both sides are
                            // compared on equal terms.
                            if ((tempStr2 == tempStr) && (AllArea[i].FatherID == Math.Max(FatherID, 0)))
                            {
                                myReAreaID = AllArea[i].AreaID;
                                break;
                            }
                        }

                    }
                }
            }


            return myReAreaID;
        }



        /// <summary>
        /// Takes the parent and grandparent of the selected area. The first rule whose AreaID list
        /// contains the area, its parent or its grandparent, as checked by CheckSplitStringArray,
        /// sets the shipping charge, and so does a rule whose AreaID equals a decrypted fixed
        /// value. With no matching rule the charge is 0.
        /// </summary>
        private float GetSendAreaPrice(DSStructon.clsMain.stSendMode myNewSendMode,
                                       DSStructon.clsMain.stProductInf[] mUserOrderListArr, int SelAreaID)
        {
            int i;
            int myNewAreaID = -1;
            int myNewCityID = -1;
            float reflSendMoney = 0;

            // GetFatherIDForChild returns -1 for an unknown area, and -1 is then the value checked
            // against the rules.
            myNewAreaID = System.Convert.ToInt32(GetFatherIDForChild(SelAreaID));
            myNewCityID = System.Convert.ToInt32(GetFatherIDForChild(myNewAreaID));

            //判断范围中是否包含本地区，如果不包含则按结构中范围ID为0 
            //0 表示匹配所有地区
            for (i = 0; i < myNewSendMode.SendRulesArr.Length; i++)
            {
                // Rules are tried in array order and the loop stops at the first match, so rule
                // order decides which charge applies.
                if (myClsMain.CheckSplitStringArray(myNewSendMode.SendRulesArr[i].AreaID, SelAreaID.ToString()) ||
                    (myNewSendMode.SendRulesArr[i].AreaID == EncryptDecrypt.Decrypt("MAAsADAALAA=")) || myClsMain.CheckSplitStringArray(
                        myNewSendMode.SendRulesArr[i].AreaID, myNewAreaID.ToString()) ||
                    myClsMain.CheckSplitStringArray(myNewSendMode.SendRulesArr[i].AreaID, myNewCityID.ToString()))
                {
                    //调用计算邮资的函数，邮资是根据重量不同邮资退减的
                    DSStructon.clsMain.stSendRules myOneSendRules = myNewSendMode.SendRulesArr[i];
                    reflSendMoney = GetSendRulesValuePrice(myOneSendRules, mUserOrderListArr);
                    break;
                }

            }

            return reflSendMoney;
        }



        private float GetSendRulesValuePrice(DSStructon.clsMain.stSendRules myOneSendRules,
                                             DSStructon.clsMain.stProductInf[] mUserOrderListArr)
        {
            int i;
            float OrderProductWeight = 0;
            float OrderProductMoney = 0;
            float OrderProductAmount = 0;
            float OrderProductValue;
            float OrderCharge = 0;

            // A rule with RulesID 0 or less adds no shipping charge.
            if (myOneSendRules.RulesID > 0) //只有在范围的设置大于0的时候才计算，否则不计算邮费
            {
                // The order is measured by total weight for RulesType 0, by goods money for 1 and
                // by item count for any other type.
                if (myOneSendRules.RulesType == 0)//按重量
                {

                    for (i = 0; i < mUserOrderListArr.Length; i++)
                    {
                        OrderProductWeight = OrderProductWeight + (mUserOrderListArr[i].flWeight * mUserOrderListArr[i].intAmount);
                    }
                    OrderProductValue = OrderProductWeight;
                }
                else if (myOneSendRules.RulesType == 1)//按金额
                {
                    for (i = 0; i < mUserOrderListArr.Length; i++)
                    {
                        OrderProductMoney = OrderProductMoney + (mUserOrderListArr[i].flPrice * mUserOrderListArr[i].intAmount);
                    }
                    OrderProductValue = OrderProductMoney;
                }
                else//按货品数量
                {
                    for (i = 0; i < mUserOrderListArr.Length; i++)
                    {
                        OrderProductAmount = OrderProductAmount + mUserOrderListArr[i].intAmount;
                    }
                    OrderProductValue = OrderProductAmount;
                }

                // Up to StartValue the base charge applies.
                if (OrderProductValue <= myOneSendRules.StartValue)
                {
                    OrderCharge = myOneSendRules.StartCharge;
                }
                // With a positive EndValue, values at or above it get EndCharge and values between
                // the limits get the stepped charge.
                if (myOneSendRules.EndValue > 0)
                {
                    if (OrderProductValue >= myOneSendRules.EndValue)
                    {
                        OrderCharge = myOneSendRules.EndCharge;
                    }
                    // Stepped charge: the excess over StartValue is divided by LadderValue and
                    // rounded, and each step adds LadderCharge to StartCharge.
                    if ((OrderProductValue > myOneSendRules.StartValue) &&
                        (OrderProductValue < myOneSendRules.EndValue))
                    {
                        float temp2 = OrderProductValue - myOneSendRules.StartValue;
                        float temp3 = myOneSendRules.LadderValue;
                        if (temp3 == 0)
                            return 0;
                        // Example: StartValue 1, LadderValue 0.5, weight 2.2 gives 1.2 / 0.5 =
                        // 2.4, plus 0.5 is 2.9, which Convert.ToInt32 makes 3. With LadderCharge 3
                        // and StartCharge 10 the charge is 3 × 3 + 10 = 19.
                        int YYY = System.Convert.ToInt32(temp2 / temp3 + 0.5);
                        OrderCharge = YYY * (myOneSendRules.LadderCharge) + myOneSendRules.StartCharge;
                    }

                }
                else
                {
                    // With no positive EndValue the stepped charge grows without an upper limit.
                    if (OrderProductValue > myOneSendRules.StartValue)
                    {
                        float temp2 = OrderProductValue - myOneSendRules.StartValue;
                        float temp3 = myOneSendRules.LadderValue;
                        if (temp3 == 0)
                            return 0;
                        int YYY = System.Convert.ToInt32(temp2 / temp3 + 0.5);
                        OrderCharge = YYY * (myOneSendRules.LadderCharge) + myOneSendRules.StartCharge;
                    }

                }
            }
            // Stays 0 when the rule is inactive.
            return OrderCharge;
        }

        /// <summary>
        /// Returns the FatherID of the area whose AreaID equals ChildID, or -1 when the list is
        /// null or has no such area. It shares the cached area list with GetRegionIDForName.
        /// </summary>
        private int GetFatherIDForChild(int ChildID)
        {
            int i;
            int myFatherID = -1;
            DSStructon.clsMain.stParamterArea[] mAllArea;
            if (Application[EncryptDecrypt.Decrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)
            {
                DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
                myInParamter.intType = 1;
                mAllArea = myClsMain.getAllParameter_AreaInf(myInParamter);
                Application[EncryptDecrypt.Decrypt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = mAllArea;

            }
            else
                mAllArea =
                    (DSStructon.clsMain.stParamterArea[])Application[EncryptDecrypt.Decrypt
                                                                         ("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")];

            if (mAllArea != null)
            {
                for (i = 0; i < mAllArea.Length; i++)
                {
                    // The first entry with the ID wins.
                    if (mAllArea[i].AreaID == ChildID)
                    {
                        myFatherID = mAllArea[i].FatherID;
                        break;
                    }
                }
            }

            return myFatherID;
        }

        /// <summary>
        /// Looks up the pay mode by ID. ChargeMode 1 gives the fixed ChargeVale, ChargeMode 2 gives
        /// ForPric times ChargeVale (200 at 0.02 gives 4), and any other mode gives 0.
        /// </summary>
        private float GetUsePayModeValue(int intPayModeID, float ForPric)
        {
            DSStructon.clsMain.stInParamter mInParamter = new DSStructon.clsMain.stInParamter();
            float flResult = 0;
            DSStructon.clsMain.stPayMode[] mAllPayModeArr;
            if (Application[EncryptDecrypt.Decrypt("")] == null)
            {
                mInParamter.intType = 1;
                mAllPayModeArr = myClsMain.getPayModeInf(mInParamter);
                Application[EncryptDecrypt.Decrypt("")] = mAllPayModeArr;
            }
            else
                mAllPayModeArr =
                    (DSStructon.clsMain.stPayMode[])Application[EncryptDecrypt.Decrypt
                                                                    ("")];

            DSStructon.clsMain.stPayMode myPayMode = myClsMain.GetPayModeByID(mAllPayModeArr, intPayModeID);
            // The two charge modes exclude each other, so at most one of these branches sets the
            // result.
            if (myPayMode.ChargeMode == 1)
            {
                flResult = myPayMode.ChargeVale;
            }
            if (myPayMode.ChargeMode == 2)
            {
                flResult = ForPric * myPayMode.ChargeVale;
            }
            return flResult;
        }

        /// <summary>
        /// Formats a money value with the member's session currency first, then the site currency,
        /// then the plain PriceFormat.
        /// </summary>
        private string MoneyToString(float PriceValue)
        {
            string mResult;

            // A session currency takes precedence over the site currency.
            if (Session[EncryptDecrypt.Decrypt("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")] != null)
            {
                DSStructon.clsMain.stCurrency mStCurrency =
                    (DSStructon.clsMain.stCurrency)Session[EncryptDecrypt.Decrypt
                                                               ("VQBzAGUAcgBDAHUAcgByAGUAbgBjAHkASQBuAGYA")];
                // IsDefault 1 shows the amount as stored; other currencies multiply by
                // ExchangeRate first, so 100 at rate 0.15 is shown as 15.
                if (mStCurrency.IsDefault == 1)
                {
                    if (mStCurrency.DefinitionFormat == "")
                    {
                        mResult = mStCurrency.CurrencySymbol + myClsMain.FormatNumberToString(PriceValue,
                                                                                               mStCurrency.
                                                                                                   PriceDecimalpoint,
                                                                                               mStCurrency.ShowNumType);
                        return mResult;

                    }
                    else
                    {
                        // A non-empty DefinitionFormat replaces a decrypted placeholder in it with
                        // the formatted number, instead of putting the symbol in front.
                        mResult = mStCurrency.DefinitionFormat;
                        mResult = mResult.Replace(EncryptDecrypt.Decrypt("KABQACkA"), myClsMain.FormatNumberToString(PriceValue,
                                                                                         mStCurrency.
                                                                                             PriceDecimalpoint,
                                                                                         mStCurrency.ShowNumType));
                        return mResult;
                    }
                }
                else
                {
                    // Same two layouts as above, applied to the converted amount.
                    if (mStCurrency.DefinitionFormat == "")
                    {
                        mResult = mStCurrency.CurrencySymbol + myClsMain.FormatNumberToString((PriceValue * mStCurrency.ExchangeRate),
                                                                                               mStCurrency.
                                                                                                   PriceDecimalpoint,
                                                                                               mStCurrency.ShowNumType);
                        return mResult;

                    }
                    else
                    {
                        mResult = mStCurrency.DefinitionFormat;
                        mResult = mResult.Replace(EncryptDecrypt.Decrypt("KABQACkA"), myClsMain.FormatNumberToString(
                                                                                         (PriceValue * mStCurrency.ExchangeRate),
                                                                                         mStCurrency.
                                                                                             PriceDecimalpoint,
                                                                                         mStCurrency.ShowNumType));
                        return mResult;
                    }
                }
            }
            else if (mConfigInf.CurrencyInf.CurrencyID > 0)
            {
                // The site currency is never converted; only its symbol or format and its decimal
                // settings are applied.
                if (mConfigInf.CurrencyInf.DefinitionFormat == "")
                {
                    mResult = mConfigInf.CurrencyInf.CurrencySymbol + myClsMain.FormatNumberToString(PriceValue,
                                                                                                     mConfigInf.
                                                                                                         CurrencyInf.
                                                                                                         PriceDecimalpoint,
                                                                                                     mConfigInf.
                                                                                                         CurrencyInf.
                                                                                                         ShowNumType);
                    return mResult;

                }
                else
                {
                    mResult = mConfigInf.CurrencyInf.DefinitionFormat;
                    mResult = mResult.Replace(EncryptDecrypt.Decrypt("KABQACkA"), myClsMain.FormatNumberToString(PriceValue,
                                                                               mConfigInf.CurrencyInf.
                                                                                   PriceDecimalpoint,
                                                                               mConfigInf.CurrencyInf.
                                                                                   ShowNumType));
                    return mResult;
                }
            }
            else
            {
                // With no currency configured, float.ToString uses the site's PriceFormat string.
                return PriceValue.ToString(mConfigInf.PriceFormat);
            }
        }


    }
}
