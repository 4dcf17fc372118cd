// STAND-IN for PayPal's NVP API (api-3t.paypal.com/nvp), method DoDirectPayment: a card payment that DSPaypal sends.
// Every card is declined unless a test's own call approves it first: POST /paypal/test/approve?acct=<card number>
// lets the next payment with that card number through once. Requests without API credentials fail as PayPal's do.
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace StandIns
{
	public class PayPal : IHttpStandIn
	{
		readonly List<string> approved = new List<string>();

		public string Prefix { get { return "/paypal/"; } }

		public void Handle(HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath.Substring(Prefix.Length).ToLowerInvariant();
			if (path == "test/approve")
			{
				lock (approved) approved.Add(c.Request.QueryString["acct"] ?? "");
				Program.Reply(c, 200, "text/plain", "approved");
				return;
			}
			if (path != "nvp") { Program.Reply(c, 404, "text/plain", "no such PayPal API"); return; }
			var q = HttpUtility.ParseQueryString(Program.Body(c));
			string answer = "TIMESTAMP=" + HttpUtility.UrlEncode(DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")) + "&CORRELATIONID="
				+ Guid.NewGuid().ToString("N").Substring(0, 13) + "&VERSION=" + q["VERSION"] + "&BUILD=1";
			bool ok;
			lock (approved) ok = approved.Remove(q["ACCT"] ?? "");
			if (q["METHOD"] != "DoDirectPayment")
				answer += Error("81002", "Unspecified Method", "Method Specified is not Supported");
			else if (string.IsNullOrEmpty(q["USER"]) || string.IsNullOrEmpty(q["PWD"]) || string.IsNullOrEmpty(q["SIGNATURE"]))
				answer += Error("10002", "Security error", "Security header is not valid");
			else if (!ok)
				answer += Error("15005", "Processor Decline", "This transaction cannot be processed.");
			else
				answer = "ACK=Success&" + answer + "&AMT=" + q["AMT"] + "&CURRENCYCODE=USD&AVSCODE=X&CVV2MATCH=M&TRANSACTIONID="
					+ Guid.NewGuid().ToString("N").Substring(0, 17).ToUpper();
			Program.Reply(c, 200, "text/plain", answer.StartsWith("ACK=") ? answer : "ACK=Failure&" + answer);
		}

		static string Error(string code, string shortMessage, string longMessage)
		{
			return "&L_ERRORCODE0=" + code + "&L_SHORTMESSAGE0=" + HttpUtility.UrlEncode(shortMessage) + "&L_LONGMESSAGE0="
				+ HttpUtility.UrlEncode(longMessage) + "&L_SEVERITYCODE0=Error";
		}
	}
}
