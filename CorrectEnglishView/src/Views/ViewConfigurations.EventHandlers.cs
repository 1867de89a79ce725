/*
 * Runs the options dialog's events. On load it reads the Word add-in's registry state and starts a
 * background lookup of registered products; the user then edits rule colors, language fonts and
 * general settings, and closing with OK copies the controls into m_CorrectEnglishOptions and saves
 * it to m_strConfigFilePath. The product lookup and the update check run on thread-pool threads
 * and return to the UI thread through BeginInvoke. Each checks m_blnHandleValid first, which the
 * handle-created and handle-destroyed overrides keep current. The language combo and the font
 * handlers share m_CurrentLangOption and m_LangOptions, so a description language must be selected
 * before font edits have an option to land in.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace VelteVel.Views
{
	/// <summary>
	/// Summary description for ViewConfigurations.
	/// </summary>
	internal partial class ViewConfigurations : Form
	{
		#region Member vaiables
		/// <summary>
		/// Logger named after the declaring type through reflection. OnClosing logs only when
		/// m_blnEnableLogging is set, while CheckUpdate and UpdateCheckPerformed log in every case.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		internal enum ConfigurationModes{
			NORMAL = 0,
			CONNECTION_TESTING = 1
		};
		#endregion

		#region Overwrite from Control

		/// <summary>
		/// Form.Load runs before the dialog is first displayed, so any registry error box from
		/// GetAddInStatusFromRegistry appears before the form does.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			GetAddInStatusFromRegistry();

			VelteVel.Update.AutoUpdater autoUpdater = new VelteVel.Update.AutoUpdater();
			DateTime dateLastChecked = autoUpdater.GetUpdateLastCheckedDate(); 
			// DateTime.MinValue is taken to mean no date is known; any other value is shown in the
			// current culture's short date format.
			if (dateLastChecked == DateTime.MinValue)
				lblLastUpdated.Text = "Cannot determine when update was last checked.";
			else
				lblLastUpdated.Text = "Update last checked on " + dateLastChecked.ToShortDateString(); 
	
			// Get registered product list; pay attention that if this process is performed in this thread, the configuration dialog will not response until the updating process is finished. 
			lblRegisteredProducts.Text = "Retrieving products registered for this key";
			// The lookup runs on a pool thread and posts its result back through
			// GetRegisteredProductListComplete; UpdateProductList queues the same work for a later
			// refresh.
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetRegisteredProductList)); 
	
		}

		/// <summary>
		/// Marks the window handle as usable so that worker threads may call BeginInvoke, which
		/// needs a created handle.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			m_blnHandleValid = true;
		}

		/// <summary>
		/// Clears the flag so that worker threads that finish after the dialog's handle is gone
		/// drop their result instead of marshalling it.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed (e);
			m_blnHandleValid = false;
		}

		#endregion
		
		#region Private & protected methods
		/// <summary>
		/// Reads LoadBehavior for the add-in and turns it into a sentence in lblWordAddInStatus,
		/// showing lnkWordAddInFix when the add-in is not set to load at startup and loaded.
		/// Example: 3 has bits 0x2 and 0x1 and gives "will load at startup and is loaded" with the
		/// link hidden; 8 gives "is configured to load on demand but not loaded" with the link
		/// shown.
		/// </summary>
		private void GetAddInStatusFromRegistry()
		{
			int wordloadBehavior = 0;
			StringBuilder strbld = new StringBuilder("The CorrectEnglish Word add-in ");
			RegistryKey regKey = null;
			bool blnSuccessRead = false; 
			try
			{
				// Word used Local Machine regkey in the registry but is changed to 
				// Current User after Service Pack one is installed...so check both
				regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office\Word\Addins\VelteVel");
				// The LocalMachine key is tried first and CurrentUser is used only when it does
				// not exist.
				if (regKey == null)
					regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Office\Word\Addins\VelteVel");
				
				// With the key absent from both hives, the ApplicationException falls to the
				// general handler and shows GET_ADDIN_REG_FAILED.
				if (regKey == null)
					throw new ApplicationException();

				// A missing value comes back as null and unboxing it throws, as does a value that
				// is not an int; both land in the general handler, leaving blnSuccessRead false.
				wordloadBehavior = (int) regKey.GetValue("LoadBehavior");
				blnSuccessRead = true;
			}
			catch(SecurityException)
			{
				CEMessageBox.Show(this, ResErrMessages.GetString("NOT_PERM_REG"), "CorrectEnglish");
			}
			catch(ArgumentException)
			{
				CEMessageBox.Show(this, ResErrMessages.GetString("ADDIN_INSTALL_PROBLEM"), "CorrectEnglish");
			}
			catch(Exception)
			{
				CEMessageBox.Show(this, ResErrMessages.GetString("GET_ADDIN_REG_FAILED"), "CorrectEnglish");
			}
			finally
			{
				// The key is closed whether or not the read succeeded.
				if (regKey != null)
					regKey.Close();
			}

			// Read and display word add-in loadbehavior in registry
			if (!blnSuccessRead)
			{
				// No fix link is offered when the value could not be read at all.
				strbld.Append("is not available.");
				lnkWordAddInFix.Visible = false;
			}
			else
			{
				// Add-in is diabled 
				if (wordloadBehavior == 0)
				{
					strbld.Append("is disabled");
					lnkWordAddInFix.Visible = true;
				}
				else
				{
					bool blnEnabled = false;
					// The bits are tested one after another and each match appends its own phrase,
					// so a value with several of 0x2, 0x8 and 0x10 set yields several phrases in a
					// row.
					if ((wordloadBehavior & 0x0002) == 0x0002)
					{
						strbld.Append("will load at startup");
						lnkWordAddInFix.Visible = false;
						blnEnabled = true; 
					}
					if ((wordloadBehavior & 0x0008) == 0x0008)
					{
						strbld.Append("is configured to load on demand");
						lnkWordAddInFix.Visible = true;
						blnEnabled = true; 
					}
					if ((wordloadBehavior & 0x0010) == 0x0010)
					{
						strbld.Append("is configured to load only once");
						lnkWordAddInFix.Visible = true;
						blnEnabled = true; 
					}
					// This test runs last, so whenever the value is nonzero its link visibility
					// overrides whatever the earlier bit tests set.
					if ((wordloadBehavior & 0x0001) == 0x0001)
					{
						strbld.Append(" and is loaded");
						lnkWordAddInFix.Visible = false;
					}
					else
					{
						strbld.Append(" but not loaded");
						// May be Winword is opened manually ...? 
						lnkWordAddInFix.Visible = true;
					}

					// Reached with blnEnabled false only when a nonzero value has none of the bits
					// 0x2, 0x8 or 0x10 set.
					if (!blnEnabled)
						strbld.Append("is disabled.");
				}
			}

			lblWordAddInStatus.Text = strbld.ToString();
		}

		/// <summary>
		/// Settings reach the options object only on OK. RuleOverlapColor and TooltipFont are
		/// written directly by their own handlers, so they are already on the object even when the
		/// dialog is cancelled.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);

            if (this.DialogResult == DialogResult.OK && m_CorrectEnglishOptions != null)
            {
                m_CorrectEnglishOptions.DisplayGreeting = chkDisplaySplash.Checked;
                m_CorrectEnglishOptions.MoveOnToNextError = chkMoveOnToNextError.Checked;
                // A selected index outside the listed cases, including -1 for no selection, leaves
                // the stored value unchanged. The same holds for each switch below.
                switch (cboCustomDictionaryUsages.SelectedIndex)
                {
                    case 0:
                        m_CorrectEnglishOptions.CustomDicUsage = CorrectEnglishOptions.CustomDictionaryUsages.Word;
                        break;
                    case 1:
                        m_CorrectEnglishOptions.CustomDicUsage = CorrectEnglishOptions.CustomDictionaryUsages.DocSpecific;
                        break;
                    default:
                        break;
                }

                switch (cboErrorMarkingTypes.SelectedIndex)
                {
                    case 0:
                        m_CorrectEnglishOptions.ErrorMarking = CorrectEnglishOptions.ErrorMarkingTypes.None;
                        break;
                    case 1:
                        m_CorrectEnglishOptions.ErrorMarking = CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded;
                        break;
                    case 2:
                        m_CorrectEnglishOptions.ErrorMarking = CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline;
                        break;
                    default:
                        break;
                }

                m_CorrectEnglishOptions.ConnectionSetting = connectionMaker1.ConnectionSetting;

                // Tooltip presetings
                m_CorrectEnglishOptions.TooltipPopupDelay = (int)nudTooltipPopupDelay.Value;

                // Auto backup settings
                m_CorrectEnglishOptions.EnableAutoBackup = chkEnableAutoBackup.Checked; 
                m_CorrectEnglishOptions.CheckAutoBackup = chkCheckBackupWhenFileOpens.Checked;
                // The spinner holds minutes and the option stores milliseconds: 5 becomes 5 * 60 *
                // 1000 = 300000.
                m_CorrectEnglishOptions.AutoBackupInterval = (int) nudAutoBackupInterval.Value * 60 * 1000;

                // Description language 
                switch (cboDescriptionLanguage.SelectedIndex)
                {
                    // Each handled index sets both the description language and the dialect.
                    // Indexes 16 to 21 assign numeric IDs directly, in pairs that share a
                    // description ID and differ only in US or UK dialect. Unlisted indexes leave
                    // both values as they were.
                    case 0:
                        m_CorrectEnglishOptions.DescLangID = LCID.English_US;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 1:
                        m_CorrectEnglishOptions.DescLangID = LCID.English_UK;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_UK;
                        break;
                    case 2:
                        m_CorrectEnglishOptions.DescLangID = LCID.French;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 3:
                        m_CorrectEnglishOptions.DescLangID = LCID.German;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 4:
                        m_CorrectEnglishOptions.DescLangID = LCID.Japanese;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 5:
                        m_CorrectEnglishOptions.DescLangID = LCID.Spanish;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 6:
                        m_CorrectEnglishOptions.DescLangID = LCID.ChineseTraditional;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 7:
                        m_CorrectEnglishOptions.DescLangID = LCID.Chinese;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 8:
                        m_CorrectEnglishOptions.DescLangID = LCID.Korean;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;

                    case 14:
                        m_CorrectEnglishOptions.DescLangID = LCID.Chinese;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_UK;
                        break;

                    case 16:
                        m_CorrectEnglishOptions.DescLangID = 20;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 17:
                        m_CorrectEnglishOptions.DescLangID = 20;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_UK;
                        break;
                    case 18:
                        m_CorrectEnglishOptions.DescLangID = 29;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 19:
                        m_CorrectEnglishOptions.DescLangID = 29;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_UK;
                        break;
                    case 20:
                        m_CorrectEnglishOptions.DescLangID = 6;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_US;
                        break;
                    case 21:
                        m_CorrectEnglishOptions.DescLangID = 6;
                        m_CorrectEnglishOptions.DialectLangID = LCID.English_UK;
                        break;

                    default:
                        break;
                }

                // Additional languages
                m_CorrectEnglishOptions.Languages = this.m_LangOptions;

                // Save user settings
                try
                {
                    // A save failure is logged and reported, but e.Cancel is never set, so the
                    // dialog closes anyway. For a UtilityException, the text shown comes from its
                    // inner exception.
                    Utility.SaveSettings(m_CorrectEnglishOptions, m_strConfigFilePath);
                }
                catch (UtilityException ex)
                {
                    if (m_blnEnableLogging)
                        log.Error("Cannot save configuration", ex);

                    MessageBox.Show(this, "Cannot save configuration. " + ex.InnerException.Message);
                }
                catch (Exception ex)
                {
                    if (m_blnEnableLogging)
                        log.Error("Untrapped exception while saving configuration", ex);

                    MessageBox.Show(this, "Cannot save configuration. " + ex.Message);
                }
            }
        }
        #endregion
		
		#region Rules
		/// <summary>
		/// Owner-draws a rule row as a 13x13 check box at (X+5, Y+5), a 12x12 color patch at (X+23,
		/// Y+5) and the description starting at TEXT_OFFSET_X. Index -1 arrives when there is no
		/// item to draw.
		/// </summary>
		private void lstboxRuleColors_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index == -1)
				return; 

			Rule r = lstboxRuleColors.Items[e.Index] as Rule; 
			if (r != null)
			{
				Graphics g = e.Graphics; 
				Rectangle bounds = e.Bounds;
				Rectangle rectColorPatch = new Rectangle(bounds.X + 23, bounds.Y + 5, 12, 12);

				m_ColorPatchBrush.Color = r.ColorCode;

				// Selected rows get a silver background and a focus rectangle; all others are
				// filled white to erase the previous paint.
				if ((e.State & DrawItemState.Selected) ==  DrawItemState.Selected)
				{
					g.FillRectangle(Brushes.Silver, bounds);
					e.DrawFocusRectangle();
				}
				else
					g.FillRectangle(Brushes.White, bounds);

				// Draw color
				m_ColorPatchBrush.Color = r.ColorCode;
				// Checked is added only for an active rule; OR-ing 0 leaves a flat, unchecked box.
				ButtonState bs = ButtonState.Flat | (r.Active ?  ButtonState.Checked : 0);
				
				ControlPaint.DrawCheckBox(g, bounds.X + 5, bounds.Y + 5, 13, 13, bs);
				g.FillRectangle(m_ColorPatchBrush, rectColorPatch);
				g.DrawRectangle(Pens.Black, rectColorPatch);

				// Draw descriptions
				Rectangle rectItem = new Rectangle(TEXT_OFFSET_X, bounds.Y, bounds.Width - TEXT_OFFSET_X, bounds.Height);
				// The description is taken in the culture held in m_intCultureID.
				string strDesc = r.GetDescription(m_intCultureID);
				g.DrawString(strDesc, this.Font, Brushes.Black, (PointF) rectItem.Location, m_StringFormat);
			}
		}

		/// <summary>
		/// Acts on the selected row, not on whatever row is under the pointer. The x ranges 5–18
		/// and 23–35 match the check box (5 + 13) and the patch (23 + 12) drawn by
		/// lstboxRuleColors_DrawItem.
		/// </summary>
		private void lstboxRuleColors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lstboxRuleColors.SelectedIndex < 0)
				return;

			// Toggle rule status by clicking on the check box
			if (e.Clicks == 1 && e.X >= 5 && e.X <= 18)
			{
				Rule r = lstboxRuleColors.Items[lstboxRuleColors.SelectedIndex] as Rule; 
				r.Active = !r.Active;
				// Only that row's rectangle is invalidated, and Update repaints it at once so the
				// check box flips without delay.
				lstboxRuleColors.Invalidate(lstboxRuleColors.GetItemRectangle(lstboxRuleColors.SelectedIndex));
				lstboxRuleColors.Update(); 
			}

			// Show color dialog by double clicking on the color patch
			if (e.Clicks > 1 && e.X >= 23 && e.X <= 35)
			{
				Rule r = lstboxRuleColors.Items[lstboxRuleColors.SelectedIndex] as Rule; 
				coldlg.Color = r.ColorCode;
				if (coldlg.ShowDialog() == DialogResult.OK)
				{
					// The new color is stored on the Rule object held as the list item, which is
					// the same object held by the RuleSet's Rules array.
					r.ColorCode = coldlg.Color;
					lstboxRuleColors.Update();
				}
			}	
		}
		#endregion
		
		#region Color patch events

		/// <summary>
		/// Written straight to the options object, so this color is kept even if the dialog is
		/// later cancelled.
		/// </summary>
		private void clrpatchRuleOverlap_ColorChanged(object sender, System.EventArgs e)
		{
			if (m_CorrectEnglishOptions != null)
				m_CorrectEnglishOptions.RuleOverlapColor = clrpatchRuleOverlap.Color;
		}

		/// <summary>
		/// Uses the node under the pointer, shows its RuleSet's color in clrpatchRuleSet and
		/// refills the rule list between BeginUpdate and EndUpdate. A RuleSet with null Rules
		/// leaves the list empty.
		/// </summary>
		private void tvwRuleColors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode node = tvwRuleColors.GetNodeAt(e.X, e.Y);
			if (node == null)
				return;

			RuleSet ruleSet = node.Tag as RuleSet; 
			clrpatchRuleSet.Color = ruleSet.ColorCode; 

			Rule[] rules = ruleSet.Rules;

			lstboxRuleColors.BeginUpdate(); 
			lstboxRuleColors.Items.Clear();
			if (rules != null)
			{
				lstboxRuleColors.Items.AddRange(rules);

				for (int i = 0; i < rules.Length; i++)
				{
					Rule r = rules[i];
                    string ruleDesc = r.GetDescription(m_intCultureID);
                    if (ruleDesc.Trim() == "")
                        Console.Out.WriteLine("");
				}
			}
			lstboxRuleColors.EndUpdate(); 
		}

		/// <summary>
		/// Writes the patch color back to the RuleSet of the tree's selected node. Nodes whose Tag
		/// is not a RuleSet are ignored.
		/// </summary>
		private void clrpatchRuleSet_ColorChanged(object sender, System.EventArgs e)
		{
			TreeNode node = tvwRuleColors.SelectedNode;
			if (node != null)
			{
				RuleSet ruleSet = node.Tag as RuleSet;
				if (ruleSet != null)
					ruleSet.ColorCode = clrpatchRuleSet.Color;
			}
		}

		/// <summary>
		/// Copies the rule set's color onto each of its rules, then repaints the whole list so
		/// every patch shows the new color.
		/// </summary>
		private void lnkApplyToRules_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TreeNode node = tvwRuleColors.SelectedNode;
			if (node != null)
			{
				RuleSet ruleSet = node.Tag as RuleSet;
				if (ruleSet != null && ruleSet.Rules != null)
				{
					for (int i = 0; i < ruleSet.Rules.Length; i++)
					{
						ruleSet.Rules[i].ColorCode = ruleSet.ColorCode;
					}
					lstboxRuleColors.Invalidate();
					lstboxRuleColors.Update(); 
				}
			}
		}
		#endregion

		#region Auto update
		/// <summary>
		/// Only the status label changes here; the result arrives later through CheckUpdate and
		/// UpdateCheckPerformed.
		/// </summary>
		private void lnkCheckForUpdate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Tell user what is going on
			lblAutoUpdateStatus.Text = "Checking for new updates...";
			
			// Call out the check update function to avoid userform freeze
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.CheckUpdate));
		}

		/// <summary>
		/// Runs on a pool thread. The culture built from DescLangID supplies the culture name sent
		/// with the version and license key. If the check throws, the error is logged and
		/// updateInfos stays null, which the UI reports as no updates.
		/// </summary>
		private void CheckUpdate(object param)
		{
			VelteVel.Update.AutoUpdater autoUpdater = new VelteVel.Update.AutoUpdater(); 
			CultureInfo ci = new CultureInfo(m_CorrectEnglishOptions.DescLangID);
			VelteVel.AutoUpdate.UpdateInfo[] updateInfos = null; 

			autoUpdater.ConnectionSetting = m_CorrectEnglishOptions.ConnectionSetting; 
			try
			{
				updateInfos = autoUpdater.CheckForUpdates(CEApplication.APP_VERSION, ci.Name, m_strLicenseKey); 
			}
			catch (Exception e)
			{
				log.Error("Cannot retrieve auto update information", e);
			}
	
			// Without a live handle BeginInvoke cannot marshal, so the result is dropped.
			if (m_blnHandleValid)
				BeginInvoke(new WaitCallback(this.UpdateCheckPerformed), new object[] {updateInfos});
		}

		/// <summary>
		/// Runs on the UI thread. A null or empty array shows "No updates available". Otherwise the
		/// user picks an update, and on OK CEUpdater.exe from the executing assembly's folder is
		/// started with "-v", the application version, "-u" and the chosen UpdateID.
		/// </summary>
		private void UpdateCheckPerformed(object param)
		{
			VelteVel.AutoUpdate.UpdateInfo[] updateInfos = param as VelteVel.AutoUpdate.UpdateInfo[];

			if (updateInfos != null && updateInfos.Length > 0)
			{
				UpdateViewer uv = new UpdateViewer();
				uv.UpdateInfos = updateInfos; 

				if (uv.ShowDialog(this) == DialogResult.OK)
				{
					string strCEDirectory = Assembly.GetExecutingAssembly().Location; 
					strCEDirectory = Path.GetDirectoryName(strCEDirectory);
					string strCEUpdaterFilePath = Path.Combine(strCEDirectory, @"CEUpdater.exe"); 
					// If the updater executable is absent, UPDATE_APP_MISSING is shown and nothing
					// is started.
					if (File.Exists(strCEUpdaterFilePath))
					{
						string strCommandLineParam = "-v " + CEApplication.APP_VERSION + " -u " + uv.UpdateInfoSelected.UpdateID;
						try
						{
							System.Diagnostics.Process.Start(strCEUpdaterFilePath, strCommandLineParam);
						}
						catch (Exception e)
						{
							log.Error("Cannot start auto update", e);
						}
					}
					else
						CEMessageBox.Show(this, ResErrMessages.GetString("UPDATE_APP_MISSING"), "CorrectEnglish");
				}

				// The status is cleared whether or not the user accepted an update.
				lblAutoUpdateStatus.Text = string.Empty;
			}
			else
				lblAutoUpdateStatus.Text = "No updates available";
		}
		#endregion
		
		#region Gereral 
		/// <summary>
		/// The interval and the check-on-open option are usable only while auto backup is enabled.
		/// </summary>
		private void chkEnableAutoBackup_CheckedChanged(object sender, System.EventArgs e)
		{
			nudAutoBackupInterval.Enabled = chkEnableAutoBackup.Checked;
			chkCheckBackupWhenFileOpens.Enabled = chkEnableAutoBackup.Checked;
		}

		/// <summary>
		/// Items are CultureInfo objects; each is drawn by its DisplayName on a silver or white
		/// background depending on selection.
		/// </summary>
		private void cboDescriptionLanguage_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index == -1)
				return; 

			Graphics g = e.Graphics; 
			Rectangle bounds = e.Bounds;
			
			CultureInfo ci = cboDescriptionLanguage.Items[e.Index] as CultureInfo;
			if ((e.State & DrawItemState.Selected) > 0)
				g.FillRectangle(Brushes.Silver, bounds);
			else
				g.FillRectangle(Brushes.White, bounds);

			g.DrawString(ci.DisplayName, this.Font, Brushes.Black, bounds);
		}

		/// <summary>
		/// Opens the same key writable, trying LocalMachine then CurrentUser, and sets LoadBehavior
		/// to 3, bits 0x2 and 0x1. GetAddInStatusFromRegistry reports that as "will load at startup
		/// and is loaded". The status is re-read afterwards, including after a failure, so the
		/// label and link show what the registry now holds.
		/// </summary>
		private void lnkWordAddInFix_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RegistryKey regKey = null;
			try
			{
				regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office\Word\Addins\VelteVel", true);
				if (regKey == null)
					regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Office\Word\Addins\VelteVel", true);
				
				if (regKey == null)
					throw new ApplicationException();

				regKey.SetValue("LoadBehavior", 3);
			}
			catch(SecurityException)
			{
				CEMessageBox.Show(this, ResErrMessages.GetString("NOT_PERM_REG"), "CorrectEnglish");
			}
			catch(ArgumentException)
			{
				CEMessageBox.Show(this, ResErrMessages.GetString("ADDIN_INSTALL_PROBLEM"), "CorrectEnglish");
			}
			catch(Exception)
			{
				CEMessageBox.Show(this, ResErrMessages.GetString("ADDIN_FIX_FAIL"), "CorrectEnglish");
			}
			finally
			{
				if (regKey != null)
					regKey.Close();
			}

			GetAddInStatusFromRegistry();
		}

		private void lnkEditCustomDictionary_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The editor is shown modally and its result is not used.
			DictionaryEditor dicEditor = new DictionaryEditor(); 
			dicEditor.ShowDialog(this); 
		}
		#endregion


		private void lnkTooltipFont_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FontDialog fntdlg = new FontDialog(); 
			// The dialog starts from the stored tooltip font. On OK the chosen font is wrapped in
			// a new FontData and written straight to the options object.
			fntdlg.Font = m_CorrectEnglishOptions.TooltipFont.GetFont(); 
			if (fntdlg.ShowDialog(this) == DialogResult.OK)
			{
				m_CorrectEnglishOptions.TooltipFont = new FontData(fntdlg.Font); 
			}
		}

		private void lnkActivateProducts_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The activation request is delegated to whatever handler is attached to RequestRegistration. With none
			// attached, the click does nothing.
			if (RequestRegistration != null )
			{
				RequestRegistration(this, EventArgs.Empty); 
			}
		}

		private void cboDescriptionLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Find out culture selected
			int intLangID = 0; 
			// Indexes map in pairs to one ID, for example 2 and 3 both to French and 8 and 9 both
			// to Spanish. An unlisted index leaves intLangID at 0.
			switch (cboDescriptionLanguage.SelectedIndex)
			{
				case 0:
					intLangID = LCID.English_US;
					break;
				case 1:
					intLangID = LCID.English_UK;
					break;
				case 2:
					intLangID = LCID.French;
					break;
				case 3:
					intLangID = LCID.French;
					break;
				case 4:
					intLangID = LCID.German;
					break;
				case 5:
					intLangID = LCID.German;
					break;
				case 6:
					intLangID = LCID.Japanese;
					break;
				case 7:
					intLangID = LCID.Japanese;
					break;
				case 8:
					intLangID = LCID.Spanish;
					break;
				case 9:
					intLangID = LCID.Spanish;
					break;
				case 10:
					intLangID = LCID.ChineseTraditional;
					break;
				case 11:
					intLangID = LCID.ChineseTraditional;
					break;
				case 12:
					intLangID = LCID.Chinese;
					break;
				case 13:
					intLangID = LCID.Chinese;
					break;
				case 14:
					intLangID = LCID.Korean;
					break;
				case 15:
					intLangID = LCID.Korean;
					break;
                case 16:
                    intLangID = 20;
                    break;
                case 17:
                    intLangID = 20;
                    break;
                case 18:
                    intLangID = 29;
                    break;
                case 19:
                    intLangID = 29;
                    break;
                case 20:
                    intLangID = 6;
                    break;
                case 21:
                    intLangID = 6;
                    break;
				default:
					break;
			}

			CultureInfo ci = null; 
			try
			{
				// A constructor failure is swallowed and ci stays null, so the rest of the handler
				// does nothing and m_CurrentLangOption keeps its previous value.
				ci = new CultureInfo(intLangID); 
			}
			catch {}

			if (ci != null)
			{
				// Find corresponding language object
				m_CurrentLangOption = null;
				if (m_LangOptions != null)
				{
					for (int i = 0; i < m_LangOptions.Length; i++)
					{
						// Options are matched by display name and the loop does not stop at the
						// first match, so the last matching entry wins.
						if (m_LangOptions[i].Language == ci.DisplayName)
							m_CurrentLangOption = m_LangOptions[i];
					}
				}

				if (m_CurrentLangOption == null)
				{
					m_CurrentLangOption = new LanguageOption(); 
					m_CurrentLangOption.Language = ci.DisplayName;
					m_CurrentLangOption.LangID = ci.LCID;
					
					LanguageOption[] langOption = null; 
					if (m_LangOptions != null)
					{
						// With no match, the array is grown by one: existing entries are copied
						// and the new option goes in the last slot, so m_LangOptions grows by one
						// entry per newly chosen language.
						langOption = new LanguageOption[m_LangOptions.Length + 1];
						Array.Copy(m_LangOptions, langOption, m_LangOptions.Length);
					}
					else
						langOption = new LanguageOption[1];

					langOption[langOption.Length - 1] = m_CurrentLangOption;
					m_LangOptions = langOption; 
				} 

				// A stored font fills both combos. Otherwise a new FontData is attached, a default
				// name is picked by LCID group, and the size is set to 10.
				if (m_CurrentLangOption.Font != null)
				{
					cboLangFonts.Text = m_CurrentLangOption.Font.FontName;
					cboLangFontsize.Text = m_CurrentLangOption.Font.FontSize.ToString();
				}
				else
				{
					m_CurrentLangOption.Font = new FontData(); 
                    // LCIDs outside both groups leave FontData's default name and the font combo's
                    // text unchanged.
                    switch (ci.LCID)
                    {
                        case 4:
                        case 17:
                        case 18:
                        case 31748:
                            cboLangFonts.Text = m_CurrentLangOption.Font.FontName = "Arial Unicode MS";
                            break;
                        case 7:
                        case 10:
                        case 12:
                        case 1033:
                        case 2057:
                            cboLangFonts.Text = m_CurrentLangOption.Font.FontName = "Arial";
                            break;
                        default:
                            break;
                    }
					cboLangFontsize.Text = "10";
					m_CurrentLangOption.Font.FontSize = 10; 
				}
			}
		}
		
		private void cboLangFontsize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Accepts only whole numbers and clamps them to 8–16: "20" becomes "16" and "6"
				// becomes "8". Text such as "10.5" or an empty box fails the parse, shows a
				// message and cancels validation, which keeps focus in the combo.
				int intSize = int.Parse(cboLangFontsize.Text);
				if (intSize < 8)
					cboLangFontsize.Text = "8";
				if (intSize > 16)
					cboLangFontsize.Text = "16";
			}
			catch 
			{
				MessageBox.Show("Font size not valid", "CorrectEnglish");
				e.Cancel = true;
			}
		}
		
		private void cboLangFontsize_Validated(object sender, System.EventArgs e)
		{
			if (m_CurrentLangOption != null)
			{
				try
				{
					// Runs after validation succeeds, so the text is already clamped; a parse
					// failure leaves the stored size unchanged.
					m_CurrentLangOption.Font.FontSize = float.Parse(cboLangFontsize.Text);
				}
				catch {}
			}	
		}

		private void lnkRefreshRegisteredProductsList_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			UpdateProductList(); 
		}

		/// <summary>
		/// Public entry for refreshing the list; it queues the same work as OnLoad does.
		/// </summary>
		public void UpdateProductList()
		{
			lblRegisteredProducts.Text = "Retrieving products registered for this key";
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetRegisteredProductList)); 
		}

		/// <summary>
		/// Runs on a pool thread. Any exception from the license lookup is swallowed, leaving
		/// products null, which the UI shows as an empty list.
		/// </summary>
		private void GetRegisteredProductList(object param)
		{
			VelteVel.Licensing.LicenseValidator license = VelteVel.Licensing.LicenseValidator.CreateInstance(); 
			VelteVel.Licensing.Product[] products = null;

			try
			{
				products = license.GetRegisteredProducts(m_strLicenseKey);
			}
			catch (Exception) {}
			
			if (m_blnHandleValid)
				BeginInvoke(new WaitCallback(this.GetRegisteredProductListComplete), new object[] {products});
		}

		/// <summary>
		/// Runs on the UI thread. m_strRegisteredProductIDs is rebuilt only when products is
		/// non-null, so a failed lookup empties the list box but keeps the previous IDs. Three
		/// products, for example, give a three-element ID array in list order.
		/// </summary>
		private void GetRegisteredProductListComplete(object param)
		{
			VelteVel.Licensing.Product[] products = param as VelteVel.Licensing.Product[]; 
			lblRegisteredProducts.Text = "Products registered for this key";

			lstboxRegisteredProducts.BeginUpdate(); 
			lstboxRegisteredProducts.Items.Clear(); 
			if (products !=  null)
			{
				lstboxRegisteredProducts.Items.AddRange(products);

				m_strRegisteredProductIDs = new string[products.Length]; 
				for (int i  = 0; i < products.Length; i++)
					m_strRegisteredProductIDs[i] = products[i].productId;
			}
			lstboxRegisteredProducts.EndUpdate();
		}

		/// <summary>
		/// The chosen name is stored on the current language option whether or not the support
		/// check passes.
		/// </summary>
		private void cboLangFonts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_CurrentLangOption != null)
			{
				// Check if the selected font supports the language selected
				if (!CheckFontLanguageSupport(cboLangFonts.Text, m_CurrentLangOption.LangID))
					MessageBox.Show(this, string.Format("This font may not support {0}", m_CurrentLangOption.Language), "CorrectEnglish", MessageBoxButtons.OK); 

				m_CurrentLangOption.Font.FontName = cboLangFonts.Text;
			}
		}

		/// <summary>
		/// Builds a 10-point font from the name, ignores any exception and the language ID, and
		/// returns true in every case.
		/// </summary>
		private bool CheckFontLanguageSupport(string strFontName, int intLangID)
		{
			System.Drawing.Font fontTested = null;
			try
			{
				fontTested = new Font(strFontName, 10f);
			}
			catch {}
			return true;
		}

		/// <summary>
		/// Stores the picked size as a float when a list entry is chosen; the text is not clamped
		/// here and a parse failure is ignored.
		/// </summary>
		private void cboLangFontsize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_CurrentLangOption != null)
			{
				try
				{
					m_CurrentLangOption.Font.FontSize = float.Parse(cboLangFontsize.Text);
				}
				catch {}
			}	
		}

		/// <summary>
		/// Opens a fixed web address through Utility.OpenAddress.
		/// </summary>
		private void lnkAdditonalPackage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Utility.OpenAddress("http://www.shop.example/manufacturers.php?manufacturerid=3&page=1&sort=price&sort_direction=0");
		}

	}
}
