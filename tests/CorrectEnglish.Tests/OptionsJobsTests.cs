/*
 * Exercises the Options dialog, the custom dictionary editor, the add-in entry in the registry,
 * the licence tab, and the help, about and logo handlers, all on a live console. Modal dialogs are
 * answered by Dialogs.Answer. Its steps run in turn on a timer inside the dialogs' own message
 * loops, and each step is retried until it returns true. A step that opens a further dialog queues
 * that handler with Dialogs.Post and returns, and a later step waits for Dialogs.Running to reach
 * zero before closing Options. Values are captured in locals inside the steps and asserted after
 * the dialogs close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VelteVel.Views;
using VelteVel.Views.Licensing;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// Options (behind the licence gate), the custom dictionary editor, and help, about and the
	/// logo link.
	/// </summary>
	public class OptionsJobsTests
	{
		/// <summary>
		/// Registry key of the add-in whose LoadBehavior value the Options form reads and fixes.
		/// The test that creates it also deletes it.
		/// </summary>
		private const string ADDIN_KEY = @"SOFTWARE\Microsoft\Office\Word\Addins\VelteVel";

		/// <summary>
		/// The console behind the gate with the state its start-up sets there: the custom
		/// dictionary, the back-up timer, the licence service's connection, no proxies cached yet.
		/// The description language is US English: a change of language reloads the console's
		/// resources by its type, and the harness's console type has none.
		/// </summary>
		private static ConsoleWindow Console()
		{
			// Deleting the settings file first makes each test start from default options, so the
			// file read back later holds only what this run saved.
			File.Delete(Path.Combine(ConsoleHarness.AppDataPath, "CEConfig.xml"));
			ConsoleWindow console = ConsoleHarness.Create(true);
			ConsoleWindow.ApplicationOptions.DescLangID = 1033;
			// Appending an empty string creates the dictionary file if it is missing and leaves
			// any existing words alone.
			File.AppendAllText(ConsoleWindow.ApplicationOptions.CustomDictionaryFilePath, string.Empty);
			Dictionary.Instance.DictionaryFilePath = ConsoleWindow.ApplicationOptions.CustomDictionaryFilePath;
			// Gives the console a back-up timer whose callback does nothing, in place of the one
			// start-up would have set.
			ConsoleHarness.Set(console, "m_timerAutoBackup", new System.Threading.Timer(delegate { }));
			VelteVel.Licensing.LicenseValidator.CreateInstance().ConnectionSetting = ConsoleWindow.ApplicationOptions.ConnectionSetting;
			VelteVel.ConnectionHelper.ConnectionUtility.CreateInstance().ClearProxyCache();
			return console;
		}

		/// <summary>
		/// Opens Options from the console, skips the add-in message when there is one, and runs the
		/// steps on the open Options form.
		/// </summary>
		private static void Options(ConsoleWindow console, params Func<Form, bool>[] steps)
		{
			// Each step is wrapped so that it first dismisses any open message box, such as the
			// add-in notice. It runs only once the Options form exists and is visible; until then
			// the wrapper returns false and the step is retried on the next tick.
			using (Dialogs.Answer(steps.Select(step => (Func<bool>)delegate
				{
					Dialogs.CloseMessage();
					Form frm = Dialogs.Open("ViewConfigurations");
					return frm != null && frm.Visible && step(frm);
				}).ToArray()))
			{
				// The click shows Options modally, so this call returns only after the last step
				// closes it. Disposing the timer afterwards stops any further ticks.
				ConsoleHarness.Call(console, "lblOptions_Click", null, EventArgs.Empty);
			}
		}

		private static bool Button(Form frm, string strButton)
		{
			// Always returns true, so it can end a step's && chain.
			ConsoleHarness.Get<Button>(frm, strButton).PerformClick();
			return true;
		}

		[Fact]
		public void OptionsAreSavedAndTheConsoleAppliesThem()
		{
			// Colours are compared as ARGB integers because Color equality also compares whether a
			// colour is named.
			int intGreen = Color.FromArgb(0, 128, 0).ToArgb();
			CorrectEnglishOptions saved;
			using (ConsoleWindow console = Console())
			{
				Options(console,
					delegate(Form frm)
					{
						ComboBox cboFonts = ConsoleHarness.Get<ComboBox>(frm, "cboLangFonts");
						cboFonts.SelectedIndex = cboFonts.Items.IndexOf("DejaVu Serif");
						ConsoleHarness.Get<NumericUpDown>(frm, "nudTooltipPopupDelay").Value = 800;
						ConsoleHarness.Get<NumericUpDown>(frm, "nudAutoBackupInterval").Value = 10;
						TreeView tvw = ConsoleHarness.Get<TreeView>(frm, "tvwRuleColors");
						tvw.SelectedNode = tvw.Nodes[0];
						// Clicks 2 px inside the first node's bounds, so the handler's hit test
						// lands on that node.
						ConsoleHarness.Call(frm, "tvwRuleColors_MouseDown", tvw, new MouseEventArgs(MouseButtons.Left, 1, tvw.Nodes[0].Bounds.X + 2, tvw.Nodes[0].Bounds.Y + 2, 0));
						ConsoleHarness.Get<ColorPatch>(frm, "clrpatchRuleSet").Color = Color.FromArgb(intGreen);
						// Applies the patch colour to the rules of the chosen set. The saved file
						// later shows every rule of set 0 in green.
						ConsoleHarness.Call(frm, "lnkApplyToRules_LinkClicked", null, null);
						ListBox lst = ConsoleHarness.Get<ListBox>(frm, "lstboxRuleColors");
						lst.SelectedIndex = 0;
						ConsoleHarness.Call(frm, "lstboxRuleColors_MouseDown", lst, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
						ConsoleHarness.Get<ColorPatch>(frm, "clrpatchRuleOverlap").Color = Color.FromArgb(0, 0, 255);
						// The tooltip font link opens a font dialog, so it is posted rather than
						// called, and the next step answers that dialog.
						return Dialogs.Post(frm, "lnkTooltipFont_LinkClicked");
					},
					delegate(Form frm)
					{
						// The font dialog's form; its owner field holds the FontDialog whose Font
						// is set before accepting, which is saved as tooltip size 14.
						Form dlg = Dialogs.Open("DialogForm");
						if (dlg == null)
							return false;
						((FontDialog)ConsoleHarness.Get<CommonDialog>(dlg, "owner")).Font = new Font("DejaVu Serif", 14);
						((Button)dlg.AcceptButton).PerformClick();
						return true;
					},
					frm => Dialogs.Running == 0 && Button(frm, "btnOk"));
				// Opened again, Options shows the saved font of the description language and saves a new size.
				string strFont = null;
				// Opening Options a second time checks that the first save was read back. The size
				// is committed through its Validated handler, because setting Text does not raise
				// that event.
				Options(console, delegate(Form frm)
				{
					strFont = ConsoleHarness.Get<ComboBox>(frm, "cboLangFonts").Text;
					ComboBox cboSize = ConsoleHarness.Get<ComboBox>(frm, "cboLangFontsize");
					cboSize.Text = "16";
					ConsoleHarness.Call(frm, "cboLangFontsize_Validated", cboSize, EventArgs.Empty);
					return Button(frm, "btnOk");
				});
				Assert.Equal("DejaVu Serif", strFont);
				// The settings file is read while the console is still open, after the second OK
				// has saved.
				saved = Utility.LoadSettings(Path.Combine(ConsoleHarness.AppDataPath, "CEConfig.xml"));
				Assert.NotEqual(DateTime.MinValue, ConsoleHarness.Get<DateTime>(console, "m_dtServiceInvoked"));
				// The processing flag is polled for up to 30 s, so the checks below see the
				// options once they have been applied.
				Assert.True(ConsoleHarness.WaitFor(() => !ConsoleHarness.Get<bool>(console, "m_blnProcessing"), 30000));
				Assert.Equal(800, ConsoleHarness.Get<System.Windows.Forms.Timer>(console, "m_timerPopupError").Interval);
				// The info box's status colour follows the green given to rule set 0.
				Assert.Equal(intGreen, ConsoleHarness.Get<Color>(ConsoleHarness.Get<InfoBox>(console, "infoboxBasicCheck"), "m_clrStatus").ToArgb());
			}
			// The font comes from the first visit to Options and the size 16 from the second.
			Assert.Contains(saved.Languages, l => l.LangID == 1033 && l.Font.FontName == "DejaVu Serif" && l.Font.FontSize == 16);
			Assert.Equal(14, saved.TooltipFont.FontSize);
			Assert.Equal(800, saved.TooltipPopupDelay);
			// The interval of 10 entered in the form is saved in milliseconds: 10 × 60 × 1000 =
			// 600000.
			Assert.Equal(600000, saved.AutoBackupInterval);
			Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), saved.RuleOverlapColor.ToArgb());
			Assert.All(saved.GrammarRuleSets[0].Rules, r => Assert.Equal(intGreen, r.ColorCode.ToArgb()));
			Assert.False(saved.GrammarRuleSets[0].Rules[0].Active);
		}

		[Fact]
		public void MissingWordAddInIsReportedAndTheFixEnablesIt()
		{
			string strMissing = null, strBefore = null, strAfter = null;
			using (ConsoleWindow console = Console())
			{
				// With no add-in key yet, opening Options first shows a message. The first step
				// records and closes it, and the second cancels Options.
				using (Dialogs.Answer(
					() => (strMissing = Dialogs.CloseMessage()) != null,
					() => Dialogs.Open("ViewConfigurations") != null && Button(Dialogs.Open("ViewConfigurations"), "btnCancel")))
				{
					ConsoleHarness.Call(console, "lblOptions_Click", null, EventArgs.Empty);
				}
				// With LoadBehavior 2 the form reports the add-in as not loaded. The fix link
				// changes the value to 3, which is read back below.
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ADDIN_KEY))
					key.SetValue("LoadBehavior", 2);
				try
				{
					Options(console, delegate(Form frm)
					{
						strBefore = ConsoleHarness.Get<Label>(frm, "lblWordAddInStatus").Text;
						ConsoleHarness.Call(frm, "lnkWordAddInFix_LinkClicked", null, null);
						strAfter = ConsoleHarness.Get<Label>(frm, "lblWordAddInStatus").Text;
						return Button(frm, "btnCancel");
					});
					using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ADDIN_KEY))
						Assert.Equal(3, key.GetValue("LoadBehavior"));
				}
				finally
				{
					// The key is removed even when an assertion fails, so later tests find no
					// add-in key.
					Registry.LocalMachine.DeleteSubKeyTree(ADDIN_KEY);
				}
			}
			Assert.Equal("The add-in settings could not be read from the registry.", strMissing);
			Assert.Equal("The CorrectEnglish Word add-in will load at startup but not loaded", strBefore);
			Assert.Equal("The CorrectEnglish Word add-in will load at startup and is loaded", strAfter);
		}

		[Fact]
		public void DictionaryEditorAddsAndRemovesWordsInTheFile()
		{
			using (ConsoleWindow console = Console())
			{
				// Adds a word through the shared dictionary, so the editor has a word to remove.
				Dictionary.Instance.AddWord("Qwertz");
				Options(console,
					frm => Dialogs.Post(frm, "lnkEditCustomDictionary_LinkClicked"),
					delegate(Form frm)
					{
						DictionaryEditor editor = Dialogs.Open<DictionaryEditor>();
						if (editor == null)
							return false;
						TextBox txtWord = ConsoleHarness.Get<TextBox>(editor, "txtWord");
						// A blank entry is tried first. The check at the end that no empty line is
						// in the file shows it was refused.
						txtWord.Text = "  ";
						ConsoleHarness.Call(editor, "btnAdd_Click", null, EventArgs.Empty);
						txtWord.Text = "Zyxwv";
						ConsoleHarness.Call(editor, "btnAdd_Click", null, EventArgs.Empty);
						ListBox lstWords = ConsoleHarness.Get<ListBox>(editor, "lstWords");
						// Clearing the selection first means only "Qwertz" is removed, even if the
						// list allows several selected items.
						lstWords.ClearSelected();
						lstWords.SelectedItem = "Qwertz";
						ConsoleHarness.Call(editor, "btnRemove_Click", null, EventArgs.Empty);
						editor.Close();
						return true;
					},
					frm => Dialogs.Running == 0 && Button(frm, "btnCancel"));
			}
			// The file on disk is checked, not the editor's list.
			string[] strWords = File.ReadAllLines(ConsoleWindow.ApplicationOptions.CustomDictionaryFilePath);
			Assert.Contains("Zyxwv", strWords);
			Assert.DoesNotContain("Qwertz", strWords);
			Assert.DoesNotContain("", strWords);
		}

		[Fact]
		public void LicenceTabAsksTheServiceAndLeadsToRegistrationAndTheShop()
		{
			string strProducts = null, strUpdates = null;
			int intProducts = -1;
			bool blnRegistration = false;
			using (ConsoleWindow console = Console())
			{
				Options(console,
					delegate(Form frm)
					{
						strProducts = ConsoleHarness.Get<Label>(frm, "lblRegisteredProducts").Text;
						// The label shows this text only after the licence service has answered.
						// Until then the step returns false and is retried.
						if (strProducts != "Products registered for this key")
							return false;
						intProducts = ConsoleHarness.Get<ListBox>(frm, "lstboxRegisteredProducts").Items.Count;
						// The extra-package link passes the shop address to the opener.
						ConsoleHarness.Call(frm, "lnkAdditonalPackage_LinkClicked", null, null);
						ConsoleHarness.Call(frm, "lnkCheckForUpdate_LinkClicked", null, null);
						// Activating products opens the registration view, so the handler is
						// posted and the next step closes that view.
						return Dialogs.Post(frm, "lnkActivateProducts_LinkClicked");
					},
					delegate(Form frm)
					{
						LicenseInputView view = Dialogs.Open<LicenseInputView>();
						if (view == null)
							return false;
						blnRegistration = true;
						view.Close();
						return true;
					},
					delegate(Form frm)
					{
						strUpdates = ConsoleHarness.Get<Label>(frm, "lblAutoUpdateStatus").Text;
						// Options is cancelled only after the posted handler has returned and the
						// update status has arrived.
						return Dialogs.Running == 0 && strUpdates == "No updates available" && Button(frm, "btnCancel");
					});
			}
			Assert.Equal(0, intProducts);
			Assert.True(blnRegistration);
			Assert.True(Dialogs.Opened("http://www.shop.example/manufacturers.php?manufacturerid=3&page=1&sort=price&sort_direction=0"));
		}

		[Fact]
		public void HelpAboutAndLogoHandAddressesToTheOpener()
		{
			string strAbout = null;
			using (ConsoleWindow console = ConsoleHarness.Create(false))
			{
				// The About dialog is modal, so a timer step records its title and closes it.
				using (Dialogs.Answer(delegate
					{
						AboutDialog about = Dialogs.Open<AboutDialog>();
						if (about == null)
							return false;
						strAbout = about.Text;
						about.Close();
						return true;
					}))
				{
					ConsoleHarness.Call(console, "lblAbout_Click", null, EventArgs.Empty);
				}
				// F1, the help label and a click on the logo at (20, 10) each pass an address to
				// the opener. Dialogs.Opened then polls the opener's log for each address.
				ConsoleHarness.Call(console, "OnHelpRequested", new HelpEventArgs(Point.Empty));
				ConsoleHarness.Call(console, "lblHelp_Click", null, EventArgs.Empty);
				ConsoleHarness.Call(console, "picBack_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));
			}
			Assert.True(Dialogs.Opened("http://support.writingcheck.example"));
			Assert.True(Dialogs.Opened("http://support.writingtool.example"));
			Assert.True(Dialogs.Opened("http://www.writingtool.example"));
			Assert.StartsWith("About ", strAbout);
		}
	}
}
