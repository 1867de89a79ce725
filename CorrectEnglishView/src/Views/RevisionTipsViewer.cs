using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using log4net;
using VelteVel.ConnectionHelper;

namespace VelteVel.Views
{
	/// <summary>
	/// Shows the revision-tips page of the chosen task as HTML in a read-only text control. The
	/// page is fetched on a worker thread, over http through the application's connection
	/// setting or from a local file. A "#section" in the address shows the page from that
	/// anchor on. Relative links open in the viewer, absolute ones in the browser.
	/// </summary>
	public class RevisionTipsViewer : System.Windows.Forms.UserControl
	{
		#region Private Members
		private static readonly ILog log = LogManager.GetLogger(typeof(RevisionTipsViewer));
		private TXTextControl.TextControl txtTips;
		/// <summary>
		/// Address of the page last asked for; a fetch that finishes for an older one is dropped.
		/// </summary>
		private Uri m_uriPage = null;
		#endregion

		/// <summary>
		/// Creates an empty viewer.
		/// </summary>
		public RevisionTipsViewer()
		{
			txtTips = new TXTextControl.TextControl();
			txtTips.Dock = DockStyle.Fill;
			txtTips.EditMode = TXTextControl.EditMode.ReadOnly;
			txtTips.HypertextLinkClicked += new TXTextControl.HypertextLinkEventHandler(txtTips_HypertextLinkClicked);
			Controls.Add(txtTips);
		}

		/// <summary>
		/// Address (http URL or file path, optionally with "#section") of the page to show;
		/// null or empty clears the viewer.
		/// </summary>
		public string RevisionTipsURL
		{
			set
			{
				LoadPage(value);
			}
		}

		#region Methods
		private void LoadPage(string strUrl)
		{
			m_uriPage = null;
			if (strUrl == null || strUrl.Length == 0)
			{
				txtTips.Text = string.Empty;
				return;
			}
			// The anchor is split off first: in a file path a '#' would count as part of the name.
			string strAddress = strUrl;
			string strAnchor = string.Empty;
			int intIndex = strUrl.IndexOf('#');
			if (intIndex >= 0)
			{
				strAddress = strUrl.Substring(0, intIndex);
				strAnchor = strUrl.Substring(intIndex + 1);
			}
			Uri uri;
			if (!Uri.TryCreate(strAddress, UriKind.Absolute, out uri))
			{
				uri = new Uri(Path.GetFullPath(strAddress));
			}
			m_uriPage = uri;
			ThreadPool.QueueUserWorkItem(new WaitCallback(FetchPage), new object[] { uri, strAnchor });
		}

		private void FetchPage(object objRequest)
		{
			Uri uri = (Uri)((object[])objRequest)[0];
			string strHtml;
			try
			{
				if (uri.IsFile)
				{
					strHtml = File.ReadAllText(uri.LocalPath);
				}
				else
				{
					HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
					ConnectionSetting setting = ConsoleWindow.ApplicationOptions == null ? null : ConsoleWindow.ApplicationOptions.ConnectionSetting;
					if (setting != null)
					{
						IWebProxy proxy = ConnectionTester.GetProxy(setting, uri);
						if (proxy != null)
						{
							request.Proxy = proxy;
						}
						if (setting.ConnectionTimeout > 0)
						{
							request.Timeout = setting.ConnectionTimeout * 1000;
						}
					}
					using (WebResponse response = request.GetResponse())
					{
						using (StreamReader reader = new StreamReader(response.GetResponseStream()))
						{
							strHtml = reader.ReadToEnd();
						}
					}
				}
				strHtml = FromAnchor(strHtml, (string)((object[])objRequest)[1]);
			}
			catch (Exception ex)
			{
				log.Warn("Cannot load revision tips from " + uri, ex);
				strHtml = "<html><body><p>The revision tips could not be loaded.</p></body></html>";
			}
			if (IsHandleCreated)
			{
				BeginInvoke(new WaitCallback(ShowPage), new object[] { new object[] { uri, strHtml } });
			}
		}

		private void ShowPage(object objPage)
		{
			object[] objParts = (object[])objPage;
			if (objParts[0] == (object)m_uriPage)
			{
				txtTips.Load((string)objParts[1], TXTextControl.StringStreamType.HTMLFormat);
			}
		}

		/// <summary>
		/// The page from the tag that carries name or id strAnchor on; the whole page when the
		/// anchor is empty or absent.
		/// </summary>
		private static string FromAnchor(string strHtml, string strAnchor)
		{
			if (strAnchor.Length == 0)
			{
				return strHtml;
			}
			int intIndex = strHtml.IndexOf("name=\"" + strAnchor + "\"", StringComparison.OrdinalIgnoreCase);
			if (intIndex < 0)
			{
				intIndex = strHtml.IndexOf("id=\"" + strAnchor + "\"", StringComparison.OrdinalIgnoreCase);
			}
			if (intIndex < 0)
			{
				return strHtml;
			}
			return "<html><body>" + strHtml.Substring(strHtml.LastIndexOf('<', intIndex));
		}

		private void txtTips_HypertextLinkClicked(object sender, TXTextControl.HypertextLinkEventArgs e)
		{
			Uri uri;
			string strTarget = e.HypertextLink.Target;
			if (Uri.TryCreate(strTarget, UriKind.Absolute, out uri))
			{
				if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				{
					Utility.OpenAddress(uri.AbsoluteUri);
				}
			}
			else if (m_uriPage != null && Uri.TryCreate(m_uriPage, strTarget, out uri))
			{
				LoadPage(uri.AbsoluteUri);
			}
		}
		#endregion
	}
}
