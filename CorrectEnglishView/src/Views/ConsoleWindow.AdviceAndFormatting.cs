/*
 * Ties the editor's grammar feedback to the rest of the console window. It scrolls the editor to a
 * feedback's error and blinks a pointer arrow there, builds a tagged excerpt around a feedback's
 * highlight, fills the readability list and the first five bars of the score chart, runs the
 * periodic backup, and drives the side panels and the formatting toolbar. The list m_lstRanges is
 * shared state: editor text field IDs index into it one-based, and both the double-click handler
 * and ExtractText search its feedback lists by reference. The arrow shown on a double-click is
 * hidden again by m_timerPopupArrow_Tick, which counts blinks in m_intArrowBlinkCount. The backup
 * callback may run off the UI thread, so it runs Backup on the UI thread with Invoke and then
 * posts the outcome to AutoSaveCompleted with BeginInvoke.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Finds the editor text field whose error range holds the double-clicked feedback, scrolls
		/// the editor so that field's first character sits near the middle of the view, and places
		/// a blinking arrow just under it.
		/// </summary>
		private void errorinfoStyleChoice_ItemDoubleClicked( object sender, ItemContainer.ItemEventArgs e )
		{
			ItemContainer.Item	item = e.Item;

            // Items whose Tag is not a GrammarFeedback are ignored, so nothing scrolls for them.
            VelteVel.Services.GrammarFeedback feedback = item.Tag as VelteVel.Services.GrammarFeedback;
			if (feedback == null)
				return;

			// Find the associated error
			foreach( TXTextControl.TextField field in txtScratch.TextFields )
			{
				// Field IDs are one-based positions in m_lstRanges; for example, ID 3 maps to
				// m_lstRanges[2]. Fields with ID 0 or an ID past the list's end carry no error and
				// are skipped.
				if( field.ID >= 1 && field.ID <= m_lstRanges.Count )
				{
					ErrorRange range = m_lstRanges[field.ID - 1] as ErrorRange;
					for( int i = 0; i < range.Feedbacks.Count; ++i )
					{
                        VelteVel.Services.GrammarFeedback tmpFeedback = range.Feedbacks[i] as VelteVel.Services.GrammarFeedback;
						// This compares references, so only the same feedback object matches, not
						// an equal copy.
						if( tmpFeedback == feedback )
						{
							// The bounds of the field's first character are in twips, the unit
							// ScrollLocation also uses, so the offsets below are computed in twips
							// too.
							TXTextControl.TextChar textchar = (TXTextControl.TextChar) txtScratch.TextChars[field.Start];
							
							// This Graphics is used only to read the screen DPI for the
							// pixel-to-inch conversions.
							Graphics g = CreateGraphics();
							// The control's pixel width is turned into inches and then twips. Half
							// of what remains after the character's width is the left margin that
							// centres the character; for example, 600 px at 96 dpi is 6.25 inches
							// wide before conversion.
							float xOffset = Utility.InchesToTwips( (float) txtScratch.Width / (float) g.DpiX );
							xOffset = (xOffset - textchar.Bounds.Width) / 2;

							// Half the view height in twips is used, so the character's top lands
							// near the vertical middle.
							float yOffset = Utility.InchesToTwips( (float) txtScratch.Height / (float) g.DpiY );
							yOffset = yOffset / 2;

							// Scrolling back by the margins puts the character in the middle of
							// the view instead of at its top-left corner.
							txtScratch.ScrollLocation = new Point( textchar.Bounds.X - (int) xOffset, textchar.Bounds.Y - (int) yOffset );

							// The arrow is a form control positioned in pixels. The character's
							// position relative to the new scroll origin is converted from twips
							// to inches and multiplied by DPI, and the Y uses the character's
							// bottom edge so the arrow appears just below it.
							findarrow.Location = new Point((int)(Utility.TwipsToInches(textchar.Bounds.X - txtScratch.ScrollLocation.X) * g.DpiX), (int)(Utility.TwipsToInches(textchar.Bounds.Y + textchar.Bounds.Height - txtScratch.ScrollLocation.Y) * g.DpiY) );
							findarrow.Visible = true;
							// The timer handler toggles the arrow on each tick and hides it after
							// its blink count is reached.
							m_timerPopupArrow.Start();
							// Stops at the first matching field, so a feedback shared by several
							// fields scrolls only to the first one in TextFields order.
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Extracts the text around and holding the highlighted portion of a Feedback.
		/// </summary>
		/// <returns>Text that can be directly used. It includes the tags to location the highlighted region for the modal feedback.</returns>
		/// 
		/// <remarks>This is a 3 step process:
		/// 1) Get the containing Range using the data's "Highlight" values, which may span sentences
		/// The ranges are stored in: private System.Collections.ArrayList m_lstRanges = new System.Collections.ArrayList();
		/// 2) Change the data into a string of the containing range
		/// 3) Insert the tags into the containing range
		/// </remarks>
		private string ExtractText(VelteVel.Services.Feedback feedback, string strData)
		{
			// Without a range list there is nothing to search, and the caller receives null.
			if( m_lstRanges == null )
				return null;
			// Stays null when no valid range holds the feedback, so callers must handle a null
			// result as well as a string.
			string strResult = null;

            // ***  Get the containing Range from using the data's "Highlight" values
			Range range = null;
			for( int i = 0; i < m_lstRanges.Count; ++i )
			{
				// This is a direct cast, so any entry that is not an ErrorRange throws here
				// instead of being skipped.
				ErrorRange m_range = (ErrorRange)(m_lstRanges[i]);
				// Do NOT make a tag from invalid or incorrect errors.
				if ((m_range.State == ErrorRange.RangeState.Invalid) ||
					(m_range.State == ErrorRange.RangeState.InCorrect)
				)
					continue;
				// Feedbacks are compared by reference; the first usable range in list order that
				// holds this feedback is chosen.
				for( int j = 0; j < m_range.Feedbacks.Count; ++j )
				{
                    VelteVel.Services.Feedback tmpFeedback = m_range.Feedbacks[j] as VelteVel.Services.Feedback;
					if( tmpFeedback == feedback )
					{
						range = m_range;
						break;
					}
				}
				if( range != null )
					break;
			}

            //  Step 2:  Change the data into a string of the containing range
			if( range != null )
			{
				int	nRangeStart = range.Start;
				// The end estimate adds the highlight length to the range start, not to the
				// highlight offset; the forward scan below begins from here.
				int	nRangeEnd = nRangeStart + feedback.HighlightLength;

                // Find start and end of sentence for plain text

				int	nRangeDelimitersFound = 0;
				// A delimiter counts only when it is more than two characters away from the
				// previous delimiter seen, so runs of adjacent delimiters count once. The first
				// delimiter found never counts, because there is no previous one yet.
				int	nLastRangeDelimiterIndex = -1;
				// Walks backwards from the range start, stopping before index 0, so the first
				// character is never tested. If three counted delimiters are not found,
				// nRangeStart stays at range.Start.
				for( int i = nRangeStart; i != 0; --i )
				{
                    bool isDelimiter = false;
                    for (int x = 0; x < DELIMITERS.Length; ++x)
                    {
                        if (strData[i] == DELIMITERS[x])
                        {
                            isDelimiter = true;
                            break;
                        }
                    }

                    if(isDelimiter)
					{
						if( nLastRangeDelimiterIndex != -1 && nLastRangeDelimiterIndex - i > 2 )
							++nRangeDelimitersFound;
						nLastRangeDelimiterIndex = i;
						// Three counts need four delimiters. For example, walking back from 100
						// with delimiters at 90, 70, 50 and 30, the one at 90 only sets the
						// marker, 70, 50 and 30 count, and the excerpt starts at 31, just after
						// the fourth delimiter.
						if( nRangeDelimitersFound == 3 )
						{
							nRangeStart = i + 1;
							break;
						}
					}
				}

				// Resets the counters so the forward scan applies the same four-delimiter rule
				// independently of the backward scan.
				nRangeDelimitersFound = 0;
				nLastRangeDelimiterIndex = -1;
				// Scans forward to the end of the data; if three counted delimiters are not found,
				// nRangeEnd keeps its estimate.
				for( int i = nRangeEnd; i < strData.Length; ++i )
				{
                    bool isDelimiter = false;
                    for (int x = 0; x < DELIMITERS.Length; ++x)
                    {
                        if (strData[i] == DELIMITERS[x])
                        {
                            isDelimiter = true;
                            break;
                        }
                    }

                    if (isDelimiter)
					{
						if( nLastRangeDelimiterIndex != -1 && i - nLastRangeDelimiterIndex > 2 )
							++nRangeDelimitersFound;
						nLastRangeDelimiterIndex = i;
						if( nRangeDelimitersFound == 3 )
						{
							// The end stops one character before the fourth delimiter, so that
							// delimiter is left out of the excerpt.
							nRangeEnd = i - 1;
							break;
						}
					}
				}

				// Step 3:  Insert the tags into the containing range
				int highlightEnd = feedback.HighlightOffset + feedback.HighlightLength;
				try
				{
					// Builds prefix, tagged highlight and suffix. For example, start 31, offset
					// 40, length 5 and end 120 give strData[31..39], then strData[40..44] inside
					// the tags, then strData[45..120]. The suffix is empty when nRangeEnd is at or
					// past the last character, or when the highlight ends past nRangeEnd.
					strResult = string.Format( "{0}<!ErR>{1}<ErR!>{2}", strData.Substring(nRangeStart, feedback.HighlightOffset - nRangeStart), 
						strData.Substring(feedback.HighlightOffset, feedback.HighlightLength), 
						(nRangeEnd < strData.Length-1 && highlightEnd <= nRangeEnd ? strData.Substring( highlightEnd, nRangeEnd - highlightEnd + 1 ) : string.Empty) );
				} 
				catch (Exception e)
				{
					// Substring throws when the highlight lies before nRangeStart or beyond the
					// data, so the message records every index involved.
					string message = string.Format("Problem Extracting text: Start: {0} Feedback Offset: {1} Feedback Length: {2} Feedback Text: {3} End: {4} Text Length: {5}",
						nRangeStart, feedback.HighlightOffset, feedback.HighlightLength, feedback.Text, nRangeEnd, strData.Length );
					log.Error( message, e );
					// The error is logged and rethrown wrapped, so callers see the failure rather
					// than a null or partial excerpt.
					throw new ApplicationException( message, e );
				}
			}
			return strResult;
		}

		#region Readability Display
		/// <summary>
		/// Owner-draws the readability list: entries with the category tag become silver bold
		/// headers with the tag stripped, and the others get a selection or white background, the
		/// info icon and their text.
		/// </summary>
		private void lstboxReadability_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// An index of -1 is passed when there is no item to draw.
			if( e.Index == -1 )
				return;

			Graphics g = e.Graphics;
			System.Drawing.Brush brush = null;

			string strValue = lstboxReadability.Items[e.Index] as string;
			Font myFont = lstboxReadability.Font;

			// The tag is searched for anywhere, but the substring below removes the tag's length
			// from the front, which matches ProcessReadabilityInfo placing it first.
			if( strValue.IndexOf("<Category>") != -1 )
			{
				g.FillRectangle( Brushes.Silver, e.Bounds );
				int nTagOffset = "<Category>".Length;
				Font myBoldFont = new Font( myFont.FontFamily, myFont.Size, FontStyle.Bold );
				g.DrawString( strValue.Substring( nTagOffset, strValue.Length - nTagOffset ), myBoldFont, Brushes.Black, e.Bounds );
			}
			else
			{
				if( (e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected )
				{
					// Only selected non-header rows get the vertical gradient; this brush is
					// created per paint and disposed after the fill.
					brush = new System.Drawing.Drawing2D.LinearGradientBrush( e.Bounds, 
						System.Drawing.Color.FromArgb(181, 181, 181), System.Drawing.Color.FromArgb(127, 127, 127), System.Drawing.Drawing2D.LinearGradientMode.Vertical );
					g.FillRectangle( brush, e.Bounds ); 
					brush.Dispose();
				}
				else
					g.FillRectangle( Brushes.White, e.Bounds );

				Point point = e.Bounds.Location;
				// The icon is drawn GAP_BETWEEN_INFO_BOXES pixels to the right of the item's left
				// edge.
				point.X += GAP_BETWEEN_INFO_BOXES;
				g.DrawImageUnscaled(ImageIconInfo, point);

				Rectangle rect = e.Bounds;
				// Inflate with a negative width moves the left edge right and also shrinks the
				// right edge by the same amount. The text therefore starts 4 pixels past the icon,
				// and an equal margin is removed on the right.
				rect.Inflate( -(point.X + ImageIconInfo.Width + 4), 0 ); 

				g.DrawString( strValue, myFont, Brushes.Black, rect );
		   }
		}

		/// <summary>
		/// Hit-tests the icon column of each row, taken as 15 pixels in from the row's left and as
		/// wide as the icon. Clicks elsewhere on a row do nothing.
		/// </summary>
		private void lstboxReadability_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			for( int i = 0; i < lstboxReadability.Items.Count; ++i )
			{
				Rectangle rect = lstboxReadability.GetItemRectangle(i);
				rect.X += 15;
				rect.Width = ImageIconInfo.Width;
				if( rect.Contains( e.X, e.Y ) )
				{
					// With the layout built by ProcessReadabilityInfo, rows 0 and 5 are category
					// headers and are left out, so only statistic rows respond.
					switch(i)
					{
						case 1:
						case 2:
						case 3:
						case 4:
                            MessageBox.Show("Link to Help");
							break;
						case 6:
						case 7:
                            MessageBox.Show("Link to Help");
							break;
					}
					// Stops after the first row whose icon area contains the click.
					break;
				}
			}
		}
		#endregion

		#region Writing Advice Handling
        /// <summary>
        /// Rebuilds the readability list from scratch: a summary header at row 0, four summary
        /// rows, a scores header at row 5, and two score rows. The row click handler relies on this
        /// order.
        /// </summary>
        private void ProcessReadabilityInfo(VelteVel.Services.ReadabilityResult result)
		{
			lstboxReadability.BeginUpdate();
			lstboxReadability.Items.Clear();

			// A null result or missing statistics leaves the list empty after the Clear.
			if( result != null )
			{
				if( result.statistics != null )
				{
					lstboxReadability.Items.Add("<Category>Summary:");
					lstboxReadability.Items.Add(string.Format("Words: {0}", result.statistics.numWords));
					lstboxReadability.Items.Add(string.Format("Sentences: {0}", result.statistics.numSentences));

					// Guards the division. For example, 120 words in 8 sentences gives 15, shown
					// as "15.0"; the "#.0" format drops the leading zero, so 0.5 shows as ".5".
					if( result.statistics.numSentences > 0 )
						lstboxReadability.Items.Add(string.Format("Avg. Words/Sentence: {0:#.0}", (float)result.statistics.numWords / (float)result.statistics.numSentences));
					else
						lstboxReadability.Items.Add(string.Format("Avg. Words/Sentence: 0.0"));
						
					// The denominator is simplex plus complex verb groups minus passive ones. For
					// example, 10, 4 and 2 give 12, and 2/12 is shown as ".17".
					float numberOfVerbGroups = result.statistics.numSimplexVerbGroups + result.statistics.numComplexVerbGroups 
						- result.statistics.numPassiveVerbGroups;
					// A zero denominator would divide by zero, so a fixed "0.00" is shown instead.
					if( numberOfVerbGroups != 0 )
					{
						float passiveVoice = (float)result.statistics.numPassiveVerbGroups / numberOfVerbGroups;
						lstboxReadability.Items.Add(string.Format("Ratio of Passive Sentences: {0:#.00}", passiveVoice));
					}
					else
						lstboxReadability.Items.Add(string.Format("Ratio of Passive Sentences: 0.00"));

					lstboxReadability.Items.Add("<Category>Readability Scores:");
					lstboxReadability.Items.Add(string.Format("Flesch Reading Ease: {0:#.0}", result.statistics.fleschReadingEase));
					lstboxReadability.Items.Add(string.Format("Flesch Kincaid Grade: {0:#.0}", result.statistics.FKGradeLevel));
				}
			}
			lstboxReadability.EndUpdate();
		}

        /// <summary>
        /// Writes the overall score and four dimension scores into chart bars 0 to 4. It colours
        /// each bar by value: up to 2.0 uses the low colour, up to 4.0 the medium colour, and
        /// higher the high colour. For example, 3.5 gets the medium colour.
        /// </summary>
        private void ProcessAdviseChart(VelteVel.Services.Result result)
		{
			Color lowColor = Color.FromArgb(211, 130, 130);
			Color mediumColor = Color.FromArgb(244, 241, 8);
			Color highColor = Color.FromArgb(130, 211, 162);
			
			if (result != null)
			{
                Views.ResultChart.BarData barData = null;

				// The chart must already hold at least five BarData entries, since bars 0 to 4 are
				// addressed by index.
				barData = chartEssayScores.BarData[0] as ResultChart.BarData;
				barData.Text = string.Empty;
				barData.Value = (float)result.holisticScore;
				if (barData.Value <= 2.0)
				{
					barData.BarColor = lowColor;
				}
				else if (barData.Value <= 4.0)
				{
					barData.BarColor = mediumColor;
				}
				else
				{
					barData.BarColor = highColor;
				}
				barData.Title = "Overall";

                // Each dimension needs the array to be long enough for its index. Organization
                // reads index 2, Focus index 0, Content index 1 and Style index 3, so bar order
                // differs from array order.
                if (result.dimensionalScores != null && result.dimensionalScores.Length > 2)
                {
                    barData = chartEssayScores.BarData[1] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = (float)result.dimensionalScores[2];
                    if (barData.Value <= 2.0)
                    {
                        barData.BarColor = lowColor;
                    }
                    else if (barData.Value <= 4.0)
                    {
                        barData.BarColor = mediumColor;
                    }
                    else
                    {
                        barData.BarColor = highColor;
                    }
                    barData.Title = "Organization";
                }
                else
                {
                    // A missing dimension zeroes the bar but leaves its colour as it was.
                    barData = chartEssayScores.BarData[1] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = 0.0f;
                    barData.Title = "Organization";
                }

                if (result.dimensionalScores != null && result.dimensionalScores.Length > 0)
                {
                    barData = chartEssayScores.BarData[2] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = (float)result.dimensionalScores[0];
                    if (barData.Value <= 2.0)
                    {
                        barData.BarColor = lowColor;
                    }
                    else if (barData.Value <= 4.0)
                    {
                        barData.BarColor = mediumColor;
                    }
                    else
                    {
                        barData.BarColor = highColor;
                    }
                    barData.Title = "Focus";
                }
                else
                {
                    barData = chartEssayScores.BarData[2] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = 0.0f;
                    barData.Title = "Focus";
                }

                if (result.dimensionalScores != null && result.dimensionalScores.Length > 1)
                {
                    barData = chartEssayScores.BarData[3] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = (float)result.dimensionalScores[1];
                    if (barData.Value <= 2.0)
                    {
                        barData.BarColor = lowColor;
                    }
                    else if (barData.Value <= 4.0)
                    {
                        barData.BarColor = mediumColor;
                    }
                    else
                    {
                        barData.BarColor = highColor;
                    }
                    barData.Title = "Content";
                }
                else
                {
                    barData = chartEssayScores.BarData[3] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = 0.0f;
                    barData.Title = "Content";
                }

                if (result.dimensionalScores != null && result.dimensionalScores.Length > 3)
                {
                    barData = chartEssayScores.BarData[4] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = (float)result.dimensionalScores[3];
                    if (barData.Value <= 2.0)
                    {
                        barData.BarColor = lowColor;
                    }
                    else if (barData.Value <= 4.0)
                    {
                        barData.BarColor = mediumColor;
                    }
                    else
                    {
                        barData.BarColor = highColor;
                    }
                    barData.Title = "Style";
                }
                else
                {
                    barData = chartEssayScores.BarData[4] as ResultChart.BarData;
                    barData.Text = string.Empty;
                    barData.Value = 0.0f;
                    barData.Title = "Style";
                }
			}
			else
			{
				// No writing advice has been calculated
				for( int i = 0; i < chartEssayScores.BarData.Count; ++i )
				{
                    Views.ResultChart.BarData barData = chartEssayScores.BarData[i] as ResultChart.BarData;
                    barData.Value = 0.0f;
                    barData.Text = "n/a";
				}
			}
			// UpdateData is called before Refresh so the repaint uses the new values.
			chartEssayScores.UpdateData();
            chartEssayScores.Refresh();
		}

		/// <summary>
		/// Points the revision-tips viewer at the selected task's page, with an anchor for the
		/// clicked dimension bar, then swaps the stats box for the tips box. For example, Link
		/// "tips.htm" and bar 1 give "tips.htm#organization".
		/// </summary>
		private void chartEssayScores_BarClicked(object sender, BarEventArgs be)
		{
            VelteVel.Services.RevisionTipsService.RevisionTask task = cboDocumentType.SelectedItem as VelteVel.Services.RevisionTipsService.RevisionTask;
			// Without a selected RevisionTask there is no page to link to, so the panels are not
			// switched either.
			if( task == null )
				return;

            // Bar 0 is the overall score and has no anchor, so clicking it keeps the current URL
            // but still switches the panels below.
            switch (be.BarIndex)
            {
                case 1: // Organization
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "organization");
                        break;
                    }
                case 2: // Focus
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "focus");
                        break;
                    }
                case 3: // Content
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "content" );
                        break;
                    }
                case 4: // Style
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "style");
                        break;
                    }
            }

			infoboxWritingStats.Collapse();
			infoboxRevisionTips.Expand();
		}

		/// <summary>
		/// Clicking a bar's title uses the same index-to-anchor mapping as clicking the bar itself.
		/// </summary>
		private void chartEssayScores_BarTitleClicked(object sender, BarEventArgs be)
		{
            VelteVel.Services.RevisionTipsService.RevisionTask task = cboDocumentType.SelectedItem as VelteVel.Services.RevisionTipsService.RevisionTask;
			if( task == null )
				return;

            switch (be.BarIndex)
            {
                case 1:
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "organization");
                        break;
                    }
                case 2:
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "focus");
                        break;
                    }
                case 3:
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "content");
                        break;
                    }
                case 4:
                    {
                        revTipsViewer.RevisionTipsURL = string.Format("{0}#{1}", task.Link, "style");
                        break;
                    }
            }

			infoboxWritingStats.Collapse();
			infoboxRevisionTips.Expand();
		}
		#endregion

		/// <summary>
		/// Runs after the double-click handler shows the arrow and starts the timer. Ticks one to
		/// five toggle visibility, ending hidden, and the sixth tick stops the timer.
		/// </summary>
		private void m_timerPopupArrow_Tick(object sender, System.EventArgs e)
		{
			if( m_intArrowBlinkCount == 5 )
			{
				m_timerPopupArrow.Stop();
				findarrow.Visible = false;
				// Resetting the count lets the next double-click blink the arrow the full number
				// of times again.
				m_intArrowBlinkCount = 0;
			}
			else
			{
				findarrow.Visible = !findarrow.Visible;
				m_intArrowBlinkCount++;
			}
		}

		/// <summary>
		/// This has the WaitCallback signature, so it may run off the UI thread. The backup, which
		/// touches the editor and may show a dialog, goes through Invoke and status updates through
		/// BeginInvoke instead of touching controls here.
		/// </summary>
		private void AutoSaveCallback(object param)
		{
			// Nothing runs while auto-backup is switched off or m_blnCanBackup is false.
			if (!ApplicationOptions.EnableAutoBackup || !m_blnCanBackup)
				return;

			// When m_intTextUpdatedPoint is zero, the callback returns without a backup or status
			// update.
			if (m_intTextUpdatedPoint == 0)
				return;

            // Skips this round while m_blnProcessing is set; the next callback tries again.
            if (m_blnProcessing)
                return;

			// See if the document has the same time stamp since the last auto save
			bool blnSavedSuccessfully = true;
			// A backup is made only when the text changed after the last backup and the window
			// handle still exists.
			if (m_dtLastModified > m_dtLastBackup && m_blnHandleValid)
			{
				// Invoke blocks this thread until Backup has run on the UI thread and returned its
				// success flag.
				blnSavedSuccessfully = (bool)this.Invoke(new Func<bool>(this.Backup));
				if (blnSavedSuccessfully)
				{
					// The timestamp moves only on success, so after a failure m_dtLastModified
					// stays newer and the next callback retries.
					m_dtLastBackup = System.DateTime.Now;
				}
			}

			// Invoke and BeginInvoke need a created window handle, so the backup and the status
			// report are dropped once the handle isn't valid.
			if (m_blnHandleValid)
			{
				// The flag starts true, so a round that had nothing new to back up still reports
				// "Backup made" with the previous backup time. BeginInvoke posts the report
				// without waiting for it.
				this.BeginInvoke(new WaitCallback(AutoSaveCompleted), new object[] { blnSavedSuccessfully});
			}

		}

		/// <summary>
		/// Runs on the UI thread through BeginInvoke, so it can set the status bar text directly.
		/// </summary>
		private void AutoSaveCompleted(object param)
		{
			bool blnSavedSuccess = (bool)param;
			if (blnSavedSuccess)
			{
				barpanel.Text = string.Format("Backup made: {0}", m_dtLastBackup);
			}
			else
			{
				// On failure, the status shows the current time, not the time of the last
				// successful backup.
				barpanel.Text = string.Format("Backup failed: {0} Last valid backup:", System.DateTime.Now);
			}
		}

		/// <summary>
		/// Shows the panel attached to the clicked tab button and hides the others in m_PanelTabs.
		/// The grammar and word-choice panels also set the error display mode and which error kind
		/// the editor shows.
		/// </summary>
		private void tabbuttonNavigation_ButtonClick(object sender, TabButton.ButtonClickEventArgs be)
		{
			// The revision tips viewer is loaded lazily on the first tab click.
			if( !m_blnRevisionTipsLoaded )
				LoadRevisionTipsViewer();

			// Retrieve the programmatically assigned tag
            System.Windows.Forms.Panel tmpPanel = be.Button.Tag as System.Windows.Forms.Panel;

			// A button whose Tag is not a Panel hides the whole side viewer.
			if( tmpPanel == null )
			{
                this.panelSideViewer.Visible = false;
				return;
			}

			tmpPanel.Visible = true;
            for (int j = 0; j < m_PanelTabs.Length; ++j)
			{
                if (m_PanelTabs[j] != tmpPanel)
				{
                    m_PanelTabs[j].Visible = false;
				}
			}

			if( tmpPanel == this.panelGrammarSpelling )
			{
                // Mode 1 shows grammar errors only and mode 2 word-choice errors only. Other
                // panels leave the mode and error display as they were.
                m_intErrorDisplayMode = 1;
				ShowGrammarErrors( true );
                ShowWordChoiceErrors(false);
			}
			if( tmpPanel == this.panelWordChoice )
			{
                m_intErrorDisplayMode = 2;
                ShowGrammarErrors(false);
                ShowWordChoiceErrors(true);
			}
			if( !panelSideViewer.Visible )
			{
				panelSideViewer.Visible = true;
			}
		}

		/// <summary>
		/// Draws two fixed vertical separator lines on the toolbar; the pen is disposed after use.
		/// </summary>
		private void panelTextToolbar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Pen pen = new Pen(System.Drawing.Color.FromArgb(208, 208, 208));          
			g.DrawLine( pen, 172, 14, 172, 64 );
			g.DrawLine( pen, 580, 14, 580, 64 );
			pen.Dispose();
		}
		#region Text Toolbar 
		/// <summary>
		/// Saves the caret and selection before opening the dialog and restores them afterwards, so
		/// the user's selection is unchanged. Cancelling leaves the colour as it was.
		/// </summary>
		private void btnFontColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			cd.Color = txtScratch.Selection.ForeColor;

			TXTextControl.InputPosition	inpos = txtScratch.InputPosition;
			int nStart = txtScratch.Selection.Start;
			int nLength = txtScratch.Selection.Length;

			if( cd.ShowDialog() == DialogResult.OK )
				txtScratch.Selection.ForeColor = cd.Color;

			// Focus returns to the editor before the caret and selection are restored, so the
			// restored selection applies in the focused editor.
			txtScratch.Focus();
			txtScratch.InputPosition = inpos;
			txtScratch.Selection.Start = nStart;
			txtScratch.Selection.Length = nLength;
		}

		// Tri State Fonts
		private void btnFontBold_Click(object sender, System.EventArgs e)
		{
			// When the whole selection shares one bold value it is toggled; a mixed selection is
			// made all bold.
			if( txtScratch.Selection.IsCommonValueSelected( TXTextControl.Selection.Attribute.Bold ) )
			{
				txtScratch.Selection.Bold = !txtScratch.Selection.Bold;
			}
			else
			{
				txtScratch.Selection.Bold = true;
			}
			txtScratch.Focus();
		}

		private void btnFontItalic_Click(object sender, System.EventArgs e)
		{
			// Same tri-state rule as bold: a uniform selection toggles, a mixed one becomes all
			// italic.
			if( txtScratch.Selection.IsCommonValueSelected( TXTextControl.Selection.Attribute.Italic ) )
			{
				txtScratch.Selection.Italic = !txtScratch.Selection.Italic;
			}
			else
			{
				txtScratch.Selection.Italic = true;
			}
			txtScratch.Focus();
		}

		private void btnFontUnderline_Click(object sender, System.EventArgs e)
		{
			// The button cycles between single and double underline. It never clears the
			// underline; a selection with none gets a single underline.
			if( txtScratch.Selection.IsCommonValueSelected(TXTextControl.Selection.Attribute.Underline) )
			{
				if( txtScratch.Selection.Underline == TXTextControl.FontUnderlineStyle.Single )
				{
					txtScratch.Selection.Underline = TXTextControl.FontUnderlineStyle.Doubled;
				}
				else
				{
					txtScratch.Selection.Underline = TXTextControl.FontUnderlineStyle.Single;
				}
			}
			else
			{
				txtScratch.Selection.Underline = TXTextControl.FontUnderlineStyle.Single;
			}
			txtScratch.Focus();
		}

		// Alignment Buttons -- 4
		private void btnTextLeft_Click(object sender, System.EventArgs e)
		{
			// When the selected paragraphs share one alignment, pressing Left on left-aligned text
			// switches it to Justify. Any other shared alignment, or a mixed one, becomes Left.
			if( txtScratch.Selection.IsCommonValueSelected(TXTextControl.ParagraphFormat.Attribute.Alignment ) )
			{
				if( txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Left )
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
				}
				else
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
				}
			}
			else
			{
				txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
			}
			txtScratch.Focus();
			// Refreshes the four button states to match the alignment just applied.
			UpdateAlignmentButtons();
		}

		private void btnTextCentered_Click(object sender, System.EventArgs e)
		{
			// Pressing Centered on already-centred text returns it to Left; otherwise the
			// paragraphs are centred.
			if( txtScratch.Selection.IsCommonValueSelected(TXTextControl.ParagraphFormat.Attribute.Alignment ) )
			{
				if( txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Center )
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
				}
				else
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
				}
			}
			else
			{
				txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
			}
			txtScratch.Focus();
			UpdateAlignmentButtons();
		}

		private void btnTextRight_Click(object sender, System.EventArgs e)
		{
			// Pressing Right on right-aligned text returns it to Left; otherwise the paragraphs
			// are right-aligned.
			if( txtScratch.Selection.IsCommonValueSelected(TXTextControl.ParagraphFormat.Attribute.Alignment ) )
			{
				if( txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Right )
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
				}
				else
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
				}
			}
			else
			{
				txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			}
			txtScratch.Focus();
			UpdateAlignmentButtons();
		}

		private void btnTextJustified_Click(object sender, System.EventArgs e)
		{
			// Pressing Justified on justified text returns it to Left; otherwise the paragraphs
			// are justified.
			if( txtScratch.Selection.IsCommonValueSelected(TXTextControl.ParagraphFormat.Attribute.Alignment ) )
			{
				if( txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Justify )
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
				}
				else
				{
					txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
				}
			}
			else
			{
				txtScratch.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
			}
			txtScratch.Focus();
			UpdateAlignmentButtons();
		}

		/// <summary>
		/// Sets each button from the current alignment, so at most one of the four is shown
		/// pressed.
		/// </summary>
		private void UpdateAlignmentButtons()
		{
			btnTextLeft.SetState(txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Left);
			btnTextRight.SetState(txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Right);
			btnTextCentered.SetState(txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Center);
			btnTextJustified.SetState(txtScratch.Selection.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Justify);
		}

		// Bullets and Numbering
		private void btnBullets_Click(object sender, System.EventArgs e)
		{
			// Any list type other than bulleted, including numbered, switches to bullets; bullets
			// switch to no list.
			if( txtScratch.Selection.ListFormat.Type != TXTextControl.ListType.Bulleted )
			{
				txtScratch.Selection.ListFormat.Type = TXTextControl.ListType.Bulleted;
			}
			else
			{
				txtScratch.Selection.ListFormat.Type = TXTextControl.ListType.None;
			}
			txtScratch.Focus();
		}

		private void btnNumbering_Click(object sender, System.EventArgs e)
		{
			// Any list type other than numbered, including bulleted, switches to numbering;
			// numbering switches to no list.
			if( txtScratch.Selection.ListFormat.Type != TXTextControl.ListType.Numbered )
			{
				txtScratch.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
			}
			else
			{
                txtScratch.Selection.ListFormat.Type = TXTextControl.ListType.None;
			}
			txtScratch.Focus();
		}
		#endregion
		#region Selection Events
		/// <summary>
		/// Updates the status bar position, the paragraph style box and the toolbar only while
		/// m_blnProcessTextProperties is set. For example, the status can read "Page 2/5    Ln 14
		/// Col 3".
		/// </summary>
		private void txtScratch_InputPositionChanged(object sender, System.EventArgs e)
		{
			if( m_blnProcessTextProperties )
			{
				TXTextControl.InputPosition pos = txtScratch.InputPosition;
				barpanelTextPosition.Text = string.Format("Page {0}/{1}    Ln {2}    Col {3}", pos.Page, txtScratch.Pages, pos.Line, pos.Column);
				pagedocsetup.CurrentParagraphStyleName = txtScratch.Selection.FormattingStyle;
				// Exceptions from the toolbar update are swallowed, so a toolbar refresh failure
				// does not escape this handler when the caret moves.
				try
				{
					UpdateTextToolbar();
				}
				catch
				{
				}
			}
		}
		#endregion
	}
}
