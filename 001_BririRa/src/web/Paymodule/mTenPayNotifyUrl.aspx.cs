/*
 * Receives TenPay V3 payment notifications. It reads the posted result and recovers the order from
 * the first 17 characters of out_trade_no. It then checks the signature with the key stored on the
 * order's pay mode. On a valid success notice for an order not yet paid or invalidated, it marks
 * the order and saves a bill record holding the transaction id. It finally writes an XML reply
 * built from return_code and return_msg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DSLibrary;
using Senparc.Weixin.TenPay.V3;
using XGVAP29pn35nHcHdyF2;

namespace BririRa
{
    public class mTenPayNotifyUrl : System.Web.UI.Page
    {
        public mTenPayNotifyUrl()
        {
        }
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        clsMain mClsMain = new clsMain();
        protected void Page_Load(object sender, EventArgs e)
        {
            mClsMain.Connection = Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")].ToString();
            if (Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")] == null)
            {
                mConfigInf = mClsMain.getConfigInf();
                Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application[ALa2hyuA.fzt("Uwl5AHMAVAB5AGcAYQBCAGQAdg")];
            }
            try
            {
                string transactionId, Userkey;
                 
                // The handler reads the notification posted to this page.
                ResponseHandler resHandler = new ResponseHandler(null);
                string return_code = resHandler.GetParameter(ALa2hyuA.fzt(""));
                string return_msg = resHandler.GetParameter(ALa2hyuA.fzt(""));
                string out_trade_no = resHandler.GetParameter(ALa2hyuA.fzt(""));
                 
                transactionId = resHandler.GetParameter(ALa2hyuA.fzt("dAByAGEAbgBzAGEAYwB0AGkAbwBuAF8AaQBkAA=="));
                // out_trade_no is the order id plus a random suffix. A value shorter than 17
                // characters makes Substring throw, and the outer catch then ends the request with
                // nothing written.
                Userkey = out_trade_no.Substring(0, 17);
                DSStructon.clsMain.stOrderForm mOrderForm = new DSStructon.clsMain.stOrderForm();
                DSStructon.clsMain.stInParamter mInPar2 = new DSStructon.clsMain.stInParamter();
                mInPar2.intType = 0;
                mInPar2.strPar1 = Userkey;
                mOrderForm = mClsMain.getOrderForm(mInPar2);
                DSStructon.clsMain.stPayMode mPayModerr = mClsMain.GetPayModeByID(mOrderForm.OFPayModeID);
                string Appid = mPayModerr.strRemark3;
                string Mch_id = mPayModerr.strRemark1;
                string key = mPayModerr.strRemark2;

                // The signature check needs the same key the order was placed with, so SetKey must
                // come before IsTenpaySign.
                resHandler.SetKey(key);//密钥需要设置一致，这样才能解析出来
                string success = "";

                if (resHandler.IsTenpaySign() && return_code.ToUpper() == ALa2hyuA.fzt("UwBVAEMAQwBFAFMAUwA="))
                {
                    success = ALa2hyuA.fzt("");
                    // Only orders with no gathering recorded and not invalid are updated. A
                    // repeated notice for the same order therefore replies but changes nothing.
                    if (mOrderForm.OFSGathering == 0 && mOrderForm.OFIsInvalid == 0) //判断状态是否已经解析过了，解析过了就不做逻辑处理了；
                    {
                        UpdateOrderForm(mOrderForm, transactionId);
                    }
                }
                else
                {
                    success = ALa2hyuA.fzt("dwByAG8AbgBnAA==");
                }
                // The reply echoes the received return_code and return_msg in a fixed XML
                // template, whatever the signature check decided.
                string strSuccess = string.Format(ALa2hyuA.fzt("PAB4AG0AbAA+AA0ACgAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAA8AHIAZQB0AHUAcgBuAF8AYwBvAGQAZQA+ADwAIQBbAEMARABBAFQAQQBbAHsAMAB9AF0AXQA+ADwALwByAGUAdAB1AHIAbgBfAGMAbwBkAGUAPgANAAoAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgADwAcgBlAHQAdQByAG4AXwBtAHMAZwA+ADwAIQBbAEMARABBAFQAQQBbAHsAMQB9AF0AXQA+ADwALwByAGUAdAB1AHIAbgBfAG0AcwBnAD4ADQAKACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAPAAvAHgAbQBsAD4A"), return_code, return_msg);

                Response.Write(strSuccess);
            }
            catch (Exception)
            {
            }

        }
        public void Write(string strIn)
        {
        }
         
        #region 修改表单状态 
        /// <summary>
        /// Sets the order's status to a fixed code through UpdateOrderForm, then records the
        /// payment. The value passed in as outtradeno is the notification's transaction id.
        /// </summary>
        private void UpdateOrderForm(DSStructon.clsMain.stOrderForm stOF, string outtradeno)
        {
            DSStructon.clsMain.stInParamter mInPar = new DSStructon.clsMain.stInParamter();
            mInPar.intType = 0;
            mInPar.strPar1 = stOF.OFID;
            mInPar.strPar2 = ALa2hyuA.fzt("MgA=");
            mClsMain.UpdateOrderForm(mInPar);
            SaveOFBillInf(stOF, outtradeno);
        }
        /// <summary>
        /// Saves one bill record for the order. It holds the full OFMoneySum, the payer and pay
        /// mode copied from the order, a bill number made of a fixed prefix plus OFID, and the
        /// transaction id in Remark. Any exception is swallowed, so if this save fails the order
        /// stays updated with no bill.
        /// </summary>
        private void SaveOFBillInf(DSStructon.clsMain.stOrderForm stOF, string outtradeno)
        {
            DSStructon.clsMain.stInParamter mInPar = new DSStructon.clsMain.stInParamter();
            try
            {
                DSStructon.clsMain.stOFBillInf mOFBillInf = new DSStructon.clsMain.stOFBillInf();
                mOFBillInf.GatheringAccount = "";
                mOFBillInf.GatheringBank = "";
                mOFBillInf.GatheringMode = 0;
                mOFBillInf.GatheringTime = DateTime.Now;
                mOFBillInf.GathieringMoney = stOF.OFMoneySum; 
                mOFBillInf.OFID = stOF.OFID;
                mOFBillInf.Operator = "";
                mOFBillInf.PaymentMan = stOF.PayUserTrueName;
                mOFBillInf.PaymentMode = stOF.OFPayMode;
                mOFBillInf.PaymentModeID = stOF.OFPayModeID;
                mOFBillInf.Remark = outtradeno;
                mOFBillInf.AccountID = 0;
                mOFBillInf.UserName = stOF.PayUserName;
                mOFBillInf.UserID = stOF.UserID;
                mOFBillInf.BillNum = ALa2hyuA.fzt("QgA=") + stOF.OFID;
                mInPar.intType = 0; 
                mClsMain.SaveOFBillInf(mOFBillInf, mInPar); 
            }
            catch { }
        }
        #endregion

    }
}
