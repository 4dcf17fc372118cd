// STAND-IN: one small local program for the remote services that BririRa talks to (WeChat Pay, PayPal, Taobao)
// and an SMTP sink. Nothing here is the real service: each handler answers the shop's requests from the local state
// it keeps, and payments stay unpaid unless a test's own call says otherwise.
// Usage: StandIns.exe <http port> <smtp port> <mail folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace StandIns
{
	/// <summary>An HTTP stand-in: answers the requests under its path prefix (e.g. "/paypal/").</summary>
	public interface IHttpStandIn
	{
		string Prefix { get; }
		void Handle(HttpListenerContext context);
	}

	public static class Program
	{
		public static void Main(string[] args)
		{
			int httpPort = int.Parse(args[0]), smtpPort = int.Parse(args[1]);
			new Thread(() => SmtpSink.Run(smtpPort, args[2])) { IsBackground = true }.Start();

			var handlers = new List<IHttpStandIn>();
			foreach (Type t in typeof(Program).Assembly.GetTypes())
				if (typeof(IHttpStandIn).IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract)
					handlers.Add((IHttpStandIn)Activator.CreateInstance(t));
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
			listener.Start();
			Console.WriteLine("stand-ins on http://127.0.0.1:" + httpPort + "/, smtp on 127.0.0.1:" + smtpPort);
			while (true)
			{
				HttpListenerContext c = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ =>
				{
					try
					{
						IHttpStandIn h = handlers.Find(x => c.Request.Url.AbsolutePath.StartsWith(x.Prefix, StringComparison.OrdinalIgnoreCase));
						if (h == null) Reply(c, 404, "text/plain", "no stand-in here");
						else h.Handle(c);
					}
					catch (Exception e) { try { Reply(c, 500, "text/plain", e.ToString()); } catch (Exception) { } }
				});
			}
		}

		public static string Body(HttpListenerContext c)
		{
			using (var r = new StreamReader(c.Request.InputStream, Encoding.UTF8)) return r.ReadToEnd();
		}

		public static void Reply(HttpListenerContext c, int status, string contentType, string text)
		{
			byte[] data = Encoding.UTF8.GetBytes(text);
			c.Response.StatusCode = status;
			c.Response.ContentType = contentType + "; charset=utf-8";
			c.Response.ContentLength64 = data.Length;
			c.Response.OutputStream.Write(data, 0, data.Length);
			c.Response.Close();
		}
	}
}
