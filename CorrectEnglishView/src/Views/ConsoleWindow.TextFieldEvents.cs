namespace VelteVel.Views
{
	#region Using directives
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Collections;
	using System.Resources;
	using System.Runtime;
	using System.Windows.Forms;
	using System.Text;
	using log4net;
	using TXTextControl;
	using VelteVel.Services;
	using VelteVel;
	
	#endregion

	/// <summary>
	/// The console window.
	/// </summary>
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		#region Private member methods

		private void txtScratch_TextFieldChanged(object sender, TXTextControl.TextFieldEventArgs e)
		{
			// Fields whose ID does not map to an entry in m_lstRanges are ignored.
			if (e.TextField.ID < 1 || e.TextField.ID > m_lstRanges.Count)
				return;

			// Text field IDs are one-based indexes into m_lstRanges, so a field with ID 3 maps to
			// m_lstRanges[2]. The check above drops fields that carry no error range, such as an
			// ID of 0.
			ErrorRange error = m_lstRanges[e.TextField.ID - 1] as ErrorRange;

			ArrayList lstRanges = new ArrayList();

			// Loop through the feedback objects in this range and mark any corresponding error ranges
			// as invalid
			for (int j = 0; j < error.Feedbacks.Count; ++j)
			{
				Feedback feedback = error.Feedbacks[j] as Feedback;
				// Every feedback of the changed range is marked Updated, and every field showing
				// it is unwrapped. This covers errors that share this feedback but sit in other
				// ranges.
				feedback.Updated = true;
				
				// Get all of the text fields that correspond to this feedback object.
				TXTextControl.TextField[] arrTextFields = GetTextFieldsForFeedback(feedback);
                foreach (TXTextControl.TextField txtfldFeedback in arrTextFields)
				{
					if (txtfldFeedback.ID >= 1 && txtfldFeedback.ID <= m_lstRanges.Count)
					{
						// The current field is cleared before its field is unwrapped, so the
						// selection does not refer to a removed field.
						if (m_txtfldCurrent != null && txtfldFeedback.ID == m_txtfldCurrent.ID)
							m_txtfldCurrent = null;
						
						ErrorRange errorChange = m_lstRanges[txtfldFeedback.ID - 1] as ErrorRange;
						errorChange.State = ErrorRange.RangeState.Invalid;

						lstRanges.Add(errorChange);

						// Replace the text box with the text it contains
						ReplaceTextFieldWithText(txtfldFeedback);
					}
				}
			}

			// The invalidated ranges are stored under m_intTextUpdatedPoint, replacing any earlier
			// list for that point, so undo and redo can find them.
			if (m_htTextFieldsForUndoRedo.ContainsKey(m_intTextUpdatedPoint))
				m_htTextFieldsForUndoRedo[m_intTextUpdatedPoint] = lstRanges;
			else
				m_htTextFieldsForUndoRedo.Add(m_intTextUpdatedPoint, lstRanges);

			// Update the error information areas
			UpdateErrorInfos();
		}

		private void txtScratch_TextFieldClicked(object sender, TXTextControl.TextFieldEventArgs e)
		{
			TXTextControl.TextField txtfldSel = e.TextField;

			if (txtfldSel != m_txtfldCurrent)
			{
				m_txtfldCurrent = txtfldSel;
				if (m_txtfldCurrent.ID >= 1 && m_txtfldCurrent.ID <= m_lstRanges.Count)
				{
					ErrorRange error = m_lstRanges[m_txtfldCurrent.ID - 1] as ErrorRange;
						if (error != null)
						m_FeedbacksInThisField = error.Feedbacks.ToArray(typeof(Feedback)) as Feedback[];
					else
						m_FeedbacksInThisField = null;
				}
				else
					m_FeedbacksInThisField = null;
			}
		}

		
		private void txtScratch_TextFieldDeleted(object sender, TXTextControl.TextFieldEventArgs e)
		{
			// While ClearAllErrorMarkings recolours text this flag is false, and deletion events
			// raised by that work are ignored.
			if (!m_blnProcessTextProperties)
				return;

			// Move through the text fields to identify those that no longer exist
			ArrayList lstActiveIDs = new ArrayList();
			// A range stays active if its ID appears in any of the four field collections. Ranges
			// whose field is gone from all of them are invalidated below.
			foreach (TXTextControl.TextField txtfld in txtScratch.TextFields)
			{
				if (txtfld.ID > 0 && txtfld.ID <= m_lstRanges.Count)
				{
					lstActiveIDs.Add(txtfld.ID);
				}
			}
			foreach (TXTextControl.TextField txtfld in txtScratch.HypertextLinks)
			{
				if (txtfld.ID > 0 && txtfld.ID <= m_lstRanges.Count)
				{
					lstActiveIDs.Add(txtfld.ID);
				}
			}
			foreach (TXTextControl.TextField txtfld in txtScratch.DocumentLinks)
			{
				if (txtfld.ID > 0 && txtfld.ID <= m_lstRanges.Count)
				{
					lstActiveIDs.Add(txtfld.ID);
				}
			}
			foreach (TXTextControl.TextField txtfld in txtScratch.DocumentTargets)
			{
				if (txtfld.ID > 0 && txtfld.ID <= m_lstRanges.Count)
				{
					lstActiveIDs.Add(txtfld.ID);
				}
			}

			// Go through the list of all of the ranges, and mark any ranges whose ID's
			// don't appear in the list of valid IDs.
			for (int i = 0; i < m_lstRanges.Count; ++i)
			{
				ErrorRange error = m_lstRanges[i] as ErrorRange;

				if (error != null)
				{
					bool blnFound = false;
					for (int j = 0; j < lstActiveIDs.Count; ++j)
					{
						// The ID is converted to a zero-based index to compare it with i.
						int intID = (int)lstActiveIDs[j] - 1;
						if (intID == i)
						{
							blnFound = true;
							break;
						}
					}

					if (!blnFound)
					{
						error.State = ErrorRange.RangeState.Invalid;

						// Mark all of the feedback objects in the range as updated
						for (int j = 0; j < error.Feedbacks.Count; ++j)
						{
							Feedback feedback = error.Feedbacks[j] as Feedback;
							feedback.Updated = true;
						}
					}
				}
			}

			// Update the error information areas
			UpdateErrorInfos();
		}

		private void txtScratch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				// The selection is saved when the user right-clicks, before the input position is
				// moved below, so the context menu can act on what was selected.
				Selection sel = new Selection(txtScratch.Selection.Start, txtScratch.Selection.Length);
				ctxmnuText.Tag = sel; 
			}

			// Determine if there is a word under the mouse. If so, select that word.
			TXTextControl.TextChar txtchar = txtScratch.TextChars.GetItem(new Point(e.X, e.Y), false);
			if (txtchar != null)
			{
				// Moves the caret to the character under the pointer, so a double-click below
				// selects the word at that position.
				txtScratch.InputPosition = new InputPosition(txtchar.Number);
			}

			// Double-click on a word selects that word
			if (e.Clicks == 2)
			{
				Range rngWord = GetWordRange(txtScratch.InputPosition.TextPosition);
				txtScratch.Selection.Start = rngWord.Start;
				txtScratch.Selection.Length = rngWord.Length;
			}
		}

		private Range GetWordRange(int intTextPosition)
		{
			Range rng = new Range();
			int intSelectionEndPoint;
			int intSelectionStartPoint;

			intSelectionStartPoint = 0;
			intSelectionEndPoint = intTextPosition;
			string text = txtScratch.Text;
			// CRLF becomes a single LF so that string indexes line up with the control's text
			// positions, where a line break counts as one character.
			text = text.Replace("\r\n", "\n");

			for (int i = Math.Min(intTextPosition, text.Length - 1); i >= 0; --i)
			{
				bool blnIsDelimiter = false;
				for (int j = 0; j < DELIMITERS.Length; ++j)
				{
					if (text[i] == DELIMITERS[j])
					{
						blnIsDelimiter = true;
						break;
					}
				}

				if (blnIsDelimiter)
				{
					// The word starts just after the delimiter found walking left. If none is
					// found, the start is 0.
					intSelectionStartPoint = i + 1;
					break;
				}
			}

			for (int i = intSelectionEndPoint; i < text.Length; ++i)
			{
				bool blnIsDelimiter = false;
				for (int j = 0; j < DELIMITERS.Length; ++j)
				{
					if (text[i] == DELIMITERS[j])
					{
						blnIsDelimiter = true;
						break;
					}
				}

				if (blnIsDelimiter)
				{
					// The word end is inclusive and is the character before the delimiter.
					intSelectionEndPoint = i - 1;
					break;
				}
			}

			// When the position is itself on a delimiter, the end falls before the start, and an
			// empty range at the position is returned.
			if (intSelectionEndPoint < intSelectionStartPoint)
			{
				rng.Start = rng.End = intTextPosition;
				rng.Length = 0;
			}
			else
			{
				rng.Start = intSelectionStartPoint;
				rng.End = intSelectionEndPoint;
				rng.Length = rng.End - rng.Start + 1;
			}

			return rng;
		}

		private void txtScratch_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any movement cancels the pending popup flag. The popup timer restarts only while the
			// pointer stays over a field.
			m_blnDisplayingPopupError = false;

			TXTextControl.TextField txtfld = GetTextFieldAt(e.X, e.Y);

			if (txtfld != null)
			{
				// Staying on the same field restarts the duration timer, so the tooltip stays
				// open.
				if (m_txtfldTooltip != null && txtfld.ID == m_txtfldTooltip.ID)
				{
					// Reset the timer on the tool tip so that it stays open.
					m_timerTooltipDuration.Stop();
					m_timerTooltipDuration.Start();
				}
				else
				{
					// This is a new tooltip.
					// Examine the type of error and the type of feedback; if the conditions are not met it 
					// does not see an error form.
					if (txtfld.ID > 0 && txtfld.ID <= m_lstRanges.Count)
					{
						ErrorRange error = m_lstRanges[txtfld.ID - 1] as ErrorRange;
						if (error != null)
						{
							// In mode 1 only fields with active grammar feedback show a popup, and
							// in mode 2 only those with active word-choice feedback. Other modes
							// show a popup for every field.
							switch (m_intErrorDisplayMode)
							{
								case 1:
									if (error.GetActiveGrammarFeedbackCount() == 0)
										return;
									break;
								case 2:
									if (error.GetActiveWordChoiceFeedbackCount() == 0)
										return;
									break;
							}
						}
					}

					Point mouseLocation = new Point(e.X, e.Y);

					// Verify that the mouse is actually in a text character before creating the tooltip
					TXTextControl.TextChar txtchar = txtScratch.TextChars.GetItem(mouseLocation, false);
					// The timer starts only when the pointer is over an actual character, not over
					// empty space inside the field's line.
					if (txtchar != null)
					{
						// Don't start the timer until the error information is updated
						m_ptTooltipLocation = mouseLocation;
						m_txtfldMouseOver = txtfld;
						m_timerPopupError.Start();
					}
					else
					{
						m_timerPopupError.Stop();
					}
				}
			}
			else
			{
				// There is no longer a mouse-over
				m_timerPopupError.Stop();
			}
		}

		private void txtScratch_HScroll(object sender, System.EventArgs e)
		{
			// Hide the tooltip if it is currently open
			tooltipError.HideTooltip(true);
		}

		private void txtScratch_VScroll(object sender, System.EventArgs e)
		{
			// Hide the tooltip if it is currently open
			tooltipError.HideTooltip(true);
		}

		private TXTextControl.TextField ReplaceSuggestion(Feedback feedbackReplace, 
			TXTextControl.TextField txtfldCurrent,
			string strSuggestion, bool blnMatchRuleAndText)
		{
			// This function should be called from the UI only - not from the server

			if (feedbackReplace == null)
				return null;

			// Replace all instances
			if (blnMatchRuleAndText)
			{
				// Entries already marked Updated are skipped, so repeating "replace all" does not
				// touch them again.
				ArrayList lstFeedback = new ArrayList();
				
				// Rule class 22 gets the extra text check, so "replace all" only touches entries
				// whose text matches ignoring case under the invariant culture. Other rule classes
				// match on the rule class ID alone.
				if (feedbackReplace.RuleClassID == 22)
				{
					// For spelling error highlighting, need to do string comparisons as well 
					// as comparisons of the rule class ID
					for (int i = 0; i < m_SpellGrammarResult.feedback.Length; ++i)
					{
						if (m_SpellGrammarResult.feedback[i] != null &&
							m_SpellGrammarResult.feedback[i].RuleClassID == feedbackReplace.RuleClassID &&
							String.Compare(m_SpellGrammarResult.feedback[i].Text, feedbackReplace.Text, true, CultureInfo.InvariantCulture) == 0 &&
							!m_SpellGrammarResult.feedback[i].Updated)
						{
							lstFeedback.Add(m_SpellGrammarResult.feedback[i]);
						}
					}
				}
				else
				{
					for (int i = 0; i < m_SpellGrammarResult.feedback.Length; ++i)
					{
						if (m_SpellGrammarResult.feedback[i] != null &&
							m_SpellGrammarResult.feedback[i].RuleClassID == feedbackReplace.RuleClassID &&
							!m_SpellGrammarResult.feedback[i].Updated)
						{
							lstFeedback.Add(m_SpellGrammarResult.feedback[i]);
						}
					}
				}

				// The user is asked to confirm only when more than one instance would change. A
				// single match is replaced without asking.
				if (lstFeedback.Count > 1)
				{
					DialogResult rslt = MessageBox.Show(this, 
						string.Format(ResMisc.GetString("REPLACE_INSTANCES"), lstFeedback.Count), @"CorrectEnglish", MessageBoxButtons.YesNo);

					if (rslt != DialogResult.Yes)
						return null;
				}

				// Go through the list of feedback, and replace each item that has the same rule class ID
				for (int i = 0; i < lstFeedback.Count; ++i)
				{
					Feedback feedback = lstFeedback[i] as Feedback;
					// Each entry is marked Updated before its replacement, so later passes and the
					// counts in the info areas treat it as already handled.
					feedback.Updated = true;
					// txtfldCurrent is passed from each replacement into the next, so the current
					// field never points to a field an earlier pass has already removed.
					txtfldCurrent = ReplaceTextField(feedback, txtfldCurrent, strSuggestion);
				}
			}
			else
			{
				// Replace only this instance
				feedbackReplace.Updated = true;
				txtfldCurrent = ReplaceTextField(feedbackReplace, txtfldCurrent, strSuggestion);
			}

			return txtfldCurrent;
		}

		private void UpdateErrorInfos()
		{
			// Update Basic Checks results
		    UpdateErrorInfoBasicCheck();
			
			// Update Grammar And Usage results
		    UpdateErrorInfoGrammarAndUsage();
			
			// Update Style Choice results
		    UpdateErrorInfoStyleChoice();
			
			// Update Word Choice results
		    UpdateErrorInfoWordChoice();
		}

		private void UpdateErrorInfoBasicCheck()
		{
			// Update the text boxes
			for (int j = 0; j < errorinfoBasicCheck.Topics.Count; ++j)
			{
				ErrorInfo.Topic topic = errorinfoBasicCheck.Topics[j] as ErrorInfo.Topic;
				for (int k = 0; k < topic.Items.Count; ++k)
				{
					ItemContainer.Item item = topic.Items[k] as ItemContainer.Item;
					Feedback feedback = item.Tag as GrammarFeedback;

					if (feedback.IsInvalid())
					{
						item.Checked = false;

						if (feedback.Ignored)
						{
							item.BackColor = m_clrItemIgnored;
						}
						// Updated is tested after Ignored, so an entry that is both gets the
						// updated colour.
						if (feedback.Updated)
						{
							item.BackColor = m_clrItemUpdated;
						}
					}
					else
					{
						item.BackColor = Color.White;
					}
				}

				// Get the information about the error topic
				ErrorData errordata = topic.Tag as ErrorData;
				if (errordata != null)
				{
					// Set the check state of the topics
					if (errordata.ActiveFeedbackCount == errordata.FeedbackCount && errordata.ActiveFeedbackCount != 0)
						topic.Checked = CheckState.Checked;
					else if (errordata.ActiveFeedbackCount > 0)
						topic.Checked = CheckState.Indeterminate;
					else if (errordata.ActiveFeedbackCount == 0)
						topic.Checked = CheckState.Unchecked;

					// The title uses the rule label of the first feedback, so each topic with
					// ErrorData must hold at least one feedback.
					GrammarFeedback feedbackDescr = errordata.Feedbacks[0] as GrammarFeedback;
					topic.Title = string.Format("{0}: {1}", feedbackDescr.RuleClassLabel, errordata.ActiveFeedbackCount);
				}
			}
			
			// Refresh the control
			errorinfoBasicCheck.Refresh();
			UpdateInfoBoxStatus(infoboxBasicCheck, errorinfoBasicCheck);	
		}
		private void UpdateErrorInfoGrammarAndUsage()
		{
			// Update the text boxes
			for (int j = 0; j < errorinfoGrammarAndUsage.Topics.Count; ++j)
			{
				ErrorInfo.Topic topic = errorinfoGrammarAndUsage.Topics[j] as ErrorInfo.Topic;
				for (int k = 0; k < topic.Items.Count; ++k)
				{
					ItemContainer.Item item = topic.Items[k] as ItemContainer.Item;
					Feedback feedback = item.Tag as GrammarFeedback;

					if (feedback.IsInvalid())
					{
						item.Checked = false;

						if (feedback.Ignored)
						{
							item.BackColor = m_clrItemIgnored;
						}
						if (feedback.Updated)
						{
							item.BackColor = m_clrItemUpdated;
						}
					}
					else
					{
						item.BackColor = Color.White;
					}
				}

				// Get the information about the error topic
				ErrorData errordata = topic.Tag as ErrorData;
				if (errordata != null)
				{
					// Set the check state of the topics
					if (errordata.ActiveFeedbackCount == errordata.FeedbackCount && errordata.ActiveFeedbackCount != 0)
						topic.Checked = CheckState.Checked;
					else if (errordata.ActiveFeedbackCount > 0)
						topic.Checked = CheckState.Indeterminate;
					else if (errordata.ActiveFeedbackCount == 0)
						topic.Checked = CheckState.Unchecked;

					GrammarFeedback feedbackDescr = errordata.Feedbacks[0] as GrammarFeedback;
					topic.Title = string.Format("{0}: {1}", feedbackDescr.RuleClassLabel, errordata.ActiveFeedbackCount);
				}
			}
			
			// Refresh the control
			errorinfoGrammarAndUsage.Refresh();
			UpdateInfoBoxStatus(infoboxGrammarAndUsage, errorinfoGrammarAndUsage);	
		}

		private void UpdateErrorInfoStyleChoice()
		{
			// Update the text boxes
			for (int j = 0; j < errorinfoStyleChoice.Topics.Count; ++j)
			{
				ErrorInfo.Topic topic = errorinfoStyleChoice.Topics[j] as ErrorInfo.Topic;
				for (int k = 0; k < topic.Items.Count; ++k)
				{
					ItemContainer.Item item = topic.Items[k] as ItemContainer.Item;
					Feedback feedback = item.Tag as GrammarFeedback;

					if (feedback.IsInvalid())
					{
						item.Checked = false;

						if (feedback.Ignored)
						{
							item.BackColor = m_clrItemIgnored;
						}
						if (feedback.Updated)
						{
							item.BackColor = m_clrItemUpdated;
						}
					}
					else
					{
						item.BackColor = Color.White;
					}
				}

				// Get the information about the error topic
				ErrorData errordata = topic.Tag as ErrorData;
				if (errordata != null)
				{
					// Set the check state of the topics
					if (errordata.ActiveFeedbackCount == errordata.FeedbackCount && errordata.ActiveFeedbackCount != 0)
						topic.Checked = CheckState.Checked;
					else if (errordata.ActiveFeedbackCount > 0)
						topic.Checked = CheckState.Indeterminate;
					else if (errordata.ActiveFeedbackCount == 0)
						topic.Checked = CheckState.Unchecked;

					GrammarFeedback feedbackDescr = errordata.Feedbacks[0] as GrammarFeedback;
					topic.Title = string.Format("{0}: {1}", feedbackDescr.RuleClassLabel, errordata.ActiveFeedbackCount);
				}
			}
			
			// Refresh the control
			errorinfoStyleChoice.Refresh();
			UpdateInfoBoxStatus(infoboxStyleChoice, errorinfoStyleChoice);	
		}

		private void UpdateErrorInfoWordChoice()
		{
			// Update the text boxes
			for (int j = 0; j < errorinfoWordChoice.Topics.Count; ++j)
			{
				ErrorInfo.Topic topic = errorinfoWordChoice.Topics[j] as ErrorInfo.Topic;
				for (int k = 0; k < topic.Items.Count; ++k)
				{
					ItemContainer.Item item = topic.Items[k] as ItemContainer.Item;
					Feedback feedback = item.Tag as Feedback;
					if (feedback.IsInvalid())
					{
						item.Checked = false;
					}
					else
					{
						item.BackColor = Color.White;
					}
					// Here the ignored and updated colours apply even to entries that are still
					// valid, while the other categories colour only invalid entries.
					if (feedback.Ignored)
					{
						item.BackColor = m_clrItemIgnored;
					}
					if (feedback.Updated)
					{
						item.BackColor = m_clrItemUpdated;
					}
				}

				// Get the information about the error topic
				ErrorData errordata = topic.Tag as ErrorData;
				if (errordata != null)
				{
					// Set the check state of the topics
					if (errordata.ActiveFeedbackCount == errordata.FeedbackCount && errordata.ActiveFeedbackCount != 0)
						topic.Checked = CheckState.Checked;
					else if (errordata.ActiveFeedbackCount > 0)
						topic.Checked = CheckState.Indeterminate;
					else if (errordata.ActiveFeedbackCount == 0)
						topic.Checked = CheckState.Unchecked;

					Feedback feedbackDescr = errordata.Feedbacks[0] as Feedback;
					topic.Title = string.Format("{0}: {1}", feedbackDescr.RuleClassLabel, errordata.ActiveFeedbackCount);
				}
			}
			
			// Refresh the control
			errorinfoWordChoice.Refresh();
			UpdateInfoBoxStatus(infoboxWordChoice, errorinfoWordChoice);	
		}

		private void UpdateInfoBoxStatus(InfoBox infobox, ErrorInfo errorinfo)
		{
			// Find the set of errors
			ErrorSet set = errorinfo.Tag as ErrorSet;
			if (set != null)
			{
				ResourceManager txtMessageText = new ResourceManager(typeof(ConsoleWindow));

				infobox.Title = String.Format("{0}: {1}",
					ResMisc.GetString(set.RuleSet.Name),
					set.ActiveFeedbackCount);

				// The same three-state rule as the topics, applied to the whole rule set.
				if (set.ActiveFeedbackCount == set.FeedbackCount && set.FeedbackCount != 0)
					infobox.CheckState = CheckState.Checked;
				else if (set.ActiveFeedbackCount > 0)
					infobox.CheckState = CheckState.Indeterminate;
				else if (set.ActiveFeedbackCount == 0)
					infobox.CheckState = CheckState.Unchecked;
			}
		}
		
		private void MoveOnToError(TXTextControl.TextField txtfld)
		{
			if (txtfld != null)
			{
				// Selecting the field already selected does nothing, and the field is not scrolled
				// to again.
				if (txtfld != m_txtfldCurrent)
				{
					m_txtfldCurrent = txtfld;
					m_txtfldCurrent.ScrollTo();
					if (m_txtfldCurrent.ID >= 1 && m_txtfldCurrent.ID <= m_lstRanges.Count)
					{
						ErrorRange error = m_lstRanges[m_txtfldCurrent.ID - 1] as ErrorRange;
						if (error != null)
							m_FeedbacksInThisField = error.Feedbacks.ToArray(typeof(Feedback)) as Feedback[];
						else
							m_FeedbacksInThisField = null;
					}
					else
						m_FeedbacksInThisField = null;
				}
			}
			else
			{
				m_txtfldCurrent = null;
				m_FeedbacksInThisField = null;
			}
		}

        private void ScrollTo(TXTextControl.TextField txtfld)
        {
        }

		private TXTextControl.TextField ReplaceTextField(Feedback feedbackReplace, TXTextControl.TextField txtfldCurrent,
			string strSuggestion)
		{
			feedbackReplace.Updated = true;
			TXTextControl.TextField[] arrTextFields = GetTextFieldsForFeedback(feedbackReplace);
			
			ArrayList lstRelatedFeedback = new ArrayList();

			if (arrTextFields != null && m_lstRanges != null && arrTextFields.Length > 0)
			{
				// Range is used to keep track of the smallest contiguous range that will be affected
				// by this replacement
				Range rngAll = new Range();
				// Text field Start is one-based while Selection.Start is zero-based, so 1 is
				// subtracted. A field at Start 5 with Length 4 covers selection positions 4 to 7.
				rngAll.Start = arrTextFields[0].Start - 1;
				// End is inclusive. This seeds the span with the first field so that the loop
				// below can only widen it.
				rngAll.End = rngAll.Start + arrTextFields[0].Length - 1;

				// Go through the list of text fields
				for (int j = 0; j < arrTextFields.Length; ++j)
				{
					TXTextControl.TextField txtfld = arrTextFields[j];

	                if (txtfld.ID >= 1 && txtfld.ID <= m_lstRanges.Count)
					{
						// Mark any affected ranges as invalid.
						ErrorRange range = m_lstRanges[txtfld.ID - 1] as ErrorRange;
						range.State = ErrorRange.RangeState.Invalid;

						// If the text field is selected, clear the selection
						if (txtfldCurrent != null && txtfldCurrent.ID == txtfld.ID)
						{
							// If the replaced field is the current one, the current field moves to
							// a neighbour: first with false, then with true. If both calls return
							// the same ID, there is no current field.
							txtfldCurrent = GetNextTextField(txtfld, false);
							if (txtfldCurrent != null && txtfldCurrent.ID == txtfld.ID)
							{
								// this is still the current text field; get the next one
								txtfldCurrent = GetNextTextField(txtfld, true);
								if (txtfldCurrent != null && txtfldCurrent.ID == txtfld.ID)
								{
									// this is still the current text field
									txtfldCurrent = null;
								}
							}
						}

						// Update the smallest contiguous range that will be affected by this replacement
						int intLeft = txtfld.Start - 1;
						// The inclusive right edge of this field. The span is widened to the
						// lowest start and highest end of all fields for this feedback, so one
						// Selection.Text assignment replaces the whole phrase.
						int intRight = intLeft + txtfld.Length - 1;
						if (intLeft < rngAll.Start)
							rngAll.Start = intLeft;
						if (intRight > rngAll.End)
							rngAll.End = intRight;

						// Replace the text box with the text it contains
						ReplaceTextFieldWithText(txtfld);

						// Keep track of any other feedback objects that may correspond to this range
						if (range != null)
						{
							for (int k = 0; k < range.Feedbacks.Count; ++k)
							{
								Feedback fbk = range.Feedbacks[k] as Feedback;
								if (fbk != feedbackReplace && !lstRelatedFeedback.Contains(fbk))
									lstRelatedFeedback.Add(fbk);
							}
						}
					}
				}

				// Replace the erroneous phrase
				txtScratch.Selection.Start = rngAll.Start;
				// End is inclusive, so 1 is added. A span of 4..7 gives a length of 4.
				txtScratch.Selection.Length = rngAll.End - rngAll.Start + 1;
				// The fields were turned back into plain text first, so this assignment replaces
				// ordinary text and not the field objects.
				txtScratch.Selection.Text = strSuggestion;

                ArrayList lstTextFields = new ArrayList();
				for (int j = 0; j < lstRelatedFeedback.Count; ++j)
				{
					Feedback feedback = lstRelatedFeedback[j] as Feedback;
					feedback.Updated = true;

					foreach (TXTextControl.TextField txtfld in txtScratch.TextFields)
					{
						if (txtfld.ID >= 1 && txtfld.ID <= m_lstRanges.Count)
						{
							int intCheck = 0;
							bool blnFound = false;
							ErrorRange range = m_lstRanges[txtfld.ID - 1] as ErrorRange;
							Feedback feedbackUnchanged = null;
							for (int k = 0; k < range.Feedbacks.Count; ++k)
							{
								Feedback feedbackUnknown = range.Feedbacks[k] as Feedback;
								if (feedback == feedbackUnknown)
									blnFound = true;

								// Counts the feedback entries in this range that are still active.
								// With none left, the whole field is unwrapped below. With exactly
								// one left, the range is recoloured with the rule of that
								// remaining feedback.
								if (!feedbackUnknown.IsInvalid())
								{
									feedbackUnchanged = feedbackUnknown;
									++intCheck;
								}
							}

							if (blnFound)
							{
								// Mark the range
								range.State = ErrorRange.RangeState.Invalid;

								// Handle the text field itself
								if (intCheck == 0)
								{
									// These fields are collected and unwrapped only after the scan
									// of txtScratch.TextFields has finished, so that collection is
									// not changed while it is being enumerated.
									lstTextFields.Add(txtfld);
								}
								else if (intCheck == 1)
								{
									// Recolor the error range
									Rule rule = Rules[feedbackUnchanged.RuleClassID] as Rule;
									if (rule != null)
									{
										txtScratch.Selection.Start = txtfld.Start - 1;
										txtScratch.Selection.Length = txtfld.Length;
										// The marking must follow the current ErrorMarking option
										// so that the recoloured range looks like the other marked
										// errors.
										switch (ApplicationOptions.ErrorMarking)
										{
											case CorrectEnglishOptions.ErrorMarkingTypes.None:
												break;
											case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
												txtScratch.Selection.TextBackColor = rule.ColorCode;
												break;
											case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
												SetRedUnderline();
												break;
										}
									}
								}
							}
						}
					}
				}

				// Replace the text fields
				for (int k = 0; k < lstTextFields.Count; ++k)
				{
					TXTextControl.TextField txtfld = lstTextFields[k] as TXTextControl.TextField;
					if (txtfldCurrent != null && txtfld.ID == txtfldCurrent.ID)
					{
						txtfldCurrent = GetNextTextField(txtfld, false);
						if (txtfldCurrent != null && txtfldCurrent.ID == txtfld.ID)
						{
							// this is still the current text field; get the next one
							txtfldCurrent = GetNextTextField(txtfld, true);
							if (txtfldCurrent != null && txtfldCurrent.ID == txtfld.ID)
							{
								// this is still the current text field
								txtfldCurrent = null;
							}
						}
					}

					// Replace the text box with the text it contains
					ReplaceTextFieldWithText(txtfld);
				}
			}

			return txtfldCurrent;
		}

		private TXTextControl.TextField[] GetTextFieldsForFeedback(Feedback feedbackTextField)
		{
			// Find the ranges containing the feedback
			int intRangeIndex = -1;

			ArrayList lstItems = new ArrayList();
			for (int h = 0; h < m_lstRanges.Count; ++h)
			{
				ErrorRange range = m_lstRanges[h] as ErrorRange;
				if (range.Feedbacks != null)
				{
					for (int j = 0; j < range.Feedbacks.Count; ++j)
					{
						Feedback feedback = range.Feedbacks[j] as Feedback;
						if (feedback == feedbackTextField)
						{
							intRangeIndex = h;

							bool blnFound = false;
							
							// Search through the text fields
							TXTextControl.TextField txtfld = txtScratch.TextFields.GetItem(intRangeIndex + 1);
							if (txtfld != null)
							{
								lstItems.Add(txtfld);
								blnFound = true;
							}

							if (!blnFound)
							{
								// Search through the hyperlinks
								TXTextControl.HypertextLink hpt = txtScratch.HypertextLinks.GetItem(intRangeIndex + 1);
								if (hpt != null)
								{
									lstItems.Add(hpt);
									blnFound = true;
								}
							}

							if (!blnFound)
							{
								// Search through the document links
								TXTextControl.DocumentLink doclnk = txtScratch.DocumentLinks.GetItem(intRangeIndex + 1);
								if (doclnk != null)
								{
									lstItems.Add(doclnk);
									blnFound = true;
								}
							}

							if (!blnFound)
							{
								// Search through the document targets
								TXTextControl.DocumentTarget doctgt = txtScratch.DocumentTargets.GetItem(intRangeIndex + 1);
								if (doctgt != null)
								{
									lstItems.Add(doctgt);
									blnFound = true;
								}
							}
						}
					}
				}
			}

			return lstItems.ToArray(typeof(TXTextControl.TextField))
				as TXTextControl.TextField[];
		}

		private ErrorRange[] GetErrorRangesForFeedback(Feedback feedbackErrorRange)
		{
			ArrayList lstRanges = new ArrayList();
			for (int h = 0; h < m_lstRanges.Count; ++h)
			{
				ErrorRange range = m_lstRanges[h] as ErrorRange;
				for (int i = 0; i < range.Feedbacks.Count; ++i)
				{
					Feedback feedback = range.Feedbacks[i] as Feedback;
					// Each range is added at most once, even if it lists the same feedback more
					// than once.
					if (feedback == feedbackErrorRange)
					{
						lstRanges.Add(range);
						break;
					}
				}
			}

			return lstRanges.ToArray(typeof(ErrorRange))
				as ErrorRange[];
		}
		#endregion // Private member methods

		#region Other private methods

		private void ClearAllErrorMarkings()
		{
			// The caret and selection are saved because the loop below moves the selection onto
			// every range. They are restored afterwards.
			InputPosition inpPos = txtScratch.InputPosition;
			int intSelectionStart = txtScratch.Selection.Start;
			int intSelectionLen = txtScratch.Selection.Length;

			// Both flags stay off while colours are reset, so those edits do not count as user
			// changes or deletions. They are switched back on at the end.
			m_blnProcessTextProperties = false;

			m_blnTrackTextChanges = false;

			for (int j = 0; j < m_lstRanges.Count; ++j)
			{
				ErrorRange item = m_lstRanges[j] as ErrorRange;

				txtScratch.Selection.Start = item.Start;
				txtScratch.Selection.Length = item.Length;
				txtScratch.Selection.TextBackColor = SystemColors.Window;
				RemoveRedUnderline();
			}

			txtScratch.InputPosition = inpPos;
			txtScratch.Selection.Start = intSelectionStart;
			txtScratch.Selection.Length = intSelectionLen;

			m_blnProcessTextProperties = true;

			m_blnTrackTextChanges = true;
		}

		private void ShowGrammarErrors(bool blnShow)
		{
			ShowGrammarErrors(blnShow, null);
		}
				
		#endregion // Other private methods
	}
}
