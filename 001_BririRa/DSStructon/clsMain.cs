using System;

namespace DSStructon
{
	/// <summary>
	/// The shop's data structures. Each area adds its structs to this partial class.
	/// </summary>
	public partial class clsMain
	{
		//调用参数
		public struct stInParamter
		{
			public int intType;
			public string strPar1;
			public string strPar2;
			public string strPar3;
			public int intNum1;
			public int intTemp;
			public int TerminalType;
			public int PageSize;
			public int PageIndex;
		}

		//多语言字符串
		public struct stMessageString
		{
			public string Key;
			public string Value;
		}

		//货币
		public struct stCurrency
		{
			public int CurrencyID;
			public string CurrencyName;
			public string CurrencySymbol;
			public string DefinitionFormat;
			public int PriceDecimalpoint;
			public int TotalDecimalpoint;
			public int TaxDecimalpoint;
			public int ShowNumType;
			public float ExchangeRate;
			public int IsDefault;
		}

		//管理员
		public struct stAdminInf
		{
			public int AdminID;
			public string AdminName;
			public string PassWord;
			public string Purview;
			public int intGrade;
			public DateTime LastTime;
		}

		//网站配置
		public struct stConfigInf
		{
			public string strWebName;
			public string strWebURL;
			public string strCorpName;
			public string strLinkMan;
			public string strTel;
			public string strHandset;
			public string strEmail;
			public string strAddress;
			public string strPostCode;
			public string strICP;
			public string strCopyright;
			public string strBottomInf;
			public string strLogoUrl;
			public string strRegTreaty;
			public string strCheckCode;
			public string strTemplateNumber;
			public string strTemplateUrl;
			public string strHtmlFolder;
			public string strStateExplain;
			public string strMobileStateExplain;
			public int intWebState;
			public int intMobileWebState;
			public int intTemplate;
			public int intUrlRewrite;
			public int intListShowCount;
			public int intNewSum;
			public int intCommendSum;
			public int intSpecialSum;
			public int intSaleSum;
			public int intPointType;
			public float flPointMoneyUnit;
			public int intTaxCess;
			public float flCess;
			public int intDatSizeType;
			public int IsHtml;
			public int IsSelCharSet;
			public int SessionTimeOut;
			public string CharSet;
			public stLanguageInf[] LanguageInf;
			public string PriceFormat;
			public stCurrency CurrencyInf;
			public int PostageMode;
			public int OFVerifyType;
			public int SmallPicW;
			public int SmallPicH;
			public int Banner2Type;
			public string Banner2Url;
			public string Banner2Link;
			public int Banner2W;
			public int Banner2H;
			public int Banner3Type;
			public string Banner3Url;
			public string Banner3Link;
			public int Banner3W;
			public int Banner3H;
			public int Banner4Type;
			public string Banner4Url;
			public string Banner4Link;
			public int Banner4W;
			public int Banner4H;
			public string SysEmail;
			public int MailComponent;
			public string SMTPServer;
			public int MailPort;
			public string SMTPUser;
			public string SMTPPass;
			public string SMTPEmail;
			public string SMTPCC;
			public int SMTPValidate;
			public int IsLoginVerify;
			public string TargetMode;
			public int NewsListCount;
			public int NewsListCharNum;
			public int TBCID;
			public string appkey;
			public string appsecret;
			public string Software_Inf;
			public DateTime SysUpdate;
		}
	}
}
