/*
 * Handles part of the console form: it lays out the three info boxes in the grammar and spelling
 * panel, opens the grammar error report, runs the MCN and iSeek web searches, and handles undo and
 * redo in the scratch box. Each search click disables its button and queues a worker on the thread
 * pool. The worker calls the web service, retrying while a connect failure happens under an
 * auto-config or auto-discovery proxy, and then hands the result back to the UI thread with
 * BeginInvoke, but only while m_blnHandleValid is set. Failures set the shared
 * m_blnProcessFatalExceptions or m_blnWebException flags and show a message. Undo and Redo keep
 * m_intTextUpdatedPoint and m_blnPerformingUndoRedo in step with the scratch box's undo stack.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using log4net;
using VelteVel.ConnectionHelper;
using VelteVel.Services;
#pragma warning disable 1591
namespace VelteVel.Views {
	public partial class ConsoleWindow : System.Windows.Forms.Form {
		
		/// <summary>
		/// Works out one expanded size for all three boxes and widens each error info control to
		/// its box's window area. It then fits each box to its content, and finally stacks the
		/// boxes top to bottom. The steps depend on order: widths come before UpdateData, and the
		/// sizes are read only after that.
		/// </summary>
		private void panelGrammarSpelling_SizeChanged(object sender, EventArgs e) {
			Size sizeExpanded = GetInfoBoxExpandSize(panelGrammarSpelling, infoboxBasicCheck);
			
			// All three boxes start from the same expanded size, so they line up before each one
			// is fitted to its own content.
			infoboxBasicCheck.ExpandSize = infoboxGrammarAndUsage.ExpandSize = infoboxStyleChoice.ExpandSize = sizeExpanded;
			
			Size sizeWindow = infoboxBasicCheck.GetWindowArea();
			errorinfoBasicCheck.Width = sizeWindow.Width;
			
			sizeWindow = infoboxGrammarAndUsage.GetWindowArea();
			errorinfoGrammarAndUsage.Width = sizeWindow.Width;
			
			sizeWindow = infoboxStyleChoice.GetWindowArea();
			errorinfoStyleChoice.Width = sizeWindow.Width;
			
			// The data is refreshed after the widths change and before the Size of each control is
			// read in the fit tests below.
			errorinfoBasicCheck.UpdateData();
			errorinfoGrammarAndUsage.UpdateData();
			errorinfoStyleChoice.UpdateData();
			
			Size sizeTemp;
			sizeTemp = infoboxBasicCheck.GetExpandSizeForClientArea(errorinfoBasicCheck.Size);
			// If the expanded size is 300 high and the content would need an expand size of 180,
			// the box's expand size shrinks to fit the content. If it would need 400, the client
			// area takes the content size and ExpandSize goes back to 300, so a box never grows
			// past the shared expanded size.
			if (sizeTemp.Height < sizeExpanded.Height) {
				infoboxBasicCheck.SetExpandSizeOnClientArea(errorinfoBasicCheck.Size);
			} else {
				infoboxBasicCheck.SetClientArea(errorinfoBasicCheck.Size);
				infoboxBasicCheck.ExpandSize = sizeExpanded;
			}
			
			sizeTemp = infoboxGrammarAndUsage.GetExpandSizeForClientArea(errorinfoGrammarAndUsage.Size);
			if (sizeTemp.Height < sizeExpanded.Height) {
				infoboxGrammarAndUsage.SetExpandSizeOnClientArea(errorinfoGrammarAndUsage.Size);
			} else {
				infoboxGrammarAndUsage.SetClientArea(errorinfoGrammarAndUsage.Size);
				infoboxGrammarAndUsage.ExpandSize = sizeExpanded;
			}
			
			sizeTemp = infoboxStyleChoice.GetExpandSizeForClientArea(errorinfoStyleChoice.Size);
			if (sizeTemp.Height < sizeExpanded.Height) {
				infoboxStyleChoice.SetExpandSizeOnClientArea(errorinfoStyleChoice.Size);
			} else {
				infoboxStyleChoice.SetClientArea(errorinfoStyleChoice.Size);
				infoboxStyleChoice.ExpandSize = sizeExpanded;
			}
			
			// Each box is placed GAP_BETWEEN_INFO_BOXES below the bottom of the one above it,
			// using Height values that were just set. For example, Y 10, height 120 and gap 8 put
			// the next box at Y 138.
			infoboxGrammarAndUsage.Location = new Point(infoboxGrammarAndUsage.Location.X, infoboxBasicCheck.Location.Y + infoboxBasicCheck.Height + GAP_BETWEEN_INFO_BOXES);
			infoboxStyleChoice.Location = new Point(infoboxStyleChoice.Location.X, infoboxGrammarAndUsage.Location.Y + infoboxGrammarAndUsage.Height + GAP_BETWEEN_INFO_BOXES);
		}
		
		
		/// <summary>
		/// Opens a modal report showing the current grammar and word choice errors. The document
		/// name is set only when both the path and the name are known.
		/// </summary>
		private void lnkGrammarErrorReport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			ViewGrammarErrorReport viewGrammarErrorReport = new ViewGrammarErrorReport();
			if ((m_strDoc_Path != null) && (m_strDoc_Name != null)) {
				viewGrammarErrorReport.DocumentName = System.IO.Path.Combine(m_strDoc_Path, m_strDoc_Name);
			}
			viewGrammarErrorReport.GrammarErrors = m_GrammarErrors;
			viewGrammarErrorReport.WordChoiceErrors = m_WordChoiceErrors;
			viewGrammarErrorReport.ShowDialog(this);
		}
		
		#region btnMCNSearch_Click
		/// <summary>
		/// Null, empty or whitespace-only input does nothing. Both buttons stay disabled until
		/// McnSearchCompleted enables them again, so no second MCN search can start while one is
		/// running. The worker receives the trimmed text as its state object.
		/// </summary>
		private void btnMcnSearch_Click(object sender, System.EventArgs e) {
			if (txtMcnSearch.Text == null) {
				return;
			}
			string searchstring = txtMcnSearch.Text.Trim();
			if (searchstring == string.Empty) {
				return;
			}
			System.Resources.ResourceManager res_man = new System.Resources.ResourceManager(typeof(ConsoleWindow));
			lblMcnSearchWait.Text = res_man.GetString("lblMcnSearchWait.Text");
			btnMcnSearch.Enabled = false;
			btnWordWeb.Enabled = false;
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoMCNSearch), searchstring);
		}
		
		private void txtMcnSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys keys = e.KeyData;
			// KeyData includes modifiers, so only a plain Return starts the search; Shift+Return
			// or Ctrl+Return does not.
			if( keys != Keys.Return ) {
				return;
			}
			this.btnMcnSearch_Click(this, System.EventArgs.Empty);
		}
		
		/// <summary>
		/// Runs on a thread-pool thread. A null text skips the service call but still reports a
		/// null result back to the UI thread.
		/// </summary>
		private void DoMCNSearch(object objParam) {
			string SearchText = objParam as string;
			string result =null;
			McnManagerService srvMcn = null;
			if (SearchText != null) {
				InitializeServices();
				bool retry = false;
				// The loop repeats only when the WebException branch sets retry. On each pass the
				// service is fetched and its connection set up again.
				do {
					retry = false;
					try {
						// Call web service
						srvMcn =  factory.GetService("MCN") as McnManagerService ;
						if (srvMcn != null){
							if (Utility.SetServiceConnection(srvMcn, ApplicationOptions.ConnectionSetting) == true) {
								// Maps the description language ID to a search language. 1033 and
								// 2057 give "en". 10, 12, 7, 16 and 19 give "es", "fr", "de", "it"
								// and "nl". The other listed IDs also search in "en". Any ID not
								// listed makes no call, so the result stays null and shows as "No
								// results found". Every call asks for the same parts of speech and
								// only the IsSynonymOf relation.
								switch (ApplicationOptions.DescLangID) {
									case 1033://English(US)
									case 2057://English(UK)
										result = srvMcn.getResultsVwwS(SearchText, "en", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									case 10://Spanish(Spain, Traditional)
										result = srvMcn.getResultsVwwS(SearchText, "es", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									case 12://French(Standard)
										result = srvMcn.getResultsVwwS(SearchText, "fr", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									case 7://German(Standard)
										result = srvMcn.getResultsVwwS(SearchText, "de", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									case 16://Italian(Standard)
										result = srvMcn.getResultsVwwS(SearchText, "it", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									case 19://Dutch(Standard)
										result = srvMcn.getResultsVwwS(SearchText, "nl", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									case 4:
									case 6:
									case 17:
									case 18:
									case 20:
									case 29:
									case 31748://Further languages searched in English
										result = srvMcn.getResultsVwwS(SearchText, "en", false, new string[] { "Noun", "ProperNoun", "Verb","Adjective","Adverb" }, new string[] { "IsSynonymOf" });
										break;
									default:
										break;
								}
							} else {
								// Setting up the connection failed, so all proxies for the service
								// URL are marked valid again and an error is shown. No retry
								// follows.
								m_blnProcessFatalExceptions = true;
								ConnectionUtility CU = ConnectionUtility.CreateInstance();
								CU.MarkAllProxiesValid(srvMcn.Url);
								log.Error("No valid proxy found.");
								CEMessageBox.Show(this, this.ResErrMessages.GetString("MCN_FAILED") + ". No valid proxy found.", "CorrectEnglish");
							}
						} else {
							m_blnProcessFatalExceptions = true;
							log.Fatal("Mcn service not available.");
							CEMessageBox.Show(this, this.ResErrMessages.GetString("MCN_FAILED") + ". Service not available.", "CorrectEnglish");
						}
					} catch (System.Net.WebException ex) {
						// A cancelled request is dropped without a flag, log entry or message, and
						// the result stays null.
						if (ex.Status != WebExceptionStatus.RequestCanceled) {
							ConnectionUtility CU = ConnectionUtility.CreateInstance();
							if (CU.ProxySetting != null) {
								if (ex.Status == WebExceptionStatus.ConnectFailure) {
									if (CU.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL || CU.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY) {
										retry = true;
										CU.MarkProxy(srvMcn.Url, srvMcn.Proxy, false);
										// Marks the current proxy for this URL as not usable. In a
										// do-while, continue goes to the while(retry) test, so the
										// service call runs again.
										continue;
									}
								}
							}
							m_blnProcessFatalExceptions = true;
							log.Fatal("Web exception while getting Mcn search result", ex);
							ServiceException svcEx = ServiceUtility.ProcessWebError(ex, "Mcn");
							CEMessageBox.Show(this, this.ResErrMessages.GetString("MCN_FAILED") + ". " + svcEx.Advice, "CorrectEnglish");
						}
					} catch (System.Web.Services.Protocols.SoapException ex) {
						m_blnProcessFatalExceptions = true;
						log.Fatal("Soap exception while getting Mcn search result", ex);
						ServiceException svcEx = new ServiceException("Soap exception", ex, "Server Error", CException.SeverityLevel.Error, "Mcn");
						CEMessageBox.Show(this, this.ResErrMessages.GetString("MCN_FAILED") + ". " + svcEx.Advice, "CorrectEnglish");
					} catch (ServiceException ex) {
						m_blnProcessFatalExceptions = true;
						log.Fatal("Service exception while getting Mcn search result", ex);
						CEMessageBox.Show(this, this.ResErrMessages.GetString("MCN_FAILED") + ". " + ex.Advice, "CorrectEnglish");
					} catch (System.Exception ex) {
						m_blnProcessFatalExceptions = true;
						log.Fatal("Untrapped exception while getting Mcn search result", ex);
						CEMessageBox.Show(this, this.ResErrMessages.GetString("MCN_FAILED") + ". " + ex.Message, "CorrectEnglish");
					}
				} while (retry);
			}
			
			// The result is wrapped in an object array so that even a null result reaches
			// McnSearchCompleted as its single argument. If the form handle is no longer valid,
			// nothing is handed back.
			if (m_blnHandleValid) {
				base.BeginInvoke(new WaitCallback(this.McnSearchCompleted), new object[] { result });
			}
		}
		
		// Executes in caller's thread
		private void McnSearchCompleted(object objParam) {
			// Runs on the UI thread. The buttons are enabled first, so they come back even if
			// processing the result throws. If Process throws, the error is only logged and the
			// label keeps the wait text.
			string strResult = objParam as string;
			btnMcnSearch.Enabled = true;
			btnWordWeb.Enabled = true;
			if(strResult != null)
			{
				try{
					MCNResultProcessor processor = new MCNResultProcessor();
					// The query text is read from the text box at completion time, not taken from
					// the searched string.
					mcnResultViewer1.QueryText = this.txtMcnSearch.Text.Trim();
					IList data = processor.Process(strResult);
					if (data == null || data.Count == 0)
					{
						this.lblMcnSearchWait.Text = "No results found";
					} else {
						this.lblMcnSearchWait.Text = String.Format("Found {0} results.",data.Count);
					}
					
						
					this.mcnResultViewer1.Concepts = data;
				}
				catch(Exception ex){
					log.Error("MCN result processing error",ex);
				}
			} else {
				lblMcnSearchWait.Text = "No results found";
				this.mcnResultViewer1.Concepts = null;
			}
		}
		#endregion
		
		#region btnISeekSearch_Click stuff
		/// <summary>
		/// Only the iSeek button is disabled. The display is told that a search has started before
		/// the worker is queued.
		/// </summary>
		private void btniSeekSearch_Click(object sender, System.EventArgs e) {
			if (txtiSeekSearch.Text == null) {
				return;
			}
			string searchstring = txtiSeekSearch.Text.Trim();
			if (searchstring == string.Empty) {
				return;
			}
			btniSeekSearch.Enabled = false;
			this.iSeekResultDisplay.SearchInitiated();
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoiSeekSearch), searchstring);
		}

		private void txtiSeekSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys keys = e.KeyData;
			if( keys != Keys.Return  ) {
				return;
			}
			this.btniSeekSearch_Click(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Same shape as the MCN worker, with one difference. A ServiceException is handled by its
		/// severity instead of always being treated as fatal.
		/// </summary>
		private void DoiSeekSearch(object objParam) {
			string SearchText = objParam as string;
			ConnectionUtility CU;
			iSeekSearchResult result = null;
			if (m_blnHandleValid)
				base.BeginInvoke(new MethodInvoker(delegate { iSeekResultDisplay.ClearResult(); }));
			iSeekSearchService srvMcn = null;
			bool retry = false;
			if (SearchText != null) {
				InitializeServices();
				do {
					retry = false;
					try {
						// Call web service
						srvMcn =  factory.GetService("iSEEK_SEARCH") as iSeekSearchService ;
						if (srvMcn != null){
							if (Utility.SetServiceConnection(srvMcn, ApplicationOptions.ConnectionSetting) == true) {
								result = srvMcn.Search(SearchText);
							} else {
								m_blnProcessFatalExceptions = true;
								ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
								connUtil.MarkAllProxiesValid(srvMcn.Url);
								log.Error("No valid proxy found.");
								CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". No valid proxy found.", "CorrectEnglish");

							}
						} else {
							m_blnProcessFatalExceptions = true;
							log.Fatal("iSeek service not available.");
							CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". Service not available.", "CorrectEnglish");
						}
					} catch (System.Net.WebException ex) {
						if (ex.Status != WebExceptionStatus.RequestCanceled) {
							CU = ConnectionUtility.CreateInstance();
							if (CU.ProxySetting != null) {
								if (ex.Status == WebExceptionStatus.ConnectFailure) {
									if (CU.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL || CU.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY) {
										retry = true;
										CU.MarkProxy(srvMcn.Url, srvMcn.Proxy, false);
										continue;
									}
								}
							}
							m_blnProcessFatalExceptions = true;
							log.Fatal("Web exception while getting iSeek search result", ex);
							ServiceException svcEx = ServiceUtility.ProcessWebError(ex, "iSeek");
							CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". " + svcEx.Advice, "CorrectEnglish");
						}
					} catch (ServiceException ex) {
						// Fatal severity sets the fatal flag. Error severity sets
						// m_blnWebException only when the inner exception is a WebException. Any
						// other severity only shows the message below, with no log entry and no
						// flag.
						switch (ex.Severity) {
							case CException.SeverityLevel.Fatal:
								log.Fatal("Service exception while getting iSeek search result", ex);
								m_blnProcessFatalExceptions = true;
								break;
							case CException.SeverityLevel.Error:
								if (ex.InnerException is System.Net.WebException) {
									m_blnWebException = true;
								}
								log.Error("Service exception while getting iSeek search result", ex);
								break;
						}
						CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". " + ex.Advice, "CorrectEnglish");
					} catch (System.Exception ex) {
						log.Fatal("Untrapped exception while getting iSeek search result", ex);
						m_blnProcessFatalExceptions = true;
						CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". " + ex.Message, "CorrectEnglish");
					}
				} while (retry) ;
			}

			if (m_blnHandleValid) {
				base.BeginInvoke(new WaitCallback(this.iSeekSearchCompleted), new object[] { result});
			}
		}
		
		// Executes in caller's thread
		private void iSeekSearchCompleted(object objParam) {
			// Keeps only the topics whose name, ignoring case, is "topics". For example, [Topics,
			// Grammar, Style] becomes [Topics]. Matching topics are gathered first and removed in
			// a second pass, because removing them inside the index loop would skip the item after
			// each removal. A null result is passed to the display unchanged.
			iSeekSearchResult searchTopics = objParam as iSeekSearchResult;
			btniSeekSearch.Enabled = true;
			if (searchTopics !=null) {
				
				//remove unworthy topic from the Topics list
				ArrayList unworthyTopicList = new ArrayList();
				for (int i = 0; i < searchTopics.Topics.Count;i++) {
					iSeekSearchTopic topic = searchTopics.Topics[i] as iSeekSearchTopic;
					if (topic.Topic.ToLower() != "topics") {//not title 
						unworthyTopicList.Add(topic);
					}
				}
				for (int i = 0; i < unworthyTopicList.Count;i++) {
					iSeekSearchTopic topic = unworthyTopicList[i] as iSeekSearchTopic;
					searchTopics.Topics.Remove(topic);
				}
			}
			
			iSeekResultDisplay.Result = searchTopics;
		}
		
		/// <summary>
		/// Called when the display asks to follow a result URL. It calls Navigate with the same
		/// retry and error handling as the search, and sends the result through
		/// iSeekSearchCompleted, so the same topic filter applies. It runs on the thread that
		/// raised the event, and does not call InitializeServices first.
		/// </summary>
		private void iSeekResultDisplay_RequestResultNavigation(object sender, System.EventArgs e)
		{
			iSeekSearchResult result = null;
			iSeekSearchService srvMcn = null;
			bool retry = false;

			if (this.iSeekResultDisplay.RequestResultURL != null){
				do {
					retry = false;
					try {
						// Call web service
						srvMcn =  factory.GetService("iSEEK_SEARCH") as iSeekSearchService ;
						if (srvMcn != null){
							if (Utility.SetServiceConnection(srvMcn, ApplicationOptions.ConnectionSetting) == true) {
								Console.Out.WriteLine(this.iSeekResultDisplay.RequestResultURL);
								result = srvMcn.Navigate(this.iSeekResultDisplay.RequestResultURL);
							} else {
								m_blnProcessFatalExceptions = true;
								ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
								connUtil.MarkAllProxiesValid(srvMcn.Url);
								log.Error("No valid proxy found.");
								CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". No valid proxy found.", "CorrectEnglish");

							}
						} else {
							m_blnProcessFatalExceptions = true;
							log.Fatal("iSeek service not available.");
							CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". Service not available.", "CorrectEnglish");
						}
					} catch (System.Net.WebException ex) {
						if (ex.Status != WebExceptionStatus.RequestCanceled) {
							ConnectionUtility CU = ConnectionUtility.CreateInstance();
							if (CU.ProxySetting != null) {
								if (ex.Status == WebExceptionStatus.ConnectFailure) {
									if (CU.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL || CU.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY) {
										retry = true;
										CU.MarkProxy(srvMcn.Url, srvMcn.Proxy, false);
										continue;
									}
								}
							}
							m_blnProcessFatalExceptions = true;
							log.Fatal("Web exception while getting iSeek search result", ex);
							ServiceException svcEx = ServiceUtility.ProcessWebError(ex, "iSeek");
							CEMessageBox.Show(this,this.ResErrMessages.GetString("ISEEK_FAILED") + ". " + svcEx.Advice, "CorrectEnglish");
						}
					} catch (ServiceException ex) {
						switch (ex.Severity) {
							case CException.SeverityLevel.Fatal:
								log.Fatal("Service exception while getting iSeek search result", ex);
								m_blnProcessFatalExceptions = true;
								break;
							case CException.SeverityLevel.Error:
								if (ex.InnerException is System.Net.WebException) {
									m_blnWebException = true;
								}
								log.Error("Service exception while getting iSeek search result", ex);
								break;
						}
						CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". " + ex.Advice, "CorrectEnglish");
					} catch (System.Exception ex) {
						log.Fatal("Untrapped exception while getting iSeek search result", ex);
						m_blnProcessFatalExceptions = true;
						CEMessageBox.Show(this, this.ResErrMessages.GetString("ISEEK_FAILED") + ". " + ex.Message, "CorrectEnglish");
					}
				} while (retry) ;
			}

			if (m_blnHandleValid) {
				base.BeginInvoke(new WaitCallback(this.iSeekSearchCompleted), new object[] { result });
			}
		}
		#endregion
		
		#region Undo Redo
		
		/// <summary>
		/// Modifiers must be exactly Control, so Ctrl+Shift+Z does not undo. Ctrl+A selects all the
		/// text but leaves Handled unset. Escape hides a visible error tooltip whatever modifiers
		/// are held.
		/// </summary>
		private void txtScratch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			//Undo
			if((int)e.Modifiers == (int)Keys.Control){
				if(e.KeyCode == Keys.Z){
					Undo();
					e.Handled = true;
				}
				//Redo
				if(e.KeyCode == Keys.Y){
					Redo();
					e.Handled = true;
				}
				if(e.KeyCode == Keys.A){
					txtScratch.Selection.Start = 0;
					txtScratch.Selection.Length=txtScratch.Text.Length;
				}
			}
			if(e.KeyCode ==  Keys.Escape){
				if(tooltipError.Visible ==true){
					tooltipError.HideTooltip(true);
				}
			}			
		}
		
		/// <summary>
		/// do the best to undo to the latest point where a text update occurred
		/// </summary>
		private void Undo() {
			// With nothing to undo, the method returns and the counter stays the same.
			if(this.txtScratch.UndoActionName == null || this.txtScratch.UndoActionName == String.Empty	){
				return;
			}
			// m_intTextUpdatedPoint goes down by one per call, however many undo steps run.
			// m_blnPerformingUndoRedo is true only while those steps run.
			this.m_blnPerformingUndoRedo=true;
			this.m_intTextUpdatedPoint--;
			this.txtScratch.Undo();
			
			// While the next action is "Delete Text Field", two more undo steps run on each pass,
			// so these actions are undone in pairs along with the first undo.
			while(this.txtScratch.UndoActionName == "Delete Text Field"){
				this.txtScratch.Undo();
				this.txtScratch.Undo();
			}
			this.m_blnPerformingUndoRedo=false;
		}
		
		/// <summary>
		/// do the best to Redo to the latest point where a text update occurred
		/// </summary>
		private void Redo() {
			if(this.txtScratch.RedoActionName == null|| this.txtScratch.RedoActionName == String.Empty	){
				return;
			}
			this.m_blnPerformingUndoRedo=true;
			// The mirror of Undo: the counter goes up by one per call, and "Delete Text Field"
			// actions are redone two steps at a time.
			this.m_intTextUpdatedPoint++;			
			this.txtScratch.Redo();
			
			while(this.txtScratch.RedoActionName == "Delete Text Field"){
				this.txtScratch.Redo();
				this.txtScratch.Redo();
			}
			this.m_blnPerformingUndoRedo=false;
			
		}
		
		#endregion
	}
}
#pragma warning restore 1591
