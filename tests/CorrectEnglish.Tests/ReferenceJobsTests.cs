/*
 * Runs the thesaurus, word-web, bilingual dictionary and topic searches through the console's
 * handlers and checks their results, what they paste and the addresses they open. A search starts
 * from its box's Enter key and counts as finished once its button is enabled again, which Search
 * polls for up to 30 s. Result viewers are driven by mouse events placed from item bounds that are
 * read out of private fields, so changes to layout or field names break these tests. Opened
 * addresses are checked through Dialogs.Opened, which polls the opener's log.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;
using VelteVel.Views;
using Xunit;
using H = VelteVel.Tests.ConsoleHarness;

namespace VelteVel.Tests
{
	/// <summary>
	/// The reference searches against the stand-in services, and the addresses handed to
	/// the system's opener (xdg-open).
	/// </summary>
	public class ReferenceJobsTests
	{
		/// <summary>Runs a search through the box's Enter key and waits until its button is back on.</summary>
		private static void Search(ConsoleWindow console, string strBox, string strButton, string strText)
		{
			TextBox txt = H.Get<TextBox>(console, strBox);
			txt.Text = strText;
			H.Call(console, strBox + "_KeyDown", txt, new KeyEventArgs(Keys.Return));
			// The button being enabled again is taken as the end of the search.
			Assert.True(H.WaitFor(() => H.Get<Control>(console, strButton).Enabled, 30000));
		}

		/// <summary>Double-clicks the first item a result viewer lists (which pastes it) and returns its text.</summary>
		private static string PasteFirst(Control viewer)
		{
			// Takes the first item of the first concept in the viewer's data.
			object item = H.Get<ArrayList>(H.Get<ArrayList>(viewer, "m_lstConceptData")[0], "Items")[0];
			Rectangle rc = H.Get<Rectangle>(item, "ItemBounds");
			// A mouse-down with a click count of 2, one pixel inside the item, counts as a
			// double-click, and that pastes the item.
			H.Call(viewer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, rc.X + 1, rc.Y + 1, 0));
			return H.Get<string>(item, "Text");
		}

		[Fact]
		public void ThesaurusListsSynonymsAndPastesTheChosenOne()
		{
			using (ConsoleWindow console = H.Create(true))
			{
				ConsoleWindow.ApplicationOptions.DescLangID = 1033;
				Search(console, "txtMcnSearch", "btnMcnSearch", "happy");

				Assert.StartsWith("Found ", H.Get<Label>(console, "lblMcnSearchWait").Text);
				string strWord = PasteFirst(H.Get<McnResultViewer>(console, "mcnResultViewer1"));
				Assert.Contains(strWord, H.Get<TextControl>(console, "txtScratch").Text);
			}
		}

		[Fact]
		public void ThesaurusIgnoresAnEmptyBoxAndFindsNothingForAnUnknownWord()
		{
			using (ConsoleWindow console = H.Create(true))
			{
				ConsoleWindow.ApplicationOptions.DescLangID = 1033;
				Label lbl = H.Get<Label>(console, "lblMcnSearchWait");
				string strBefore = lbl.Text;
				// With an empty box the click does nothing: the button stays enabled and the label
				// keeps its text.
				H.Call(console, "btnMcnSearch_Click", null, EventArgs.Empty);
				Assert.True(H.Get<Control>(console, "btnMcnSearch").Enabled);
				Assert.Equal(strBefore, lbl.Text);

				// A word with no entry sets the label to "No results found" and leaves the viewer
				// with no concepts.
				Search(console, "txtMcnSearch", "btnMcnSearch", "qwxzvk");
				Assert.Equal("No results found", lbl.Text);
				Assert.Empty(H.Get<McnResultViewer>(console, "mcnResultViewer1").Concepts);
			}
		}

		[Fact]
		public void WordWebOpensTheAddressOfTheWords()
		{
			using (ConsoleWindow console = H.Create(false))
			{
				ConsoleWindow.ApplicationOptions.DescLangID = 1033;
				// The two words are joined with "+" in the address.
				H.Get<TextBox>(console, "txtMcnSearch").Text = "take off";
				H.Call(console, "btnWordWeb_Click", null, EventArgs.Empty);
				Assert.True(Dialogs.Opened("http://www.lexipedia.com/english/take+off"));

				TextControl txt = H.Get<TextControl>(console, "txtScratch");
				txt.Text = "A quick fox.";
				txt.Selection.Start = 2;
				txt.Selection.Length = 5;
				// The popup handler runs before the menu item, as a real right-click would, so the
				// item acts on the selection "quick" (start 2, length 5).
				H.Call(console, "ctxmnuText_Popup", null, EventArgs.Empty);
				H.Call(console, "mnuitTextWord_Click", null, EventArgs.Empty);
				Assert.True(Dialogs.Opened("http://www.lexipedia.com/english/quick"));
			}
		}

		[Fact]
		public void BilingualDictionaryTranslatesEveryPairAndPastesTheChoice()
		{
			// Chinese -> English is left out: no Chinese dictionary is packaged for the stand-in.
			string[][] pairs = {
				new[] { "English", "French", "house", "maison" }, new[] { "English", "German", "house", "Haus" },
				new[] { "English", "Spanish", "house", "casa" }, new[] { "English", "Japanese", "house", "家" },
				new[] { "Spanish", "English", "casa", "house" }, new[] { "French", "English", "maison", "house" },
				new[] { "German", "English", "Haus", "house" }, new[] { "Japanese", "English", "家", "house" } };
			using (ConsoleWindow console = H.Create(true))
			{
				BLDResultViewer viewer = H.Get<BLDResultViewer>(console, "BLDResultViewer1");
				// Each entry is the source language, the target language, the word, and one
				// translation expected among all those listed.
				foreach (string[] pair in pairs)
				{
					H.Get<ComboBox>(console, "cboBLDSearchFrom").SelectedItem = pair[0];
					H.Get<ComboBox>(console, "cboBLDSearchTo").SelectedItem = pair[1];
					Search(console, "txtBLDSearch", "btnBLDSearch", pair[2]);
					// All translation texts are joined with "|", so the expected word only has to
					// appear somewhere in the joined string.
					Assert.Contains(pair[3], string.Join("|", viewer.Concepts.Cast<BLDData>().SelectMany(d => d.Translations.Cast<BLDData.Translation>()).Select(t => t.Text)));
				}
				Assert.StartsWith("Found ", H.Get<Label>(console, "lblBLDSearchWait").Text);
				string strWord = PasteFirst(viewer);
				Assert.Contains(strWord, H.Get<TextControl>(console, "txtScratch").Text);
			}
		}

		[Fact]
		public void ISeekShowsTopicsAndPagesAndOpensAResult()
		{
			using (ConsoleWindow console = H.Create(true))
			{
				TabButton tabs = H.Get<TabButton>(console, "tabbuttonNavigation");
				// Tab 4 brings up the reference panel, which holds the topic search display.
				H.Call(console, "tabbuttonNavigation_ButtonClick", tabs, new TabButton.ButtonClickEventArgs((TabButton.Button)tabs.Buttons[4]));
				iSeekDisplay display = H.Get<iSeekDisplay>(console, "iSeekResultDisplay");
				TreeView tvw = H.Get<TreeView>(display, "tvwTopics");
				Search(console, "txtiSeekSearch", "btniSeekSearch", "the");
				// Each topic carries its number of hits. The search spreads over 3 result pages.
				Assert.Equal(new[] { "Grammar (2)", "Business writing (1)", "Spelling (1)", "Essays (2)", "Punctuation (1)" }, tvw.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(3, display.Result.TotalResultPages);

				// The second page's number in the page links.
				int intX = display.Width - H.Get<Bitmap>(display, "ImageNext").Width - 20 - 3 * 15 + 15 + 2;
				H.Call(display, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, intX, H.Get<int>(display, "m_intPageNavigatorY") + 2, 0));
				Assert.True(H.WaitFor(() => display.Result != null && display.Result.CurrentResultPageIndex == 2, 10000));

				// Double-clicking node 3, "Essays (2)", narrows the result to that topic's 2
				// entries.
				Rectangle rc = tvw.Nodes[3].Bounds;
				H.Call(display, "tvwTopics_MouseDown", tvw, new MouseEventArgs(MouseButtons.Left, 2, rc.X + 2, rc.Y + 2, 0));
				Assert.True(H.WaitFor(() => display.Result != null && display.Result.TotalResultEntries == 2, 10000));

				TextControl txt = H.Get<TextControl>(display, "txtResults");
				HypertextLink link = txt.HypertextLinks.Cast<HypertextLink>().First();
				Point pt = txt.GetPositionFromCharIndex(link.Start);
				Assert.StartsWith("http://www.iseek.com/iseek/doc/", link.Target);
				// A mouse-up 1 px right of and 2 px below the link's first character opens the
				// link's target.
				H.Call(txt, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, pt.X + 1, pt.Y + 2, 0));
				Assert.True(Dialogs.Opened(link.Target));
			}
		}
	}
}
