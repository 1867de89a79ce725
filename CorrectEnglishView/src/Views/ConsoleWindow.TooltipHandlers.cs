/*
 * Scores an essay through two web services and drives the error tooltip shown over the txtScratch
 * editor. EssayScoringTask calls the readability service, turns its FKGradeLevel into a prompt
 * code, then sends the text and that code to the essay scoring service; each call repeats when a
 * timeout under an automatic proxy setting causes the proxy to be marked bad. The tooltip code
 * finds the field under the mouse, shows it after one timer fires and hides it through
 * m_timerTooltipDuration once the mouse leaves that field. The ignore, add-word, replace and
 * next/previous handlers share m_txtfldTooltip, m_lstRanges and m_intErrorDisplayMode, where a
 * field's ID is its range's index in m_lstRanges plus one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TXTextControl;
using System.Text;
using VelteVel.Services;
using System.Web;
using System.Web.Services.Protocols;
using Microsoft.Win32;
using System.Net;
using System.Resources;
using log4net;
using VelteVel.ConnectionHelper;

namespace VelteVel.Views
{
	/// <summary>
	/// ConsoleWindow inherits from the .NET Form class and acts as the main 
	/// user interface for the CorrectEnglish.
	/// </summary>
    public partial class ConsoleWindow : System.Windows.Forms.Form
    {
		/// <summary>
		/// The two methods to call the services are seperated because we need to 
		/// check the result's score property to determine the serviceid/promptcode
		/// </summary>
		private bool EssayScoringTask(string strText)
		{
			// Return value. The catch-all handlers set it false, and so does a ServiceException
			// from the essay call; a web or SOAP failure of the essay call still returns true with
			// m_EssayResult left null.
			bool bln = true;

			// Controls both do/while loops below. It turns true only after a timeout under an
			// auto-config or auto-discovery proxy, once that proxy has been marked bad, so the
			// same request is sent again.
			bool blnOverRidenProxy = false; 

			// Both results are cleared first, so a failed call leaves null rather than the
			// previous essay's result; the prompt code check after the first loop depends on this.
			m_ReadabilityResult = null;
			m_EssayResult = null;

			string strPromptCode = String.Empty;

			ReadabilityService readability = null;
			ReadabilityRequest request1 = new ReadabilityRequest();
			request1.key = "YOUR_SERVICE_KEY";
			request1.studentID = m_strLicenseKey;
			request1.essayText = strText;

			// The body runs at least once and repeats only while the WebException handler asks for
			// a retry; any other outcome, success or a recorded error, ends the loop.
			do
			{
				blnOverRidenProxy = false;
				try
				{
					// The service is fetched again on every pass, so a retry goes through
					// GetService and SetServiceConnection again after the timed-out proxy was
					// marked. A missing service, or one of another type, gives null through the
					// as-cast and is handled by the else branch.
					readability = factory.GetService("READABILITY") as ReadabilityService;
					if (readability != null)
					{
						// Check for a service connection
						if (Utility.SetServiceConnection(readability, ApplicationOptions.ConnectionSetting))
						{
							m_ReadabilityResult = readability.getReadability(request1);
						}
						else
						{
							// No usable connection: the fatal flag is set, the proxy marks for
							// this service URL are reset with MarkAllProxiesValid, and the error
							// is recorded without sending the request.
							m_blnProcessFatalExceptions = true;
							ConnectionUtility cu = ConnectionUtility.CreateInstance();
							cu.MarkAllProxiesValid(readability.Url);
							log.Error("No valid proxy found.");
							m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), "No valid proxy found.", null,
								ExceptionHandler.SeverityLevel.Error);
						}
					}
					else
					{
						m_blnProcessFatalExceptions = true;
						log.Fatal("Readability service not available.");
						m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), "Service not available.", null,
							ExceptionHandler.SeverityLevel.Error);
					}
				}
				catch(WebException webX)
				{
					// A cancelled request is dropped quietly: nothing is logged or recorded, and
					// the loop ends with m_ReadabilityResult still null.
					if (webX.Status != WebExceptionStatus.RequestCanceled)
					{
						ConnectionUtility cu = ConnectionUtility.CreateInstance();
						// Only a timeout while a proxy setting exists, and only with an
						// auto-config URL or auto-discovery proxy type, leads to a retry; the
						// proxy that was used is marked false for this URL before the loop
						// repeats.
						if (cu.ProxySetting != null && webX.Status == WebExceptionStatus.Timeout)
						{
							if ((cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL) ||
								(cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY))
							{
								blnOverRidenProxy = true;
								cu.MarkProxy(readability.Url, readability.Proxy, false);
							}
						}

						if (!blnOverRidenProxy)
						{
							m_blnProcessFatalExceptions = true;
							log.Fatal("Web exception while getting Readability result", webX);
							ServiceException sev = ServiceUtility.ProcessWebError(webX, "Readability"); //not thrown. Just used to build the message.
							m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), sev.Advice, webX,
								ExceptionHandler.SeverityLevel.Error);
						}
					}
				}
				catch(SoapException soapX)
				{
					m_blnProcessFatalExceptions = true;
					log.Fatal("Soap exception while getting Readability result", soapX);
					// SOAP faults are wrapped in a ServiceException only to obtain its Advice text
					// for the error list; it is not thrown.
					ServiceException sev = new ServiceException("Soap exception", soapX, "Server Error", CException.SeverityLevel.Error, "Readability");
					m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), sev.Advice, soapX,
						ExceptionHandler.SeverityLevel.Error);
				}
				catch(ServiceException sev)
				{
					// Fatal severity sets the fatal flag and logs as fatal, Error only logs; other
					// severities are neither logged nor flagged, but every ServiceException is
					// recorded below.
					switch (sev.Severity)
					{
						case CException.SeverityLevel.Fatal :
							log.Fatal("Service exception while getting readability result", sev);
							m_blnProcessFatalExceptions = true;
							break;
						case CException.SeverityLevel.Error :
							log.Error("Service exception while getting readability result", sev);
							break;
					}

					m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), sev.Advice, sev,
						ExceptionHandler.SeverityLevel.Error);
				}
				catch(Exception e)
				{
					// Any other exception makes the method return false and is also treated as
					// fatal.
					bln = false;
					log.Fatal("Untrapped exception while getting readability result", e);
					m_blnProcessFatalExceptions = true;
					m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), e.Message, e,
						ExceptionHandler.SeverityLevel.Error);
				}
			}
			while(blnOverRidenProxy);

			// Use the readability result to determine the prompt code
			if (m_ReadabilityResult != null 
				&& m_ReadabilityResult.resultCode == "OK" 
				&& m_ReadabilityResult.statistics != null)
			{
				// Analyze the statistics to get the prompt code of the essay
				if (m_ReadabilityResult.statistics.FKGradeLevel < 6) 
				{
					// Worked example: FKGradeLevel 5.9 gives ESUNI6, 6 or 7.5 gives MSUNI6, and 8
					// or more gives HSUNI6.
					strPromptCode = "ESUNI6";
				}
				else if (m_ReadabilityResult.statistics.FKGradeLevel >= 6 && m_ReadabilityResult.statistics.FKGradeLevel < 8)
				{
					strPromptCode = "MSUNI6";
				}
				else if (m_ReadabilityResult.statistics.FKGradeLevel >= 8)
				{
					strPromptCode = "HSUNI6";
				}	
			}
			else // There was really no point in going ahead with call for scoring
			{
				// Without an OK readability result that has statistics there is no prompt code, so
				// the essay service is never called; any error was already recorded in the loop
				// above.
				return false;
			}

			// Same retry pattern as the readability call, now asking for GradeEssay with the
			// prompt code chosen above.
			EssayService essay = null;
			Request request2 = new Request();
			request2.method = "GradeEssay";
			request2.key = "YOUR_SERVICE_KEY";
			request2.studentID = m_strLicenseKey;
			request2.promptCode = strPromptCode;
			request2.essayText = strText;

			do
			{
				blnOverRidenProxy = false;
				try
				{
					essay = factory.GetService("ESSAY_SCORING") as EssayService;
					if (essay != null)
					{
						// Check for a service connection
						if (Utility.SetServiceConnection(essay, ApplicationOptions.ConnectionSetting))
						{
							m_EssayResult = essay.gradeEssay(request2);
						}
						else
						{
							m_blnProcessFatalExceptions = true;
							ConnectionUtility cu = ConnectionUtility.CreateInstance();
							cu.MarkAllProxiesValid(essay.Url);
							log.Error("No valid proxy found.");
							m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), "No valid proxy found.", null,
								ExceptionHandler.SeverityLevel.Error);
						}
					}
					else
					{
						m_blnProcessFatalExceptions = true;
						log.Fatal("Essay service not available.");
						m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), "Service not available.", null,
							ExceptionHandler.SeverityLevel.Error);
					}
				}
				catch(WebException webX)
				{
					if (webX.Status != WebExceptionStatus.RequestCanceled)
					{
						ConnectionUtility cu = ConnectionUtility.CreateInstance();
						if (cu.ProxySetting != null && webX.Status == WebExceptionStatus.Timeout)
						{
							if ((cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL) ||
								(cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY))
							{
								blnOverRidenProxy = true;
								cu.MarkProxy(essay.Url, essay.Proxy, false);
							}
						}

						if (!blnOverRidenProxy)
						{
							m_blnProcessFatalExceptions = true;
							log.Fatal("Web exception while getting Essay result", webX);
							ServiceException sev = ServiceUtility.ProcessWebError(webX, "Essay"); //not thrown. Just used to build the message.
							m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), sev.Advice, webX,
								ExceptionHandler.SeverityLevel.Error);
						}
					}
				}
				catch(SoapException soapX)
				{
					m_blnProcessFatalExceptions = true;
					// soap excpetions are fatal as the service is thrown ex from web methods
					log.Fatal("Soap exception while getting Essay result", soapX);
					ServiceException sev = new ServiceException("Soap exception", soapX, "Server Error", CException.SeverityLevel.Error, "Essay");
					m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), sev.Advice, soapX,
						ExceptionHandler.SeverityLevel.Error);
				}
				catch(ServiceException sev)
				{
					// Unlike the readability call, a ServiceException here makes the method return
					// false.
					bln = false;
					switch (sev.Severity)
					{
						case CException.SeverityLevel.Fatal :
							log.Fatal("Service exception while getting essay result", sev);
							m_blnProcessFatalExceptions = true;
							break;
						case CException.SeverityLevel.Error :
							log.Error("Service exception while getting essay result", sev);
							break;
					}
					
					m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), sev.Advice, sev,
						ExceptionHandler.SeverityLevel.Error);
				}
				catch(Exception e)
				{
					bln = false;
					log.Fatal("Untrapped exception while getting essay result", e);
					m_blnProcessFatalExceptions = true;
					m_exhandlerServices.AddException(ResErrMessages.GetString("SCORING_PERFORM_FAILED"), e.Message, e,
						ExceptionHandler.SeverityLevel.Error);
				}
			}
			while(blnOverRidenProxy);
			return bln;
		}

		/// <summary>
		/// Given the X and Y coordinates, returns the TextField object at that position, if any.
		/// </summary>
		/// <param name="X">X coordinate</param>
		/// <param name="Y">Y coordinate</param>
		private TextField GetTextFieldAt(int X, int Y)
		{
			// Maps a point in txtScratch client coordinates to a field by searching TextFields,
			// then HypertextLinks, then DocumentLinks, then DocumentTargets, stopping at the first
			// match.
			TextField txtfldReturn = null;
            Point pt = new Point(X, Y);
			bool blnFound = false;

			// Get the text char at the given point
			TextChar ptc = txtScratch.TextChars.GetItem(pt, false);

            // No character at the point (for example empty space past the text) means null is
            // returned.
            if (ptc != null)
            {
                int intPosition = ptc.Number;	   // Get its position

                // First try to find the correct underline field in the TextFields
                foreach (TextField txtfld in txtScratch.TextFields)
                {
                    // The end check is inclusive: a field with Start 10 and Length 5 matches
                    // positions 10 through 15, so where two fields touch, the one met first in
                    // search order wins.
                    if (txtfld.Start <= intPosition && txtfld.Start+txtfld.Length >= intPosition)
                    {
                        txtfldReturn = txtfld;
                        blnFound = true;
                        break;
                    }
                }

                // Now try to find the correct hypertextlink
                if (!blnFound)
                {
                    foreach (HypertextLink htl in txtScratch.HypertextLinks)
                    {
                        if (htl.Start <= intPosition && htl.Start + htl.Length >= intPosition)
                        {
                            txtfldReturn = htl;
                            blnFound = true;
                            break;
                        }
                    }
                }

                // Now try to find the correct DocumentLink
                if (!blnFound)
                {
                    foreach (DocumentLink dlink in txtScratch.DocumentLinks)
                    {
                        if (dlink.Start <= intPosition && dlink.Start + dlink.Length >= intPosition)
                        {
                            txtfldReturn = dlink;
                            blnFound = true;
                            break;
                        }
                    }
                }

                // Now try to find the correct Document Target
                if (!blnFound)
                {
                    foreach (DocumentTarget dtarget in txtScratch.DocumentTargets)
                    {
                        if (dtarget.Start <= intPosition && dtarget.Start + dtarget.Length >= intPosition)
                        {
                            txtfldReturn = dtarget;
                            blnFound = true;
                            break;
                        }
                    }
                }
            }

			return txtfldReturn;
		}

		//This is compute expensive as we need to collect the textfields, HypertextLinks,
		//documentlinks, documenttargets, sort it etc
		private TextField GetNextTextField(TextField txtfldReference, bool blnBackwards)
		{
			TextField txtfldReturn = null;
            // Fields of all four kinds are merged into one list so navigation follows document
            // order instead of collection order.
            System.Collections.ArrayList al = new System.Collections.ArrayList();

			al.AddRange(txtScratch.TextFields);
			al.AddRange(txtScratch.HypertextLinks);
			al.AddRange(txtScratch.DocumentLinks);
			al.AddRange(txtScratch.DocumentTargets);

			//The ICollections are sorted by the start property
            al.Sort(new TextFieldComparer());

            // With no reference, the first valid field in document order is returned, or null if
            // there is none.
            if (txtfldReference == null)
            {
                for (int i = 0; i < al.Count; i++)
                {
                    TextField txtfld = al[i] as TextField;
                    if (IsTextFieldValid(txtfld))
                    {
                        txtfldReturn = txtfld;
                        break;
                    }
                }
                return txtfldReturn;
            }

			bool blnFound = false;

			// Loop thru the list and trying and find if we have the reference txtfield
			for(int i = 0; i < al.Count; i++)
			{
				TextField txtfld = al[i] as TextField;
				if (txtfld == null)
				{
					continue;
				}
				// At any stage if we are backward just set it to the last text field we saw
				if (blnBackwards)
				{
					// Backwards: every valid field before the reference overwrites the result, so
					// on reaching the reference (matched by ID) the result is the nearest valid
					// field before it.
					if(txtfld.ID != txtfldReference.ID)
					{
						if (IsTextFieldValid(txtfld))
						{
							txtfldReturn = txtfld;
						}
					}
					else
					{
						break;
					}
				}
				else // Its forward
				{
					if (blnFound == true)
					{
						if (IsTextFieldValid(txtfld))
						{
							txtfldReturn = txtfld;
							break;
						}
					}
					else
					{
						// Forward: valid fields seen before the reference are recorded, but
						// finding the reference clears the result so only a valid field after it
						// can be returned. If the reference is never found, the last valid field
						// in the list remains.
						if (txtfld.ID == txtfldReference.ID)
						{
							blnFound = true;
							txtfldReturn = null;
						}
						else if (IsTextFieldValid(txtfld))
						{
							txtfldReturn = txtfld;
						}
					}
				}
			}
			//Nothing found, so just return the reference field
			if (txtfldReturn == null)
			{
				// When no neighbour exists, the reference itself is returned, so callers never get
				// null for a non-null reference.
				txtfldReturn = txtfldReference;
			}
			return txtfldReturn;
		}

		private bool IsTextFieldValid(TextField txtfld)
		{
			if (txtfld == null) 
			{
				return false;
			}

			bool blnReturn = false;
			// The field ID is a 1-based index into m_lstRanges: ID 3 reads m_lstRanges[2]. IDs of
			// 0 or below, or past the list, are never valid.
			int intErrorRange = txtfld.ID;
			if (intErrorRange > 0 && intErrorRange <= m_lstRanges.Count)
			{
				ErrorRange er = m_lstRanges[intErrorRange-1] as ErrorRange;

				// Mode 1 needs active grammar feedback and mode 2 active word choice feedback; any
				// other mode makes every field invalid.
				switch (m_intErrorDisplayMode)
				{
					case 1: //grammar
					{
						if(er.GetActiveGrammarFeedbackCount() > 0) 
						{
							blnReturn = true;
						}
						break;
					}
					case 2: //writing
					{
						if(er.GetActiveWordChoiceFeedbackCount() > 0) 
						{
							blnReturn = true;
						}
						break;
					}
				}
			}
			return blnReturn;
		}

		// Get rid of the error if the page is changed /scrolled. Some dialogs
		// still wont go. Should we get rid of the dialogs ?
		private void m_timerPopupError_Tick(object sender, System.EventArgs e)
		{
			// Both timers are stopped first, so the popup delay fires only once per hover and an
			// old duration countdown cannot hide the new tooltip.
			m_timerPopupError.Stop();
			m_timerTooltipDuration.Stop();
			if (m_txtfldMouseOver == null)
			{
				return;
			}
			// The hovered field becomes the tooltip field that the other handlers act on; a field
			// whose ID has no range is not shown.
			m_txtfldTooltip = m_txtfldMouseOver;
			ErrorRange range = null;
			
			if (m_txtfldTooltip.ID >= 1 && m_txtfldTooltip.ID <= m_lstRanges.Count)
			{
				range = m_lstRanges[m_txtfldTooltip.ID - 1] as ErrorRange;
			}

			if (range == null) 
			{
				return;
			}
			tooltipError.Rules = Rules;
			tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
			tooltipError.Range = range;
			// An empty size is passed, so when the tooltip goes below the point its top sits at
			// the mouse point itself rather than under a character.
			PositionTooltip(new Rectangle(m_ptTooltipLocation, Size.Empty));
			tooltipError.ShowTooltip(null);
			m_timerTooltipDuration.Start();
		}

		private void m_timerPopupDuration_Tick(object sender, System.EventArgs e)
		{
			// If so, check to see if we are currently displaying an error in response
			// to that character. If we are, restart the timer.
			Point pt = txtScratch.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
			// The mouse position is read on each tick and turned into txtScratch client
			// coordinates, as GetTextFieldAt expects.
			TextField txtfld = GetTextFieldAt(pt.X, pt.Y);
		    
			// Still over the same field (compared by ID): the timer is left running so the check
			// repeats on the next tick.
			if ((m_txtfldTooltip != null) && (txtfld != null) && (m_txtfldTooltip.ID == txtfld.ID))
			{
				m_blnDisplayingPopupError = false;
				return;
			}

			// No TextField or different TextField so close tooltip
            m_timerTooltipDuration.Stop();
			tooltipError.HideTooltip(false);
		}

		/// <summary>
		/// The tooltip asks for more time by restarting the duration countdown.
		/// </summary>
		private void tooltipError_ExtendPopupDuration(object sender, System.EventArgs e)
		{
			m_timerTooltipDuration.Start();
		}
		private void tooltipError_TooltipClosed(object sender, System.EventArgs e)
		{
			// With no tooltip field, the duration tick always hides the tooltip, and the replace
			// handler returns at once.
			m_txtfldTooltip = null;
		}

		/// <summary>
		/// On ignore, we need to remove the textfield, the associated DocumentTarget, Collect this error range
		/// ,set the range to not have this feedback, update the persistence(error and ignored word) and move on 
		/// to the next error
		/// </summary>
		private void tooltipError_IgnoreFeedback(object sender, IgnoreEventArgs ie)
		{
			// Reads m_txtfldTooltip.ID without a null check, so a tooltip field must be set. If it
			// is also the field of the current error walk, that walk moves on first.
			if ((m_txtfldCurrent != null) && (m_txtfldCurrent.ID == m_txtfldTooltip.ID))
			{
				MoveOnToError(null);
			}
			// Text property processing and change tracking are turned off while IgnoreError edits
			// the document, and both are turned back on at the end.
			m_blnProcessTextProperties = false;
			m_blnTrackTextChanges = false;
			// The two branches differ only in the third IgnoreError argument, which is true for
			// ignore-all.
			if (ie.IgnoreAll) //we move to next error only in case of ignore all
			{
				if (ApplicationOptions.MoveOnToNextError)
				{
					TextField txtfld = null;
					// The feedback items form a doubly linked list; the walk goes back to the head
					// so every item of the chain is ignored, not only the one clicked.
					Feedback feedbackStart = ie.FeedbackIgnore;
					while (feedbackStart.Previous != null)
					{
						feedbackStart = feedbackStart.Previous;
					}

					while (feedbackStart != null)
					{
						// Each call returns the field to show next; only the value from the last
						// item in the chain is used.
						txtfld = IgnoreError(feedbackStart, m_txtfldTooltip, true, true);
						feedbackStart = feedbackStart.Next;
					}

					// A next field moves the tooltip to it and restarts the auto-hide countdown;
					// with none, the tooltip is hidden.
					if (txtfld != null)
					{
						txtfld.ScrollTo();                  
						m_txtfldTooltip = txtfld;
						PositionTooltip(GetTextFieldLocation(txtfld));
						tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
						if (txtfld.ID >= 1 && txtfld.ID <= m_lstRanges.Count)
						{
							tooltipError.Range = m_lstRanges[txtfld.ID - 1] as ErrorRange;
						}
						else
						{
							tooltipError.Range = null;
						}
						tooltipError.ShowTooltip(null);
						m_timerTooltipDuration.Start();
					}
					else
					{
						tooltipError.HideTooltip(true);
					}
				}
				else
				{
					Feedback feedbackStart = ie.FeedbackIgnore;
					while (feedbackStart.Previous != null)
					{
						feedbackStart = feedbackStart.Previous;
					}

					while (feedbackStart != null)
					{
						// Passing a null field asks IgnoreError for no next field, and the tooltip
						// is then hidden.
						IgnoreError(feedbackStart, (TextField)null, true, true);
						feedbackStart = feedbackStart.Next;
					}
					tooltipError.HideTooltip(true);
				}

			}
			else
			{
				if (ApplicationOptions.MoveOnToNextError)
				{
					TextField txtfld = null;
					Feedback feedbackStart = ie.FeedbackIgnore;
					while (feedbackStart.Previous != null)
					{
						feedbackStart = feedbackStart.Previous;
					}

					while (feedbackStart != null)
					{
                        txtfld = IgnoreError(feedbackStart, m_txtfldTooltip, false, true);
						feedbackStart = feedbackStart.Next;
					}

					if (txtfld != null)
					{
						txtfld.ScrollTo();
                        m_txtfldTooltip = txtfld;
                        PositionTooltip(GetTextFieldLocation(txtfld));
						tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
						if (txtfld.ID >= 1 && txtfld.ID <= m_lstRanges.Count)
						{
							tooltipError.Range = m_lstRanges[txtfld.ID - 1] as ErrorRange;
						}
						else
						{
							tooltipError.Range = null;
						}
						tooltipError.ShowTooltip(null);
						m_timerTooltipDuration.Start();
					}
					else
					{
						tooltipError.HideTooltip(true);
					}
				}
				else
				{
					Feedback feedbackStart = ie.FeedbackIgnore;
					while (feedbackStart.Previous != null)
					{
						feedbackStart = feedbackStart.Previous;
					}

					while (feedbackStart != null)
					{
						IgnoreError(feedbackStart, (TextField)null, false, true);
						feedbackStart = feedbackStart.Next;
					}
					tooltipError.HideTooltip(true);
				}
			}
			// Error counts are refreshed while tracking is still off, before the flags are
			// restored.
			UpdateErrorInfos();
			m_blnProcessTextProperties = true;
			m_blnTrackTextChanges = true;
		}

		private void tooltipError_AddWord(object sender, AddWordEventArgs ae)
		{
            m_blnProcessTextProperties = false;
			string strWord = ae.Word;
			Dictionary dict = Dictionary.Instance;
			try
			{
                // A failed dictionary add is shown to the user, but the feedback is still ignored
                // below.
                dict.AddWord(strWord);
            }
			catch(Exception ex)
			{
				CEMessageBox.Show(this, ex.Message, "CorrectEnglish");
			}

			if ((m_txtfldCurrent != null) && (m_txtfldCurrent.ID == m_txtfldTooltip.ID))
			{
				MoveOnToError(null);
			}

			if (ApplicationOptions.MoveOnToNextError)
			{
                // Only the one feedback item is passed here, not its whole chain, with false as
                // the fourth argument unlike the ignore handler; if no next field is returned, the
                // tooltip is left as it is.
                TextField txtfld = IgnoreError(ae.FeedbackAddWord, m_txtfldTooltip, true, false);

				if (txtfld != null)
				{
                    m_txtfldTooltip = txtfld;
					txtfld.ScrollTo();
					PositionTooltip(GetTextFieldLocation(txtfld));
					tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
					if (txtfld.ID >= 1 && txtfld.ID <= m_lstRanges.Count)
					{
						tooltipError.Range = m_lstRanges[txtfld.ID - 1] as ErrorRange;
					}
					else
					{
						tooltipError.Range = null;
					}
					tooltipError.ShowTooltip(null);
					m_timerTooltipDuration.Start();
				}
			}
			else
			{
				IgnoreError(ae.FeedbackAddWord, (TextField)null, true, false);
			}
			UpdateErrorInfos();
			m_blnProcessTextProperties = true;
		}

		private void tooltipError_MouseEnter(object sender, System.EventArgs e)
		{
			// While the pointer is over the tooltip its auto-hide countdown is paused; leaving
			// restarts it.
			m_timerTooltipDuration.Stop();
		}

		private void tooltipError_MouseLeave(object sender, System.EventArgs e)
		{
			m_timerTooltipDuration.Start();
		}

		private void tooltipError_MoveToNextErrorRange(object sender, System.EventArgs e)
		{
			ErrorRange currentRange = tooltipError.Range;
			// Navigation here follows the range list rather than the field positions used by the
			// other GetNextTextField overload.
			TextField txtfldCurrent = GetNextTextField(currentRange, false);
			if (txtfldCurrent != null)
			{
				m_txtfldTooltip = txtfldCurrent;
				txtfldCurrent.ScrollTo();
				PositionTooltip(GetTextFieldLocation(txtfldCurrent));
				tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
				if (txtfldCurrent.ID >= 1 && txtfldCurrent.ID <= m_lstRanges.Count)
				{
					tooltipError.Range = m_lstRanges[txtfldCurrent.ID - 1] as ErrorRange;
				}
				else
				{
					tooltipError.Range = null;
				}
				tooltipError.ShowTooltip(null);
				m_timerTooltipDuration.Start();
			}
		}

		/// <summary>
		/// Finds a field by range order: the ID of the result is the chosen range index plus one,
		/// looked up across the four field collections.
		/// </summary>
		private TextField GetNextTextField(ErrorRange rangeReference, bool blnBackwards)
		{
			TextField txtfldReturn = null;

			int intReturnIndex = -1;

			// Loop thru the list and trying and find if we have the reference range
			for(int i = 0; i < m_lstRanges.Count; i++)
			{
				ErrorRange range = m_lstRanges[i] as ErrorRange;

				// At any stage if we are backward just set it to the last range we saw
				if (blnBackwards)
				{
					if(range == rangeReference)
					{
						break;
					}
					else
					{
                        switch (m_intErrorDisplayMode)
						{
							case 1: //grammar
							{
								int intGF = range.GetActiveGrammarFeedbackCount();
								if (intGF > 0)
								{
									intReturnIndex = i;
								}
								break;
							}
							case 2: //writing
							{
								int intGF = range.GetActiveWordChoiceFeedbackCount();
								if (intGF > 0)
								{
									intReturnIndex = i;
								}
								break;
							}
						}
					}
				}
				else // Its forward.
				{
					// Forward: only the reference's own index is recorded here; if the reference
					// is absent, the index stays -1 and the next scan starts at the first range.
					if (range == rangeReference)
					{
						intReturnIndex = i;
						break;
					}
				}
			}

			if (!blnBackwards) 
			{
				// start appropriately
				for (int i = intReturnIndex + 1; i < m_lstRanges.Count; i++)
				{
					ErrorRange range = m_lstRanges[i] as ErrorRange;
					bool blnFound = false;
					switch (m_intErrorDisplayMode)
					{
						case 1: //grammar
						{
							int intGF = range.GetActiveGrammarFeedbackCount();
							if (intGF > 0)
							{
								blnFound = true;
								intReturnIndex = i;
							}
							break;
						}
						case 2: //writing
						{
							int intGF = range.GetActiveWordChoiceFeedbackCount();
							if (intGF > 0)
							{
								blnFound = true;
								intReturnIndex = i;
							}
							break;
						}
					}
					if (blnFound){break;}
				}
			}

			if (intReturnIndex != -1 && intReturnIndex < m_lstRanges.Count)
			{
				// GetItem looks a field up by ID; each collection is tried in turn until one holds
				// a field with that ID.
				txtfldReturn = txtScratch.TextFields.GetItem(intReturnIndex + 1);
				if (txtfldReturn == null)
				{
					txtfldReturn = txtScratch.HypertextLinks.GetItem(intReturnIndex + 1);
				}
				if (txtfldReturn == null)
				{
					txtfldReturn = txtScratch.DocumentLinks.GetItem(intReturnIndex + 1);
				}
				if (txtfldReturn == null)
				{
					txtfldReturn = txtScratch.DocumentTargets.GetItem(intReturnIndex + 1);
				}
			}

			return txtfldReturn;
		}

		private void tooltipError_MoveToPreviousErrorRange(object sender, System.EventArgs e)
		{
			ErrorRange currentRange = tooltipError.Range;
			TextField txtfldCurrent = GetNextTextField(currentRange, true);
			if (txtfldCurrent != null)
			{
				m_txtfldTooltip = txtfldCurrent;
				txtfldCurrent.ScrollTo();
				PositionTooltip(GetTextFieldLocation(txtfldCurrent));
				tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
				if (txtfldCurrent.ID >= 1 && txtfldCurrent.ID <= m_lstRanges.Count)
				{
					tooltipError.Range = m_lstRanges[txtfldCurrent.ID - 1] as ErrorRange;
				}
				else
				{
					tooltipError.Range = null;
				}
				tooltipError.ShowTooltip(null);
				m_timerTooltipDuration.Start();
			}
		}

		/// <summary>
		/// Returns the location of the passed <see cref="TextField"/> instance in parent coordinates.
		/// </summary>
		/// <param name="txtfld">The <see cref="TextField"/> whose location is being sought.</param>
		/// <returns>A rectangle which is the bounding rectangle for the first character in the text field.</returns>
		private Rectangle GetTextFieldLocation(TextField txtfld)
		{
            // Get coordinates of first character in text field
            int intFirstChar = txtfld.Start;
			// ZoomFactor is a percentage, so 150 becomes 1.5.
			float fltZoomFactor = txtScratch.ZoomFactor / 100.0f;
            TextChar ftc = txtScratch.TextChars[intFirstChar];

			Graphics g = this.txtScratch.CreateGraphics();

			// Convert position to pixels
            float fltX = Utility.TwipsToInches(ftc.Bounds.Location.X - txtScratch.ScrollLocation.X);
			fltX *= g.DpiX * fltZoomFactor;

            float fltY = Utility.TwipsToInches(ftc.Bounds.Location.Y - txtScratch.ScrollLocation.Y);
			fltY *= g.DpiY * fltZoomFactor;

			float fltCharWidth = Utility.TwipsToInches(ftc.Bounds.Width) * g.DpiX * fltZoomFactor;
			float fltCharHeight = Utility.TwipsToInches(ftc.Bounds.Height) * g.DpiY * fltZoomFactor;

			// Fractions are truncated; the rectangle is in txtScratch client coordinates, as
			// PositionTooltip expects.
			return new Rectangle((int)fltX, (int)fltY, (int)fltCharWidth, (int)fltCharHeight);
		}

		/// <summary>
		/// Positions the tooltip based on the location of a particular character and the resulting
		/// effect on the orientation of the pointer, if any.
		/// </summary>
		/// <param name="rcChar">Location of a particular character in client coordinates of <see cref="txtScratch">txtScratch</see>.</param>
		private void PositionTooltip(Rectangle rcChar)
		{
			// The BR flag tells whether the tooltip fits to the right of the character within
			// txtScratch, and the BL flag whether there is room above it.
			bool blnBRFits = true;
			bool blnBLFits = true;

			// First set the location of the tooltip if it is visible
			if (rcChar.X + tooltipError.Width > (txtScratch.Width))
			{
				blnBRFits = false;
			}
			
			if (rcChar.Y - tooltipError.Height < 0)
			{
				blnBLFits = false;
			}

			// The point goes from txtScratch coordinates to screen coordinates and then into the
			// tooltip parent's coordinates, because Location is relative to that parent.
			Point pt = txtScratch.PointToScreen(rcChar.Location);
			pt = tooltipError.Parent.PointToClient(pt);

			// Above is preferred and the tooltip is shifted left by its width when it overflows on
			// the right. Example: a character at (600, 50), a 300 by 120 tooltip and an 800 wide
			// editor gives 900 past 800 and 50 minus 120 below zero, so it goes below the
			// character, extending left, with a TopRight pointer.
			if (blnBLFits)
			{
				if (blnBRFits)
				{
					tooltipError.Location = new Point(pt.X - INFO_BOX_DISTANCE_FROM_BOTTOM, 
						pt.Y - tooltipError.Height);
					tooltipError.PointerOrientation = ErrorTooltip.Orientation.BottomLeft;
				}
				else
				{
					tooltipError.Location = new Point(pt.X - tooltipError.Width + INFO_BOX_DISTANCE_FROM_BOTTOM, 
						pt.Y - tooltipError.Height);
					tooltipError.PointerOrientation = ErrorTooltip.Orientation.BottomRight;
				}
			}
			else if (blnBRFits)
			{
				tooltipError.Location = new Point(pt.X - INFO_BOX_DISTANCE_FROM_BOTTOM, 
					pt.Y + rcChar.Height);
				tooltipError.PointerOrientation = ErrorTooltip.Orientation.TopLeft;
			}
			else
			{
				tooltipError.Location = new Point(pt.X - tooltipError.Width + INFO_BOX_DISTANCE_FROM_BOTTOM, 
					pt.Y + rcChar.Height);
				tooltipError.PointerOrientation = ErrorTooltip.Orientation.TopRight;
			}
		}

		private void tooltipError_ReplaceSuggestion(object sender, ReplaceEventArgs re)
		{
			// At this level, things like txtfldcurrent should always be valid
			if (m_txtfldTooltip == null)
			{
				return;
			}
			// If the tooltip field is the current field of the error walk, the walk moves on
			// before the text is changed.
			if ((m_txtfldCurrent != null) && (m_txtfldCurrent.ID == m_txtfldTooltip.ID))
			{
				MoveOnToError(null);
			}

			if (ApplicationOptions.MoveOnToNextError)
			{
				// We got to take care of this
				TextField txtfld = null;
				Feedback feedbackStart = re.FeedbackReplace;
				// Move to the first guy
				while (feedbackStart.Previous != null)
				{
					feedbackStart = feedbackStart.Previous;
				}
				while (feedbackStart != null)
				{
					txtfld = ReplaceSuggestion(feedbackStart, m_txtfldTooltip, re.Suggestion, re.ReplaceAll);
					feedbackStart = feedbackStart.Next;
				}

				// A field with a negative Start is treated like no next field, and the tooltip is
				// hidden.
				if ((txtfld != null) && (txtfld.Start >= 0))
				{
					txtfld.ScrollTo();
					m_txtfldTooltip = txtfld;
					PositionTooltip(GetTextFieldLocation(txtfld));
					tooltipError.ErrorDisplayMode = m_intErrorDisplayMode;
					if (txtfld.ID >= 1 && txtfld.ID <= m_lstRanges.Count)
					{
						tooltipError.Range = m_lstRanges[txtfld.ID - 1] as ErrorRange;
					}
					else
					{
						tooltipError.Range = null;
					}
					tooltipError.ShowTooltip(null);
					m_timerTooltipDuration.Start();
				}
				else
				{
					tooltipError.HideTooltip(true);
				}
			}
			else
			{
				Feedback feedbackStart = re.FeedbackReplace;
				// Move to the first guy
				while (feedbackStart.Previous != null)
				{
					feedbackStart = feedbackStart.Previous;
				}
				while (feedbackStart != null)
				{
					// A null field asks for no next field, so the tooltip is simply hidden
					// afterwards.
					ReplaceSuggestion(feedbackStart, null, re.Suggestion, re.ReplaceAll);
					feedbackStart = feedbackStart.Next;
				}
				tooltipError.HideTooltip(true);
			}
			// Error counts are refreshed after every replacement; unlike the ignore handler, the
			// processing flags stay as they are here.
			UpdateErrorInfos();
		}

		private void tooltipError_TitlebarDoubleClicked(object sender, System.EventArgs e)
		{
		}
    }
}
