using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using log4net;
using VelteVel.ConnectionHelper;
using VelteVel.Services;

namespace VelteVel.Views
{
	/// <summary>
	/// "Test connection" button with a result text. A click raises StartingTest, whose handler
	/// fills ConnectionSetting (timeout in milliseconds) or aborts; the tester then fetches the
	/// revision-tips content file through the proxy that setting gives, on a worker thread, and
	/// shows whether and how fast it answered.
	/// </summary>
	public class ConnectionTester : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Called before a test; set blnAbortTest to cancel it.
		/// </summary>
		public delegate void TestStartupHandler(ref bool blnAbortTest);

		#region Private Members
		private static readonly ILog log = LogManager.GetLogger(typeof(ConnectionTester));
		private Button btnTest;
		private Label lblResult;
		private ConnectionSetting m_ConnectionSetting = null;
		#endregion

		/// <summary>
		/// Raised when the user starts a test.
		/// </summary>
		public event TestStartupHandler StartingTest;

		/// <summary>
		/// Creates the button and the result text.
		/// </summary>
		public ConnectionTester()
		{
			btnTest = new Button();
			btnTest.Text = "Test connection";
			btnTest.Bounds = new Rectangle(0, 0, Width, 24);
			btnTest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnTest.Click += new EventHandler(btnTest_Click);
			lblResult = new Label();
			lblResult.Bounds = new Rectangle(0, 30, Width, Height - 30);
			lblResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(btnTest);
			Controls.Add(lblResult);
		}

		/// <summary>
		/// The setting to test; ConnectionTimeout is in milliseconds.
		/// </summary>
		public ConnectionSetting ConnectionSetting
		{
			set
			{
				m_ConnectionSetting = value;
			}
		}

		#region Methods
		/// <summary>
		/// Proxy for the address under the setting, as Utility.SetServiceConnection finds it: from
		/// the ConnectionUtility cache, or by initialising the utility (PAC download) first.
		/// </summary>
		internal static IWebProxy GetProxy(ConnectionSetting setting, Uri uri)
		{
			ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
			connUtil.ProxySetting = setting.ProxySetting;
			if (connUtil.IsProxyinCache(uri.AbsoluteUri))
			{
				return connUtil.GetAppProxy(uri);
			}
			try
			{
				connUtil.Initialize();
				return connUtil.GetAppProxy(uri);
			}
			finally
			{
				connUtil.Release();
			}
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			bool blnAbort = false;
			if (StartingTest != null)
			{
				StartingTest(ref blnAbort);
			}
			if (blnAbort || m_ConnectionSetting == null)
			{
				return;
			}
			btnTest.Enabled = false;
			lblResult.Text = "Testing...";
			ThreadPool.QueueUserWorkItem(new WaitCallback(RunTest), m_ConnectionSetting);
		}

		private void RunTest(object objSetting)
		{
			string strResult = TestConnection((ConnectionSetting)objSetting);
			if (IsHandleCreated)
			{
				BeginInvoke(new WaitCallback(ShowResult), new object[] { strResult });
			}
		}

		private void ShowResult(object objResult)
		{
			lblResult.Text = (string)objResult;
			btnTest.Enabled = true;
		}

		/// <summary>
		/// Runs one GET with a fresh proxy lookup and returns the text to show. The shared
		/// ConnectionUtility gets its own setting back afterwards, with an empty cache.
		/// </summary>
		private string TestConnection(ConnectionSetting setting)
		{
			Uri uri = new Uri(new RevisionTipsService().Url);
			ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
			ProxySetting proxysettingApp = connUtil.ProxySetting;
			HttpWebResponse response = null;
			try
			{
				connUtil.ClearProxyCache();
				IWebProxy proxy = GetProxy(setting, uri);
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				if (proxy != null)
				{
					request.Proxy = proxy;
				}
				if (setting.ConnectionTimeout > 0)
				{
					request.Timeout = setting.ConnectionTimeout;
				}
				DateTime dtStart = DateTime.Now;
				response = (HttpWebResponse)request.GetResponse();
				return string.Format("Connection succeeded ({0} ms).", (int)DateTime.Now.Subtract(dtStart).TotalMilliseconds);
			}
			catch (WebException wex)
			{
				log.Info("Connection test failed", wex);
				return string.Format("Connection failed ({0}): {1}", wex.Status, wex.Message);
			}
			catch (Exception ex)
			{
				log.Error("Connection test failed", ex);
				return "Connection failed: " + ex.Message;
			}
			finally
			{
				if (response != null)
				{
					response.Close();
				}
				connUtil.ClearProxyCache();
				connUtil.ProxySetting = proxysettingApp;
			}
		}
		#endregion
	}
}
