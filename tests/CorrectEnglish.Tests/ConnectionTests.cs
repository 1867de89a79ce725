/*
 * Tests the Options → Connection path from the dialog to a live service call. Open shows a
 * ConnectionSetter and hands back its ConnectionMaker. The tests drive the maker's private
 * controls and handlers through ConsoleHarness reflection. Most proxy tests round-trip the maker's
 * setting through Utility.SaveSettings and LoadSettings. They then apply it with
 * Utility.SetServiceConnection and check the proxy a RevisionTipsService gets. The import tests
 * first write browser settings into the registry or under ConsoleHarness.DataHome.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using VelteVel.ConnectionHelper;
using VelteVel.Services;
using VelteVel.Views;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// Options → Connection: each proxy type is saved to CEConfig.xml, read back and used by a
	/// service call; the PAC answer per host; import from each browser; the connection test.
	/// </summary>
	public class ConnectionTests
	{
		private static readonly string Root = "http://127.0.0.1:" + ConsoleHarness.StandInPort + "/";
		/// <summary>
		/// The URI whose proxy is checked, taken from the service's own Url so it tracks the
		/// service's configured endpoint.
		/// </summary>
		private static readonly Uri TipsUri = new Uri(new RevisionTipsService().Url);

		/// <summary>
		/// The connection dialog of the registration screen, shown, starting from the setting.
		/// </summary>
		private static ConnectionSetter Open(ConnectionSetting setting, out ConnectionMaker maker)
		{
			ConnectionSetter setter = new ConnectionSetter();
			setter.ConnectionSetting = setting;
			// The dialog is shown before the maker is read; callers wrap the returned setter in
			// using so it is disposed when the test leaves.
			setter.Show();
			maker = ConsoleHarness.Get<ConnectionMaker>(setter, "ctlConnectionMaker");
			return setter;
		}

		/// <summary>
		/// Checks the radio button, fills the boxes, saves the panel's setting to CEConfig.xml and
		/// reads it back.
		/// </summary>
		private static ConnectionSetting SaveAndLoad(string strRadio, string strUrl = "", string strAddress = "", string strUser = "", string strPassword = "")
		{
			ConnectionMaker maker;
			using (Open(null, out maker))
			{
				// The radio name picks the proxy type; the other boxes are filled for every type,
				// so each type is saved with the same address, port and credential fields.
				ConsoleHarness.Get<RadioButton>(maker, strRadio).Checked = true;
				ConsoleHarness.Get<TextBox>(maker, "txtProxyAutoConfigURL").Text = strUrl;
				ConsoleHarness.Get<TextBox>(maker, "txtProxyAddress").Text = strAddress;
				// The port box always gets ConsoleHarness.StandInPort, which is why manual and PAC
				// tests expect the proxy at Root.
				ConsoleHarness.Get<TextBox>(maker, "txtProxyPort").Text = ConsoleHarness.StandInPort.ToString();
				ConsoleHarness.Get<TextBox>(maker, "txtUserName").Text = strUser;
				ConsoleHarness.Get<TextBox>(maker, "txtPassword").Text = strPassword;
				CorrectEnglishOptions options = new CorrectEnglishOptions();
				options.ConnectionSetting = maker.ConnectionSetting;
				string strPath = Path.Combine(ConsoleHarness.DataHome, "connection");
				Directory.CreateDirectory(strPath);
				strPath = Path.Combine(strPath, "CEConfig.xml");
				Utility.SaveSettings(options, strPath);
				// The proxy cache is cleared before the setting is read back, so the service call
				// below resolves it from the loaded setting.
				ConnectionUtility.CreateInstance().ClearProxyCache();
				return Utility.LoadSettings(strPath).ConnectionSetting;
			}
		}

		[Fact]
		public void DirectConnectionGivesServicesNoProxy()
		{
			ConnectionSetting setting = SaveAndLoad("rdbtnDirectConnection");
			RevisionTipsService service = new RevisionTipsService();

			Assert.Equal(ProxySetting.ProxyTypes.PROXY_NONE, setting.ProxySetting.ProxyType);
			Assert.True(Utility.SetServiceConnection(service, setting));
			// With no proxy, every URI is bypassed, including the tips URI.
			Assert.True(service.Proxy.IsBypassed(TipsUri));
		}

		[Fact]
		public void ManualProxyIsSavedWithEncryptedCredentialsAndUsed()
		{
			ConnectionSetting setting = SaveAndLoad("rdbtnProxyManual", "", "127.0.0.1", "ann", "secret");
			RevisionTipsService service = new RevisionTipsService();
			byte[] password = setting.ProxySetting.ProxyPassword;

			// The stored password bytes are decoded as UTF-16 from byte 1 and must not show the
			// plain password.
			Assert.DoesNotContain("secret", Encoding.Unicode.GetString(password, 1, password.Length - 1));
			Assert.True(Utility.SetServiceConnection(service, setting));
			// Yet the service gets the decrypted plain password back in its NetworkCredential.
			NetworkCredential credential = (NetworkCredential)service.Proxy.Credentials;
			Assert.Equal("ann", credential.UserName);
			Assert.Equal("secret", credential.Password);
			Assert.Equal(new Uri(Root), service.Proxy.GetProxy(TipsUri));
			// A non-empty answer shows that the request actually went through the proxy at Root.
			Assert.NotEmpty(service.GetTasks("en"));
		}

		[Fact]
		public void ProxyAutoConfigUrlSendsCallsThroughTheProxyItNames()
		{
			ConnectionSetting setting = SaveAndLoad("rdbtnProxyConfigurationFromURL", Root + "proxy.pac");
			RevisionTipsService service = new RevisionTipsService();

			Assert.Equal(Root + "proxy.pac", setting.ProxySetting.ProxyAutoConfigUrl);
			Assert.True(Utility.SetServiceConnection(service, setting));
			Assert.Equal(new Uri(Root), service.Proxy.GetProxy(TipsUri));
			Assert.NotEmpty(service.GetTasks("en"));
		}

		[Fact]
		public void AutoDiscoveryFindsNoProxyWithoutAScript()
		{
			ConnectionSetting setting = SaveAndLoad("rdbtnProxyAutoDetect");

			Assert.Equal(ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY, setting.ProxySetting.ProxyType);
			// Auto discovery finds no script here, so SetServiceConnection reports false.
			Assert.False(Utility.SetServiceConnection(new RevisionTipsService(), setting));
		}

		[Fact]
		public void PacAnswerIsAskedForEachServiceHostAndDirectIsDropped()
		{
			// A PAC setting built directly with no address, port 0 and no credentials; the cache
			// is cleared first, as in SaveAndLoad.
			ConnectionSetting setting = new ConnectionSetting(new ProxySetting(ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL, Root + "hosts.pac", null, 0, null, null), 30);
			ConnectionUtility.CreateInstance().ClearProxyCache();
			RevisionTipsService tips = new RevisionTipsService();

			Assert.True(Utility.SetServiceConnection(tips, setting));
			Assert.Equal(new Uri(Root), tips.Proxy.GetProxy(TipsUri));
			// Under the same script the readability service gets false while the tips service got
			// true, because the answer is asked per service host.
			Assert.False(Utility.SetServiceConnection(new ReadabilityService(), setting));
		}

		/// <summary>
		/// Runs an import menu item of the panel and returns the setting it shows.
		/// </summary>
		private static ProxySetting Import(string strMenuHandler)
		{
			ConnectionMaker maker;
			using (Open(null, out maker))
			{
				ConsoleHarness.Call(maker, strMenuHandler, null, EventArgs.Empty);
				return maker.ConnectionSetting.ProxySetting;
			}
		}

		[Fact]
		public void ImportFromInternetExplorerReadsTheRegistry()
		{
			// Mono keeps HKCU under $HOME/.mono/registry, fixed at the start of the process.
			const string KEY = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
			// The key is created even if absent; finally closes it and deletes the whole subtree,
			// so no later test sees the values even when an assertion fails.
			RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY);
			try
			{
				key.SetValue("ProxyServer", "127.0.0.1:8123");
				key.SetValue("ProxyEnable", 1);
				ProxySetting proxy = Import("mnuitIE_Click");

				Assert.Equal(ProxySetting.ProxyTypes.PROXY_MANUAL, proxy.ProxyType);
				Assert.Equal("127.0.0.1", proxy.ProxyAddress);
				Assert.Equal(8123, proxy.ProxyPort);
			}
			finally
			{
				key.Close();
				Registry.CurrentUser.DeleteSubKeyTree(KEY);
			}
		}

		[Fact]
		public void ImportFromFirefoxReadsPrefsJs()
		{
			string strDir = Path.Combine(ConsoleHarness.DataHome, "Mozilla/Firefox/Profiles/t.default");
			Directory.CreateDirectory(strDir);
			// Firefox's network.proxy.type 2 is paired with the autoconfig URL; the import must
			// map it to PROXY_AUTO_CONFIG_URL.
			File.WriteAllText(Path.Combine(strDir, "prefs.js"), "user_pref(\"network.proxy.autoconfig_url\", \"" + Root + "proxy.pac\");\nuser_pref(\"network.proxy.type\", 2);\n");
			ProxySetting proxy = Import("mnuitMFF_Click");

			Assert.Equal(ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL, proxy.ProxyType);
			Assert.Equal(Root + "proxy.pac", proxy.ProxyAutoConfigUrl);
		}

		[Fact]
		public void ImportFromOperaReadsItsProxySection()
		{
			string strDir = Path.Combine(ConsoleHarness.DataHome, "Opera/Opera/Profile");
			Directory.CreateDirectory(strDir);
			File.WriteAllText(Path.Combine(strDir, "opera6.ini"), "[Proxy]\nUse HTTP=1\nHTTP server=127.0.0.1:8124\n");
			ProxySetting proxy = Import("mnuitOpera_Click");

			Assert.Equal(ProxySetting.ProxyTypes.PROXY_MANUAL, proxy.ProxyType);
			Assert.Equal("127.0.0.1", proxy.ProxyAddress);
			Assert.Equal(8124, proxy.ProxyPort);
		}

		[Fact]
		public void ConnectionTestSucceedsThroughTheStandInAndFailsOnAClosedPort()
		{
			ConnectionMaker maker;
			using (Open(ConsoleHarness.StandInSetting(), out maker))
			{
				ConnectionTester tester = ConsoleHarness.Get<ConnectionTester>(maker, "connectionTester1");
				Label result = ConsoleHarness.Get<Label>(tester, "lblResult");
				ConsoleHarness.Call(tester, "btnTest_Click", null, EventArgs.Empty);
				// The test runs asynchronously, so WaitFor pumps messages for up to 15 s; the
				// label text is the failure message.
				Assert.True(ConsoleHarness.WaitFor(() => result.Text.StartsWith("Connection succeeded"), 15000), result.Text);

				// Binding to port 0 gets a free port from the OS; stopping the listener leaves
				// nothing on it, so the second test is refused and must report failure.
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				ConsoleHarness.Get<TextBox>(maker, "txtProxyPort").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
				listener.Stop();
				ConsoleHarness.Call(tester, "btnTest_Click", null, EventArgs.Empty);
				Assert.True(ConsoleHarness.WaitFor(() => result.Text.StartsWith("Connection failed"), 15000), result.Text);
			}
		}
	}
}
