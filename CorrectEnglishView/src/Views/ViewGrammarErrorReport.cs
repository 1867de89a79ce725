/*
 * Shows a table of grammar and word-choice errors and prints it as a paged report. A static
 * constructor loads two embedded resources once: rule descriptions from a text file and a mapping
 * of rule class IDs to category names from an XML file. Assigning either error array rebuilds the
 * list view, which uses those tables to fill the category and description columns. Printing runs
 * through one PrintDocument: BeginPrint measures column widths and resets the print position, then
 * each PrintPage call draws rows from the saved position until one no longer fits above the bottom
 * margin, and asks for another page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using log4net;
using VelteVel.Services;
using System.Drawing.Printing;

namespace VelteVel.Views
{
	/// <summary>
	/// Summary description for ViewGrammarErrorReport.
	/// </summary>
	public class ViewGrammarErrorReport : System.Windows.Forms.Form
	{
        #region Private Data Members
        private System.Windows.Forms.ListView lvwReport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ColumnHeader colhdrErrorType;
        private System.Windows.Forms.ColumnHeader colhdrNumberOfErrors;
        private System.Windows.Forms.ColumnHeader colhdrCategory;
        private System.Windows.Forms.ColumnHeader colhdrDescription;
        private System.Windows.Forms.ColumnHeader colhdrExample;
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// Both arrays feed the same list. Each setter rebuilds the whole list from both arrays, so
        /// assigning both properties rebuilds it twice.
        /// </summary>
        private ErrorSet[] m_GrammarErrors;
        private ErrorSet[] m_WordChoiceErrors;
        /// <summary>
        /// Printed under the "Error Report" heading on the first page only. Setting it does not
        /// refresh the form.
        /// </summary>
        private string m_strDocumentName = string.Empty;
        /// <summary>
        /// One document is reused for every print job. Its four handlers are attached once in the
        /// constructor.
        /// </summary>
        private PrintDocument m_PrintDocument = new PrintDocument();
        /// <summary>
        /// Maps a trimmed rule name to the first sentence of its description. It is filled once per
        /// process and read by UpdateData, keyed by err.Rule.Name. Hashtable.Add throws on a
        /// duplicate key, so each name may appear only once in the resource.
        /// </summary>
        private static Hashtable RuleDescriptions = new Hashtable();
        /// <summary>
        /// Holds one entry per error-category element, in document order. It is assigned only after
        /// the whole XML resource has been read.
        /// </summary>
        private static ErrorCategory[] ErrorCategories = null;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Carries the next row, the page number, the screen DPI and the column widths from
        /// BeginPrint through the successive PrintPage calls.
        /// </summary>
        private PrintStat m_PrintInfo = new PrintStat();
        private System.ComponentModel.Container components = null;
        #endregion

        #region Public Properties
        public ErrorSet[] GrammarErrors
        {
            set
            {
                m_GrammarErrors = value;
                // The list is rebuilt from both arrays, not just this one, so rows from the other
                // array stay visible.
                UpdateData();
            }
            get
            {
                return m_GrammarErrors;
            }
        }

        public ErrorSet[] WordChoiceErrors
        {
            set
            {
                m_WordChoiceErrors = value;
                UpdateData();
            }
            get
            {
                return m_WordChoiceErrors;
            }
        }

        public string DocumentName
        {
            set
            {
                m_strDocumentName = value;
            }
            get
            {
                return m_strDocumentName;
            }
        }
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Runs once, before the first use of the class, and fills the two static tables shared by
        /// every form instance.
        /// </summary>
        static ViewGrammarErrorReport()
        {
            //
            // Read Rule Descriptions
            //

            Assembly asmThisAssembly = Assembly.GetExecutingAssembly();

            // add Rule Descriptions to hashtable
            StreamReader reader = new StreamReader(asmThisAssembly.
                GetManifestResourceStream(
                "VelteVel.Views.Resources.RuleDesc.txt"));
            // RuleDesc.txt is read as records of three lines: a name, a description, and a line
            // that is read and discarded. The next record's name follows directly.
            string strName = null;
            strName = reader.ReadLine();
            while (strName != null)
            {
                string strDesc = reader.ReadLine();

                string strKey = strName.Trim();

                // Only the text up to and including the first period is kept, and the stock phrase
                // is reworded. For example, "These rules flag run-on text. See also X." becomes
                // "Errors in run-on text.". A description with no period is stored whole, without
                // the rewording.
                int i = strDesc.IndexOf('.');
                if (i != -1)
                {
                    strDesc = strDesc.Substring(0, i + 1);
                    strDesc = strDesc.Replace("These rules flag", "Errors in");
                }
                RuleDescriptions.Add(strKey, strDesc);

                // skip line length and blank line
                reader.ReadLine();

                strName = reader.ReadLine();
            }
            reader.Close();


            //
            //  Read Grammar Error XML 
            //

            // create XML reader for grammar-error xml file
            XmlTextReader xtrDoc = new XmlTextReader(asmThisAssembly.GetManifestResourceStream(
                "VelteVel.Views.Resources.grammar-errors.xml"));
            // With whitespace nodes suppressed, Read yields only the element, end-element and
            // other markup nodes tested below.
            xtrDoc.WhitespaceHandling = WhitespaceHandling.None;
            xtrDoc.MoveToContent();

            ArrayList categories = new ArrayList();
            ErrorCategory curCategory = null;
            // This list is never cleared between categories, so each category's RuleIDs holds
            // every ID read so far. GetErrorCategoryName stops at the first category containing an
            // ID, so an ID resolves to the earliest category that lists it.
            ArrayList ruleIDs = new ArrayList();


            while (xtrDoc.Read())
            {
                if (xtrDoc.NodeType == XmlNodeType.Element && xtrDoc.Name == "error-category")
                {
                    // Starts a new category named by its label attribute. The category is added at
                    // once, so its position in the result follows document order.
                    curCategory = new ErrorCategory();
                    curCategory.Name = xtrDoc.GetAttribute("label");

                    categories.Add(curCategory);
                }

                if (xtrDoc.NodeType == XmlNodeType.Element && xtrDoc.Name == "error")
                {
                    try
                    {
                        // A missing or non-numeric ruleclassid is logged and skipped, and the rest
                        // of the file still loads.
                        string strRuleClassId = xtrDoc.GetAttribute("ruleclassid");
                        int intRuleClassId = int.Parse(strRuleClassId);
                        ruleIDs.Add(intRuleClassId);

                    }
                    catch (Exception ex)
                    {
                        log.Fatal("Parse fail in error category", ex);
                    }
                }

                if (xtrDoc.NodeType == XmlNodeType.EndElement && xtrDoc.Name == "error-category")
                {
                    // Snapshots the IDs collected so far when the category closes. Error elements
                    // after the last closing tag are not attached to any category.
                    curCategory.RuleIDs = (int[])ruleIDs.ToArray(typeof(int));
                }
            }
            xtrDoc.Close();
            ErrorCategories = (ErrorCategory[])categories.ToArray(typeof(ErrorCategory));
        }

		public ViewGrammarErrorReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Replaces the icon set by InitializeComponent with the one stored in ConsoleWindow's
            // resources.
            System.Resources.ResourceManager resources = new
                                    System.Resources.ResourceManager(typeof(ConsoleWindow));
            this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

            // These handlers are wired once per form. The Print call in btnPrint_Click raises
            // BeginPrint, then PrintPage until HasMorePages stays false, with QueryPageSettings
            // before each page.
            m_PrintDocument.BeginPrint += new PrintEventHandler(m_PrintDocument_BeginPrint);
            m_PrintDocument.PrintPage += new PrintPageEventHandler(m_PrintDocument_PrintPage);
            m_PrintDocument.QueryPageSettings += new QueryPageSettingsEventHandler(m_PrintDocument_QueryPageSettings);
            m_PrintDocument.EndPrint += new PrintEventHandler(m_PrintDocument_EndPrint);
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new 
                            System.Resources.ResourceManager(typeof(ViewGrammarErrorReport));
            this.lvwReport = new System.Windows.Forms.ListView();
            this.colhdrErrorType = new System.Windows.Forms.ColumnHeader();
            this.colhdrCategory = new System.Windows.Forms.ColumnHeader();
            this.colhdrNumberOfErrors = new System.Windows.Forms.ColumnHeader();
            this.colhdrDescription = new System.Windows.Forms.ColumnHeader();
            this.colhdrExample = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwReport
            // 
            this.lvwReport.AccessibleDescription = resources.GetString("lvwReport.AccessibleDescription");
            this.lvwReport.AccessibleName = resources.GetString("lvwReport.AccessibleName");
            this.lvwReport.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvwReport.Alignment")));
            this.lvwReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvwReport.Anchor")));
            this.lvwReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvwReport.BackgroundImage")));
            this.lvwReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                        this.colhdrErrorType,
                                                                                        this.colhdrCategory,
                                                                                        this.colhdrNumberOfErrors,
                                                                                        this.colhdrDescription,
                                                                                        this.colhdrExample});
            this.lvwReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvwReport.Dock")));
            this.lvwReport.Enabled = ((bool)(resources.GetObject("lvwReport.Enabled")));
            this.lvwReport.Font = ((System.Drawing.Font)(resources.GetObject("lvwReport.Font")));
            this.lvwReport.FullRowSelect = true;
            this.lvwReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvwReport.ImeMode")));
            this.lvwReport.LabelWrap = ((bool)(resources.GetObject("lvwReport.LabelWrap")));
            this.lvwReport.Location = ((System.Drawing.Point)(resources.GetObject("lvwReport.Location")));
            this.lvwReport.Name = "lvwReport";
            this.lvwReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvwReport.RightToLeft")));
            this.lvwReport.Size = ((System.Drawing.Size)(resources.GetObject("lvwReport.Size")));
            this.lvwReport.TabIndex = ((int)(resources.GetObject("lvwReport.TabIndex")));
            this.lvwReport.Text = resources.GetString("lvwReport.Text");
            this.lvwReport.View = System.Windows.Forms.View.Details;
            this.lvwReport.Visible = ((bool)(resources.GetObject("lvwReport.Visible")));
            this.lvwReport.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwReport_ColumnClick);
            // 
            // colhdrErrorType
            // 
            this.colhdrErrorType.Text = resources.GetString("colhdrErrorType.Text");
            this.colhdrErrorType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colhdrErrorType.TextAlign")));
            this.colhdrErrorType.Width = ((int)(resources.GetObject("colhdrErrorType.Width")));
            // 
            // colhdrCategory
            // 
            this.colhdrCategory.Text = resources.GetString("colhdrCategory.Text");
            this.colhdrCategory.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colhdrCategory.TextAlign")));
            this.colhdrCategory.Width = ((int)(resources.GetObject("colhdrCategory.Width")));
            // 
            // colhdrNumberOfErrors
            // 
            this.colhdrNumberOfErrors.Text = resources.GetString("colhdrNumberOfErrors.Text");
            this.colhdrNumberOfErrors.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colhdrNumberOfErrors.TextAlign")));
            this.colhdrNumberOfErrors.Width = ((int)(resources.GetObject("colhdrNumberOfErrors.Width")));
            // 
            // colhdrDescription
            // 
            this.colhdrDescription.Text = resources.GetString("colhdrDescription.Text");
            this.colhdrDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colhdrDescription.TextAlign")));
            this.colhdrDescription.Width = ((int)(resources.GetObject("colhdrDescription.Width")));
            // 
            // colhdrExample
            // 
            this.colhdrExample.Text = resources.GetString("colhdrExample.Text");
            this.colhdrExample.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colhdrExample.TextAlign")));
            this.colhdrExample.Width = ((int)(resources.GetObject("colhdrExample.Width")));
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
            this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
            this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
            this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
            this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
            this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
            this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
            this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
            this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
            this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
            this.btnClose.Text = resources.GetString("btnClose.Text");
            this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
            this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleDescription = resources.GetString("btnPrint.AccessibleDescription");
            this.btnPrint.AccessibleName = resources.GetString("btnPrint.AccessibleName");
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPrint.Anchor")));
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPrint.Dock")));
            this.btnPrint.Enabled = ((bool)(resources.GetObject("btnPrint.Enabled")));
            this.btnPrint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPrint.FlatStyle")));
            this.btnPrint.Font = ((System.Drawing.Font)(resources.GetObject("btnPrint.Font")));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrint.ImageAlign")));
            this.btnPrint.ImageIndex = ((int)(resources.GetObject("btnPrint.ImageIndex")));
            this.btnPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPrint.ImeMode")));
            this.btnPrint.Location = ((System.Drawing.Point)(resources.GetObject("btnPrint.Location")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPrint.RightToLeft")));
            this.btnPrint.Size = ((System.Drawing.Size)(resources.GetObject("btnPrint.Size")));
            this.btnPrint.TabIndex = ((int)(resources.GetObject("btnPrint.TabIndex")));
            this.btnPrint.Text = resources.GetString("btnPrint.Text");
            this.btnPrint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrint.TextAlign")));
            this.btnPrint.Visible = ((bool)(resources.GetObject("btnPrint.Visible")));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ViewGrammarErrorReport
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvwReport);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ViewGrammarErrorReport";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// close
			Close();
		}

        /// <summary>
        /// Builds one row for each ErrorData that has at least one active feedback. The row holds
        /// the rule class label of its first feedback, the category name, the total feedback count,
        /// the rule description and the marked-up example. BeginUpdate and EndUpdate keep the list
        /// from repainting on each added row.
        /// </summary>
        private void UpdateData()
        {
            this.lvwReport.BeginUpdate();
            this.lvwReport.Items.Clear();
            System.Resources.ResourceManager resources = new
                                    System.Resources.ResourceManager(typeof(ConsoleWindow));
        
            //
            //  Grammar
            //
            if (m_GrammarErrors != null)
            {
                for (int intErrorSetIX = 0; intErrorSetIX < m_GrammarErrors.Length; intErrorSetIX++)
                {
                    ErrorSet set = m_GrammarErrors[intErrorSetIX];
                    for (int intErrorIX = 0; intErrorIX < set.Errors.Length; intErrorIX++)
                    {
                        ErrorData err = set.Errors[intErrorIX];
                        // The count column shows Feedbacks.Count, the total number, even though
                        // the filter here uses ActiveFeedbackCount.
                        if (err.ActiveFeedbackCount != 0)
                        {
                            ListViewItem li = new System.Windows.Forms.ListViewItem();
                            Feedback fb = err.Feedbacks[0] as Feedback;
                            li.Text = fb.RuleClassLabel;
                            li.SubItems.Add(GetErrorCategoryName(err.Rule.ID));
                            li.SubItems.Add(err.Feedbacks.Count.ToString());
                            if (err.Rule != null)
                            {
                                // A rule name not found in RuleDesc.txt yields a null description.
                                li.SubItems.Add(RuleDescriptions[err.Rule.Name] as string);
                            }
                            // Rewrites the extractor's error markers into the <err> and </err>
                            // tags that DrawMarkedUpText searches for. For example, "an
                            // <!ErR>apple<ErR!>" becomes "an <err>apple</err>". Null text becomes
                            // an empty example.
                            string err_text = (fb.ExtractedText != null) ? fb.ExtractedText.Replace("<!ErR>", "<err>") : string.Empty;
                            err_text = err_text.Replace("<ErR!>", "</err>");
                            li.SubItems.Add(err_text);
                            this.lvwReport.Items.Add(li);
                        }
                    }
                }
            }

            //
            // Word Choice
            //
            if (m_WordChoiceErrors != null)
            {
                // Uses the same row layout as the grammar block. Word-choice rows are merged into
                // the same list and then sorted together with the grammar rows.
                for (int intErrorSetIX = 0; intErrorSetIX < m_WordChoiceErrors.Length; intErrorSetIX++)
                {
                    ErrorSet set = m_WordChoiceErrors[intErrorSetIX];
                    for (int intErrorIX = 0; intErrorIX < set.Errors.Length; intErrorIX++)
                    {
                        ErrorData err = set.Errors[intErrorIX];
                        if (err.ActiveFeedbackCount != 0)
                        {
                            ListViewItem li = new System.Windows.Forms.ListViewItem();
                            Feedback fb = err.Feedbacks[0] as Feedback;
                            li.Text = fb.RuleClassLabel;
                            li.SubItems.Add(GetErrorCategoryName(err.Rule.ID));
                            li.SubItems.Add(err.Feedbacks.Count.ToString());
                            if (err.Rule != null)
                            {
                                li.SubItems.Add(RuleDescriptions[err.Rule.Name] as string);
                            }
                            string err_text = (fb.ExtractedText != null) ? fb.ExtractedText.Replace("<!ErR>", "<err>") : string.Empty;
                            err_text = err_text.Replace("<ErR!>", "</err>");
                            li.SubItems.Add(err_text);
                            this.lvwReport.Items.Add(li);
                        }
                    }
                }
            }

            // Sort items by error name
            this.lvwReport.ListViewItemSorter = new ListViewItemComparer();
            // Printing walks lvwReport.Items in their current order, so the printed report follows
            // this sort or a later column-click sort.
            this.lvwReport.Sort();

            this.lvwReport.EndUpdate();
        }

        /// <summary>
        /// Handles the ListView column click event and sorts the display based on on the column clickec
        /// </summary>
        /// <param name="sender">list view</param>
        /// <param name="e">event object</param>
        private void lvwReport_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            int intCol = e.Column;
            // Only the type, category and count columns react to a click. Clicks on the
            // description or example column leave the order unchanged.
            if (intCol >= 0 && intCol <= 2)
            {
                this.lvwReport.ListViewItemSorter = new ListViewItemComparer(intCol);
                this.lvwReport.Sort();
            }
        }
        /// <summary>
        /// Runs a linear search over the categories loaded by the static constructor. It returns
        /// the name of the first category whose IDs contain the given ID, or an empty string when
        /// no category matches or none were loaded.
        /// </summary>
        private string GetErrorCategoryName(int intRuleClassID)
        {
            string strErrorCategoryName = string.Empty;
            if (ErrorCategories != null)
            {
                bool blnFound = false;
                for (int intCategoryIX = 0; intCategoryIX < ErrorCategories.Length; intCategoryIX++)
                {
                    ErrorCategory category = ErrorCategories[intCategoryIX];
                    for (int intRuleIX = 0; intRuleIX < category.RuleIDs.Length; intRuleIX++)
                    {
                        int intRuleID = category.RuleIDs[intRuleIX];
                        if (intRuleID == intRuleClassID)
                        {
                            strErrorCategoryName = category.Name;
                            blnFound = true;
                            break;
                        }
                    }
                    if (blnFound)
                    {
                        break;
                    }
                }
            }
            return strErrorCategoryName;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.Document = m_PrintDocument;
            // Prints only when the user confirms the dialog. The chosen printer settings stay on
            // m_PrintDocument for later jobs.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_PrintDocument.Print();
            }
        }

        /// <summary>
        /// Uses the form's screen Graphics, so DpiX and DpiY are screen values. ConvertToInch later
        /// turns the pixel widths measured here into hundredths of an inch.
        /// </summary>
        private void m_PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            Graphics dc = this.CreateGraphics();
            m_PrintInfo.DpiX = dc.DpiX;
            m_PrintInfo.DpiY = dc.DpiY;
            // Mono sets up the paper once, at the start of the document, from the default page
            // settings, so the landscape choice made for each page is made for them too.
            m_PrintDocument_QueryPageSettings(sender, new QueryPageSettingsEventArgs(m_PrintDocument.DefaultPageSettings));

            // Resets the print position so every job starts at the first row on page one, even
            // after an earlier print.
            m_PrintInfo.ItemIndex = 0;
            m_PrintInfo.PageIndex = 0;
            m_PrintInfo.ItemCount = this.lvwReport.Items.Count;

            // Slot 0 is the printed row-number column, and slot i+1 holds the width of list column
            // i. PrintPage reads slots 0 to 3 for the fixed-width columns.
            m_PrintInfo.ColumnWidths = new float[6];

            SizeF size = SizeF.Empty;
            // The row-number column gets a fixed 30 pixels.
            m_PrintInfo.ColumnWidths[0] = 30;

            size = GetMaxColumnSize(0, dc);
            if (size.Width > 0)
            {
                // Adds 5 pixels of padding to the widest error type. For example, a longest label
                // measuring 150 pixels gives a column 155 pixels wide. An empty list measures an
                // empty string with width 0 and falls back to 190.
                m_PrintInfo.ColumnWidths[1] = size.Width + 5;
            }
            else
            {
                m_PrintInfo.ColumnWidths[1] = 190f;
            }

            size = GetMaxColumnSize(1, dc);
            if (size.Width > 0)
            {
                m_PrintInfo.ColumnWidths[2] = size.Width + 5;
            }
            else
            {
                m_PrintInfo.ColumnWidths[2] = 60f;
            }

            size = GetMaxColumnSize(2, dc);
            // The count column always gets a fixed 35 pixels, whatever the measured width.
            m_PrintInfo.ColumnWidths[3] = 35;

            size = GetMaxColumnSize(3, dc);
            if (size.Width > 0)
            {
                m_PrintInfo.ColumnWidths[4] = size.Width + 5;
            }
            else
            {
                m_PrintInfo.ColumnWidths[4] = 200;
            }

            size = GetMaxColumnSize(4, dc);
            if (size.Width > 0)
            {
                m_PrintInfo.ColumnWidths[5] = size.Width + 5;
            }
            else
            {
                m_PrintInfo.ColumnWidths[5] = 200f;
            }

            dc.Dispose();
        }

        /// <summary>
        /// Picks the longest text by character count, not by drawn width, and measures only that
        /// one string in the form font. A shorter string with wider glyphs can therefore be wider
        /// than the result. With no rows, an empty string is measured.
        /// </summary>
        private SizeF GetMaxColumnSize(int intColumnIndex, Graphics dc)
        {
            string text = string.Empty;
            SizeF ret = (SizeF)Size.Empty;
            for (int intItemIX = 0; intItemIX < this.lvwReport.Items.Count; intItemIX++)
            {
                ListViewItem item = this.lvwReport.Items[intItemIX] as ListViewItem;
                string t = item.SubItems[intColumnIndex].Text;
                if (t != null && t.Length > text.Length)
                {
                    text = t;
                }
            }
            ret = dc.MeasureString(text, this.Font);
            return ret;
        }
        private void m_PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics dc = e.Graphics;
            // Drawing units become hundredths of an inch, the same unit as MarginBounds, so margin
            // coordinates can be used directly. They are points scaled by 0.72: Mono places and
            // clips text by the world transform alone, whatever the page unit and scale.
            dc.PageUnit = GraphicsUnit.Point;
            dc.ScaleTransform(0.72f, 0.72f);
            // MarginBounds is in hundredths of an inch, matching the drawing units set above.
            Rectangle rcMargins = e.MarginBounds;
            float fltValueX = (float)rcMargins.X;
            float fltValueY = (float)rcMargins.Y;
            float fltDeltaX = 0;
            float fltDeltaY = 0;
            SizeF size = SizeF.Empty;
            string text = string.Empty;

            // Only the first page gets the logo, the title, the document name and the print date
            // and time.
            if (m_PrintInfo.PageIndex == 0)
            {
                Font headerfont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                Assembly asmThisAssembly = Assembly.GetExecutingAssembly();
                Image img = new Bitmap(asmThisAssembly.GetManifestResourceStream(
                    "VelteVel.Views.Resources.CE_Logo_Print.png"));


                dc.DrawImageUnscaled(img, (int)fltValueX, (int)fltValueY);
                // The logo width in pixels is converted using the screen DPI. For example, a
                // 120-pixel logo at 96 DPI gives 125, plus a 30-unit gap, so the header text
                // starts 155 units right of the margin.
                fltValueX += this.ConvertToInch(img.Width, true) + 30;
                dc.DrawString("Error Report", headerfont, Brushes.Black, fltValueX, fltValueY);
                fltValueY += headerfont.GetHeight(dc) + 5;
                dc.DrawString(m_strDocumentName, headerfont, Brushes.Black, fltValueX, fltValueY);
                fltValueY += headerfont.GetHeight(dc) + 5;
                dc.DrawString(DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), headerfont, Brushes.Black, fltValueX, fltValueY);
                fltValueY += headerfont.GetHeight(dc) + 30;
                // Moves back to the left margin so the column headings start there, on this and
                // every later page.
                fltValueX = (float)rcMargins.X;
            }
            // The heading row is repeated on every page.
            Font font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
            dc.DrawString("No.", font, Brushes.Black, fltValueX, fltValueY);
            // Each heading advances by its column width converted to hundredths of an inch. For
            // example, 155 pixels at 96 DPI is 161.46.
            fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[0], true);
            fltValueX += fltDeltaX;

            dc.DrawString("Error Type", font, Brushes.Black, fltValueX, fltValueY);
            fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[1], true);
            fltValueX += fltDeltaX;

            dc.DrawString("Category", font, Brushes.Black, fltValueX, fltValueY);
            fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[2], true);
            fltValueX += fltDeltaX;

            dc.DrawString("Count", font, Brushes.Black, fltValueX, fltValueY);
            fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[3], true);
            fltValueX += fltDeltaX;

            // Whatever width is left between the count column and the right margin is split evenly
            // between Description and Example.
            fltDeltaX = (float)rcMargins.X + (float)rcMargins.Width - fltValueX;
            fltDeltaX /= 2;
            dc.DrawString("Description", font, Brushes.Black, new RectangleF(fltValueX, fltValueY, fltDeltaX, fltDeltaY));
            fltValueX += fltDeltaX;

            dc.DrawString("Example", font, Brushes.Black, new RectangleF(fltValueX, fltValueY, fltDeltaX, fltDeltaY));
            fltValueY += font.GetHeight(dc) + 5;
            font.Dispose();

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            // The page number is drawn right-aligned to the right margin and starts at the bottom
            // margin line, so it sits in the bottom margin.
            float fltTextX = (float)(rcMargins.X + rcMargins.Width);
            float fltTextY = (float)(rcMargins.Y + rcMargins.Height);
            dc.DrawString((m_PrintInfo.PageIndex + 1).ToString(), this.Font, Brushes.Black, fltTextX, fltTextY, format);
            format.Dispose();
            
            // Continues from the first row not yet printed, as saved by the previous page.
            for (int intItemIndex = m_PrintInfo.ItemIndex; intItemIndex < this.lvwReport.Items.Count; intItemIndex++)
            {
                ListViewItem item = this.lvwReport.Items[intItemIndex];
                fltDeltaX = 0;
                for (int i = 0; i < 4; i++)
                {
                    fltDeltaX += m_PrintInfo.ColumnWidths[i];
                }
                // Recomputes the width of the two text columns the same way as the heading row:
                // half of the margin width left after the four fixed columns.
                fltDeltaX = (float)rcMargins.Width - this.ConvertToInch(fltDeltaX, true);
                fltDeltaX /= 2;

                text = item.SubItems[3].Text;
                size = dc.MeasureString(text, this.Font, (int)fltDeltaX);
                // The row height is the taller of the description and the example, each wrapped to
                // the column width.
                fltDeltaY = size.Height;

                text = item.SubItems[4].Text;
                size = dc.MeasureString(text, this.Font, (int)fltDeltaX);
                if (fltDeltaY < size.Height)
                {
                    fltDeltaY = size.Height;
                }

                // A row that would cross the bottom margin is not drawn. ItemIndex is not
                // advanced, so the same row starts the next page. When the loop finishes instead,
                // HasMorePages stays false and the job ends.
                if ((fltValueY + fltDeltaY) > (rcMargins.Y + rcMargins.Height))
                {
                    m_PrintInfo.PageIndex++;
                    e.HasMorePages = true;
                    return;
                }
                fltValueX = (float)rcMargins.X;
                // number
                dc.DrawString(string.Format("{0}. ", m_PrintInfo.ItemIndex + 1), this.Font, Brushes.Black, fltValueX, fltValueY);
                fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[0], true);
                fltValueX += fltDeltaX;

                // error type
                text = item.SubItems[0].Text;
                dc.DrawString(text, this.Font, Brushes.Black, fltValueX, fltValueY);
                size = dc.MeasureString(text, this.Font);
                fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[1], true);
                fltValueX += fltDeltaX;

                // category
                text = item.SubItems[1].Text;
                dc.DrawString(text, this.Font, Brushes.Black, fltValueX, fltValueY);
                fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[2], true);
                fltValueX += fltDeltaX;

                // count
                text = item.SubItems[2].Text;
                dc.DrawString(text, this.Font, Brushes.Black, fltValueX, fltValueY);
                fltDeltaX = this.ConvertToInch(m_PrintInfo.ColumnWidths[3], true);
                fltValueX += fltDeltaX;

                // description
                fltDeltaX = (float)rcMargins.X + (float)rcMargins.Width - fltValueX;
                fltDeltaX /= 2;
                text = item.SubItems[3].Text;
                dc.DrawString(text, this.Font, Brushes.Black, new RectangleF(fltValueX, fltValueY, fltDeltaX, fltDeltaY));
                fltValueX += fltDeltaX;

                // example
                text = item.SubItems[4].Text;
                // The example cell highlights the part marked with <err> tags.
                DrawMarkedUpText(text, dc, new RectangleF(fltValueX, fltValueY, fltDeltaX, fltDeltaY));
                fltValueX += fltDeltaX;

                // Leaves a gap of 10 hundredths of an inch between rows.
                fltValueY += fltDeltaY + 10;
                m_PrintInfo.ItemIndex++;
            }
        }

        /// <summary>
        /// Removes the first &lt;err&gt; and the first &lt;/err&gt; tag, shades the characters
        /// between them in silver, and then draws the clean text over the shading. Text without
        /// both tags is drawn as it is.
        /// </summary>
        private void DrawMarkedUpText(string strText, Graphics dc, RectangleF rc)
        {
            int intStart = strText.IndexOf("<err>");
            int intEnd = strText.IndexOf("</err>");
            if (intStart != -1 && intEnd != -1)
            {
                string cleanText = string.Format("{0}{1}{2}", strText.Substring(0, intStart), 
                    strText.Substring(intStart + 5, intEnd - intStart - 5), strText.Substring(intEnd + 6, strText.Length - intEnd - 6));
                // The 5-character "<err>" tag lies before the end tag, so subtracting 5 maps the
                // end index into the clean text. For example, "a <err>apple</err> pie" gives
                // intStart 2 and intEnd 12, which becomes 7. The clean text is "a apple pie", and
                // characters 2 to 6 are "apple".
                intEnd -= 5;
                Region[] regions = null;
                regions = this.GetHighlightRegions(dc, cleanText, rc, intStart, intEnd);
                if (regions != null)
                {
                    for (int intIndex = 0; intIndex < regions.Length; intIndex++)
                    {
                        Region region = regions[intIndex];
                        RectangleF rcRegion = region.GetBounds(dc);
                        dc.FillRectangle(Brushes.Silver, Rectangle.Round(rcRegion));
                    }
                    dc.DrawString(cleanText, this.Font, Brushes.Black, rc);
                }
            }
            else
            {
                dc.DrawString(strText, this.Font, Brushes.Black, rc);
            }
        }
        /// <summary>
        /// Measures one range per character, so a highlight that wraps across lines still gets a
        /// box on each line. The measuring uses the same font and rectangle as the later
        /// DrawString, so the boxes line up with the drawn text.
        /// </summary>
        private Region[] GetHighlightRegions(Graphics dc, string strText, RectangleF rcText, int intStart, int intEnd)
        {
            ArrayList list = new ArrayList();
            for (int intIndex = intStart; intIndex < intEnd; intIndex++)
            {
                list.Add(new CharacterRange(intIndex, 1));
            }

            Region[] regions = null;

            // GDI+ accepts at most 32 measurable character ranges per StringFormat, so longer
            // spans are measured in batches. For example, 70 characters are measured as 32, 32 and
            // then 6.
            if (list.Count > 32)
            {
                regions = new Region[list.Count];
                int intRegionIndex = 0;

                int intNumChars = 32;
                do
                {
                    if (list.Count - intRegionIndex < 32)
                    {
                        intNumChars = list.Count - intRegionIndex;
                    }
                    CharacterRange[] charRanges = new CharacterRange[intNumChars];
                    for (int i = 0; i < intNumChars; i++)
                    {
                        charRanges[i] = (CharacterRange)list[intRegionIndex + i];
                    }
                    StringFormat format = new StringFormat();
                    format.SetMeasurableCharacterRanges(charRanges);
                    Region[] tmpRegions = dc.MeasureCharacterRanges(strText, this.Font, rcText, format);
                    for (int intIndex = 0; intIndex < tmpRegions.Length; intIndex++)
                    {
                        regions[intRegionIndex++] = tmpRegions[intIndex];
                    }
                } while (intRegionIndex != list.Count);
            }
            else
            {
                StringFormat format = new StringFormat();
                format.SetMeasurableCharacterRanges(list.ToArray(typeof(CharacterRange)) as CharacterRange[]);
                regions = dc.MeasureCharacterRanges(strText, this.Font, rcText, format);
            }
            return regions;
        }
        /// <summary>
        /// Converts pixels measured at the screen DPI into hundredths of an inch. For example, 30
        /// pixels at 96 DPI gives 31.25.
        /// </summary>
        private float ConvertToInch(float fltValue, bool blnHorizontal)
        {
            float fltRet = 0f;
            if (blnHorizontal)
            {
                fltRet = fltValue * 100 / m_PrintInfo.DpiX;
            }
            else
            {
                fltRet = fltValue * 100 / m_PrintInfo.DpiY;
            }
            return fltRet;
        }

        private void m_PrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// Switches to landscape whenever the area inside the margins is taller than it is wide,
        /// and never switches back to portrait. For example, 850 by 1100 with 100-unit margins
        /// leaves 650 by 900, so landscape is chosen.
        /// </summary>
        private void m_PrintDocument_QueryPageSettings(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
        {
            Rectangle rc = e.PageSettings.Bounds;
            int intPageWidth = rc.Width - (e.PageSettings.Margins.Left + e.PageSettings.Margins.Right);
            int intPageHeight = rc.Height - (e.PageSettings.Margins.Top + e.PageSettings.Margins.Bottom);

            if (intPageWidth < intPageHeight)
            {
                e.PageSettings.Landscape = true;
            }
        }

        #region Helper Classes
        /// <summary>
        /// Represents an event args containing feedback data
        /// </summary>
        public class FeedbackEventArgs : System.EventArgs
        {
            /// <summary>
            /// The rule ID is set by the constructor. Text is left for the creator to fill in.
            /// </summary>
            public int RuleID;
            public string Text;

            public FeedbackEventArgs(int intRuleID)
            {
                this.RuleID = intRuleID;
            }
        }

        /// <summary>
        /// Represents a comparer to sort rules by name
        /// </summary>
        private class RuleComparer : IComparer
        {
            /// <summary>
            /// Compares two rules by name
            /// </summary>
            /// <param name="x">Rule x</param>
            /// <param name="y">Rule y</param>
            public int Compare(object x, object y)
            {
                Rule rule1 = x as Rule;
                Rule rule2 = y as Rule;
                // Orders rules by Name using String.Compare, which is culture-sensitive.
                return String.Compare(rule1.Name, rule2.Name);

            }
        }
        /// <summary>
        /// ItemIndex is the next list row to print and PageIndex is the zero-based page. The DPI
        /// values come from the screen, not from the printer.
        /// </summary>
        private class PrintStat
        {
            public float DpiX;
            public float DpiY;
            public Font Font;
            public int ItemIndex;
            public int ItemCount;
            public int PageIndex;
            public float[] ColumnWidths;
        }
        /// <summary>
        /// Holds a category label and the rule class IDs that resolve to it.
        /// </summary>
        private class ErrorCategory
        {
            public string Name;
            public int[] RuleIDs;
        }

        #endregion
    }
}
