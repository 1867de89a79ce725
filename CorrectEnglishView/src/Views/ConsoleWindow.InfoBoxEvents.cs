/*
 * Handles events from the console window's collapsible info boxes and their error-info lists. It
 * keeps three info boxes stacked with at most one of them expanded, switches a whole rule set or a
 * single rule topic between ignored and active, and scrolls the editor to the text of a feedback
 * item that is double-clicked. The check handlers set m_blnProcessTextProperties to false while
 * they change text fields, then call either IgnoreError followed by MoveOnToError, or
 * ActivateError, and set the flag back to true at the end. The topic handlers also save and
 * restore the caret and selection, and rebuild each topic's check state and title from its
 * ErrorData counts. The double-click handlers map a text field's ID back into m_lstRanges to find
 * the field that holds the clicked feedback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// When BLD is open after the change, the other two boxes collapse. All boxes are then
		/// restacked in a fixed order: MCN stays where it is, BLD goes below it and WordChoice
		/// below BLD, each GAP_BETWEEN_INFO_BOXES apart. Example: MCN at Y=10 with height 100 and a
		/// gap of 5 puts BLD at Y=115; if BLD is 20 high, WordChoice goes to Y=140.
		/// </summary>
		private void infoboxBLD_CollapseOrExpanded(object sender, System.EventArgs e)
		{
			if (!infoboxBLD.IsCollapsed)
			{
				infoboxMCN.Collapse();
				infoboxWordChoice.Collapse();
			}
			// Positions are recomputed after the collapses because collapsing changes heights, and
			// BLD must be placed before WordChoice, which is measured from BLD.
			infoboxBLD.Location = new System.Drawing.Point(
				infoboxMCN.Location.X, infoboxMCN.Location.Y + infoboxMCN.Height + GAP_BETWEEN_INFO_BOXES);
			infoboxWordChoice.Location = new System.Drawing.Point(
				infoboxBLD.Location.X, infoboxBLD.Location.Y + infoboxBLD.Height + GAP_BETWEEN_INFO_BOXES);
		}

		/// <summary>
		/// Mirror of the BLD handler. Opening WordChoice collapses MCN and BLD, and the restacking
		/// is identical, so both handlers produce the same vertical order.
		/// </summary>
		private void infoboxWordChoice_CollapseOrExpanded(object sender, System.EventArgs e)
		{
			if (!infoboxWordChoice.IsCollapsed)
			{
				infoboxMCN.Collapse();
				infoboxBLD.Collapse();
			}
			infoboxBLD.Location = new System.Drawing.Point(
				infoboxMCN.Location.X, infoboxMCN.Location.Y + infoboxMCN.Height + GAP_BETWEEN_INFO_BOXES);
			infoboxWordChoice.Location = new System.Drawing.Point(
				infoboxBLD.Location.X, infoboxBLD.Location.Y + infoboxBLD.Height + GAP_BETWEEN_INFO_BOXES);
		}

		/// <summary>
		/// Switches the whole Basic Check rule set, GrammarRuleSets[0]. A checked or indeterminate
		/// box ignores every rule in the set; an unchecked box reactivates every rule. Without
		/// check feedback, only the flag is cleared and set again.
		/// </summary>
		private void infoboxBasicCheck_CheckChanged(object sender, System.EventArgs e)
		{
			// Stays false while the rules change text fields below, and is set back to true at the
			// end on every path.
			this.m_blnProcessTextProperties = false;

			if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
			{
				RuleSet ruleSet = this.GrammarRuleSets[0];

				// Indeterminate is handled like Checked, so a partly ignored set becomes fully
				// ignored.
				if (infoboxBasicCheck.CheckState == CheckState.Checked
					|| infoboxBasicCheck.CheckState == CheckState.Indeterminate)
				{
					for (int i = 0; i < ruleSet.Rules.Length; ++i)
					{
						Rule rule = ruleSet.Rules[i];

						// With MoveOnToNextError, the current field goes into IgnoreError and the
						// field it returns goes to MoveOnToError; otherwise both calls receive
						// null.
						if (ApplicationOptions.MoveOnToNextError)
						{
							TXTextControl.TextField txtfld 
								= this.IgnoreError(rule, this.m_txtfldCurrent, false);
							this.MoveOnToError(txtfld);
						}
						else
						{
							this.IgnoreError(rule, null, false);
							this.MoveOnToError(null);
							// Workaround for TXTextControl problems when 
							// I modify the current field's start position.
							Point ptScroll = this.txtScratch.ScrollLocation;

							this.txtScratch.ScrollLocation = ptScroll;
						} 
					}
				}
				else
				{
					// Unchecking reactivates each rule in the set, one by one, in array order.
					for (int i = 0; i < ruleSet.Rules.Length; ++i)
					{
						Rule rule = ruleSet.Rules[i];
				
						this.ActivateError(rule);
					}
				}
				// Runs once, after every rule in the set has been processed.
				this.UpdateErrorInfoBasicCheck();
			}
			this.m_blnProcessTextProperties = true;
		}

		/// <summary>
		/// Same flow as the Basic Check handler, but for GrammarRuleSets[1], followed by the
		/// Grammar and Usage refresh.
		/// </summary>
		private void infoboxGrammarAndUsage_CheckChanged(object sender, System.EventArgs e)
		{
			this.m_blnProcessTextProperties = false;

			if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
			{
				RuleSet ruleSet = this.GrammarRuleSets[1];

				if (infoboxGrammarAndUsage.CheckState == CheckState.Checked
					|| infoboxGrammarAndUsage.CheckState == CheckState.Indeterminate)
				{
					for (int i = 0; i < ruleSet.Rules.Length; ++i)
					{
						Rule rule = ruleSet.Rules[i];

						if(ApplicationOptions.MoveOnToNextError)
						{
							TXTextControl.TextField txtfld 
								= this.IgnoreError(rule, this.m_txtfldCurrent, false);
							this.MoveOnToError(txtfld);
						}
						else
						{
							this.IgnoreError(rule, null, false);
							this.MoveOnToError(null);
							// Workaround for TXTextControl problems when 
							// I modify the current field's start position.
							Point ptScroll = this.txtScratch.ScrollLocation;

							this.txtScratch.ScrollLocation = ptScroll;
						}
					}
				}
				else
				{
					for (int i = 0; i < ruleSet.Rules.Length; ++i)
					{
						Rule rule = ruleSet.Rules[i];

						this.ActivateError(rule);
					}
				}
				this.UpdateErrorInfoGrammarAndUsage();
			}
			this.m_blnProcessTextProperties = true;
		}

		/// <summary>
		/// Same flow again, for GrammarRuleSets[2], followed by the Style Choice refresh.
		/// </summary>
		private void infoboxStyleChoice_CheckChanged(object sender, System.EventArgs e)
		{
			this.m_blnProcessTextProperties = false;

			if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
			{
				RuleSet ruleSet = this.GrammarRuleSets[2];

				if (this.infoboxStyleChoice.CheckState == CheckState.Checked
					|| this.infoboxStyleChoice.CheckState == CheckState.Indeterminate)
				{
					for (int i = 0; i < ruleSet.Rules.Length; ++i)
					{
						Rule rule = ruleSet.Rules[i];

						if (ApplicationOptions.MoveOnToNextError)
						{
							TXTextControl.TextField txtfld 
								= this.IgnoreError(rule, this.m_txtfldCurrent, false);
							this.MoveOnToError(txtfld);
						}
						else
						{
							this.IgnoreError(rule, null, false);
							this.MoveOnToError(null);
							// Workaround for TXTextControl problems when 
							// I modify the current field's start position.
							Point ptScroll = this.txtScratch.ScrollLocation;

							this.txtScratch.ScrollLocation = ptScroll;
						}
					}
				}
				else
				{
					for (int i = 0; i < ruleSet.Rules.Length; ++i)
					{
						Rule rule = ruleSet.Rules[i];

						this.ActivateError(rule);
					}
				}
				this.UpdateErrorInfoStyleChoice();
			}
			this.m_blnProcessTextProperties = true;
		}

		/// <summary>
		/// Ignores or reactivates the rule of one topic in the Basic Check list. The caret and
		/// selection are captured first, because IgnoreError, ActivateError and MoveOnToError can
		/// move them; they are restored at the end.
		/// </summary>
		private void errorinfoBasicCheck_TopicCheckChanged(
			object Sender, ErrorInfo.TopicEventArgs te)
		{
			if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
			{
				TXTextControl.InputPosition ip = this.txtScratch.InputPosition;
				int iStart = this.txtScratch.Selection.Start;
				int iLength = this.txtScratch.Selection.Length;
				ErrorData ed = te.Topic.Tag as ErrorData;
				Services.GrammarFeedback fb;

				// Only topics carry ErrorData in Tag. For a group header, the handler returns
				// before the flag is touched or anything is restored.
				if (ed == null)//it's a group item and not topic
				{
					return;
				}

				this.m_blnProcessTextProperties = false;
			
				// Checked or indeterminate ignores the topic's rule and paints its items with
				// m_clrItemIgnored. Unchecked reactivates the rule and paints the items white.
				// Items whose feedback is Updated, or whose Tag is not a GrammarFeedback, keep
				// their colour.
				if (te.Topic.Checked == CheckState.Checked
					|| te.Topic.Checked == CheckState.Indeterminate)
				{
					//Ignore it and move on
					if(ApplicationOptions.MoveOnToNextError)
					{
						TXTextControl.TextField txtfld 
							= this.IgnoreError(ed.Rule, this.m_txtfldCurrent, false);
						this.MoveOnToError(txtfld);
					}
					else
					{
						this.IgnoreError(ed.Rule, null, false);
						this.MoveOnToError(null);
						// Workaround for TXTextControl problems when 
						// I modify the current field's start position.
						Point ptScroll = this.txtScratch.ScrollLocation;

						this.txtScratch.ScrollLocation = ptScroll;
					}

					// Each item's Tag is tested separately, so a topic can mix updated and pending
					// feedbacks.
					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.GrammarFeedback;
						if (fb != null && !fb.Updated)
						{
							item.BackColor = m_clrItemIgnored;
						}
					}
				}
				else
				{
					this.ActivateError(ed.Rule);
					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.GrammarFeedback;
						if (fb != null && !fb.Updated)
						{
							item.BackColor = Color.White;
						}
					}
				}
				//Refresh the parent
				if (ed.ActiveFeedbackCount == ed.FeedbackCount
					&& ed.ActiveFeedbackCount != 0)
				{
					// The topic state is derived from the counts. Examples: 3 active of 3 gives
					// Checked, 1 of 3 gives Indeterminate, 0 of 3 gives Unchecked. With 0 active
					// of 0, the first test fails on the non-zero check, and the result is
					// Unchecked.
					te.Topic.Checked = CheckState.Checked;
				}
				else if (ed.ActiveFeedbackCount > 0)
				{
					te.Topic.Checked = CheckState.Indeterminate;
				}
				else if (ed.ActiveFeedbackCount == 0)
				{
					te.Topic.Checked = CheckState.Unchecked;
				}
				//Update the group header
				fb = ed.Feedbacks[0] as Services.GrammarFeedback;
				te.Topic.Title = String.Format(
					"{0}: {1}", fb.RuleClassLabel, ed.ActiveFeedbackCount);
				this.errorinfoBasicCheck.Refresh();
				// Brings the Basic Check info box in line with the refreshed list.
				this.UpdateInfoBoxStatus(
					this.infoboxBasicCheck, this.errorinfoBasicCheck);
				// The flag is back on before the saved caret and selection are reapplied, and
				// Start is set before Length.
				this.m_blnProcessTextProperties = true; 
				this.txtScratch.InputPosition = ip;
				this.txtScratch.Selection.Start = iStart;
				this.txtScratch.Selection.Length = iLength;
			}
		}//errorinfoBasicCheck_TopicCheckChanged

		/// <summary>
		/// Finds the text field whose ErrorRange holds the double-clicked feedback object, scrolls
		/// it to the middle of the editor, shows findarrow under it and starts the popup timer.
		/// Items whose Tag is not a GrammarFeedback are ignored.
		/// </summary>
		private void errorinfoBasicCheck_ItemDoubleClicked
			(object sender, ItemContainer.ItemEventArgs e)
		{
			ItemContainer.Item item = e.Item;
			Services.GrammarFeedback fb
				= item.Tag as Services.GrammarFeedback;

			if (fb == null)
			{
				return;
			}

			// Field IDs are 1-based positions in m_lstRanges. Fields whose ID falls outside
			// 1..Count are skipped.
			foreach (TXTextControl.TextField txtfld in 
						 this.txtScratch.TextFields)
			{
				//The ID here has nothing to do with floater IDs
				if (txtfld.ID >= 1 && txtfld.ID <= this.m_lstRanges.Count)
				{
					ErrorRange er = this.m_lstRanges[txtfld.ID - 1] as ErrorRange;
					
					for (int j = 0; j < er.Feedbacks.Count; j++)
					{
						Services.GrammarFeedback fbTmp
							= er.Feedbacks[j] as Services.GrammarFeedback;

						// The feedback is matched by reference, and the first field found ends the
						// search through the return.
						if (fbTmp == fb)
						{
							TXTextControl.TextChar ch
								= this.txtScratch.TextChars[txtfld.Start];
							Graphics g = this.CreateGraphics();
							// The editor width in pixels divided by DpiX gives inches, which are
							// converted to twips. Subtracting the character width and halving
							// gives the left margin that centres the character. Example: 960 px at
							// 96 dpi is 10 in, or 14400 twips; with a 200-twip character the
							// offset is 7100, so the scroll X is the character's X minus 7100.
							float  xOffset 
								= Utility.InchesToTwips(this.txtScratch.Width / g.DpiX);

							xOffset = (xOffset - ch.Bounds.Width) / 2;
							// Half the editor height in twips, so the character's top lands at the
							// vertical middle.
							float  yOffset = Utility.InchesToTwips
								(this.txtScratch.Height / g.DpiY);
							yOffset = yOffset / 2;
							this.txtScratch.ScrollLocation
								= new Point(ch.Bounds.X - (int)xOffset, ch.Bounds.Y - (int)yOffset);
							// Measured against the new ScrollLocation, the character's offset is
							// converted from twips back to pixels. X is moved 8 pixels left and Y
							// is set at the character's bottom edge. Example: 1440 twips from the
							// left edge at 96 dpi gives 96 px, so X is 88.
							this.findarrow.Location = new Point(
								(int) (Utility.TwipsToInches(ch.Bounds.X - this.txtScratch.ScrollLocation.X) * g.DpiX - 8.0f),
								(int) (Utility.TwipsToInches(ch.Bounds.Y + ch.Bounds.Height - this.txtScratch.ScrollLocation.Y) * g.DpiY));
							this.findarrow.Visible = true;
							// Started only after findarrow has been placed and made visible.
							this.m_timerPopupArrow.Start();
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same search and scroll as the Basic Check double-click, but it matches Services.Feedback
		/// objects from the Word Choice list.
		/// </summary>
		private void errorinfoWordChoice_ItemDoubleClicked
			(object Sender, ItemContainer.ItemEventArgs ie)
		{
			ItemContainer.Item item = ie.Item;
			Services.Feedback fb = item.Tag as Services.Feedback;

			if (fb == null)
			{
				return;
			}

			foreach (TXTextControl.TextField txtfld in
						 this.txtScratch.TextFields)
			{
				//The ID here has nothing to do with floater IDs
				if (txtfld.ID >= 1 && txtfld.ID <= this.m_lstRanges.Count)
				{
					ErrorRange er = this.m_lstRanges[txtfld.ID - 1] as ErrorRange;

					for (int j = 0; j < er.Feedbacks.Count; j++)
					{
						Services.Feedback fbTmp
							= er.Feedbacks[j] as Services.Feedback;

						if (fbTmp == fb) 
						{
							TXTextControl.TextChar ch
								= this.txtScratch.TextChars[txtfld.Start];
							Graphics g = this.CreateGraphics();
							float  xOffset 
								= Utility.InchesToTwips(this.txtScratch.Width / g.DpiX);

							xOffset = (xOffset - ch.Bounds.Width) / 2;
							float  yOffset = Utility.InchesToTwips
								(this.txtScratch.Height / g.DpiY);
							yOffset = yOffset / 2;
							this.txtScratch.ScrollLocation
								= new Point(ch.Bounds.X - (int)xOffset, ch.Bounds.Y - (int)yOffset);
							this.findarrow.Location = new Point(
								(int) (Utility.TwipsToInches(ch.Bounds.X - this.txtScratch.ScrollLocation.X) * g.DpiX - 8.0f),
								(int) (Utility.TwipsToInches(ch.Bounds.Y + ch.Bounds.Height - this.txtScratch.ScrollLocation.Y) * g.DpiY));
							this.findarrow.Visible = true;
							this.m_timerPopupArrow.Start();
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Word Choice version of the topic handler. It runs only when m_lstWordChoiceFeedbacks
		/// exists, not when check feedback exists, and its items are tagged with Services.Feedback.
		/// </summary>
		private void errorinfoWordChoice_TopicCheckChanged(object Sender, ErrorInfo.TopicEventArgs te)
		{
		
			if (this.m_lstWordChoiceFeedbacks != null)
			{
				TXTextControl.InputPosition ip = this.txtScratch.InputPosition;
				int iStart = this.txtScratch.Selection.Start;
				int iLength = this.txtScratch.Selection.Length;
				ErrorData ed = te.Topic.Tag as ErrorData;
				Services.Feedback fb;

				if (ed == null)//it's a group item and not topic
				{
					return;
				}

				this.m_blnProcessTextProperties = false;

				// Same ignore or reactivate branch as Basic Check, with the same colouring that
				// skips Updated feedbacks.
				if (te.Topic.Checked == CheckState.Checked
					|| te.Topic.Checked == CheckState.Indeterminate)
				{
					//Ignore it and move on
					if (ApplicationOptions.MoveOnToNextError)
					{
						TXTextControl.TextField txtfld 
							= this.IgnoreError(ed.Rule, this.m_txtfldCurrent, false);
						this.MoveOnToError(txtfld);
					}
					else
					{
						this.IgnoreError(ed.Rule, null, false);
						this.MoveOnToError(null);
						// Workaround for TXTextControl problems when 
						// I modify the current field's start position.
						Point ptScroll = this.txtScratch.ScrollLocation;

						this.txtScratch.ScrollLocation = ptScroll;
					}


					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.Feedback;

						if (fb != null && !fb.Updated)
						{
							item.BackColor = m_clrItemIgnored;
						}
					}

					
				}
				else
				{
					this.ActivateError(ed.Rule);

					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.Feedback;

						if (fb != null && !fb.Updated)
						{
							item.BackColor = Color.White;
						}
					}
				}

				//Refresh the parent
				if (ed.ActiveFeedbackCount == ed.FeedbackCount
					&& ed.ActiveFeedbackCount != 0)
				{
					te.Topic.Checked = CheckState.Checked;
				}
				else if (ed.ActiveFeedbackCount > 0)
				{
					te.Topic.Checked = CheckState.Indeterminate;
				}
				else if (ed.ActiveFeedbackCount == 0)
				{
					te.Topic.Checked = CheckState.Unchecked;
				}

				//Update the group header
				fb = ed.Feedbacks[0] as Services.Feedback;
				te.Topic.Title = String.Format(
					"{0}: {1}", fb.RuleClassLabel, ed.ActiveFeedbackCount);

				this.errorinfoWordChoice.Refresh();
				// Brings the Word Choice info box in line with its list after the title change.
				this.UpdateInfoBoxStatus(
					this.infoboxWordChoice, this.errorinfoWordChoice);
				this.m_blnProcessTextProperties = true; 
				this.txtScratch.InputPosition = ip;
				this.txtScratch.Selection.Start = iStart;
				this.txtScratch.Selection.Length = iLength;
			}
		}//errorinfoWordChoice_TopicCheckChanged

		/// <summary>
		/// Grammar and Usage version of the topic handler, tied to errorinfoGrammarAndUsage and
		/// infoboxGrammarAndUsage.
		/// </summary>
		private void errorinfoGrammarAndUsage_TopicCheckChanged(
			object Sender, ErrorInfo.TopicEventArgs te)
		{
			if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
			{
				TXTextControl.InputPosition ip = this.txtScratch.InputPosition;
				int iStart = this.txtScratch.Selection.Start;
				int iLength = this.txtScratch.Selection.Length;
				ErrorData ed = te.Topic.Tag as ErrorData;
				Services.GrammarFeedback fb;

				if (ed == null)//it's a group item and not topic
				{
					return;
				}

				this.m_blnProcessTextProperties = false;

				if (te.Topic.Checked == CheckState.Checked
					|| te.Topic.Checked == CheckState.Indeterminate)
				{
					//Ignore it and move on
					if(ApplicationOptions.MoveOnToNextError)
					{
						TXTextControl.TextField txtfld 
							= this.IgnoreError(ed.Rule, this.m_txtfldCurrent, false);
						this.MoveOnToError(txtfld);
					}
					else
					{
						this.IgnoreError(ed.Rule, null, false);
						this.MoveOnToError(null);
						// Workaround for TXTextControl problems when 
						// I modify the current field's start position.
						Point ptScroll = this.txtScratch.ScrollLocation;

						this.txtScratch.ScrollLocation = ptScroll;
					}

					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.GrammarFeedback;
						if (fb != null && !fb.Updated)
						{
							item.BackColor = m_clrItemIgnored;
						}
					}
				}
				else
				{
					this.ActivateError(ed.Rule);
					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.GrammarFeedback;
						if (fb != null && !fb.Updated)
						{
							item.BackColor = Color.White;
						}
					}
				}

				//Refresh the parent
				if (ed.ActiveFeedbackCount == ed.FeedbackCount
					&& ed.ActiveFeedbackCount != 0)
				{
					te.Topic.Checked = CheckState.Checked;
				}
				else if (ed.ActiveFeedbackCount > 0)
				{
					te.Topic.Checked = CheckState.Indeterminate;
				}
				else if (ed.ActiveFeedbackCount == 0)
				{
					te.Topic.Checked = CheckState.Unchecked;
				}

				//Update the group header
				fb = ed.Feedbacks[0] as Services.GrammarFeedback;
				te.Topic.Title = String.Format(
					"{0}: {1}", fb.RuleClassLabel, ed.ActiveFeedbackCount);

				this.errorinfoGrammarAndUsage.Refresh();
				this.UpdateInfoBoxStatus(
					this.infoboxGrammarAndUsage, this.errorinfoGrammarAndUsage);
				this.m_blnProcessTextProperties = true; 
				this.txtScratch.InputPosition = ip;
				this.txtScratch.Selection.Start = iStart;
				this.txtScratch.Selection.Length = iLength;
			}
		}//errorinfoGrammarAndUsage_TopicCheckChanged

		/// <summary>
		/// Grammar and Usage double-click. Same search and centring, but the arrow's X is placed at
		/// the character's left edge with no 8-pixel shift.
		/// </summary>
		private void errorinfoGrammarAndUsage_ItemDoubleClicked
			(object sender, ItemContainer.ItemEventArgs e)
		{
			ItemContainer.Item item = e.Item;
			Services.GrammarFeedback fb
				= item.Tag as Services.GrammarFeedback;

			if (fb == null)
			{
				return;
			}

			foreach (TXTextControl.TextField txtfld in 
						 this.txtScratch.TextFields)
			{
				//The ID here has nothing to do with floater IDs
				if (txtfld.ID >= 1 && txtfld.ID <= this.m_lstRanges.Count)
				{
					ErrorRange er = this.m_lstRanges[txtfld.ID - 1] as ErrorRange;
					
					for (int j = 0; j < er.Feedbacks.Count; j++)
					{
						Services.GrammarFeedback fbTmp
							= er.Feedbacks[j] as Services.GrammarFeedback;

						if (fbTmp == fb)
						{
							TXTextControl.TextChar ch
								= this.txtScratch.TextChars[txtfld.Start];
							Graphics g = this.CreateGraphics();
							float  xOffset 
								= Utility.InchesToTwips(this.txtScratch.Width / g.DpiX);

							xOffset = (xOffset - ch.Bounds.Width) / 2;
							float  yOffset = Utility.InchesToTwips
								(this.txtScratch.Height / g.DpiY);
							yOffset = yOffset / 2;
							this.txtScratch.ScrollLocation
								= new Point(ch.Bounds.X - (int)xOffset, ch.Bounds.Y - (int)yOffset);
							this.findarrow.Location = new Point(
								(int) (Utility.TwipsToInches(ch.Bounds.X - this.txtScratch.ScrollLocation.X) * g.DpiX),
								(int) (Utility.TwipsToInches(ch.Bounds.Y + ch.Bounds.Height - this.txtScratch.ScrollLocation.Y) * g.DpiY));
							this.findarrow.Visible = true;
							this.m_timerPopupArrow.Start();
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Style Choice version of the topic handler, tied to errorinfoStyleChoice and
		/// infoboxStyleChoice.
		/// </summary>
		private void errorinfoStyleChoice_TopicCheckChanged(object Sender, ErrorInfo.TopicEventArgs te)
		{
			if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
			{
				TXTextControl.InputPosition ip = this.txtScratch.InputPosition;
				int iStart = this.txtScratch.Selection.Start;
				int iLength = this.txtScratch.Selection.Length;
				ErrorData ed = te.Topic.Tag as ErrorData;
				Services.GrammarFeedback fb;

				if (ed == null)//it's a group item and not topic
				{
					return;
				}

				this.m_blnProcessTextProperties = false;

				if (te.Topic.Checked == CheckState.Checked
					|| te.Topic.Checked == CheckState.Indeterminate)
				{
					//Ignore it and move on
					if(ApplicationOptions.MoveOnToNextError)
					{
						TXTextControl.TextField txtfld 
							= this.IgnoreError(ed.Rule, this.m_txtfldCurrent, false);
						this.MoveOnToError(txtfld);
					}
					else
					{
						this.IgnoreError(ed.Rule, null, false);
						this.MoveOnToError(null);
						// Workaround for TXTextControl problems when 
						// I modify the current field's start position.
						Point ptScroll = this.txtScratch.ScrollLocation;

						this.txtScratch.ScrollLocation = ptScroll;
					}

					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.GrammarFeedback;
						if (fb != null && !fb.Updated)
						{
							item.BackColor = m_clrItemIgnored;
						}
					}
				}
				else
				{
					this.ActivateError(ed.Rule);
					for (int i = 0; i < te.Topic.Items.Count; ++i)
					{
						ItemContainer.Item item
							= te.Topic.Items[i] as ItemContainer.Item; 

						fb
							= item.Tag as Services.GrammarFeedback;
						if (fb != null && !fb.Updated)
						{
							item.BackColor = Color.White;
						}
					}
				}

				//Refresh the parent
				if (ed.ActiveFeedbackCount == ed.FeedbackCount
					&& ed.ActiveFeedbackCount != 0)
				{
					te.Topic.Checked = CheckState.Checked;
				}
				else if (ed.ActiveFeedbackCount > 0)
				{
					te.Topic.Checked = CheckState.Indeterminate;
				}
				else if (ed.ActiveFeedbackCount == 0)
				{
					te.Topic.Checked = CheckState.Unchecked;
				}

				//Update the group header
				fb = ed.Feedbacks[0] as Services.GrammarFeedback;
				te.Topic.Title = String.Format(
					"{0}: {1}", fb.RuleClassLabel, ed.ActiveFeedbackCount);

				// The list is redrawn before the info box status is refreshed from it, matching
				// the order used by the other topic handlers.
				this.errorinfoStyleChoice.Refresh();
				this.UpdateInfoBoxStatus(
					this.infoboxStyleChoice, this.errorinfoStyleChoice);
				this.m_blnProcessTextProperties = true; 
				this.txtScratch.InputPosition = ip;
				this.txtScratch.Selection.Start = iStart;
				this.txtScratch.Selection.Length = iLength;
			}
		}//errorinfoStyleChoice_TopicCheckChanged
	}//ConsoleWindow
}
