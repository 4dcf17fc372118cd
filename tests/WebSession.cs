using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace BririRa.Tests
{
	/// <summary>
	/// A browser's WebForms round trips: GET a page, then POST it back with its hidden fields (__VIEWSTATE,
	/// __EVENTVALIDATION …), the form's current values and the control that posts.
	/// </summary>
	public class WebSession
	{
		public readonly CookieContainer Cookies = new CookieContainer();
		public readonly string BaseUrl;
		public string Url;
		public string Html;
		public int Status;

		public WebSession(string baseUrl) { BaseUrl = baseUrl; }

		public string Get(string path) { return Send("GET", path, null); }

		/// <summary>Signs the admin in at Admin/Index.aspx, which sets the session and the AdminSignIn cookie that the added admin pages sign in from when the session is empty.</summary>
		public void SignInAdmin(string name = "admin", string password = "admin888")
		{
			Get("Admin/Index.aspx");
			PostBack(new Dictionary<string, string> { { "txtAdminName", name }, { "txtPassWord", password } }, "btLogin");
			Url = null;	//the next page is named from the site root, as for a new session
		}

		/// <summary>POSTs the last page back: its inputs, then the given fields; button is the posting control's name.</summary>
		public string PostBack(IDictionary<string, string> fields, string button = null, string eventTarget = null)
		{
			var form = FormValues(Html);
			foreach (var kv in fields ?? new Dictionary<string, string>()) form[kv.Key] = kv.Value;
			if (button != null) form[button] = "x";
			if (eventTarget != null) { form["__EVENTTARGET"] = eventTarget; form["__EVENTARGUMENT"] = ""; }
			var body = new StringBuilder();
			foreach (var kv in form)
				body.Append(body.Length > 0 ? "&" : "").Append(HttpUtility.UrlEncode(kv.Key)).Append('=').Append(HttpUtility.UrlEncode(kv.Value ?? ""));
			return Send("POST", Url, body.ToString());
		}

		/// <summary>The page's form values as a browser would send them (inputs, checked boxes, selected options, text areas).</summary>
		public static Dictionary<string, string> FormValues(string html)
		{
			var form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(html, "<input[^>]*>", RegexOptions.IgnoreCase))
			{
				string tag = m.Value, name = Attr(tag, "name"), type = (Attr(tag, "type") ?? "text").ToLower();
				if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
				if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(tag, @"\schecked", RegexOptions.IgnoreCase)) continue;
				form[name] = HttpUtility.HtmlDecode(Attr(tag, "value") ?? (type == "checkbox" ? "on" : ""));
			}
			foreach (Match m in Regex.Matches(html, "<select[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attr(Regex.Match(m.Value, "<select[^>]*>", RegexOptions.IgnoreCase).Value, "name");
				if (name == null) continue;
				var options = Regex.Matches(m.Groups[1].Value, "<option[^>]*>", RegexOptions.IgnoreCase);
				foreach (Match o in options)
					if (!form.ContainsKey(name) || Regex.IsMatch(o.Value, @"\sselected", RegexOptions.IgnoreCase))
						form[name] = HttpUtility.HtmlDecode(Attr(o.Value, "value") ?? "");
			}
			foreach (Match m in Regex.Matches(html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attr(m.Groups[1].Value, "name");
				if (name != null) form[name] = HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
			}
			return form;
		}

		static string Attr(string tag, string attr)
		{
			var m = Regex.Match(tag, @"\s" + attr + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
			return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
		}

		public string Send(string method, string path, string body, string contentType = "application/x-www-form-urlencoded")
		{
			Uri uri = Url != null && !path.StartsWith("http") ? new Uri(new Uri(path.StartsWith("/") ? BaseUrl : Url), path.TrimStart('/')) : new Uri(path.StartsWith("http") ? path : BaseUrl + path.TrimStart('/'));
			for (int hop = 0; hop < 10; hop++)
			{
				var req = (HttpWebRequest)WebRequest.Create(uri);
				req.Method = method;
				req.CookieContainer = Cookies;
				req.AllowAutoRedirect = false;
				req.Timeout = 120000;
				if (body != null)
				{
					byte[] data = Encoding.UTF8.GetBytes(body);
					req.ContentType = contentType;
					using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
				}
				HttpWebResponse resp;
				try { resp = (HttpWebResponse)req.GetResponse(); }
				catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
				using (resp)
				{
					Status = (int)resp.StatusCode;
					Url = uri.ToString();
					if (Status >= 300 && Status < 400 && resp.Headers["Location"] != null)
					{
						uri = new Uri(uri, resp.Headers["Location"]);
						method = "GET"; body = null;
						continue;
					}
					using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8)) Html = r.ReadToEnd();
					return Html;
				}
			}
			throw new Exception("too many redirects");
		}
	}
}
