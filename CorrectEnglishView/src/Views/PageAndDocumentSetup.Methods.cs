using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using TXTextControl;

namespace VelteVel.Views {
	public partial class PageAndDocumentSetup : UserControl {
		#region Methods (Events)
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			PopulateStyles();
		}
		#endregion

		#region Methods (Initialization)
		public void Initialize() {
			// Update all the contents
			if( cboDocumentStyle.Items.Count > 0 )
				cboDocumentStyle.SelectedIndex = 0;

			// Update all the controls for the page margins.
			m_blnAcceptMarginChanges = false;
			// PageMargins holds hundredths of the spinner's unit, so a stored 100 shows as 1.00;
			// the margin handlers multiply by 100 to write it back.
			nudLeftRightMargin.Value = 
				(decimal)(float)m_TextControl.PageMargins.Left / 100;
			nudTopBottomMargin.Value = 
				(decimal)m_TextControl.PageMargins.Top / 100;
			// The flag was cleared above so that setting the spinners here does not run their
			// ValueChanged handlers and write the same margins back to the document.
			m_blnAcceptMarginChanges = true;

			// Update all the controls for the line spacing settings.
			m_blnAcceptLinespacingChanges = false;
			// Only 100, 150 and 200 map to an entry. Any other spacing leaves the combo's previous
			// selection as it is.
			switch( m_TextControl.ParagraphFormat.LineSpacing ) {
				case 100:
					cboLineSpacings.SelectedIndex = 0;
					break;
					
				case 150:
					cboLineSpacings.SelectedIndex = 1;
					break;

				case 200:
					cboLineSpacings.SelectedIndex = 2;
					break;
			}
			// Re-enabled only after the selection is set, so loading the current spacing does not
			// reapply it.
			m_blnAcceptLinespacingChanges = true;

			// Update all the controls for the page settings.
			m_blnAcceptPageSettingsChanges = false; 
			PrinterSettings objPrinterSettings = new System.Drawing.Printing.PrinterSettings();
			int intSelIndex = 0;
			int c = 0;

			// Reading PaperSizes can throw when no printer is installed. The paper list then stays
			// empty and nothing is selected.
			try {
				// intSelIndex stays 0 unless a size's Kind matches the current page settings. The
				// first listed size is the fallback.
				foreach( PaperSize paperSize in objPrinterSettings.PaperSizes ) {
					if( m_PageSettings != null ) {
						// select the correct entry
						if( paperSize.Kind == m_PageSettings.PaperSize.Kind )
							intSelIndex = c;
					}
					this.cboPaperTypes.Items.Add( paperSize );
					c++;
				}
			}
			catch {
				// No printer installed
			}

			if( cboPaperTypes.Items.Count > 1 )
				this.cboPaperTypes.SelectedIndex = intSelIndex;

			m_blnAcceptPageSettingsChanges = true;

		}
		#endregion

		#region Methods (Localization)
		public void UpdateLanguage() {
			UpdateLanguage( null );
		}

		public void UpdateLanguage( LanguageOption lo ) {
			if( lo == null )
				lo = LanguageOption.CreateFromCurrentThread();

			// Update the font
			// Make an array of controls that we need to update.
			ArrayList arrCtrls = new ArrayList();
			arrCtrls.Add( lblPageSetup );
			arrCtrls.Add( lblDocumentStyle );
			arrCtrls.Add( lblPaperSize );
			arrCtrls.Add( lblMargins );
			arrCtrls.Add( lblLeftRightMargin );
			arrCtrls.Add( lblTopBottomMargin );
			arrCtrls.Add( lblHeadersAndPageNumbers );
			arrCtrls.Add( lblHeader );
			arrCtrls.Add( lblHeaderLeft );
			arrCtrls.Add( lblHeaderCenter );
			arrCtrls.Add( lblHeaderRight );
			arrCtrls.Add( lblFooter );
			arrCtrls.Add( lblFooterLeft );
			arrCtrls.Add( lblFooterCenter );
			arrCtrls.Add( lblFooterRight );
			arrCtrls.Add( lnkCheckStyle );
			arrCtrls.Add( btnApply );
			arrCtrls.Add( chkIncludeHeaderFirstPage );
			arrCtrls.Add( lblDocumentStyles );
			arrCtrls.Add( lblLineSpacing );
			arrCtrls.Add( lnkBulletsAndNumbers );
			arrCtrls.Add( lnkAddStyle );

			Font fntNew = lo.GetFont();
			if( fntNew != null ) {
				for( int intCounter = 0; intCounter < arrCtrls.Count; intCounter++ ) {
					if( arrCtrls[ intCounter ] is Control ) {
						Control wndNewControl = (Control)arrCtrls[ intCounter ];
						UpdateFont( fntNew, wndNewControl );
					}
				}
			}

			// Update the Text.
			ResourceManager rm = new ResourceManager( this.GetType() );
			for( int intCounter = 0; intCounter < arrCtrls.Count; intCounter++ ) {
				if( arrCtrls[ intCounter ] is Control ) {
					Control wndNewControl = (Control)arrCtrls[ intCounter ];
					string strArg = wndNewControl.Name + ".Text";
					// Resource keys follow the "<ControlName>.Text" pattern. If a key is missing,
					// GetString returns null and the control's text is cleared.
					wndNewControl.Text = rm.GetString( strArg );
				}
			}
		}

		// Each control's size before the first language font was applied.
		private Hashtable m_htDesignFontSizes = new Hashtable();

		private void UpdateFont( Font fntBase, Control ctrl ) {
			float flOld = ctrl.Font.Size;
			if( m_htDesignFontSizes.Contains( ctrl ) ) flOld = (float)m_htDesignFontSizes[ ctrl ];
			else m_htDesignFontSizes[ ctrl ] = flOld;
			FontStyle oldStyle = ctrl.Font.Style;
			// Keeps each control's offset from a 10 pt design size. For example, a 9 pt language
			// font and a 12 pt label give 11 pt.
			ctrl.Font = new Font( fntBase.FontFamily, fntBase.Size + ( flOld - 10 ), oldStyle );
		}
		#endregion

		#region Methods (Document Styles)
		// Populate the paragraph styles in the document
		public void PopulateStyles() {
			// The pane can load before a text control is attached. In that case the list is left
			// as it is.
			if( m_TextControl == null || m_TextControl.ParagraphStyles == null ) {
				return;
			}

			StyleGuideline objGuideline = cboDocumentStyle.SelectedItem as StyleGuideline;

			// Updates are suspended so the owner-drawn list measures and paints once, not once per
			// added style.
			lstboxParagraphStyles.BeginUpdate();
			lstboxParagraphStyles.Items.Clear();
			foreach( ParagraphStyle objStyle in m_TextControl.ParagraphStyles ) {
				ParagraphStyleHolder holder = new ParagraphStyleHolder(objStyle, true);
				CheckStyle(holder, objGuideline);
				lstboxParagraphStyles.Items.Add(holder);
			}
			lstboxParagraphStyles.EndUpdate();
		}

		// Update the Default Styles stored for a particular theme.
		public void UpdateDefaultStyles() {
			// Verify if a text control has been set up yet.
			if( m_TextControl == null )
				return;
			if( m_TextControl.ParagraphStyles == null )
				return;

			// Raise the event informing the containment window that we're about to update the Paragraph Styles.
			if( RetrievingTextInformation != null ) {
				// The host is told before any style is removed. Listeners run in this order: RetrievingTextInformation
				// before the changes, StyleUpdated after the new styles are added, and RetrievedTextInformation after the list is
				// rebuilt.
				RetrievingTextInformation( this, EventArgs.Empty );
			}

			// Make a StyleCollection of the APA styles to create.
			ParagraphStyle []objParagraphStyles = null;

			// Make a collection of button names to remove from the user's screen.
			StringCollection strRemovedButtons = new StringCollection();

			// Cycle through the Paragraph styles and remove all the previously generated MLA/CMS/APA styles
			foreach( ParagraphStyle objParagraphStyle in m_TextControl.ParagraphStyles ) {
				// Only styles whose names contain one of the guide tags are candidates. A style is
				// removed only if no paragraph uses it, so formatting already in the text is kept.
				if( ( objParagraphStyle.Name.IndexOf( "APA" ) != -1 ) ||
					( objParagraphStyle.Name.IndexOf( "MLA" ) != -1 ) ||
					( objParagraphStyle.Name.IndexOf( "CMS" ) != -1 ) ||
					( objParagraphStyle.Name.IndexOf( "CBE" ) != -1 )) {
					IList rgTest = GetParagraphRanges( objParagraphStyle.Name );
					if( rgTest == null ||
						rgTest.Count == 0 )
						strRemovedButtons.Add( objParagraphStyle.Name );
				}
			}
            // Removal happens after the scan because the collection is being enumerated above and
            // cannot change during that loop.
            for( int intCounter = 0; intCounter < strRemovedButtons.Count; intCounter++ ) {
				m_TextControl.ParagraphStyles.Remove( strRemovedButtons[ intCounter ] );
			}

			// Create a style factory so that we can create the style guides.
			StyleFactory aStyleFactory = StyleFactory.CreateInstance();

			// Get the collection of styles.  The factory we fresh styles everytime.
			switch( cboDocumentStyle.Text ) {
				// The guide is chosen by the combo's displayed text. A name other than these four
				// adds no styles, but the unused tagged styles have still been removed.
				case "APA":
					objParagraphStyles = aStyleFactory.GetDefaultStylesForAPA( m_TextControl );
					break;
				case "MLA":
					objParagraphStyles = aStyleFactory.GetDefaultStylesForMLA( m_TextControl );
					break;
				case "CMS":
					objParagraphStyles = aStyleFactory.GetDefaultStylesForCMS( m_TextControl );
					break;
				case "CBE":
					objParagraphStyles = aStyleFactory.GetDefaultStylesForCBE( m_TextControl );
					break;
				default:
					break;
			}

			// Verify that we actually received a StyleCollection before attempting to add the styles.
			if( objParagraphStyles != null ) {
				// Add all the paragraphs to the control.
				for( int intCounter = 0; intCounter < objParagraphStyles.Length; intCounter++ ) {
					// Get a reference to the paragraphStyle to make it easier to below.
					ParagraphStyle objParagraphStyle = objParagraphStyles[ intCounter ];
					// Verify that the name does not currently exist in the system.
					if( CheckName(objParagraphStyle.Name))
						m_TextControl.ParagraphStyles.Add(objParagraphStyle);
				}
				// Raise the event informing the containment window that we've completed to update the Paragraph Styles.
				if( StyleUpdated != null ) {
					// Raised only when the factory returned styles. RetrievedTextInformation below is raised in every
					// case.
					StyleUpdated( this, EventArgs.Empty );
				}
			}

			// The list is rebuilt so it shows the removals and additions and rechecks each style
			// against the selected guideline.
			PopulateStyles();

			// Raise the event informing the containment window that we've completed to update the Paragraph Styles.
			if( RetrievedTextInformation != null ) {
				RetrievedTextInformation( this, EventArgs.Empty );
			}

		}

		// When the line spacing has changed.
		private void cboLineSpacings_SelectedIndexChanged( object sender, EventArgs e ) {
			if( !m_blnAcceptLinespacingChanges )
				return;

			switch( cboLineSpacings.SelectedIndex ) {
				case 0:
					m_TextControl.ParagraphFormat.LineSpacing = 100;
					break;

				case 1:
					m_TextControl.ParagraphFormat.LineSpacing = 150;
					break;

				case 2:
					m_TextControl.ParagraphFormat.LineSpacing = 200;
					break;
			}

			// [Bugzilla #1347] Move focus away from control.
			m_TextControl.Focus();
		}

		// Open the formatting dialog box
		private void lnkBulletsAndNumbers_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			m_TextControl.ListFormatDialog();

			// [Bugzilla #1347] Move focus away from control.
			m_TextControl.Focus();
		}

		// Draw each item in the array
		private void lstboxParagraphStyles_DrawItem(object sender, DrawItemEventArgs e) {
			// DrawItem can be called with index -1, for example on an empty list, so out-of-range
			// indexes draw nothing.
			if(e.Index < 0 || e.Index >= lstboxParagraphStyles.Items.Count) {
				return;
			}
			ParagraphStyleHolder holder = lstboxParagraphStyles.Items[e.Index] as ParagraphStyleHolder;
			if(holder == null) {
				return;
			}

			// Retrieve the ParagraphStyle to display
			ParagraphStyle objParagraphStyle = holder.Style;

			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;
			Rectangle r2 = r;
			Rectangle r3 = r;
			r3.Width = BUTTON_WIDTH;

			Color backColor = SystemColors.Window;
			if( holder.IsValid ) {
				if(((e.State & DrawItemState.Selected) == DrawItemState.Selected)) {
					backColor = Color.White;
				}
			}
			else {
				// Styles that fail the guideline check get a pink background, and a darker shade
				// when selected.
				backColor = Color.FromArgb( 250, 208, 222 );
				if(((e.State & DrawItemState.Selected) == DrawItemState.Selected)) {
					backColor = Color.FromArgb( 179, 148, 158 );
				}									
			}
			SolidBrush myBrush = new SolidBrush(backColor);
			g.FillRectangle(myBrush, r);
			myBrush.Dispose();

			// Set up the font
			FontStyle fs = FontStyle.Regular;
			if(objParagraphStyle.Bold) {
				fs = fs | FontStyle.Bold;
			}
			if(objParagraphStyle.Italic) {
				fs = fs | FontStyle.Italic;
			}
			if(objParagraphStyle.Strikeout) {
				fs = fs | FontStyle.Strikeout;
			}
			if(objParagraphStyle.Underline != FontUnderlineStyle.None) {
				fs = fs | FontStyle.Underline;
			}

			// Create a new font based on the ParagraphStyle. Note that size is expressed in TWIPS (1/20th of a point)
			Font nf1 = new Font(objParagraphStyle.FontName, objParagraphStyle.FontSize / 20f, fs);
			SolidBrush myBrush2 = new SolidBrush(objParagraphStyle.ForeColor);
			// ParagraphStyle sizes are in twips, so the division by 20 above gives points. For
			// example, 240 twips draws at 12 pt.
			g.DrawString(objParagraphStyle.Name, nf1, myBrush2, (RectangleF)r2, m_strfmtParagraphStyles);
			myBrush2.Dispose();
			nf1.Dispose();
			// If the current style being drawn is the current style being applied to the
			// TextControl, highlight that style.
			if(objParagraphStyle.Name == m_strCurrentParagraphStyle) {
				// Determine the rectangle of the image.
				Point objPoint = r.Location;
				// The marker sits 5 px from the right edge and is centred vertically in the row.
				g.DrawImageUnscaled( Utility.ImageWrite, r.Width - Utility.ImageWrite.Width - 5, objPoint.Y + ( ( r.Height - Utility.ImageWrite.Height ) / 2 ) );
			}
		}

		// Measure the height of each item in the list box
		private void lstboxParagraphStyles_MeasureItem(object sender, MeasureItemEventArgs e) {
			ParagraphStyleHolder holder = lstboxParagraphStyles.Items[e.Index] as ParagraphStyleHolder;
			if(holder == null) {
				return;
			}
			ParagraphStyle objParagraphStyle = holder.Style;
			Graphics g = e.Graphics;

			// Set up the font
			FontStyle fs = FontStyle.Regular;
			if(objParagraphStyle.Bold) {
				fs = fs | FontStyle.Bold;
			}
			if(objParagraphStyle.Italic) {
				fs = fs | FontStyle.Italic;
			}
			if(objParagraphStyle.Strikeout) {
				fs = fs | FontStyle.Strikeout;
			}
			if(objParagraphStyle.Underline != FontUnderlineStyle.None) {
				fs = fs | FontStyle.Underline;
			}

			// Create a new font based on the ParagraphStyle. Note that size is expressed in TWIPS (1/20th of a point)
			Font nf1 = new Font(objParagraphStyle.FontName, objParagraphStyle.FontSize / 20f, fs);
			SizeF sz = g.MeasureString(objParagraphStyle.Name, nf1, e.ItemWidth);
			// Rows are sized to the style's own font, rounded up and given 4 px of padding, so
			// large heading styles get taller rows.
			e.ItemHeight = (int)(Math.Ceiling (sz.Height)) + 4;
			nf1.Dispose();
		}
		#endregion

		#region Methods (Page Settings)
		private void cboPaperTypes_SelectedIndexChanged( object sender, EventArgs e ) {
			if( !m_blnAcceptPageSettingsChanges )
				return;

			PaperSize objPaperSize = cboPaperTypes.SelectedItem as PaperSize;
			if( objPaperSize == null )
				return;

			// Custom paper sizes are left unchanged, so the user's custom dimensions are not
			// replaced by a listed size.
			if( m_PageSettings.PaperSize.Kind != PaperKind.Custom ) {
				m_PageSettings.PaperSize = objPaperSize;
				try {
					if( m_PageSettings.Landscape ) {
						// In landscape the paper's width and height are swapped before they are
						// applied to the document.
						m_TextControl.PageSize = new System.Drawing.Size(
							m_PageSettings.PaperSize.Height, m_PageSettings.PaperSize.Width );
					} else {
						m_TextControl.PageSize = new System.Drawing.Size(
							m_PageSettings.PaperSize.Width, m_PageSettings.PaperSize.Height );
					}
				} catch( Exception ex ) {
					MessageBox.Show(string.Format("Cannot apply the new size to the document. {0}", ex));
				}
			}
			m_TextControl.Focus();
		}
		#endregion

		#region Methods (Draw Combo Items)
		private void cboPaperTypes_DrawItem( object sender, DrawItemEventArgs e ) {
			if( e.Index >= 0 && e.Index < cboPaperTypes.Items.Count ) {
				PaperSize objPaperSize = cboPaperTypes.Items[ e.Index ] as PaperSize;
				Graphics g = e.Graphics;
				// Items are PaperSize objects. Only their PaperName is shown, in the pane's own
				// font.
				g.DrawString( objPaperSize.PaperName, Font, System.Drawing.Brushes.Black, (RectangleF)e.Bounds );
			}
		}
		#endregion

		#region Methods (Margins)
		// Changing the left and right margin is exactly the same.
		private void nudLeftRightMargin_ValueChanged( object sender, EventArgs e ) {
			if( !m_blnAcceptMarginChanges )
				return;

			// Left and right always receive the same value. Top and bottom below do the same.
			m_TextControl.PageMargins.Left = m_TextControl.PageMargins.Right = (int) ( nudLeftRightMargin.Value * 100 );

			m_TextControl.Focus();
		}

		// Changing the top and bottom margin is exactly the same. 
		private void nudTopBottomMargin_ValueChanged( object sender, EventArgs e ) {
			if( !m_blnAcceptMarginChanges )
				return;

			m_TextControl.PageMargins.Top = m_TextControl.PageMargins.Bottom = (int) ( nudTopBottomMargin.Value * 100 );

			m_TextControl.Focus();
		}
		#endregion

		#region Methods (Headers & Footers)
		// Create headers and footers
		private void btnApply_Click(object sender, EventArgs e) {
			// Create the first header first
			CreateHeaderAndFooter( txtHeaderLeft.Text.Trim(), txtHeaderCenter.Text.Trim(), txtHeaderRight.Text.Trim(),
				HeaderFooterType.Header );
			// Create the header for the first page
			if( chkIncludeHeaderFirstPage.Checked ) {
				CreateHeaderAndFooter( txtHeaderLeft.Text.Trim(), txtHeaderCenter.Text.Trim(), txtHeaderRight.Text.Trim(),
					HeaderFooterType.FirstPageHeader );
			} else {
				CreateHeaderAndFooter( string.Empty, string.Empty, string.Empty, HeaderFooterType.FirstPageHeader );
			}

			// Create the footer now.
			CreateHeaderAndFooter( txtFooterLeft.Text.Trim(), txtFooterCenter.Text.Trim(), txtFooterRight.Text.Trim(),
				HeaderFooterType.Footer );

			// Create the footer for the first page
			if( chkIncludeHeaderFirstPage.Checked ) {
				CreateHeaderAndFooter( txtFooterLeft.Text.Trim(), txtFooterCenter.Text.Trim(), txtFooterRight.Text.Trim(),
					HeaderFooterType.FirstPageFooter );
			} else {
				CreateHeaderAndFooter( string.Empty, string.Empty, string.Empty, HeaderFooterType.FirstPageFooter );
			}
		}

		// Create a header and/or footer
		private void CreateHeaderAndFooter( string strTextLeft, string strTextCenter, string strTextRight, HeaderFooterType typeHeaderFooter ) {
			// Retrieve the header and footers
			HeaderFooterCollection aCol = m_TextControl.HeadersAndFooters;
			// Header and footer styles are reset to None on every call, before any item is added
			// or looked up.
			aCol.Styles = HeaderFooterStyles.None;

			// Check that something needs to be updated.
			strTextLeft = strTextLeft.Replace( '\t', ' ' );
			// Tabs in the user's text are turned into spaces because a tab separates the left,
			// centre and right parts in the joined string below.
			strTextCenter = strTextCenter.Replace( '\t', ' ' );
			strTextRight = strTextRight.Replace( '\t', ' ' );
			string strBoth = strTextLeft + "\t" + strTextCenter + "\t" + strTextRight;
			if( strBoth != string.Empty ) {
				HeaderFooter aHeaderFooter = null;
				try {
					// GetItem may throw ArgumentException when this type does not exist yet. That
					// case is handled like a null result, and the item is created.
					aHeaderFooter = aCol.GetItem( typeHeaderFooter );
				}
				catch( ArgumentException ) {
				}
				if( aHeaderFooter == null ) {
					aCol.Add( typeHeaderFooter );
					aHeaderFooter = aCol.GetItem( typeHeaderFooter );
				}
				if( aHeaderFooter != null ) {
					aHeaderFooter.Selection.Start = 0;
					aHeaderFooter.Selection.Length = aHeaderFooter.TextChars.Count;
					// Indents are zeroed so the tab stops below are measured from the margin.
					aHeaderFooter.Selection.ParagraphFormat.LeftIndent = 0;
					aHeaderFooter.Selection.ParagraphFormat.HangingIndent = 0;
					aHeaderFooter.Selection.ParagraphFormat.RightIndent = 0;

					// Earlier text and page number fields are removed, so each apply replaces the
					// content instead of adding to it.
					aHeaderFooter.Selection.Text = string.Empty;
					aHeaderFooter.PageNumberFields.Clear( false );

					// Set up the tab stops
					aHeaderFooter.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
					int []TabPositions = new int[14];
					int TabWidth = m_TextControl.PageSize.Width - ( m_TextControl.PageMargins.Left + m_TextControl.PageMargins.Right );
					// Tab stop worked numbers: if width minus margins is 650, TabWidth becomes
					// 936000, the centre stop 4680, and the right stop 9360 - 28 = 9332.
					TabWidth = TabWidth * 1440; // Convert from inches to twips

					for( int intCounter = 0; intCounter < TabPositions.Length; intCounter++ ) {
						TabPositions[ intCounter ] = 0;
					}
					// centered
					TabPositions[ 0 ] = TabWidth / 200;

					// right-aligned
					TabPositions[ 1 ] = TabWidth / 100 - 28;

					TabType[] TabTypes = new TabType[14];

					for( int intCounter = 0; intCounter < TabTypes.Length; intCounter++ ) {
						// Only the first two stops are used. The other twelve are zero and
						// left-aligned.
						TabTypes[ intCounter ] = TabType.LeftAligned;
					}
					TabTypes[ 0 ] = TabType.CenterAligned;
					TabTypes[ 1 ] = TabType.RightAligned;

					aHeaderFooter.Selection.ParagraphFormat.TabPositions = TabPositions;
					aHeaderFooter.Selection.ParagraphFormat.TabTypes = TabTypes;
				}
				int intIndex = -3;
				int intLastStart = 0;
				string strLeft = string.Empty;
				string strRight = string.Empty;

				// Replace the page fields
				strBoth = strBoth.Replace( "#P#", m_TextControl.Pages.ToString() );

				// Replace the dates as well
				strBoth = strBoth.Replace( "#d#", DateTime.Today.ToShortDateString() );
				// #d# gives the short date and #D# the long date, both in the current culture and
				// both fixed when applied.
				strBoth = strBoth.Replace( "#D#", DateTime.Today.ToLongDateString() );

				// Insert the style headers/footers
				while( ( intIndex = strBoth.IndexOf( "#p#", intLastStart ) ) != -1 ) {
					strLeft = strBoth.Substring( intLastStart, intIndex - intLastStart );
					aHeaderFooter.Selection.Text = strLeft;
					aHeaderFooter.Selection.Start = intIndex + 1;
					aHeaderFooter.Selection.Length = 0;
					PageNumberField aPageNumber = new PageNumberField( 1, NumberFormat.Decimal );
					aPageNumber.DoubledInputPosition = true;
					aHeaderFooter.PageNumberFields.Add( aPageNumber );
					intLastStart = intIndex + 3;
				}
				// The text after the last marker, or the whole string if there is no marker, is
				// inserted last.
				strRight = strBoth.Substring( intLastStart, strBoth.Length - intLastStart );
				aHeaderFooter.Selection.Text = strRight;
			}
		}
		#endregion

		#region Methods (Style Guidelines)
		public void LoadStyleGuideLines() {
			// Clear out the existing file first.
			cboDocumentStyle.Items.Clear();

			// Verify if the directory is set up.
			if( StyleGuideLinesDirectory == null )
				return;

			// Verify that directory exists
			if( !Directory.Exists( StyleGuideLinesDirectory ) )
				return;

			// Read in the style guide lines from the file system.
			try {
				// Every .xml file in the folder becomes one guideline, whatever its root element
				// is.
				string[] strFiles = Directory.GetFiles( this.StyleGuideLinesDirectory, "*.xml" );
				ArrayList arrStyleGuidelines = new ArrayList();
				foreach( string strFile in strFiles ) {
					StyleGuideline objStyleGuideline = GetStyleGuidelines( strFile );
					arrStyleGuidelines.Add( objStyleGuideline );
				}
				// ArrayList.Sort uses StyleGuideline's own comparison. If sorting or parsing
				// throws, the catch below leaves the combo empty, because items are added only
				// after the sort.
				arrStyleGuidelines.Sort();

				for( int intCounter = 0; intCounter < arrStyleGuidelines.Count; intCounter++ ) {
					StyleGuideline objStyle = arrStyleGuidelines[ intCounter ] as StyleGuideline;
					cboDocumentStyle.Items.Add( objStyle );
				}
			}
			catch( Exception e ) {
				System.Console.Out.WriteLine( e.Message );
			}
			if( cboDocumentStyle.Items.Count > 0 )
				cboDocumentStyle.SelectedIndex = 0;
		}

		private StyleGuideline GetStyleGuidelines( string strPath ) {
			StyleGuideline objSG = new StyleGuideline();

			StreamReader srFileReader = new StreamReader( strPath );
			XmlReaderSettings objReaderSettings = new XmlReaderSettings();
			// DTDs are ignored and no external resource is resolved while the guideline files are
			// read.
			objReaderSettings.DtdProcessing = DtdProcessing.Ignore;
			objReaderSettings.XmlResolver = null;
			XPathDocument xpStyleGuideline = new XPathDocument(XmlReader.Create(srFileReader, objReaderSettings));
			XPathNavigator xpNavStyleGuideline = xpStyleGuideline.CreateNavigator();

			// Verify the root element
			XPathNodeIterator xpNodeListStyleGuidelineRoot = xpNavStyleGuideline.Select("/styleguideline");
			if(xpNodeListStyleGuidelineRoot.MoveNext()) {
				// If the root element is missing, StyleName keeps its default and the other
				// selects find nothing.
				objSG.StyleName = xpNodeListStyleGuidelineRoot.Current.GetAttribute("style", string.Empty);
			}

			// Margin settings
			XPathNodeIterator xpNodeListStyleGuideline = xpNavStyleGuideline.Select("/styleguideline/margins/*");
			while(xpNodeListStyleGuideline.MoveNext()) {
				// A value that does not parse is skipped, and that field keeps its default. The
				// remaining elements are still read.
				try {
					switch(xpNodeListStyleGuideline.Current.Name) {
						case "top":
							objSG.TopMargin = float.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "bottom":
							objSG.BottomMargin = float.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "left":
							objSG.LeftMargin = float.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "right":
							objSG.RightMargin = float.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "description":
							objSG.MarginDescription = xpNodeListStyleGuideline.Current.Value;
							break;
					}
				} catch {
				}
			}

			// Page Numbers
			xpNodeListStyleGuideline = xpNavStyleGuideline.Select("/styleguideline/pagenumbers/*");
			while(xpNodeListStyleGuideline.MoveNext()) {
				if(xpNodeListStyleGuideline.Current.Name == "description") {
					objSG.PageNumberDescription = xpNodeListStyleGuideline.Current.Value;
				}
			}

			// Spacings
			xpNodeListStyleGuideline = xpNavStyleGuideline.Select("/styleguideline/linespacing/*");
			while(xpNodeListStyleGuideline.MoveNext()) {
				switch(xpNodeListStyleGuideline.Current.Name) {
					case "spacing":
						objSG.LineSpacing = xpNodeListStyleGuideline.Current.Value;
						break;
					case "description":
						objSG.LineSpacingDescription = xpNodeListStyleGuideline.Current.Value;
						break;
				}
			}

			// Fonts
			xpNodeListStyleGuideline = xpNavStyleGuideline.Select("/styleguideline/fontstylesheet/*");
			ArrayList arrHarvest = new ArrayList();
			while(xpNodeListStyleGuideline.MoveNext()) {
				try {
					switch(xpNodeListStyleGuideline.Current.Name) {
						case "font":
							arrHarvest.Add(xpNodeListStyleGuideline.Current.Value);
							break;
						case "fontminsize":
							objSG.FontMinSize = float.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "fontmaxsize":
							objSG.FontMaxSize = float.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "description":
							objSG.FontDescription = xpNodeListStyleGuideline.Current.Value;
							break;
					}
				} catch {
				}
			}

			// Font names keep the order in which they appear in the file. If there are none, the
			// result is an empty array.
			objSG.FontNames = (string[]) arrHarvest.ToArray( typeof( string ) );

			// Bullets and Numbers
			xpNodeListStyleGuideline = xpNavStyleGuideline.Select("/styleguideline/bulletsnumbers/*");
			while(xpNodeListStyleGuideline.MoveNext()) {
				try {
					switch(xpNodeListStyleGuideline.Current.Name) {
						case "allowbullet":
							objSG.AllowBulletedLists = bool.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
						case "allownumber":
							objSG.AllowNumberedLists = bool.Parse(xpNodeListStyleGuideline.Current.Value);
							break;
					}
				} catch {
				}
			}

			// Finish up
			return objSG;
		}
		#endregion

		#region Methods (Info on Style Guidelines)
		private void picInfoMargins_Click( object sender, EventArgs e ) {
			StyleGuideline objStyleGuideline = cboDocumentStyle.SelectedItem as StyleGuideline;
			if( objStyleGuideline == null )
				return;

			DisplayInTooltip( picInfoMargins, objStyleGuideline.MarginDescription );
		}

		private void picInfoHeadersAndPageNumbers_Click( object sender, EventArgs e ) {
			StyleGuideline objStyleGuideline = cboDocumentStyle.SelectedItem as StyleGuideline;
			if( objStyleGuideline == null )
				return;

			DisplayInTooltip( picInfoHeadersAndPageNumbers, objStyleGuideline.PageNumberDescription );
		}

		private void picInfoLineSpacing_Click( object sender, EventArgs e ) {
			StyleGuideline objStyleGuideline = cboDocumentStyle.SelectedItem as StyleGuideline;
			if( objStyleGuideline == null )
				return;

			DisplayInTooltip( picInfoLineSpacing, objStyleGuideline.LineSpacingDescription );
		}

		private void picInfoFontSettings_Click( object sender, EventArgs e ) {
			StyleGuideline objStyleGuideline = cboDocumentStyle.SelectedItem as StyleGuideline;
			if( objStyleGuideline == null )
				return;

			DisplayInTooltip( picInfoFontSettings, objStyleGuideline.FontDescription );
		}

		private void picInfoBulletsAndNumbering_Click(object sender, EventArgs e) {
			StyleGuideline objStyleGuideline = cboDocumentStyle.SelectedItem as StyleGuideline;
			if( objStyleGuideline == null )
				return;

			DisplayInTooltip( picInfoBulletsAndNumbering, objStyleGuideline.BulletsAndNumbersDescription );
		}

		private void DisplayInTooltip( Control ctrl, string strText ) {
			ViewStyleGuideline objViewStyleGuidelines = new ViewStyleGuideline();
			objViewStyleGuidelines.HTML = strText;
			// The description text is shown modally as HTML.
			objViewStyleGuidelines.ShowDialog(this);
		}
		#endregion

		#region Methods (Controls dependent upon Guidelines)
		private void lnkBulletsAndNumbers_Resize(object sender, EventArgs e) {
			// The icon moves right by the link's width plus 5 px from its current spot on every
			// resize, so the offset builds up over repeated resizes.
			picInfoBulletsAndNumbering.Location = new Point(
				picInfoBulletsAndNumbering.Location.X + lnkBulletsAndNumbers.Width + 5,
				picInfoBulletsAndNumbering.Location.Y );
		}
		#endregion
	}

}
