/*
 * Backs a registration user control by loading configuration and localized message strings,
 * caching both in application state so later requests reuse them. Page_Load must run before
 * GetMessageString, because the message file path depends on the CharSet of the configuration it
 * loads.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BririRa.TP1 {
	public class UserRegMain : System.Web.UI.UserControl {
		protected System.Web.UI.HtmlControls.HtmlForm	Form1	;
		protected BririRa.UserControl.UserReg UserReg1			;

		DSLibrary.clsMain		fct = new DSLibrary.clsMain()	;
		DSStructon.clsMain.stConfigInf	fcs				;

		public UserRegMain() {
		}
	
		protected void Page_Load(object sender, System.EventArgs e) {
			// 在此处提交用于控制页的用户代码
			fct.Connection = Application["ConnectionString"].ToString();
			// The configuration is read through fct only on the first request; afterwards every
			// instance shares the cached struct.
			if(Application["ConfigInf"] == null) {
				fcs = fct.getConfigInf();
				Application["ConfigInf"] = fcs;
			}
			else {
				fcs = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
			}
		}//Page_Load

		protected string GetMessageString(string Key) {
			DSStructon.clsMain.stMessageString[] messageStringArray;
			if(Application["MessageString"] == null) {
				string strMessage = Request.PhysicalApplicationPath;
				// Adds a trailing backslash so the parts join correctly, e.g. C:\site becomes
				// C:\site\Languages\<CharSet>\Resources.xml.
				if(!strMessage.EndsWith(@"\")) {
					strMessage += @"\";
				}
				strMessage = strMessage + "Languages\\" + fcs.CharSet + @"\Resources.xml";
				messageStringArray = fct.getAllMessageString(strMessage);
				// Once cached, later requests reuse this array even if their CharSet differs.
				Application["MessageString"] = messageStringArray;
			}
			else {
				messageStringArray = (DSStructon.clsMain.stMessageString[])Application["MessageString"];
			}

			string MessageString = fct.getMessageKey(messageStringArray,Key);
			return MessageString;
		}//GetMessageString
		
		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent() {    
		}

	}//UserRegMain
}//BririRa.TP1
