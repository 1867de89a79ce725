using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using VelteVel;
using TXTextControl;

namespace VelteVel.Views
{
	/// <summary>
	/// Summary description for AutoSavedFilesDialog.
	/// </summary>
	public class AutoSavedFilesDialog : System.Windows.Forms.Form
	{
		#region internal defined class
		/// <summary>
		/// Listbox items are these holders and are painted by the owner-draw handler rather than by
		/// their text.
		/// </summary>
		private class FileInfoHolder
		{
			public FileInfo FileInfo = null;
			public bool Disabled = false;
		}

        public enum FileDisplayMode
        { 
            DISPLAY_ALL             = 0,
            DISPLAY_SINGLE_FILE     = 1,
        }
		#endregion	
		#region private member
		private static Bitmap ImageDocFragment;
        private FileDisplayMode m_Mode = FileDisplayMode.DISPLAY_ALL;

		private string m_strAutoSavePath = null;
		private string m_strBackupDocumentPath = null;
		private FileInfoHolder[] m_FileInfoHolders = null;
		private FileInfo m_fileinfoSelectedAutoSaveFile = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListBox lstboxAutoSavedFiles;
		private TXTextControl.TextControl txtScratch;
		private System.Windows.Forms.ContextMenu ctxmnuAutoSavedFileList;
		private System.Windows.Forms.MenuItem mnuitDelete;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuitClearAll;
		private System.Windows.Forms.LinkLabel lnkClearAll;
		private System.Windows.Forms.MenuItem mnuitLoad;
		private System.Windows.Forms.ComboBox cboFileSort;
		private System.Windows.Forms.Label lblFileSort;
		// Format string for file item.
		private StringFormat m_sfItem = null;
		#endregion
		#region constructor/destructor
		/// <summary>
		/// The resource name must match the embedded bitmap's path; white is made transparent so
		/// the icon blends with both item backgrounds.
		/// </summary>
		static AutoSavedFilesDialog()
		{
			System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
			ImageDocFragment = new Bitmap(assem.GetManifestResourceStream("VelteVel.Views.Resources.DocFragment.bmp"));
			ImageDocFragment.MakeTransparent(Color.White);
		}
		#endregion public member
		#region public properties
		public string AutoSaveFilePath
		{
			get
			{
				return m_strAutoSavePath;
			}
			set
			{
				this.m_strAutoSavePath = value;
			}
		}

		/// <summary>
		/// Null until an enabled entry is clicked, and reset whenever the list is refilled.
		/// </summary>
		public FileInfo SelectedAutoSaveFile
		{
			get
			{
				if (null == m_fileinfoSelectedAutoSaveFile)
				{
					return null;
				}
				return this.m_fileinfoSelectedAutoSaveFile;
			}
		}

		public string BackupDocument
		{
			set
			{
				this.m_strBackupDocumentPath = value;
			}
		}

        public FileDisplayMode Mode
        {
            get
            {
                return this.m_Mode;
            }
            set
            {
                this.m_Mode = value;
            }
        }
		#endregion

		#region private member
		private System.ComponentModel.Container components = null;

		#endregion
		#region constructor
		public AutoSavedFilesDialog()
		{
			m_sfItem = new StringFormat();
			m_sfItem.Trimming = StringTrimming.EllipsisCharacter;
			m_sfItem.FormatFlags = StringFormatFlags.LineLimit;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// W15JUL2006 BUG 7313
			this.FixLink(this);
			// W02MAY2006 Font changes to match language
			LanguageOption option = LanguageOption.CreateFromCurrentThread();
            
			Font fntBase = option.GetFont();
			if(null != fntBase)
			{
				// Only direct children and the form itself are updated; nested controls keep their
				// font.
				for(int i = 0; i < this.Controls.Count; ++i)
				{
					Control ctrl = this.Controls[i];
					UpdateFont(fntBase, ctrl);
				}
                UpdateFont(fntBase, this);
            }

			System.Resources.ResourceManager resource = new System.Resources.ResourceManager(typeof(AutoSavedFilesDialog));
			this.Icon = CEApplication.CEIcon;
			this.Text = "Auto Saved Files";
            // Raises SelectedIndexChanged before any files are loaded; the sort and fill handle
            // the null array.
            this.cboFileSort.SelectedIndex = 0;
		}
		#endregion
		#region public method
		/// <summary>
		/// Makes each LinkLabel's whole text clickable, searching containers recursively.
		/// </summary>
		private void FixLink(Control ctrl)
		{
			if(ctrl is LinkLabel)
			{
				(ctrl as LinkLabel).LinkArea = new LinkArea(0,ctrl.Text.Length);
			}
			else
			{
				for(int i = 0; i < ctrl.Controls.Count; ++i)
				{
					FixLink(ctrl.Controls[i]);
				}
			}
		}

		/// <summary>
		/// New size is the control's size plus the base font's size minus 10, e.g. 8.25 with a
		/// 12-point base gives 10.25; a 10-point base keeps sizes unchanged.
		/// </summary>
		private void UpdateFont(Font fntBase, Control ctrl)
		{
			float fSize = ctrl.Font.Size;
			FontStyle fStyle = ctrl.Font.Style;
            ctrl.Font = new Font(fntBase.FontFamily,fSize+fntBase.Size-10,fStyle);
		}
		#endregion
		#region protected method
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AutoSavedFilesDialog));
			this.lstboxAutoSavedFiles = new System.Windows.Forms.ListBox();
			this.ctxmnuAutoSavedFileList = new System.Windows.Forms.ContextMenu();
			this.mnuitLoad = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuitDelete = new System.Windows.Forms.MenuItem();
			this.mnuitClearAll = new System.Windows.Forms.MenuItem();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtScratch = new TXTextControl.TextControl();
			this.lnkClearAll = new System.Windows.Forms.LinkLabel();
			this.cboFileSort = new System.Windows.Forms.ComboBox();
			this.lblFileSort = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstboxAutoSavedFiles
			// 
			this.lstboxAutoSavedFiles.AccessibleDescription = resources.GetString("lstboxAutoSavedFiles.AccessibleDescription");
			this.lstboxAutoSavedFiles.AccessibleName = resources.GetString("lstboxAutoSavedFiles.AccessibleName");
			this.lstboxAutoSavedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstboxAutoSavedFiles.Anchor")));
			this.lstboxAutoSavedFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstboxAutoSavedFiles.BackgroundImage")));
			this.lstboxAutoSavedFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstboxAutoSavedFiles.ColumnWidth = ((int)(resources.GetObject("lstboxAutoSavedFiles.ColumnWidth")));
			this.lstboxAutoSavedFiles.ContextMenu = this.ctxmnuAutoSavedFileList;
			this.lstboxAutoSavedFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstboxAutoSavedFiles.Dock")));
			this.lstboxAutoSavedFiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstboxAutoSavedFiles.Enabled = ((bool)(resources.GetObject("lstboxAutoSavedFiles.Enabled")));
			this.lstboxAutoSavedFiles.Font = ((System.Drawing.Font)(resources.GetObject("lstboxAutoSavedFiles.Font")));
			this.lstboxAutoSavedFiles.HorizontalExtent = ((int)(resources.GetObject("lstboxAutoSavedFiles.HorizontalExtent")));
			this.lstboxAutoSavedFiles.HorizontalScrollbar = ((bool)(resources.GetObject("lstboxAutoSavedFiles.HorizontalScrollbar")));
			this.lstboxAutoSavedFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstboxAutoSavedFiles.ImeMode")));
			this.lstboxAutoSavedFiles.IntegralHeight = ((bool)(resources.GetObject("lstboxAutoSavedFiles.IntegralHeight")));
			this.lstboxAutoSavedFiles.ItemHeight = ((int)(resources.GetObject("lstboxAutoSavedFiles.ItemHeight")));
			this.lstboxAutoSavedFiles.Location = ((System.Drawing.Point)(resources.GetObject("lstboxAutoSavedFiles.Location")));
			this.lstboxAutoSavedFiles.Name = "lstboxAutoSavedFiles";
			this.lstboxAutoSavedFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstboxAutoSavedFiles.RightToLeft")));
			this.lstboxAutoSavedFiles.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstboxAutoSavedFiles.ScrollAlwaysVisible")));
			this.lstboxAutoSavedFiles.Size = ((System.Drawing.Size)(resources.GetObject("lstboxAutoSavedFiles.Size")));
			this.lstboxAutoSavedFiles.TabIndex = ((int)(resources.GetObject("lstboxAutoSavedFiles.TabIndex")));
			this.lstboxAutoSavedFiles.Visible = ((bool)(resources.GetObject("lstboxAutoSavedFiles.Visible")));
			this.lstboxAutoSavedFiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstboxAutoSavedFiles_DrawItem);
			this.lstboxAutoSavedFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstboxAutoSavedFiles_MouseDown);
			// 
			// ctxmnuAutoSavedFileList
			// 
			this.ctxmnuAutoSavedFileList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.mnuitLoad,
																									this.menuItem1,
																									this.mnuitDelete,
																									this.mnuitClearAll});
			this.ctxmnuAutoSavedFileList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxmnuAutoSavedFileList.RightToLeft")));
			// 
			// mnuitLoad
			// 
			this.mnuitLoad.Enabled = ((bool)(resources.GetObject("mnuitLoad.Enabled")));
			this.mnuitLoad.Index = 0;
			this.mnuitLoad.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitLoad.Shortcut")));
			this.mnuitLoad.ShowShortcut = ((bool)(resources.GetObject("mnuitLoad.ShowShortcut")));
			this.mnuitLoad.Text = resources.GetString("mnuitLoad.Text");
			this.mnuitLoad.Visible = ((bool)(resources.GetObject("mnuitLoad.Visible")));
			this.mnuitLoad.Click += new System.EventHandler(this.mnuitLoad_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 1;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// mnuitDelete
			// 
			this.mnuitDelete.Enabled = ((bool)(resources.GetObject("mnuitDelete.Enabled")));
			this.mnuitDelete.Index = 2;
			this.mnuitDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitDelete.Shortcut")));
			this.mnuitDelete.ShowShortcut = ((bool)(resources.GetObject("mnuitDelete.ShowShortcut")));
			this.mnuitDelete.Text = resources.GetString("mnuitDelete.Text");
			this.mnuitDelete.Visible = ((bool)(resources.GetObject("mnuitDelete.Visible")));
			this.mnuitDelete.Click += new System.EventHandler(this.mnuitDelete_Click);
			// 
			// mnuitClearAll
			// 
			this.mnuitClearAll.Enabled = ((bool)(resources.GetObject("mnuitClearAll.Enabled")));
			this.mnuitClearAll.Index = 3;
			this.mnuitClearAll.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitClearAll.Shortcut")));
			this.mnuitClearAll.ShowShortcut = ((bool)(resources.GetObject("mnuitClearAll.ShowShortcut")));
			this.mnuitClearAll.Text = resources.GetString("mnuitClearAll.Text");
			this.mnuitClearAll.Visible = ((bool)(resources.GetObject("mnuitClearAll.Visible")));
			this.mnuitClearAll.Click += new System.EventHandler(this.mnuitClearAll_Click);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// txtScratch
			// 
			this.txtScratch.AccessibleDescription = resources.GetString("txtScratch.AccessibleDescription");
			this.txtScratch.AccessibleName = resources.GetString("txtScratch.AccessibleName");
			this.txtScratch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtScratch.Anchor")));
			this.txtScratch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtScratch.BackgroundImage")));
			this.txtScratch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtScratch.Dock")));
			this.txtScratch.EditMode = TXTextControl.EditMode.ViewOnly;
			this.txtScratch.Enabled = ((bool)(resources.GetObject("txtScratch.Enabled")));
			this.txtScratch.Font = ((System.Drawing.Font)(resources.GetObject("txtScratch.Font")));
			this.txtScratch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtScratch.ImeMode")));
			this.txtScratch.Location = ((System.Drawing.Point)(resources.GetObject("txtScratch.Location")));
			this.txtScratch.Name = "txtScratch";
			this.txtScratch.PageMargins.Bottom = 79;
			this.txtScratch.PageMargins.Left = 79;
			this.txtScratch.PageMargins.Right = 79;
			this.txtScratch.PageMargins.Top = 79;
			this.txtScratch.Size = ((System.Drawing.Size)(resources.GetObject("txtScratch.Size")));
			this.txtScratch.TabIndex = ((int)(resources.GetObject("txtScratch.TabIndex")));
			this.txtScratch.Text = resources.GetString("txtScratch.Text");
			this.txtScratch.ViewMode = TXTextControl.ViewMode.Normal;
			this.txtScratch.Visible = ((bool)(resources.GetObject("txtScratch.Visible")));
			// 
			// lnkClearAll
			// 
			this.lnkClearAll.AccessibleDescription = resources.GetString("lnkClearAll.AccessibleDescription");
			this.lnkClearAll.AccessibleName = resources.GetString("lnkClearAll.AccessibleName");
			this.lnkClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkClearAll.Anchor")));
			this.lnkClearAll.AutoSize = ((bool)(resources.GetObject("lnkClearAll.AutoSize")));
			this.lnkClearAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkClearAll.Dock")));
			this.lnkClearAll.Enabled = ((bool)(resources.GetObject("lnkClearAll.Enabled")));
			this.lnkClearAll.Font = ((System.Drawing.Font)(resources.GetObject("lnkClearAll.Font")));
			this.lnkClearAll.Image = ((System.Drawing.Image)(resources.GetObject("lnkClearAll.Image")));
			this.lnkClearAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkClearAll.ImageAlign")));
			this.lnkClearAll.ImageIndex = ((int)(resources.GetObject("lnkClearAll.ImageIndex")));
			this.lnkClearAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkClearAll.ImeMode")));
			this.lnkClearAll.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkClearAll.LinkArea")));
			this.lnkClearAll.Location = ((System.Drawing.Point)(resources.GetObject("lnkClearAll.Location")));
			this.lnkClearAll.Name = "lnkClearAll";
			this.lnkClearAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkClearAll.RightToLeft")));
			this.lnkClearAll.Size = ((System.Drawing.Size)(resources.GetObject("lnkClearAll.Size")));
			this.lnkClearAll.TabIndex = ((int)(resources.GetObject("lnkClearAll.TabIndex")));
			this.lnkClearAll.TabStop = true;
			this.lnkClearAll.Text = resources.GetString("lnkClearAll.Text");
			this.lnkClearAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkClearAll.TextAlign")));
			this.lnkClearAll.Visible = ((bool)(resources.GetObject("lnkClearAll.Visible")));
			this.lnkClearAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearAll_LinkClicked);
			// 
			// cboFileSort
			// 
			this.cboFileSort.AccessibleDescription = resources.GetString("cboFileSort.AccessibleDescription");
			this.cboFileSort.AccessibleName = resources.GetString("cboFileSort.AccessibleName");
			this.cboFileSort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboFileSort.Anchor")));
			this.cboFileSort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboFileSort.BackgroundImage")));
			this.cboFileSort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboFileSort.Dock")));
			this.cboFileSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFileSort.Enabled = ((bool)(resources.GetObject("cboFileSort.Enabled")));
			this.cboFileSort.Font = ((System.Drawing.Font)(resources.GetObject("cboFileSort.Font")));
			this.cboFileSort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboFileSort.ImeMode")));
			this.cboFileSort.IntegralHeight = ((bool)(resources.GetObject("cboFileSort.IntegralHeight")));
			this.cboFileSort.ItemHeight = ((int)(resources.GetObject("cboFileSort.ItemHeight")));
			this.cboFileSort.Items.AddRange(new object[] {
															 resources.GetString("cboFileSort.Items"),
															 resources.GetString("cboFileSort.Items1"),
															 resources.GetString("cboFileSort.Items2"),
															 resources.GetString("cboFileSort.Items3")});
			this.cboFileSort.Location = ((System.Drawing.Point)(resources.GetObject("cboFileSort.Location")));
			this.cboFileSort.MaxDropDownItems = ((int)(resources.GetObject("cboFileSort.MaxDropDownItems")));
			this.cboFileSort.MaxLength = ((int)(resources.GetObject("cboFileSort.MaxLength")));
			this.cboFileSort.Name = "cboFileSort";
			this.cboFileSort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboFileSort.RightToLeft")));
			this.cboFileSort.Size = ((System.Drawing.Size)(resources.GetObject("cboFileSort.Size")));
			this.cboFileSort.TabIndex = ((int)(resources.GetObject("cboFileSort.TabIndex")));
			this.cboFileSort.Text = resources.GetString("cboFileSort.Text");
			this.cboFileSort.Visible = ((bool)(resources.GetObject("cboFileSort.Visible")));
			this.cboFileSort.SelectedIndexChanged += new System.EventHandler(this.cboFileSort_SelectedIndexChanged);
			// 
			// lblFileSort
			// 
			this.lblFileSort.AccessibleDescription = resources.GetString("lblFileSort.AccessibleDescription");
			this.lblFileSort.AccessibleName = resources.GetString("lblFileSort.AccessibleName");
			this.lblFileSort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFileSort.Anchor")));
			this.lblFileSort.AutoSize = ((bool)(resources.GetObject("lblFileSort.AutoSize")));
			this.lblFileSort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFileSort.Dock")));
			this.lblFileSort.Enabled = ((bool)(resources.GetObject("lblFileSort.Enabled")));
			this.lblFileSort.Font = ((System.Drawing.Font)(resources.GetObject("lblFileSort.Font")));
			this.lblFileSort.Image = ((System.Drawing.Image)(resources.GetObject("lblFileSort.Image")));
			this.lblFileSort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileSort.ImageAlign")));
			this.lblFileSort.ImageIndex = ((int)(resources.GetObject("lblFileSort.ImageIndex")));
			this.lblFileSort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFileSort.ImeMode")));
			this.lblFileSort.Location = ((System.Drawing.Point)(resources.GetObject("lblFileSort.Location")));
			this.lblFileSort.Name = "lblFileSort";
			this.lblFileSort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFileSort.RightToLeft")));
			this.lblFileSort.Size = ((System.Drawing.Size)(resources.GetObject("lblFileSort.Size")));
			this.lblFileSort.TabIndex = ((int)(resources.GetObject("lblFileSort.TabIndex")));
			this.lblFileSort.Text = resources.GetString("lblFileSort.Text");
			this.lblFileSort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileSort.TextAlign")));
			this.lblFileSort.Visible = ((bool)(resources.GetObject("lblFileSort.Visible")));
			// 
			// AutoSavedFilesDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lblFileSort);
			this.Controls.Add(this.cboFileSort);
			this.Controls.Add(this.lnkClearAll);
			this.Controls.Add(this.txtScratch);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstboxAutoSavedFiles);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "AutoSavedFilesDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion
		#region private method
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Mode, BackupDocument and AutoSaveFilePath are read here, so they must be set before
			// the dialog is shown. The message appears before the list is filled.
			if(FileDisplayMode.DISPLAY_SINGLE_FILE == m_Mode)
			{
				MessageBox.Show(this,"Backup document is more recent","CorrectEnglish");
			}
			PopulateAutoSavedFiles();
		}

		private void PopulateAutoSavedFiles()
		{
			if (null == m_strAutoSavePath) 
			{
				return;
			}
			this.m_FileInfoHolders = this.GetAutoSavedFiles(m_strAutoSavePath);
			SortFileInfoHolders(m_FileInfoHolders,0);
			PopulateAutoSaveFileList();
		}

		private void PopulateAutoSaveFileList()
		{
			this.lstboxAutoSavedFiles.BeginUpdate();
			this.lstboxAutoSavedFiles.Items.Clear();
			if (m_FileInfoHolders != null) 
			{
				for(int i=0; i<m_FileInfoHolders.Length; i++)
				{
					FileInfoHolder fih = m_FileInfoHolders[i];
					this.lstboxAutoSavedFiles.Items.Add(fih);
				}
			}
			this.lstboxAutoSavedFiles.EndUpdate();
			// Any refill, including a re-sort, clears the chosen file, so the user must pick
			// again.
			this.m_fileinfoSelectedAutoSaveFile = null;
		}

		private FileInfoHolder[] GetAutoSavedFiles(string strAutoSavePath)
		{
			#region display all files
			FileInfoHolder[] fihs = null;
			string[] strFilesPath = null;
			// Get the auto-saved files. Sort and check if the file
			// is the current backup document.
			if(System.IO.Directory.Exists(strAutoSavePath))
			{
				try
				{
					strFilesPath= System.IO.Directory.GetFiles(strAutoSavePath);
				}
				catch(UnauthorizedAccessException)
				{
					MessageBox.Show("Not enough permission to access the auto save folder " + strAutoSavePath);
				}
				catch(Exception)
				{
					MessageBox.Show("Unable to get auto save files from " + strAutoSavePath);
				}
			}
			
			// A missing folder or a failed listing gives null, which leaves the list empty.
			if (null == strFilesPath)
			{
				return null;
			}
			
			// Always sorted the strPaths
			Array.Sort(strFilesPath);
			
			// Copy over the the array to the file array
			fihs = new FileInfoHolder[strFilesPath.Length];
			for (int i=0; i < strFilesPath.Length; i++)
			{
				string strFilePath = strFilesPath[i];
				FileInfoHolder fih = new FileInfoHolder();
				fih.FileInfo = new System.IO.FileInfo(strFilePath);
				// Exact string match, so the backup path must have the same form and case as the
				// paths Directory.GetFiles returns for this folder. With no backup path set, every
				// entry is disabled in single-file mode.
				if(FileDisplayMode.DISPLAY_SINGLE_FILE == m_Mode
                    && m_strBackupDocumentPath != strFilePath)
				{
					// Single file playback. Graying out the list item
					// if it is not the backup document. Also disable
					// so the user cannot click on it.
					fih.Disabled = true;
				}
				fihs[i] = fih;
			}
			return fihs;
			#endregion
		}

		/// <summary>
		/// Bubble sort in place on the shared array, so the listbox must be refilled afterwards.
		/// Each pass settles the last unsorted slot, hence R grows; a pass with no swap ends it.
		/// Swaps happen only on strict inequality, so ties keep their previous order, e.g. equal
		/// sizes stay in the order of the last sort. An empty array or an unknown mode makes one
		/// pass and stops.
		/// </summary>
		private void SortFileInfoHolders(FileInfoHolder[] fihs, int intSortMode)
		{
			if (null == fihs)
			{
				return;
			}

			int R = 1;
			bool Exchange;
			do
			{ 
				Exchange = false;
				for (int I=0 ;I < fihs.Length-R; I++)
				{
					FileInfoHolder fih_1 = fihs[I];
					FileInfoHolder fih_2 = fihs[I+1];
					switch(intSortMode)
					{
						// Mode 0 is ascending; modes 1 to 3 put the newest or largest first.
						case 0: //by name ascending order
							if (string.Compare(fih_1.FileInfo.Name, fih_2.FileInfo.Name) > 0)
							{
								fihs[I] = fih_2;
								fihs[I+1] = fih_1;
								Exchange = true;
							}
							break;
						case 1: // by date/time created descending order
							if (fih_1.FileInfo.CreationTime < fih_2.FileInfo.CreationTime)
							{
								fihs[I] = fih_2;
								fihs[I+1] = fih_1;
								Exchange = true;
							}
							break;
						case 2: // by date last modified descending order
							if (fih_1.FileInfo.LastWriteTime < fih_2.FileInfo.LastWriteTime)
							{
								fihs[I] = fih_2;
								fihs[I+1] = fih_1;
								Exchange = true;
							}
							break;
						case 3: // by size descending order
							if (fih_1.FileInfo.Length < fih_2.FileInfo.Length)
							{
								fihs[I] = fih_2;
								fihs[I+1] = fih_1;
								Exchange = true;
							}
							break;
					}
				}
				R++;
			} while (Exchange);

			return;
		}

		private void lstboxAutoSavedFiles_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (-1 == e.Index)
			{
				return;
			}
			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;
			if ((e.State & DrawItemState.Selected) > 0)
			{
				g.FillRectangle(Brushes.Silver, r);
			}
			else
			{
				g.FillRectangle(Brushes.White, r);
			}
            FileInfoHolder fih = lstboxAutoSavedFiles.Items[e.Index] as FileInfoHolder;
			// Format number
			System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
			nfi.NumberGroupSeparator = ",";
			nfi.NumberGroupSizes = new int[]{3,3,3,3};
			nfi.NumberDecimalDigits = 0;
			// Created for each item drawn and disposed at the end.
			Font fontBold = new Font(this.Font,FontStyle.Bold);
			if(null != fih)
			{
                if(null != fih.FileInfo)
                {
                    g.DrawImageUnscaled(ImageDocFragment, 0, r.Y+2);
                    // Leaves 25 pixels on each side; the left gap holds the document icon. Each of
                    // the four lines is 16 pixels high, one font height apart.
                    r.Inflate(-25,0);
                    r.Y += 3;
                    r.Height = 16;
                    if (fih.Disabled)
                    {
                        g.DrawString(fih.FileInfo.Name, fontBold, Brushes.Gray, r);
                        r.Y+=this.Font.Height;
                        g.DrawString("Size: " + fih.FileInfo.Length.ToString("N",nfi) + " bytes", this.Font, Brushes.Gray, r, m_sfItem);
                        r.Y+=this.Font.Height;
                        g.DrawString(string.Format("Created on {0}, {1}", fih.FileInfo.CreationTime.ToLongTimeString(), fih.FileInfo.CreationTime.ToShortDateString()), this.Font, Brushes.Gray, r, m_sfItem);
                        r.Y+=this.Font.Height;
                        g.DrawString(string.Format("Last saved on {0}, {1}", fih.FileInfo.LastWriteTime.ToLongTimeString(), fih.FileInfo.LastWriteTime.ToShortDateString()), this.Font, Brushes.Gray, r, m_sfItem);
                    }
                    else
                    {
                        g.DrawString(fih.FileInfo.Name, fontBold, Brushes.Black, r);
                        r.Y+=this.Font.Height;
                        g.DrawString("Size: " + fih.FileInfo.Length.ToString("N",nfi) + " bytes", this.Font, Brushes.Black, r, m_sfItem);
                        r.Y+=this.Font.Height;
                        g.DrawString(string.Format("Created on {0}, {1}", fih.FileInfo.CreationTime.ToLongTimeString(), fih.FileInfo.CreationTime.ToShortDateString()), this.Font, Brushes.Black, r, m_sfItem);
                        r.Y+=this.Font.Height;
                        g.DrawString(string.Format("Last saved on {0}, {1}", fih.FileInfo.LastWriteTime.ToLongTimeString(), fih.FileInfo.LastWriteTime.ToShortDateString()), this.Font, Brushes.Black, r, m_sfItem);
                    }
                }                    
			}
			fontBold.Dispose();
		}

		private void lstboxAutoSavedFiles_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			FileInfoHolder fih = lstboxAutoSavedFiles.SelectedItem as FileInfoHolder;
			// Disabled entries can be highlighted but never become the selected file, and they do
			// not update the preview.
			if (null == fih || fih.Disabled)
			{
				return;
			}
			// Selected file
			try
			{
				// The preview reloads only when a different entry is picked. The selection is
				// stored before loading, so a file that fails to load is still returned on OK.
				if(this.m_fileinfoSelectedAutoSaveFile != fih.FileInfo)
				{
					this.m_fileinfoSelectedAutoSaveFile = fih.FileInfo;
					OpenFile(m_fileinfoSelectedAutoSaveFile.FullName);
				}
			}
			catch{}
		}
		private void OpenFile(string strFilePath)
		{
			LoadSettings ls = new TXTextControl.LoadSettings();

			string strExtension = System.IO.Path.GetExtension(strFilePath);
			// The switch on the extension is case sensitive, so for example ".RTF" or other types
			// leave the previous preview in place.
			switch (strExtension) 
			{
				case ".txt" :
				{
					TextImportView view = new TextImportView();
					view.ShowDialog(this);
					
					// The user is asked every time a text file is previewed, as ANSI or Unicode
					// plain text.
					switch(view.TextMode)
					{
						case TextImportView.TextModes.ANSI:
							txtScratch.Load(strFilePath, TXTextControl.StreamType.PlainAnsiText,ls);
							break;
						case TextImportView.TextModes.Unicode:
							txtScratch.Load(strFilePath, TXTextControl.StreamType.PlainText,ls);
							break;
					}
				}
					break;
				case ".rtf" :
					txtScratch.Load(strFilePath, TXTextControl.StreamType.RichTextFormat,ls);
					break;
				case ".doc" :
					txtScratch.Load(strFilePath, TXTextControl.StreamType.MSWord,ls);
					break;
				case ".pdf" :
					txtScratch.Load(strFilePath, TXTextControl.StreamType.AdobePDF,ls);
					break;
			}
		}
		private void mnuitDelete_Click(object sender, System.EventArgs e)
		{
			FileInfoHolder fih = lstboxAutoSavedFiles.SelectedItem as FileInfoHolder;
			if (fih != null && fih.FileInfo != null)
			{
				// Drop the selection so OK cannot return a file that is being deleted.
				if (this.m_fileinfoSelectedAutoSaveFile == fih.FileInfo)
				{
					this.m_fileinfoSelectedAutoSaveFile = null;
				}
				try
				{
					// Delete teh selected document.
					if (fih.FileInfo.Exists)
					{
						fih.FileInfo.Delete();
					}
					// The list entry goes only if the delete succeeded or the file was already
					// gone.
					lstboxAutoSavedFiles.Items.Remove(lstboxAutoSavedFiles.SelectedItem);
					SyncFileInfoHolders();
				}
				catch
				{
					MessageBox.Show(string.Format("Cannot delete {0}",fih.FileInfo.Name));
				}
			}
		}

		private void mnuitClearAll_Click(object sender, System.EventArgs e)
		{
			ArrayList alNotRemoved = new ArrayList();
			lstboxAutoSavedFiles.BeginUpdate();
			for(int i=0; i<lstboxAutoSavedFiles.Items.Count;i++)
			{
				FileInfoHolder fih = lstboxAutoSavedFiles.Items[i] as FileInfoHolder;
				if (fih != null && fih.FileInfo != null)
				{
					try
					{
						if (fih.FileInfo.Exists)
						{
							fih.FileInfo.Delete();
						}
						// W09DEC2006 Bug 7705
						lstboxAutoSavedFiles.Items.RemoveAt(i);
						i--;
					}
					catch
					{
						alNotRemoved.Add(fih.FileInfo);
					}
				}
			}
			lstboxAutoSavedFiles.EndUpdate();
			SyncFileInfoHolders();
			if (alNotRemoved.Count > 0)
			{
				StringBuilder sb = new StringBuilder("The following file(s) cound not be removed:\n");
				for (int i=0; i<alNotRemoved.Count; i++)
				{
					FileInfo fi = alNotRemoved[i] as FileInfo;
					sb.AppendFormat("{0}\n",fi.Name);
				}
				MessageBox.Show(sb.ToString());
			}
		}

		/// <summary>
		/// Unlike the menu command, this deletes every file in the folder, ignoring failures, then
		/// relists from disk so files that could not be deleted reappear, and clears the preview.
		/// </summary>
		private void lnkClearAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// delete all files and update the list.
			string [] strAutoFiles = null;
			try 
			{
				strAutoFiles = System.IO.Directory.GetFiles(m_strAutoSavePath);
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(this, "Cannot get auto save files. " + ex.Message, "CorrectEnglish");
			}
			if (strAutoFiles != null) 
			{
				for(int i=0; i<strAutoFiles.Length; i++)
				{
					try 
					{
						System.IO.File.Delete(strAutoFiles[i]);
					}
					catch(System.Exception)
					{
					}
				}
			}
			try 
			{
				strAutoFiles = System.IO.Directory.GetFiles(m_strAutoSavePath);
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(this, "Cannot get auto save files. " + ex.Message, "CorrectEnglish");
			}
			this.PopulateAutoSavedFiles();
			txtScratch.Load(string.Empty, TXTextControl.StringStreamType.PlainText);
		}

		private void SyncFileInfoHolders()
		{
			FileInfoHolder[] fihs = new FileInfoHolder[lstboxAutoSavedFiles.Items.Count];
			lstboxAutoSavedFiles.Items.CopyTo(fihs, 0);
			this.m_FileInfoHolders = fihs;
		}

		private void mnuitLoad_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cboFileSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cboFileSort.SelectedIndex)
			{
				case 0:
					SortFileInfoHolders(this.m_FileInfoHolders, 0);
					break;
				case 1:
					SortFileInfoHolders(this.m_FileInfoHolders, 1);
					break;
				case 2:
					SortFileInfoHolders(this.m_FileInfoHolders, 2);
					break;
				case 3:
					SortFileInfoHolders(this.m_FileInfoHolders, 3);
					break;
			}
			PopulateAutoSaveFileList();
		}
		#endregion
	}
}
