using System;

namespace DSStructon
{
	/// <summary>
	/// 会员中心的结构:广告、在线客服、系统邮件、收货人、退换货、快递公司、订单设置、IM 类型。
	/// </summary>
	public partial class clsMain
	{
		//广告(DS_adInf):adType 广告类型(2漂浮,3轮换,4暂停,5对联,8代码),PageCode 所在页面(7 会员中心)
		public struct stadInf
		{
			public int adID;
			public string adName;
			public int adType;
			public string PageCode;
			public string Explain;
			public string Content;
			public string Par1;
			public string Par2;
			public string Par3;
			public string Par4;
			public string Par5;
			public stadItem[] adItem;
		}

		//广告项目(DS_adItem)
		public struct stadItem
		{
			public int ItemID;
			public int adID;
			public int intType;
			public string strUrl;
			public string strImage;
			public string strMsg;
			public int intPar1;
			public int intPar2;
		}

		//在线客服设置:KFType 1 QQ,2 旺旺,3 智能客服;IsPageShowN 第 N 个页面是否显示
		public struct stKFConfig
		{
			public int KFType;
			public string AccountName;
			public string strUrl;
			public int IsPageShow0;
			public int IsPageShow1;
			public int IsPageShow2;
			public int IsPageShow3;
			public int IsPageShow4;
			public int IsPageShow5;
			public int IsPageShow6;
			public int IsPageShow7;
		}

		//系统邮件模板(DS_SysEmail):IsAuto 0 自动发送
		public struct stSysEmail
		{
			public int EmailType;
			public int IsAuto;
			public string EmailTitle;
			public string EmailContent;
			public string RecipientsEmail;
		}

		//待发送的邮件:intFormat 1 HTML
		public struct stEmail
		{
			public string strSubject;
			public string strBody;
			public string strTo;
			public string strFrom;
			public int intFormat;
			public string SMTPServer;
			public string SMTPUser;
			public string SMTPPass;
			public string SMTPCC;
			public int SMTPValidate;
			public int MailComponent;
			public int MailPort;
		}

		//收货人(DS_UserInceptInf)
		public struct stUserInceptInf
		{
			public int InceptID;
			public int UserID;
			public string strTrueName;
			public string strTrueName2;
			public int intSex;
			public string strTel;
			public string strHandset;
			public string strPostCode;
			public string strEmail;
			public string strAddress;
			public string strCity;
			public int AreaOneID;
			public int AreaTwoID;
			public int IsDefault;
		}

		//退换货申请(DS_OFReShip):ReShipState 0 待审核,1 已受理,2 已寄回,3 审核通过待寄回,4 不通过,5 完成
		public struct stOFReShip
		{
			public int ReShipID;
			public string ReShipNum;
			public string OFID;
			public int UserID;
			public string InUserName;
			public DateTime ReShipTime;
			public float ReShipMoney;
			public int ReShipState;
			public int ExpressCorpID;
			public string ExpressNum;
			public string InAddress;
			public string InEmail;
			public string InHandset;
			public string InPostCode;
			public string InTel;
			public string ApplyRemark;
			public string Remark;
			public string CheckExplain;
			public DateTime CheckTime;
			public int ReShipAddress;
			public stProductInf[] ItemArr;
		}

		//退换货/发货查询条件:KeyType 0 申请编号,1 订单号,2 收货人;SearchType 1 会员查询;intTemp 状态(-1 全部)
		public struct stOFConsignSearchParamter
		{
			public int KeyType;
			public string SearchKey;
			public int SearchType;
			public int intUserID;
			public int intTemp;
			public string strStartDate;
			public string strEndDate;
		}

		//快递公司(DS_ExpressCorp)
		public struct stExpressCorp
		{
			public int ExpressCorpID;
			public string CorpName;
			public string InquireUrl;
			public string LinkMan, LinkTel, CorpEmail, Fax, CorpUrl, TaxNumber, PostCode, OpenBank, BankAccount, CorpKind, CorpAddress, InvoiceAddress, Remark;
		}

		//订单设置(DS_OrderConfig)
		public struct stOrderConfig
		{
			public int ReShipExpressDays;
			public string OFPrintFormat;
			public string OFPrintFormatDefault;
			public string DownToExcelField;
		}

		//即时通讯类型(DS_ParamterIM)
		public struct stParamterIM
		{
			public int IMID;
			public string IMName;
			public int IsDefault;
		}
	}
}
