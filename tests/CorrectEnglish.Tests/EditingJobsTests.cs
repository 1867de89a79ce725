/*
 * Drives the console's editing handlers the way its menus, context menu, keys and toolbar would,
 * then checks the scratch editor's text, selection, formatting and zoom. Each test builds its own
 * console with the harness and disposes it at the end, so no editor state carries over between
 * tests. Handlers are called by name with a null sender. Key presses go to the window's key
 * handler first and reach the editor's handler only when the window leaves them unhandled, as
 * KeyPreview would. Copy results are read back from the system clipboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;
using VelteVel.Views;
using Xunit;
using H = VelteVel.Tests.ConsoleHarness;

namespace VelteVel.Tests
{
	/// <summary>
	/// Editing, find and replace, formatting and zoom, from the console's handlers (menus, context
	/// menu, keys, toolbar).
	/// </summary>
	public class EditingJobsTests
	{
		/// <summary>
		/// Every test here works on this one editor, found by its field name, so a rename of that
		/// field in the console must be repeated here.
		/// </summary>
		private static TextControl Txt(ConsoleWindow console)
		{
			return H.Get<TextControl>(console, "txtScratch");
		}

		/// <summary>
		/// Passes a null sender and empty arguments, since the handlers called this way need
		/// neither.
		/// </summary>
		private static void Handler(ConsoleWindow console, string strHandler)
		{
			H.Call(console, strHandler, null, EventArgs.Empty);
		}

		/// <summary>A key as the window sees it first (KeyPreview), then the editor.</summary>
		private static void Key(ConsoleWindow console, Keys keys)
		{
			// Both calls share one event object, so a Handled flag set by the window's handler is
			// seen before the editor's handler would run.
			KeyEventArgs e = new KeyEventArgs(keys);
			H.Call(console, "OnKeyDown", e);
			// Without this check, a shortcut the window already acted on would also reach the
			// editor and act twice.
			if (!e.Handled)
				H.Call(console, "txtScratch_KeyDown", null, e);
		}

		[Fact]
		public void EditCommandsFromMenusContextMenuAndKeysChangeTheText()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				TextControl txt = Txt(console);
				txt.Text = "one two three";
				// Start 4, length 4 is "two " with its trailing space, so cutting leaves "one
				// three".
				txt.Select(4, 4);
				Handler(console, "mnuitEdit_Cut_Click");
				Assert.Equal("one three", txt.Text);
				// Moves the caret to the end (index 9), so the paste appends: "one three" + "two "
				// gives "one threetwo ".
				txt.Select(txt.Text.Length, 0);
				Handler(console, "mnuitTextPaste_Click");
				Assert.Equal("one threetwo ", txt.Text);

				// Ctrl+Z undoes only the paste. Redo brings it back, and the two menu undos below
				// then undo first the paste and then the cut.
				Key(console, Keys.Control | Keys.Z);
				Assert.Equal("one three", txt.Text);
				Handler(console, "mnuitEdit_Redo_Click");
				Assert.Equal("one threetwo ", txt.Text);
				Handler(console, "mnuitEdit_Undo_Click");
				Handler(console, "mnuitEdit_Undo_Click");
				Assert.Equal("one two three", txt.Text);

				Key(console, Keys.Control | Keys.A);
				Key(console, Keys.Control | Keys.C);
				// Ctrl+A selects everything before Ctrl+C, so the whole text reaches the
				// clipboard.
				Assert.Equal("one two three", Clipboard.GetText());
				// The context menu's copy takes its range from the menu's Tag, not from the
				// editor's selection: start 4, length 3 is "two".
				H.Get<ContextMenu>(console, "ctxmnuText").Tag = new Selection(4, 3);
				Handler(console, "mnuitTextCopy_Click");
				Assert.Equal("two", Clipboard.GetText());
				// Pasting over "one" (0, 3) replaces it, giving "two two three".
				txt.Select(0, 3);
				Handler(console, "mnuitEdit_Paste_Click");
				Assert.Equal("two two three", txt.Text);
			}
		}

		[Fact]
		public void TheWordAtTheStartOrEndOfTheTextIsTakenWhole()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				Txt(console).Text = "Hello world";
				// A double-click in the first word, then at the end of the text.
				Range rng = (Range)H.Call(console, "GetWordRange", 2);
				// Offset 2 lies inside "Hello", which spans 0 to 5. Offset 11 equals the text
				// length, and the word found there still starts at 6, so the end of the text is
				// handled.
				Assert.Equal(new[] { 0, 5 }, new[] { rng.Start, rng.Length });
				Assert.Equal(6, ((Range)H.Call(console, "GetWordRange", 11)).Start);
				// The word of the context menu's Word Web entry, from a selection.
				Assert.Equal("Hello", (string)H.Call(console, "ExtractWord", 2, 3));
				Assert.Equal("world", (string)H.Call(console, "ExtractWord", 6, 11));
			}
		}

		[Fact]
		public void UndoWithNothingToUndoLeavesTheChangeCountAlone()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				// Clearing the undo buffer ensures that Ctrl+Z has nothing to undo, so the change
				// counter must stay at zero.
				Txt(console).ClearUndo();
				Key(console, Keys.Control | Keys.Z);
				Assert.Equal(0, H.Get<int>(console, "m_intTextUpdatedPoint"));
			}
		}

		[Fact]
		public void FindSelectsTheTextAndReplaceChangesEveryOccurrence()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				TextControl txt = Txt(console);
				// Two matches: the first "cat" at index 2 and the second at 12.
				txt.Text = "a cat and a cat";
				// The dialog opened by Ctrl+F is answered inside its own loop, so the assertions
				// after the block see the selection the dialog left.
				using (new Modal(f =>
				{
					Modal.Find<TextBox>(f, t => true).Text = "cat";
					Modal.Click("Find Next")(f);
					f.Close();
				}))
					Key(console, Keys.Control | Keys.F);
				Assert.Equal(2, txt.Selection.Start);
				Assert.Equal("cat", txt.Selection.Text);

				using (new Modal(f =>
				{
					// The replace dialog's first text box is taken as the search text and the
					// second as the replacement, so this depends on the order of its controls.
					TextBox[] atxt = f.Controls.OfType<TextBox>().ToArray();
					atxt[0].Text = "cat";
					atxt[1].Text = "dog";
					Modal.Click("Replace All")(f);
					f.Close();
				}, Modal.Close))
					Key(console, Keys.Control | Keys.H);
				Assert.Equal("a dog and a dog", txt.Text);
			}
		}

		[Fact]
		public void FindOfAbsentTextSaysSoAndKeepsTheSelection()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				TextControl txt = Txt(console);
				txt.Text = "a cat";
				txt.Select(2, 3);
				string strMessage = null;
				// The second handler reads the message box's text before closing it, so the
				// message can be checked after the dialogs are gone.
				using (new Modal(f =>
				{
					Modal.Find<TextBox>(f, t => true).Text = "dog";
					Modal.Click("Find Next")(f);
					f.Close();
				}, f => { strMessage = H.Get<string>(f, "msgbox_text"); f.Close(); }))
					Handler(console, "btnFind_Click_1");
				Assert.Equal("The text was not found.", strMessage);
				// A failed search leaves the earlier selection (2, 3) as it was.
				Assert.Equal("cat", txt.Selection.Text);
			}
		}

		[Fact]
		public void FormattingToolbarAndDialogsFormatTheSelectionAndTheToolbarFollowsTheCaret()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				TextControl txt = Txt(console);
				txt.Text = "Plain words\nSecond line";
				// Start 6, length 5 selects "words" in the first paragraph.
				txt.Select(6, 5);
				Handler(console, "btnFontBold_Click");
				Handler(console, "btnFontUnderline_Click");
				ComboBox cboFonts = H.Get<ComboBox>(console, "cboFonts");
				// Picks any font other than the current one, so the change shows whatever the
				// default font is.
				cboFonts.SelectedItem = cboFonts.Items.Cast<string>().First(s => s != txt.Selection.FontName);
				ComboBox cboSize = H.Get<ComboBox>(console, "cboFontSize");
				cboSize.SelectedItem = "18";
				Handler(console, "btnTextCentered_Click");
				Handler(console, "btnBullets_Click");
				Assert.True(txt.Selection.Bold);
				Assert.Equal(FontUnderlineStyle.Single, txt.Selection.Underline);
				Assert.Equal((string)cboFonts.SelectedItem, txt.Selection.FontName);
				// FontSize is in twentieths of a point: choosing 18 gives 18 × 20 = 360.
				Assert.Equal(360, txt.Selection.FontSize);
				Assert.Equal(TXTextControl.HorizontalAlignment.Center, txt.Selection.ParagraphFormat.Alignment);
				Assert.Equal(ListType.Bulleted, txt.Selection.ListFormat.Type);

				// "Second line" starts at index 12, so offset 14 places the paragraph, list and
				// font dialogs on the second paragraph.
				txt.Select(14, 2);
				using (new Modal(f =>
				{
					PropertyGrid grid = Modal.Find<PropertyGrid>(f, g => true);
					// The property is set by reflection on whatever object the dialog's grid
					// shows, and then the dialog is accepted.
					grid.SelectedObject.GetType().GetProperty("Alignment").SetValue(grid.SelectedObject, TXTextControl.HorizontalAlignment.Right);
					Modal.Click("OK")(f);
				}))
					Handler(console, "mnuitTextParagraph_Click");
				Assert.Equal(TXTextControl.HorizontalAlignment.Right, txt.Selection.ParagraphFormat.Alignment);
				using (new Modal(f =>
				{
					PropertyGrid grid = Modal.Find<PropertyGrid>(f, g => true);
					grid.SelectedObject.GetType().GetProperty("Type").SetValue(grid.SelectedObject, ListType.Numbered);
					Modal.Click("OK")(f);
				}))
					Handler(console, "mnuitTextBulletsAndNumbering_Click");
				Assert.Equal(ListType.Numbered, txt.Selection.ListFormat.Type);
				using (new Modal(f =>
				{
					Modal.Find<ListBox>(f, l => l.Items.Contains("Italic")).SelectedItem = "Italic";
					Modal.Click("OK")(f);
				}))
					Handler(console, "mnuitTextFont_Click");
				Assert.True(txt.Selection.Italic);

				// The caret is inside the bold, 18-point, bulleted "words". The toolbar's state is
				// polled for up to 2000 ms before it is checked.
				txt.Select(8, 0);
				Assert.True(H.WaitFor(() => H.Get<CEButton2>(console, "btnFontBold").GetState(), 2000));
				Assert.Equal("18", cboSize.Text);
				Assert.True(H.Get<CEButton2>(console, "btnBullets").GetState());
				// Offset 1 is in the plain "Plain", so bold must switch off.
				txt.Select(1, 0);
				Assert.True(H.WaitFor(() => !H.Get<CEButton2>(console, "btnFontBold").GetState(), 2000));
			}
		}

		[Fact]
		public void AFontSizeThatIsNoNumberShowsTheSizeOfTheSelection()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				ComboBox cboSize = H.Get<ComboBox>(console, "cboFontSize");
				// Size text that is not a number is replaced by the selection's size in points,
				// FontSize divided by 20.
				cboSize.Text = "big";
				Handler(console, "cboFontSize_SelectedIndexChanged");
				Assert.Equal((Txt(console).Selection.FontSize / 20).ToString(), cboSize.Text);
			}
		}

		[Fact]
		public void ZoomFollowsTheListAndTypedValuesWithinItsLimits()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				TextControl txt = Txt(console);
				ComboBox cbo = H.Get<ComboBox>(console, "cboZoom");
				// Choosing a list item sets the zoom at once, with no Enter needed.
				cbo.SelectedItem = "150%";
				Assert.Equal(150, txt.ZoomFactor);
				cbo.SelectedItem = "Page Width";
				// Page Width zoom is the editor width over the page width in pixels
				// (PageSize.Width × DpiX / 100), as a percentage rounded down.
				using (System.Drawing.Graphics g = console.CreateGraphics())
					Assert.Equal((int)Math.Floor(txt.Width / (txt.PageSize.Width * g.DpiX / 100) * 100), txt.ZoomFactor);

				// 900 is above the limit: the Enter handler caps it at 400 and rewrites the box as
				// "400%".
				cbo.Text = "900";
				H.Call(console, "cboZoom_KeyDown", null, new KeyEventArgs(Keys.Enter));
				Assert.Equal(400, txt.ZoomFactor);
				Assert.Equal("400%", cbo.Text);
			}
		}

		[Fact]
		public void ZoomTextThatIsNoNumberShowsTheZoomAgain()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				ComboBox cbo = H.Get<ComboBox>(console, "cboZoom");
				// With no number in the text, the zoom stays at 100 and the box shows it again as
				// "100%".
				cbo.Text = "big";
				H.Call(console, "cboZoom_KeyDown", null, new KeyEventArgs(Keys.Enter));
				Assert.Equal("100%", cbo.Text);
				Assert.Equal(100, Txt(console).ZoomFactor);
			}
		}
	}
}
