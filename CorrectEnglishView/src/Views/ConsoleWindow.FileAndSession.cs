/*
 * Manages the editor form's document lifecycle and error-range bookkeeping: opening, saving,
 * backing up and quitting, plus splitting error ranges around table cells and around overlapping
 * feedback highlights. OpenFile, the drag-drop handler and the save prompt all go through SaveFile
 * and ResetSession, and ResetSession clears the previous document's results, statistics and page
 * settings before a new file is loaded and processed. The counters m_intTextUpdatedPoint and
 * m_intLastSavedID are shared by the change handler, SaveFile, Backup and OpenFile to decide
 * whether unsaved edits exist. SaveFile turns off m_blnProcessTextProperties while it hides
 * highlights, so the text-field-created handler ignores fields made during that time. The change
 * handler keeps each active or ignored ErrorRange aligned with its text field as the text is
 * edited.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using log4net;
using TXTextControl;
using VelteVel;
using VelteVel.Services;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fixes input error range for cross ranges whose basic feedbacks have tables.
		/// </summary>
		/// <param name="rangeToFix">Error range to fix</param>
		/// <param name="strData">document content</param>
		/// <returns>split ranges list</returns>
		private IList FixRange(ErrorRange rangeToFix, string strData)
		{
			// find broken ranges by tables
			int start = rangeToFix.Start;
			int end = rangeToFix.End;

			ArrayList mergedRanges = new ArrayList();

			// offsetS and offsetE hold a cell's first and last character as 0-based offsets,
			// matching the ErrorRange coordinates.
			int offsetS = 0, offsetE = 0;
			bool bTableFound = false;
			ArrayList limits = new ArrayList();
			// The limits list always opens with the range start and closes with the range end.
			// Cell edges found inside the range are added between them and marked with Flag 1.
			Limit limit = new Limit( start );
			limit.IsStart = true;
			limits.Add( limit );

			// The scan assumes cells come in document order. The first cell that begins after the
			// range end sets bTableFound, which stops both loops.
			foreach ( TXTextControl.Table table in txtScratch.Tables )
			{
				if ( bTableFound ) break;

				foreach ( TXTextControl.TableCell cell in table.Cells )
				{
					// Cell.Start is 1-based, so one is subtracted. The last character is then
					// start plus length minus one.
					offsetS = cell.Start - 1;
					offsetE = offsetS + cell.Length - 1;

					// A range edge that sits on the character just before or just after a cell is
					// moved one step inward, so that the boundary character is left out of the
					// range.
					if (start==offsetS - 1)
						start++;

					if (end==offsetS - 1)
						end--;

					if (start==offsetE + 1)
						start++;

					if (end==offsetE + 1)
						end--;

					if ( end < start )		// Not an error - Single word string consists of . , ! etc.
						return mergedRanges;

					// it is before table and partial
					if ( offsetS > end )
					{
						bTableFound = true;
						break;
					}

					// A cell starting strictly after the range start and at or before its end
					// opens a new piece. A cell ending at or after the start and before the end
					// closes one.
					if ( offsetS > start && offsetS <= end )
					{
						Limit newLimit = new Limit( offsetS );
						newLimit.IsStart = true;
						newLimit.Flag = 1;
						limits.Add( newLimit );
					}
					if ( offsetE >= start && offsetE < end )
					{
						Limit newLimit = new Limit( offsetE );
						newLimit.IsStart = false;
						newLimit.Flag = 1;
						limits.Add( newLimit );
					}
				}
			}

			limit = new Limit( end );
			limit.IsStart = false;
			limits.Add( limit );

			// perform merging ...
			// no limit added in, single range exist
			if ( limits.Count == 2 )
			{
				// With only the two outer limits, the trimmed range is updated in place and
				// returned as the only item, keeping its own links and feedbacks.
				rangeToFix.Start = start;
				rangeToFix.End = end;
				rangeToFix.Length = end - start + 1;

				mergedRanges.Add( rangeToFix );
				return mergedRanges;
			}

			// Sorting relies on Limit's own comparison to put the edges in offset order before
			// they are paired.
			limits.Sort();

			// merging ...
			Range preRange = rangeToFix.Previous;
			int preOffset = (limits[0] as Limit).Value;

			ErrorRange mergedRange = null;
			// Each limit closes a piece that starts at preOffset. Example: range 10..30 with one
			// cell at Start 21, Length 5 (offsets 20..24) gives limits 10, 20 (start), 24 (end),
			// 30, and the pieces [10,18], [20,24] and [26,30]. Characters 19 and 25 are skipped.
			for ( int n = 1; n < limits.Count; n++ )
			{
				Limit curLimit = limits[n] as Limit;

				mergedRange = new ErrorRange();

				mergedRange.Start = preOffset;

				if ( curLimit.IsStart )
				{
					// may first range nested within next one
					if ( preOffset == curLimit.Value )
						continue;
					else if ( curLimit.Flag == 1 )
					{
						// A cell start ends the preceding piece two characters earlier, dropping
						// the separator before the cell. A plain start drops only one.
						mergedRange.End = curLimit.Value - 2;
					}
					else
					{
						mergedRange.End = curLimit.Value - 1;
					}

					preOffset = curLimit.Value;
				}
				else
				{
					mergedRange.End = curLimit.Value;

					// After a cell end the next piece begins two characters later, past the
					// separator. After any other end limit it begins at the next character.
					if ( curLimit.Flag == 1 )
						preOffset = curLimit.Value + 2;
					else
						preOffset = curLimit.Value + 1;
				}

				// valid error range check
				if ( mergedRange.End < mergedRange.Start )
					continue;

				// Pieces are chained in order. The first piece is linked to the original range's
				// Previous, whose Next is rewritten to point at it.
				if ( preRange != null )
				{
					mergedRange.Previous = preRange;
					preRange.Next = mergedRange;
				}

				// manage error message
				for ( int q = 0; q < rangeToFix.Feedbacks.Count; q++ )
				{
					Feedback tmpFeedback = rangeToFix.Feedbacks[q] as Feedback;

					int s = tmpFeedback.HighlightOffset;
					int e = s + tmpFeedback.HighlightLength - 1;

					// A feedback is copied to a piece when its highlight starts or ends inside the
					// piece, or when it covers the whole piece. One feedback can therefore appear
					// in several pieces.
					if ( ( s >= mergedRange.Start && s <= mergedRange.End ) || 
						( e >= mergedRange.Start && e <= mergedRange.End ) )
					{
						if ( !mergedRange.Feedbacks.Contains( tmpFeedback ) )
							mergedRange.Feedbacks.Add( tmpFeedback );
					}
					else if ( s < mergedRange.Start && e > mergedRange.End )
					{
						if ( !mergedRange.Feedbacks.Contains( tmpFeedback ) )
							mergedRange.Feedbacks.Add( tmpFeedback );
					}
				}

				preRange = mergedRange;
				mergedRanges.Add( mergedRange );
			}

			// rebuild chain
			if ( mergedRange != null )
			{
				// The last range built takes over the original range's Next link, so the chain
				// passes through the new pieces instead of the original range.
				mergedRange.Next = rangeToFix.Next;
				if (rangeToFix.Next != null )
					rangeToFix.Next.Previous = mergedRange;
			}

			return mergedRanges;
		}

		/// <summary>
		/// Split range into a set of non-overlapping ranges.
		/// </summary>
		/// <param name="strData">document content</param>
		/// <param name="rangeMerged">range to split: could be merged range</param>
		/// <returns>split ranges list</returns>
		private ArrayList SplitRange2( string strData, ErrorRange rangeMerged )
		{
			ArrayList rangesSplit = new ArrayList();

			int start = rangeMerged.Start;

			// split into possibly non-overlapping ranges, up to the merged range's end
			while ( start <= rangeMerged.End )
			{
				// Each pass builds one piece starting at start. The end is narrowed by each
				// feedback in list order, so the result depends on the order of the feedbacks.
				int end = rangeMerged.End;
				// feedbacks is rangeMerged's own list, so the removals below empty the caller's
				// range as the split goes on.
				ArrayList feedbacks = rangeMerged.Feedbacks;

				int invalidIndex = -1;

				// locate first overlap
				for ( int n = 0; n < feedbacks.Count; n++ )
				{
					Feedback tmpFeedback = feedbacks[n] as Feedback;

					int offsetS = tmpFeedback.HighlightOffset;
					int offsetE = offsetS + tmpFeedback.HighlightLength - 1;

					// A highlight that begins strictly inside the current span cuts the span just
					// before it, and clears any feedback chosen earlier for removal.
					if ( offsetS > start && offsetS < end )
					{
						end = offsetS - 1;
						invalidIndex = -1;
					}
					// A highlight that ends inside the span cuts the span at that end, and that
					// feedback is marked for removal once this piece is emitted.
					if ( offsetE >= start && offsetE <= end )
					{
						end = offsetE;
						invalidIndex = n;
					}
				}

				// Example: range 0..20 with A at 0..9 and B at 5..20 gives [0,4] holding A, then
				// [5,9] holding A and B, after which A is removed, then [10,20] holding B, after
				// which B is removed and the loop stops.
				ErrorRange rangeTmp = new ErrorRange();

				rangeTmp.Start = start;
				rangeTmp.End = end;

				// manage error message
				for ( int n = 0; n < feedbacks.Count; n++ )
				{
					Feedback tmpFeedback = feedbacks[n] as Feedback;

					int s = tmpFeedback.HighlightOffset;
					int e = s + tmpFeedback.HighlightLength - 1;

					// A piece keeps each feedback whose highlight ends inside it, plus each one
					// that starts at or before its end and continues past it.
					if ( e >= start && e <= end )
					{
						if ( !rangeTmp.Feedbacks.Contains( tmpFeedback ) )
							rangeTmp.Feedbacks.Add( tmpFeedback );
					}
					else if ( e > end && s <= end )
					{
						if ( !rangeTmp.Feedbacks.Contains( tmpFeedback ) )
							rangeTmp.Feedbacks.Add( tmpFeedback );
					}
				}

				rangesSplit.Add( rangeTmp );

				if ( invalidIndex != -1 )
				{	
					// Only a feedback whose highlight closed this piece is dropped, together with
					// any others ending at the same offset. Feedbacks that run on stay for the
					// next pieces.
					feedbacks.RemoveAt( invalidIndex );

					ArrayList redundantFeedbacks = new ArrayList();
					for ( int n = 0; n < feedbacks.Count; n++ )
					{
						Feedback tmpFeedback = feedbacks[n] as Feedback;

						int s = tmpFeedback.HighlightOffset;
						int e = s + tmpFeedback.HighlightLength - 1;

						if ( e == rangeTmp.End ){
							redundantFeedbacks.Add(tmpFeedback);
						}
					}

					for(int i=0;i<redundantFeedbacks.Count;i++){
						feedbacks.Remove(redundantFeedbacks[i]);
					}
				}

				// A feedback that ends in no span is never removed; the loop then ends at the
				// merged range's end.
				if ( feedbacks.Count == 0 )
					break;

				// The next piece starts right after this one, so the pieces never overlap.
				start = end + 1;
			}

			return rangesSplit;
		}

		
		
		private void SaveError()
		{
		}
		
		/// <summary>
		/// Determine whether or not backup file exists.
		/// </summary>
		private bool IsBackupsAvailable()
		{
			// Reports true only when the auto-save directory exists and holds at least one file.
			// Any exception, such as a denied access, gives false.
			bool isBackupAvailable = false;

			try
			{
				if(Directory.Exists(m_strAutoSaveBaseDirectory) == true)
				{
					isBackupAvailable = Directory.GetFiles(m_strAutoSaveBaseDirectory).Length > 0;
				}
			}
			catch{}

			return isBackupAvailable;
		}
		
		/// <summary>
		/// Tries to open specified file.
		/// </summary>
		private void OpenFile(string strFilePath) 
		{
			// Ask to save current file
			if(m_intTextUpdatedPoint > m_intLastSavedID)
			{
				// Edits are unsaved when the change counter has moved past the value recorded at
				// the last save.
				string sName = (m_strDoc_Name != null) ? m_strDoc_Name : "Document1";
				DialogResult res = MessageBox.Show(this, String.Format(ResMisc.GetString("SAVE_CHANGES"), sName), "CorrectEnglish", MessageBoxButtons.YesNoCancel);

				switch(res)
				{
					case DialogResult.Yes:
						// Yes saves to the current path when one is known and otherwise asks for
						// one. If that save fails, the open is abandoned.
						if (m_strDoc_Path != null && m_strDoc_Name != null)
						{
							if (!SaveFile(Path.Combine(m_strDoc_Path, m_strDoc_Name)))
								return;
						}
						else
						{
							SaveFileDialog dlgSave = new SaveFileDialog();

							dlgSave.AddExtension = true;
							dlgSave.CheckFileExists = false;

							dlgSave.Filter = "Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf|Plain Text (*.txt)|*.txt|Adobe PDF Files (*.pdf)|*.pdf";

							// A cancelled or failed save keeps the current document, as Cancel does.
							if(dlgSave.ShowDialog(this) != DialogResult.OK || !SaveFile(dlgSave.FileName))
							{
								return;
							}
						}
						break;
					case DialogResult.No:
						break;
					case DialogResult.Cancel:
						return;
				}
			}

			if(strFilePath != null)
			{
				// ResetSession clears the document name and path, so they are set again from the
				// new path straight after it.
				ResetSession();

				try
				{
					m_strDoc_Path = Path.GetDirectoryName(strFilePath);
					m_strDoc_Name = Path.GetFileName(strFilePath);

					if ( ApplicationOptions.EnableAutoBackup && ApplicationOptions.CheckAutoBackup )
					{
						// CheckFromAutoSave may return another path to load. The extension of the
						// returned path then chooses the format.
						strFilePath = CheckFromAutoSave(strFilePath);
					}

					TXTextControl.LoadSettings ls = new TXTextControl.LoadSettings();

					// Extension matching is exact and case-sensitive. An extension with no case
					// loads nothing, but the page and processing steps below still run.
					switch (Path.GetExtension(strFilePath))
					{
						case ".txt":
							// Plain text asks which encoding to use. A mode other than ANSI or
							// Unicode leaves the control's content unchanged.
							TextImportView txtimpview = new TextImportView();
							txtimpview.ShowDialog(this);
							switch(txtimpview.TextMode)
							{
								case TextImportView.TextModes.ANSI:
									txtScratch.Load(strFilePath, TXTextControl.StreamType.PlainAnsiText, ls);
									break;
								case TextImportView.TextModes.Unicode:
									txtScratch.Load(strFilePath, TXTextControl.StreamType.PlainText, ls);
									break;
								default:
									break;
							}
							break;
						case ".rtf":
							txtScratch.Load(strFilePath, TXTextControl.StreamType.RichTextFormat, ls);
							break;
						case ".doc":
							txtScratch.Load(strFilePath, TXTextControl.StreamType.MSWord, ls);
							break;
						case ".pdf":
							txtScratch.Load(strFilePath, TXTextControl.StreamType.AdobePDF, ls);
							break;
						default:
							break;
					}

					// LoadSettings is filled by Load, so the page size and margins come from the
					// loaded file.
					txtScratch.PageSize = ls.PageSize;
					txtScratch.PageMargins = ls.PageMargins;

					m_PageSettings = GetPageSettings();

					// preprocessing
					PreProcessText();

					// for page setup
					PopulateStyles();
					pagedocsetup.PopulateStyles();

					// process text
					ProcessText();
				}
				catch(Exception exp)
				{
					log.Warn("File open failed", exp);
					// The text shown may not be the file's, so it is left without a name.
					m_strDoc_Path = null;
					m_strDoc_Name = null;
					CEMessageBox.Show(this, String.Format(ResErrMessages.GetString("OPEN_FILE_FAILED"), strFilePath) + " " + exp.Message, "CorrectEnglish");
					return;
				}
			}
			else
			{
				// This branch repeats the steps above for a path picked in the open dialog.
				// Cancelling the dialog resets nothing and falls through to the title update.
				OpenFileDialog dlgOpen = new OpenFileDialog();
				dlgOpen.Multiselect = false;
				dlgOpen.Filter = "Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf|Plain Text (*.txt)|*.txt|Adobe PDF Files (*.pdf)|*.pdf";

				if(dlgOpen.ShowDialog() == DialogResult.OK)
				{
					ResetSession();
				
					try
					{

						m_strDoc_Path = Path.GetDirectoryName(dlgOpen.FileName);
						m_strDoc_Name = Path.GetFileName(dlgOpen.FileName);

						string strSelectedPath = dlgOpen.FileName;

						if ( ApplicationOptions.EnableAutoBackup && ApplicationOptions.CheckAutoBackup )
						{
							strSelectedPath = CheckFromAutoSave(strSelectedPath);
						}

						TXTextControl.LoadSettings ls = new TXTextControl.LoadSettings();

						switch (Path.GetExtension(strSelectedPath))
						{
							case ".txt":
								TextImportView txtimpview = new TextImportView();
								txtimpview.ShowDialog(this);
								switch(txtimpview.TextMode)
								{
									case TextImportView.TextModes.ANSI:
										txtScratch.Load(strSelectedPath, TXTextControl.StreamType.PlainAnsiText, ls);
										break;
									case TextImportView.TextModes.Unicode:
										txtScratch.Load(strSelectedPath, TXTextControl.StreamType.PlainText, ls);
										break;
									default:
										break;
								}
								break;
							case ".rtf":
								txtScratch.Load(strSelectedPath, TXTextControl.StreamType.RichTextFormat, ls);
								break;
							case ".doc":
								txtScratch.Load(strSelectedPath, TXTextControl.StreamType.MSWord, ls);
								break;
							case ".pdf":
								txtScratch.Load(strSelectedPath, TXTextControl.StreamType.AdobePDF, ls);
								break;
							default:
								break;
						}

						txtScratch.PageSize = ls.PageSize;
						txtScratch.PageMargins = ls.PageMargins;

						m_PageSettings = GetPageSettings();

						// preprocessing
						PreProcessText();

						// for page setup
						PopulateStyles();
						pagedocsetup.PopulateStyles();

						// process text
						ProcessText();
					}
					catch(Exception exp)
					{
						log.Warn("File open failed", exp);
						m_strDoc_Path = null;
						m_strDoc_Name = null;
						CEMessageBox.Show(this, String.Format(ResErrMessages.GetString("OPEN_FILE_FAILED"), dlgOpen.FileName) + " " + exp.Message, "CorrectEnglish");
						return;
					}
				}
			}
			
			// The base title is read from the form's own resources, the same caption the designer
			// stores as $this.Text.
			ResourceManager ResAppTitle = new ResourceManager(typeof(ConsoleWindow));

			if(m_strDoc_Name == null || m_strDoc_Name == String.Empty)
			{
				this.Text = ResAppTitle.GetString("$this.Text");
				return;
			}

			this.Text = String.Format("{0} - {1}", m_strDoc_Name, ResAppTitle.GetString("$this.Text"));

			// reset statistics
			ResetStatistics();
		}
		
		/// <summary>
		/// Resets session information.
		/// </summary>
		private void ResetSession()
		{
			m_strDoc_Name = null;
			m_strDoc_Path = null;

			// Both the document and dictionary languages return to the US English locale ID.
			m_intDoc_LanguageID = ENGLISH_US_LCID;
			m_intDoc_DictionaryLanguageID = ENGLISH_US_LCID;

			m_blnTrackTextChanges = true;

			m_lstIgnoredFeedbacks.Clear();

			ResetDocumentResult();
			ResetStatistics();

			// page setup related
			PrintDocument printDocument = new PrintDocument();
			// Page settings come from a new PrintDocument's defaults, which reflect the default
			// printer, and are applied to the control before styles are listed again.
			m_PageSettings = printDocument.DefaultPageSettings;
			SetPageSettings( m_PageSettings );
			pagedocsetup.PopulateStyles();
		}

		/// <summary>
		/// Reset document result information.
		/// </summary>
		private void ResetDocumentResult()
		{
			m_strData = null;
			m_lstRanges.Clear();

			m_SpellGrammarResult = null;
			m_EssayResult = null;
			m_ReadabilityResult = null;
			m_lstFeedbacks.Clear();

			// Reset Word Choice results...
			m_lstWordChoiceFeedbacks = null;
			m_lstWordChoiceMergedFeedbacks = null;

			m_intTextLength = 0;
			
			// reset grammar error data
			if(m_GrammarErrors != null)
			{
				// Grammar error sets are kept. Only the feedbacks attached to each error are
				// cleared, ready for the next check.
				for ( int m = 0; m < m_GrammarErrors.Length; m++ )
				{
					ErrorSet errorSet = m_GrammarErrors[m] as ErrorSet;

					for ( int n = 0; n < errorSet.Errors.Length; n++ )
					{
						errorSet.Errors[n].Feedbacks.Clear();
					}
				}
			}

			// Delete Topics so that there is no option to Go to Revision
			errorinfoBasicCheck.Topics.Clear();
			errorinfoGrammarAndUsage.Topics.Clear();
			errorinfoStyleChoice.Topics.Clear();
			errorinfoWordChoice.Topics.Clear();

			// reset error data...
			errorinfoBasicCheck.UpdateData();
			errorinfoGrammarAndUsage.UpdateData();
			errorinfoStyleChoice.UpdateData();
			errorinfoWordChoice.UpdateData();

			// reset layout
			infoboxBasicCheck.SetClientArea( errorinfoBasicCheck.Size );
			infoboxBasicCheck.SetExpandSizeOnClientArea( errorinfoBasicCheck.Size );
			infoboxGrammarAndUsage.SetClientArea( errorinfoGrammarAndUsage.Size );
			infoboxGrammarAndUsage.SetExpandSizeOnClientArea( errorinfoGrammarAndUsage.Size );
			infoboxStyleChoice.SetClientArea( errorinfoStyleChoice.Size );
			infoboxStyleChoice.SetExpandSizeOnClientArea( errorinfoStyleChoice.Size );
			infoboxWordChoice.SetClientArea( errorinfoWordChoice.Size );
			infoboxWordChoice.SetExpandSizeOnClientArea( errorinfoWordChoice.Size );

			UpdateInfoBoxStatus( infoboxBasicCheck, errorinfoBasicCheck );
			UpdateInfoBoxStatus( infoboxGrammarAndUsage, errorinfoGrammarAndUsage );
			UpdateInfoBoxStatus( infoboxStyleChoice, errorinfoStyleChoice );
			UpdateInfoBoxStatus( infoboxWordChoice, errorinfoWordChoice );

			infoboxBasicCheck.Collapse();
			infoboxGrammarAndUsage.Collapse();
			infoboxStyleChoice.Collapse();
			infoboxWordChoice.Collapse();

			// hide SayMore-ToReadability, SayMore-ToReadabilityAdvise
			ProcessAdviseChart( null );

			// hide Readability Statistics panel
			ProcessReadabilityInfo( null );
		}

		/// <summary>
		/// Resets document statistics information.
		/// </summary>
		private void ResetStatistics()
		{
			m_intTextUpdatedPoint = 0;
			m_intLastSavedID = 0;

			// A check point of -1 can never equal a change count, which starts at 0, so every
			// check counts as not yet run for the current text.
			m_intGrammarCheckPerformedPoint = -1;
			m_intWordChoiceCheckPerformedPoint = -1;
			m_intRevisionCheckPerformedPoint = -1;
		}
		
		/// <summary>
		/// Tries to save current file to file with specified path, and tells whether it was saved.
		/// </summary>
		private bool SaveFile(string strFileName)
		{
			bool blnSaved = false;

			// backup current editing info
			TXTextControl.InputPosition inputPosition = txtScratch.InputPosition;
			// The caret and selection are stored because hiding and restoring highlights can move
			// them. They are put back after the save, whether it worked or not.
			int intSelectionStart = txtScratch.Selection.Start;
			int intSelectionLength = txtScratch.Selection.Length;

			// clear all highlights for saving file
			m_blnProcessTextProperties = false;
			// Mode 1 shows grammar errors and mode 2 word choices. Their highlights are removed so
			// they are not written into the file.
			switch(m_intErrorDisplayMode)
			{
				case 1:		// grammar errors
					ShowGrammarErrors(false);
					break;
				case 2:		// word choices
					ShowWordChoiceErrors(false);
					break;
			}

			try
			{
				switch (Path.GetExtension(strFileName))
				{
					case ".txt":
						TextImportView txtimptview = new TextImportView();
						txtimptview.ShowDialog(this);
						switch(txtimptview.TextMode)
						{
							case TextImportView.TextModes.ANSI:
								txtScratch.Save(strFileName, TXTextControl.StreamType.PlainAnsiText);
								break;
							case TextImportView.TextModes.Unicode:
								txtScratch.Save(strFileName, TXTextControl.StreamType.PlainText);
								break;
							default:
								break;
						}
						break;
					case ".rtf":
						txtScratch.Save(strFileName, TXTextControl.StreamType.RichTextFormat);
						break;
					case ".doc":
						txtScratch.Save(strFileName, TXTextControl.StreamType.MSWord);
						break;
					case ".pdf":
						txtScratch.Save(strFileName, TXTextControl.StreamType.AdobePDF);
						break;
					default:
						break;
				}

				// Recording the current change count marks the text as saved. blnSaved is set
				// whenever no exception was thrown, including when no Save call matched the
				// extension or text mode.
				m_intLastSavedID = m_intTextUpdatedPoint;
				blnSaved = true;
			}
			catch(Exception exp)
			{
				log.Warn("File save failed", exp);
				CEMessageBox.Show(this, ResErrMessages.GetString("SAVE_FILE_FAILED") + " " + exp.Message, "CorrectEnglish");
			}

			// restore highlights for displaying
			switch(m_intErrorDisplayMode)
			{
				case 1:		// grammar errors
					ShowGrammarErrors(true);
					break;
				case 2:		// word choices
					ShowWordChoiceErrors(true);
					break;
			}

			// restore editing info
			txtScratch.InputPosition = inputPosition;
			txtScratch.Selection.Start = intSelectionStart;
			txtScratch.Selection.Length = intSelectionLength;
			m_blnProcessTextProperties = true;
			return blnSaved;
		}
		
		/// <summary>
		/// Backups current session.
		/// </summary>
		private bool Backup()
		{
			bool blnSucceeded = true;

			try
			{
				if(!Directory.Exists(m_strAutoSaveBaseDirectory))
				{
					Directory.CreateDirectory(m_strAutoSaveBaseDirectory);
				}

				// Save file
				int m_intLastSavedID_Literal = m_intLastSavedID;	// do not update text count
				string strFilePath = null;
				if(m_strDoc_Name != null)
				{
					strFilePath = GetAutoSaveFilePath(m_strAutoSaveBaseDirectory, 
						m_strDoc_Name);
				}
				else
				{
					strFilePath = GetAutoSaveFilePath(m_strAutoSaveBaseDirectory,
						"temp.rtf");
				}
				
				// A .txt document name makes SaveFile show the encoding dialog during the backup
				// as well.
				blnSucceeded = SaveFile(strFilePath);
				m_intLastSavedID = m_intLastSavedID_Literal;
			}
			catch(Exception exp)
			{
				log.Error("Auto save failed", exp);
				blnSucceeded = false;
			}

			return blnSucceeded;
		}
		
		/// <summary>
		/// Gets AutoSave file path.
		/// </summary>
		private string GetAutoSaveFilePath(string strDirectory, string strFileName)
		{
			string strFilePath = null;
			string strTmpFileName = null;
			int nCount = 0;

			do
			{
				// A counter is put before the extension: essay.doc is tried as essay0.doc, then
				// essay1.doc, and so on, and the first name that does not exist is used.
				strTmpFileName = Path.GetFileNameWithoutExtension(strFileName)
					+ nCount.ToString() + Path.GetExtension(strFileName);

				strFilePath = Path.Combine(strDirectory, strTmpFileName);
			
				if(File.Exists(strFilePath) == false) break;

				nCount++;
			} while(nCount != 1000);

			return strFilePath;
		}
		
		/// <summary>
		/// Quits application if it shouldn't be running...
		/// </summary>
		private void QuitApp() 
		{
			// While processing is running, the user is asked first. Only an OK answer goes on to
			// close the form.
			if((m_blnProcessing))
			{
				// ask user
				if(MessageBox.Show(
					this,
					ResMisc.GetString("STOP_OPERATION"),
					"CorrectEnglish") != 
					DialogResult.OK)
				{
					return;
				}
			}

			// Quit the application...
			this.Close();
		}

		/// <summary>
		/// Counts text changes and keeps error ranges in line with their text fields.
		/// </summary>
		private void txtScratch_Changed(object sender, System.EventArgs e)
		{
			// Edits made while tracking is off or during undo and redo do not advance the change
			// counter.
			if ( m_blnTrackTextChanges && !m_blnPerformingUndoRedo )
				m_intTextUpdatedPoint++;

			// The range resync runs only when the text length has changed since the last sync.
			if ( m_lstRanges != null && txtScratch.Text.Length != m_intTextLength )
			{
				// every kind of field that may carry an error range
				TXTextControl.TextFieldCollectionBase[] fieldCollections = new TXTextControl.TextFieldCollectionBase[]{
					txtScratch.TextFields, txtScratch.HypertextLinks, txtScratch.DocumentLinks, txtScratch.DocumentTargets
				};

				foreach ( TXTextControl.TextFieldCollectionBase fields in fieldCollections )
				{
					foreach ( TXTextControl.TextField field in fields )
					{
						// A field's ID is the 1-based index of its ErrorRange in m_lstRanges.
						// Fields whose IDs fall outside the list belong to no range.
						if ( field.ID < 1 || field.ID > m_lstRanges.Count )
							continue;

						ErrorRange errorRange = m_lstRanges[field.ID - 1] as ErrorRange;

						if ( errorRange.State != ErrorRange.RangeState.Active && errorRange.State != ErrorRange.RangeState.Ignored )
							continue;

						// Field positions are 1-based. Example: a field at Start 11 with Length 5
						// sets the range to Start 10, Length 5, End 14.
						if ( errorRange.Start != field.Start - 1 || errorRange.Length != field.Length )
						{
							errorRange.Start = field.Start - 1;
							errorRange.Length = field.Length;
							errorRange.End = errorRange.Start + errorRange.Length - 1;
						}
					}
				}

				m_intTextLength = txtScratch.Text.Length;
			}

			// The modification time is updated on every change, even those not counted.
			m_dtLastModified = DateTime.Now;
		}
		
		/// <summary>
		/// Simple file drag enter event.
		/// </summary>
		private void txtScratch_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only the first dropped file is checked. It is accepted when its extension exactly
			// matches an entry in SUPPORTED_FILE_FORMATS.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				object[] FileData = e.Data.GetData(DataFormats.FileDrop) as object[];
				if(FileData != null && FileData.Length > 0)
				{
					string strFileName = FileData[0] as string;
					if(strFileName != null)
					{
						// be sure that file extension is supported
						string strExt = Path.GetExtension(strFileName);
						bool fSupported = false;
						for(int nCounter = 0; nCounter < SUPPORTED_FILE_FORMATS.Length; nCounter++)
						{
							if(strExt == SUPPORTED_FILE_FORMATS[nCounter])
							{
								fSupported = true;
								break;
							}
						}

						if(fSupported)
						{
							e.Effect = DragDropEffects.Move;
							return;
						}
					}
				}
			}
			e.Effect = DragDropEffects.None;
		}
		

		/// <summary>
		/// Simple file drag-drop event.
		/// </summary>
		private void txtScratch_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The extension check is repeated on drop, because the drop event carries its own
			// data.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				object[] FileData = e.Data.GetData(DataFormats.FileDrop) as object[];
				if(FileData != null && FileData.Length > 0)
				{
					string strFileName = FileData[0] as string;
					if(strFileName != null)
					{
						// be sure that file extension is supported
						string strExt = Path.GetExtension(strFileName);
						bool fSupported = false;
						for(int nCounter = 0; nCounter < SUPPORTED_FILE_FORMATS.Length; nCounter++)
						{
							if(strExt == SUPPORTED_FILE_FORMATS[nCounter])
							{
								fSupported = true;
								break;
							}
						}

						// call open file method here...
						if(fSupported)
						{
							// OpenFile may first ask to save the current document, and it can be
							// cancelled from there.
							OpenFile(strFileName);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Called after textfield creation
		/// </summary>
		private void txtScratch_TextFieldCreated(object sender, TXTextControl.TextFieldEventArgs e)
		{
			// we should prevent this event
			if ( !m_blnProcessTextProperties )
				return;

			if ( e.TextField != null && m_lstRanges != null )
			{
				// The field's 1-based ID selects its ErrorRange. Out-of-range IDs are ignored.
				int index = e.TextField.ID - 1;
				if ( index >= 0 && index < m_lstRanges.Count )
				{
					ErrorRange errorRange = m_lstRanges[index] as ErrorRange;

					if ( errorRange != null )
					{
						// Re-creating a field reactivates its range and clears the updated and
						// ignored marks on all its feedbacks before the error panels are
						// refreshed.
						errorRange.State = ErrorRange.RangeState.Active;

						for ( int n = 0; n < errorRange.Feedbacks.Count; n++ )
						{
							Feedback feedback = errorRange.Feedbacks[n] as Feedback;
							feedback.Updated = false;
							feedback.Ignored = false;
						}

						UpdateErrorInfos();
					}
				}
			}
		}
	}
}
