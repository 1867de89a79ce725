/*
 * Sends text to the spelling and grammar web service and turns the returned feedback into marked
 * ranges in the txtScratch editor. PerformEditTask builds one GrammarRequest and retries on some
 * proxy timeouts. It catches service errors and records them with m_exhandlerServices and the
 * fatal or web-error flags. EditPostProcessMarkErrors then works on m_lstFeedbacks under
 * m_objTestProcessLock: it strips old text fields, merges overlapping highlights into ErrorRange
 * objects and sorts them. It splits ranges with several feedbacks through SplitRange and FixRange,
 * then wraps each shown range in a text field that is coloured or underlined per the options. The
 * ReplaceTextFieldWithText overloads undo that marking.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.Win32;
using Microsoft.JScript;
using Microsoft.Vsa;


using VelteVel.ConnectionHelper;
using VelteVel.Services;

using log4net;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : Form
	{
		/// <summary>
		/// Returns null for null or whitespace-only text and when the call fails before the service
		/// answers; otherwise it returns the service result. Feedback is only post-processed when
		/// resultCode is "OK". Each item then gets its highlighted Text. Spelling items for words
		/// in the dictionary cache are flagged Ignored. Items of inactive rules get RuleValid
		/// false. Offsets are shifted by intTextOffset into the caller's coordinates.
		/// </summary>
		private GrammarResult PerformEditTask(string strText, int intTextOffset)
		{
			GrammarResult resGrammarResult = null;

			if (strText == null)
			{
				return resGrammarResult;
			}
			if (strText.Trim() == string.Empty)
			{
				return resGrammarResult;
			}
			StringCollection strproxies = new StringCollection();

			GrammarRequest greqrequest = new GrammarRequest();
			greqrequest.key = "cedesktop";
			greqrequest.studentID = m_strLicenseKey;
			// Picks the analyzer from the description language; for a language not listed here,
			// analyzerID keeps whatever value a new GrammarRequest has.
			switch (ApplicationOptions.DescLangID)
			{
				case ENGLISH_US_LCID:
					greqrequest.analyzerID = "default_level3_en_en";
					break;

				case LCID.Japanese:
					greqrequest.analyzerID = "default_level3_en_jp";
					break;

				case LCID.Spanish:
					greqrequest.analyzerID = "default_level3_en_sp";
					break;

				case LCID.German:
					greqrequest.analyzerID = "default_level3_en_gr";
					break;

				case LCID.Korean:
					greqrequest.analyzerID = "default_level3_en_ko";
					break;

				case LCID.ChineseTraditional:
					greqrequest.analyzerID = "default_level3_en_ch";
					break;

				case LCID.Chinese:
					greqrequest.analyzerID = "default_level3_en_cs";
					break;

				case LCID.French:
					greqrequest.analyzerID = "default_level3_en_fr";
					break;

				case LCID.English_UK:
					greqrequest.analyzerID = "default_level3_en_uk";
					break;
			}
			greqrequest.essayText = strText;
			greqrequest.essayResponseID = string.Empty;
			resGrammarResult = null;
			Dictionary dicCache = Dictionary.Instance;

			Services.SpellGrammarService svrSpellGrammar = null;
			bool blnRetry;
			// Loops only when a timeout hit an auto-configured proxy. The continue inside the
			// catch jumps to the while test, so the service is fetched again and
			// SetServiceConnection runs again with the failed proxy marked.
			do
			{
				blnRetry = false;

				try
				{
					svrSpellGrammar = factory.GetService("GRAMMAR") as Services.SpellGrammarService;
					if (svrSpellGrammar != null)
					{
						// A false result means no connection could be set up; the else branch
						// reports a grammar-check failure, sets the fatal flag and calls
						// MarkAllProxiesValid for the service URL.
						if (Utility.SetServiceConnection(svrSpellGrammar, ApplicationOptions.ConnectionSetting))
						{
							resGrammarResult = svrSpellGrammar.getGrammar(greqrequest);
							if (resGrammarResult != null)
							{
								if (resGrammarResult.resultCode == "OK")
								{
									if (resGrammarResult.feedback != null)
									{
										foreach (GrammarFeedback fbFeedback in resGrammarResult.feedback)
										{
											if (fbFeedback != null)
											{
												if (fbFeedback.HighlightOffset != -1 && fbFeedback.HighlightLength != -1)
												{
													// Uses the unshifted offset, which indexes strText;
													// this must run before the shift at the end of the
													// loop body.
													fbFeedback.Text = strText.Substring(fbFeedback.HighlightOffset, fbFeedback.HighlightLength);
												}

												if (fbFeedback.RuleClassID == 22)
												{
													// spelling rule
													string strword = strText.Substring(fbFeedback.HighlightOffset, fbFeedback.HighlightLength);
													// A word found among the cache entries stays in the
													// result but is flagged Ignored, so a range made
													// only of ignored feedback is later skipped when
													// marking.
													if (dicCache.Entries.ContainsKey(strword))
													{
														fbFeedback.Ignored = true;
													}
												}

												// Rules is indexed by RuleClassID; an unknown ID
												// gives null and leaves RuleValid untouched, so only
												// a known inactive rule invalidates the feedback.
												Rule rulFeed = Rules[fbFeedback.RuleClassID] as Rule;
												if (rulFeed != null && !rulFeed.Active)
												{
													fbFeedback.RuleValid = false;
												}
												// Converts strText positions to caller positions:
												// with intTextOffset 120, a highlight at 5 becomes
												// 125.
												fbFeedback.HighlightOffset += intTextOffset;
											}
										}
									}
								}
							}
						}
						else
						{
							m_blnProcessFatalExceptions = true;
							ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
							connUtil.MarkAllProxiesValid(svrSpellGrammar.Url);
							log.Error("No valid proxy found.");
							StringBuilder sbGrammarMessage = new StringBuilder(ResErrMessages.GetString("GRAMMAR_CHECK_FAILED"));
							m_exhandlerServices.AddException(sbGrammarMessage.ToString(),
								"No valid proxy found.",
								null, ExceptionHandler.SeverityLevel.Error);
						}
					}
					else
					{
						m_blnProcessFatalExceptions = true;
						log.Fatal("Spelling and Grammar service not available.");
						m_exhandlerServices.AddException(ResErrMessages.GetString("GRAMMAR_CHECK_FAILED"),
							"Service not available.",
							null, ExceptionHandler.SeverityLevel.Error);
					}
				}
				catch (WebException wex)
				{
					// A canceled request is neither retried nor reported; the method just falls
					// out of the loop.
					if (wex.Status != WebExceptionStatus.RequestCanceled)
					{
						ConnectionUtility cnUtility = ConnectionUtility.CreateInstance();
						if (cnUtility.ProxySetting != null)
						{
							if (wex.Status == WebExceptionStatus.Timeout)
							{
								// Only proxies from a PAC URL or auto-discovery are retried. The
								// current proxy is marked false for the service URL and its
								// address collected before looping. Any other timeout falls
								// through to the fatal report below.
								if (cnUtility.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL ||
									cnUtility.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
								{
									blnRetry = true;
									cnUtility.MarkProxy(svrSpellGrammar.Url, svrSpellGrammar.Proxy, false);
									strproxies.Add(((WebProxy)svrSpellGrammar.Proxy).Address.AbsoluteUri);
									continue;
								}
							}
						}
						m_blnProcessFatalExceptions = true;
						log.Fatal("Web exception while getting Spelling and Grammar result", wex);
						// ProcessWebError turns the WebException into a ServiceException whose
						// Advice becomes the detail text of the recorded error.
						ServiceException seWebError = VelteVel.Services.ServiceUtility.ProcessWebError(wex, "Spelling and Grammar");
						m_exhandlerServices.AddException(ResErrMessages.GetString("GRAMMAR_CHECK_FAILED"),
							seWebError.Advice,
							wex, ExceptionHandler.SeverityLevel.Error);
					}
				}
				catch (SoapException soapex)
				{
					m_blnProcessFatalExceptions = true;
					log.Fatal("Soap exception while getting Spelling and Grammar result", soapex);
					// The SOAP fault is wrapped in a ServiceException only to obtain its Advice
					// text; it is not thrown.
					ServiceException seWebError = new ServiceException(
						"Soap exception",
						soapex,
						"Server Error", VelteVel.CException.SeverityLevel.Error, "Spelling and Grammar");
					m_exhandlerServices.AddException(ResErrMessages.GetString("GRAMMAR_CHECK_FAILED"),
						seWebError.Advice,
						soapex, ExceptionHandler.SeverityLevel.Error);
				}
				catch (Services.ServiceException sevex)
				{
					// Fatal severity sets the fatal flag. Error with an inner WebException sets
					// m_blnWebException instead. Any other severity is only reported.
					switch (sevex.Severity)
					{
						case VelteVel.CException.SeverityLevel.Fatal:
							m_blnProcessFatalExceptions = true;
							log.Fatal("Service exception while getting spelling and grammar result", sevex);
							break;
						case VelteVel.CException.SeverityLevel.Error:
							if (sevex.InnerException is WebException)
							{
								m_blnWebException = true;
							}
							log.Error("Service exception while getting spelling and grammar result", sevex);
							break;
					}
					m_exhandlerServices.AddException(ResErrMessages.GetString("GRAMMAR_CHECK_FAILED"),
						sevex.Advice,
						sevex, ExceptionHandler.SeverityLevel.Error);
				}
				catch (Exception ex)
				{
					log.Fatal("Untrapped exception while getting spelling grammar result", ex);
					m_blnProcessFatalExceptions = true;
					m_exhandlerServices.AddException(ResErrMessages.GetString("GRAMMAR_CHECK_FAILED"),
						ex.Message,
						ex, ExceptionHandler.SeverityLevel.Error);
				}
			} while (blnRetry);
			return resGrammarResult;
		}

		/// <summary>
		/// Rebuilds all error marking in txtScratch from m_lstFeedbacks, using strData as the text
		/// the feedback offsets index. It holds m_objTestProcessLock and keeps
		/// m_blnTrackTextChanges false while it edits the control. Both the early return and the
		/// normal end put the caret at 0, clear the undo buffer, restore tracking and exit the
		/// lock.
		/// </summary>
		private void EditPostProcessMarkErrors(string strData)
		{
			Monitor.Enter(m_objTestProcessLock);
			m_blnTrackTextChanges = false;

			// Removes one field per pass and asks for a fresh enumerator each time, since the
			// collection changes under it; the loop ends when no field is left.
			while (txtScratch.TextFields.Count > 0)
			{
				IEnumerator txtenum = txtScratch.TextFields.GetEnumerator();
				if (txtenum.MoveNext())
				{
					TXTextControl.TextField txtfld = txtenum.Current as TXTextControl.TextField;
					ReplaceTextFieldWithText(txtfld);
				}
			}

			ArrayList lstActiveFeedbacks = new ArrayList();
			// Only feedback with RuleValid set takes part; PerformEditTask clears it for inactive
			// rules.
			for (int i = 0; i < m_lstFeedbacks.Count; i++)
			{
				Feedback fbFeedback = m_lstFeedbacks[i] as Feedback;
				if (fbFeedback != null)
				{
					if (fbFeedback.RuleValid)
					{
						lstActiveFeedbacks.Add(fbFeedback);
					}
				}
			}
			if (lstActiveFeedbacks.Count == 0)
			{
				// make cursor at the start
				txtScratch.Selection.Start = 0;
				txtScratch.Selection.Length = 0;

				// clear undo buffer
				txtScratch.ClearUndo();
				m_blnTrackTextChanges = true;
				Monitor.Exit(m_objTestProcessLock);
				return;
			}

			// First merge pass. Each feedback's inclusive span, offset to offset+length-1, joins
			// the first range that contains its start or end, or that it fully encloses, widening
			// that range; otherwise it starts a new range. Example: 10..14 and 12..17 become one
			// range 10..17 holding both feedbacks, while 10..14 and 15..17 stay apart because they
			// only touch.
			ArrayList lstMergedRanges = new ArrayList();
			Feedback fbCurrent = lstActiveFeedbacks[0] as Feedback;

			ErrorRange rngMerged;
			rngMerged = new ErrorRange();
			rngMerged.Start = fbCurrent.HighlightOffset;
			rngMerged.End = rngMerged.Start + fbCurrent.HighlightLength - 1;
			rngMerged.Feedbacks.Add(fbCurrent);
			lstMergedRanges.Add(rngMerged);

			int i1;
			for (i1 = 1; i1 < lstActiveFeedbacks.Count; i1++)
			{
				fbCurrent = lstActiveFeedbacks[i1] as Feedback;
				int intCurrentHiStart, intCurrentHiEnd;
				intCurrentHiStart = fbCurrent.HighlightOffset;
				intCurrentHiEnd = intCurrentHiStart + fbCurrent.HighlightLength - 1;

				bool blnMergeDone = false;

				for (int i2 = 0; i2 < lstMergedRanges.Count; i2++)
				{
					rngMerged = lstMergedRanges[i2] as ErrorRange;

					if (
						(intCurrentHiStart >= rngMerged.Start && intCurrentHiStart <= rngMerged.End) ||
						(intCurrentHiEnd >= rngMerged.Start && intCurrentHiEnd <= rngMerged.End)
						)
					{
						rngMerged.Feedbacks.Add(fbCurrent);
						if (intCurrentHiStart < rngMerged.Start)
						{
							rngMerged.Start = intCurrentHiStart;
						}
						if (intCurrentHiEnd > rngMerged.End)
						{
							rngMerged.End = intCurrentHiEnd;
						}
						blnMergeDone = true;
						break;
					}
					else if (intCurrentHiStart < rngMerged.Start && intCurrentHiEnd > rngMerged.End)
					{
						rngMerged.Feedbacks.Add(fbCurrent);
						rngMerged.Start = intCurrentHiStart;
						rngMerged.End = intCurrentHiEnd;
						blnMergeDone = true;
						break;
					}
				}
				if (!blnMergeDone)
				{
					rngMerged = new ErrorRange();
					rngMerged.Start = intCurrentHiStart;
					rngMerged.End = intCurrentHiEnd;
					rngMerged.Feedbacks.Add(fbCurrent);
					lstMergedRanges.Add(rngMerged);
				}
			}
			// Second merge pass. A range widened in the first pass can now overlap one made
			// earlier. So each range in turn absorbs every later range whose start or end lies
			// inside its current bounds, taking its feedbacks. Absorbed ranges are removed and
			// never become bases.
			ArrayList lstSortedMergedRanges = new ArrayList(lstMergedRanges);

			lstMergedRanges.Clear();
			ArrayList lstMerges = new ArrayList();

			ErrorRange rngBase, rngMerge;
			while (lstSortedMergedRanges.Count > 0)
			{
				rngBase = lstSortedMergedRanges[0] as ErrorRange;
				lstSortedMergedRanges.RemoveAt(0);
				lstMergedRanges.Add(rngBase);
				lstMerges.Clear();
				for (int i = 0; i < lstSortedMergedRanges.Count; i++)
				{
					rngMerge = lstSortedMergedRanges[i] as ErrorRange;
					if (
						(rngMerge.Start >= rngBase.Start && rngMerge.Start <= rngBase.End) ||
						(rngMerge.End >= rngBase.Start && rngMerge.End <= rngBase.End)
						)
					{
						if (rngMerge.Start < rngBase.Start)
						{
							rngBase.Start = rngMerge.Start;
						}
						if (rngMerge.End > rngBase.End)
						{
							rngBase.End = rngMerge.End;
						}
						lstMerges.Add(rngMerge);
						rngBase.Feedbacks.AddRange(rngMerge.Feedbacks);
					}
				}
				for (int i = 0; i < lstMerges.Count; i++)
				{
					ErrorRange rngMergeDiscard = lstMerges[i] as ErrorRange;
					lstSortedMergedRanges.Remove(rngMergeDiscard);
				}
			}

			// simple sort
			bool blnSortDone = true;
			int intStep = 1;
			// Bubble sort by Start: each pass moves the largest remaining start to the end, so
			// intStep shortens the scanned part by one; sorting stops after a pass with no swap.
			while (blnSortDone)
			{
				blnSortDone = false;
				for (int i = 0; i < lstMergedRanges.Count - intStep; i++)
				{
					ErrorRange rngSort1 = lstMergedRanges[i] as ErrorRange;
					ErrorRange rngSort2 = lstMergedRanges[i + 1] as ErrorRange;
					if (rngSort1.Start > rngSort2.Start)
					{
						lstMergedRanges[i] = rngSort2;
						lstMergedRanges[i + 1] = rngSort1;
						blnSortDone = true;
					}
				}
				intStep++;
			}

			// start marking
			int intTotalSplits = 0;
			m_lstRanges.Clear();
			// Ranges with one feedback go straight to FixRange. Ranges with several are cut into
			// non-overlapping pieces by SplitRange, which passes every piece through FixRange too.
			// Together they replace m_lstRanges.
			for (i1 = 0; i1 < lstMergedRanges.Count; i1++)
			{
				ErrorRange rngRange = lstMergedRanges[i1] as ErrorRange;
				if (rngRange.Feedbacks.Count == 1)
				{
					// nothing to be split
					m_lstRanges.AddRange(FixRange(rngRange, strData));
				}
				else
				{
					m_lstRanges.AddRange(SplitRange(rngRange, strData));
					intTotalSplits++;
				}
			}

			Range current = null;
			try
			{

				// Derives each range's inclusive length and its text from strData, e.g. Start 10
				// and End 17 give Length 8; an exception ends this loop and is only logged.
				for (int i = 0; i < m_lstRanges.Count; i++)
				{
					current = m_lstRanges[i] as Range;
					current.Length = current.End - current.Start + 1;
					current.Text = strData.Substring(current.Start, current.Length);
				}
			}
			catch (Exception ex)
			{
				log.Error("Error marking", ex);
			}
			int intIgnoreCount = 0;
			// A range becomes Invalid as soon as one of its feedbacks is Updated. It becomes
			// Ignored when every feedback is Ignored and none is Updated. Otherwise its State is
			// left as it was.
			for (int i = 0; i < m_lstRanges.Count; i++)
			{
				rngMerged = m_lstRanges[i] as ErrorRange;
				ArrayList lstMergedFeedbacks = rngMerged.Feedbacks;
				intIgnoreCount = 0;
				for (int j = 0; j < lstMergedFeedbacks.Count; j++)
				{
					Feedback fbFeedback = lstMergedFeedbacks[j] as Feedback;

					if (fbFeedback.Ignored)
					{
						intIgnoreCount++;
					}
					if (fbFeedback.Updated)
					{
						rngMerged.State = ErrorRange.RangeState.Invalid;
						break;
					}
				}
				if (rngMerged.State != ErrorRange.RangeState.Invalid)
				{
					if (intIgnoreCount == lstMergedFeedbacks.Count)
					{
						rngMerged.State = ErrorRange.RangeState.Ignored;
					}
				}
			}

			// Only ranges that are not Invalid, InCorrect or Ignored get a text field, with ID
			// index+1; CreateTextFieldFromRange may itself set InCorrect. With no active feedback
			// of the display mode's kind, a range keeps its field but gets no colour. With one, it
			// takes that rule's ColorCode, and with several it takes RuleOverlapColor. Other
			// display modes get fields only.
			for (int i = 0; i < m_lstRanges.Count; i++)
			{
				rngMerged = m_lstRanges[i] as ErrorRange;
				if (rngMerged.State != ErrorRange.RangeState.Invalid)
				{
					if (rngMerged.State != ErrorRange.RangeState.InCorrect)
					{
						if (rngMerged.State != ErrorRange.RangeState.Ignored)
						{
							if (CreateTextFieldFromRange(rngMerged, i))
							{
								if (m_intErrorDisplayMode == (int)CorrectEnglishOptions.ErrorModeTypes.Grammar)
								{
									int intGrammarCount = rngMerged.GetActiveGrammarFeedbackCount();
									if (intGrammarCount == 0)
									{
										continue;
									}
									switch (intGrammarCount)
									{
										case 1:
											Feedback fbFirst = rngMerged.GetFirstActiveGrammarFeedback();
											if (fbFirst == null)
											{
												// When the first active feedback or its rule cannot
												// be found, the range keeps its field but is not
												// coloured or underlined.
												continue;
											}
											Rule rulCode = Rules[fbFirst.RuleClassID] as Rule;
											if (rulCode == null)
											{
												continue;
											}
											txtScratch.Selection.Start = rngMerged.Start;
											txtScratch.Selection.Length = rngMerged.Length;
											switch (ApplicationOptions.ErrorMarking)
											{
												case CorrectEnglishOptions.ErrorMarkingTypes.None:
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
													txtScratch.Selection.TextBackColor = rulCode.ColorCode;
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
													SetRedUnderline();
													break;
											}
											break;

										default:
											txtScratch.Selection.Start = rngMerged.Start;
											txtScratch.Selection.Length = rngMerged.Length;
											switch (ApplicationOptions.ErrorMarking)
											{
												case CorrectEnglishOptions.ErrorMarkingTypes.None:
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
													txtScratch.Selection.TextBackColor = ApplicationOptions.RuleOverlapColor;
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
													SetRedUnderline();
													break;
											}
											break;
									}
								}
								else if (m_intErrorDisplayMode == (int)CorrectEnglishOptions.ErrorModeTypes.WordChoice)
								{
									int intWordChoiceCount = rngMerged.GetActiveWordChoiceFeedbackCount();
									if (intWordChoiceCount == 0)
									{
										continue;
									}
									switch (intWordChoiceCount)
									{
										case 1:
											Feedback fbFirst = rngMerged.GetFirstActiveWordChoiceFeedback();
											if (fbFirst == null)
											{
												continue;
											}
											Rule rulCode = Rules[fbFirst.RuleClassID] as Rule;
											if (rulCode == null)
											{
												continue;
											}
											txtScratch.Selection.Start = rngMerged.Start;
											txtScratch.Selection.Length = rngMerged.Length;
											switch (ApplicationOptions.ErrorMarking)
											{
												case CorrectEnglishOptions.ErrorMarkingTypes.None:
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
													txtScratch.Selection.TextBackColor = rulCode.ColorCode;
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
													SetRedUnderline();
													break;
											}
											break;
										default:
											txtScratch.Selection.Start = rngMerged.Start;
											txtScratch.Selection.Length = rngMerged.Length;
											switch (ApplicationOptions.ErrorMarking)
											{
												case CorrectEnglishOptions.ErrorMarkingTypes.None:
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
													txtScratch.Selection.TextBackColor = ApplicationOptions.RuleOverlapColor;
													break;
												case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
													SetRedUnderline();
													break;
											}
											break;

									}
								}
							}
						}
					}
				}
			}

			// Clearing undo after the edits means undo cannot take back the field and marking
			// changes.
			txtScratch.Selection.Start = 0;
			txtScratch.Selection.Length = 0;

			txtScratch.ClearUndo();

			m_blnTrackTextChanges = true;
			Monitor.Exit(m_objTestProcessLock);
		}

		/// <summary>
		/// Walks running sentence lengths and returns the last sentence that ends before position
		/// intStart, with Start, End and Text set. Example with lengths 4, 4, 3 and intStart 5: the
		/// first sentence, 0..3, is kept; the running total 8 then exceeds 5, so 0..3 is returned.
		/// If intStart lies in the first sentence, a new ErrorRange with unset fields comes back.
		/// </summary>
		private ErrorRange GetSentenceRange(int intStart, string[] strSentences)
		{
			int intStartIndex = 0;
			ErrorRange rngPrev = new ErrorRange();
			for (int i = 0; i < strSentences.Length; i++)
			{
				intStartIndex += strSentences[i].Length;
				if (intStartIndex > intStart)
				{
					break;
				}
				rngPrev.Start = intStartIndex - strSentences[i].Length;
				rngPrev.End = intStartIndex - 1;
				rngPrev.Text = strSentences[i];
			}
			return rngPrev;
		}

		private void RemoveRedUnderline()
		{
			// Clears the red zigzag on the current selection; other underline flags stay.
			txtScratch.Selection.Underline = txtScratch.Selection.Underline & ~(TXTextControl.FontUnderlineStyle)FA_UL_REDZIGZAG;
		}

		/// <summary>
		/// ORs the red zigzag bit into the selection's underline flags, leaving any other underline
		/// style in place; RemoveRedUnderline clears the same bit.
		/// </summary>
		private void SetRedUnderline()
		{
			txtScratch.Selection.Underline = txtScratch.Selection.Underline | (TXTextControl.FontUnderlineStyle)FA_UL_REDZIGZAG;
		}

		/// <summary>
		/// Turns the span of range into a text field whose ID is intErrorID+1, so index 0 gives ID
		/// 1. It marks the range InCorrect and returns false when the control does not select the
		/// full span. It returns false with the fatal flag set when deleting the selected text
		/// leaves the document length unchanged. When no field can be added, it returns whether an
		/// existing link or target covering range.Start took the ID.
		/// </summary>
		private bool CreateTextFieldFromRange(ErrorRange range, int intErrorID)
		{
			TXTextControl.TextField txtField = new TXTextControl.TextField();
			txtField.ShowActivated = false;
			txtField.Name = string.Empty;
			txtField.ID = intErrorID + 1;

			// The length before deletion is compared afterwards to confirm the text was really
			// removed.
			int intLen = txtScratch.Text.Length;

			txtScratch.InputPosition = new TXTextControl.InputPosition(range.Start + range.Length);

			if (txtScratch.TextFields.CanAdd)
			{
				txtScratch.Selection.Start = range.Start;
				txtScratch.Selection.Length = range.Length;
				string strSelText = txtScratch.Selection.Text;
				// A selection of a different length than requested means the range does not fit
				// the current text.
				if (txtScratch.Selection.Length != range.Length)
				{
					range.State = ErrorRange.RangeState.InCorrect;
					return false;
				}

				// The text moves into the field: the field holds the selected text and the
				// selection is emptied before TextFields.Add.
				txtField.Text = strSelText;
				txtScratch.Selection.Text = string.Empty;
				if (txtScratch.Text.Length == intLen)
				{
					log.Fatal(string.Format("Failed to empty \"{0}\" at {1}",
						strSelText, txtScratch.Selection.Start));
					m_blnProcessFatalExceptions = true;
					return false;
				}
				txtScratch.TextFields.Add(txtField);
			}
			else
			{
				bool blnMatched = false;
				foreach (TXTextControl.HypertextLink link in txtScratch.HypertextLinks)
				{
					// Start - 1 converts the control's position to the zero-based offsets ranges
					// use, as in ReplaceTextFieldWithText. An item matches when it starts at or
					// before range.Start and reaches it. Each of the three loops stops at its
					// first match, but all three run.
					int intStart = link.Start - 1;
					int intEnd = intStart + link.Length;
					if (intStart <= range.Start &&
						intEnd >= range.Start)
					{
						txtScratch.Selection.Start = range.Start;
						txtScratch.Selection.Length = range.Length;
						link.ID = intErrorID + 1;
						blnMatched = true;
						break;
					}
				}

				foreach (TXTextControl.DocumentLink link in txtScratch.DocumentLinks)
				{
					int intStart = link.Start - 1;
					int intEnd = intStart + link.Length;
					if (intStart <= range.Start &&
						intEnd >= range.Start)
					{
						txtScratch.Selection.Start = range.Start;
						txtScratch.Selection.Length = range.Length;
						link.ID = intErrorID + 1;
						blnMatched = true;
						break;
					}
				}

				foreach (TXTextControl.DocumentTarget target in txtScratch.DocumentTargets)
				{
					int intStart = target.Start - 1;
					int intEnd = intStart + target.Length;
					if (intStart <= range.Start &&
						intEnd >= range.Start)
					{
						txtScratch.Selection.Start = range.Start;
						txtScratch.Selection.Length = range.Length;
						target.ID = intErrorID + 1;
						blnMatched = true;
						break;
					}
				}
				return blnMatched;
			}
			return true;
		}

		/// <summary>
		/// Undoes the marking of one field. The field is removed unless it is a link, target or
		/// page number field. Its former span is then selected and either gets the window colour
		/// back or loses the red zigzag, per the current ErrorMarking option. Start and Length are
		/// read first because the field is gone afterwards, and the caret position is restored at
		/// the end.
		/// </summary>
		private void ReplaceTextFieldWithText(TXTextControl.TextField txtfld)
		{
			int inputPosition = txtScratch.InputPosition.TextPosition;
			int intStart = txtfld.Start - 1;
			int intLength = txtfld.Length;

			// remove only if it is not a hyperlink
			if (!(txtfld is TXTextControl.HypertextLink) &&
				!(txtfld is TXTextControl.DocumentLink) &&
				!(txtfld is TXTextControl.DocumentTarget) &&
				!(txtfld is TXTextControl.PageNumberField))
			{
				txtScratch.TextFields.Remove(txtfld, true);
			}
			txtScratch.Selection.Start = intStart;
			txtScratch.Selection.Length = intLength;
			switch (ApplicationOptions.ErrorMarking)
			{
				case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
					txtScratch.Selection.TextBackColor = SystemColors.Window;
					break;
				case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
					RemoveRedUnderline();
					break;
				case CorrectEnglishOptions.ErrorMarkingTypes.None:
					break;
			}
			txtScratch.InputPosition = new TXTextControl.InputPosition(inputPosition);
		}

		/// <summary>
		/// Works like the other overload but also writes strText over the field's former span, and
		/// it removes a PageNumberField as well; the caret returns to its old numeric position.
		/// </summary>
		private void ReplaceTextFieldWithText(TXTextControl.TextField txtfld, string strText)
		{
			int inputPosition = txtScratch.InputPosition.TextPosition;
			int intStart = txtfld.Start - 1;
			int intLength = txtfld.Length;

			int oldLength;
			string strOldText;
			oldLength = txtScratch.Text.Length;
			strOldText = txtfld.Text;

			// remove only if it is not a hyperlink
			if (!(txtfld is TXTextControl.HypertextLink) &&
				!(txtfld is TXTextControl.DocumentLink) &&
				!(txtfld is TXTextControl.DocumentTarget))
			{
				txtScratch.TextFields.Remove(txtfld, true);
			}
			txtScratch.Selection.Start = intStart;
			txtScratch.Selection.Length = intLength;
			switch (ApplicationOptions.ErrorMarking)
			{
				case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
					txtScratch.Selection.TextBackColor = SystemColors.Window;
					break;
				case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
					RemoveRedUnderline();
					break;
				case CorrectEnglishOptions.ErrorMarkingTypes.None:
					break;
			}
			txtScratch.Selection.Text = strText;
			txtScratch.InputPosition = new TXTextControl.InputPosition(inputPosition);
		}

		/// <summary>
		/// Cuts a range holding several feedbacks into consecutive, non-overlapping pieces at every
		/// feedback start and end. Example: spans 10..14 and 12..17 give limits 10 start, 12 start,
		/// 14 end and 17 end, and so the pieces 10..11, 12..14 and 15..17. The middle piece carries
		/// both feedbacks and the others one each. Pieces are chained through Previous and Next,
		/// then each goes through FixRange.
		/// </summary>
		private ArrayList SplitRange(ErrorRange rangeMerged, string strData)
		{
			ArrayList lstRanges = new ArrayList();
			ArrayList lstLimits = new ArrayList();

			for (int i = 0; i < rangeMerged.Feedbacks.Count; i++)
			{
				Feedback activeFeedback = rangeMerged.Feedbacks[i] as Feedback;
				// Zero-length highlights add no limits, but one is still attached below to a piece
				// that contains its offset.
				if (activeFeedback.HighlightLength != 0)
				{
					Limit limitStart = new Limit(activeFeedback.HighlightOffset);
					limitStart.IsStart = true;
					Limit limitEnd = new Limit(activeFeedback.HighlightOffset +
						activeFeedback.HighlightLength - 1);
					limitEnd.IsStart = false;
					lstLimits.Add(limitStart);
					lstLimits.Add(limitEnd);
				}
			}
			lstLimits.Sort();
			ArrayList lstDiscard = new ArrayList();
			// Drops a limit that equals an earlier one of the same kind, so two feedbacks starting
			// at one offset give a single cut; this repeats until nothing is dropped. The inner
			// loop stops at the first larger value, which relies on the sort above.
			do
			{
				lstDiscard.Clear();

				for (int i = 0; i < lstLimits.Count - 1; i++)
				{
					Limit l1 = lstLimits[i] as Limit;
					for (int j = i + 1; j < lstLimits.Count; j++)
					{
						Limit l2 = lstLimits[j] as Limit;
						if (l1.Value < l2.Value)
						{
							break;
						}
						if (l1.Value == l2.Value)
						{
							if (l1.IsStart == l2.IsStart)
							{
								lstDiscard.Add(l2);
							}
						}
					}
				}
				for (int i = 0; i < lstDiscard.Count; i++)
				{
					Limit l1 = lstDiscard[i] as Limit;
					lstLimits.Remove(l1);
				}
			} while (lstDiscard.Count != 0);
			ErrorRange previous = null;

			// Pieces run from intCurrentStart. A start limit ends the piece just before itself. An
			// end limit ends the piece on its own position, and the next piece begins one after
			// it.
			int intCurrentStart = (lstLimits[0] as Limit).Value;

			for (int i = 1; i < lstLimits.Count; i++)
			{
				Limit current = lstLimits[i] as Limit;
				ErrorRange range = new ErrorRange();
				range.Start = intCurrentStart;
				if (current.IsStart)
				{
					// A start limit at the current start would give an empty piece, so it is
					// skipped and the new range object is dropped.
					if (current.Value == intCurrentStart)
					{
						continue;
					}
					else
					{
						range.End = current.Value - 1;
						intCurrentStart = current.Value;
					}
				}
				else
				{
					range.End = current.Value;
					intCurrentStart = current.Value + 1;
				}
				if (previous != null)
				{
					range.Previous = previous;
					previous.Next = range;
				}
				for (int j = 0; j < rangeMerged.Feedbacks.Count; j++)
				{
					Feedback activeFeedback = rangeMerged.Feedbacks[j] as Feedback;
					int intHiStart = activeFeedback.HighlightOffset;
					int intHiEnd = intHiStart + activeFeedback.HighlightLength - 1;

					// A feedback belongs to a piece if its start or end lies in the piece or it
					// spans the whole piece; the Contains checks keep it from being added twice.
					if ((intHiStart >= range.Start && intHiStart <= range.End) ||
						(intHiEnd >= range.Start && intHiEnd <= range.End))
					{
						if (!range.Feedbacks.Contains(activeFeedback))
						{
							range.Feedbacks.Add(activeFeedback);
						}
					}
					else
					{
						if (intHiStart < range.Start && intHiEnd > range.End)
						{
							if (!range.Feedbacks.Contains(activeFeedback))
							{
								range.Feedbacks.Add(activeFeedback);
							}
						}
					}
				}
				previous = range;
				lstRanges.Add(range);
			}

			ArrayList lstFixedRanges = new ArrayList();
			for (int i = 0; i < lstRanges.Count; i++)
			{
				ErrorRange rngRange = lstRanges[i] as ErrorRange;
				lstFixedRanges.AddRange(FixRange(rngRange, strData));
			}

			return lstFixedRanges;
		}
	}
}
