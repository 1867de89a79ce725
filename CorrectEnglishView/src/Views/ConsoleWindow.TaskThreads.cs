/*
 * Handles the results of background work for the console window. The completion callbacks copy
 * service results into the word-choice feedback, the error lists and the writing-statistics
 * panels, and expand the matching info boxes. A text pre-pass strips highlighting, document
 * targets and one control character before a check. Two worker routines run off the UI thread: a
 * remote license check, and a revision-task fetch with a proxy retry loop. Each hands its outcome
 * back through BeginInvoke only while m_blnHandleValid is set. Failures on both paths are queued
 * on m_exhandlerStartUp, and a failed license check disables the service controls.
 */
namespace VelteVel.Views
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Text;
	using System.Threading;
	using VelteVel.Services;
	using VelteVel.Licensing;
	using TXTextControl;
	using VelteVel.ConnectionHelper;

	public partial class ConsoleWindow : Form
	{
		#region REST Task completion handling routines

		private void WordChoiceTaskPerformed(object objParam)
		{
			// Only a boxed bool is read; any other parameter leaves
			// m_intWordChoiceCheckPerformedPoint unchanged, and the feedback pass below still runs
			// either way.
			if (objParam is bool)
			{
				bool blnErrorsFound = (bool) objParam;

				if (blnErrorsFound)
				{
					m_intWordChoiceCheckPerformedPoint = m_intTextUpdatedPoint;
				}
			}

			#region Collect unique word choice errors
			Hashtable hstWordChoiceUniqueErrors = new Hashtable();

			if (m_WordChoiceErrors != null)
			{
				for (int i = 0; i < m_WordChoiceErrors.Length; i++)
				{
					ErrorSet es = m_WordChoiceErrors[i];
					for (int k = 0; k < es.Errors.Length; k++)
					{
						ErrorData ed = es.Errors[k];

						// Feedbacks are cleared on every error, not only on the one kept per rule,
						// so errors that share a rule with an earlier error end with empty
						// feedback lists.
						ed.Feedbacks.Clear();
						// The first error seen for each rule ID is kept; for example, three errors
						// with rule 7 leave only the first in the table, and only that one
						// receives feedback below.
						if (!hstWordChoiceUniqueErrors.Contains(ed.Rule.ID))
						{
							hstWordChoiceUniqueErrors.Add(ed.Rule.ID, ed);
						}
					}
				}
			}
			#endregion

			#region Add word choice feedback
			// With no feedback list, the errors keep the lists just cleared above.
			if (m_lstWordChoiceFeedbacks == null)
			{
				return;
			}
			for (int i = 0; i < m_lstWordChoiceFeedbacks.Count; i++)
			{
				Feedback fb = m_lstWordChoiceFeedbacks[i] as Feedback;

				// Feedback is matched by its RuleClassID against Rule.ID; feedback whose rule has
				// no error in this pass is dropped.
				ErrorData ed = hstWordChoiceUniqueErrors[fb.RuleClassID] as ErrorData;
				if (ed != null)
				{
					ed.Feedbacks.Add(fb);
				}
			}
			#endregion
		}

		private void PerformErrorUpdates(object objParam)
		{
			// Both flags stay false across the marking and refill steps, and are set back to true
			// only after the text length has been recorded.
			m_blnCanBackup = false;
			m_blnProcessTextProperties = false;

			string strXmlResponse = objParam as string;

			EditPostProcessMarkErrors(strXmlResponse);

			FillGrammarErrorInfos();
			FillWordChoiceErrorInfos();
			
			int intBasicCheckFeedbackCount = 0;
			// Only the first error set named "Basic Check" is read. If there is none, or the
			// grammar errors are null, the count stays 0 and the Basic Check box is left as it is.
			if (m_GrammarErrors != null)
			{
				for (int i = 0; i < m_GrammarErrors.Length; i++)
				{
					ErrorSet es = m_GrammarErrors[i];
					if (es.RuleSet.Name == "Basic Check")
					{
						intBasicCheckFeedbackCount = es.FeedbackCount;
						break;
					}
				}
			}

			if (intBasicCheckFeedbackCount > 0)
			{
				infoboxBasicCheck.Expand();
			}
			// The word-choice box is expanded whatever the counts are.
			infoboxWordChoice.Expand();
			// Records the length of the text as it stands after the errors have been marked.
			m_intTextLength = txtScratch.Text.Length;
			m_blnProcessTextProperties = true;
			m_blnCanBackup = true;
		}
		
		private void AdviseTaskPerformed(object objParam)
		{
			// Applies the same boxed-bool rule as the word-choice handler but records the revision
			// check point; the essay chart and readability info are processed in either case.
			if (objParam is bool)
			{
				bool blnErrorsFound = (bool) objParam;

				if (blnErrorsFound)
				{
					m_intRevisionCheckPerformedPoint = m_intTextUpdatedPoint;
				}
			}

			ProcessAdviseChart(m_EssayResult);
			ProcessReadabilityInfo(m_ReadabilityResult);
			infoboxWritingStats.Expand();
		}
		#endregion

		private void PreProcessText()
		{
			#region remove highlighting
			// Selecting the whole text lets one common-value test cover every character's
			// background color.
			txtScratch.Select(0, txtScratch.Text.Length);
			// If the text does not share a single background color, the user is told, and the
			// background of the whole text is reset to the window color.
			if (!txtScratch.Selection.IsCommonValueSelected(TXTextControl.Selection.Attribute.TextBackColor))
			{
				MessageBox.Show(this,
					"Text contains highlighting. Highlighting will be removed.",
					"CorrectEnglish");
				txtScratch.Selection.TextBackColor = SystemColors.Window;
			}
			// Collapses the selection before the Find and delete steps that follow.
			txtScratch.Select(0, 0);
			#endregion

			#region remove document targets

			txtScratch.DocumentTargets.Clear(true);

			#region Remove FS from text

			UnicodeEncoding ue = new UnicodeEncoding();
			// The two bytes decode as one UTF-16 little-endian character, and that character is
			// the one the loop deletes.
			string str1F = ue.GetString(new byte[] {0x1F, 0x00});
			int pos = -1;
			// Each search resumes one position past the last match, and -1 ends the loop.
			while ((pos = txtScratch.Find(str1F, pos + 1, (FindOptions)24)) != -1)
			{
				txtScratch.Selection.Start = pos;
				txtScratch.Selection.Length = 1;
				txtScratch.Selection.Text = string.Empty;
			}

			#endregion

			#endregion
			// Leaves the caret at the start of the text.
			txtScratch.InputPosition = new TXTextControl.InputPosition(0);
		}
		#region License Check - Phase2 - Thread

		/// <summary>
		/// Check license thread function
		/// </summary>
		private void CheckLicensePhase2(object State)
		{
			// intResult starts at -6, so any exception leaves a result other than 1, which the
			// completion handler treats as a failed license.
			LicenseValidator validator = LicenseValidator.CreateInstance();
			ServiceException se = null;
			int intResult = -6;
			
			try
			{
				intResult = validator.CheckRemote();
			}
			catch (Exception ex)
			{
				if (ex is System.Net.WebException)
				{
					// Only web errors become a ServiceException, whose Advice the completion
					// handler passes on; any other exception is only logged.
					se = ServiceUtility.ProcessWebError(ex as System.Net.WebException, "License");
				}
				log.Error("Remote license check failed.", ex);
			}

			log.Info(string.Format("Remote license result: {0}", intResult));
			if (m_blnHandleValid)
			{
				// The pair is wrapped in an outer array because BeginInvoke takes an argument
				// array, so the callback receives the inner {result, exception} array as its
				// state.
				this.BeginInvoke(new WaitCallback(LicenseCheckPhase2Complete), new object[] {new object[] {intResult, se}});
			}
		}
		
		/// <summary>
		/// License Check - Phase2 - Thread Complete
		/// </summary>
		private void LicenseCheckPhase2Complete(object state)
		{
			// These defaults match the worker's, so a missing or malformed state gives -6 with no
			// advice and ends in the failure branch.
			int intResult = -6;
			ServiceException se = null;
			try
			{
				object[] objArray = state as object[];
				if (objArray != null)
				{
					if (objArray.Length > 0)
					{
						// A first element that is not an int throws here, and the empty catch
						// swallows it, keeping -6.
						intResult = (int) objArray[0];
					}
					if (objArray.Length > 1)
					{
						se = objArray[1] as ServiceException;
					}
				}

			}
			catch {}

			// Only 1 counts as a valid license; every other value, including -6, queues a fatal
			// startup exception and disables the services.
			switch (intResult)
			{
				case 1:
					m_blnLicenseValid = true;
					break;
					#region License not valid
				default:
					m_exhandlerStartUp.AddException(ResErrMessages.GetString("LICENSE_REMOTE_VALID_FAILED"), 
						se == null ? null : se.Advice, null,
						ExceptionHandler.SeverityLevel.Fatal);
					DisableAllServices();
					break;
					#endregion
			}
		}

		/// <summary>
		/// Disable all services
		/// </summary>
		private void DisableAllServices()
		{
			// Turns off the check button, document-type box, templates link, search boxes and
			// buttons, the File and Edit menus and the page-setup control.
			this.btnCheckDocument.Enabled = false;
			this.btnServiceOptions.Enabled = false;
			this.cboDocumentType.Enabled = false;
			this.lnkTemplates.Enabled = false;
			this.txtMcnSearch.Enabled = false;
			this.btnMcnSearch.Enabled = false;
			this.btnWordWeb.Enabled = false;
			this.txtBLDSearch.Enabled = false;
			this.cboBLDSearchFrom.Enabled = false;
			this.cboBLDSearchTo.Enabled = false;
			this.btnBLDSearch.Enabled = false;
			this.txtiSeekSearch.Enabled = false;
			this.btniSeekSearch.Enabled = false;

			this.ceMenuFile.Enabled = false;
			this.ceMenuEdit.Enabled = false;
			this.pagedocsetup.Enabled = false;
		}

		#endregion

		#region Retrieve tasks - Thread
		
		/// <summary>
		/// Retrieve Revision Tasks
		/// </summary>
		private void RetrieveTasks(object State)
		{
			if (m_blnHandleValid)
			{
				// Stops the timer while a fetch runs; TaskListRetrieved later either stops it for
				// good or rearms it.
				m_timerRetrieveTaskList.Change(Timeout.Infinite, Timeout.Infinite);
			}

			Hashtable htRetrievedTasks = null;
			ArrayList alNewTaskList = new ArrayList();
			// Falls back to "en" when DescLangID does not name a valid culture.
			string strLangID = "en";
			try
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(ApplicationOptions.DescLangID);
				strLangID = ci.Name;
			}
			catch {}

			RevisionTipsService service = null;
			
			bool blnRetry = false;
			this.InitializeServices();
			// The loop repeats only on a timeout through an auto-config or auto-discovery proxy;
			// that proxy is first marked as failed for this service URL.
			do
			{
				blnRetry = false;
				try
				{
					service = factory.GetService("REVISION_TIPS") as RevisionTipsService;

					if (service != null)
					{
						if (Utility.SetServiceConnection(service, ApplicationOptions.ConnectionSetting))
						{
							#region GetTasks
							htRetrievedTasks = service.GetTasks(strLangID);
							#endregion
						}
						else
						{
							// When no working proxy is found, every proxy for the URL is marked
							// valid again and the failure is queued as a startup error.
							m_blnProcessFatalExceptions = true;
							ConnectionUtility cu2 = ConnectionUtility.CreateInstance();
							cu2.MarkAllProxiesValid(service.Url);
							log.Error("No valid proxy found.");
							m_exhandlerStartUp.AddException(ResErrMessages.GetString("RETRIEVE_TASK_LIST_FAILED"),
								"No valid proxy found.", null, ExceptionHandler.SeverityLevel.Error);
						}
					}
					else
					{
						m_blnProcessFatalExceptions = true;
						log.Fatal("Revision tips service not available.");
						m_exhandlerStartUp.AddException(ResErrMessages.GetString("RETRIEVE_TASK_LIST_FAILED"),
							"Service not available.", null, ExceptionHandler.SeverityLevel.Error);
					}
				}
				catch (System.Net.WebException wex)
				{
					// A cancelled request is dropped with no log entry and no queued error.
					if (wex.Status != System.Net.WebExceptionStatus.RequestCanceled)
					{
						#region Web exception while getting Revision tips
						ConnectionUtility cu1 = ConnectionUtility.CreateInstance();
						if (cu1.ProxySetting != null
							&& wex.Status == System.Net.WebExceptionStatus.Timeout)
						{
							if (cu1.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL
								|| cu1.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
							{
								blnRetry = true;
								cu1.MarkProxy(service.Url, service.Proxy, false);
								continue;
							}
						}
						m_blnProcessFatalExceptions = true;
						#region Log
						log.Fatal("Web exception while getting Revision tips", wex);
						ServiceException se = ServiceUtility.ProcessWebError(wex, "Revision tips");

						m_exhandlerStartUp.AddException(ResErrMessages.GetString("RETRIEVE_TASK_LIST_FAILED"),
							se.Advice, se, ExceptionHandler.SeverityLevel.Error);
						#endregion
						#endregion
					}
				}
				catch (ServiceException se)
				{
					// Fatal severity sets the fatal flag, and Error with a web inner exception
					// sets m_blnWebException; every severity then queues the same startup error.
					switch (se.Severity)
					{
						case VelteVel.CException.SeverityLevel.Fatal:
							#region Log
							log.Fatal("Service exception while getting Revision tips", se); 
							#endregion
							m_blnProcessFatalExceptions = true;
							break;
						case VelteVel.CException.SeverityLevel.Error:
							if (se.InnerException is System.Net.WebException)
							{
								m_blnWebException = true;
							}
							#region Log
							log.Error("Service exception while getting Revision tips", se); 
							#endregion
							break;
					}
					m_exhandlerStartUp.AddException(ResErrMessages.GetString("RETRIEVE_TASK_LIST_FAILED"),
						se.Advice, se, ExceptionHandler.SeverityLevel.Error);
				}
				catch (Exception ex)
				{
					#region Log
					log.Fatal("Untrapped exception while getting Revision tips", ex); 
					#endregion
					m_blnProcessFatalExceptions = true;
					m_exhandlerStartUp.AddException(ResErrMessages.GetString("RETRIEVE_TASK_LIST_FAILED"),
						ex.Message, ex, ExceptionHandler.SeverityLevel.Error);
				}
			} while (blnRetry);

			#region Filter tasks
			// Tasks are gathered per product ID and deduplicated by Version, keeping the first
			// field seen; for example, products A and B both returning version 2 give one entry.
			// The retrieved flag is set whenever both the IDs and the tasks exist, even if nothing
			// matched.
			if (m_strProductIDs != null && htRetrievedTasks != null)
			{
				for (int i = 0; i < m_strProductIDs.Length; i++)
				{
					IList versions = FilterTasks(htRetrievedTasks, m_strProductIDs[i]);
					if (versions != null)
					{
						for (int j = 0; j < versions.Count; j++)
						{
							RevisionTipsService.RevisionField field 
								= versions[j] as RevisionTipsService.RevisionField;

							bool blnAddVersion = true;
							for (int k = 0; k < alNewTaskList.Count; k++)
							{
								RevisionTipsService.RevisionField f 
									= alNewTaskList[k] as RevisionTipsService.RevisionField;
								if (field.Version == f.Version)
								{
									blnAddVersion = false;
									break;
								}
							}

							if (blnAddVersion)
							{
								alNewTaskList.Add(field);
							}
						}
					}
				}
				m_blnTaskListsRetrieved = true;
			}
			#endregion
			// The list is sorted even when it is empty, so the UI callback always receives a list.
			alNewTaskList.Sort(new FieldComparer());

			if (m_blnHandleValid)
			{
				this.BeginInvoke(new WaitCallback(TaskListRetrieved), new object[] {alNewTaskList});
			}
		}

		/// <summary>
		/// Retrieve Revision Tasks complete
		/// </summary>
		private void TaskListRetrieved(object State)
		{
			IList lstTasks = State as IList;

			// The flag is held false while the combo box is cleared, refilled and given its
			// default selection, and is set back afterwards.
			m_blnChangeTabWhenTaskSelected = false;
			cboDocumentType.BeginUpdate();
			cboDocumentType.Items.Clear();
			int intDefaultIndex = -1;

			if (lstTasks != null)
			{
				for (int i = 0; i < lstTasks.Count; i++)
				{
					RevisionTipsService.RevisionField field 
						= lstTasks[i] as RevisionTipsService.RevisionField;
					// Each field gets its own entry, followed by its tasks; tasks with a null or
					// empty label are skipped.
					cboDocumentType.Items.Add(field);

					for (int j = 0; j < field.Tasks.Count; j++)
					{
						RevisionTipsService.RevisionTask task
							= field.Tasks[j] as RevisionTipsService.RevisionTask;

						if (task.Label != null && task.Label != string.Empty)
						{
							if (task.IsDefault)
							{
								// Count is read before the Add, so it equals the index the task
								// receives; if several tasks are flagged as default, the last one
								// wins.
								intDefaultIndex = cboDocumentType.Items.Count;
							}
							cboDocumentType.Items.Add(task);
						}
					}
				}
			}

			if (intDefaultIndex != -1)
			{
				cboDocumentType.SelectedIndex = intDefaultIndex;
			}
			cboDocumentType.EndUpdate();
			cboDocumentType.Enabled = true;
			m_blnChangeTabWhenTaskSelected = true;

			// After a successful filter the timer stays stopped; otherwise it is set to fire after
			// 60000 ms and every 60000 ms after that.
			if (m_blnTaskListsRetrieved)
			{
				m_timerRetrieveTaskList.Change(Timeout.Infinite, Timeout.Infinite);
			}
			else
			{
				m_timerRetrieveTaskList.Change(60000, 60000);
			}
		}
		#endregion
	}
}
