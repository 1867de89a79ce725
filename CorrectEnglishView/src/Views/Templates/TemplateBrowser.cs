/*
 * A modal dialog that lists every template held by the shared TemplateFactory and lets the user
 * pick one. Each list item carries its template in Tag. Selecting an item stores that template and
 * shows its description, and a double-click stores it and closes the dialog with OK. The caller
 * reads the choice from Template after the dialog closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace VelteVel.Views.Templates
{
	/// <summary>
	/// Summary description for TemplateBrowser.
	/// </summary>
	public class TemplateBrowser : System.Windows.Forms.Form
	{
#region members
    private System.Windows.Forms.ListView lvwTemplates;
    private System.Windows.Forms.GroupBox grpDescription;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Label lbltemplateDescription;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Last template picked in the list; it stays null until an item is selected, so a caller
		/// can get null even after OK.
		/// </summary>
		private ITemplate m_Template = null;
#endregion

#region Properties
    public ITemplate Template
    {
      get
      {
        return m_Template;
      }
    }
#endregion

#region Constructor, Destructor, Initialization
		public TemplateBrowser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      this.Icon = CEApplication.CEIcon;
			TemplateFactory factory = TemplateFactory.GetInstance();
			IList lstTemplates = factory.GetTemplates();
			// BeginUpdate and EndUpdate wrap the fill so the list view redraws once instead of
			// once per added item.
			lvwTemplates.BeginUpdate();
			lvwTemplates.Items.Clear();
			// Items follow the factory's list order, and each uses image index 0, so they all show
			// the first image in imageList1.
			for (int i = 0; i < lstTemplates.Count; i++)
			{
				ITemplate tmplt = lstTemplates[i] as ITemplate;
				ListViewItem item = new ListViewItem(tmplt.Name, 0);
				item.Tag = tmplt;
				lvwTemplates.Items.Add(item);
			}
      lvwTemplates.EndUpdate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TemplateBrowser));
			this.lvwTemplates = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.grpDescription = new System.Windows.Forms.GroupBox();
			this.lbltemplateDescription = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvwTemplates
			// 
			this.lvwTemplates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvwTemplates.LargeImageList = this.imageList1;
			this.lvwTemplates.Location = new System.Drawing.Point(16, 16);
			this.lvwTemplates.Name = "lvwTemplates";
			this.lvwTemplates.MultiSelect = false;
			this.lvwTemplates.Size = new System.Drawing.Size(296, 280);
			this.lvwTemplates.TabIndex = 0;
			this.lvwTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwTemplates_MouseDown);
			this.lvwTemplates.SelectedIndexChanged += new System.EventHandler(this.lvwTemplates_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(48, 48);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// grpDescription
			// 
			this.grpDescription.Controls.Add(this.lbltemplateDescription);
			this.grpDescription.Location = new System.Drawing.Point(320, 16);
			this.grpDescription.Name = "grpDescription";
			this.grpDescription.Size = new System.Drawing.Size(232, 176);
			this.grpDescription.TabIndex = 1;
			this.grpDescription.TabStop = false;
			this.grpDescription.Text = "Description";
			// 
			// lbltemplateDescription
			// 
			this.lbltemplateDescription.Location = new System.Drawing.Point(8, 24);
			this.lbltemplateDescription.Name = "lbltemplateDescription";
			this.lbltemplateDescription.Size = new System.Drawing.Size(216, 144);
			this.lbltemplateDescription.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(384, 272);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(472, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// TemplateBrowser
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(562, 312);
			this.Controls.Add(this.grpDescription);
			this.Controls.Add(this.lvwTemplates);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateBrowser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Template Browser";
			this.grpDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
#endregion

 #region Events
    /// <summary>
    /// Returns early when nothing is selected, as happens briefly when the selection moves to
    /// another item, so the last choice and its description are kept.
    /// </summary>
    private void lvwTemplates_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (lvwTemplates.SelectedItems == null)
        return;

      if (lvwTemplates.SelectedItems.Count == 0)
        return;
        
      ListViewItem item = lvwTemplates.SelectedItems[0];
      if (item != null)
      {
        m_Template = item.Tag as ITemplate;
        if (m_Template != null)
        {
          lbltemplateDescription.Text = m_Template.Description;
        }
      }
    }

    private void lvwTemplates_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // A MouseDown with a click count of two counts as a double-click: it closes the dialog with
      // OK using the item already selected, and does nothing when no item is selected.
      if ( e.Clicks == 2 )
      {
        if (lvwTemplates.SelectedItems == null)
          return;

        if (lvwTemplates.SelectedItems.Count == 0)
          return;
         
        ListViewItem item = lvwTemplates.SelectedItems[0];
        if (item != null)
        {
          m_Template = item.Tag as ITemplate;
          DialogResult = DialogResult.OK;
          Close();
        }
    }

    }
#endregion
}
}
