// STAND-IN for Senparc.Weixin.TenPay (WeChat Pay V3 in Senparc's naming): only the members the pay pages call
// (Module/PayModule/mTenPay.aspx, Paymodule/mTenPayNotifyUrl.aspx), written from their callers.
// The unified order goes to the local WeChat Pay stand-in (appSetting StandInUrl + "tenpay/pay/unifiedorder", shaped like
// api.mch.weixin.qq.com/pay/unifiedorder); signing, random strings and the notify parsing are done as WeChat Pay specifies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Xml;

namespace Senparc.Weixin.TenPay
{
	public enum TenPayV3Type
	{
		JSAPI,
		NATIVE,
		APP,
		MWEB
	}
}

namespace Senparc.Weixin.TenPay.V3
{
	public static class TenPayV3Util
	{
		static readonly Random random = new Random();

		//length 位随机数字
		public static string BuildRandomStr(int length)
		{
			StringBuilder sb = new StringBuilder();
			lock (random)
			{
				for (int i = 0; i < length; i++) sb.Append((char)('0' + random.Next(10)));
			}
			return sb.ToString();
		}

		public static string GetNoncestr()
		{
			return MD5(Guid.NewGuid().ToString("N"), Encoding.UTF8);
		}

		public static string GetTimestamp()
		{
			return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
		}

		//大写十六进制的 MD5
		internal static string MD5(string text, Encoding encoding)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
			{
				StringBuilder sb = new StringBuilder();
				foreach (byte b in md5.ComputeHash(encoding.GetBytes(text))) sb.Append(b.ToString("X2"));
				return sb.ToString();
			}
		}

		//WeChat Pay 的签名串:参数按名称的 ASCII 顺序,跳过空值与 sign,"k=v&…&key=商户密钥"
		internal static string SignText(SortedDictionary<string, string> parameters, string key)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> p in parameters)
			{
				if (!string.IsNullOrEmpty(p.Value) && p.Key != "sign" && p.Key != "key") sb.Append(p.Key + "=" + p.Value + "&");
			}
			return sb.Append("key=" + key).ToString();
		}
	}

	public class RequestHandler
	{
		protected readonly SortedDictionary<string, string> Parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);

		public RequestHandler(HttpContext httpContext)
		{
		}

		public void SetParameter(string parameter, string parameterValue)
		{
			if (!string.IsNullOrEmpty(parameter)) Parameters[parameter] = parameterValue ?? "";
		}

		public string GetParameter(string parameter)
		{
			string value;
			return Parameters.TryGetValue(parameter, out value) ? value : "";
		}

		//签名(大写 MD5),key 为参数名 "key",value 为商户密钥
		public string CreateMd5Sign(string key, string value)
		{
			return TenPayV3Util.MD5(TenPayV3Util.SignText(Parameters, value), Encoding.UTF8);
		}

		public string ParseXML()
		{
			StringBuilder sb = new StringBuilder("<xml>");
			foreach (KeyValuePair<string, string> p in Parameters)
			{
				if (p.Value != "") sb.Append("<" + p.Key + "><![CDATA[" + p.Value + "]]></" + p.Key + ">");
			}
			return sb.Append("</xml>").ToString();
		}
	}

	//微信支付的通知:读取 POST 的 <xml> 以及表单与查询参数
	public class ResponseHandler
	{
		readonly SortedDictionary<string, string> parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);
		string key = "";

		public ResponseHandler(HttpContext httpContext)
		{
			HttpContext context = httpContext ?? HttpContext.Current;
			if (context == null) return;
			HttpRequest request = context.Request;
			foreach (string k in request.QueryString.AllKeys) if (k != null) parameters[k] = request.QueryString[k];
			foreach (string k in request.Form.AllKeys) if (k != null) parameters[k] = request.Form[k];
			if (request.InputStream.Length == 0) return;
			request.InputStream.Position = 0;
			string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
			if (!body.TrimStart().StartsWith("<")) return;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(body);
				foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					if (node.NodeType == XmlNodeType.Element) parameters[node.Name] = node.InnerText;
				}
			}
			catch (XmlException)
			{
			}
		}

		public string GetParameter(string parameter)
		{
			string value;
			return parameter != null && parameters.TryGetValue(parameter, out value) ? value : "";
		}

		public void SetKey(string key)
		{
			this.key = key ?? "";
		}

		public bool IsTenpaySign()
		{
			string sign = TenPayV3Util.MD5(TenPayV3Util.SignText(parameters, key), Encoding.UTF8).ToLower();
			return GetParameter("sign").ToLower().Equals(sign);
		}
	}

	public class TenPayV3UnifiedorderRequestData
	{
		internal readonly RequestHandler PackageRequestHandler = new RequestHandler(null);
		public string Key { get; private set; }
		public string Sign { get; private set; }

		public TenPayV3UnifiedorderRequestData(string appId, string mchId, string body, string outTradeNo, int totalFee, string spbillCreateIp,
			string notifyUrl, TenPayV3Type tradeType, string openid, string key, string nonceStr, string deviceInfo = null,
			DateTime? timeStart = null, DateTime? timeExpire = null, string detail = null, string attach = null, string feeType = "CNY",
			string goodsTag = null, string productId = null)
		{
			Key = key;
			RequestHandler r = PackageRequestHandler;
			r.SetParameter("appid", appId);
			r.SetParameter("mch_id", mchId);
			r.SetParameter("device_info", deviceInfo);
			r.SetParameter("nonce_str", nonceStr);
			r.SetParameter("sign_type", "MD5");
			r.SetParameter("body", body);
			r.SetParameter("detail", detail);
			r.SetParameter("attach", attach);
			r.SetParameter("out_trade_no", outTradeNo);
			r.SetParameter("fee_type", feeType);
			r.SetParameter("total_fee", totalFee.ToString());
			r.SetParameter("spbill_create_ip", spbillCreateIp);
			r.SetParameter("time_start", (timeStart ?? DateTime.Now).ToString("yyyyMMddHHmmss"));
			r.SetParameter("time_expire", timeExpire.HasValue ? timeExpire.Value.ToString("yyyyMMddHHmmss") : null);
			r.SetParameter("goods_tag", goodsTag);
			r.SetParameter("notify_url", notifyUrl);
			r.SetParameter("trade_type", tradeType.ToString());
			r.SetParameter("product_id", productId);
			r.SetParameter("openid", openid);
			Sign = r.CreateMd5Sign("key", key);
			r.SetParameter("sign", Sign);
		}
	}

	public class UnifiedorderResult
	{
		public string return_code = "";
		public string return_msg = "";
		public string appid = "";
		public string mch_id = "";
		public string nonce_str = "";
		public string sign = "";
		public string result_code = "";
		public string err_code = "";
		public string err_code_des = "";
		public string trade_type = "";
		public string prepay_id = "";
		public string code_url = "";

		internal UnifiedorderResult(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			foreach (System.Reflection.FieldInfo f in GetType().GetFields())
			{
				XmlNode node = doc.DocumentElement.SelectSingleNode(f.Name);
				if (node != null) f.SetValue(this, node.InnerText);
			}
		}
	}

	public static class TenPayV3
	{
		//统一下单的地址:StandInUrl 指向本机的微信支付替身
		static string UnifiedorderUrl
		{
			get { return (WebConfigurationManager.AppSettings["StandInUrl"] ?? "").TrimEnd('/') + "/tenpay/pay/unifiedorder"; }
		}

		public static UnifiedorderResult Unifiedorder(TenPayV3UnifiedorderRequestData dataInfo)
		{
			using (WebClient client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
				return new UnifiedorderResult(client.UploadString(UnifiedorderUrl, dataInfo.PackageRequestHandler.ParseXML()));
			}
		}

		//JSAPI 的 paySign:appId、timeStamp、nonceStr、package、signType 的签名
		public static string GetJsPaySign(string appId, string timeStamp, string nonceStr, string package, string paySign, string signType = "MD5")
		{
			RequestHandler r = new RequestHandler(null);
			r.SetParameter("appId", appId);
			r.SetParameter("timeStamp", timeStamp);
			r.SetParameter("nonceStr", nonceStr);
			r.SetParameter("package", package);
			r.SetParameter("signType", signType);
			return r.CreateMd5Sign("key", paySign);
		}

		//扫码支付模式一的二维码链接
		public static string NativePay(string appId, string timeStamp, string mchId, string nonceStr, string productId, string sign)
		{
			return string.Format("weixin://wxpay/bizpayurl?sign={0}&appid={1}&mch_id={2}&product_id={3}&time_stamp={4}&nonce_str={5}",
				sign, appId, mchId, productId, timeStamp, nonceStr);
		}
	}
}
