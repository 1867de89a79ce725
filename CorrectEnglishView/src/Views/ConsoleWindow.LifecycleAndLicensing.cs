/*
 * Localizes the main window, runs its startup licensing and trial flow, and shuts it down on
 * close. At load, the local license check result decides between a license entry dialog, a trial
 * dialog (which can lead into registration), a background second-phase check, or closing the
 * window. After that it sets up styles, the custom dictionary path and three thread-pool timers.
 * UpdateLanguage takes fonts from the current language option and texts from resources, and
 * UpdateFont keeps each control's design size in a shared table so that repeated language changes
 * do not compound. Closing saves settings, disposes the timers and aborts every web service from
 * the service factory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.ComponentModel;

using VelteVel.Views.Licensing;
using VelteVel.Licensing;
using VelteVel.Services;
using VelteVel.Views.Templates;

using TXTextControl;
using System.Collections;
using System.Collections.Generic;

namespace VelteVel.Views 
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		#region Methods
		/// <summary>
		/// Reapplies font and text for the current description language. Fonts change only when the
		/// language option supplies a font, but texts are always reloaded. Button widths and
		/// positions are recalculated at the end because the new text can be longer or shorter than
		/// the old text.
		/// </summary>
		private void UpdateLanguage()
		{
			LanguageOption lo = ApplicationOptions.GetLanguageOption(ApplicationOptions.DescLangID);
			// The list can hold entries that are not controls. The `is Control` checks below skip
			// those entries, so adding a non-control here has no effect.
			ArrayList ctrlsToUpdate = new ArrayList();
			ctrlsToUpdate.Add(this.btnBLDSearch);
			ctrlsToUpdate.Add(this.btnCheckDocument);
			ctrlsToUpdate.Add(this.btniSeekSearch);
			ctrlsToUpdate.Add(this.btnMcnSearch);
			ctrlsToUpdate.Add(this.ceMenuEdit);
			ctrlsToUpdate.Add(this.ceMenuFile);
			ctrlsToUpdate.Add(this.lblBLDSearchWait);
			ctrlsToUpdate.Add(this.lblBLS);
			ctrlsToUpdate.Add(this.lblDocumentFormatting);
			ctrlsToUpdate.Add(this.lblDocumentType);
			ctrlsToUpdate.Add(this.lblEdit);
			ctrlsToUpdate.Add(this.lblFile);
			ctrlsToUpdate.Add(this.lblHelp);
			ctrlsToUpdate.Add(this.lbliSeekSearch);
			ctrlsToUpdate.Add(this.lblMcnSearch);
			ctrlsToUpdate.Add(this.lblMcnSearchWait);
			ctrlsToUpdate.Add(this.lblOptions);
			ctrlsToUpdate.Add(this.lblAbout);
			ctrlsToUpdate.Add(this.lblReference);
			ctrlsToUpdate.Add(this.lnkGrammarErrorReport);
			ctrlsToUpdate.Add(this.lblBLSFrom);
			ctrlsToUpdate.Add(this.lblBLSTo);

			// A null font means the language keeps the current fonts. Both font blocks in this
			// method are skipped in that case.
			Font baseFont = lo.GetFont();
			
			if(baseFont != null)
			{
				for(int i=0; i<ctrlsToUpdate.Count; i++)
				{
					if(ctrlsToUpdate[i] is Control)
					{
						Control ctrl = (Control)ctrlsToUpdate[i];
						UpdateFont(baseFont, ctrl);
					}
				}

				// The context menus take only the language's font family. They keep the File
				// menu's current size and style and do not go through the design-size offset in
				// UpdateFont. All four menus are given the File menu's size.
				float newSize = this.ctxmnuFile.Font.Size;
				FontStyle fontStyle = this.ctxmnuFile.Font.Style;
				
				this.ctxmnuFile.Font = new Font(baseFont.FontFamily, newSize, fontStyle);
				this.ctxmnuEdit.Font = new Font(baseFont.FontFamily, newSize, fontStyle);
				this.ctxmnuText.Font = new Font(baseFont.FontFamily, newSize, fontStyle);
				this.ctxmnuServiceOptions.Font = new Font(baseFont.FontFamily, newSize, fontStyle);
			}

			// Resources are looked up by this form's type. Each key is the control's Name plus
			// ".Text", so for example btnCheckDocument reads "btnCheckDocument.Text".
			ResourceManager rm = new ResourceManager(this.GetType());
			for(int i=0; i<ctrlsToUpdate.Count; i++)
			{
				if(ctrlsToUpdate[i] is Control)
				{
					Control ctrl = (Control)ctrlsToUpdate[i];
					// The two wait labels are skipped, so any text they currently show is left as
					// it is.
					if(ctrl.Name=="lblBLDSearchWait" || ctrl.Name=="lblMcnSearchWait") continue;
					string sRes = ctrl.Name + ".Text";
					ctrl.Text = rm.GetString(sRes);
				}
			}

			// Menu items are not controls, so they are set one by one and not through the loop
			// above.
			this.mnuitEdit_Copy.Text = rm.GetString("mnuitEdit_Copy.Text");
			this.mnuitEdit_Cut.Text = rm.GetString("mnuitEdit_Cut.Text");
			this.mnuitEdit_Paste.Text = rm.GetString("mnuitEdit_Paste.Text");
			this.mnuitEdit_Redo.Text = rm.GetString("mnuitEdit_Redo.Text");
			this.mnuitEdit_Undo.Text = rm.GetString("mnuitEdit_Undo.Text");
			this.mnuitFile_New.Text = rm.GetString("mnuitFile_New.Text");
			this.mnuitFile_Open.Text = rm.GetString("mnuitFile_Open.Text");
			this.mnuitFile_PageSetup.Text = rm.GetString("mnuitFile_PageSetup.Text");
			this.mnuitFile_Print.Text = rm.GetString("mnuitFile_Print.Text");
			this.mnuitFile_PrintPreview.Text = rm.GetString("mnuitFile_PrintPreview.Text");
			this.mnuitFile_Quit.Text = rm.GetString("mnuitFile_Quit.Text");
			this.mnuitFile_Save.Text = rm.GetString("mnuitFile_Save.Text");
			this.mnuitFile_SaveAs.Text = rm.GetString("mnuitFile_SaveAs.Text");
			this.mnuitTextCopy.Text = rm.GetString("mnuitTextCopy.Text");
			this.mnuitTextCut.Text = rm.GetString("mnuitTextCut.Text");
			this.mnuitTextPaste.Text = rm.GetString("mnuitTextPaste.Text");
			this.mnuitTextWord.Text = rm.GetString("mnuitTextWord.Text");

			//tooltip
			if(baseFont != null)
			{
				// The navigation tabs, info boxes and error panels get the offset font too. Their
				// texts come from other resources and are not looked up by control name.
				UpdateFont(baseFont, this.tabbuttonNavigation);
				UpdateFont(baseFont, this.infoboxBasicCheck);
				UpdateFont(baseFont, this.infoboxGrammarAndUsage);
				UpdateFont(baseFont, this.infoboxStyleChoice);
				UpdateFont(baseFont, this.infoboxMCN);
				UpdateFont(baseFont, this.infoboxBLD);
				UpdateFont(baseFont, this.infoboxWordChoice);

				UpdateFont(baseFont, this.errorinfoBasicCheck);
				UpdateFont(baseFont, this.errorinfoGrammarAndUsage);
				UpdateFont(baseFont, this.errorinfoStyleChoice);
			}

			//task panel
			(this.tabbuttonNavigation.Buttons[0] as TabButton.Button).Text=ResMisc.GetString("DOCUMENT");
			(this.tabbuttonNavigation.Buttons[1] as TabButton.Button).Text=ResMisc.GetString("GRAMMAR & STYLE");
			(this.tabbuttonNavigation.Buttons[2] as TabButton.Button).Text=ResMisc.GetString("WRITING & REVISION");
			(this.tabbuttonNavigation.Buttons[3] as TabButton.Button).Text=ResMisc.GetString("WORD CHOICE");
			(this.tabbuttonNavigation.Buttons[4] as TabButton.Button).Text=ResMisc.GetString("REFERENCE");
			// Forces a repaint so the new tab captions show at once.
			this.tabbuttonNavigation.Refresh();

			//info box titles
			ErrorSet errorSet = this.errorinfoBasicCheck.Tag as ErrorSet;
			// When an error set is attached to the panel's Tag, the title shows the localized
			// rule-set name and the active feedback count, for example "Name: 3". Otherwise it
			// shows only the name of the matching entry in GrammarRuleSets (index 0, 1 or 2).
			if(errorSet != null)
			{
				this.infoboxBasicCheck.Title = string.Format("{0}: {1}", ResMisc.GetString(errorSet.RuleSet.Name), errorSet.ActiveFeedbackCount);
			}
			else
			{
				this.infoboxBasicCheck.Title = ResMisc.GetString(this.GrammarRuleSets[0].Name);
			}
			errorSet = this.errorinfoGrammarAndUsage.Tag as ErrorSet;
			if(errorSet != null)
			{
				this.infoboxGrammarAndUsage.Title = string.Format("{0}: {1}", ResMisc.GetString(errorSet.RuleSet.Name), errorSet.ActiveFeedbackCount);
			}
			else
			{
				this.infoboxGrammarAndUsage.Title = ResMisc.GetString(this.GrammarRuleSets[1].Name);
			}
			errorSet = this.errorinfoStyleChoice.Tag as ErrorSet;
			if(errorSet != null)
			{
				this.infoboxStyleChoice.Title = string.Format("{0}: {1}", ResMisc.GetString(errorSet.RuleSet.Name), errorSet.ActiveFeedbackCount);
			}
			else
			{
				this.infoboxStyleChoice.Title = ResMisc.GetString(this.GrammarRuleSets[2].Name);
			}
			this.infoboxMCN.Title = ResMisc.GetString("SEARCH") + " Lexipedia Word Web";
			this.infoboxBLD.Title = ResMisc.GetString("SEARCH") + " BiLingual Dictionary";
			this.infoboxWordChoice.Title = ResMisc.GetString("WORD CHOICE");

			//document panel
			this.btnCheckDocument.Width = this.GetSizeOnText(this.btnCheckDocument).Width;
			// The width must be updated before this line, because the options button is placed 10
			// pixels to the right of the check button's new right edge.
			this.btnServiceOptions.Location = new Point(this.btnCheckDocument.Location.X + this.btnCheckDocument.Width + 10, this.btnServiceOptions.Location.Y);
			
			//reference panel
			this.btnMcnSearch.Width = this.GetSizeOnText(this.btnMcnSearch).Width;
			// Right-aligns the Word Web button 17 pixels from its parent's right edge. The search
			// button is then placed 12 pixels to its left, which depends on the search button's
			// width set just above.
			this.btnWordWeb.Location = new Point(this.btnWordWeb.Parent.Width - 17 - this.btnWordWeb.Width, this.btnWordWeb.Location.Y);
			this.btnMcnSearch.Location = new Point(this.btnWordWeb.Location.X - 12 - this.btnMcnSearch.Width, this.btnMcnSearch.Location.Y);
			this.btnBLDSearch.Width = this.GetSizeOnText(this.btnBLDSearch).Width;
			// Right-aligned with the same 17-pixel margin, after its width has been fitted to the
			// new text.
			this.btnBLDSearch.Location = new Point(this.btnBLDSearch.Parent.Width - 17 - this.btnBLDSearch.Width, this.btnBLDSearch.Location.Y);
			// The link area is reset to cover the whole new text. A fixed area from the old text
			// could cover too little or run past the end.
			this.lnkGrammarErrorReport.LinkArea = new LinkArea(0, this.lnkGrammarErrorReport.Text.Length);
			this.lnkGrammarErrorReport.Location = new Point(this.lnkGrammarErrorReport.Parent.Width - this.lnkGrammarErrorReport.Width - 10, this.lnkGrammarErrorReport.Location.Y);
		
			// Passes the same language option to the page setup and tooltip components so they
			// localize themselves.
			this.pagedocsetup.UpdateLanguage(lo);
			this.tooltipError.UpdateLanguage(lo);

		}

		/// <summary>
		/// Measures the control's text in its own font and adds 20 pixels of padding. For example,
		/// a measured 63.4 becomes 83.4, and ToSize truncates that to 83.
		/// </summary>
		private Size GetSizeOnText(Control ctrl)
		{
			// The Graphics object is created from the control so the measurement uses that
			// control's device context.
			Graphics grp = ctrl.CreateGraphics();
			SizeF size = grp.MeasureString(ctrl.Text, ctrl.Font);
			size.Width += 20f;
			return size.ToSize();
		}

		// Each control's size before the first base font was applied, so a later base font is
		// offset from it and not from an already offset size.
		private Hashtable m_htDesignFontSizes = new Hashtable();

		/// <summary>
		/// The new size is the control's design size plus (base size − 10). For example, a 9-point
		/// design size with a 12-point base font gives 11 points. A later base font of 8 points
		/// gives 7 points, calculated from the stored 9 and not from 11.
		/// </summary>
		private void UpdateFont(Font fntBase, Control ctrl)
		{
			float newSize = ctrl.Font.Size;
			// The first call for a control stores its current size as the design size. Every later
			// call reads that stored size back.
			if (m_htDesignFontSizes.Contains(ctrl)) newSize = (float)m_htDesignFontSizes[ctrl];
			else m_htDesignFontSizes[ctrl] = newSize;
			FontStyle fontStyle = ctrl.Font.Style;
			// Only the family and size change. The control's existing style, such as bold, is
			// kept.
			ctrl.Font = new Font(fntBase.FontFamily, newSize + fntBase.Size - 10f, fontStyle);
		}

		#region WinForm Override Methods
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The flag follows the handle's lifetime: it is set after the handle is created and
            // cleared after it is destroyed.
            m_blnHandleValid = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            m_blnHandleValid = false;
        }

		/// <summary>
		/// In add-in mode, edited text is exported before anything else, and only when
		/// m_intTextUpdatedPoint is positive. Settings are then saved, with any failure logged and
		/// shown but not stopping the close. After that the timers are disposed and web calls are
		/// aborted.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);
			if (m_blnAddInMode)
			{
				if (m_intTextUpdatedPoint > 0)
				{
					this.ExportData();
				}
			}
			
			try
			{
				Utility.SaveSettings(ApplicationOptions, this.GetConfigFilePath());
			}
			catch (UtilityException ue)
			{
				log.Error("Cannot save configuration", ue);
				// UtilityException is shown with its inner exception's message. Every other
				// exception is shown with its own message.
				MessageBox.Show(this, "Cannot save configuration. " + ue.InnerException.Message);
			}
			catch (Exception ex)
			{
				log.Error("Untrapped exception while saving configuration", ex);
				MessageBox.Show(this, "Cannot save configuration. " + ex.Message);
			}

			// The timers run their callbacks on thread-pool threads, so they are disposed here.
			// Each is checked for null because OnLoad can close the window before creating some of
			// them.
			if(m_timerPopupArrow != null) m_timerPopupArrow.Dispose();
			if(m_timerPopupError != null) m_timerPopupError.Dispose();
			if(m_timerTooltipDuration != null) m_timerTooltipDuration.Dispose();
			if(this.m_timerAutoBackup != null) this.m_timerAutoBackup.Dispose();
			if(this.m_timerAutoUpdate != null) this.m_timerAutoUpdate.Dispose();
			if(this.m_timerRetrieveTaskList != null) this.m_timerRetrieveTaskList.Dispose();

			ServiceFactory sf = ServiceFactory.GetInstance();
			ICollection services = sf.GetServices();
			// Aborts every service the factory returns so that no request is left running after
			// the window closes.
			foreach(IWebService service in services)
			{
				service.Abort();
			}
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			base.OnHelpRequested (hevent);
			// F1 opens the support web address in the browser in place of any built-in help.
			Utility.OpenAddress("http://support.writingcheck.example");
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			// No shortcut works while m_blnLicenseValid is false.
			if (!this.m_blnLicenseValid) return;
			switch (e.KeyData)
			{
				case (Keys.Escape):
					// Escape sets the abort flag only while processing is running. It aborts the
					// web services in every case.
					if(m_blnProcessing)
					{
						barpanel.Text = "Trying to abort process...";
						m_blnProcessAborted = true;
					}
					ServiceFactory sf = ServiceFactory.GetInstance();
					ICollection services = sf.GetServices();
					foreach(IWebService service in services)
					{
						service.Abort();
					}
					break;
				case (Keys.Control | Keys.C):
					// Only copy and cut set Handled, so the other shortcuts still reach the
					// focused control.
					this.Copy();
					e.Handled = true;
					break;
				case (Keys.Control | Keys.F):
					this.txtScratch.Find();
					break;
				case (Keys.Control | Keys.H):
					this.txtScratch.Replace();
					break;
				case (Keys.F5):
					this.ProcessText();
					break;
				case (Keys.Control | Keys.O):
					this.OpenFile(null);
					break;
				case (Keys.Control | Keys.S):
					// Saving with this shortcut does nothing in add-in mode.
					if (m_blnAddInMode)
						break;
					// When a path and a name are both known, the file is saved there directly
					// without asking.
					if(this.m_strDoc_Path != null && this.m_strDoc_Name != null)
					{
						SaveFile(Path.Combine(this.m_strDoc_Path, this.m_strDoc_Name));
						break;
					}
					SaveFileDialog dlgSave = new SaveFileDialog();
					dlgSave.AddExtension = true;
					dlgSave.CheckFileExists = false;
					// The filter offers three formats. AddExtension appends the extension of the
					// chosen filter when the typed name has none.
					dlgSave.Filter = "Acrobat PDF|*.pdf|Microsoft Word Document|*.doc|Markup Text|*.txt";
					if(dlgSave.ShowDialog(this) == DialogResult.OK)
					{
						SaveFile(dlgSave.FileName);
						// Remembering the chosen path and name lets the next Ctrl+S save directly
						// without opening the dialog.
						m_strDoc_Path = Path.GetDirectoryName(dlgSave.FileName);
						m_strDoc_Name = Path.GetFileName(dlgSave.FileName);
					}
					break;
				case (Keys.Control | Keys.X):
					this.Cut();
					e.Handled = true;
					break;
				case (Keys.Control | Keys.T):
					TemplateBrowser wndTemplates = new TemplateBrowser();
					if(wndTemplates.ShowDialog(this) == DialogResult.OK)
					{
						ITemplate template = wndTemplates.Template;
						if(template != null)
						{
							template.PerformTask(this.txtScratch);
							// When a template has changed styles, the document page's default
							// styles are refreshed to match.
							if(template.StyleUpdated) 
							{
								this.pagedocsetup.UpdateDefaultStyles();
							}
						}
					}
					break;
			}
		}

		/// <summary>
		/// Startup runs in this order: connection flag, license, styles, app-data access,
		/// dictionary, timers, window state, document fields, toolbar, statistics, greeting, then
		/// Word data or printer setup. Each Close followed by return stops the rest of the
		/// sequence.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			
			if(!m_blnWebConnectionValid)
			{
				CEMessageBox.Show(this, ResMisc.GetString("CONNECTION_FAIL_ABORT_APP"), "CorrectEnglish");
				Close();
				return;
			}
			
			LicenseValidator lv = LicenseValidator.CreateInstance();
			lv.ConnectionSetting = ApplicationOptions.ConnectionSetting;
			
			LicenseValidator.LicInfo info = null;
			// If CheckLocal throws, this stays 0, so the failure is handled as a missing license
			// and leads into the trial flow.
			int intLocalCheckResult = 0;
			try
			{
				intLocalCheckResult = lv.CheckLocal(out info);
			}
			catch (Exception ex)
			{
				log.Error("Local license check failed.", ex);
			}

			log.Info(string.Format("Local license result: {0}", intLocalCheckResult));

			switch (intLocalCheckResult)
			{
				// With -3, the license entry dialog starts at phase 1 with the stored email,
				// decrypted when possible. If decryption fails, the email is set to null.
				// Cancelling the dialog closes the window.
				case -3:
					LicenseInputView wndLicense = new LicenseInputView();
					string strEmail = null;
					if (ApplicationOptions.UserEmail != null)
					{
						try
						{
							strEmail = Utility.DecryptText(ApplicationOptions.UserEmail);
						}
						catch {}
						wndLicense.Phase1Data.Email = strEmail;
					}
					wndLicense.SetInitialPhase(1);
					wndLicense.ConfigFilePath = this.GetConfigFilePath();
					wndLicense.ConnectionSetting = ApplicationOptions.ConnectionSetting;
					if (wndLicense.ShowDialog(this) == DialogResult.OK)
					{
						if (wndLicense.LicenseInfo != null)
						{
							m_strProductIDs = wndLicense.LicenseInfo.ProductIDs;
							m_strLicenseKey = wndLicense.LicenseInfo.Key;
						}
					}
					else
					{
						this.Close();
						return;
					}
					break;

				// Results -4, 0 and -2 each fall back to the trial flow, and the window closes
				// when Trial returns false. Only the message shown first differs.
				case -4:
					CEMessageBox.Show(this, ResErrMessages.GetString("LICENSE_MACHINE_NO_MATCH"), "CorrectEnglish");
					if(!this.Trial(lv))
					{
						this.Close();
						return;
					}
					break;
				case 0:
					string strOrderID = null;
					if (ApplicationOptions.OrderID != null)
					{
						try
						{
							strOrderID = Utility.DecryptText(ApplicationOptions.OrderID);
						}
						catch {}
					}
					// The missing-license message appears only when an order ID was stored and
					// could be decrypted.
					if (strOrderID != null)
					{
						MessageBox.Show("The license file is missing. If you have registered before then please trying " +
							"registering again.");
					}
					if(!this.Trial(lv))
					{
						this.Close();
						return;
					}
					break;
				case -2:
					CEMessageBox.Show(this, "Could not process license file.", "CorrectEnglish");
					if(!this.Trial(lv))
					{
						this.Close();
						return;
					}
					break;
				// A permission failure on the license file closes the window at once, with no
				// trial offered.
				case -1:
					CEMessageBox.Show(this, "Not enough permission to access license file.", "CorrectEnglish");
					this.Close();
					return;

				// With a valid local license, the product IDs, key and expiry are kept, and a
				// second-phase check is queued on the thread pool so the load does not wait for
				// it.
				case 1:
					if (info != null)
					{
						m_strProductIDs = info.ProductIDs;
						m_strLicenseKey = info.Key;
						m_dtExpirationDate = info.Expires;
					}
					ThreadPool.QueueUserWorkItem(new WaitCallback(CheckLicensePhase2));
					break;

				// Any result not listed above counts as an invalid license and closes the window.
				default:
					CEMessageBox.Show(this, ResErrMessages.GetString("LICENSE_INVALID"), "CorrectEnglish");
					this.Close();
					return;
			}
			
			this.cboDocumentType.Enabled = false;

			//Load style
			this.PopulateStyles();

			// This check comes after the license dialogs and after styles are populated, so the
			// window can still close at this point.
			if (!m_blnCanReadWriteAppData)
			{
				this.Close();
				return;
			}

			//Dictionary
			try
			{
				// Any failure while setting the dictionary path is ignored, and loading continues.
				Dictionary dictionary = Dictionary.Instance;
				dictionary.DictionaryFilePath = ApplicationOptions.CustomDictionaryFilePath;
			}
			catch{}

			// AutoSave window
			if(ApplicationOptions.AutoBackupInterval >= 60000 && ApplicationOptions.AutoBackupInterval <= 7200000)
			{
				this.m_timerAutoBackup = new System.Threading.Timer(new System.Threading.TimerCallback(this.AutoSaveCallback), null, ApplicationOptions.AutoBackupInterval, ApplicationOptions.AutoBackupInterval);
			}
			else
			{
				this.m_timerAutoBackup = new System.Threading.Timer(new System.Threading.TimerCallback(this.AutoSaveCallback), null, m_intDefaultBackupInterval, m_intDefaultBackupInterval);
			}

			// The update check first runs 5 seconds after load and then every hour (3600000 ms).
			// The task list is retrieved at once and then every 60 seconds.
			this.m_timerAutoUpdate = new System.Threading.Timer(new System.Threading.TimerCallback(this.AutoUpdateCallback), null, 5000, 3600000); 
			this.m_timerRetrieveTaskList = new System.Threading.Timer(new System.Threading.TimerCallback(this.RetrieveTasks), null, 0, 60000);

			this.WindowState = FormWindowState.Maximized;
			
			// Clears the current document's name, path, user name and dictionary path so the first
			// Ctrl+S asks for a file name.
			this.m_strDoc_Name = null;
			this.m_strDoc_UserName = null;
			this.m_strDoc_CustomDictionaryPath = null;
			this.m_strDoc_Path = null;
			try
			{
				this.UpdateTextToolbar();
			}
			catch{}

			this.ResetStatistics();

			if(ApplicationOptions.DisplayGreeting)
			{
				SplashView svGreeting = new SplashView();
				svGreeting.ShowDialog(this);
			}

			// A non-null Tag means the data comes from Word and is loaded now. Otherwise printer
			// defaults are set up on the thread pool with false as the state argument.
			if (this.Tag != null)
			{
				this.LoadDataFromWord();
			}   
			else
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(this.SetupPrinterWithDefaultSettings), false);
			}
			Console.Out.WriteLine("Loading ended: " + DateTime.Now.Subtract(this.m_dtStartTime).TotalSeconds + " seconds");
		}
		#endregion

		#region Product Control Methods
		/// <summary>
		/// Shows the trial dialogs and returns whether the window may keep running. Cancel, or
		/// choosing to buy, returns false. Register returns what Register(true) returns. Continuing
		/// the trial sets the trial key and returns true.
		/// </summary>
		private bool Trial(LicenseValidator lv)
		{
			bool blnRegister = false;
			bool blnUserCanceled = false;
			bool blnSetUserInfo = false;
			string strUserName = null;
			string strUserEmail = null;
			string strUserCountry = null;
			string strUserField = null;
			string strOrderID = null;

			// With no stored email, the initial dialog collects the user's details. Otherwise the
			// shorter dialog is shown.
			if(ApplicationOptions.UserEmail == null || ApplicationOptions.UserEmail.Length == 0)
			{
				TrialViewInitial wndTrial = new TrialViewInitial();
				int intDaysRemaining = lv.CheckTrialExpiration();
				log.Info(string.Format("Time remaining before expiration: {0} days", intDaysRemaining));

				// The expiration date is today plus the days left. For example, 7 days left on the
				// 10th gives the 17th.
				this.m_dtExpirationDate = DateTime.Today.Add(new TimeSpan(intDaysRemaining, 0, 0, 0));
				wndTrial.TrialDaysRemaining = intDaysRemaining;

				if (intDaysRemaining > 0)
				{
					// Save access date
					try
					{
						lv.SaveLastAccessedDate(false);
					}
					catch {}
				}

				bool blnShowTrial = false;
				do
				{
					blnShowTrial = false;
					wndTrial.ShowDialog(this);
					switch(wndTrial.UserAction)
					{
						case TrialView.UserActions.Register:
							strUserName = wndTrial.UserName;
							strUserEmail = wndTrial.UserEmail;
							// Country and field are stored in the options as entered. Name, email
							// and order ID are encrypted later, before saving.
							strUserCountry = ApplicationOptions.UserCountry = wndTrial.UserCountry;
							strUserField = ApplicationOptions.UserField = wndTrial.UserField;
							strOrderID = wndTrial.OrderID;
							blnSetUserInfo = true;
							blnRegister = true;
							break;
						case TrialView.UserActions.ContinueTrial:
							strUserName = wndTrial.UserName;
							strUserEmail = wndTrial.UserEmail;
							strUserCountry = ApplicationOptions.UserCountry = wndTrial.UserCountry;
							strUserField = ApplicationOptions.UserField = wndTrial.UserField;
							strOrderID = wndTrial.OrderID;
							blnSetUserInfo = true;
							ContinueTrialInitial wndConTrial = new ContinueTrialInitial();
							wndConTrial.ShowDialog(this);
							switch(wndConTrial.UserAction)
							{
								case ContinueTrialInitial.UserActions.Back:
									// Back from the second dialog sets the flag so the loop shows
									// the first dialog again.
									blnShowTrial = true;
									break;
								case ContinueTrialInitial.UserActions.Buy:
									Utility.OpenAddress(TORSAREN_BUY_URL);
									blnUserCanceled = true;
									break;
								case ContinueTrialInitial.UserActions.ContinueTrial:
									this.m_strLicenseKey = TRIAL_KEY;
									break;
							}
							break;
						case TrialView.UserActions.Buy:
							Utility.OpenAddress(TORSAREN_BUY_URL);
							blnUserCanceled = true;
							break;
						case TrialView.UserActions.Cancel:
							return false;
					}
				} while(blnShowTrial);

				// The details are saved before Register can run. Register reads the email and
				// order ID back from the options and decrypts them.
				if (blnSetUserInfo)
				{
					// Save User Info
					try
					{
						ApplicationOptions.UserName = Utility.EncryptText(strUserName);
						ApplicationOptions.UserEmail = Utility.EncryptText(strUserEmail);
						// A blank or whitespace-only order ID does not overwrite a stored one.
						if (strOrderID != null && strOrderID.Trim() != string.Empty)
						{
							ApplicationOptions.OrderID = Utility.EncryptText(strOrderID);
						}
						Utility.SaveSettings(ApplicationOptions, this.GetConfigFilePath());
					}
					catch (UtilityException ue)
					{
						log.Error("Cannot save configuration", ue);
						MessageBox.Show(this, "Cannot save configuration. " + ue.InnerException.Message);
					}
					catch (Exception ex)
					{
						log.Error("Untrapped exception while saving configuration", ex);
						MessageBox.Show(this, "Cannot save configuration. " + ex.Message);
					}

					//Save User info to server
					try
					{
						// A failure to send the details to the server is only logged and does not
						// stop the trial.
						lv.SaveUserInfoToServer(strUserName, strUserEmail, strUserCountry, strUserField);
					}
					catch (Exception ex)
					{
						log.Error("Cannot save user info to server.", ex);
					}
				}
			} 
			else
			{
				TrialView wndTrial = new TrialView();
				int intDaysRemaining = lv.CheckTrialExpiration();
				log.Info(string.Format("Time remaining before expiration: {0} days", intDaysRemaining));

				this.m_dtExpirationDate = DateTime.Today.Add(new TimeSpan(intDaysRemaining, 0, 0, 0));
				wndTrial.TrialDaysRemaining = intDaysRemaining;

				if (intDaysRemaining > 0)
				{
					// Save access date
					try
					{
						lv.SaveLastAccessedDate(false);
					}
					catch {}

					// The dialog's mode is switched to Trial only while days remain.
					wndTrial.Mode = TrialView.Modes.Trial;
				}


				wndTrial.ShowDialog(this);
				switch(wndTrial.UserAction)
				{
					case TrialView.UserActions.Register:
						blnRegister = true;
						break;
					case TrialView.UserActions.ContinueTrial:
						this.m_strLicenseKey = TRIAL_KEY;
						break;
					case TrialView.UserActions.Buy:
						Utility.OpenAddress(TORSAREN_BUY_URL);
						blnUserCanceled = true;
						break;
					case TrialView.UserActions.Cancel:
						return false;
				}
			}

			if(blnUserCanceled) return false;
			if(blnRegister) return this.Register(true);

			return true;
		}

		/// <summary>
		/// Opens the license entry dialog, filled in from the stored details, and returns true only
		/// when the dialog ends with OK and supplies license info. blnInitial is passed on as
		/// CheckBaseProduct.
		/// </summary>
		private bool Register(bool blnInitial)
		{
			bool blnRegistered = false;
			string strUserEmail = null;
			string strOrderID = null;

			// The email and order ID are decrypted only when a user name is stored. Each
			// decryption failure leaves its value null.
			if (ApplicationOptions.UserName != null)
			{
				try
				{
					strUserEmail = Utility.DecryptText(ApplicationOptions.UserEmail);
				}
				catch {}
				try
				{
					strOrderID = Utility.DecryptText(ApplicationOptions.OrderID);
				}
				catch {}
			}

			LicenseInputView wndLicense = new LicenseInputView();
			wndLicense.CheckBaseProduct = blnInitial;
			if (strUserEmail != null && strUserEmail != string.Empty)
			{
				wndLicense.Phase1Data.Email = strUserEmail;
				wndLicense.Phase1Data.OrderID = strOrderID;
				wndLicense.UpdatePhaseData(1);

				// With a non-blank order ID, the dialog starts at phase 2. Otherwise it starts at
				// phase 1.
				if (strOrderID != null && strOrderID.Trim() != string.Empty)
				{
					wndLicense.SetInitialPhase(2);
				}
				else
				{
					wndLicense.SetInitialPhase(1);
				}
			}
			// The trial key is never placed in the key field.
			if (this.m_strLicenseKey != TRIAL_KEY)
			{
				wndLicense.Phase2Data.Key = this.m_strLicenseKey;
			}
			wndLicense.UpdatePhaseData(2);
			wndLicense.ConfigFilePath = this.GetConfigFilePath();
			wndLicense.ConnectionSetting = ApplicationOptions.ConnectionSetting;
			if (wndLicense.ShowDialog(this) == DialogResult.OK)
			{
				if (wndLicense.LicenseInfo != null)
				{
					this.m_strProductIDs = wndLicense.LicenseInfo.ProductIDs;
					this.m_strLicenseKey = wndLicense.LicenseInfo.Key;
					this.m_dtExpirationDate = wndLicense.LicenseInfo.Expires;
					blnRegistered = true;
				}

				// Update configuration
				if (wndLicense.ConnectionUpdated || strOrderID != wndLicense.Phase1Data.OrderID)
				{
					try
					{
						ApplicationOptions.ConnectionSetting = wndLicense.ConnectionSetting;
						if (wndLicense.Phase1Data.OrderID != null && wndLicense.Phase1Data.OrderID.Trim() != string.Empty)
						{
							ApplicationOptions.OrderID = Utility.EncryptText(wndLicense.Phase1Data.OrderID);
						}
						Utility.SaveSettings(ApplicationOptions, this.GetConfigFilePath());
					}
					catch (UtilityException ue)
					{
						log.Error("Cannot save configuration", ue);
						MessageBox.Show(this, "Cannot save configuration. " + ue.InnerException.Message);
					}
					catch (Exception ex)
					{
						log.Error("Untrapped exception while saving configuration", ex);
						MessageBox.Show(this, "Cannot save configuration. " + ex.Message);
					}
				}
			}

			return blnRegistered;
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Downloads up to 20480 bytes and estimates the speed in bytes per second. A rate below
		/// 4200 adds a slow-connection message but still returns true. For example, 8400 bytes in
		/// 2.5 seconds gives 3360, which counts as slow.
		/// </summary>
		private bool CheckConnection(out string strMessages)
		{
			bool blnResult = true;
			strMessages = string.Empty;

			try
			{
				//Request Test DL
				byte [] content = new byte[20480];
				DateTime start = DateTime.Now;
				HttpWebRequest request = WebRequest.Create("www.writingcheck.example") as HttpWebRequest;
				HttpWebResponse response = request.GetResponse() as HttpWebResponse;
				Stream stream = response.GetResponseStream();
				// A single Read can return fewer bytes than requested, and the rate is based on
				// the bytes actually read.
				double read = stream.Read(content, 0, content.Length);
				response.Close();
				double totalSeconds = DateTime.Now.Subtract(start).TotalSeconds;
				double rate = read / totalSeconds;
				if (rate < 4200)
				{
					strMessages = ResErrMessages.GetString("SLOW_CONNECTION");
				}
			}
			catch (System.Security.SecurityException)
			{
				blnResult = false;
				strMessages = strMessages + ResErrMessages.GetString("NOT_PERM_CONNECTION");
			}
			catch (WebException we)
			{
				blnResult = false;
				WebExceptionStatus wes = we.Status;
				if(wes == WebExceptionStatus.ProtocolError)
				{
					strMessages = strMessages + ResErrMessages.GetString("CHECK_INET_FWALL_SETTINGS") + ".\n";
				}
			}
			catch {}

			return blnResult;
		}
		#endregion
		
		#region Helper Method
		private string CheckFromAutoSave(string strDocumentPath)
		{
			return strDocumentPath;
		}
		#endregion

		#endregion
	}
}
