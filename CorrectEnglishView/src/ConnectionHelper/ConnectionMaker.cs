/*
 * Provides a WinForms panel where the user picks how the program reaches the network: direct,
 * proxy auto-detect, proxy configuration from a URL, or a manual proxy address and port, plus
 * optional proxy credentials and a timeout. The ConnectionSetting property moves data both ways:
 * its setter copies a stored setting into the controls and its getter reads them back into a
 * working copy. Each radio button's CheckedChanged handler calls one Set* method that enables only
 * the fields that mode uses. Proxy settings can also be imported from a browser chosen in a
 * context menu. The embedded ConnectionTester gets its own setting built from the controls when a
 * test starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using VelteVel.Views;

namespace VelteVel.ConnectionHelper
{
	/// <summary>
	/// User control for configuring the network connection settings.
	/// </summary>
	public class ConnectionMaker : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblSeconds;
		private System.Windows.Forms.NumericUpDown nudTimeout;
		private System.Windows.Forms.Label lblTimeout;
		private System.Windows.Forms.TextBox txtProxyPort;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtProxyAddress;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.RadioButton rdbtnProxyManual;
		private System.Windows.Forms.RadioButton rdbtnDirectConnection;
		private System.Windows.Forms.RadioButton rdbtnProxyAutoDetect;
		private System.Windows.Forms.RadioButton rdbtnProxyConfigurationFromURL;
		private System.Windows.Forms.GroupBox grpConnectionConfiguration;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblInfo2;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtProxyAutoConfigURL;
		/// <summary>
		/// The setting last passed to the property setter; IsUpdated compares this reference with
		/// m_ConnectionSettingNew.
		/// </summary>
		private ConnectionSetting m_ConnectionSettingOld = null;
		/// <summary>
		/// Working copy that the property getter fills from the controls and returns; the setter
		/// replaces it with a clone of the assigned value.
		/// </summary>
		private ConnectionSetting m_ConnectionSettingNew = new ConnectionSetting();
		private VelteVel.Views.ConnectionTester connectionTester1;
		private System.Windows.Forms.LinkLabel lnkImportFromBrowser;
		private System.Windows.Forms.ContextMenu ctxmnuBrowserList;
		private System.Windows.Forms.MenuItem mnuitIE;
		private System.Windows.Forms.MenuItem mnuitMFF;
		private System.Windows.Forms.MenuItem mnuitOpera;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Logger named after the declaring type, used when decryption or a browser import fails.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public ConnectionMaker()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Masks the proxy password so typed characters show as '*'.
			this.txtPassword.PasswordChar = '*';
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSeconds = new System.Windows.Forms.Label();
			this.nudTimeout = new System.Windows.Forms.NumericUpDown();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.txtProxyPort = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtProxyAddress = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.rdbtnProxyManual = new System.Windows.Forms.RadioButton();
			this.rdbtnDirectConnection = new System.Windows.Forms.RadioButton();
			this.rdbtnProxyAutoDetect = new System.Windows.Forms.RadioButton();
			this.rdbtnProxyConfigurationFromURL = new System.Windows.Forms.RadioButton();
			this.grpConnectionConfiguration = new System.Windows.Forms.GroupBox();
			this.txtProxyAutoConfigURL = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblInfo2 = new System.Windows.Forms.Label();
			this.connectionTester1 = new VelteVel.Views.ConnectionTester();
			this.lnkImportFromBrowser = new System.Windows.Forms.LinkLabel();
			this.ctxmnuBrowserList = new System.Windows.Forms.ContextMenu();
			this.mnuitIE = new System.Windows.Forms.MenuItem();
			this.mnuitMFF = new System.Windows.Forms.MenuItem();
			this.mnuitOpera = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).BeginInit();
			this.grpConnectionConfiguration.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSeconds
			// 
			this.lblSeconds.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSeconds.Location = new System.Drawing.Point(152, 304);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(56, 15);
			this.lblSeconds.TabIndex = 17;
			this.lblSeconds.Text = "seconds";
			// 
			// nudTimeout
			// 
			this.nudTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudTimeout.Location = new System.Drawing.Point(72, 304);
			this.nudTimeout.Maximum = new System.Decimal(new int[] {
																	   600,
																	   0,
																	   0,
																	   0});
			this.nudTimeout.Minimum = new System.Decimal(new int[] {
																	   10,
																	   0,
																	   0,
																	   0});
			this.nudTimeout.Name = "nudTimeout";
			this.nudTimeout.Size = new System.Drawing.Size(72, 20);
			this.nudTimeout.TabIndex = 16;
			this.nudTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudTimeout.Value = new System.Decimal(new int[] {
																	 10,
																	 0,
																	 0,
																	 0});
			// 
			// lblTimeout
			// 
			this.lblTimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTimeout.Location = new System.Drawing.Point(8, 304);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(56, 15);
			this.lblTimeout.TabIndex = 15;
			this.lblTimeout.Text = "Time out:";
			this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProxyPort
			// 
			this.txtProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProxyPort.Enabled = false;
			this.txtProxyPort.Location = new System.Drawing.Point(296, 144);
			this.txtProxyPort.MaxLength = 5;
			this.txtProxyPort.Name = "txtProxyPort";
			this.txtProxyPort.Size = new System.Drawing.Size(48, 20);
			this.txtProxyPort.TabIndex = 14;
			this.txtProxyPort.Text = "";
			this.txtProxyPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtProxyPort_Validating);
			// 
			// lblPort
			// 
			this.lblPort.Enabled = false;
			this.lblPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPort.Location = new System.Drawing.Point(256, 144);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(32, 15);
			this.lblPort.TabIndex = 13;
			this.lblPort.Text = "Port:";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProxyAddress
			// 
			this.txtProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProxyAddress.Enabled = false;
			this.txtProxyAddress.Location = new System.Drawing.Point(72, 144);
			this.txtProxyAddress.Name = "txtProxyAddress";
			this.txtProxyAddress.Size = new System.Drawing.Size(176, 20);
			this.txtProxyAddress.TabIndex = 12;
			this.txtProxyAddress.Text = "";
			// 
			// lblAddress
			// 
			this.lblAddress.Enabled = false;
			this.lblAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblAddress.Location = new System.Drawing.Point(8, 144);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(56, 15);
			this.lblAddress.TabIndex = 11;
			this.lblAddress.Text = "Address:";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdbtnProxyManual
			// 
			this.rdbtnProxyManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rdbtnProxyManual.Location = new System.Drawing.Point(8, 112);
			this.rdbtnProxyManual.Name = "rdbtnProxyManual";
			this.rdbtnProxyManual.Size = new System.Drawing.Size(224, 24);
			this.rdbtnProxyManual.TabIndex = 18;
			this.rdbtnProxyManual.Text = "Manual proxy configuration:";
			this.rdbtnProxyManual.CheckedChanged += new System.EventHandler(this.rdbtnProxyManual_CheckedChanged);
			// 
			// rdbtnDirectConnection
			// 
			this.rdbtnDirectConnection.Checked = true;
			this.rdbtnDirectConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rdbtnDirectConnection.Location = new System.Drawing.Point(8, 16);
			this.rdbtnDirectConnection.Name = "rdbtnDirectConnection";
			this.rdbtnDirectConnection.Size = new System.Drawing.Size(224, 24);
			this.rdbtnDirectConnection.TabIndex = 19;
			this.rdbtnDirectConnection.TabStop = true;
			this.rdbtnDirectConnection.Text = "Direct connection";
			this.rdbtnDirectConnection.CheckedChanged += new System.EventHandler(this.rdbtnDirectConnection_CheckedChanged);
			// 
			// rdbtnProxyAutoDetect
			// 
			this.rdbtnProxyAutoDetect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rdbtnProxyAutoDetect.Location = new System.Drawing.Point(8, 40);
			this.rdbtnProxyAutoDetect.Name = "rdbtnProxyAutoDetect";
			this.rdbtnProxyAutoDetect.Size = new System.Drawing.Size(224, 24);
			this.rdbtnProxyAutoDetect.TabIndex = 20;
			this.rdbtnProxyAutoDetect.Text = "Auto detect proxy configuration";
			this.rdbtnProxyAutoDetect.CheckedChanged += new System.EventHandler(this.rdbtnProxyAutoDetect_CheckedChanged);
			// 
			// rdbtnProxyConfigurationFromURL
			// 
			this.rdbtnProxyConfigurationFromURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rdbtnProxyConfigurationFromURL.Location = new System.Drawing.Point(8, 64);
			this.rdbtnProxyConfigurationFromURL.Name = "rdbtnProxyConfigurationFromURL";
			this.rdbtnProxyConfigurationFromURL.Size = new System.Drawing.Size(224, 24);
			this.rdbtnProxyConfigurationFromURL.TabIndex = 21;
			this.rdbtnProxyConfigurationFromURL.Text = "Proxy configuration from URL";
			this.rdbtnProxyConfigurationFromURL.CheckedChanged += new System.EventHandler(this.rdbtnProxyConfigurationFromURL_CheckedChanged);
			// 
			// grpConnectionConfiguration
			// 
			this.grpConnectionConfiguration.Controls.Add(this.txtProxyAutoConfigURL);
			this.grpConnectionConfiguration.Controls.Add(this.txtPassword);
			this.grpConnectionConfiguration.Controls.Add(this.lblPassword);
			this.grpConnectionConfiguration.Controls.Add(this.txtUserName);
			this.grpConnectionConfiguration.Controls.Add(this.lblUserName);
			this.grpConnectionConfiguration.Controls.Add(this.txtProxyAddress);
			this.grpConnectionConfiguration.Controls.Add(this.rdbtnProxyManual);
			this.grpConnectionConfiguration.Controls.Add(this.rdbtnProxyConfigurationFromURL);
			this.grpConnectionConfiguration.Controls.Add(this.lblAddress);
			this.grpConnectionConfiguration.Controls.Add(this.rdbtnProxyAutoDetect);
			this.grpConnectionConfiguration.Controls.Add(this.rdbtnDirectConnection);
			this.grpConnectionConfiguration.Controls.Add(this.lblPort);
			this.grpConnectionConfiguration.Controls.Add(this.txtProxyPort);
			this.grpConnectionConfiguration.Location = new System.Drawing.Point(8, 56);
			this.grpConnectionConfiguration.Name = "grpConnectionConfiguration";
			this.grpConnectionConfiguration.Size = new System.Drawing.Size(360, 240);
			this.grpConnectionConfiguration.TabIndex = 22;
			this.grpConnectionConfiguration.TabStop = false;
			this.grpConnectionConfiguration.Text = "Configure your network connection";
			// 
			// txtProxyAutoConfigURL
			// 
			this.txtProxyAutoConfigURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProxyAutoConfigURL.Enabled = false;
			this.txtProxyAutoConfigURL.Location = new System.Drawing.Point(24, 88);
			this.txtProxyAutoConfigURL.Name = "txtProxyAutoConfigURL";
			this.txtProxyAutoConfigURL.Size = new System.Drawing.Size(320, 20);
			this.txtProxyAutoConfigURL.TabIndex = 26;
			this.txtProxyAutoConfigURL.Text = "";
			// 
			// txtPassword
			// 
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Enabled = false;
			this.txtPassword.Location = new System.Drawing.Point(72, 208);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(176, 20);
			this.txtPassword.TabIndex = 25;
			this.txtPassword.Text = "";
			// 
			// lblPassword
			// 
			this.lblPassword.Enabled = false;
			this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPassword.Location = new System.Drawing.Point(8, 208);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(56, 15);
			this.lblPassword.TabIndex = 24;
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUserName
			// 
			this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUserName.Enabled = false;
			this.txtUserName.Location = new System.Drawing.Point(72, 176);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(176, 20);
			this.txtUserName.TabIndex = 23;
			this.txtUserName.Text = "";
			// 
			// lblUserName
			// 
			this.lblUserName.Enabled = false;
			this.lblUserName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUserName.Location = new System.Drawing.Point(8, 176);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(56, 15);
			this.lblUserName.TabIndex = 22;
			this.lblUserName.Text = "Name:";
			this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(16, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(304, 24);
			this.lblInfo.TabIndex = 23;
			this.lblInfo.Text = "You can import connection settings from installed browsers";
			// 
			// lblInfo2
			// 
			this.lblInfo2.Location = new System.Drawing.Point(16, 32);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new System.Drawing.Size(336, 24);
			this.lblInfo2.TabIndex = 25;
			this.lblInfo2.Text = "Or you can set connection below";
			// 
			// connectionTester1
			// 
			this.connectionTester1.Location = new System.Drawing.Point(368, 64);
			this.connectionTester1.Name = "connectionTester1";
			this.connectionTester1.Size = new System.Drawing.Size(120, 264);
			this.connectionTester1.TabIndex = 26;
			this.connectionTester1.StartingTest += new VelteVel.Views.ConnectionTester.TestStartupHandler(this.connectionTester1_StartingTest);
			// 
			// lnkImportFromBrowser
			// 
			this.lnkImportFromBrowser.Location = new System.Drawing.Point(328, 8);
			this.lnkImportFromBrowser.Name = "lnkImportFromBrowser";
			this.lnkImportFromBrowser.Size = new System.Drawing.Size(40, 23);
			this.lnkImportFromBrowser.TabIndex = 27;
			this.lnkImportFromBrowser.TabStop = true;
			this.lnkImportFromBrowser.Text = "Import";
			this.lnkImportFromBrowser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkImportFromBrowser_LinkClicked);
			// 
			// ctxmnuBrowserList
			// 
			this.ctxmnuBrowserList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.mnuitIE,
																							   this.mnuitMFF,
																							   this.mnuitOpera});
			// 
			// mnuitIE
			// 
			this.mnuitIE.Index = 0;
			this.mnuitIE.Text = "Internet Explorer";
			this.mnuitIE.Click += new System.EventHandler(this.mnuitIE_Click);
			// 
			// mnuitMFF
			// 
			this.mnuitMFF.Index = 1;
			this.mnuitMFF.Text = "Mozilla Firefox";
			this.mnuitMFF.Click += new System.EventHandler(this.mnuitMFF_Click);
			// 
			// mnuitOpera
			// 
			this.mnuitOpera.Index = 2;
			this.mnuitOpera.Text = "Opera";
			this.mnuitOpera.Click += new System.EventHandler(this.mnuitOpera_Click);
			// 
			// ConnectionMaker
			// 
			this.Controls.Add(this.lnkImportFromBrowser);
			this.Controls.Add(this.connectionTester1);
			this.Controls.Add(this.lblInfo2);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.grpConnectionConfiguration);
			this.Controls.Add(this.lblSeconds);
			this.Controls.Add(this.nudTimeout);
			this.Controls.Add(this.lblTimeout);
			this.Name = "ConnectionMaker";
			this.Size = new System.Drawing.Size(584, 336);
			((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).EndInit();
			this.grpConnectionConfiguration.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary>
		/// Hidden from designer serialization and the property grid, so the designer never writes
		/// this runtime-only value into InitializeComponent.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public ConnectionSetting ConnectionSetting
		{
			get
			{
				// Creates the proxy part on demand so the assignments below never run on a null
				// ProxySetting.
				if(m_ConnectionSettingNew.ProxySetting == null)
				{
					m_ConnectionSettingNew.ProxySetting = new ProxySetting();
				}
				// The four checks are independent; if none is checked, ProxyType keeps whatever
				// value the working copy already had.
				if(rdbtnDirectConnection.Checked == true)
				{
					m_ConnectionSettingNew.ProxySetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
				}
				if(rdbtnProxyAutoDetect.Checked == true)
				{
					m_ConnectionSettingNew.ProxySetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY;
				}
				if(rdbtnProxyConfigurationFromURL.Checked == true)
				{
					m_ConnectionSettingNew.ProxySetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
				}
				if(rdbtnProxyManual.Checked == true)
				{
					m_ConnectionSettingNew.ProxySetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
				}
				m_ConnectionSettingNew.ProxySetting.ProxyAddress = txtProxyAddress.Text;
				try
				{
					// If the port text does not parse (empty or non-numeric), the exception is
					// swallowed and ProxyPort keeps its previous value.
					m_ConnectionSettingNew.ProxySetting.ProxyPort = Int32.Parse(txtProxyPort.Text);
				}
				catch
				{
				}
				m_ConnectionSettingNew.ProxySetting.ProxyAutoConfigUrl = txtProxyAutoConfigURL.Text;
				// Username and password are stored only in the form returned by
				// Utility.EncryptText; the setter reverses this with Utility.DecryptText.
				m_ConnectionSettingNew.ProxySetting.ProxyUsername = Utility.EncryptText(txtUserName.Text);
				m_ConnectionSettingNew.ProxySetting.ProxyPassword = Utility.EncryptText(txtPassword.Text);
				// Stored as the raw spinner value in seconds (10 to 600), unlike the test path,
				// which multiplies by 1000.
				m_ConnectionSettingNew.ConnectionTimeout = (int)nudTimeout.Value;

				// Each get mutates and returns the same working object rather than a new one.
				return m_ConnectionSettingNew;
			}
			set
			{
				// A null assignment is recorded as the old setting but leaves the working copy and
				// the controls unchanged.
				this.m_ConnectionSettingOld = value;
				//無初始化設定
				if(m_ConnectionSettingOld == null)
					return;

				// Edits go to the clone, so the assigned object stays untouched until the caller
				// reads the getter back.
				m_ConnectionSettingNew = m_ConnectionSettingOld.Clone() as ConnectionSetting;
				if(m_ConnectionSettingNew.ProxySetting != null)
				{
					switch(m_ConnectionSettingNew.ProxySetting.ProxyType)
					{
						case ProxySetting.ProxyTypes.PROXY_NONE:
							// Checking a radio button unchecks its siblings in the group box and
							// raises CheckedChanged, which enables the matching fields.
							rdbtnDirectConnection.Checked = true;
							break;
						case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:
							rdbtnProxyAutoDetect.Checked = true;
							break;
						case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
							rdbtnProxyConfigurationFromURL.Checked = true;
							break;
						case ProxySetting.ProxyTypes.PROXY_MANUAL:
							rdbtnProxyManual.Checked = true;
							break;
					}
					txtProxyAddress.Text = m_ConnectionSettingNew.ProxySetting.ProxyAddress;
					// A port of 0 is shown as "0" rather than an empty box.
					txtProxyPort.Text = m_ConnectionSettingNew.ProxySetting.ProxyPort.ToString();
					txtProxyAutoConfigURL.Text = m_ConnectionSettingNew.ProxySetting.ProxyAutoConfigUrl;
					try
					{
						txtUserName.Text = Utility.DecryptText(m_ConnectionSettingNew.ProxySetting.ProxyUsername);
					}
					catch( Exception ex )
					{
						// On a failed decryption the user is told, the stored value on the working
						// copy is cleared and the text box keeps its previous text.
						MessageBox.Show(this, "Cannot decrypt proxy username");
						m_ConnectionSettingNew.ProxySetting.ProxyUsername = null;

						log.Error("Cannot decrypt proxy username", ex);
					}
					try
					{
						txtPassword.Text = Utility.DecryptText(m_ConnectionSettingNew.ProxySetting.ProxyPassword);
					}
					catch( Exception ex )
					{
						MessageBox.Show(this, "Cannot decrypt proxy password");
						m_ConnectionSettingNew.ProxySetting.ProxyPassword = null;

						log.Error("Cannot decrypt proxy password", ex);
					}

					// Only a timeout inside the spinner's 10 to 600 range is applied; for example
					// 5 or 900 leaves the current spinner value in place, which avoids the
					// exception NumericUpDown throws for out-of-range values.
					if(nudTimeout.Minimum <= m_ConnectionSettingNew.ConnectionTimeout &&
						nudTimeout.Maximum >= m_ConnectionSettingNew.ConnectionTimeout)
						nudTimeout.Value = m_ConnectionSettingNew.ConnectionTimeout;
				}
				else
				{
					// No proxy part means direct connection; the other buttons are also cleared
					// and the text fields emptied.
					rdbtnDirectConnection.Checked = true;

					rdbtnProxyAutoDetect.Checked = false;
					rdbtnProxyConfigurationFromURL.Checked = false;
					rdbtnProxyManual.Checked = false;

					txtProxyAddress.Text = String.Empty;
					txtProxyPort.Text = String.Empty;
					txtProxyAutoConfigURL.Text = String.Empty;

					// Default timeout when the assigned setting has no proxy part.
					nudTimeout.Value = 300;
				}
			}
		}
		#endregion

		#region Event Handlers
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// All browser entries start hidden and only those reported as installed are shown
			// again.
			this.mnuitIE.Visible = false;
			this.mnuitMFF.Visible = false;
			this.mnuitOpera.Visible = false;
			string[] strInstalledBrowsers = Utility.GetInstalledBrowsers();
			if( strInstalledBrowsers != null )
			{
				for( int i = 0; i < strInstalledBrowsers.Length; i++ )
				{
					string str = strInstalledBrowsers[i];
					if(str == null)
						continue;

					// Matching is case-insensitive because names are upper-cased first; unknown
					// names are ignored.
					switch( str.ToUpper() )
					{
						case "INTERNET EXPLORER":
							mnuitIE.Visible = true;
							break;
						case "MOZILLA FIREFOX":
							mnuitMFF.Visible = true;
							break;
						case "OPERA":
							mnuitOpera.Visible = true;
							break;
						default:
							break;
					}
				}
			}
			else
			{
				// When the installed-browser list is null, Internet Explorer is the only import
				// offered.
				mnuitIE.Visible = true;
			}
		}
		#endregion

		#region IsUpdated
		public bool IsUpdated()
		{
			// Compares references, not field values: it is true whenever the two fields point to
			// different objects, for example before any setting is assigned, when Old is null.
			return m_ConnectionSettingNew != m_ConnectionSettingOld;
		}
		#endregion

		#region UpdateLanguage
		public void UpdateLanguage()
		{
			// Without application options neither fonts nor texts are changed.
			CorrectEnglishOptions options = CEApplication.ApplicationOptions;
			if(options == null)
				return;
			LanguageOption optLang = options.GetLanguageOption(options.DescLangID);
			Font fBase = optLang.GetFont();
			if(fBase != null)
			{
				// Only the direct children of this control get the new font; controls inside the
				// group box are not visited here.
				for(int iCount = 0; iCount < this.Controls.Count; iCount++)
				{
					if( this.Controls[iCount] == null )
						continue;
					Control ctrl = this.Controls[iCount];
					UpdateFont(fBase, ctrl);
				}
				UpdateFont(fBase, this);
			}

			//Update the text displayed.
			System.Resources.ResourceManager resource = new System.Resources.ResourceManager(this.GetType());

			for(int iCount = 0; iCount < this.Controls.Count; iCount++)
			{
				if(this.Controls[iCount] == null)
					continue;

				Control c = this.Controls[iCount];
				// Each direct child's text is looked up under "<control name>.Text" in the
				// resources for this type; ResourceManager.GetString returns null for a missing
				// key and that null is assigned as is.
				string text = c.Name + ".Text";
				c.Text = resource.GetString(text);
			}

			this.Text = resource.GetString("$this.Text");
		}

		private void UpdateFont(Font fntBase, Control ctrl)
		{
			// Keeps each control's size offset from the base size 10: a control at 8.25 points
			// with a 12-point language font becomes 8.25 + 12 - 10 = 10.25 points in the language
			// font's family, keeping its style.
			float fSize = ctrl.Font.Size;
			FontStyle fntStyle = ctrl.Font.Style;
			ctrl.Font = new Font( fntBase.FontFamily, 
				fSize + fntBase.Size - 10, //10 is base size.
				fntStyle );
		}

		#endregion

		#region txtProxyPort_Validating
		private void txtProxyPort_Validating(object sender, CancelEventArgs e)
		{
			// -1 marks an unparsed value: empty or blank text counts as port 0, and any text
			// Int32.Parse accepts passes.
			int iPort = -1;

			if(txtProxyPort.Text.Trim() == String.Empty)
				iPort = 0;
			else
			{
				try
				{
					iPort = Int32.Parse(txtProxyPort.Text);
				}
				catch{}
			}

			// Cancelling keeps focus in the port box until the text parses.
			if(iPort == -1)
				e.Cancel = true;
		}
		#endregion

		#region set connection configuration
		/// <summary>
		/// Applies an imported proxy setting: selects the mode, then fills address, port and
		/// auto-config URL; username and password are left as they are. A null setting, as after a
		/// failed import, changes nothing.
		/// </summary>
		private void SetProxy(ProxySetting proxysetting )
		{
			if(proxysetting == null)
				return;

			switch(proxysetting.ProxyType)
			{
				case ProxySetting.ProxyTypes.PROXY_NONE:
					SetDirectConnection();
					break;
				case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:
					SetProxyAutoDetectConnection();
					break;
				case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
					SetProxyAutoConfigFromURL();
					break;
				case ProxySetting.ProxyTypes.PROXY_MANUAL:
					SetProxyManualConfiguration();
					break;
			}

			txtProxyAddress.Text = proxysetting.ProxyAddress;
			txtProxyPort.Text = proxysetting.ProxyPort.ToString();
			txtProxyAutoConfigURL.Text = proxysetting.ProxyAutoConfigUrl;
		}

		/// <summary>
		/// The four Set* methods each check their radio button and set the enabled state of every
		/// label and field: direct disables all of them; auto-detect and URL enable the
		/// credentials, URL also the auto-config URL; manual enables address, port and credentials.
		/// </summary>
		private void SetDirectConnection()
		{
			rdbtnDirectConnection.Checked = true;
			lblAddress.Enabled = false;
			lblPort.Enabled = false;
			lblUserName.Enabled = false;
			lblPassword.Enabled = false;
			txtProxyAutoConfigURL.Enabled = false;
			txtProxyAddress.Enabled = false;
			txtProxyPort.Enabled = false;
			txtUserName.Enabled = false;
			txtPassword.Enabled = false;
		}

		private void SetProxyAutoDetectConnection()
		{
			rdbtnProxyAutoDetect.Checked = true;
			lblAddress.Enabled = false;
			lblPort.Enabled = false;
			lblUserName.Enabled = true;
			lblPassword.Enabled = true;
			txtProxyAutoConfigURL.Enabled = false;
			txtProxyAddress.Enabled = false;
			txtProxyPort.Enabled = false;
			txtUserName.Enabled = true;
			txtPassword.Enabled = true;
		}

		private void SetProxyAutoConfigFromURL()
		{
			rdbtnProxyConfigurationFromURL.Checked = true;
			lblAddress.Enabled = false;
			lblPort.Enabled = false;
			lblUserName.Enabled = true;
			lblPassword.Enabled = true;
			txtProxyAutoConfigURL.Enabled = true;
			txtProxyAddress.Enabled = false;
			txtProxyPort.Enabled = false;
			txtUserName.Enabled = true;
			txtPassword.Enabled = true;
		}

		private void SetProxyManualConfiguration()
		{
			rdbtnProxyManual.Checked = true;
			lblAddress.Enabled = true;
			lblPort.Enabled = true;
			lblUserName.Enabled = true;
			lblPassword.Enabled = true;
			txtProxyAutoConfigURL.Enabled = false;
			txtProxyAddress.Enabled = true;
			txtProxyPort.Enabled = true;
			txtUserName.Enabled = true;
			txtPassword.Enabled = true;
		}
		#endregion

		#region Events: StartingTest
		/// <summary>
		/// Builds a fresh setting from the current controls for the tester, separate from the
		/// working copy the property returns; the abort flag is never set here.
		/// </summary>
		private void connectionTester1_StartingTest(ref bool blnAbortTest)
		{
			ConnectionSetting connectionsetting = new ConnectionSetting();
			ProxySetting proxysetting = new ProxySetting();

			if(rdbtnDirectConnection.Checked == true)
			{
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
			}
			if(rdbtnProxyAutoDetect.Checked == true)
			{
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY;
			}
			if(rdbtnProxyConfigurationFromURL.Checked == true)
			{
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
			}
			if(rdbtnProxyManual.Checked == true)
			{
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
			}
			proxysetting.ProxyAddress = txtProxyAddress.Text;
			try
			{
				string strTemp = txtProxyPort.Text.Trim();
				// An empty port box leaves the new ProxySetting's default port in place;
				// non-numeric text is silently ignored.
				if(strTemp != String.Empty)
					proxysetting.ProxyPort = Int32.Parse(strTemp);
			}
			catch
			{
			}
			proxysetting.ProxyAutoConfigUrl = txtProxyAutoConfigURL.Text;
			proxysetting.ProxyUsername = Utility.EncryptText(txtUserName.Text);
			proxysetting.ProxyPassword = Utility.EncryptText(txtPassword.Text);

			connectionsetting.ProxySetting = proxysetting;
			// The spinner holds seconds, so the tester gets the timeout times 1000; for example 30
			// becomes 30000.
			connectionsetting.ConnectionTimeout = (int)this.nudTimeout.Value * 1000;

			// The tester receives this new object, so later edits in the panel do not reach it
			// until the next test starts.
			this.connectionTester1.ConnectionSetting = connectionsetting; // passed by reference.
		}
		#endregion

		#region Events: rdbtn*_CheckedChanged
		private void rdbtnDirectConnection_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the button that becomes checked reacts; the event also fires on the button
			// being unchecked.
			if(rdbtnDirectConnection.Checked)
			{
				SetDirectConnection();
			}
		}

		private void rdbtnProxyAutoDetect_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtnProxyAutoDetect.Checked)
			{
				SetProxyAutoDetectConnection();
			}
		}

		private void rdbtnProxyConfigurationFromURL_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtnProxyConfigurationFromURL.Checked)
			{
				SetProxyAutoConfigFromURL();
			}
		}

		private void rdbtnProxyManual_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdbtnProxyManual.Checked)
			{
				SetProxyManualConfiguration();
			}
		}
		#endregion

		#region SetProxyLoadedFromBrowser()
		private void mnuitIE_Click(object sender, System.EventArgs e)
		{
			// A new ConnectionUtility comes from its factory on each import; the three browser
			// handlers differ only in which browser's settings they read.
			ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
			ProxySetting proxysetting = null;
			try
			{
				proxysetting = connUtil.GetIEConnectionSettings();
			}
			catch( Exception ex)
			{
				// On failure the user is told and the error logged; proxysetting stays null, so
				// SetProxy below changes nothing.
				MessageBox.Show(this, "Cannot retrieve Internet Explorer connection setting.", @"CorrectEnglish");
				log.Error("Cannot retrieve Internet Explorer connection setting.", ex);
			}
			this.SetProxy(proxysetting);
		}

		private void mnuitMFF_Click(object sender, System.EventArgs e)
		{
			ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
			ProxySetting proxysetting = null;
			try
			{
				proxysetting = connUtil.GetFireFoxConnectionSettings();
			}
			catch( Exception ex)
			{
				MessageBox.Show(this, "Cannot retrieve Mozilla Firefox connection setting.", @"CorrectEnglish");
				log.Error("Cannot retrieve Mozilla Firefox connection setting.", ex);
			}
			this.SetProxy(proxysetting);
		}

		private void mnuitOpera_Click(object sender, System.EventArgs e)
		{
			ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
			ProxySetting proxysetting = null;
			try
			{
				proxysetting = connUtil.GetOperaConnectionSettings();
			}
			catch( Exception ex)
			{
				MessageBox.Show(this, "Cannot retrieve Opera connection setting.", @"CorrectEnglish");
				log.Error("Cannot retrieve Opera connection setting.", ex);
			}
			this.SetProxy(proxysetting);
		}

		private void lnkImportFromBrowser_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
          // Shows the browser menu at offset (0,20) in the link's own coordinates, just under the
          // 23-pixel-high link.
          this.ctxmnuBrowserList.Show(this.lnkImportFromBrowser, new Point(0,20));
		}
		#endregion
	}
}
