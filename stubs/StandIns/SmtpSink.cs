// STAND-IN: an SMTP sink for the shop's mail. It takes every message and keeps it as a file (<n>.eml) in the folder.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIns
{
	public static class SmtpSink
	{
		static int count;

		public static void Run(int port, string folder)
		{
			Directory.CreateDirectory(folder);
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client, folder)) { IsBackground = true }.Start();
			}
		}

		static void Serve(TcpClient client, string folder)
		{
			using (client)
			using (var stream = client.GetStream())
			using (var reader = new StreamReader(stream, Encoding.UTF8))
			using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
			{
				writer.WriteLine("220 localhost stand-in SMTP");
				var message = new StringBuilder();
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string cmd = line.ToUpperInvariant();
					if (cmd.StartsWith("EHLO")) { writer.WriteLine("250-localhost"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
					else if (cmd.StartsWith("AUTH LOGIN")) { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); writer.WriteLine("334 UGFzc3dvcmQ6"); reader.ReadLine(); writer.WriteLine("235 ok"); }
					else if (cmd.StartsWith("AUTH")) writer.WriteLine("235 ok");
					else if (cmd.StartsWith("DATA"))
					{
						writer.WriteLine("354 end with .");
						message.Clear();
						while ((line = reader.ReadLine()) != null && line != ".") message.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
						int n = Interlocked.Increment(ref count);
						File.WriteAllText(Path.Combine(folder, DateTime.Now.Ticks + "-" + n + ".eml"), message.ToString());
						writer.WriteLine("250 queued");
					}
					else if (cmd.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
					else writer.WriteLine("250 ok");
				}
			}
		}
	}
}
