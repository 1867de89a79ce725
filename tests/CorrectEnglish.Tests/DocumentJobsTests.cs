/*
 * Drives the console's revision tips, template browser and document-setup panel through private
 * handlers and fields, and checks the editor's text, styles and page layout. Dialogs are answered
 * by Answer, which polls for the next visible form of a given type and acts on it once. Answers
 * must be set up before the call that opens the dialog, because that call blocks until the dialog
 * closes. The style tests switch style guides and add, modify, check, fix, apply and remove
 * paragraph styles through the panel. The page test sets paper, margins, line spacing and headers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TXTextControl;
using VelteVel.Services;
using VelteVel.Views;
using VelteVel.Views.Templates;
using Xunit;
using H = VelteVel.Tests.ConsoleHarness;

namespace VelteVel.Tests
{
	/// <summary>
	/// Revision tips, templates and the document panel. The modal dialogs are answered
	/// from a timer while they are open.
	/// </summary>
	public class DocumentJobsTests
	{
		/// <summary>Answers the next dialog of type T once it is open (it is modal, so from a timer).</summary>
		private static void Answer<T>(Action<T> action) where T : Form
		{
			// Polls every 50 ms. The timer keeps running until a visible T appears, and a failing
			// action is not captured.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dlg != null)
				{
					// The timer is disposed before acting, so the dialog is answered only once.
					timer.Dispose();
					action(dlg);
				}
			};
			timer.Start();
		}

		/// <summary>Answers the template input form with the insertion at the first page.</summary>
		private static void InsertAtFirstPage()
		{
			Answer<TemplateInputForm>(dlg =>
			{
				H.Get<RadioButton>(dlg, "rdbtnInsertAtFirstPage").Checked = true;
				H.Get<Button>(dlg, "btnOK").PerformClick();
			});
		}

		[Fact]
		public void RevisionTipsListTheLicensedTasksAndShowTheChosenTipsAndTheCVTemplate()
		{
			using (ConsoleWindow console = H.Create(true))
			{
				H.Set(console, "m_strProductIDs", new[] { "CE-APL-001" });
				// The task-list timer is bound to RetrieveTasks but is never started, since both
				// times are infinite.
				H.Set(console, "m_timerRetrieveTaskList", new System.Threading.Timer((TimerCallback)Delegate.CreateDelegate(typeof(TimerCallback), console, "RetrieveTasks"), null, Timeout.Infinite, Timeout.Infinite));
				TabButton tabs = H.Get<TabButton>(console, "tabbuttonNavigation");
				// The third navigation button opens the panel with the document-type list.
				H.Call(console, "tabbuttonNavigation_ButtonClick", tabs, new TabButton.ButtonClickEventArgs((TabButton.Button)tabs.Buttons[2]));
				ComboBox cbo = H.Get<ComboBox>(console, "cboDocumentType");
				H.Call(console, "lnkRetrieveTaskList_LinkClicked", null, null);
				// Waits up to 30 s for the retrieved tasks to fill the list. The field versions
				// are compared in sorted order.
				Assert.True(H.WaitFor(() => cbo.Items.Count > 0, 30000));
				Assert.Equal(new[] { "ACA", "CIT", "ELL" }, cbo.Items.OfType<RevisionTipsService.RevisionField>().Select(f => f.Version).OrderBy(s => s));

				// A field header selects the field's default task.
				cbo.SelectedItem = cbo.Items.OfType<RevisionTipsService.RevisionField>().First(f => f.Version == "ACA");
				Assert.Equal("Argumentative essay", Assert.IsType<RevisionTipsService.RevisionTask>(cbo.SelectedItem).Label);

				cbo.SelectedItem = cbo.Items.OfType<RevisionTipsService.RevisionTask>().First(t => t.Label == "Research paper");
				TextControl tips = H.Get<TextControl>(H.Get<RevisionTipsViewer>(console, "revTipsViewer"), "txtTips");
				Assert.True(H.WaitFor(() => tips.Text.Contains("Cite every source"), 10000));

				// The CV task as the content would list it: its offer applies the CV template.
				RevisionTipsService.RevisionTask cv = new RevisionTipsService.RevisionTask("Curriculum Vitae", "http://www.writingcontent.example/appcontent/per/letter.htm");
				cbo.Items.Add(cv);
				cbo.SelectedItem = cv;
				PopupInfo popup = PopupInfo.GetInstance();
				Assert.True(popup.Visible);
				// The answer is armed before the link click, because the click blocks while the
				// input form is open.
				InsertAtFirstPage();
				H.Call(popup, "lnkInfo_LinkClicked", null, null);
				Assert.StartsWith("Curriculum Vitae", H.Get<TextControl>(console, "txtScratch").Text.TrimStart());
			}
		}

		[Fact]
		public void TemplateBrowserListsEveryTemplateAndEachInsertsAtTheChosenPosition()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				TextControl txt = H.Get<TextControl>(console, "txtScratch");
				IList templates = TemplateFactory.GetInstance().GetTemplates();
				int intTables = 0;
				object[] listed = null;
				for (int i = 0; i < templates.Count; i++)
				{
					// Each round starts from "ZZZ" with the caret at its end. An insert at the
					// first page must then put the template before "ZZZ".
					txt.Text = "ZZZ";
					txt.Selection.Start = 3;
					// A copy of the loop index for the answer lambda, which runs only once the
					// dialog opens.
					int intIndex = i;
					Answer<TemplateBrowser>(dlg =>
					{
						ListView lvw = H.Get<ListView>(dlg, "lvwTemplates");
						listed = lvw.Items.Cast<ListViewItem>().Select(item => item.Tag).ToArray();
						lvw.Items[intIndex].Selected = true;
						H.Get<Button>(dlg, "btnOk").PerformClick();
					});
					InsertAtFirstPage();
					H.Call(console, "lnkTemplates_LinkClicked", null, null);
					// The browser lists every template, in the same order as the factory returns
					// them.
					Assert.Equal(templates.Cast<object>(), listed);
					Assert.True(txt.Text.Length > 20 && !txt.Text.StartsWith("ZZZ"), ((ITemplate)templates[i]).Name);
					intTables = Math.Max(intTables, txt.Tables.Cast<Table>().Count());
				}
				// No template inserts more than one table, and at least one template inserts a
				// table.
				Assert.Equal(1, intTables);
				string[] styles = txt.ParagraphStyles.Cast<ParagraphStyle>().Select(ps => ps.Name).ToArray();
				Assert.Empty(new[] { "APA Text", "MLA Text", "CMS Text" }.Except(styles));

				// Ctrl+T, at the current position: each template leaves the text after it whole, and
				// aligns none of the user's text nor a letter's body to the right.
				string[] markers = { null, null, "Sincerely", null, "Sincerely", "Curriculum Vitae", "Memorandum", "[TITLE IN ALL CAPITALS]", "[THESIS STATEMENT]", "[Full Name]" };
				// Text whose paragraph must stay left aligned after the insert, or null when
				// alignment is not checked.
				string[] lefts = { null, null, "TAIL-AFTER", null, "Dear ", null, null, "NEXT-PARAGRAPH", null, null };
				foreach (int intTemplate in new[] { 6, 4, 2, 5, 7, 8, 9 })
				{
					txt.Text = "ZZZ TAIL-AFTER-CARET-0123456789 end.\nNEXT-PARAGRAPH";
					// The caret sits just after "ZZZ", so a correct insert keeps "ZZZ" in front
					// and the rest of the text after it.
					txt.Selection.Start = 3;
					Answer<TemplateBrowser>(dlg =>
					{
						H.Get<ListView>(dlg, "lvwTemplates").Items[intTemplate].Selected = true;
						H.Get<Button>(dlg, "btnOk").PerformClick();
					});
					Answer<TemplateInputForm>(dlg =>
					{
						H.Get<RadioButton>(dlg, "rdbtnInsertAtCurrenPosition").Checked = true;
						H.Get<Button>(dlg, "btnOK").PerformClick();
					});
					H.Call(console, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.T));
					Assert.StartsWith("ZZZ", txt.Text);
					Assert.EndsWith(" TAIL-AFTER-CARET-0123456789 end.\nNEXT-PARAGRAPH", txt.Text);
					Assert.Contains(markers[intTemplate], txt.Text);
					if (lefts[intTemplate] != null)
					{
						txt.Selection.Start = txt.Text.IndexOf(lefts[intTemplate]);
						Assert.Equal(TXTextControl.HorizontalAlignment.Left, txt.Selection.ParagraphFormat.Alignment);
					}
				}
			}
		}

		/// <summary>The panel's list entry (a ParagraphStyleHolder) of the named style, selected.</summary>
		private static void SelectStyle(PageAndDocumentSetup setup, string strName)
		{
			ListBox lst = H.Get<ListBox>(setup, "lstboxParagraphStyles");
			// Matches the list entry by the name of the private Style field inside each entry.
			lst.SelectedItem = lst.Items.Cast<object>().First(o => H.Get<ParagraphStyle>(o, "Style").Name == strName);
		}

		/// <summary>Answers the style viewer with the name, font and size, then OK.</summary>
		private static void EditStyle(string strName, string strFont, string strSize)
		{
			Answer<ParagraphStyleViewer>(dlg =>
			{
				H.Get<TextBox>(dlg, "txtParagraphStyleName").Text = strName;
				H.Get<ComboBox>(dlg, "cboFonts").SelectedItem = strFont;
				// The size is typed as text; sizes are read back in units of 20 per point, so "14"
				// becomes 280.
				H.Get<ComboBox>(dlg, "cboFontSize").Text = strSize;
				H.Call(dlg, "btnOK_Click", null, EventArgs.Empty);
			});
		}

		[Fact]
		public void StyleGuideSetsTheStylesWhichAreCheckedFixedAndExplained()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				PageAndDocumentSetup setup = H.Get<PageAndDocumentSetup>(console, "pagedocsetup");
				TextControl txt = H.Get<TextControl>(console, "txtScratch");
				ComboBox guides = H.Get<ComboBox>(setup, "cboDocumentStyle");
				Assert.Equal(new[] { "Custom", "APA", "CBE", "CMS", "MLA" }, guides.Items.Cast<object>().Select(o => o.ToString()));
				Func<string[]> styles = () => txt.ParagraphStyles.Cast<ParagraphStyle>().Select(ps => ps.Name).ToArray();
				guides.SelectedIndex = 1;
				Assert.Contains("APA Text", styles());
				guides.SelectedIndex = 4;
				Assert.Contains("MLA Text", styles());
				// Switching the guide from APA to MLA replaces the APA styles rather than adding
				// to them.
				Assert.DoesNotContain("APA Text", styles());

				// A font other than Times New Roman, so the check reports the font as not allowed.
				string strFont = FontFamily.Families.Select(f => f.Name).First(f => f != "Times New Roman");
				EditStyle("Note", strFont, "10");
				H.Call(setup, "lnkAddStyle_LinkClicked", null, null);
				H.Call(setup, "lnkCheckStyle_LinkClicked", null, null);
				SelectStyle(setup, "Note");
				Assert.Equal("Line spacing not valid.\nFont not allowed.\nFont size not allowed.\n", H.Get<string>(H.Get<ListBox>(setup, "lstboxParagraphStyles").SelectedItem, "Info"));
				// A guide that allows numbered lists only keeps a numbered style's list.
				H.Set(guides.SelectedItem, "AllowBulletedLists", false);
				txt.ParagraphStyles.GetItem("Note").ListFormat.Type = ListType.Numbered;
				H.Call(setup, "mnuitFixStyle_Click", null, null);
				ParagraphStyle note = txt.ParagraphStyles.GetItem("Note");
				// The fix applies Times New Roman at 12 points (240), line spacing 200 and the
				// numbered list.
				Assert.Equal(new object[] { "Times New Roman", 240, 200, ListType.Numbered }, new object[] { note.FontName, note.FontSize, note.ParagraphFormat.LineSpacing, note.ListFormat.Type });

				string strShown = null;
				Answer<ViewStyleGuideline>(dlg =>
				{
					strShown = H.Get<TextControl>(dlg, "txtGuideline").Text;
					dlg.Close();
				});
				H.Call(setup, "picInfoMargins_Click", null, null);
				Assert.Equal("MLA: margins of 1 inch on every side.", strShown.Trim());
			}
		}

		[Fact]
		public void StylesAreAddedModifiedAppliedAndRemoved()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				PageAndDocumentSetup setup = H.Get<PageAndDocumentSetup>(console, "pagedocsetup");
				TextControl txt = H.Get<TextControl>(console, "txtScratch");
				txt.Text = "Heading\nSome text.";
				H.Get<ComboBox>(setup, "cboDocumentStyle").SelectedIndex = 1;
				EditStyle("Note", "Times New Roman", "10");
				H.Call(setup, "lnkAddStyle_LinkClicked", null, null);
				SelectStyle(setup, "Note");
				EditStyle("Memo", "Times New Roman", "14");
				H.Call(setup, "mnuitModify_Click", null, null);
				// Modify renames Note to Memo, so no style named Note is left.
				Assert.Null(txt.ParagraphStyles.GetItem("Note"));
				Assert.Equal(280, txt.ParagraphStyles.GetItem("Memo").FontSize);

				// Position 10 is inside the second paragraph, "Some text.", so Memo is applied to
				// that paragraph.
				txt.Selection.Start = 10;
				SelectStyle(setup, "Memo");
				H.Call(setup, "mnuitApplyToSelection_Click", null, null);
				SelectStyle(setup, "APA Block quote");
				H.Call(setup, "mnuitRemove_Click", null, null);
				Assert.Null(txt.ParagraphStyles.GetItem("APA Block quote"));
				// The menu of a right-clicked row acts on that row's style, not the selected one.
				SelectStyle(setup, "APA Title");
				ListBox lst = H.Get<ListBox>(setup, "lstboxParagraphStyles");
				Rectangle rc = lst.GetItemRectangle(lst.Items.Cast<object>().ToList().FindIndex(o => H.Get<ParagraphStyle>(o, "Style").Name == "APA Heading 3"));
				// The menu keeps its own loop (no timer ticks) while it is up; a queued call dismisses it as a click elsewhere does.
				ThreadPool.QueueUserWorkItem(o => { Thread.Sleep(500); setup.BeginInvoke(new MethodInvoker(() => H.Call(H.Get<object>(H.Get<ContextMenu>(setup, "ctxmnuStyle"), "tracker"), "Deactivate"))); });
				H.Call(setup, "lstboxParagraphStyles_MouseDown", lst, new MouseEventArgs(MouseButtons.Right, 1, rc.Right - 2, rc.Y + 2, 0));
				// Any window the removal opens is closed by the empty Modal.
				using (new Modal())
					H.Call(setup, "mnuitRemove_Click", null, null);
				// The style of the right-clicked row is removed, not the style selected in the
				// list.
				Assert.Null(txt.ParagraphStyles.GetItem("APA Heading 3"));
				Assert.NotNull(txt.ParagraphStyles.GetItem("APA Title"));

				// The toolbar's style list, on the first paragraph (the caret's move readies it).
				txt.Selection.Start = 2;
				// Moving the caret must set the flag before the toolbar list applies a style.
				Assert.True(H.WaitFor(() => H.Get<bool>(console, "m_blnApplyParagraphStyle"), 5000));
				H.Get<ComboBox>(console, "cboTextStyles").SelectedItem = "APA Title";
				txt.Selection.Start = 0;
				txt.Selection.Length = 7;
				// "Heading" (positions 0 to 7) takes the toolbar's style, while the second
				// paragraph keeps Memo.
				Assert.Equal("APA Title", txt.Selection.FormattingStyle);
				txt.Selection.Start = 8;
				txt.Selection.Length = 10;
				Assert.Equal("Memo", txt.Selection.FormattingStyle);
			}
		}

		[Fact]
		public void PageSetupAppliesPaperMarginsSpacingHeadersAndPageNumbers()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				PageAndDocumentSetup setup = H.Get<PageAndDocumentSetup>(console, "pagedocsetup");
				TextControl txt = H.Get<TextControl>(console, "txtScratch");
				txt.Text = "Some text.";
				ComboBox papers = H.Get<ComboBox>(setup, "cboPaperTypes");
				H.Call(console, "SetupPrinterWithDefaultSettings", false);
				// The paper list is filled after the printer setup, so it is polled for up to 10
				// s.
				Assert.True(H.WaitFor(() => papers.Items.Count > 1, 10000));

				PaperSize legal = papers.Items.Cast<PaperSize>().First(p => p.Kind == PaperKind.Legal);
				papers.SelectedItem = legal;
				// Sizes and margins are in hundredths of an inch: Legal is 850 by 1400, and 1.5
				// inches is 150.
				Assert.Equal(new Size(850, 1400), txt.PageSize);
				H.Get<NumericUpDown>(setup, "nudLeftRightMargin").Value = 1.5m;
				H.Get<NumericUpDown>(setup, "nudTopBottomMargin").Value = 0.75m;
				Assert.Equal(new[] { 150, 150, 75, 75 }, new[] { txt.PageMargins.Left, txt.PageMargins.Right, txt.PageMargins.Top, txt.PageMargins.Bottom });
				H.Get<ComboBox>(setup, "cboLineSpacings").SelectedIndex = 2;
				// Line-spacing index 2 gives 200.
				Assert.Equal(200, txt.ParagraphFormat.LineSpacing);

				H.Get<TextBox>(setup, "txtHeaderLeft").Text = "Smith";
				H.Get<TextBox>(setup, "txtHeaderRight").Text = "Page #p#";
				H.Call(setup, "btnApply_Click", null, EventArgs.Empty);
				HeaderFooter header = txt.HeadersAndFooters.GetItem(HeaderFooterType.Header);
				header.Selection.Start = 0;
				header.Selection.Length = header.TextChars.Count;
				// The left and right header texts are joined by two tabs. "#p#" becomes exactly
				// one page-number field, so only "Page " precedes it in the text.
				Assert.StartsWith("Smith\t\tPage ", header.Selection.Text);
				Assert.Equal(1, header.PageNumberFields.Count);
			}
		}
	}
}
