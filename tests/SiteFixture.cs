using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace BririRa.Tests
{
	/// <summary>
	/// Starts the site the way the start command does: a copy of the site root with a fresh database made from the
	/// shipped SQL, on its own port. Shared by the tests of one class.
	/// </summary>
	public class SiteFixture : IDisposable
	{
		public static readonly string Root = FindRoot();
		public readonly string SiteDir;
		public readonly string BaseUrl;
		readonly int port;
		readonly string runDir;

		public SiteFixture()
		{
			SiteDir = Path.Combine(Path.GetTempPath(), "bririra-site-" + Guid.NewGuid().ToString("N"));
			CopyDir(Path.Combine(Root, "001_BririRa", "web"), SiteDir);
			port = FreePort();
			runDir = Path.Combine(Path.GetTempPath(), "bririra-run-" + port);
			BaseUrl = "http://127.0.0.1:" + port + "/";
			Start("");
		}

		public string DataFile { get { return Path.Combine(SiteDir, "App_Data", "DSShop.db"); } }
		/// <summary>Where the SMTP stand-in keeps each mail it receives (*.eml).</summary>
		public string MailDir { get { return Path.Combine(runDir, "mail"); } }
		/// <summary>The HTTP stand-ins (payment, Taobao) of this site.</summary>
		public string StandInUrl { get { return "http://127.0.0.1:" + (port + 2000) + "/"; } }

		void Start(string arg)
		{
			var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "scripts", "start.sh") + "\" " + arg)
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			psi.EnvironmentVariables["SITE_DIR"] = SiteDir;
			psi.EnvironmentVariables["PORT"] = port.ToString();
			psi.EnvironmentVariables["RUN_DIR"] = runDir;
			psi.EnvironmentVariables["NO_BUILD"] = "1";
			using (var p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0) throw new Exception("start.sh " + arg + " failed: " + output);
			}
		}

		public WebSession NewSession() { return new WebSession(BaseUrl); }

		public void Dispose()
		{
			Start("stop");
			try { Directory.Delete(SiteDir, true); } catch (IOException) { }
		}

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (dir != null && !File.Exists(Path.Combine(dir, "BririRa.sln"))) dir = Path.GetDirectoryName(dir);
			return dir;
		}

		//a port whose companions (+1000 fastcgi, +2000 and +3000 stand-ins) are free too
		static int FreePort()
		{
			var random = new Random();
			while (true)
			{
				int p = random.Next(20000, 29000);
				try
				{
					foreach (int q in new[] { p, p + 1000, p + 2000, p + 3000 })
					{
						var l = new TcpListener(IPAddress.Loopback, q);
						l.Start();
						l.Stop();
					}
					return p;
				}
				catch (SocketException) { }
			}
		}

		static void CopyDir(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string f in Directory.GetFiles(from))
			{
				string name = Path.GetFileName(f);
				if (name.EndsWith(".db") || name.StartsWith("DSDataBk_")) continue;
				File.Copy(f, Path.Combine(to, name));
			}
			foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
		}
	}
}
