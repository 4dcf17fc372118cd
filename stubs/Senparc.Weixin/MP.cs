// STAND-IN for Senparc.Weixin.MP (the WeChat official-account SDK): only the JS-SDK members Mobile/Share.aspx calls.
// The access token and the jsapi_ticket come from the local WeChat stand-in (appSetting StandInUrl + "weixin/cgi-bin/…",
// shaped like api.weixin.qq.com); the wx.config signature is computed as WeChat specifies it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Configuration;

namespace Senparc.Weixin.MP.CommonAPIs
{
	public static class CommonApi
	{
		//基础接口的 URL:StandInUrl 指向本机的微信替身
		internal static string ApiUrl(string path)
		{
			return (WebConfigurationManager.AppSettings["StandInUrl"] ?? "").TrimEnd('/') + "/weixin/cgi-bin/" + path;
		}

		//GET 一个接口,取回 JSON 中的某个字符串字段;出错时抛出 errcode/errmsg
		internal static string GetJsonValue(string url, string name)
		{
			string json;
			using (WebClient client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				json = client.DownloadString(url);
			}
			Match m = Regex.Match(json, "\"" + name + "\"\\s*:\\s*\"([^\"]*)\"");
			if (!m.Success) throw new WebException("weixin: " + json);
			return m.Groups[1].Value;
		}

		public static string GetToken(string appId, string appSecret)
		{
			return GetJsonValue(ApiUrl("token?grant_type=client_credential&appid=" + Uri.EscapeDataString(appId ?? "") + "&secret=" + Uri.EscapeDataString(appSecret ?? "")), "access_token");
		}
	}
}

namespace Senparc.Weixin.MP.Containers
{
	//jsapi_ticket 按 AppId 缓存,过期前重用
	public static class JsApiTicketContainer
	{
		static readonly Dictionary<string, KeyValuePair<string, DateTime>> tickets = new Dictionary<string, KeyValuePair<string, DateTime>>();

		public static string GetJsApiTicket(string appId, string appSecret)
		{
			lock (tickets)
			{
				KeyValuePair<string, DateTime> ticket;
				if (tickets.TryGetValue(appId + "\n" + appSecret, out ticket) && ticket.Value > DateTime.Now) return ticket.Key;
				string token = CommonAPIs.CommonApi.GetToken(appId, appSecret);
				string value = CommonAPIs.CommonApi.GetJsonValue(CommonAPIs.CommonApi.ApiUrl("ticket/getticket?type=jsapi&access_token=" + Uri.EscapeDataString(token)), "ticket");
				tickets[appId + "\n" + appSecret] = new KeyValuePair<string, DateTime>(value, DateTime.Now.AddSeconds(7000));
				return value;
			}
		}
	}
}

namespace Senparc.Weixin.MP.Helpers
{
	public class JsSdkUiPackage
	{
		public string AppId { get; set; }
		public string Timestamp { get; set; }
		public string NonceStr { get; set; }
		public string Signature { get; set; }

		public JsSdkUiPackage(string appId, string timestamp, string nonceStr, string signature)
		{
			AppId = appId; Timestamp = timestamp; NonceStr = nonceStr; Signature = signature;
		}
	}

	public static class JSSDKHelper
	{
		public static string GetTimestamp()
		{
			return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
		}

		public static string GetNoncestr()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 16);
		}

		//签名:jsapi_ticket、noncestr、timestamp、url 按字段名排序连接后的 SHA1(小写十六进制),url 不含 # 之后的部分
		public static string GetSignature(string ticket, string noncestr, string timestamp, string url)
		{
			int n = url.IndexOf('#');
			if (n >= 0) url = url.Substring(0, n);
			string text = "jsapi_ticket=" + ticket + "&noncestr=" + noncestr + "&timestamp=" + timestamp + "&url=" + url;
			using (SHA1 sha1 = SHA1.Create())
			{
				StringBuilder sb = new StringBuilder();
				foreach (byte b in sha1.ComputeHash(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}

		public static JsSdkUiPackage GetJsSdkUiPackage(string appId, string appSecret, string url)
		{
			string ticket = Containers.JsApiTicketContainer.GetJsApiTicket(appId, appSecret);
			string timestamp = GetTimestamp();
			string nonceStr = GetNoncestr();
			return new JsSdkUiPackage(appId, timestamp, nonceStr, GetSignature(ticket, nonceStr, timestamp, url));
		}
	}
}
