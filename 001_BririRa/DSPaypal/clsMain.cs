using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Configuration;

namespace DSPaypal
{
	/// <summary>
	/// 信用卡付款:经 PayPal 的 NVP 接口 DoDirectPayment 扣款(API 用户名、密码、签名来自付款方式)。
	/// 接口地址由设置指定:appSetting StandInUrl(启动时写入 StandIns.config,指向本机的 PayPal 替身)+ "paypal/nvp"。
	/// StartPay 发出请求,ExcuteReslut 取回结果。
	/// </summary>
	public class clsMain
	{
		//PayPal API 的身份
		public struct stAPIInf
		{
			public string UserName;
			public string Password;
			public string Signature;
		}

		//付款人与信用卡
		public struct stBuyerInf
		{
			public string FirstName;
			public string LastName;
			public string Address1;
			public string City;
			public string State;
			public string ZipCode;
			public string CartType;
			public string CardNumber;
			public string expMonth;
			public string expYear;
			public string CVV2;
			public float Amount;
			public stAPIInf APIInf;
		}

		//PayPal 返回的一条错误
		public struct stErrInf
		{
			public string LongMessage;
		}

		//付款结果
		public struct stResultInf
		{
			public bool IsSuccess;
			public stErrInf[] ErrInf;
		}

		private stResultInf myResult = new stResultInf();

		private static string ApiUrl
		{
			get { return (WebConfigurationManager.AppSettings["StandInUrl"] ?? "").TrimEnd('/') + "/paypal/nvp"; }
		}

		//发出扣款请求
		public void StartPay(stBuyerInf myBuyer)
		{
			StringBuilder sb = new StringBuilder("METHOD=DoDirectPayment&VERSION=56.0&PAYMENTACTION=Sale");
			Add(sb, "USER", myBuyer.APIInf.UserName);
			Add(sb, "PWD", myBuyer.APIInf.Password);
			Add(sb, "SIGNATURE", myBuyer.APIInf.Signature);
			Add(sb, "AMT", myBuyer.Amount.ToString("0.00", CultureInfo.InvariantCulture));
			Add(sb, "CREDITCARDTYPE", myBuyer.CartType);
			Add(sb, "ACCT", (myBuyer.CardNumber ?? "").Replace(" ", ""));
			Add(sb, "EXPDATE", (myBuyer.expMonth ?? "").PadLeft(2, '0') + myBuyer.expYear);
			Add(sb, "CVV2", myBuyer.CVV2);
			Add(sb, "FIRSTNAME", myBuyer.FirstName);
			Add(sb, "LASTNAME", myBuyer.LastName);
			Add(sb, "STREET", myBuyer.Address1);
			Add(sb, "CITY", myBuyer.City);
			Add(sb, "STATE", myBuyer.State);
			Add(sb, "ZIP", myBuyer.ZipCode);
			Add(sb, "COUNTRYCODE", "CN");
			myResult = new stResultInf();
			string strAnswer;
			try
			{
				using (WebClient myClient = new WebClient())
				{
					myClient.Encoding = Encoding.UTF8;
					myClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
					strAnswer = myClient.UploadString(ApiUrl, sb.ToString());
				}
			}
			catch (WebException ex)
			{
				myResult.ErrInf = new stErrInf[] { new stErrInf { LongMessage = ex.Message } };
				return;
			}
			System.Collections.Specialized.NameValueCollection myAnswer = HttpUtility.ParseQueryString(strAnswer);
			string strAck = myAnswer["ACK"] ?? "";
			myResult.IsSuccess = strAck == "Success" || strAck == "SuccessWithWarning";
			List<stErrInf> myErr = new List<stErrInf>();
			for (int i = 0; myAnswer["L_LONGMESSAGE" + i] != null || myAnswer["L_SHORTMESSAGE" + i] != null; i++)
			{
				myErr.Add(new stErrInf { LongMessage = myAnswer["L_LONGMESSAGE" + i] ?? myAnswer["L_SHORTMESSAGE" + i] });
			}
			if (!myResult.IsSuccess && myErr.Count == 0) myErr.Add(new stErrInf { LongMessage = strAck });
			myResult.ErrInf = myErr.Count == 0 ? null : myErr.ToArray();
		}

		//最近一次 StartPay 的结果
		public stResultInf ExcuteReslut()
		{
			return myResult;
		}

		private static void Add(StringBuilder sb, string strName, string strValue)
		{
			sb.Append("&" + strName + "=" + HttpUtility.UrlEncode(strValue ?? ""));
		}
	}
}
