/*
 * Builds the site's current message list for the dtlctmessage DataList. Page_Load gets the
 * configuration the same way the site-map control does, and calls FillList only on the first
 * request, not on postbacks. FillList takes the message array from an application-wide cache,
 * filling it on first use with getAllMessageInf. It keeps each message whose terminal-type flag
 * and start–end window match, and writes HTML-decorated titles into a six-column DataTable. That
 * table is kept in mOutTable and bound to the list. Nothing in this file refreshes the cache once
 * it holds an array, so every visitor sees the same fetched set.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DSStructon;
using XGVAP29pn35nHcHdyF2;


namespace BririRa.TP1
{
    /// <summary>
    ///		SiteMessage 的摘要说明。
    /// </summary>
    public class SiteMessage : System.Web.UI.UserControl
    {

        DSLibrary.clsMain mDSPublicConn = new DSLibrary.clsMain();
        #region ======公共信息======
        private clsMain.stConfigInf mConfigInf;//公共参数

        protected LanguagesManage myLanguagesDeal;//多语言处理类
        #endregion

        protected System.Web.UI.WebControls.Label lbTerminalType;
        protected System.Web.UI.WebControls.DataList dtlctmessage;

        /// <summary>
        /// This stays an empty table on postbacks, or when FillList returns early, and is replaced
        /// only when FillList runs to the end.
        /// </summary>
        protected System.Data.DataTable mOutTable = new System.Data.DataTable();//消息列表   

        protected void Page_Load(object sender, System.EventArgs e)
        {
            mDSPublicConn.Connection = Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")].ToString();
            if (Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")] == null)
            {
                mConfigInf = mDSPublicConn.getConfigInf();
                Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")] = mConfigInf;
            }
            else
            {
                mConfigInf = (clsMain.stConfigInf)Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAEMAbwBuAG4ARQB4AA==")];
            }
            if (!Page.IsPostBack)
            {
                FillList();
            }
        }
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
        }
        private void FillList()
        {
            DataTable vDataTable = new DataTable();

            DataRow vRow=null;//行数据
            int i;
            // The flag is reset to true for each message, so any terminal type other than 1, 2 or
            // 3 shows every message in its time window.
            bool vShowFlag = true;
            clsMain.stInParamter vInParamter=new clsMain.stInParamter();
            clsMain.stMessageInf[] vMessageInf;            

            // The array is cached in application state, so all users and instances share whatever
            // the first caller fetched.
            if (Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAE0AZQBzAFQAeQBwAGUAQwBhAGMAaABlAA==")] == null)
            {
                vInParamter.intType = 0; //仅显示有效的消息
                vMessageInf = mDSPublicConn.getAllMessageInf(vInParamter);
                Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAE0AZQBzAFQAeQBwAGUAQwBhAGMAaABlAA==")] = vMessageInf;
            }
            else
            {
                vMessageInf = (clsMain.stMessageInf[])Application[ALa2hyuA.fzt("WABIAF8AQQBkAG0AaQBuAE0AZQBzAFQAeQBwAGUAQwBhAGMAaABlAA==")];
            }


            
            // If the fetch returned null, null was stored, so the next request fetches again.
            // Returning here leaves the list unbound and mOutTable empty.
            if (vMessageInf == null) return;
           
            //定义需要存储的表头
            vDataTable.Columns.Add(ALa2hyuA.fzt("TQBzAGcASQBEAA=="), typeof(Int32));//Index index
            vDataTable.Columns.Add(ALa2hyuA.fzt("TQBzAGcAVABpAHQAbABlAA=="), typeof(string));//标题
            vDataTable.Columns.Add(ALa2hyuA.fzt("TQBzAGcATABpAG4AawA="), typeof(string));//连接
            vDataTable.Columns.Add(ALa2hyuA.fzt("UwB0AGEAcgB0AFQAaQBtAGUA"), typeof(string));//开始时间
            vDataTable.Columns.Add(ALa2hyuA.fzt("RQBuAGQAVABpAG0AZQA="), typeof(string));//结束时间
            vDataTable.Columns.Add(ALa2hyuA.fzt("TQBzAGcAVABpAHQAbABlADIA"), typeof(string));//展示出来的标题

            try
            {
                // The terminal type comes from the label's text. Empty or non-numeric text throws
                // and falls back to 1, which filters on the PC flag.
                vInParamter.TerminalType = Convert.ToInt32(lbTerminalType.Text);
            }
            catch
            {
                vInParamter.TerminalType = 1;
            }

            for (i = 0; i < vMessageInf.Length; i = 1+i)
            {

             
                vShowFlag = true;
                // Types 1, 2 and 3 pick IsPcShow, IsMobileShow and IsMiniShow, and only a flag
                // value of exactly 1 shows the message. For example, with type 2 and IsMobileShow
                // 0 the message is hidden.
                if (vInParamter.TerminalType > 0)
                {
                    if (vInParamter.TerminalType==1)
                    {
                        if (vMessageInf[i].IsPcShow == 1)
                        {
                            vShowFlag = true;
                        }
                        else
                        {
                            vShowFlag = false;
                        }
                    }
                    if (vInParamter.TerminalType == 2)
                    {
                        if (vMessageInf[i].IsMobileShow==1)
                        {
                            vShowFlag = true;
                        }
                        else
                        {
                            vShowFlag = false;
                        }
                    }
                    if (vInParamter.TerminalType == 3)
                    {
                        if (vMessageInf[i].IsMiniShow == 1)
                        {
                            vShowFlag = true;
                        }
                        else
                        {
                            vShowFlag = false;
                        }

                    }

                }


                // Both bounds are inclusive and DateTime.Now is read twice. For example, a message
                // from 9:00 to 17:00 is kept at 12:00 and dropped at 17:01.
                if (vMessageInf[i].StartTime     <= DateTime.Now && vMessageInf[i].EndTime >= DateTime.Now && vShowFlag)
                {
                    vRow = vDataTable.NewRow();

                    vRow[0] = vMessageInf[i].MsgID;
                   
                    // The colour wrap is applied first and bold is wrapped around it, so a bold
                    // coloured title becomes bold(font(title)).
                    if (vMessageInf[i].TitleColor != "")
                    {
                        vRow[1] = "<font color=" + vMessageInf[i].TitleColor + ">" + vMessageInf[i].MsgTitle + ALa2hyuA.fzt("PAAvAGYAbwBuAHQAPgA=");
                    }
                    else
                    {
                        vRow[1] = vMessageInf[i].MsgTitle;
                    }
                    if (vMessageInf[i].IsBold == 1)
                    {
                        vRow[1] = ALa2hyuA.fzt("PABiAD4A") + vRow[1].ToString() + ALa2hyuA.fzt("PAAvAGIAPgA=");
                    }
                    vRow[2] = vMessageInf[i].MsgLink ;

                    // Both dates are formatted with the same FormatDateTime mode argument, 1.
                    vRow[3] = mDSPublicConn.FormatDateTime(vMessageInf[i].StartTime, 1);
                    vRow[4] = mDSPublicConn.FormatDateTime(vMessageInf[i].EndTime, 1);

                    // Column 5 wraps the already decorated title in an anchor to MsgLink. Without
                    // a link it is the same text as column 1.
                    if (vMessageInf[i].MsgLink != "")
                    {
                        vRow[5] = "<a href='" + vMessageInf[i].MsgLink + ALa2hyuA.fzt("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A") + vRow[1].ToString() + ALa2hyuA.fzt("PAAvAGEAPgA=");
                    }
                    else
                    {
                        vRow[5] = vRow[1];
                    }



                    //添加一行数据
                    vDataTable.Rows.Add(vRow);
                }
            }

            // mOutTable refers to the same table that is bound below.
            mOutTable = vDataTable;
            // Any exception from binding is swallowed, so a binding failure leaves the list empty
            // with no error shown.
            try
            {
                dtlctmessage.DataSource = vDataTable;//绑定数据
                dtlctmessage.DataBind();
            }
            catch
            {
            }
        }
    }
}
