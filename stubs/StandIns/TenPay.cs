// STAND-IN for WeChat Pay's merchant API (api.mch.weixin.qq.com): the unified order that Senparc's TenPayV3.Unifiedorder
// posts. It hands out a prepay id and a code_url and records where to notify; nothing is paid. A test's own call
// POST /tenpay/test/pay?order=<OFID>&key=<merchant key> pays the last unified order of that order: the stand-in posts
// WeChat's payment notification, signed with that key, to the recorded notify_url and answers with the shop's reply.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace StandIns
{
	public class TenPay : IHttpStandIn
	{
		readonly List<Dictionary<string, string>> orders = new List<Dictionary<string, string>>();

		public string Prefix { get { return "/tenpay/"; } }

		public void Handle(HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath.Substring(Prefix.Length).ToLowerInvariant();
			if (path == "pay/unifiedorder") Unifiedorder(c);
			else if (path == "test/pay") Pay(c);
			else Program.Reply(c, 404, "text/plain", "no such WeChat Pay API");
		}

		void Unifiedorder(HttpListenerContext c)
		{
			var p = new Dictionary<string, string>();
			try
			{
				var doc = new XmlDocument { XmlResolver = null };
				doc.LoadXml(Program.Body(c));
				foreach (XmlNode n in doc.DocumentElement.ChildNodes) if (n.NodeType == XmlNodeType.Element) p[n.Name] = n.InnerText;
			}
			catch (XmlException) { }
			string missing = null;
			foreach (string k in new[] { "appid", "mch_id", "nonce_str", "body", "out_trade_no", "total_fee", "spbill_create_ip", "notify_url", "trade_type", "sign" })
				if (!p.ContainsKey(k) || p[k] == "") { missing = k; break; }
			if (missing == null && p["trade_type"] == "NATIVE" && (!p.ContainsKey("product_id") || p["product_id"] == "")) missing = "product_id";
			if (missing == null && p["trade_type"] == "JSAPI" && (!p.ContainsKey("openid") || p["openid"] == "")) missing = "openid";
			if (missing != null)
			{
				Program.Reply(c, 200, "text/xml", "<xml><return_code><![CDATA[FAIL]]></return_code><return_msg><![CDATA[缺少参数" + missing + "]]></return_msg></xml>");
				return;
			}
			string id = Hash(p["out_trade_no"] + Guid.NewGuid()).Substring(0, 24);
			p["prepay_id"] = "wx" + DateTime.Now.ToString("ddHHmmss") + id;
			lock (orders) orders.Add(p);
			Program.Reply(c, 200, "text/xml", "<xml><return_code><![CDATA[SUCCESS]]></return_code><return_msg><![CDATA[OK]]></return_msg>"
				+ "<appid><![CDATA[" + p["appid"] + "]]></appid><mch_id><![CDATA[" + p["mch_id"] + "]]></mch_id><nonce_str><![CDATA[" + id + "]]></nonce_str>"
				+ "<sign><![CDATA[" + Hash(id) + "]]></sign><result_code><![CDATA[SUCCESS]]></result_code><prepay_id><![CDATA[" + p["prepay_id"] + "]]></prepay_id>"
				+ "<trade_type><![CDATA[" + p["trade_type"] + "]]></trade_type>"
				+ (p["trade_type"] == "NATIVE" ? "<code_url><![CDATA[weixin://wxpay/bizpayurl?pr=" + id.Substring(0, 7) + "]]></code_url>" : "") + "</xml>");
		}

		void Pay(HttpListenerContext c)
		{
			string order = c.Request.QueryString["order"] ?? "", key = c.Request.QueryString["key"] ?? "";
			Dictionary<string, string> o = null;
			lock (orders) o = orders.FindLast(x => x["out_trade_no"].StartsWith(order) && order != "");
			if (o == null) { Program.Reply(c, 404, "text/plain", "no unified order for " + order); return; }
			var n = new SortedDictionary<string, string>(StringComparer.Ordinal)
			{
				{ "appid", o["appid"] }, { "mch_id", o["mch_id"] }, { "nonce_str", Hash(Guid.NewGuid().ToString()).Substring(0, 32) },
				{ "return_code", "SUCCESS" }, { "result_code", "SUCCESS" }, { "openid", o.ContainsKey("openid") && o["openid"] != "" ? o["openid"] : "oStandInOpenId" },
				{ "is_subscribe", "N" }, { "trade_type", o["trade_type"] }, { "bank_type", "CFT" }, { "total_fee", o["total_fee"] },
				{ "fee_type", "CNY" }, { "cash_fee", o["total_fee"] }, { "transaction_id", "42000" + DateTime.Now.ToString("yyyyMMddHHmmss") + o["prepay_id"].Substring(10, 9) },
				{ "out_trade_no", o["out_trade_no"] }, { "time_end", DateTime.Now.ToString("yyyyMMddHHmmss") }
			};
			var sb = new StringBuilder();
			foreach (var kv in n) if (kv.Value != "") sb.Append(kv.Key + "=" + kv.Value + "&");
			n["sign"] = Hash(sb.Append("key=" + key).ToString());
			var xml = new StringBuilder("<xml>");
			foreach (var kv in n) xml.Append("<" + kv.Key + "><![CDATA[" + kv.Value + "]]></" + kv.Key + ">");
			using (var client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
				Program.Reply(c, 200, "text/xml", client.UploadString(o["notify_url"], xml.Append("</xml>").ToString()));
			}
		}

		//大写十六进制的 MD5(WeChat Pay 的签名算法)
		static string Hash(string text)
		{
			using (var md5 = MD5.Create())
			{
				var sb = new StringBuilder();
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("X2"));
				return sb.ToString();
			}
		}
	}
}
