/*
 * Handles the console window's user events: the options dialog and what follows it, help and
 * about, online word lookup, owner-drawn document types, service toggles, launching the updater,
 * restoring auto-saved files and the background dictionary search. The options handler copies each
 * rule's active flag and colour before the dialog and compares afterwards. From that comparison it
 * chooses between a full recheck through ProcessText and only repainting the markings for the
 * current display mode. Event handlers that may run off the UI thread post their work through
 * BeginInvoke, gated by m_blnHandleValid. Most handlers write straight into ApplicationOptions,
 * which the rest of the form reads.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TXTextControl;
using VelteVel;
using VelteVel.AutoUpdate;
using VelteVel.Services;
using log4net;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : Form
	{
		#region Event Handlers
		private void lblOptions_Click(object sender, System.EventArgs e)
		{
			// Without a valid license the click is ignored and no dialog opens.
			if (!m_blnLicenseValid) return;
			int previousCultureID = -1;
			// Backup error marking type.
			CorrectEnglishOptions.ErrorMarkingTypes errorMarkingType = ApplicationOptions.ErrorMarking;

			// Captured before the dialog and put back only on the OK path, after any recheck or
			// repaint below.
			Point scrollPosition = txtScratch.ScrollLocation;

			ViewConfigurations frm = new ViewConfigurations();
			frm.EnableLogging = this.m_blnCanReadWriteAppData;
			frm.ConfigFilePath = this.GetConfigFilePath();

			frm.ParentAppCustomDictionaryPath = this.m_strDoc_CustomDictionaryPath;
							
			// Chained assignment: the dialog gets the current language and previousCultureID keeps
			// it, so a change made in the dialog can be detected after it closes.
			previousCultureID = frm.CultureID = ApplicationOptions.DescLangID;
			frm.CorrectEnglishOptions = ApplicationOptions;
			frm.LicenseKey = m_strLicenseKey;
			frm.ExpirationDate = m_dtExpirationDate.ToLongDateString();
			frm.RequestRegistration += new EventHandler(frm_RequestRegistration);

			// The copies keep only each set's colour and each rule's ID, colour and active flag,
			// which is all the later comparison reads. They are matched to the live arrays by
			// index, so the comparison relies on the dialog leaving the number and order of sets
			// and rules unchanged.
			RuleSet[] backupGrammarRuleSets_ColorCodeOnly = new RuleSet[ApplicationOptions.GrammarRuleSets.Length];
			RuleSet[] backupWordChoiceRuleSets_ColorCodeOnly = new RuleSet[ApplicationOptions.WordChoiceRuleSets.Length];                
            
			for(int i = 0; i < ApplicationOptions.GrammarRuleSets.Length; i++)
			{
				RuleSet ruleset = ApplicationOptions.GrammarRuleSets[i];
				RuleSet backupRuleSet = backupGrammarRuleSets_ColorCodeOnly[i] = new RuleSet();
				backupRuleSet.ColorCode = ruleset.ColorCode;

				backupRuleSet.Rules = new Rule[ruleset.Rules.Length];
				for(int j = 0; j < ruleset.Rules.Length; j++)
				{
					Rule rule = ruleset.Rules[j];
					Rule backupRule = new Rule();

					backupRule.ID = rule.ID;
					backupRule.ColorCode = rule.ColorCode;
                    
					backupRule.Active = rule.Active;
					
					backupRuleSet.Rules[j] = backupRule;
				}
			}

			// Same snapshot for the word-choice rule sets.
			for(int i = 0; i < ApplicationOptions.WordChoiceRuleSets.Length; i++)
			{
				RuleSet ruleset = ApplicationOptions.WordChoiceRuleSets[i];
				RuleSet backupRuleSet = backupWordChoiceRuleSets_ColorCodeOnly[i] = new RuleSet();
				backupRuleSet.ColorCode = ruleset.ColorCode;
			
				backupRuleSet.Rules = new Rule[ruleset.Rules.Length];
				for(int j = 0; j < ruleset.Rules.Length; j++)
				{
					Rule rule = ruleset.Rules[j];
					Rule backupRule = new Rule();

					backupRule.ID = rule.ID;
					backupRule.ColorCode = rule.ColorCode;

					backupRule.Active = rule.Active;
				
					backupRuleSet.Rules[j] = backupRule;
				}
			}
			
			// Everything below runs only on OK; Cancel leaves timers, markings and scroll position
			// as they were.
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				bool forceRecheck = false;
				// A language change forces a full recheck, unless the new language needs the East
				// Asian font and that font is not installed.
				if(previousCultureID != ApplicationOptions.DescLangID)
				{
					forceRecheck = true;
					switch(ApplicationOptions.DescLangID)
					{
						case LCID.Chinese:
						case LCID.Japanese:
						case LCID.Korean:
						case LCID.ChineseTraditional:
							bool fontExists = false;
							foreach(FontFamily family in FontFamily.Families)
								if(family.Name == "Arial Unicode MS")
								{
									fontExists = true;
									break;
								}
							if(!fontExists)
							{
								MessageBox.Show(this, "Arial Unicode MS font not found. Chinese, Japanese and Korean texts will not render correctly.", "CorrectEnglish");
								// Reverting to US English and dropping the recheck keeps the text
								// from being processed in a language that cannot be displayed.
								ApplicationOptions.DescLangID = ENGLISH_US_LCID;
								forceRecheck = false;
							}
							break;
					}
				}

				if(forceRecheck)
				{
					// The UI culture takes any language, while CurrentCulture, which drives number
					// and date formatting, is changed only when the culture is specific rather
					// than neutral.
					System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo(ApplicationOptions.DescLangID);
					System.Threading.Thread.CurrentThread.CurrentUICulture = newCulture;
					if (!newCulture.IsNeutralCulture)
					{
						System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
					}
					UpdateLanguage();
				}

				m_timerPopupError.Interval = ApplicationOptions.TooltipPopupDelay;


				// only change the AutoBackupInterval when it is in a valid range			
				if(ApplicationOptions.AutoBackupInterval >= 60 * 1000 && ApplicationOptions.AutoBackupInterval <= 2 * 60 * 60 * 1000)
				{
					// The interval is in milliseconds, so the accepted range is 60,000 (one
					// minute) to 7,200,000 (two hours); a value such as 30,000 is ignored and the
					// timer keeps its old period. The same value is both due time and period, so
					// the next backup comes one full interval from now.
					m_timerAutoBackup.Change(ApplicationOptions.AutoBackupInterval, ApplicationOptions.AutoBackupInterval);
				}
				
				// Three kinds of change are gathered: a set colour change updates its info box at
				// once, an active-flag change needs a recheck, and a rule colour change only needs
				// markings repainted.
				bool refreshStyleBoxStatus = false;
				bool ruleChanged = false;
				ArrayList changedRules = new ArrayList();
				for(int i = 0; i < ApplicationOptions.GrammarRuleSets.Length; i++)
				{
					RuleSet ruleset = ApplicationOptions.GrammarRuleSets[i];
					RuleSet backupRuleSet = backupGrammarRuleSets_ColorCodeOnly[i];
					if(backupRuleSet.ColorCode != ruleset.ColorCode)
					{
						// Info boxes are found by the set's Name; a set with any other name gets
						// no status colour update.
						switch(ruleset.Name)
						{
							case "Basic Check":
								infoboxBasicCheck.StatusColor = ruleset.ColorCode;
								break;
							case "Grammar and Usage":
								infoboxGrammarAndUsage.StatusColor = ruleset.ColorCode;
								break;
							case "Style Choice":
								infoboxStyleChoice.StatusColor = ruleset.ColorCode;
								break;
						}
					}
					for(int j = 0; j < ruleset.Rules.Length; j++)
					{
						Rule rule = ruleset.Rules[j];
						Rule backupRule = backupRuleSet.Rules[j];
						if(rule.Active != backupRule.Active)
						{
							changedRules.Add(rule);
							ruleChanged = true;
						}
						
						if(rule.ColorCode != backupRule.ColorCode)
						{
							refreshStyleBoxStatus = true;
						}
					}
				}


				// Word-choice sets go through the same comparison; only the set named "Word
				// Choice" has an info box.
				for(int i = 0; i < ApplicationOptions.WordChoiceRuleSets.Length; i++)
				{
					RuleSet ruleset = ApplicationOptions.WordChoiceRuleSets[i];
					RuleSet backupRuleSet = backupWordChoiceRuleSets_ColorCodeOnly[i];
					if(backupRuleSet.ColorCode != ruleset.ColorCode)
					{
						switch(ruleset.Name)
						{
							case "Word Choice":
								infoboxWordChoice.StatusColor = ruleset.ColorCode;
								break;
						}
					}
					for(int j = 0; j < ruleset.Rules.Length; j++)
					{
						Rule rule = ruleset.Rules[j];
						Rule backupRule = backupRuleSet.Rules[j];
						if(rule.Active != backupRule.Active)
						{
							changedRules.Add(rule);
							ruleChanged = true;
						}

						if(rule.ColorCode != backupRule.ColorCode)
						{
							refreshStyleBoxStatus = true;
						}
					}
				}

				if(forceRecheck || ruleChanged)
				{
					// A recheck wins over a repaint: both performed points are reset to -1 before
					// ProcessText, and the repaint branch is skipped.
					m_intGrammarCheckPerformedPoint = -1;
					m_intWordChoiceCheckPerformedPoint = -1;
					ProcessText();
				}
                
				else if(refreshStyleBoxStatus || errorMarkingType != ApplicationOptions.ErrorMarking)
				{
					// Only colours or the marking style changed, so old markings are cleared and
					// the current mode's errors are drawn again; in any other display mode nothing
					// is redrawn.
					ClearAllErrorMarkings();
					
					switch(m_intErrorDisplayMode)
					{
					case VelteVel.Services.SpellGrammarService.MODE_ID:
						ShowGrammarErrors(true);
						break;
					
					case VelteVel.Services.WordChoiceService.MODE_ID:
						ShowWordChoiceErrors(true);
						break;
					}						
				}

				this.txtScratch.ScrollLocation = scrollPosition;
				
			}
		}

		private void lblHelp_Click(object sender, System.EventArgs e)
		{
			Utility.OpenAddress("http://support.writingtool.example");
		}

		private void lblAbout_Click(object sender, System.EventArgs e)
		{
			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog(this);
		}

		private void btnWordWeb_Click(object sender, System.EventArgs e)
		{
			string searchText = txtMcnSearch.Text.Trim();
			ViewWordWeb(searchText);
		}

		/// <summary>
		/// Builds the lookup address from a base, a language path segment and the search words
		/// joined with '+'; for US English and "red apple" it ends in english/red+apple.
		/// </summary>
		private void ViewWordWeb(string strSearchText)
		{
			StringBuilder sbWordWeb = new StringBuilder("http://www.lexipedia.com/");

			switch(ApplicationOptions.DescLangID)
			{
				case LCID.Spanish:
					sbWordWeb.Append("spanish/");
					break;
				case LCID.German:
					sbWordWeb.Append("german/");
					break;
				case LCID.French:
					sbWordWeb.Append("french/");
					break;
				case LCID.English_US:
				case LCID.English_UK:
					sbWordWeb.Append("english/");
					break;
				
				// Japanese and both Chinese variants use the English path; Korean and any other
				// language add no segment, so the words follow the base directly.
				case LCID.Japanese:
				case LCID.Chinese:
				case LCID.ChineseTraditional:
					sbWordWeb.Append("english/");
					break;
				
				default:
					break;
			}
			
			// An empty search opens just the language page. Split is on single spaces, so repeated
			// spaces yield empty words and doubled '+' signs.
			if(strSearchText != string.Empty)
			{
				string[] words = strSearchText.Split(' ');
				sbWordWeb.Append(words[0]);
				for(int i = 1; i < words.Length; i++)
				{
					sbWordWeb.AppendFormat("+{0}", words[i]);
				}
			}
			// A failure to open the address is logged, not shown to the user.
			try
			{
				Utility.OpenAddress(sbWordWeb.ToString());
			}
			catch (System.Exception ex)
			{
				log.Fatal("Problem with Word Web", ex);
			}
		}

		private void ctxmnuText_Popup(object sender, System.EventArgs e)
		{
			// A selection longer than 2000 characters is cut to its first 2000 before extraction;
			// start 100 with length 5000 gives an end of 2100.
			int intStart = txtScratch.Selection.Start;
			int intEnd = txtScratch.Selection.Start + txtScratch.Selection.Length;
			if((intEnd - intStart) > 2000) intEnd = intStart + 2000;
			
			string selectedText = ExtractWord(intStart, intEnd);
			// With no word found, both the lookup item and menuItem4 are hidden.
			if(selectedText == string.Empty || selectedText == null)
			{
				mnuitTextWord.Visible = false;
				menuItem4.Visible = false;
				return;
			}
			// The label format matters: mnuitTextWord_Click reads the word back from the text
			// after ": ".
			mnuitTextWord.Text = string.Format("See in Word Web: {0}", selectedText);
			mnuitTextWord.Visible = true;
			menuItem4.Visible = true;
		}
		
		/// <summary>
		/// Widens [intStart, intEnd] outward to the nearest DELIMITERS character on each side and
		/// returns that inclusive span, or null when the range is reversed, starts past the text or
		/// shrinks to nothing.
		/// </summary>
		private string ExtractWord(int intStart, int intEnd)
		{
			if(intStart > intEnd) return null;
			
			string strWord = null;
			string txt = txtScratch.Text;
			// Positions are counted after folding CRLF to LF, so each line break counts as one
			// character.
			txt = txt.Replace("\r\n","\n");
			
			if(intStart >= txt.Length) return null;
			
			// Walk back from the selection start until a delimiter; the word then starts just
			// after it, or at index 0 when the text has none before it.
			for(int i=intStart;i>=0;i--)
			{
				bool bln = false;
				for(int j=0;j<DELIMITERS.Length;j++) if(txt[i]==DELIMITERS[j]){bln=true;break;}
				
				if(bln)
				{
					intStart = i+1;
					break;
				}
				if(i==0) intStart = 0;
			}
			// Walk forward from the selection end to the next delimiter; the word ends just before
			// it. With no delimiter the end stays as passed in, capped at the last character, and
			// a delimiter right at intEnd leaves intEnd below intStart, which returns null below.
			for(int i=intEnd;i<txt.Length;i++)
			{					
				bool bln = false;
				for(int j=0;j<DELIMITERS.Length;j++) if(txt[i]==DELIMITERS[j]){bln=true;break;}

				if(bln)
				{
					intEnd = i-1;
					break;
				}
			}
			if(intEnd>=txt.Length) intEnd = txt.Length-1;
			if(intEnd<intStart) return null;
			
			// The span includes both ends: start 4 and end 6 give a length of three.
			strWord = txt.Substring(intStart,intEnd-intStart+1);
			
			return strWord;
		}

		private void mnuitTextWord_Click(object sender, System.EventArgs e)
		{
			int index;
			// The first colon is the one in the label prefix, so a word that itself contains a
			// colon is still taken whole; a label with nothing after ": " does nothing.
			index = mnuitTextWord.Text.IndexOf(':');
			if(index != -1 && index+2 < mnuitTextWord.Text.Length)
			{
				string searchWord = mnuitTextWord.Text.Substring(index+2);
				if(searchWord != string.Empty)
				{
					ViewWordWeb(searchWord);
				}
			}
		}

		/// <summary>
		/// RevisionField entries are drawn as bold headings and RevisionTask entries as indented
		/// labels; a selected item gets a blue fill and white text, and any other item type gets
		/// only its background.
		/// </summary>
		private void cboDocumentType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if(e.Index < 0 || e.Index > cboDocumentType.Items.Count)
				return;

			Graphics g = e.Graphics;

			bool bFocused = (e.State & DrawItemState.Selected) != 0;
			if(bFocused)
			{
				SolidBrush solidBrush = new SolidBrush(Color.FromArgb(61, 130, 242));
				g.FillRectangle(solidBrush, e.Bounds);
				solidBrush.Dispose();
			}
			else
			{
				e.DrawBackground(); 
			}

			VelteVel.Services.RevisionTipsService.RevisionField rf = cboDocumentType.Items[e.Index] as VelteVel.Services.RevisionTipsService.RevisionField;
			if(rf != null)
			{
				Font fnt = new Font(cboDocumentType.Font, FontStyle.Bold);
				if(bFocused)
					g.DrawString(rf.Class, fnt, Brushes.White, e.Bounds);
				else
					g.DrawString(rf.Class, fnt, Brushes.Silver, e.Bounds);
				fnt.Dispose();
				return;
			}

			VelteVel.Services.RevisionTipsService.RevisionTask rt = cboDocumentType.Items[e.Index] as VelteVel.Services.RevisionTipsService.RevisionTask;
			if(rt != null)
			{
				Rectangle r = e.Bounds;
				// Inflate(-5,0) moves the left edge in by 5 and the right edge in by 5, then
				// Offset(5,0) shifts both right by 5, so the text starts 10 pixels in and keeps
				// its right edge.
				r.Inflate(-5,0);
				r.Offset(5,0);
				
				if(bFocused)
					g.DrawString(rt.Label, cboDocumentType.Font, Brushes.White, r);
				else
					g.DrawString(rt.Label, cboDocumentType.Font, Brushes.Black, r);
				
				return;
			}
		}

		private void btnServiceOptions_Click(object sender, System.EventArgs e)
		{
			// Opens the menu just below the button's bottom-left corner.
			ctxmnuServiceOptions.Show(this.btnServiceOptions, new Point(0, btnServiceOptions.Height));
		}

		private void mnuitTurnOffAllServices_Click(object sender, System.EventArgs e)
		{
			// The flag holds the state this item last set: when true all three services and their
			// checks are switched on, otherwise off, and the flag then flips along with the item's
			// label.
			if(m_blnAllServicesTurnedOffStatus)
			{
				mnuitSpellingAndGrammarService.Checked = mnuitWritingAndRevisionService.Checked = mnuitWordChoiceService.Checked = true;
				mnuitTurnOffAllServices.Text = "Turn off all services";
				ApplicationOptions.GrammarCheckEnabled = true;
				ApplicationOptions.WordChoiceCheckEnabled = true;
				ApplicationOptions.WritingAndRevisionCheckEnabled = true;
			}
			else
			{
				mnuitSpellingAndGrammarService.Checked = mnuitWritingAndRevisionService.Checked = mnuitWordChoiceService.Checked = false;
				mnuitTurnOffAllServices.Text = "Turn on all services";
				ApplicationOptions.GrammarCheckEnabled = false;
				ApplicationOptions.WordChoiceCheckEnabled = false;
				ApplicationOptions.WritingAndRevisionCheckEnabled = false;
			}
			m_blnAllServicesTurnedOffStatus = !m_blnAllServicesTurnedOffStatus;
		}

		private void mnuitSpellingAndGrammarService_Click(object sender, System.EventArgs e)
		{
			// The menu check is inverted first and the same value is stored in the option, keeping
			// the two in step.
			ApplicationOptions.GrammarCheckEnabled = mnuitSpellingAndGrammarService.Checked = !mnuitSpellingAndGrammarService.Checked;
		}

		private void mnuitWritingAndRevisionService_Click(object sender, System.EventArgs e)
		{
			ApplicationOptions.WritingAndRevisionCheckEnabled = mnuitWritingAndRevisionService.Checked = !mnuitWritingAndRevisionService.Checked;
		}

		private void mnuitWordChoiceService_Click(object sender, System.EventArgs e)
		{
			ApplicationOptions.WordChoiceCheckEnabled = mnuitWordChoiceService.Checked = !mnuitWordChoiceService.Checked;
		}

		private void btnHideInformation_Click(object sender, System.EventArgs e)
		{
			// The icon is chosen from the state before the flip: a hidden panel gets the hide icon
			// because it is about to be shown.
			if(!panelSideViewer.Visible)
				this.btnHideInformation.ImageMask = ImageHideSidebar;
			else
				this.btnHideInformation.ImageMask = ImageShowSidebar;

			panelSideViewer.Visible = !panelSideViewer.Visible;
		}

		private void serviceSpellGrammar_ReceivingResult(object sender, System.EventArgs e)
		{
			// The status update is posted through BeginInvoke so it runs on the UI thread
			// whichever thread raises the event; it is skipped while m_blnHandleValid is false,
			// since BeginInvoke needs a created handle.
			if(m_blnHandleValid)
				this.BeginInvoke(new MethodInvoker(GrammarReceivingResult));
		}

		private void GrammarReceivingResult()
		{
			barpanel.Text = "Receiving results...";
		}

		private void btnUpdateAvailable_Click(object sender, System.EventArgs e)
		{
			PerformAutoUpdate();
		}

		private void PerformAutoUpdate()
		{
			// After an update is picked, the updater is started from the assembly's folder with
			// the version and the selected update ID as arguments.
			UpdateViewer uv = new UpdateViewer();
			uv.UpdateInfos = m_UpdateInfos;
			
			if(uv.ShowDialog(this) == DialogResult.OK)
			{
				MessageBox.Show(this, "To install the update properly CorrectEnglish will be closed now.", "CorrectEnglish", MessageBoxButtons.OK);

				string path = Directory.GetCurrentDirectory();
				string thisAssemblyPath = Assembly.GetExecutingAssembly().Location;

				thisAssemblyPath = Path.GetDirectoryName(thisAssemblyPath);
				// The updater is named without a path, so the current directory is switched to the
				// assembly's folder for File.Exists and Process.Start to find it.
				Directory.SetCurrentDirectory( thisAssemblyPath);
				
				string strAutoUpdateApplicationName = "CEUpdater.exe";
				if(File.Exists(strAutoUpdateApplicationName))
				{
					try
					{
						Console.Out.WriteLine(strAutoUpdateApplicationName + "-v " + CEApplication.APP_VERSION + " -u " + uv.UpdateInfoSelected.UpdateID);
						Process.Start(strAutoUpdateApplicationName, "-v " + CEApplication.APP_VERSION + " -u " + uv.UpdateInfoSelected.UpdateID);
					}
					catch (Exception ex)
					{
						log.Error("Cannot start auto update", ex);
					}
				}
				else
				{
					CEMessageBox.Show(this, ResErrMessages.GetString("UPDATE_APP_MISSING"), "CorrectEnglish");
				}
				// Restored whether the updater started, failed to start or was missing.
				Directory.SetCurrentDirectory(path);
			}
		}

		private void picBack_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only clicks inside m_rcLogoArea open the site; MouseMove shows the hand cursor over
			// the same area.
			if(m_rcLogoArea.Contains(e.X, e.Y))
				Utility.OpenAddress("http://www.writingtool.example");
		}

		private void picBack_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_rcLogoArea.Contains(e.X, e.Y))
			{
				this.Cursor = Cursors.Hand;
			}
			else
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void pagedocsetup_StyleUpdated(object sender, System.EventArgs e)
		{
			// PopulateStyles runs only while the window handle is valid.
			if(m_blnHandleValid)
				PopulateStyles();
		}

		private void cboTextStyles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When m_blnApplyParagraphStyle is false, a change of the selected item is ignored
			// entirely, including the refocus.
			if(!m_blnApplyParagraphStyle) return;
			string strStyle = cboTextStyles.SelectedItem as string;
			ParagraphStyle pStyle = txtScratch.ParagraphStyles.GetItem(strStyle);
			// A name with no matching paragraph style changes nothing but still returns focus to
			// the editor; after a style is applied, the current mode's errors are drawn again.
			if(pStyle != null)
			{
				txtScratch.Selection.FormattingStyle = pStyle.Name;
				switch(m_intErrorDisplayMode)
				{
					case VelteVel.Services.SpellGrammarService.MODE_ID:
						ShowGrammarErrors(true);
						break;
					
					case VelteVel.Services.WordChoiceService.MODE_ID:
						ShowWordChoiceErrors(true);
						break;
				}						
			}
			this.txtScratch.Focus();
		}

		private void panelSideViewer_SizeChanged(object sender, System.EventArgs e)
		{
			// Clamps the sidebar to 290–430 pixels; setting Width raises SizeChanged again, and
			// that second pass finds it in range. The clamped width is saved, so a drag to 500
			// stores 430.
			if( this.panelSideViewer.Width < 290 )
			{
				this.panelSideViewer.Width = 290;
			}
			if(this.panelSideViewer.Width > 430 )
			{
				this.panelSideViewer.Width = 430;
			}
			ApplicationOptions.SidebarWidth = this.panelSideViewer.Width;
		}

		private void btnFind_Click_1(object sender, System.EventArgs e)
		{
			txtScratch.Find();
		}

		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			txtScratch.Replace();
		}

		private void btnAutoSave_Click(object sender, System.EventArgs e)
		{
			AutoSavedFilesDialog dlg = new AutoSavedFilesDialog();
			dlg.AutoSaveFilePath = this.m_strAutoSaveBaseDirectory;
			// A non-empty editor is replaced only after the user confirms; Cancel at that prompt
			// keeps the current text.
			if(dlg.ShowDialog() == DialogResult.OK && dlg.SelectedAutoSaveFile != null)
			{
				if(this.txtScratch.Text.Length > 0)
				{
					if(MessageBox.Show(this, this.ResErrMessages.GetString("REPLACE_TEXT"),
						"CorrectEnglish", MessageBoxButtons.OKCancel) != DialogResult.OK)
					{
						return;
					}
				}

				LoadSettings ls = new LoadSettings();
				
				try
				{
					string fileName = dlg.SelectedAutoSaveFile.FullName;
					string ext = Path.GetExtension(fileName);
					// The format is chosen by exact extension match; .txt asks for ANSI or
					// Unicode, and any other extension or letter case loads nothing yet still
					// reaches the page setup and processing below.
					switch(ext)
					{
						case ".txt":
							TextImportView txtImport = new TextImportView();
							txtImport.ShowDialog(this);

							switch(txtImport.TextMode)
							{
								case TextImportView.TextModes.ANSI:
									txtScratch.Load(fileName, StreamType.PlainAnsiText, ls);
									break;
								case TextImportView.TextModes.Unicode:
									txtScratch.Load(fileName, StreamType.PlainText, ls);
									break;
							}
							break;
						case ".rtf":
							txtScratch.Load(fileName, StreamType.RichTextFormat, ls);
							break;
						case ".doc":
							txtScratch.Load(fileName, StreamType.MSWord, ls);
							break;
						case ".pdf":
							txtScratch.Load(fileName, StreamType.AdobePDF, ls);
							break;
					}
				} 
				catch
				{
					// Any load failure shows a message and returns before page size, margins or
					// processing are touched.
					CEMessageBox.Show(this, this.ResErrMessages.GetString("OPEN_FILE_FAILED"), "CorrectEnglish");
					return;
				}

				// Page size and margins come from the LoadSettings passed to Load.
				txtScratch.PageSize = ls.PageSize;
				txtScratch.PageMargins = ls.PageMargins;

				this.PreProcessText();

				ProcessText();
			}
		}

		private void btnBLDSearch_Click(object sender, System.EventArgs e)
		{
			if(this.txtBLDSearch.Text == null) return;
			string searchText = this.txtBLDSearch.Text.Trim();
			if(searchText == string.Empty) return;

			// The wait message is read from this form's resources, so it follows the current UI
			// culture.
			System.Resources.ResourceManager res_man = new System.Resources.ResourceManager(typeof(ConsoleWindow));
			lblBLDSearchWait.Text = res_man.GetString("lblBLDSearchWait.Text");
			btnBLDSearch.Enabled = false;
			// The previous results are cleared and the button disabled before DoBLDSearch is
			// queued on a pool thread with the trimmed text.
			this.BLDResultViewer1.Concepts = null;
			this.BLDResultViewer1.UpdateData();
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoBLDSearch), searchText);
		}

		private void txtBLDSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys kd = e.KeyData;
			// Enter runs the same search as the button, including its empty-text check.
			if(kd == Keys.Enter)
				this.btnBLDSearch_Click(this, EventArgs.Empty);
		}

		private void cboBLSFrom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// English offers four target languages and each other listed source offers only
			// English; the first target is selected after every refill.
			cboBLDSearchTo.BeginUpdate();
			cboBLDSearchTo.Items.Clear();
			switch(cboBLDSearchFrom.Text)
			{
				case "English":
					cboBLDSearchTo.Items.AddRange(new string[]{"French", "German", "Spanish", "Japanese"});
					break;
				case "Spanish":
					cboBLDSearchTo.Items.Add("English");
					break;
				case "French":
					cboBLDSearchTo.Items.Add("English");
					break;
				case "German":
					cboBLDSearchTo.Items.Add("English");
					break;
				case "Japanese":
					cboBLDSearchTo.Items.Add("English");
					break;
				case "Chinese":
					cboBLDSearchTo.Items.Add("English");
					break;
			}
			cboBLDSearchTo.SelectedIndex = 0;
			cboBLDSearchTo.EndUpdate();
		}

		#endregion
	}
}
