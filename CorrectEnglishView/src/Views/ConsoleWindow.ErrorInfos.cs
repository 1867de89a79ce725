/*
 * Covers several jobs of the console form: exporting the editor's rich text, cutting and copying
 * text without the background colour of error fields, stripping starred RTF groups, and filling
 * the side panels with grammar and word-choice errors. ProcessGrammarErrors empties and rebuilds
 * the Feedbacks list of each ErrorData from m_SpellGrammarResult, matching on rule ID.
 * FillGrammarErrorInfos and FillWordChoiceErrorInfos read those lists, turn each active error into
 * a topic of items with text taken from txtScratch, and then size their info boxes. The collapse
 * handlers act like an accordion: expanding one box collapses its siblings, and all boxes are then
 * restacked top to bottom.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;
using TXTextControl;

namespace VelteVel.Views
{
	#region ConsoleWindow

	public partial class ConsoleWindow : Form
	{
		#region Public Members

		/// <summary>
		/// Saves the editor as RTF and stores it in Tag as a two-element array of the RTF and the
		/// paper kind, then puts the RTF on the clipboard under CLIPBOARD_DATA_FORMAT. The Save
		/// call is outside the try, so a failure there reaches the caller instead of the
		/// EXPORT_FAILED message.
		/// </summary>
		public void ExportData()
		{
			string rtfExport = null;
			
			// Runs before Save so the exported rich text is taken after the markings are cleared.
			ClearAllErrorMarkings();				// Clear all markings first.

			// Get rich text from textbox as usual.
			txtScratch.Save(out rtfExport, StringStreamType.RichTextFormat);
			
			try
			{
				// Stays null when there are no page settings or when reading PaperSize.Kind
				// throws, so Tag's second element may be null.
				object pageSettingsPaperSizeKind = null;
				if (m_PageSettings != null)
				{
					// Retrieve paper kind from PageSettings.
					try { pageSettingsPaperSizeKind = m_PageSettings.PaperSize.Kind; }
					catch {}
				}
				this.Tag = new object[] { rtfExport, pageSettingsPaperSizeKind };

				// Copy data to the clipboard.
				try
				{
					DataObject dataExport = new DataObject(CLIPBOARD_DATA_FORMAT, rtfExport);

					// Passing true asks Windows Forms to keep the data on the clipboard after the
					// application exits. Clipboard failures are caught here and reported
					// separately from the outer export failure.
					Clipboard.SetDataObject(dataExport, true);
				}
				catch (Exception ex)
				{
					log.Fatal("Clipboard error", ex);
					CEMessageBox.Show(this, ResErrMessages.GetString("CLIPBOARD_ERROR"), "CorrectEnglish");
				}
			}
			catch(Exception ex) 
			{
                log.Error("Export failed", ex);
				CEMessageBox.Show(this, ResErrMessages.GetString("EXPORT_FAILED"), "CorrectEnglish");
			}
		}
		#endregion

		#region Private Member Functions

		#region Context Menu Handlers

		/// <summary>
		/// Restores the selection saved in the context menu's Tag before cutting. The saved range
		/// is used only if it is non-empty and lies inside the text. For example, Start 5 and
		/// Length 3 need a text length of at least 8. Otherwise the editor's current selection is
		/// cut.
		/// </summary>
		private void mnuitTextCut_Click(object sender, System.EventArgs e)
		{
			Selection selection = ctxmnuText.Tag as Selection;
			if (selection != null)
			{
				if (selection.Start >= 0 && selection.Length > 0 && txtScratch.Text.Length >= selection.Start + selection.Length)
				{
					txtScratch.Selection.Start = selection.Start;
					txtScratch.Selection.Length = selection.Length;
				}
			}
			Cut();
		}

		/// <summary>
		/// Same bounds check as the cut handler, then copies through the form's own Copy so field
		/// backgrounds are handled.
		/// </summary>
		private void mnuitTextCopy_Click(object sender, System.EventArgs e)
		{
			Selection selection = ctxmnuText.Tag as Selection;
			if (selection != null)
			{
				if (selection.Start >= 0 && selection.Length > 0 && txtScratch.Text.Length >= selection.Start + selection.Length)
				{
					txtScratch.Selection.Start = selection.Start;
					txtScratch.Selection.Length = selection.Length;
				}
			}
			this.Copy();
		}

		private void mnuitTextPaste_Click(object sender, System.EventArgs e)
		{
			txtScratch.Paste();
		}

		private void mnuitTextFont_Click(object sender, System.EventArgs e)
		{
			txtScratch.FontDialog();
		}

		private void mnuitTextParagraph_Click(object sender, System.EventArgs e)
		{
			txtScratch.ParagraphFormatDialog();
		}

		private void mnuitTextBulletsAndNumbering_Click(object sender, System.EventArgs e)
		{
			txtScratch.ListFormatDialog();
		}

		#endregion

		#region Cut

		/// <summary>
		/// Finds every text field that overlaps the selection, sets its background to the window
		/// colour, then reselects the original range and cuts it. selEnd is inclusive: Start 10 and
		/// Length 4 give selEnd 13.
		/// </summary>
		private void Cut( )
		{
			int selStart = txtScratch.Selection.Start;
			int selEnd = selStart + txtScratch.Selection.Length - 1;

			ArrayList lstTouchingFields = new ArrayList( );
			// A field is taken if its start lies in the range, its end lies in the range, or it
			// spans the whole range. For example, a field at 8 with length 4 ends at 12, which is
			// inside 10..13. With an empty selection selEnd is selStart minus one, so only fields
			// spanning the caret match.
			foreach( TextField field in txtScratch.TextFields )
			{
				int tfStart = field.Start;
				int tfEnd = tfStart + field.Length;

				if( tfStart >= selStart && tfStart <= selEnd )
				{
					lstTouchingFields.Add( field );
				}
				else if( tfEnd >= selStart && tfEnd <= selEnd )
				{
					lstTouchingFields.Add( field );
				}
				else if( tfStart < selStart && tfEnd > selEnd )
				{
					lstTouchingFields.Add( field );
				}
			}

			Color[] txtBackColors = new Color[ lstTouchingFields.Count ];

			for( int t = 0 ; t < lstTouchingFields.Count ; t++ )
			{
				TextField tempField = lstTouchingFields[ t ] as TextField;

				// Moving the selection onto each field changes the editor selection, which is why
				// the original range is reapplied before the cut.
				this.txtScratch.Selection.Start = tempField.Start - 1;
				this.txtScratch.Selection.Length = tempField.Length;

				txtBackColors[ t ] = this.txtScratch.Selection.TextBackColor;
				this.txtScratch.Selection.TextBackColor = System.Drawing.SystemColors.Window;
			}
			
			// Rebuilds the length from selEnd, which gives back the original length, including 0
			// for an empty selection.
			txtScratch.Selection.Start = selStart;
			txtScratch.Selection.Length = selEnd - selStart + 1;
			txtScratch.Cut( );
		}

		#endregion

		#region Copy

		/// <summary>
		/// Works like Cut, but a second pass puts back each touching field's saved background after
		/// the copy. The clipboard text gets the window-colour background while the editor keeps
		/// its highlights. The original selection is reselected at the end.
		/// </summary>
		private void Copy( )
		{
			int selStart = txtScratch.Selection.Start;
			int selEnd = selStart + txtScratch.Selection.Length - 1;

			ArrayList lstTouchingFields = new ArrayList( );
			foreach( TextField field in txtScratch.TextFields )
			{
				int tfStart = field.Start;
				int tfEnd = tfStart + field.Length;

				if( tfStart >= selStart && tfStart <= selEnd )
				{
					lstTouchingFields.Add( field );
				}
				else if( tfEnd >= selStart && tfEnd <= selEnd )
				{
					lstTouchingFields.Add( field );
				}
				else if( tfStart < selStart && tfEnd > selEnd )
				{
					lstTouchingFields.Add( field );
				}
			}

			// Indexed the same as lstTouchingFields, so the second loop can restore each field's
			// colour by position.
			Color[] txtBackColors = new Color[ lstTouchingFields.Count ];

			for( int t = 0 ; t < lstTouchingFields.Count ; t++ )
			{
				TextField tempField = lstTouchingFields[ t ] as TextField;

				this.txtScratch.Selection.Start = tempField.Start - 1;
				this.txtScratch.Selection.Length = tempField.Length;

				txtBackColors[ t ] = this.txtScratch.Selection.TextBackColor;
				this.txtScratch.Selection.TextBackColor = System.Drawing.SystemColors.Window;
			}
			
			txtScratch.Selection.Start = selStart;
			txtScratch.Selection.Length = selEnd - selStart + 1;
			txtScratch.Copy( );

			// Uses the same Start - 1 offset as the first pass so exactly the same ranges get
			// their colours back.
			for( int t = 0 ; t < lstTouchingFields.Count ; t++ )
			{
				TextField tempField = lstTouchingFields[ t ] as TextField;

				this.txtScratch.Selection.Start = tempField.Start - 1;
				this.txtScratch.Selection.Length = tempField.Length;

				this.txtScratch.Selection.TextBackColor = txtBackColors[ t ];
			}

			// Leaves the user's selection as it was before Copy changed it for each field.
			txtScratch.Selection.Start = selStart;
			txtScratch.Selection.Length = selEnd - selStart + 1;
		}
		#endregion

		/// <remarks>
		/// If we just remove the custom data segments, formatting is lost.
		/// e.g. Copy portion of a paragraph that's 1cm from the left margin, and paste anywhere else,
		///		the paragraph will be back to 0cm from left margin.
		/// 
		/// This implementation is not ideal:  doesn't account for nested custom data.
		/// </remarks>
		private string RemoveCustomDataFromRTF(string strRTF)
		{
			// Copies the RTF while skipping each run from "{\*" up to the first "}" after it. For
			// example, "a{\*x}b" becomes "ab".
			if (strRTF == null)
				return null;
			
			// Last known text position
			int posSearchStart = 0;

			// For building up the TO text
			int tempPosition;
			System.Text.StringBuilder newDocumentTextBuilder = new System.Text.StringBuilder();

			while (true)
			{
				// Searches again from just past the last closing brace. Text before each match is
				// kept as it is.
				tempPosition = strRTF.IndexOf(@"{\*", posSearchStart);

				if (tempPosition == -1)
				{
					// Copy the rest of the text
					newDocumentTextBuilder.Append(strRTF, posSearchStart, strRTF.Length - posSearchStart);
					break;
				}
				else
				{
					// Add extra text between last discovery and here
					newDocumentTextBuilder.Append(strRTF.Substring(posSearchStart, tempPosition - posSearchStart));

					// Takes the first "}" found, so a nested group ends the skip early.
					// "{\*a{b}c}d" leaves "c}d".
					posSearchStart = strRTF.IndexOf("}", tempPosition);
					// If a starred group has no closing brace, everything from "{\*" onward is
					// dropped.
					if (posSearchStart == -1)
						break;
					else
						// Jump ahead
						posSearchStart++;
				}
			}

			return newDocumentTextBuilder.ToString();
		}
		
		private void btnCheckDocument_Click(object sender, System.EventArgs e)
		{
			this.ProcessText();
		}
		#region Grammar Error Infos

		private void ProcessGrammarErrors( )
		{
			// Maps a rule ID to the first ErrorData seen for that ID. A later ErrorData with the
			// same rule ID still has its feedbacks cleared but gets no new ones.
			Hashtable htRuleID2ErrorData = new Hashtable( );

			// Prepare the hashtable
			if( m_GrammarErrors != null )
			{
				for( int e = 0 ; e < this.m_GrammarErrors.Length ; e++ )
				{
					ErrorSet errSet = this.m_GrammarErrors[ e ];

					for( int d = 0 ; d < errSet.Errors.Length ; d++ )
					{
						ErrorData errData = errSet.Errors[ d ];
						// The clear happens before the null checks below, so if there is no result
						// every error ends up with an empty Feedbacks list and is hidden by the
						// fill methods.
						errData.Feedbacks.Clear( );			// Feedbacks will be recreated

						if( !htRuleID2ErrorData.Contains( errData.Rule.ID ) )
							htRuleID2ErrorData.Add( errData.Rule.ID, errData );
					}
				}
			}

			if( m_SpellGrammarResult == null )
				return;

			if( m_SpellGrammarResult.feedback == null )
				return;

			// Relate each feedback to an error data
			for( int f = 0 ; f < m_SpellGrammarResult.feedback.Length ; f++ )
			{
				Services.GrammarFeedback grmFeedback = m_SpellGrammarResult.feedback[ f ];
				if( grmFeedback == null )
					continue;
				// Matches on RuleClassID. Feedback whose rule class has no ErrorData in any set is
				// dropped.
				ErrorData errData = htRuleID2ErrorData[ grmFeedback.RuleClassID ] as ErrorData;
				if( errData != null )
				{
					errData.Feedbacks.Add( grmFeedback );
				}
			}
		}

		/// <summary>
		/// Clears the three grammar panels and their check boxes, then finds the error sets by the
		/// exact rule set names "Basic Check", "Grammar and Usage" and "Style Choice". Each active
		/// error with feedback becomes a topic in the matching panel. Text extraction errors are
		/// collected and reported once at the end instead of stopping the fill.
		/// </summary>
		private void FillGrammarErrorInfos( )
		{
			ArrayList alExceptions = new ArrayList( );

			this.errorinfoBasicCheck.Topics.Clear( );
			this.errorinfoGrammarAndUsage.Topics.Clear( );
			this.errorinfoStyleChoice.Topics.Clear( );

			this.infoboxBasicCheck.CheckState = CheckState.Checked;
			this.infoboxGrammarAndUsage.CheckState = CheckState.Checked;
			this.infoboxStyleChoice.CheckState = CheckState.Checked;

			if( this.m_GrammarErrors != null)
			{
				string strScratchTextNew = txtScratch.Text;
				// ExtractText is given text with "\n" line breaks so feedback offsets match the
				// text that was checked.
				strScratchTextNew = strScratchTextNew.Replace( "\r\n", "\n" );		// The string that has been processed had \n only

				for( int e = 0 ; e < this.m_GrammarErrors.Length ; e++ )
				{
					ErrorSet errSet = m_GrammarErrors[ e ];
					if( errSet.RuleSet.Name == "Basic Check" )
					{
						this.errorinfoBasicCheck.Tag = errSet;
						// The box title is the localized rule set name followed by the set's
						// active feedback count.
						this.infoboxBasicCheck.Title = String.Format( "{0}: {1}", this.ResMisc.GetString( errSet.RuleSet.Name ), errSet.ActiveFeedbackCount );

						for( int d = 0 ; d < errSet.Errors.Length ; d++ )
						{
							ErrorData errData = errSet.Errors[ d ];
							// Inactive rules and rules with no feedback get no topic. The first
							// feedback supplies the topic label.
							if( errData.Rule.Active && (errData.Feedbacks.Count != 0) )
							{
								ErrorInfo.Topic topic = new ErrorInfo.Topic( );

								Services.GrammarFeedback grmFeedback = errData.Feedbacks[ 0 ] as Services.GrammarFeedback;
								topic.Title = String.Format( "{0}: {1}", grmFeedback.RuleClassLabel, errData.ActiveFeedbackCount );

								// Topic check state from counts: 5 active of 5 gives Checked, 2 of
								// 5 gives Indeterminate, and 0 gives Unchecked. Both counts at 0
								// also gives Unchecked.
								if( errData.ActiveFeedbackCount == errData.FeedbackCount && errData.ActiveFeedbackCount != 0 )
									topic.Checked = CheckState.Checked;
								else if( errData.ActiveFeedbackCount > 0 )
									topic.Checked = CheckState.Indeterminate;
								else if( errData.ActiveFeedbackCount == 0 )
									topic.Checked = CheckState.Unchecked;

								topic.Tag = errData;
					
								for( int f = 0 ; f < errData.Feedbacks.Count ; f++ )
								{
									Services.GrammarFeedback grmFeedback2 = errData.Feedbacks[ f ] as Services.GrammarFeedback;
							
									string strFBText = null;
									// A failed extraction leaves strFBText null. The item is still
									// added with null text, and the exception is kept for the
									// combined report.
									try { strFBText = this.ExtractText( grmFeedback2, strScratchTextNew ); }
									catch(Exception ex) { alExceptions.Add( ex ); }

									if( strFBText != null )
									{
										// Tabs and line breaks become spaces so the item shows on
										// one line. The cleaned text is also stored on the
										// feedback.
										strFBText = strFBText.Replace( '\t', ' ' );
										strFBText = strFBText.Replace( '\n', ' ' );

										grmFeedback2.ExtractedText = strFBText;
									}

									ItemContainer.Item spItem = new ItemContainer.Item( strFBText, grmFeedback2 );

									// Invalid feedback is unchecked. Updated is tested after
									// Ignored, so its colour wins when both are set.
									if( grmFeedback2.IsInvalid( ) )
									{
										spItem.Checked = false;

										if( grmFeedback2.Ignored )
											spItem.BackColor = this.m_clrItemIgnored;

										if( grmFeedback2.Updated )
											spItem.BackColor = this.m_clrItemUpdated;
									}
									else
									{
										spItem.BackColor = Color.White;
									}

									topic.Items.Add( spItem );
								}

								this.errorinfoBasicCheck.Topics.Add( topic );
							}
						}
					}

					// Same steps as the Basic Check block, aimed at the Grammar and Usage panel.
					if( errSet.RuleSet.Name == "Grammar and Usage" )
					{
						this.errorinfoGrammarAndUsage.Tag = errSet;
						this.infoboxGrammarAndUsage.Title = String.Format( "{0}: {1}", this.ResMisc.GetString( errSet.RuleSet.Name ), errSet.ActiveFeedbackCount );

						for( int d = 0 ; d < errSet.Errors.Length ; d++ )
						{
							ErrorData errData = errSet.Errors[ d ];
							if( errData.Rule.Active && (errData.Feedbacks.Count != 0) )
							{
								ErrorInfo.Topic topic = new ErrorInfo.Topic( );

								Services.GrammarFeedback grmFeedback = errData.Feedbacks[ 0 ] as Services.GrammarFeedback;
								topic.Title = String.Format( "{0}: {1}", grmFeedback.RuleClassLabel, errData.ActiveFeedbackCount );

								if( errData.ActiveFeedbackCount == errData.FeedbackCount && errData.ActiveFeedbackCount != 0 )
									topic.Checked = CheckState.Checked;
								else if( errData.ActiveFeedbackCount > 0 )
									topic.Checked = CheckState.Indeterminate;
								else if( errData.ActiveFeedbackCount == 0 )
									topic.Checked = CheckState.Unchecked;

								topic.Tag = errData;
					
								for( int f = 0 ; f < errData.Feedbacks.Count ; f++ )
								{
									Services.GrammarFeedback grmFeedback2 = errData.Feedbacks[ f ] as Services.GrammarFeedback;
							
									string strFBText = null;
									try { strFBText = this.ExtractText( grmFeedback2, strScratchTextNew ); }
									catch(Exception ex) { alExceptions.Add( ex ); }

									if( strFBText != null )
									{
										strFBText = strFBText.Replace( '\t', ' ' );
										strFBText = strFBText.Replace( '\n', ' ' );

										grmFeedback2.ExtractedText = strFBText;
									}

									ItemContainer.Item spItem = new ItemContainer.Item( strFBText, grmFeedback2 );

									if( grmFeedback2.IsInvalid( ) )
									{
										spItem.Checked = false;

										if( grmFeedback2.Ignored )
											spItem.BackColor = this.m_clrItemIgnored;

										if( grmFeedback2.Updated )
											spItem.BackColor = this.m_clrItemUpdated;
									}
									else
									{
										spItem.BackColor = Color.White;
									}

									topic.Items.Add( spItem );
								}

								this.errorinfoGrammarAndUsage.Topics.Add( topic );
							}
						}
					}

					// Same steps again for the Style Choice panel. The three name tests are
					// separate ifs, not else-ifs.
					if( errSet.RuleSet.Name == "Style Choice" )
					{
						this.errorinfoStyleChoice.Tag = errSet;
						this.infoboxStyleChoice.Title = String.Format( "{0}: {1}", this.ResMisc.GetString( errSet.RuleSet.Name ), errSet.ActiveFeedbackCount );

						for( int d = 0 ; d < errSet.Errors.Length ; d++ )
						{
							ErrorData errData = errSet.Errors[ d ];
							if( errData.Rule.Active && (errData.Feedbacks.Count != 0) )
							{
								ErrorInfo.Topic topic = new ErrorInfo.Topic( );

								Services.GrammarFeedback grmFeedback = errData.Feedbacks[ 0 ] as Services.GrammarFeedback;
								topic.Title = String.Format( "{0}: {1}", grmFeedback.RuleClassLabel, errData.ActiveFeedbackCount );

								if( errData.ActiveFeedbackCount == errData.FeedbackCount && errData.ActiveFeedbackCount != 0 )
									topic.Checked = CheckState.Checked;
								else if( errData.ActiveFeedbackCount > 0 )
									topic.Checked = CheckState.Indeterminate;
								else if( errData.ActiveFeedbackCount == 0 )
									topic.Checked = CheckState.Unchecked;

								topic.Tag = errData;
					
								for( int f = 0 ; f < errData.Feedbacks.Count ; f++ )
								{
									Services.GrammarFeedback grmFeedback2 = errData.Feedbacks[ f ] as Services.GrammarFeedback;
							
									string strFBText = null;
									try { strFBText = this.ExtractText( grmFeedback2, strScratchTextNew ); }
									catch(Exception ex) { alExceptions.Add( ex ); }

									if( strFBText != null )
									{
										strFBText = strFBText.Replace( '\t', ' ' );
										strFBText = strFBText.Replace( '\n', ' ' );

										grmFeedback2.ExtractedText = strFBText;
									}

									ItemContainer.Item spItem = new ItemContainer.Item( strFBText, grmFeedback2 );
									
									if( grmFeedback2.IsInvalid( ) )
									{
										spItem.Checked = false;

										if( grmFeedback2.Ignored )
											spItem.BackColor = this.m_clrItemIgnored;

										if( grmFeedback2.Updated )
											spItem.BackColor = this.m_clrItemUpdated;
									}
									else
									{
										spItem.BackColor = Color.White;
									}

									topic.Items.Add( spItem );
								}

								this.errorinfoStyleChoice.Topics.Add( topic );
							}
						}
					}
				}

				// Runs only when grammar errors exist. With none, the panels stay cleared with the
				// check boxes set to Checked.
				this.UpdateInfoBoxStatus( this.infoboxBasicCheck, this.errorinfoBasicCheck );
				this.UpdateInfoBoxStatus( this.infoboxGrammarAndUsage, this.errorinfoGrammarAndUsage );
				this.UpdateInfoBoxStatus( this.infoboxStyleChoice, this.errorinfoStyleChoice );
			}

			if( alExceptions.Count > 0 )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder( );

				for( int e = 0 ; e < alExceptions.Count ; e++ )
				{
					Exception ex = alExceptions[ e ] as Exception;
					// Numbers each exception from 1 and joins its message with its inner message,
					// if there is one, into one report line.
					sb.AppendFormat( "{0}. {1}--{2}\n", e + 1, ex.Message, ex.InnerException != null ? ex.InnerException.Message : String.Empty );
				}

				CException cex = new CException(sb.ToString(), null, null, CException.SeverityLevel.Error);
				cex.SendReport = true;
				// The report is flagged to be sent and passed to the form's exception handler once
				// per fill, not once per failed item.
				this.m_exhandlerServices.AddException( "Mismatch while processing grammar errors.", "The texts in the error list display on the right panel will not be visible. Please try again.", cex, ExceptionHandler.SeverityLevel.Error );
			}

			AdjustSizeForGrammarErrorInfos( );
		}

		/// <summary>
		/// For each grammar box, refreshes the list so its Size is current, then sets the box's
		/// expanded size. If the content needs less height than the panel space left by
		/// GetInfoBoxExpandSize, the box fits the content. Otherwise it is capped at the available
		/// size.
		/// </summary>
		private void AdjustSizeForGrammarErrorInfos( )
		{
			Size sz = Size.Empty;

			// UpdateData must run before Size is read, or the client area and the fit test would
			// use the old content size.
			this.errorinfoBasicCheck.UpdateData( );
			this.infoboxBasicCheck.SetClientArea( this.errorinfoBasicCheck.Size );
			sz = GetInfoBoxExpandSize( this.panelGrammarSpelling, this.infoboxBasicCheck );

			if( this.infoboxBasicCheck.GetExpandSizeForClientArea( this.errorinfoBasicCheck.Size ).Height < sz.Height )
				this.infoboxBasicCheck.SetExpandSizeOnClientArea( this.errorinfoBasicCheck.Size );
			else
				this.infoboxBasicCheck.ExpandSize = sz;

			this.errorinfoGrammarAndUsage.UpdateData( );
			this.infoboxGrammarAndUsage.SetClientArea( this.errorinfoGrammarAndUsage.Size );
			sz = GetInfoBoxExpandSize( this.panelGrammarSpelling, this.infoboxGrammarAndUsage );

			if( this.infoboxGrammarAndUsage.GetExpandSizeForClientArea( this.errorinfoGrammarAndUsage.Size ).Height < sz.Height )
				this.infoboxGrammarAndUsage.SetExpandSizeOnClientArea( this.errorinfoGrammarAndUsage.Size );
			else
				this.infoboxGrammarAndUsage.ExpandSize = sz;

			this.errorinfoStyleChoice.UpdateData( );
			this.infoboxStyleChoice.SetClientArea( this.errorinfoStyleChoice.Size );
			sz = GetInfoBoxExpandSize( this.panelGrammarSpelling, this.infoboxStyleChoice );

			if( this.infoboxStyleChoice.GetExpandSizeForClientArea( this.errorinfoStyleChoice.Size ).Height < sz.Height )
				this.infoboxStyleChoice.SetExpandSizeOnClientArea( this.errorinfoStyleChoice.Size );
			else
				this.infoboxStyleChoice.ExpandSize = sz;
		}

		#endregion

		#region Word Choice Error Infos

		/// <summary>
		/// Works like the grammar fill for one panel, but every error set goes into
		/// errorinfoWordChoice and the box title is the literal "Word Choice". Topic titles here
		/// count all feedbacks, not just active ones. The check box states are not reset here.
		/// </summary>
		private void FillWordChoiceErrorInfos( )
		{
			ArrayList alExceptions = new ArrayList( );

			this.errorinfoWordChoice.Topics.Clear( );
			
			if( this.m_WordChoiceErrors != null)
			{
				string strScratchTextNew = txtScratch.Text;
				// The same "\n" normalisation as the grammar fill, so extraction offsets line up.
				strScratchTextNew = strScratchTextNew.Replace( "\r\n", "\n" );		// The string that has been processed had \n only

				for( int e = 0 ; e < this.m_WordChoiceErrors.Length ; e++ )
				{
					ErrorSet errSet = this.m_WordChoiceErrors[ e ];

					this.infoboxWordChoice.Title = "Word Choice";

					for( int d = 0 ; d < errSet.Errors.Length ; d++ )
					{
						ErrorData errData = errSet.Errors[ d ];
						if( errData.Rule.Active && (errData.Feedbacks.Count != 0) )
						{
							ErrorInfo.Topic topic = new ErrorInfo.Topic( );

							Services.Feedback feedback = errData.Feedbacks[ 0 ] as Services.Feedback;
							topic.Title = String.Format( "{0}: {1}", feedback.RuleClassLabel, errData.Feedbacks.Count );

							// Same check-state rule as the grammar topics: all active gives
							// Checked, some gives Indeterminate, none gives Unchecked.
							if( errData.ActiveFeedbackCount == errData.FeedbackCount && errData.ActiveFeedbackCount != 0 )
								topic.Checked = CheckState.Checked;
							else if( errData.ActiveFeedbackCount > 0 )
								topic.Checked = CheckState.Indeterminate;
							else if( errData.ActiveFeedbackCount == 0 )
								topic.Checked = CheckState.Unchecked;

							topic.Tag = errData;
					
							for( int f = 0 ; f < errData.Feedbacks.Count ; f++ )
							{
								Services.Feedback feedback2 = errData.Feedbacks[ f ] as Services.Feedback;

								string strFBText = null;
								try { strFBText = this.ExtractText( feedback2, strScratchTextNew ); }
								catch(Exception ex) { alExceptions.Add( ex ); }

								if( strFBText != null )
								{
									strFBText = strFBText.Replace( '\t', ' ' );
									strFBText = strFBText.Replace( '\n', ' ' );

									feedback2.ExtractedText = strFBText;
								}

								ItemContainer.Item spItem = new ItemContainer.Item( strFBText, feedback2 );

								// Same colouring as the grammar items: Updated overrides Ignored,
								// and valid items are white.
								if( feedback2.IsInvalid( ) )
								{
									spItem.Checked = false;

									if( feedback2.Ignored )
										spItem.BackColor = this.m_clrItemIgnored;

									if( feedback2.Updated )
										spItem.BackColor = this.m_clrItemUpdated;
								}
								else
								{
									spItem.BackColor = Color.White;
								}

								topic.Items.Add( spItem );
							}

							this.errorinfoWordChoice.Topics.Add( topic );
						}
					}
				}
			}

			if( alExceptions.Count > 0 )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder( );

				for( int e = 0 ; e < alExceptions.Count ; e++ )
				{
					Exception ex = alExceptions[ e ] as Exception;
					sb.AppendFormat( "{0}. {1}--{2}\n", e + 1, ex.Message, ex.InnerException != null ? ex.InnerException.Message : String.Empty );
				}

				CException cex = new CException(sb.ToString(), null, null, CException.SeverityLevel.Error);
				cex.SendReport = true;
				this.m_exhandlerServices.AddException( "Mismatch while processing word choice errors.", "The texts in the error list display on the right panel will not be visible. Please try again.", cex, ExceptionHandler.SeverityLevel.Error );
			}

			// Here the available size is worked out before UpdateData, unlike the grammar boxes.
			// It depends only on the panel and on the other boxes' collapsed sizes.
			Size szExpandSize = this.GetInfoBoxExpandSize( this.panelWordChoice, this.infoboxWordChoice );
			this.errorinfoWordChoice.UpdateData( );
			this.infoboxWordChoice.SetClientArea( this.errorinfoWordChoice.Size );

			if( this.infoboxWordChoice.GetExpandSizeForClientArea( this.errorinfoWordChoice.Size ).Height < szExpandSize.Height )
				this.infoboxWordChoice.SetExpandSizeOnClientArea( this.errorinfoWordChoice.Size );
			else
				this.infoboxWordChoice.ExpandSize = szExpandSize;
		}

		#endregion

		/// <summary>
		/// Returns the room one box may take when expanded: the panel width less one gap, and the
		/// panel height less each other info box's collapsed height plus a gap, a fixed 9, and
		/// INFO_BOX_DISTANCE_FROM_BOTTOM. For example, a 500-high panel with two other boxes
		/// collapsed at 20 gives 500 - 2*(20 + GAP) - 9 - INFO_BOX_DISTANCE_FROM_BOTTOM.
		/// </summary>
		private Size GetInfoBoxExpandSize( Panel panel, InfoBox infobox )
		{
			Size sz = new Size( panel.Width - GAP_BETWEEN_INFO_BOXES, panel.Height );

			int heightSummation = 0;
			foreach( Control control in panel.Controls )
			{
				// Only InfoBox controls other than the target count. Other controls on the panel
				// take no height.
				if( (control is InfoBox) && control != infobox )
				{
					heightSummation += ( control as InfoBox ).GetCollapsedSize( ).Height + GAP_BETWEEN_INFO_BOXES;
				}
			}
			sz.Height -= heightSummation;
			sz.Height -= 9;

			sz.Height -= INFO_BOX_DISTANCE_FROM_BOTTOM;
			return sz;
		}

		/// <summary>
		/// Expanding this box collapses the other two. All boxes are then restacked under it.
		/// Grammar and Usage must move before Style Choice, because Style Choice's new Y is read
		/// from Grammar and Usage's new position and height.
		/// </summary>
		private void infoboxBasicCheck_CollapseOrExpanded( object sender, EventArgs e )
		{
			// don't collapse through the branch... give user a bit more convenience
			if( !this.infoboxBasicCheck.IsCollapsed )
			{
				this.infoboxGrammarAndUsage.Collapse( );
				this.infoboxStyleChoice.Collapse( );
			}

			// basic check -> grammar and usage       |--some vertical padding amount--|
			this.infoboxGrammarAndUsage.Location = new Point( this.infoboxGrammarAndUsage.Location.X, 
				this.infoboxBasicCheck.Location.Y + this.infoboxBasicCheck.Height + GAP_BETWEEN_INFO_BOXES );

			// grammar and usage -> style choice       |--some vertical padding amount--|
			this.infoboxStyleChoice.Location = new Point( this.infoboxStyleChoice.Location.X, 
				this.infoboxGrammarAndUsage.Location.Y + this.infoboxGrammarAndUsage.Height + GAP_BETWEEN_INFO_BOXES );
		}

		/// <summary>
		/// Same accordion rule and restacking order as the Basic Check handler, keyed on this box.
		/// </summary>
		private void infoboxGrammarAndUsage_CollapseOrExpanded( object sender, EventArgs e )
		{
			// don't collapse through the branch... give user a bit more convenience
			if( !this.infoboxGrammarAndUsage.IsCollapsed )
			{
				this.infoboxBasicCheck.Collapse( );
				this.infoboxStyleChoice.Collapse( );
			}

			// basic check -> grammar and usage       |--some vertical padding amount--|
			this.infoboxGrammarAndUsage.Location = new Point( this.infoboxGrammarAndUsage.Location.X, 
				this.infoboxBasicCheck.Location.Y + this.infoboxBasicCheck.Height + GAP_BETWEEN_INFO_BOXES );

			// grammar and usage -> style choice       |--some vertical padding amount--|
			this.infoboxStyleChoice.Location = new Point( this.infoboxStyleChoice.Location.X, 
				this.infoboxGrammarAndUsage.Location.Y + this.infoboxGrammarAndUsage.Height + GAP_BETWEEN_INFO_BOXES );
		}

		/// <summary>
		/// Same restacking as the other grammar handlers. Expanding Style Choice collapses the two
		/// boxes above it.
		/// </summary>
		private void infoboxStyleChoice_CollapseOrExpanded( object sender, EventArgs e )
		{
			// don't collapse through the branch... give user a bit more convenience
			if( !this.infoboxStyleChoice.IsCollapsed )
			{
				this.infoboxBasicCheck.Collapse( );
				this.infoboxGrammarAndUsage.Collapse( );
			}

			// basic check -> grammar and usage       |--some vertical padding amount--|
			this.infoboxGrammarAndUsage.Location = new Point( this.infoboxGrammarAndUsage.Location.X, 
				this.infoboxBasicCheck.Location.Y + this.infoboxBasicCheck.Height + GAP_BETWEEN_INFO_BOXES );

			// grammar and usage -> style choice       |--some vertical padding amount--|
			this.infoboxStyleChoice.Location = new Point( this.infoboxStyleChoice.Location.X, 
				this.infoboxGrammarAndUsage.Location.Y + this.infoboxGrammarAndUsage.Height + GAP_BETWEEN_INFO_BOXES );
		}

		/// <summary>
		/// Two-box version: expanding Writing Stats collapses Revision Tips, and Revision Tips is
		/// placed one gap below it.
		/// </summary>
		private void infoboxWritingStats_CollapseOrExpanded( object sender, EventArgs e )
		{
			// don't collapse through the branch... give user a bit more convenience
			if( !this.infoboxWritingStats.IsCollapsed )
			{
				this.infoboxRevisionTips.Collapse( );
			}

			// writing stats -> revision tips       |--some vertical padding amount--|
			this.infoboxRevisionTips.Location = new Point( this.infoboxRevisionTips.Location.X, 
				this.infoboxWritingStats.Location.Y + this.infoboxWritingStats.Height + GAP_BETWEEN_INFO_BOXES );
		}

		/// <summary>
		/// Expanding Revision Tips collapses Writing Stats. Revision Tips is then placed one gap
		/// below Writing Stats's new height.
		/// </summary>
		private void infoboxRevisionTips_CollapseOrExpanded( object sender, EventArgs e )
		{
			// don't collapse through the branch... give user a bit more convenience
			if( !this.infoboxRevisionTips.IsCollapsed )
			{
				this.infoboxWritingStats.Collapse();
			}

			// writing stats -> revision tips       |--some vertical padding amount--|
			this.infoboxRevisionTips.Location = new Point( this.infoboxRevisionTips.Location.X, 
				this.infoboxWritingStats.Location.Y + this.infoboxWritingStats.Height + GAP_BETWEEN_INFO_BOXES );
		}

		/// <summary>
		/// Expanding MCN collapses BLD and Word Choice, then stacks BLD under MCN and Word Choice
		/// under BLD. Unlike the grammar handlers, the X positions are copied from the box above
		/// instead of kept.
		/// </summary>
		private void infoboxMCN_CollapseOrExpanded(object sender, System.EventArgs e)
		{			
			// don't collapse through the branch... give user a bit more convenience
			if( !this.infoboxMCN.IsCollapsed )
			{
				this.infoboxBLD.Collapse();
				this.infoboxWordChoice.Collapse();
			}

			// MCN -> BLD       |--some vertical padding amount--|
			this.infoboxBLD.Location = new Point(this.infoboxMCN.Location.X, 
				this.infoboxMCN.Location.Y + this.infoboxMCN.Height + GAP_BETWEEN_INFO_BOXES );

			// BLD -> word choice       |--some vertical padding amount--|
			this.infoboxWordChoice.Location = new Point( this.infoboxBLD.Location.X, 
				this.infoboxBLD.Location.Y + this.infoboxBLD.Height + GAP_BETWEEN_INFO_BOXES );
		}
		#endregion
	}
	#endregion
}
