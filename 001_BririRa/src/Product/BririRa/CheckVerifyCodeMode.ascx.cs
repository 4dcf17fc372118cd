/*
 * Checks a code number the visitor enters, but only after the typed verification text matches the
 * value held in session. It then looks up the code record and reports one of three outcomes: no
 * such code, a first check, or a repeat check with its count and date. For a found record it also
 * stores the caller's address and the current time. Page_Load loads the shared configuration and
 * sets the button and validator text.
 */
using DSLibrary;
using DSStructon;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using XGVAP29pn35nHcHdyF2;

namespace BririRa.TP1
{
  public class CheckVerifyCodeMode : System.Web.UI.UserControl
  {
    private DSStructon.clsMain.stConfigInf configInf;
    protected LanguagesManage myLanguagesDeal;
    protected Label lbCodeType;
    protected TextBox txtCodeNumber;
    protected TextBox txtVerifyCode;
    protected Image Image1;
    protected RequiredFieldValidator rfvCodeNumber;
    protected RequiredFieldValidator rfvVerifyCode;
    protected Label lbMessage;
    protected Button btSubmint;
    private DSLibrary.clsMain mainDeal = new DSLibrary.clsMain();

    /// <summary>
    /// Configuration comes from application state when it is present; otherwise it is fetched once
    /// and stored there for later requests to reuse.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      this.mainDeal.Connection = this.Application[ALa2hyuA.fzt("AAkEEQQOAgEdGQYrFxYPPhI3DTMLKwwpBSgQ")].ToString();
      if (this.Application[ALa2hyuA.fzt("AAkEEQQOAgEdGQYrFxYPPhI3DTMLKwwpBSgQ")] == null)
      {
        this.configInf = this.mainDeal.getConfigInf();
        this.Application[ALa2hyuA.fzt("AAkEEQQOAgEdGQYrFxYPPhI3DTMLKwwpBSgQ")] = (object) this.configInf;
      }
      else
        this.configInf = (DSStructon.clsMain.stConfigInf) this.Application[ALa2hyuA.fzt("AAkEEQQOAgEdGQYrFxYPPhI3DTMLKwwpBSgQ")];
      this.S_Languages_show();
    }

    private void S_Languages_show()
    {
      this.btSubmint.Text = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("CwIXCgQCFgMHCwYnHh4="));
      this.rfvVerifyCode.ErrorMessage = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TABvAGcAaQBuAFQAZQB4AHQAQwBvAGQAZQBSAGUAcQB1AGUAcwB0AA=="));
    }

    protected void btSubmint_Click(object sender, EventArgs e)
    {
      var stInParamter = new DSStructon.clsMain.stInParamter();
      var strB = this.txtVerifyCode.Text.Trim();
      // This is a plain string comparison, so it is case-sensitive. A missing session value never
      // equals the trimmed input, so it shows the error message.
      if ((string) this.Session[ALa2hyuA.fzt("BwMXCA8SHBcYBz8XCiERHA4sFT8bGgYEEg==")] != strB)
      {
        this.lbMessage.Text = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("TABvAGcAaQBuAFYAZQByAGkAZgB5AEMAbwBkAGUARQByAHIAbwByAA=="));
      }
      else
      {
        // The query is built from intType 1, the entered number and the label's code type.
        stInParamter.intType = 1;
        stInParamter.strPar1 = this.txtCodeNumber.Text;
        stInParamter.strPar2 = this.lbCodeType.Text;
        var checkVerifyCodeInf = this.mainDeal.getCheckVerifyCodeInf(stInParamter);
        // A CodeID of 0 means no matching record. The entered number is HTML-encoded before it
        // goes into the message.
        if (checkVerifyCodeInf.CodeID == 0)
        {
          this.lbMessage.Text = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("QwBoAGUAYwBrAFYAZQByAGkAZgB5AEMAbwBkAFQAZQB4AHQATgBvAG4AZQBNAHMAZwA=")).Replace(ALa2hyuA.fzt("KAAwACkA"), HttpUtility.HtmlEncode(stInParamter.strPar1));
        }
        else
        {
          // A CheckCount of 0 marks the first check. Otherwise the message shows the earlier count
          // and the earlier CheckDate, which is read here before it is overwritten below.
          if (checkVerifyCodeInf.CheckCount == 0)
          {
            this.lbMessage.Text = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("QwBoAGUAYwBrAFYAZQByAGkAZgB5AEMAbwBkAFQAZQB4AHQAUwB1AGMAYwBlAHMAcwBNAHMAZwA="));
          }
          else
          {
            var str1 = this.myLanguagesDeal.GetMyString(ALa2hyuA.fzt("QwBoAGUAYwBrAFYAZQByAGkAZgB5AEMAbwBkAFQAZQB4AHQAVQBzAGUAZABNAHMAZwA="));
            var str2 = str1.Replace(ALa2hyuA.fzt("KAAwACkA"), checkVerifyCodeInf.CheckCount.ToString()).Replace(ALa2hyuA.fzt("KAAxACkA"), checkVerifyCodeInf.CheckDate.ToString());
            this.lbMessage.Text = str2;
          }
          // Only records that were found are updated, with the new address and time replacing the
          // earlier values before the save.
          checkVerifyCodeInf.CheckIP = this.Page.Request.UserHostAddress;
          checkVerifyCodeInf.CheckDate = DateTime.Now;
          this.UpdateVerifyCodeInf(checkVerifyCodeInf);
        }
      }
    }

    private void UpdateVerifyCodeInf(DSStructon.clsMain.stCheckVerifyCode w)
    {
      this.mainDeal.UpdateCheckVerifyCodeInf(w);
    }
  }
}
