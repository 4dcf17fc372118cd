// STAND-IN for the Taobao TOP .NET SDK (TopSdk.dll, not to be had here): only the members the shop calls
// (UserTaobaoOFImport), written from their callers. DefaultTopClient posts the signed request as the SDK does
// (method, v, app_key, format=xml, timestamp, session, sign = upper-case MD5 of secret + sorted name/value pairs +
// secret) to its server URL; the local Taobao stand-in (stubs/StandIns/Taobao.cs) answers it.
// A server URL without a scheme is taken relative to appSetting StandInUrl.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Xml;

namespace Top.Api
{
	public interface ITopRequest<T> where T : TopResponse
	{
		string GetApiName();
		IDictionary<string, string> GetParameters();
	}

	public abstract class TopResponse
	{
		public string ErrCode { get; set; }
		public string ErrMsg { get; set; }
		public string Body { get; set; }
		public bool IsError { get { return !string.IsNullOrEmpty(ErrCode); } }
		//reads the fields of the response from its root element
		public abstract void Read(XmlElement root);

		internal static string Text(XmlNode node, string name)
		{
			XmlNode n = node.SelectSingleNode(name);
			return n == null ? null : n.InnerText;
		}
	}

	public interface ITopClient
	{
		T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse, new();
	}

	public class DefaultTopClient : ITopClient
	{
		readonly string serverUrl, appKey, appSecret;

		public DefaultTopClient(string serverUrl, string appKey, string appSecret)
		{
			if (serverUrl != null && !serverUrl.Contains("://"))
				serverUrl = (WebConfigurationManager.AppSettings["StandInUrl"] ?? "").TrimEnd('/') + "/" + serverUrl.TrimStart('/');
			this.serverUrl = serverUrl;
			this.appKey = appKey;
			this.appSecret = appSecret;
		}

		public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse, new()
		{
			var p = new SortedDictionary<string, string>(StringComparer.Ordinal);
			foreach (var kv in request.GetParameters())
				if (!string.IsNullOrEmpty(kv.Value)) p[kv.Key] = kv.Value;
			p["method"] = request.GetApiName();
			p["v"] = "2.0";
			p["app_key"] = appKey;
			p["format"] = "xml";
			p["sign_method"] = "md5";
			p["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			if (!string.IsNullOrEmpty(session)) p["session"] = session;
			var sb = new StringBuilder(appSecret);
			foreach (var kv in p) sb.Append(kv.Key).Append(kv.Value);
			sb.Append(appSecret);
			using (MD5 md5 = MD5.Create())
				p["sign"] = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())).Select(b => b.ToString("X2")));

			byte[] data = Encoding.UTF8.GetBytes(string.Join("&", p.Select(kv => kv.Key + "=" + HttpUtility.UrlEncode(kv.Value, Encoding.UTF8))));
			var req = (HttpWebRequest)WebRequest.Create(serverUrl);
			req.Method = "POST";
			req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
			using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
			string body;
			using (var resp = (HttpWebResponse)req.GetResponse())
			using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8)) body = r.ReadToEnd();

			var doc = new XmlDocument();
			doc.LoadXml(body);
			T rsp = new T();
			rsp.Body = body;
			if (doc.DocumentElement.Name == "error_response")
			{
				rsp.ErrCode = TopResponse.Text(doc.DocumentElement, "code");
				rsp.ErrMsg = TopResponse.Text(doc.DocumentElement, "msg");
			}
			else
			{
				rsp.Read(doc.DocumentElement);
			}
			return rsp;
		}
	}
}

namespace Top.Api.Domain
{
	public class Order
	{
		public string Title { get; set; }
		public string Price { get; set; }
		public long Num { get; set; }
		public string OuterIid { get; set; }
		public string SkuPropertiesName { get; set; }
	}

	public class Trade
	{
		public long Tid { get; set; }
		public string ReceiverName { get; set; }
		public string ReceiverState { get; set; }
		public string ReceiverCity { get; set; }
		public string ReceiverDistrict { get; set; }
		public string ReceiverAddress { get; set; }
		public string ReceiverZip { get; set; }
		public string ReceiverMobile { get; set; }
		public string ReceiverPhone { get; set; }
		public string ShippingType { get; set; }
		public List<Order> Orders { get; set; }
	}
}

namespace Top.Api.Request
{
	using Top.Api.Response;

	/// <summary>taobao.trades.sold.get:卖家已卖出的交易</summary>
	public class TradesSoldGetRequest : ITopRequest<TradesSoldGetResponse>
	{
		public DateTime? StartCreated { get; set; }
		public DateTime? EndCreated { get; set; }
		public string Fields { get; set; }

		public string GetApiName() { return "taobao.trades.sold.get"; }

		public IDictionary<string, string> GetParameters()
		{
			return new Dictionary<string, string>
			{
				{ "fields", Fields },
				{ "start_created", StartCreated.HasValue ? StartCreated.Value.ToString("yyyy-MM-dd HH:mm:ss") : null },
				{ "end_created", EndCreated.HasValue ? EndCreated.Value.ToString("yyyy-MM-dd HH:mm:ss") : null },
			};
		}
	}
}

namespace Top.Api.Response
{
	using Top.Api.Domain;

	public class TradesSoldGetResponse : TopResponse
	{
		public List<Trade> Trades { get; set; }

		public override void Read(XmlElement root)
		{
			Trades = new List<Trade>();
			foreach (XmlNode t in root.SelectNodes("trades/trade"))
			{
				var trade = new Trade
				{
					Tid = long.Parse(Text(t, "tid")),
					ReceiverName = Text(t, "receiver_name"),
					ReceiverState = Text(t, "receiver_state"),
					ReceiverCity = Text(t, "receiver_city"),
					ReceiverDistrict = Text(t, "receiver_district"),
					ReceiverAddress = Text(t, "receiver_address"),
					ReceiverZip = Text(t, "receiver_zip"),
					ReceiverMobile = Text(t, "receiver_mobile"),
					ReceiverPhone = Text(t, "receiver_phone"),
					ShippingType = Text(t, "shipping_type"),
					Orders = new List<Order>(),
				};
				foreach (XmlNode o in t.SelectNodes("orders/order"))
					trade.Orders.Add(new Order { Title = Text(o, "title"), Price = Text(o, "price"), Num = long.Parse(Text(o, "num") ?? "0"),
						OuterIid = Text(o, "outer_iid"), SkuPropertiesName = Text(o, "sku_properties_name") });
				Trades.Add(trade);
			}
		}
	}
}
