/*
 * These tests cover update checking and the updater window against a local server process started
 * over a temp folder. That folder holds an update list naming UPD-1 and UPD-2, a file list for
 * UPD-2, and a 5000-byte file. Connection settings point at the server as a manual proxy on a free
 * loopback port. A form timer records and closes every message box, so tests can assert on the
 * dialog text without blocking. Dispose stops the timer, kills the server and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using VelteVel.AutoUpdate;
using VelteVel.ConnectionHelper;
using VelteVel.Update;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// Auto-update against a stand-in server of the test's own that offers UPD-1 and UPD-2: the
	/// console's check and the updater program (CEUpdater).
	/// </summary>
	public class UpdateJobsTests : IDisposable
	{
		/// <summary>
		/// A fresh folder name per test instance keeps parallel or repeated runs from sharing
		/// update data.
		/// </summary>
		private readonly string m_strData = Path.Combine(Path.GetTempPath(), "ce-updates-" + Guid.NewGuid().ToString("N"));
		private readonly int m_intPort;
		private readonly Process m_procServer;
		private readonly Timer m_timerMessages = new Timer();
		private readonly List<string> m_lstMessages = new List<string>();

		public UpdateJobsTests()
		{
			string strUpdates = Path.Combine(m_strData, "updates");
			Directory.CreateDirectory(strUpdates);
			File.WriteAllText(Path.Combine(strUpdates, "updates.xml"), "<UpdateInfos>"
				+ "<UpdateInfo><UpdateID>UPD-1</UpdateID><Language>en-US</Language><UpdatedVersion>2.0.0.0</UpdatedVersion></UpdateInfo>"
				+ "<UpdateInfo><UpdateID>UPD-2</UpdateID><Language>en-US</Language><UpdatedVersion>2.0.0.0</UpdatedVersion></UpdateInfo></UpdateInfos>");
			// The FileSize of 5000 matches the bytes written below and is the progress maximum the
			// download test expects.
			File.WriteAllText(Path.Combine(strUpdates, "UPD-2.xml"), "<UpdateFileInfos><UpdateFileInfo><Name>words.dat</Name><FileSize>5000</FileSize>"
				+ "<FileUrl>http://updates.example:8080/axis/files/words.dat</FileUrl><Action>COPY</Action></UpdateFileInfo></UpdateFileInfos>");
			File.WriteAllBytes(Path.Combine(strUpdates, "words.dat"), Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());

			// Binding to port 0 lets the OS pick a free port. The listener is stopped so the
			// server process can bind that same port.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			m_intPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string strServer = Environment.GetEnvironmentVariable("STANDIN_EXE")
				?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/ServiceStandIn/bin/ServiceStandIn.exe");
			m_procServer = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", strServer, m_intPort, m_strData)) { UseShellExecute = false });
			// Polls for up to 10000 ms until a TCP connect succeeds, so no test runs before the
			// server listens.
			ConsoleHarness.WaitFor(() => { try { new TcpClient("127.0.0.1", m_intPort).Close(); return true; } catch (SocketException) { return false; } }, 10000);
			ConnectionUtility.CreateInstance().ClearProxyCache();

			// Every message box is read and closed, so none blocks a test.
			m_timerMessages.Interval = 100;
			m_timerMessages.Tick += delegate
			{
				// ToList copies the matching forms first, because closing a box changes
				// Application.OpenForms while it is being enumerated.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					m_lstMessages.Add(ConsoleHarness.Get<string>(box, "msgbox_text"));
					box.Close();
				}
			};
			m_timerMessages.Start();
		}

		public void Dispose()
		{
			m_timerMessages.Dispose();
			m_procServer.Kill();
			Directory.Delete(m_strData, true);
		}

		private ConnectionSetting Setting()
		{
			// Every request goes through the local server as a manual proxy on the chosen port,
			// with a timeout of 30.
			return new ConnectionSetting(new ProxySetting(ProxySetting.ProxyTypes.PROXY_MANUAL, null, "127.0.0.1", m_intPort, null, null), 30);
		}

		[Fact]
		public void CheckOffersOnlyUpdatesTheLogDoesNotRecord()
		{
			Directory.CreateDirectory(ConsoleHarness.AppDataPath);
			string strLog = Path.Combine(ConsoleHarness.AppDataPath, "update.log");
			// The log records UPD-1 as applied to 1.0.0.0. The check should therefore offer only
			// UPD-2 and append one line, giving 3 lines.
			File.WriteAllText(strLog, "Update Checked:1/1/2026\n1.0.0.0|UPD-1|1/1/2026\n");
			AutoUpdater updater = new AutoUpdater();
			updater.ConnectionSetting = Setting();

			UpdateInfo[] updates = updater.CheckForUpdates("1.0.0.0", "en-US", "KEY");

			Assert.Equal("UPD-2", Assert.Single(updates).UpdateID);
			Assert.Equal(3, File.ReadAllLines(strLog).Length);
		}

		[Fact]
		public void UpdaterDownloadsWithProgressAndRecordsTheUpdate()
		{
			string strConfig = Path.Combine(ConsoleHarness.AppDataPath, "CEConfig.xml");
			// Any existing config is saved here and restored in the finally block, so the user's
			// settings survive the test.
			string strOldConfig = File.Exists(strConfig) ? File.ReadAllText(strConfig) : null;
			Directory.CreateDirectory(ConsoleHarness.AppDataPath);
			File.WriteAllText(strConfig, "<CorrectEnglishOptions><ConnectionSetting><ProxySetting><ProxyType>PROXY_MANUAL</ProxyType><ProxyAddress>127.0.0.1</ProxyAddress>"
				+ "<ProxyPort>" + m_intPort + "</ProxyPort></ProxySetting><ConnectionTimeout>30</ConnectionTimeout></ConnectionSetting></CorrectEnglishOptions>");
			try
			{
				UpdaterView view = new UpdaterView();
				ConsoleHarness.Set(view, "AppVersion", "1.0.0.0");
				ConsoleHarness.Set(view, "UpdateID", "UPD-2");
				int intProgress = -1;
				// Progress is read in FormClosed because the progress bar is disposed once the
				// view is gone. A full download of the 5000-byte file leaves it at 5000.
				view.FormClosed += delegate { intProgress = ConsoleHarness.Get<ProgressBar>(view, "progressbarUpdate").Value; };
				view.Show();
				Assert.True(ConsoleHarness.WaitFor(() => view.IsDisposed, 20000));

				Assert.Empty(m_lstMessages);
				Assert.Equal(File.ReadAllBytes(Path.Combine(m_strData, "updates", "words.dat")),
					File.ReadAllBytes(Path.Combine(ConsoleHarness.DataHome, "Torsaren", "CorrectEnglish", "Updates", "UPD_2", "words.dat")));
				Assert.Equal(5000, intProgress);
				Assert.Contains("1.0.0.0|UPD-2|", File.ReadAllText(Path.Combine(ConsoleHarness.AppDataPath, "update.log")));
			}
			finally
			{
				if (strOldConfig == null)
					File.Delete(strConfig);
				else
					File.WriteAllText(strConfig, strOldConfig);
			}
		}

		[Fact]
		public void UpdaterKeepsUpdatingWhenTheUserDoesNotStopIt()
		{
			UpdaterView view = new UpdaterView();
			// With an update marked as started, closing asks for confirmation. The timer closes
			// that box without a yes, so the close is cancelled and ForceClose stays false.
			ConsoleHarness.Set(view, "UpdateStarted", true);
			System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
			ConsoleHarness.Call(view, "OnClosing", e);

			Assert.Equal(new[] { "Do you want to stop update?" }, m_lstMessages);
			Assert.True(e.Cancel);
			Assert.False(ConsoleHarness.Get<bool>(view, "ForceClose"));
			view.Dispose();
		}

		[Fact]
		public void UpdaterWithoutVersionSaysSoAndStops()
		{
			UpdaterView view = new UpdaterView();
			// A null version makes the view show its abort message and close itself within 5000
			// ms.
			ConsoleHarness.Set(view, "AppVersion", null);
			ConsoleHarness.Set(view, "UpdateID", "UPD-2");
			view.Show();

			Assert.True(ConsoleHarness.WaitFor(() => view.IsDisposed, 5000));
			Assert.Equal(new[] { "Application version not supplied. Update operation will abort." }, m_lstMessages);
		}
	}
}
