// STAND-IN for Taobao's open platform (TOP): the authorisation container and the REST router's
// taobao.trades.sold.get, at appSetting StandInUrl + taobao/container and + taobao/router/rest. A seller's sold trades are what a test (or a try) has put here with
// POST /taobao/trades?appkey=… (a <trades> XML element, each <trade> with a <created> time); none are made up.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;

namespace StandIns
{
	public class Taobao : IHttpStandIn
	{
		static readonly ConcurrentDictionary<string, string> trades = new ConcurrentDictionary<string, string>();

		public string Prefix { get { return "/taobao/"; } }

		public void Handle(HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath.Substring(Prefix.Length).ToLowerInvariant();
			var q = c.Request.QueryString;
			if (path == "container")
			{
				//授权:回到 redirect_uri,带上此应用的会话 key
				string appkey = q["appkey"] ?? "", back = q["redirect_uri"] ?? "";
				if (appkey == "" || back == "")
				{
					Program.Reply(c, 400, "text/plain", "appkey and redirect_uri are required");
					return;
				}
				string parameters = Convert.ToBase64String(Encoding.UTF8.GetBytes("visitor_id=1&visitor_nick=seller"));
				c.Response.Redirect(back + (back.Contains("?") ? "&" : "?") + "top_appkey=" + HttpUtility.UrlEncode(appkey) + "&top_parameters="
					+ HttpUtility.UrlEncode(parameters) + "&top_session=" + SessionKey(appkey));
				c.Response.Close();
			}
			else if (path == "trades" && c.Request.HttpMethod == "POST")
			{
				trades[q["appkey"] ?? ""] = Program.Body(c);
				Program.Reply(c, 200, "text/plain", "ok");
			}
			else if (path == "router/rest")
			{
				var f = HttpUtility.ParseQueryString(Program.Body(c), Encoding.UTF8);
				string appkey = f["app_key"] ?? "";
				if (f["method"] != "taobao.trades.sold.get")
					Program.Reply(c, 200, "text/xml", "<error_response><code>22</code><msg>Invalid Method</msg></error_response>");
				else if (f["session"] != SessionKey(appkey))
					Program.Reply(c, 200, "text/xml", "<error_response><code>27</code><msg>Invalid session</msg></error_response>");
				else
					Program.Reply(c, 200, "text/xml", SoldTrades(appkey, f["start_created"], f["end_created"]));
			}
			else
				Program.Reply(c, 404, "text/plain", "no such Taobao service");
		}

		//the seller's trades created from start to end (either may be missing)
		static string SoldTrades(string appkey, string start, string end)
		{
			var doc = new XmlDocument();
			string stored;
			doc.LoadXml(trades.TryGetValue(appkey, out stored) ? stored : "<trades/>");
			var list = doc.DocumentElement.SelectNodes("trade").Cast<XmlElement>().Where(t =>
			{
				DateTime created = DateTime.Parse(t["created"].InnerText);
				return (string.IsNullOrEmpty(start) || created >= DateTime.Parse(start)) && (string.IsNullOrEmpty(end) || created <= DateTime.Parse(end));
			}).ToList();
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><trades_sold_get_response><total_results>" + list.Count + "</total_results>"
				+ "<trades list=\"true\">" + string.Concat(list.Select(t => t.OuterXml)) + "</trades></trades_sold_get_response>";
		}

		static string SessionKey(string appkey)
		{
			using (var md5 = MD5.Create())
				return "6100" + string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes("session:" + appkey)).Select(b => b.ToString("x2")));
		}
	}
}
