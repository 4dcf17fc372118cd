using System;
using System.Text;
using System.Web;

namespace BririRa.TP1
{
	/// <summary>
	/// 模板顶部:网站名称,网站的语言(网站配置的 LanguageInf)与货币(DS_Currency)。点选的语言(其 CharSet)记入
	/// Session["LanguageID"],货币(stCurrency)记入 Session["ChosenCurrency"],供其后载入的主控件使用。
	/// </summary>
	public class WebTop : StoreControl
	{
		protected string mstrChoose = "";

		protected void Page_Load(object sender, EventArgs e)
		{
			LoadConfig();
			StringBuilder myRes = new StringBuilder();
			for (int i = 0; mConfigInf.LanguageInf.Length > 1 && i < mConfigInf.LanguageInf.Length; i++)
			{
				if (mConfigInf.LanguageInf[i].LanguageKey == Request.QueryString["language"])
				{
					Session["LanguageID"] = mConfigInf.LanguageInf[i].LanguageKey;
				}
				myRes.Append("<a href='" + ChooseUrl("language", mConfigInf.LanguageInf[i].LanguageKey) + "'>" + mConfigInf.LanguageInf[i].LanguageTitle + "</a> ");
			}
			DSStructon.clsMain.stCurrency[] arrCurrency = mMain.getAllCurrencyInf(new DSStructon.clsMain.stInParamter());
			for (int i = 0; arrCurrency != null && arrCurrency.Length > 1 && i < arrCurrency.Length; i++)
			{
				if (arrCurrency[i].CurrencyID.ToString() == Request.QueryString["CurrencyID"])
				{
					Session["ChosenCurrency"] = arrCurrency[i];
				}
				myRes.Append("<a href='" + ChooseUrl("CurrencyID", arrCurrency[i].CurrencyID.ToString()) + "'>" + arrCurrency[i].CurrencyName + "</a> ");
			}
			mstrChoose = myRes.ToString();
		}

		//本页地址,参数 strName 换为 strValue
		private string ChooseUrl(string strName, string strValue)
		{
			System.Collections.Specialized.NameValueCollection myQuery = HttpUtility.ParseQueryString(Request.Url.Query);
			myQuery[strName] = strValue;
			return HttpUtility.HtmlAttributeEncode(Request.Path + "?" + myQuery.ToString());
		}
	}
}
