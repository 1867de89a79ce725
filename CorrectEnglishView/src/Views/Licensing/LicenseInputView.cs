/*
 * Runs a license registration dialog with two modes. In order mode the user enters an email and
 * order ID, the dialog fetches the products for that order from the license validator, and the
 * user ticks the ones to register. In key mode the user types a product key directly. The mode
 * field and a phase counter decide what the Next/Ok button does, and SetRegistrationPhase swaps
 * panels and button states for each step. Network calls run on thread-pool threads, read the
 * shared phase data objects, and post their results back to the UI thread with BeginInvoke, only
 * while the window handle exists. Callers must set ConnectionSetting before the form loads, and a
 * successful registration closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace VelteVel.Views.Licensing
{
	public class LicenseInputView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Values of m_Mode: REG_PROD is the email and order ID route with product selection, and
		/// REG_KEY is the route where the user types a key; the link label toggles between them.
		/// </summary>
		private const int REG_PROD = 1;
		private const int REG_KEY = 2;
		private int m_Mode = REG_PROD;
		/// <summary>
		/// Current step within the mode; btnOk_Click branches on it and btnPrev_Click decrements
		/// it. Order phase 3 and key phase 2 never store themselves here because they only start
		/// registration.
		/// </summary>
		private int m_intPhase = 1;
		/// <summary>
		/// Phase that OnLoad starts in; it is set through SetInitialPhase before the form is shown.
		/// </summary>
		private int m_intInitialPhase = 1;
		/// <summary>
		/// Email and order ID, copied out of the text boxes when order phase 2 begins; GetProducts
		/// and Register read them on worker threads.
		/// </summary>
		private OrderPhase1Data m_dataPhase1 = new OrderPhase1Data();
		/// <summary>
		/// Key and chosen products; Register reads both on a worker thread.
		/// </summary>
		private OrderPhase2Data m_dataPhase2 = new OrderPhase2Data();
		private string m_strConfigFilePath = null;
		private VelteVel.ConnectionHelper.ConnectionSetting m_ConnectionSetting = null;
		/// <summary>
		/// Set once the user accepts new connection settings, and reported through
		/// ConnectionUpdated.
		/// </summary>
		private bool m_blnConnectionUpdated = false;
		/// <summary>
		/// When false, the order phase 2 check accepts any selection, including none.
		/// </summary>
		private bool m_blnCheckBaseProduct = true;
		/// <summary>
		/// True only while the window handle exists; worker threads check it before BeginInvoke,
		/// which needs a handle. It is volatile because it is written on the UI thread and read on
		/// pool threads.
		/// </summary>
		private volatile bool m_blnHandleValid = false;
		private System.Collections.ArrayList m_lstObservers = new System.Collections.ArrayList();
		/// <summary>
		/// Filled by RegistrationComplete with the validator's result and read back through
		/// LicenseInfo.
		/// </summary>
		private VelteVel.Licensing.LicenseValidator.LicInfo m_LicenseInfo;

		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblOrderID;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtOrderID;
		private System.Windows.Forms.ErrorProvider errprvdr;
		private System.Windows.Forms.LinkLabel lnkHasProductKey;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.Label lblProductID;
		private System.Windows.Forms.Label lblProductIDSelectionInfo;
		private System.Windows.Forms.Panel panelRegisterOrderPhase1;
		private System.Windows.Forms.Panel panelRegisterOrderPhase2;
		private System.Windows.Forms.Panel panelRegisterKeyPhase1;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.CheckedListBox chklstboxProducts;
		private System.Windows.Forms.LinkLabel lnkConnectionSetting;
        private System.Windows.Forms.LinkLabel lnkCreateDiagnosticReport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal VelteVel.Licensing.LicenseValidator.LicInfo LicenseInfo
		{
			get
			{
				return m_LicenseInfo;
			}
		}
        public string ConfigFilePath
		{
			get
			{
				return m_strConfigFilePath;
			}
			set
			{
				m_strConfigFilePath = value;
			}
		}

		public OrderPhase1Data Phase1Data
		{
			get
			{
				return m_dataPhase1;
			}
			set
			{
				m_dataPhase1 = value;
			}
		}

		public OrderPhase2Data Phase2Data
		{
			get
			{
				return m_dataPhase2;
			}
			set
			{
				m_dataPhase2 = value;
			}
		}

		public bool ConnectionUpdated
		{
			get
			{
				return m_blnConnectionUpdated;
			}
		}

		public VelteVel.ConnectionHelper.ConnectionSetting ConnectionSetting
		{
			get
			{
				return m_ConnectionSetting;
			}
			set
			{
				m_ConnectionSetting = value;
			}
		}

		public bool CheckBaseProduct
		{
			get
			{
				return m_blnCheckBaseProduct;
			}
			set
			{
				m_blnCheckBaseProduct = value;
			}
		}

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 

		#region Constructors and Destructor
		public LicenseInputView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

// The icon comes from the resources of ConsoleWindow, not from this form's own resources.
System.Resources.ResourceManager resMgr = new System.Resources.ResourceManager(typeof(ConsoleWindow));
this.Icon = ((System.Drawing.Icon)(resMgr.GetObject("$this.Icon")));
			this.Text = "CorrectEnglish";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Constructors and Destructor

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtOrderID = new System.Windows.Forms.TextBox();
			this.lblOrderID = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.errprvdr = new System.Windows.Forms.ErrorProvider();
			this.lnkHasProductKey = new System.Windows.Forms.LinkLabel();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.lblProductID = new System.Windows.Forms.Label();
			this.panelRegisterOrderPhase1 = new System.Windows.Forms.Panel();
			this.panelRegisterOrderPhase2 = new System.Windows.Forms.Panel();
			this.chklstboxProducts = new System.Windows.Forms.CheckedListBox();
			this.lblProductIDSelectionInfo = new System.Windows.Forms.Label();
			this.panelRegisterKeyPhase1 = new System.Windows.Forms.Panel();
			this.btnPrev = new System.Windows.Forms.Button();
			this.lnkConnectionSetting = new System.Windows.Forms.LinkLabel();
			this.lnkCreateDiagnosticReport = new System.Windows.Forms.LinkLabel();
			this.panelRegisterOrderPhase1.SuspendLayout();
			this.panelRegisterOrderPhase2.SuspendLayout();
			this.panelRegisterKeyPhase1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(8, 8);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(55, 23);
			this.lblEmail.TabIndex = 0;
			this.lblEmail.Tag = "";
			this.lblEmail.Text = "Email:";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtEmail
			// 
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmail.Location = new System.Drawing.Point(72, 8);
			this.txtEmail.MaxLength = 50;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(240, 20);
			this.txtEmail.TabIndex = 1;
			this.txtEmail.Text = "";
			// 
			// txtOrderID
			// 
			this.txtOrderID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrderID.Location = new System.Drawing.Point(72, 40);
			this.txtOrderID.MaxLength = 50;
			this.txtOrderID.Name = "txtOrderID";
			this.txtOrderID.Size = new System.Drawing.Size(240, 20);
			this.txtOrderID.TabIndex = 2;
			this.txtOrderID.Text = "";
			// 
			// lblOrderID
			// 
			this.lblOrderID.Location = new System.Drawing.Point(8, 40);
			this.lblOrderID.Name = "lblOrderID";
			this.lblOrderID.Size = new System.Drawing.Size(55, 23);
			this.lblOrderID.TabIndex = 3;
			this.lblOrderID.Tag = "";
			this.lblOrderID.Text = "Order ID:";
			this.lblOrderID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(272, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(184, 120);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "Next";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// errprvdr
			// 
			this.errprvdr.ContainerControl = this;
			// 
			// lnkHasProductKey
			// 
			this.lnkHasProductKey.Location = new System.Drawing.Point(8, 8);
			this.lnkHasProductKey.Name = "lnkHasProductKey";
			this.lnkHasProductKey.Size = new System.Drawing.Size(272, 23);
			this.lnkHasProductKey.TabIndex = 5;
			this.lnkHasProductKey.TabStop = true;
			this.lnkHasProductKey.Text = "Click here if you already have the product key";
			this.lnkHasProductKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHasProductKey_LinkClicked);
			// 
			// txtKey
			// 
			this.txtKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtKey.Location = new System.Drawing.Point(72, 8);
			this.txtKey.MaxLength = 1024;
			this.txtKey.Multiline = true;
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(248, 80);
			this.txtKey.TabIndex = 3;
			this.txtKey.Text = "";
			// 
			// lblKey
			// 
			this.lblKey.Location = new System.Drawing.Point(8, 8);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(55, 23);
			this.lblKey.TabIndex = 7;
			this.lblKey.Tag = "";
			this.lblKey.Text = "Key:";
			this.lblKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblProductID
			// 
			this.lblProductID.Location = new System.Drawing.Point(4, 32);
			this.lblProductID.Name = "lblProductID";
			this.lblProductID.Size = new System.Drawing.Size(48, 32);
			this.lblProductID.TabIndex = 9;
			this.lblProductID.Text = "Product:";
			this.lblProductID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelRegisterOrderPhase1
			// 
			this.panelRegisterOrderPhase1.Controls.Add(this.lblOrderID);
			this.panelRegisterOrderPhase1.Controls.Add(this.lblEmail);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtEmail);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtOrderID);
			this.panelRegisterOrderPhase1.Location = new System.Drawing.Point(0, 24);
			this.panelRegisterOrderPhase1.Name = "panelRegisterOrderPhase1";
			this.panelRegisterOrderPhase1.Size = new System.Drawing.Size(344, 72);
			this.panelRegisterOrderPhase1.TabIndex = 11;
			// 
			// panelRegisterOrderPhase2
			// 
			this.panelRegisterOrderPhase2.Controls.Add(this.chklstboxProducts);
			this.panelRegisterOrderPhase2.Controls.Add(this.lblProductIDSelectionInfo);
			this.panelRegisterOrderPhase2.Controls.Add(this.lblProductID);
			this.panelRegisterOrderPhase2.Location = new System.Drawing.Point(16, 32);
			this.panelRegisterOrderPhase2.Name = "panelRegisterOrderPhase2";
			this.panelRegisterOrderPhase2.Size = new System.Drawing.Size(344, 96);
			this.panelRegisterOrderPhase2.TabIndex = 12;
			this.panelRegisterOrderPhase2.Visible = false;
			// 
			// chklstboxProducts
			// 
			this.chklstboxProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.chklstboxProducts.Location = new System.Drawing.Point(60, 32);
			this.chklstboxProducts.Name = "chklstboxProducts";
			this.chklstboxProducts.Size = new System.Drawing.Size(256, 62);
			this.chklstboxProducts.TabIndex = 12;
			// 
			// lblProductIDSelectionInfo
			// 
			this.lblProductIDSelectionInfo.Location = new System.Drawing.Point(8, 8);
			this.lblProductIDSelectionInfo.Name = "lblProductIDSelectionInfo";
			this.lblProductIDSelectionInfo.Size = new System.Drawing.Size(312, 24);
			this.lblProductIDSelectionInfo.TabIndex = 11;
			this.lblProductIDSelectionInfo.Text = "Please select the product you want to register";
			// 
			// panelRegisterKeyPhase1
			// 
			this.panelRegisterKeyPhase1.Controls.Add(this.txtKey);
			this.panelRegisterKeyPhase1.Controls.Add(this.lblKey);
			this.panelRegisterKeyPhase1.Location = new System.Drawing.Point(40, 48);
			this.panelRegisterKeyPhase1.Name = "panelRegisterKeyPhase1";
			this.panelRegisterKeyPhase1.Size = new System.Drawing.Size(344, 88);
			this.panelRegisterKeyPhase1.TabIndex = 13;
			this.panelRegisterKeyPhase1.Visible = false;
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrev.Location = new System.Drawing.Point(96, 120);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.TabIndex = 6;
			this.btnPrev.Text = "Previous";
			this.btnPrev.Visible = false;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// lnkConnectionSetting
			// 
			this.lnkConnectionSetting.Location = new System.Drawing.Point(8, 112);
			this.lnkConnectionSetting.Name = "lnkConnectionSetting";
			this.lnkConnectionSetting.Size = new System.Drawing.Size(72, 16);
			this.lnkConnectionSetting.TabIndex = 15;
			this.lnkConnectionSetting.TabStop = true;
			this.lnkConnectionSetting.Text = "Connection";
			this.lnkConnectionSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkConnectionSetting_LinkClicked);
			// 
			// lnkCreateDiagnosticReport
			// 
			this.lnkCreateDiagnosticReport.Location = new System.Drawing.Point(8, 144);
			this.lnkCreateDiagnosticReport.Name = "lnkCreateDiagnosticReport";
			this.lnkCreateDiagnosticReport.Size = new System.Drawing.Size(128, 16);
			this.lnkCreateDiagnosticReport.TabIndex = 16;
			this.lnkCreateDiagnosticReport.TabStop = true;
			this.lnkCreateDiagnosticReport.Text = "Create diagnostic report";
			this.lnkCreateDiagnosticReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreateDiagnosticReport_LinkClicked);
			// 
			// LicenseInputView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(362, 160);
			this.Controls.Add(this.lnkCreateDiagnosticReport);
			this.Controls.Add(this.lnkConnectionSetting);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.panelRegisterKeyPhase1);
			this.Controls.Add(this.panelRegisterOrderPhase2);
			this.Controls.Add(this.panelRegisterOrderPhase1);
			this.Controls.Add(this.lnkHasProductKey);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseInputView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "License";
			this.panelRegisterOrderPhase1.ResumeLayout(false);
			this.panelRegisterOrderPhase2.ResumeLayout(false);
			this.panelRegisterKeyPhase1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Override Members
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The designer places the panels at different spots; these lines put the key panel
			// over the order panel and move the product panel to the top left.
			panelRegisterKeyPhase1.Location = panelRegisterOrderPhase1.Location;
			panelRegisterOrderPhase2.Location = new System.Drawing.Point(8, 8);
			// Checked after base.OnLoad has raised the Load event; a missing connection aborts
			// loading with an exception.
			if (m_ConnectionSetting == null)
			{
				throw new ApplicationException("Connection not set");
			}
			// The initial phase starts once the dialog has its handle and connection, so the
			// product list fetched for phase 2 can come back to it.
			SetRegistrationPhase(m_intInitialPhase);
		}

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            m_blnHandleValid = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            m_blnHandleValid = false;
        }

        /// <summary>
        /// Every close, Cancel included, calls Abort on the validator from CreateInstance before
        /// the dialog goes away.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
		    validator.Abort();
        }
		#endregion Override Members

		#region Private Methods and Event Handlers
		#region Validation
		/// <summary>
		/// Checks both fields without stopping at the first failure, so both error icons can show
		/// at once. Text made only of spaces counts as empty, and setting an empty message clears
		/// an earlier icon.
		/// </summary>
		private bool ValidateInputRegOrderPhase1()
		{
			bool blnResult = true;
			
			if (txtEmail.Text.Trim() == string.Empty)
			{
				errprvdr.SetError(txtEmail, "Please provide a valid email address");
				blnResult = false;
			}
			else
			{
				errprvdr.SetError(txtEmail, string.Empty);
			}

			if (txtOrderID.Text.Trim() == string.Empty)
			{
				errprvdr.SetError(txtOrderID, "Please provide a valid order ID");
				blnResult = false;
			}
			else
			{
				errprvdr.SetError(txtOrderID, string.Empty);
			}

			return blnResult;
		}

		/// <summary>
		/// Counts only ticked items that the validator calls base products; ticked non-base items
		/// are ignored. With CheckBaseProduct on, exactly one is needed: for example, ticking two
		/// base products and one other item gives a count of 2 and the "only one" error.
		/// </summary>
		private bool ValidateInputRegOrderPhase2()
		{
			bool blnResult = true;
			int intChecked = 0;
			for (int i = 0 ; i < chklstboxProducts.Items.Count; i++)
			{
				if (chklstboxProducts.GetItemChecked(i))
				{
					VelteVel.Licensing.Product product = chklstboxProducts.Items[i] as VelteVel.Licensing.Product;
					if (product != null)
					{
						if (VelteVel.Licensing.LicenseValidator.IsBaseProduct(product.productId))
						{
							intChecked++;
						}
					}
				}
			}

			if (m_blnCheckBaseProduct)
			{
				if (intChecked == 1)
				{
					errprvdr.SetError(chklstboxProducts, string.Empty);
					blnResult = true;
				}
				else if (intChecked == 0)
				{
					errprvdr.SetError(chklstboxProducts, "Please choose a base product.");
					blnResult = false;
				}
				else if (intChecked > 1)
				{
					errprvdr.SetError(chklstboxProducts, "Please choose only one base product.");
					blnResult = false;
				}
			}

			return blnResult;
		}
		
		/// <summary>
		/// Rejects only an empty or whitespace key; checking the key's content is left to the
		/// validator.
		/// </summary>
		private bool ValidateInputRegKeyPhase1()
		{
			bool blnResult = true;
			
			if (txtKey.Text.Trim() == string.Empty)
			{
				errprvdr.SetError(txtKey, "Please provide the product key");
				blnResult = false;
			}
			else
			{
				errprvdr.SetError(txtKey, string.Empty);
			}

			return blnResult;
		}
		#endregion Validation
		
		#region UI Control
		/// <summary>
		/// Only stores the phase for OnLoad to apply, so calling this after the form has loaded
		/// does not change the shown step.
		/// </summary>
		public void SetInitialPhase(int intInitialPhase)
		{
			m_intInitialPhase = intInitialPhase;
			
			switch(m_intInitialPhase)
			{
				case 2:
				{
					btnPrev.Visible = false;
					break;
				}
			}
		}

		/// <summary>
		/// Copies stored phase data into the text boxes: phase 1 fills email and order ID, phase 2
		/// fills the key, and other numbers do nothing. Entering order phase 2 reads the text boxes
		/// back into Phase1Data, so a caller starting there needs the values in the boxes first.
		/// </summary>
		public void UpdatePhaseData(int intPhase)
		{
			switch(intPhase)
			{
				case 1:
				{
					txtEmail.Text = m_dataPhase1.Email;
					txtOrderID.Text = m_dataPhase1.OrderID;
					break;
				}
				case 2:
				{
					txtKey.Text = m_dataPhase2.Key;
					break;
				}
				default:
				{
					break;
				}
			}
		}
		
		/// <summary>
		/// Applies one step of the current mode to the panels and buttons and, for the later steps,
		/// starts network work on a pool thread. In order mode, 1 shows the email form, 2 fetches
		/// products and 3 registers the ticked ones. In key mode, 1 shows the key form and 2
		/// registers the key.
		/// </summary>
		private void SetRegistrationPhase(int intPhase)
		{
			if (m_Mode == REG_PROD)
			{
				switch(intPhase)
				{
					case 1:
					{
						panelRegisterOrderPhase1.Visible = true;
						panelRegisterOrderPhase2.Visible = false;
						txtEmail.Text = m_dataPhase1.Email;
						txtOrderID.Text = m_dataPhase1.OrderID;
						btnPrev.Visible = false;
						btnOk.Text = "Next";
						btnOk.Enabled = true;
						lnkHasProductKey.Visible = true;
						m_intPhase = 1;
						break;
					}
					case 2:
					{
						// Stored before GetProducts is queued, because that worker reads these
						// fields and not the text boxes.
						m_dataPhase1.Email = txtEmail.Text;
						m_dataPhase1.OrderID = txtOrderID.Text;
						panelRegisterOrderPhase1.Visible = false;
						panelRegisterOrderPhase2.Visible = true;
						txtKey.Text = m_dataPhase2.Key;
						btnPrev.Visible = true;
						btnOk.Text = "Ok";
						// Ok stays disabled until GetProductsComplete has filled the list with at
						// least one product.
						btnOk.Enabled = false;
						lnkHasProductKey.Visible = false;
						lblProductIDSelectionInfo.Text = "Retrieving products...";
						chklstboxProducts.Items.Clear();
						m_intPhase = 2;

						System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(GetProducts));
						break;
					}
					case 3:
					{
						// Every ticked item is added to the Products list that Register turns into
						// product IDs.
						for (int i = 0 ; i < chklstboxProducts.Items.Count; i++)
						{
							if (chklstboxProducts.GetItemChecked(i))
							{
								VelteVel.Licensing.Product product = chklstboxProducts.Items[i] as VelteVel.Licensing.Product;
								m_dataPhase2.Products.Add(product);

							}
						}

						// The list and buttons stay locked while Register runs;
						// RegistrationComplete turns Ok and Cancel back on after an exception.
						chklstboxProducts.Enabled = false;
						btnOk.Enabled = false;
						btnCancel.Enabled = false;
						System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(Register));
						break;
					}
					default:
						break;
				}
			}
			else if (m_Mode == REG_KEY)
			{
				switch(intPhase)
				{
					case 1:
					{
						panelRegisterOrderPhase1.Visible = false;
						panelRegisterOrderPhase2.Visible = false;
						panelRegisterKeyPhase1.Visible = true;
						lnkHasProductKey.Text = "Click here if you do not have the product key";
						txtKey.Focus();

						panelRegisterOrderPhase1.Visible = true;
						btnPrev.Visible = false;
						btnOk.Text = "Next";
						btnOk.Enabled = true;
						lnkHasProductKey.Visible = true;
						m_intPhase = 1;
						break;
					}
					case 2:
					{
						// Ticked products are gathered here too, but Register in key mode sends
						// only the key.
						m_dataPhase2.Key = txtKey.Text;

						for (int i = 0 ; i < chklstboxProducts.Items.Count; i++)
						{
							if (chklstboxProducts.GetItemChecked(i))
							{
								VelteVel.Licensing.Product product = chklstboxProducts.Items[i] as VelteVel.Licensing.Product;
								m_dataPhase2.Products.Add(product);
							}
						}

						chklstboxProducts.Enabled = false;
						btnOk.Enabled = false;
						btnCancel.Enabled = false;

						System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(Register));
						break;
					}
					default:
						break;
				}
			}
		}
		#endregion UI Control

		#region Event Handler
		/// <summary>
		/// In order mode each phase validates its input before moving on; in key mode a valid key
		/// goes straight to the registering step.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			switch(m_Mode)
			{
				case REG_PROD:
				{
					switch(m_intPhase)
					{
						case 1:
						{
							if (ValidateInputRegOrderPhase1() == true)
							{
								SetRegistrationPhase(2);
							}
							break;
						}
						case 2:
						{
							if (ValidateInputRegOrderPhase2() == true)
							{
								SetRegistrationPhase(3);
							}
							break;
						}
						default:
							break;
					}
					break;
				}
				case REG_KEY:
				{
					if (ValidateInputRegKeyPhase1() == true)
					{
						SetRegistrationPhase(2);
					}
					break;
				}
				default:
					break;
			}
		}
		
		/// <summary>
		/// Calls Abort on the validator, then reapplies the previous phase. From order phase 2 this
		/// returns to phase 1, with the stored email and order ID put back in the boxes.
		/// </summary>
		private void btnPrev_Click(object sender, System.EventArgs e)
		{
			VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
			validator.Abort();

			m_intPhase--;
			SetRegistrationPhase(m_intPhase);
			
		}
		#endregion Event Handler
		#endregion Private Methods and Event Handlers

		#region Worker Thread Function
		/// <summary>
		/// Runs on a pool thread and posts each outcome to GetProductsComplete on the UI thread. A
		/// WebException becomes an exception with a hint about the connection, other exceptions are
		/// passed on as they are, and a NullReferenceException is dropped.
		/// </summary>
		private void GetProducts(object param)
		{
			VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
			validator.ConnectionSetting = m_ConnectionSetting;
			VelteVel.Licensing.Product[] products = null;
			try
			{
				products = validator.GetUnregisteredProducts(m_dataPhase1.Email, m_dataPhase1.OrderID);
			}
			catch(System.Net.WebException ex)
			{
				if (m_blnHandleValid)
				{
					this.BeginInvoke(new System.Threading.WaitCallback(GetProductsComplete), 
						new object[] {new ApplicationException("Please check your internet connection and firewall settings. " + ex.Message)});
				}
			}
            catch (System.NullReferenceException)
            {
            }
            catch (System.Exception ex)
            {
                if (m_blnHandleValid)
                {
                    this.BeginInvoke(new System.Threading.WaitCallback(GetProductsComplete),
                        new object[] { ex });
                }
            }
            // This post runs on every path, so after a caught exception a second call follows with
            // products still null, which GetProductsComplete shows as no products available.
            if (m_blnHandleValid)
            {
                this.BeginInvoke(new System.Threading.WaitCallback(GetProductsComplete), new object[] { products });
            }
		}

		/// <summary>
		/// Runs on the UI thread with one of three values: null sets the "no products" text and
		/// leaves Ok disabled, an exception shows a message and returns, and a product array fills
		/// the list. Each product is added already ticked and the first is selected; Ok is enabled
		/// only when at least one product arrived, so an empty array leaves it disabled.
		/// </summary>
		private void GetProductsComplete(object param)
		{
			if (param == null)
			{
				lblProductIDSelectionInfo.Text = "No products available to register.";
			}

			if (param is System.Exception)
			{
				System.Exception ex = param as System.Exception;
System.Windows.Forms.MessageBox.Show(this,"Can not connect to license server. Please click Previous to try again. \n" + ex.Message, "CorrectEnglish");			
                return;
			}
			else if (param is VelteVel.Licensing.Product[])
			{
				VelteVel.Licensing.Product[] products = param as VelteVel.Licensing.Product[];
				chklstboxProducts.BeginUpdate();
				chklstboxProducts.Items.Clear();

				if (products != null)
				{
					for (int i = 0 ; i < products.Length; i++)
					{
						this.chklstboxProducts.Items.Add(products[i], true);
					}

					if (chklstboxProducts.Items.Count > 0)
					{
						chklstboxProducts.SelectedIndex = 0;
						lblProductIDSelectionInfo.Text = "Please select the product you want to register";
						btnOk.Enabled = true;
					}
					else
					{
						lblProductIDSelectionInfo.Text = "No products available.";

					}
				}
				chklstboxProducts.EndUpdate();
			}

			
		}
		
		/// <summary>
		/// Pool-thread worker queued by SetRegistrationPhase. Key mode sends only the stored key.
		/// Order mode turns the collected products into their IDs, for example two products give a
		/// two-element ID array, and sends them with the email, order ID and key. Any exception is
		/// posted to RegistrationComplete in place of the result.
		/// </summary>
		private void Register(object param)
		{
			VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
			VelteVel.Licensing.LicenseValidator.LicInfo info = null;
			
			try
			{
				if (m_Mode == REG_KEY)
				{
					info = validator.Register(m_dataPhase2.Key);
				}
				else
				{
					string[] strIdList = new string[m_dataPhase2.Products.Count];
					for(int i = 0; i < m_dataPhase2.Products.Count; i++)
					{
						VelteVel.Licensing.Product product = m_dataPhase2.Products[i] as VelteVel.Licensing.Product;
						strIdList[i] = product.productId;
					}

					info = validator.Register(m_dataPhase1.Email, m_dataPhase1.OrderID, strIdList, m_dataPhase2.Key);
				}
			}
			catch(Exception ex)
			{
				if (m_blnHandleValid)
				{
					this.BeginInvoke(new System.Threading.WaitCallback(RegistrationComplete), 
						new object[] {ex});
				}
				// Returning here keeps the exception post from being followed by a second post of
				// the null result.
				return;
			}
            if (m_blnHandleValid)
            {
                this.BeginInvoke(new System.Threading.WaitCallback(RegistrationComplete),
                    new Object[] { info });
            }
		}
		
		/// <summary>
		/// Runs on the UI thread with either the validator's LicInfo or an exception. The dialog
		/// closes with OK only after CheckLocal returns 1, and the new key is first shown in a
		/// ViewLicensedKey dialog.
		/// </summary>
		private void RegistrationComplete(object param)
		{
			if (param is VelteVel.Licensing.LicenseValidator.LicInfo)
			{
				VelteVel.Licensing.LicenseValidator.LicInfo info = param as VelteVel.Licensing.LicenseValidator.LicInfo;
				m_LicenseInfo = info;

				if (info != null)
				{
					VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
					VelteVel.Licensing.LicenseValidator.LicInfo localInfo;
					if (validator.CheckLocal(out localInfo) == 1)
					{
						ViewLicensedKey view = new ViewLicensedKey();
						view.LicenseKey = info.Key;
						view.ShowDialog(this);
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, "Cannot register.", "CorrectEnglish");			
					btnOk.Enabled = true;
					btnCancel.Enabled = true;
				}
			}
			// An exception leaves the dialog open and re-enables Ok and Cancel so the user can
			// retry or leave.
			if (param is System.Exception)
			{
				System.Exception ex = param as System.Exception;
				
				System.Windows.Forms.MessageBox.Show(this, ex.Message, "CorrectEnglish");			
				btnOk.Enabled = true;
				btnCancel.Enabled = true;
			}
		}
		#endregion Worker Thread Function

		#region Events Handler
		/// <summary>
		/// Toggles between the two modes by swapping the visible panel, the link text and the
		/// focused box; the phase counter keeps its value.
		/// </summary>
		private void lnkHasProductKey_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (m_Mode == REG_KEY)
			{
				panelRegisterOrderPhase1.Visible = true;
				panelRegisterKeyPhase1.Visible = false;
				lnkHasProductKey.Text = "Click here if you already have the product key";
				txtEmail.Focus();
				m_Mode = REG_PROD;
			}
			else
			{
				panelRegisterOrderPhase1.Visible = false;
				panelRegisterKeyPhase1.Visible = true;
				lnkHasProductKey.Text = "Click here if you do not have the product key";
				txtKey.Focus();
				m_Mode = REG_KEY;
			}
		}

		/// <summary>
		/// Lets the user edit the current settings in a ConnectionSetter dialog. On OK the new
		/// settings replace this form's copy, which GetProducts hands to its validator, and are
		/// also set on the validator from CreateInstance.
		/// </summary>
		private void lnkConnectionSetting_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			VelteVel.ConnectionHelper.ConnectionSetter setter = new VelteVel.ConnectionHelper.ConnectionSetter();
			setter.ConnectionSetting = m_ConnectionSetting;

			if (setter.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				m_blnConnectionUpdated = true;
				VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
				m_ConnectionSetting = validator.ConnectionSetting = setter.ConnectionSetting;
			}
		}

        /// <summary>
        /// Lets the user save a zipped diagnostic report carrying the config path, an empty license
        /// key, the MachineID from GetMAC and a fixed comment.
        /// </summary>
        private void lnkCreateDiagnosticReport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.FileName = "diagrep.zip";
            dlg.Filter = "Compressed report file|*.zip";
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                DiagnosticReportCreator creator = new DiagnosticReportCreator();
                creator.AppDataPath = m_strConfigFilePath;
                creator.LicenseKey = string.Empty;
                VelteVel.Licensing.LicenseValidator validator = VelteVel.Licensing.LicenseValidator.CreateInstance();
                try
                {
                    creator.MachineID = validator.GetMAC();
                }
                catch (System.ApplicationException)
                {
                    // Where the network adapters cannot be read (no Windows API) the report goes without them.
                    creator.MachineID = new string[0];
                }
                creator.Comment = "Created from license register view.";
                try
                {
                    // The report is built from the directory of the config file; a failure is only
                    // written to the console, so the user sees no message.
                    creator.CreateReport(dlg.FileName, System.IO.Path.GetDirectoryName(m_strConfigFilePath));
                }
                catch (System.Exception ex)
                {
                    System.Console.Out.WriteLine(ex);
                }
            }
        }
		#endregion Events Handler

		#region Helper Class
		/// <summary>
		/// Plain holder for the phase 1 entries, read and replaced through Phase1Data.
		/// </summary>
		public class OrderPhase1Data
		{
			public string Email;
			public string OrderID;
		}

		/// <summary>
		/// Holds the key and the chosen products; Products holds Product objects and starts empty.
		/// </summary>
		public class OrderPhase2Data
		{
			public string Key;
			public System.Collections.ArrayList Products = new System.Collections.ArrayList();
		}
		#endregion Helper Class
	}
}
