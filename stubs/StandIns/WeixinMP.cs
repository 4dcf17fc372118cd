// STAND-IN for the WeChat official-account API (api.weixin.qq.com/cgi-bin): the access token and the JS-SDK
// jsapi_ticket that Senparc.Weixin.MP's JSSDKHelper asks for. Both are derived from the app id and secret, so a
// caller (or a test) that asks again gets the same values; an empty app id or secret is refused as WeChat does.
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace StandIns
{
	public class WeixinMP : IHttpStandIn
	{
		public string Prefix { get { return "/weixin/cgi-bin/"; } }

		public void Handle(HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath.Substring(Prefix.Length).ToLowerInvariant();
			var q = c.Request.QueryString;
			if (path == "token")
			{
				if (string.IsNullOrEmpty(q["appid"]) || string.IsNullOrEmpty(q["secret"]))
					Program.Reply(c, 200, "application/json", "{\"errcode\":40125,\"errmsg\":\"invalid appsecret\"}");
				else
					Program.Reply(c, 200, "application/json", "{\"access_token\":\"ACCESS_" + Hash(q["appid"] + ":" + q["secret"]) + "\",\"expires_in\":7200}");
			}
			else if (path == "ticket/getticket" && (q["access_token"] ?? "").StartsWith("ACCESS_") && q["type"] == "jsapi")
				Program.Reply(c, 200, "application/json", "{\"errcode\":0,\"errmsg\":\"ok\",\"ticket\":\"TICKET_" + Hash(q["access_token"]) + "\",\"expires_in\":7200}");
			else
				Program.Reply(c, 200, "application/json", "{\"errcode\":40001,\"errmsg\":\"invalid credential\"}");
		}

		static string Hash(string text)
		{
			using (var sha1 = SHA1.Create())
			{
				var sb = new StringBuilder();
				foreach (byte b in sha1.ComputeHash(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("x2"));
				return sb.ToString().Substring(0, 24);
			}
		}
	}
}
