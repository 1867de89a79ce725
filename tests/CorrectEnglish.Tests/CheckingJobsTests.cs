/*
 * Drives the console window's checking features end to end through its own private handlers,
 * reached by reflection through ConsoleHarness, and checks the marks, box titles, tabs, tooltips,
 * reports and failure handling that result. Each test gets a console from Open, loads text with
 * OpenAndCheck or TypeAndCheck, and then blocks in Wait until m_blnProcessing clears. Modal
 * windows opened by the handlers are answered by the WinForms timer that OnModal returns, so each
 * test disposes that timer once its step is done. ConsoleWindow.ApplicationOptions is static and
 * shared, so tests that change an option set it back or replace it before relying on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using VelteVel.ConnectionHelper;
using VelteVel.Services;
using VelteVel.Views;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// The checking jobs against the stand-in services, from the console's handlers.
	/// </summary>
	public class CheckingJobsTests
	{
		// The stand-in finds: "Ths" spelling at 0, "is is" doubled at 4, "the" capital at 18, "a apple"
		// article at 33, two spaces at 41; the weak words "Very" at 43, "good" at 48, "thing" at 53.
		private const string TEXT = "Ths is is a test. the cat sat on a apple.  Very good thing.";
		/// <summary>
		/// Offsets are zero-based indexes into TEXT, for example "Ths" at 0 and the two spaces at
		/// 41 and 42, and each entry's text is the marked span itself. Marks builds a string in
		/// this same form, so a whole marking can be compared in one assertion.
		/// </summary>
		private const string MARKS = "0:Ths 4:is is 18:the 33:a apple 41:   43:Very 48:good 53:thing";

		#region Helpers
		/// <summary>
		/// The console with the stand-in, in the state OnLoad leaves behind the licence gate.
		/// </summary>
		private static ConsoleWindow Open()
		{
			// Both timers get a callback that does nothing and a due time of Timeout.Infinite, so
			// neither automatic backup nor task list retrieval fires while a test runs.
			ConsoleWindow console = ConsoleHarness.Create(true);
			foreach (string strTimer in new string[] { "m_timerAutoBackup", "m_timerRetrieveTaskList" })
				ConsoleHarness.Set(console, strTimer, new System.Threading.Timer(o => { }, null, Timeout.Infinite, Timeout.Infinite));
			ConsoleHarness.Call(console, "ResetStatistics");
			try
			{
				// The console is given the dictionary path from the options, so words added by a
				// test go to the file that TooltipReplacesMovesIgnoresAndAddsWords reads back; an
				// ApplicationException from setting the path is ignored.
				Dictionary.Instance.DictionaryFilePath = ConsoleWindow.ApplicationOptions.CustomDictionaryFilePath;
			}
			catch (ApplicationException)
			{
			}
			return console;
		}

		/// <summary>
		/// Opens strText as an RTF file, which checks it, and waits for the check to end.
		/// </summary>
		private static void OpenAndCheck(ConsoleWindow console, string strText)
		{
			string strPath = Path.Combine(ConsoleHarness.DataHome, "check.rtf");
			// The text goes into a minimal RTF wrapper unescaped, so it must not contain
			// backslashes or braces; the texts in these tests contain neither.
			File.WriteAllText(strPath, @"{\rtf1\ansi " + strText + "}");
			ConsoleHarness.Call(console, "OpenFile", strPath);
			Wait(console);
		}

		/// <summary>
		/// Replaces the text as typing does and checks it with F5.
		/// </summary>
		private static void TypeAndCheck(ConsoleWindow console, string strText)
		{
			// Setting Text on the control replaces its whole content, so the console sees changed
			// text and F5 sends it again. Unchanged text is not re-sent, as
			// CheckMarksTheErrorsAndListsThemInTheBoxes shows.
			ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch").Text = strText;
			Key(console, Keys.F5);
			Wait(console);
		}

		private static void Wait(ConsoleWindow console)
		{
			// The check runs in the background until m_blnProcessing clears. The DoEvents call
			// afterwards runs the UI messages still queued, so the marks and titles are in place
			// before the test reads them.
			Assert.True(ConsoleHarness.WaitFor(() => !ConsoleHarness.Get<bool>(console, "m_blnProcessing"), 120000));
			Application.DoEvents();
		}

		private static void Key(ConsoleWindow console, Keys key)
		{
			ConsoleHarness.Call(console, "OnKeyDown", new KeyEventArgs(key));
		}

		/// <summary>
		/// The error markings as "offset:text", in text order.
		/// </summary>
		private static string Marks(ConsoleWindow console)
		{
			TXTextControl.TextControl txt = ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch");
			// The code subtracts 1 from each field's Start to turn it into a zero-based index into
			// the text. For example, a field for "the" with Start 19 gives "18:the".
			return string.Join(" ", txt.TextFields.Cast<TXTextControl.TextField>().OrderBy(f => f.Start).Select(f => (f.Start - 1) + ":" + f.Text).ToArray());
		}

		private static string Title(ConsoleWindow console, string strInfoBox)
		{
			return ConsoleHarness.Get<string>(ConsoleHarness.Get<InfoBox>(console, strInfoBox), "m_strTitle");
		}

		private static IList Errors(ConsoleWindow console, string strHandler)
		{
			return ConsoleHarness.Get<ExceptionHandler>(console, strHandler).GetExceptions();
		}

		private static string Status(ConsoleWindow console, string strPanel)
		{
			return ConsoleHarness.Get<StatusBarPanel>(console, strPanel).Text;
		}

		private static void ClickTab(ConsoleWindow console, int intTab)
		{
			TabButton tabs = ConsoleHarness.Get<TabButton>(console, "tabbuttonNavigation");
			// The Button is taken by index from tabs.Buttons, so intTab follows button order;
			// index 3 shows word choice and index 2 shows the revision tips.
			ConsoleHarness.Call(console, "tabbuttonNavigation_ButtonClick", tabs, new TabButton.ButtonClickEventArgs((TabButton.Button)tabs.Buttons[intTab]));
		}

		/// <summary>
		/// Rests the pointer on the character at intPos and waits for the error tooltip.
		/// </summary>
		private static ErrorTooltip Hover(ConsoleWindow console, int intPos)
		{
			TXTextControl.TextControl txt = ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch");
			// The point gets a 2-pixel offset so it falls inside the character at intPos rather
			// than on its edge. The visible tooltip is then taken as the one for the error under
			// that character.
			Point pt = txt.GetPositionFromCharIndex(intPos);
			ConsoleHarness.Call(console, "txtScratch_MouseMove", txt, new MouseEventArgs(MouseButtons.None, 0, pt.X + 2, pt.Y + 2, 0));
			ErrorTooltip tooltip = ConsoleHarness.Get<ErrorTooltip>(console, "tooltipError");
			Assert.True(ConsoleHarness.WaitFor(() => tooltip.Visible, 5000));
			return tooltip;
		}

		private static Feedback Shown(ErrorTooltip tooltip)
		{
			return ConsoleHarness.Get<Feedback>(tooltip, "m_FeedbackCurrent");
		}

		/// <summary>
		/// Clicks one of the buttons drawn in the tooltip's title bar.
		/// </summary>
		private static void ClickTitleButton(ErrorTooltip tooltip, string strButton)
		{
			// The rectangle field named by strButton is where the tooltip draws the button, and
			// the mouse-up lands 2 pixels inside its corner.
			Rectangle rc = ConsoleHarness.Get<Rectangle>(tooltip, strButton);
			ConsoleHarness.Call(tooltip, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, rc.X + 2, rc.Y + 2, 0));
		}

		/// <summary>
		/// A manual proxy at intPort; 0 gives a port where nothing listens.
		/// </summary>
		private static ConnectionSetting Proxy(int intPort)
		{
			if (intPort == 0)
			{
				// Binding to port 0 lets the OS choose a free port. Stopping the listener at once
				// leaves that port with nothing listening, so each proxy connection is refused
				// quickly instead of hanging.
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				intPort = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();
			}
			return new ConnectionSetting(new ProxySetting(ProxySetting.ProxyTypes.PROXY_MANUAL, null, "127.0.0.1", intPort, null, null), 30);
		}

		private static IEnumerable<Control> Descendants(Control control)
		{
			// Yields each control before its children, depth first, so controls nested in panels
			// of a dialog can be found by type.
			return control.Controls.Cast<Control>().SelectMany(c => new Control[] { c }.Concat(Descendants(c)));
		}

		/// <summary>
		/// Hands each modal window the handlers open to act (null: none), then closes it. Only the
		/// innermost one is handled, from its own message loop, so windows act opens are handled too.
		/// </summary>
		private static System.Windows.Forms.Timer OnModal(Action<Form> act)
		{
			List<Form> lstSeen = new List<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// A WinForms timer still ticks inside a nested modal message loop, so this runs
				// while ShowDialog blocks the test. LastOrDefault picks the form opened last,
				// which is the innermost one.
				Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
				if (f == null)
					return;
				// lstSeen makes act run only on a form's first tick; later ticks for the same form
				// only try to close it again.
				bool blnNew = !lstSeen.Contains(f);
				lstSeen.Add(f);
				// BeginInvoke runs act after the tick returns, from the modal form's own loop.
				// This lets act open further modal windows that the next ticks then handle.
				f.BeginInvoke((MethodInvoker)delegate
				{
					if (blnNew && act != null)
						act(f);
					f.Close();
				});
			};
			timer.Start();
			return timer;
		}
		#endregion

		[Fact]
		public void CheckMarksTheErrorsAndListsThemInTheBoxes()
		{
			using (ConsoleWindow console = Open())
			{
				OpenAndCheck(console, TEXT);

				// Counting by category: spelling gives Basic Check 1; the doubled word and the
				// article give Grammar and Usage 2; the capital and the spaces give Style Choice
				// 2. The three weak words are not counted in these boxes.
				Assert.Equal(MARKS, Marks(console));
				Assert.Equal("Basic Check: 1", Title(console, "infoboxBasicCheck"));
				Assert.Equal("Grammar and Usage: 2", Title(console, "infoboxGrammarAndUsage"));
				Assert.Equal("Style Choice: 2", Title(console, "infoboxStyleChoice"));
				Assert.StartsWith("Processing complete", Status(console, "barpanel"));
				// The grammar tab shows at start, so grammar errors are the coloured ones.
				TXTextControl.TextControl txt = ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch");
				txt.Select(0, 3);
				Assert.NotEqual(SystemColors.Window, txt.Selection.TextBackColor);

				// Unchanged text is not sent again: F5 with the services unreachable reports nothing.
				ConsoleWindow.ApplicationOptions.ConnectionSetting = Proxy(0);
				using (OnModal(null))
				{
					Key(console, Keys.F5);
					Wait(console);
				}
				Assert.Empty(Errors(console, "m_exhandlerServices"));
				Assert.Equal(MARKS, Marks(console));
			}
		}

		[Fact]
		public void EmptyDocumentChecksToNothing()
		{
			using (ConsoleWindow console = Open())
			{
				// Nothing is loaded, so the check runs on an empty document. It should end
				// normally with no marks and no service failures.
				ConsoleHarness.Call(console, "btnCheckDocument_Click", null, EventArgs.Empty);
				Wait(console);

				Assert.Equal("", Marks(console));
				Assert.Empty(Errors(console, "m_exhandlerServices"));
				Assert.StartsWith("Processing complete", Status(console, "barpanel"));
			}
		}

		[Fact]
		public void LongTextIsSentInSlices()
		{
			// 50000 characters fill the first slice; the misspelling is in the second.
			string strText = string.Concat(Enumerable.Repeat("The dogs ran home today. ", 2160)) + "Zqxv end.";
			using (ConsoleWindow console = Open())
			using (OnModal(null))
			{
				TypeAndCheck(console, strText);

				Assert.Equal("54000:Zqxv", Marks(console));
			}
		}

		[Fact]
		public void EscAbortsTheRunningServiceCalls()
		{
			// A proxy that takes each call and never answers.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			try
			{
				using (ConsoleWindow console = Open())
				using (OnModal(null))
				{
					ConsoleWindow.ApplicationOptions.ConnectionSetting = Proxy(((IPEndPoint)listener.LocalEndpoint).Port);
					ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch").Text = TEXT;
					Key(console, Keys.F5);
					// Waits up to 10 times for processing to end and presses Escape after each
					// wait that times out, since the service calls may not all have started when
					// the first Escape arrives.
					for (int i = 0; i < 10 && !ConsoleHarness.WaitFor(() => !ConsoleHarness.Get<bool>(console, "m_blnProcessing"), 500); i++)
						Key(console, Keys.Escape);

					Assert.False(ConsoleHarness.Get<bool>(console, "m_blnProcessing"));
					// An empty status bar and no recorded failures show that an aborted check is
					// not reported as completed or as failed.
					Assert.Equal("", Status(console, "barpanel"));
					Assert.Empty(Errors(console, "m_exhandlerServices"));
				}
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void WordChoiceIsMarkedAndListedOnItsTab()
		{
			using (ConsoleWindow console = Open())
			{
				OpenAndCheck(console, TEXT);
				ClickTab(console, 3);

				ErrorInfo.Topic topic = (ErrorInfo.Topic)ConsoleHarness.Get<ErrorInfo>(console, "errorinfoWordChoice").Topics[0];
				Assert.Equal("Weak word: 3", topic.Title);
				Assert.Equal(new[] { "Very", "good", "thing" }, topic.Items.Cast<ItemContainer.Item>().Select(i => ((Feedback)i.Tag).Text));
				TXTextControl.TextControl txt = ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch");
				txt.Select(0, 3);
				// On the word choice tab, "Ths" at 0 is no longer coloured while "Very" at 43 is,
				// so the colouring follows the tab on show.
				Assert.Equal(SystemColors.Window, txt.Selection.TextBackColor);
				txt.Select(43, 4);
				Assert.NotEqual(SystemColors.Window, txt.Selection.TextBackColor);
				// Offset 44 is the "e" in "Very", so the tooltip shows that weak word's feedback.
				ErrorTooltip tooltip = Hover(console, 44);
				Assert.Equal(1002, Shown(tooltip).RuleClassID);
				// With the pointer elsewhere the tooltip closes after its time.
				Assert.True(ConsoleHarness.WaitFor(() => !tooltip.Visible, 8000));
			}
		}

		[Fact]
		public void TooltipReplacesMovesIgnoresAndAddsWords()
		{
			using (ConsoleWindow console = Open())
			{
				// "Ths" is misspelled, "is is" is a doubled word and "Qwertzy" is an unknown word,
				// giving three errors in text order.
				OpenAndCheck(console, "Ths is is a test of Qwertzy.");
				TXTextControl.TextControl txt = ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch");

				ErrorTooltip tooltip = Hover(console, 1);
				ListBox lstSuggestions = ConsoleHarness.Get<ListBox>(tooltip, "lstboxSuggestions");
				Assert.True(lstSuggestions.Height > 2 * lstSuggestions.ItemHeight);
				string strSuggestion = (string)lstSuggestions.SelectedItem;
				ConsoleHarness.Call(tooltip, "btnReplace_Click", null, EventArgs.Empty);
				Assert.StartsWith(strSuggestion + " is is", txt.Text);
				// After the replace, Basic Check still counts 1 because "Qwertzy" is still
				// misspelled.
				Assert.Equal("Basic Check: 1", Title(console, "infoboxBasicCheck"));

				// The replacement is L characters long and followed by a space, so offset L + 2
				// falls inside the first "is" of the doubled word.
				tooltip = Hover(console, strSuggestion.Length + 2);
				Feedback fbDoubled = Shown(tooltip);
				ClickTitleButton(tooltip, "m_rcButtonNext");
				// Next goes from the doubled word to the following error in the text, and Previous
				// returns the same Feedback object, not an equal copy.
				Assert.Equal("Qwertzy", Shown(tooltip).Text);
				ClickTitleButton(tooltip, "m_rcButtonPrevious");
				Assert.Same(fbDoubled, Shown(tooltip));
				ConsoleHarness.Call(tooltip, "btnIgnore_Click", null, EventArgs.Empty);
				Assert.Equal("Grammar and Usage: 0", Title(console, "infoboxGrammarAndUsage"));

				tooltip = Hover(console, txt.Text.IndexOf("Qwertzy") + 1);
				ConsoleHarness.Call(tooltip, "btnAddWord_Click", null, EventArgs.Empty);
				Assert.Contains("Qwertzy", File.ReadAllLines(ConsoleWindow.ApplicationOptions.CustomDictionaryFilePath));
				Assert.Equal("", Marks(console));

				// A later check of the changed text leaves the added word alone.
				txt.Selection.Start = txt.Text.Length;
				txt.Selection.Text = " Done.";
				Key(console, Keys.F5);
				Wait(console);
				Assert.Equal("", Marks(console));
			}
		}

		[Fact]
		public void IgnoreAllDeclinedAtItsPromptKeepsTheRuleAndTheTooltip()
		{
			using (ConsoleWindow console = Open())
			{
				OpenAndCheck(console, "Ths and Ths.");
				ErrorTooltip tooltip = Hover(console, 1);
				// MoveOnToNextError is a shared static option, so the finally block resets it to
				// false even when the click fails.
				ConsoleWindow.ApplicationOptions.MoveOnToNextError = true;
				try
				{
					using (new Modal(Modal.Click("No")))
						ConsoleHarness.Call(tooltip, "btnIgnoreAll_Click", null, EventArgs.Empty);
				}
				finally
				{
					ConsoleWindow.ApplicationOptions.MoveOnToNextError = false;
				}
				Assert.True(tooltip.Visible);
				// ValidRules still holds the rule after "No", and both "Ths" marks, at 0 and 8,
				// remain.
				Assert.True(ConsoleHarness.Get<Hashtable>(console, "ValidRules").ContainsKey(Shown(tooltip).RuleClassID));
				Assert.Equal("0:Ths 8:Ths", Marks(console));
			}
		}

		[Fact]
		public void InfoBoxesTurnErrorsOffAndPointAtThem()
		{
			using (ConsoleWindow console = Open())
			{
				ConsoleWindow.ApplicationOptions.ErrorMarking = CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline;
				OpenAndCheck(console, TEXT);
				ErrorInfo errorinfo = ConsoleHarness.Get<ErrorInfo>(console, "errorinfoBasicCheck");
				ErrorInfo.Topic topic = (ErrorInfo.Topic)errorinfo.Topics[0];
				TXTextControl.TextControl txt = ConsoleHarness.Get<TXTextControl.TextControl>(console, "txtScratch");
				// Selects "Ths" at 0 and masks the underline with ConsoleWindow.FA_UL_REDZIGZAG,
				// so the result is non-zero only when the red zigzag is on.
				Func<int> underline = () => { txt.Select(0, 3); return (int)txt.Selection.Underline & ConsoleWindow.FA_UL_REDZIGZAG; };
				Assert.NotEqual(0, underline());

				ConsoleHarness.Call(console, "errorinfoBasicCheck_TopicCheckChanged", errorinfo, new ErrorInfo.TopicEventArgs(topic));
				// Substring(6) drops "0:Ths " from MARKS, so unchecking the topic removes only the
				// spelling mark.
				Assert.Equal(MARKS.Substring(6), Marks(console));
				Assert.Equal("Basic Check: 0", Title(console, "infoboxBasicCheck"));
				Assert.Equal(0, underline());
				// Calling the handler a second time checks the topic again and brings back the
				// spelling mark and its underline.
				ConsoleHarness.Call(console, "errorinfoBasicCheck_TopicCheckChanged", errorinfo, new ErrorInfo.TopicEventArgs(topic));
				Assert.Equal(MARKS, Marks(console));
				Assert.NotEqual(0, underline());
				ConsoleHarness.Call(console, "infoboxGrammarAndUsage_CheckChanged", null, EventArgs.Empty);
				// Turning off the Grammar and Usage box removes the doubled word at 4 and the
				// article at 33 and leaves every other mark.
				Assert.Equal("0:Ths 18:the 41:   43:Very 48:good 53:thing", Marks(console));
				Assert.Equal("Grammar and Usage: 0", Title(console, "infoboxGrammarAndUsage"));

				// A double-clicked error gets the blinking pointer, which then hides.
				ErrorInfo errorinfoStyle = ConsoleHarness.Get<ErrorInfo>(console, "errorinfoStyleChoice");
				ItemContainer.Item item = (ItemContainer.Item)((ErrorInfo.Topic)errorinfoStyle.Topics[0]).Items[0];
				ConsoleHarness.Call(console, "errorinfoStyleChoice_ItemDoubleClicked", errorinfoStyle, new ItemContainer.ItemEventArgs(item));
				Control findarrow = ConsoleHarness.Get<Control>(console, "findarrow");
				Assert.True(findarrow.Visible);
				// The arrow stays visible while m_timerPopupArrow runs, and is hidden once that
				// timer is disabled.
				Assert.True(ConsoleHarness.WaitFor(() => !ConsoleHarness.Get<System.Windows.Forms.Timer>(console, "m_timerPopupArrow").Enabled, 5000));
				Assert.False(findarrow.Visible);
			}
		}

		[Fact]
		public void ServiceMenuTurnsServicesOff()
		{
			using (ConsoleWindow console = Open())
			{
				ConsoleHarness.Call(console, "mnuitTurnOffAllServices_Click", null, EventArgs.Empty);
				OpenAndCheck(console, TEXT);
				// With every service off, the check finds nothing.
				Assert.Equal("", Marks(console));

				ConsoleHarness.Call(console, "mnuitSpellingAndGrammarService_Click", null, EventArgs.Empty);
				// The trailing space makes the text differ from the last check, so it is sent
				// again with only the spelling and grammar service on.
				TypeAndCheck(console, TEXT + " ");
				// The weak words at 43, 48 and 53 are not marked and the readability list stays
				// empty, because those results do not come from the service turned back on.
				Assert.Equal("0:Ths 4:is is 18:the 33:a apple 41:  ", Marks(console));
				Assert.Empty(ConsoleHarness.Get<ListBox>(console, "lstboxReadability").Items);
			}
		}

		[Fact]
		public void WritingStatisticsAndScoresFillAndLeadToTheTips()
		{
			using (ConsoleWindow console = Open())
			{
				// A licence whose product has the academic tasks; the task list comes from the service.
				ConsoleHarness.Set(console, "m_strProductIDs", new string[] { "CE-TRY-001" });
				// The call runs with m_strProductIDs set above, and the combo box fills
				// asynchronously, so the wait below polls for a second entry before index 1 is
				// chosen.
				ConsoleHarness.Call(console, "RetrieveTasks", (object)null);
				ComboBox cboDocumentType = ConsoleHarness.Get<ComboBox>(console, "cboDocumentType");
				Assert.True(ConsoleHarness.WaitFor(() => cboDocumentType.Items.Count > 1, 10000));
				cboDocumentType.SelectedIndex = 1;
				OpenAndCheck(console, TEXT);

				ListBox lstboxReadability = ConsoleHarness.Get<ListBox>(console, "lstboxReadability");
				// TEXT has 5, 6 and 3 words in its three sentences, which gives 14 words.
				Assert.Contains("Words: 14", lstboxReadability.Items.Cast<string>());
				Assert.Contains("Sentences: 3", lstboxReadability.Items.Cast<string>());
				ErrorResultChart chart = ConsoleHarness.Get<ErrorResultChart>(console, "chartEssayScores");
				Assert.Equal(new[] { "Overall", "Organization", "Focus", "Content", "Style" }, chart.BarData.Cast<VelteVel.Views.ResultChart.BarData>().Select(b => b.Title));
				Assert.All(chart.BarData.Cast<VelteVel.Views.ResultChart.BarData>(), b => Assert.InRange(b.Value, 1f, 6f));

				ClickTab(console, 2);
				// BarData[2] is the "Focus" bar, so the tips viewer should open at the Focus tips.
				ConsoleHarness.Call(console, "chartEssayScores_BarClicked", chart, new BarEventArgs((VelteVel.Views.ResultChart.BarData)chart.BarData[2], 2, Rectangle.Empty));
				TXTextControl.TextControl txtTips = ConsoleHarness.Get<TXTextControl.TextControl>(ConsoleHarness.Get<RevisionTipsViewer>(console, "revTipsViewer"), "txtTips");
				Assert.True(ConsoleHarness.WaitFor(() => txtTips.Text.StartsWith("Focus"), 10000));
			}
		}

		[Fact]
		public void GrammarErrorReportListsSortsAndPrints()
		{
			// The start time is moved back one second so that a PDF written in the same second as
			// the test start still counts as printed by this test.
			DateTime dtStart = DateTime.Now.AddSeconds(-1);
			List<string> lstRows = new List<string>();
			string strByCategory = null;
			using (ConsoleWindow console = Open())
			{
				OpenAndCheck(console, TEXT);
				using (OnModal(f =>
				{
					ViewGrammarErrorReport report = f as ViewGrammarErrorReport;
					if (report != null)
					{
						ListView lvw = ConsoleHarness.Get<ListView>(report, "lvwReport");
						lstRows.AddRange(lvw.Items.Cast<ListViewItem>().Select(li => li.Text + "/" + li.SubItems[2].Text));
						// Clicking column 1 sorts the rows by category, and Distinct then keeps
						// each category once, in sorted order.
						ConsoleHarness.Call(report, "lvwReport_ColumnClick", lvw, new ColumnClickEventArgs(1));
						strByCategory = string.Join(",", lvw.Items.Cast<ListViewItem>().Select(li => li.SubItems[1].Text).Distinct());
						ConsoleHarness.Call(report, "btnPrint_Click", null, EventArgs.Empty);
					}
					else
					{
						// The print dialog, confirmed for the default printer.
						f.DialogResult = DialogResult.OK;
					}
				}))
				{
					ConsoleHarness.Call(console, "lnkGrammarErrorReport_LinkClicked", null, null);
				}
			}

			Assert.Equal(new[] { "Capitalization/1", "Doubled word/1", "Extra spaces/1", "Incorrect article/1", "Spelling/1", "Weak word/3" }, lstRows);
			// Sorted by category, the rows must give the four categories in this order.
			Assert.Equal("Basic Check,Grammar and Usage,Style Choice,Word Choice", strByCategory);
			// The headings stand over their columns; each row prints its description and example.
			string strReport = null;
			// Polls the printed PDFs since dtStart and keeps the text of the first one that
			// contains "Error Report"; "-layout" keeps the column positions that the assertions
			// below compare.
			Assert.True(ConsoleHarness.WaitFor(() => (strReport = ConsoleHarness.PrintedPdfs(dtStart).Select(p => ConsoleHarness.PdfText(p, "-layout")).FirstOrDefault(str => str.Contains("Error Report"))) != null, 30000));
			string[] astrLines = strReport.Split('\n');
			string strHeadings = astrLines.First(l => l.Contains("No."));
			string strRow = astrLines.First(l => l.Contains("Spelling"));
			// Equal character indexes in the heading line and in the Spelling row show that the
			// row number and the example sit under their headings.
			Assert.Equal(strHeadings.IndexOf("No."), strRow.IndexOf("1."));
			Assert.Equal(strHeadings.IndexOf("Example"), strRow.IndexOf("Ths is is a test"));
			Assert.Contains("Errors in spelling.", strRow);
		}

		[Fact]
		public void ServiceFailuresAreListedAndLeadToTheConnectionTest()
		{
			using (ConsoleWindow console = Open())
			{
				ConsoleWindow.ApplicationOptions.ConnectionSetting = Proxy(0);
				List<string> lstShown = new List<string>();
				string strMode = null;
				using (OnModal(f =>
				{
					ErrorDisplay dlg = f as ErrorDisplay;
					if (dlg != null)
					{
						// Each error shown in the dialog is recorded, and then the first error's
						// "Check Connection" link is clicked at a point 5 pixels inside its
						// bounds.
						lstShown.AddRange(dlg.Errors.Cast<ExceptionHandler.ExceptionHolder>().Select(h => h.Message));
						// Clicks the first error's "Check Connection" link.
						ListBox lstbox = ConsoleHarness.Get<ListBox>(dlg, "lstboxErrors");
						Rectangle rcLink = ConsoleHarness.Get<Rectangle>(lstbox.Items[0], "LinkBounds");
						ConsoleHarness.Call(dlg, "lstboxErrors_MouseDown", lstbox, new MouseEventArgs(MouseButtons.Left, 1, rcLink.X + 5, rcLink.Y + 5, 0));
					}
					if (f is ViewConfigurations)
						strMode = ConsoleHarness.Get<object>(f, "m_Mode").ToString();
				}))
				{
					// A check reports each unreachable service when it ends.
					OpenAndCheck(console, TEXT);
					Assert.True(ConsoleHarness.WaitFor(() => lstShown.Count > 0, 10000));
					// The check reports three failures together after it ends, one of them from
					// the spelling and grammar service.
					Assert.Equal(3, lstShown.Count);
					Assert.Contains("The spelling and grammar check failed.", lstShown);
					Assert.Equal("3 message(s).", Status(console, "barpanelError"));

					// The failed task list goes to the status bar's list, whose link tests the connection.
					lstShown.Clear();
					ConsoleHarness.Call(console, "RetrieveTasks", (object)null);
					// The failed task list adds one message of its own to the status bar's list.
					Assert.Equal("1 message(s).", Status(console, "barpanelError"));
					ConsoleHarness.Call(console, "statusbarConsole_PanelClick", null, new StatusBarPanelClickEventArgs(ConsoleHarness.Get<StatusBarPanel>(console, "barpanelError"), MouseButtons.Left, 1, 0, 0));
				}
				Assert.Equal(1, lstShown.Count);
				// The link on that message opens the configuration view in the mode read from its
				// m_Mode field.
				Assert.Equal("CONNECTION_TESTING", strMode);

				// Back on line, F5 checks the unchanged text again, as its check failed.
				ConsoleWindow.ApplicationOptions.ConnectionSetting = ConsoleHarness.StandInSetting();
				// The text is the same as before, but its last check failed, so F5 sends it again
				// and the full marking comes back.
				Key(console, Keys.F5);
				Wait(console);
				Assert.Equal(MARKS, Marks(console));
			}
		}

		[Fact]
		public void ErrorReportIsZippedAndUploaded()
		{
			string strMessage = null;
			using (ConsoleWindow console = Open())
			{
				// A failure that asks for a report, as a result that cannot be read does.
				CException cex = new CException("Corrupt answer", null, "Try again.", CException.SeverityLevel.Error);
				cex.SendReport = true;
				// The failure is added directly to the service handler with SendReport set, so
				// ProcessComplete has a failure that asks for a report.
				ConsoleHarness.Get<ExceptionHandler>(console, "m_exhandlerServices").AddException("The spelling and grammar check failed.", "Try again.", cex, ExceptionHandler.SeverityLevel.Error);
				using (OnModal(f =>
				{
					if (f is SendErrorReportDialog)
						Descendants(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
					else if (!(f is ErrorDisplay))
						strMessage = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
				}))
				{
					ConsoleHarness.Call(console, "ProcessComplete");
					Assert.True(ConsoleHarness.WaitFor(() => strMessage != null, 10000));
				}
			}

			Assert.Equal("Report successfully sent.", strMessage);
			// Single requires exactly one zip in the application data folder, and the uploaded
			// copy must match it byte for byte.
			string strZip = Directory.GetFiles(ConsoleHarness.AppDataPath, "*.zip").Single();
			string strReceived = null;
			// The stand-in keeps what it receives in its data folder (stubs/ServiceStandIn/data).
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); strReceived == null; dir = dir.Parent)
				if (Directory.Exists(Path.Combine(dir.FullName, "stubs/ServiceStandIn/data")))
					strReceived = Path.Combine(dir.FullName, "stubs/ServiceStandIn/data/received");
			string strUploaded = Directory.GetFiles(strReceived, "errorreport-0-" + Path.GetFileNameWithoutExtension(strZip) + "-*.zip").Single();
			Assert.Equal(File.ReadAllBytes(strZip), File.ReadAllBytes(strUploaded));
			// The uploaded copy is deleted so that the Single lookup above finds only one match on
			// the next run.
			File.Delete(strUploaded);
		}

		[Fact]
		public void DiagnosticReportWritesItsZip()
		{
			string strZip = Path.Combine(ConsoleHarness.DataHome, "diag" + Guid.NewGuid().ToString("N") + ".zip");
			using (ConsoleWindow console = Open())
			using (OnModal(f =>
			{
				if (f is VelteVel.Views.Licensing.LicenseInputView)
				{
					// The licence window's link opens the save dialog, and the next tick handles
					// that dialog in the else branch.
					ConsoleHarness.Call(f, "lnkCreateDiagnosticReport_LinkClicked", null, null);
				}
				else
				{
					// The save dialog: the file name typed, then Save.
					Descendants(f).OfType<ComboBox>().First(c => c.Text == "diagrep.zip").Text = strZip;
					Descendants(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
				}
			}))
			{
				// The false argument is passed to Register, which opens the licence window that
				// the handler above acts on.
				ConsoleHarness.Call(console, "Register", false);
			}

			// A zip archive stores its entry names as plain text, so reading the file as text
			// finds the entry name "diagrep.txt".
			Assert.Contains("diagrep.txt", File.ReadAllText(strZip));
		}
	}
}
