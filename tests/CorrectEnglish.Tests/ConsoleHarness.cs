using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelteVel.ConnectionHelper;
using VelteVel.Views;
using Xunit;

// Windows Forms objects are built on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelteVel.Tests
{
	/// <summary>
	/// Builds the console as the program does (its constructor, under Xvfb) and reaches its
	/// private handlers and fields. The tests begin behind the licence gate: they set, in their
	/// own code, the state that a valid licence sets. All data goes to a folder of the test run.
	/// </summary>
	internal static class ConsoleHarness
	{
		/// <summary>
		/// The folder that holds the application data (CEConfig.xml, logs, backups) of this run.
		/// </summary>
		public static readonly string DataHome;

		/// <summary>
		/// The port of the stand-in services that .ci/run starts (STANDIN_PORT).
		/// </summary>
		public static readonly int StandInPort;

		/// <summary>
		/// The addresses handed to the system's opener: a recording xdg-open stands first on PATH.
		/// </summary>
		public static readonly string OpenerLog;

		static ConsoleHarness()
		{
			DataHome = Path.Combine(Path.GetTempPath(), "ce-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(DataHome);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataHome);
			string strPort = Environment.GetEnvironmentVariable("STANDIN_PORT");
			StandInPort = string.IsNullOrEmpty(strPort) ? 18080 : int.Parse(strPort);
			string strBin = Path.Combine(DataHome, "bin");
			Directory.CreateDirectory(strBin);
			OpenerLog = Path.Combine(strBin, "opened.txt");
			File.WriteAllText(Path.Combine(strBin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + OpenerLog + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(strBin, "xdg-open")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", strBin + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		/// <summary>
		/// The console's data folder, where it keeps CEConfig.xml.
		/// </summary>
		public static string AppDataPath
		{
			get { return Path.Combine(DataHome, CEApplication.APP_PATH); }
		}

		/// <summary>
		/// Builds the console and shows it; its start-up (OnLoad, the licence gate) is replaced by
		/// the state a valid licence sets. With blnUseStandIn the connection setting is a manual
		/// proxy to the stand-in services.
		/// </summary>
		public static ConsoleWindow Create(bool blnUseStandIn)
		{
			ConsoleWindow console = new ConsoleBehindGate();
			if (blnUseStandIn)
			{
				ConsoleWindow.ApplicationOptions.ConnectionSetting = StandInSetting();
			}
			console.Show();
			Application.DoEvents();
			return console;
		}

		/// <summary>
		/// The console as it stands once a valid licence has let it start.
		/// </summary>
		private class ConsoleBehindGate : ConsoleWindow
		{
			protected override void OnLoad(EventArgs e)
			{
				Set(this, "m_blnHandleValid", true);
				Set(this, "m_blnLicenseValid", true);
				Set(this, "m_strProductIDs", new string[] { "CE" });
				Set(this, "m_strLicenseKey", "TEST");
			}
		}

		/// <summary>
		/// A manual proxy on 127.0.0.1 at the stand-in's port.
		/// </summary>
		public static ConnectionSetting StandInSetting()
		{
			return new ConnectionSetting(new ProxySetting(ProxySetting.ProxyTypes.PROXY_MANUAL, null, "127.0.0.1", StandInPort, null, null), 30);
		}

		/// <summary>
		/// Calls a method of the object (private ones too) by name.
		/// </summary>
		public static object Call(object target, string strMethod, params object[] args)
		{
			MethodInfo mi = FindMethod(target.GetType(), strMethod, args.Length);
			try
			{
				return mi.Invoke(target, args);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Reads a field (private ones too) by name.
		/// </summary>
		public static T Get<T>(object target, string strField)
		{
			return (T)FindField(target.GetType(), strField).GetValue(target);
		}

		/// <summary>
		/// Writes a field (private ones too) by name.
		/// </summary>
		public static void Set(object target, string strField, object value)
		{
			FindField(target.GetType(), strField).SetValue(target, value);
		}

		/// <summary>
		/// Runs the message loop until the condition holds or the time runs out.
		/// </summary>
		public static bool WaitFor(Func<bool> condition, int intMilliseconds)
		{
			DateTime dtEnd = DateTime.Now.AddMilliseconds(intMilliseconds);
			while (!condition())
			{
				if (DateTime.Now > dtEnd)
					return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>
		/// The PDFs the PDF printer wrote since the time: .ci/run sends them to cups-pdf's
		/// ANONYMOUS folder, its default is ~/PDF.
		/// </summary>
		public static string[] PrintedPdfs(DateTime dtSince)
		{
			return new[] { "/var/spool/cups-pdf/ANONYMOUS", Environment.GetEnvironmentVariable("HOME") + "/PDF" }
				.Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf")).Where(p => File.GetLastWriteTime(p) > dtSince).ToArray();
		}

		/// <summary>
		/// The text of a PDF (pdftotext; "-layout" keeps the columns).
		/// </summary>
		public static string PdfText(string strPath, string strOptions = "")
		{
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", strOptions + " \"" + strPath + "\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
			string str = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return str;
		}

		private static FieldInfo FindField(Type type, string strField)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(strField, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (fi != null)
					return fi;
			}
			throw new MissingFieldException(type.Name, strField);
		}

		private static MethodInfo FindMethod(Type type, string strMethod, int intArgs)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (mi.Name == strMethod && mi.GetParameters().Length == intArgs)
						return mi;
				}
			}
			throw new MissingMethodException(type.Name, strMethod);
		}
	}
}
