/*
 * Drives the document console through its own private handlers to test new, open, save, save-as,
 * print, print preview, page setup, quit, backups and the greeting dialog. Each test builds a
 * console with Open, then calls handlers and key presses through the harness and reads the results
 * from the editor, the files written and private fields. Modal dialogs block the handler that
 * opens them, so each such call is wrapped in a Modal whose timer answers the windows as they
 * appear, in order. A failed answer is thrown when that Modal is disposed, after the handler has
 * returned. Files go to a files folder under the harness data home, and the shared settings file
 * is restored after each test that writes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TXTextControl;
using VelteVel.Views;
using Xunit;
using H = VelteVel.Tests.ConsoleHarness;

namespace VelteVel.Tests
{
	/// <summary>
	/// Answers the modal windows the console's handlers open (they block the handler, so from a
	/// timer): each window, as it opens, gets the next action; with none left it is closed. An
	/// action's failure closes its window and is thrown when the answers are disposed.
	/// </summary>
	internal sealed class Modal : IDisposable
	{
		/// <summary>
		/// Answers still to give, one per newly seen modal window, in the order the windows open.
		/// </summary>
		private readonly Queue<Action<Form>> m_queue;
		/// <summary>
		/// Windows already given an answer, so a window still open on a later tick is not answered
		/// twice.
		/// </summary>
		private readonly List<Form> m_lstSeen = new List<Form>();
		private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };
		/// <summary>
		/// The first failure of any answer, kept to be thrown by Dispose.
		/// </summary>
		private Exception m_ex;

		public Modal(params Action<Form>[] acts)
		{
			m_queue = new Queue<Action<Form>>(acts);
			m_timer.Tick += delegate
			{
				// Runs on the UI thread every 100 ms. It takes only visible modal windows not yet
				// seen, and copies them with ToArray before acting, because answering a window can
				// change the open-forms list.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !m_lstSeen.Contains(f)).ToArray())
				{
					m_lstSeen.Add(f);
					// Once the queue is empty, each further window is simply closed. An empty
					// Modal therefore closes every window that opens while it lives.
					Action<Form> act = m_queue.Count > 0 ? m_queue.Dequeue() : Close;
					// The action is posted rather than run inside the tick, so the tick returns
					// first. A window the action opens in turn can then still be found by a later
					// tick.
					f.BeginInvoke(new MethodInvoker(() => Run(act, f)));
				}
			};
			m_timer.Start();
		}

		private void Run(Action<Form> act, Form f)
		{
			try
			{
				act(f);
			}
			catch (Exception ex)
			{
				// Only the first failure is kept. Closing the window lets the blocked handler
				// return, so the test goes on to Dispose, which throws the failure.
				m_ex = m_ex ?? ex;
				f.Close();
			}
		}

		public void Dispose()
		{
			// The timer is stopped first, so windows that open after this point are no longer
			// answered.
			m_timer.Dispose();
			if (m_ex != null)
				throw m_ex;
		}

		public static void Close(Form f)
		{
			f.Close();
		}

		/// <summary>Clicks the button with this text.</summary>
		public static Action<Form> Click(string strText)
		{
			// The ampersand marking a mnemonic is removed before comparing, so "&Yes" matches
			// "Yes". If no button matches, Find returns null and the cast fails inside Run, which
			// reports it as a failure.
			return f => ((IButtonControl)Find<Control>(f, b => b is IButtonControl && b.Text.Replace("&", "") == strText)).PerformClick();
		}

		/// <summary>Types a path into a file dialog and accepts it.</summary>
		public static Action<Form> File(string strPath)
		{
			return f =>
			{
				// The first drop-down-style combo box in the dialog is taken to be the file-name
				// box. Its text is set and the dialog's accept button is clicked.
				Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
				((Button)f.AcceptButton).PerformClick();
			};
		}

		/// <summary>Picks ANSI or Unicode in the text-import choice.</summary>
		public static Action<Form> TextMode(bool blnUnicode)
		{
			return f =>
			{
				// The choice form is closed after the radio button is set, without any OK button
				// being clicked.
				H.Get<RadioButton>(f, blnUnicode ? "rdbtnUnicode" : "rdbtnAnsi").Checked = true;
				f.Close();
			};
		}

		/// <summary>
		/// Searches depth first in control order, so the first match in that order wins. Returns
		/// null when nothing in the tree matches.
		/// </summary>
		public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T t = c as T;
				if (t != null && match(t))
					return t;
				if ((t = Find(c, match)) != null)
					return t;
			}
			return null;
		}
	}

	/// <summary>
	/// New, open, save, print, page setup, quit, backups and the greeting,
	/// from the console's handlers.
	/// </summary>
	public class DocumentFileJobsTests
	{
		private static readonly string FilesDir = Path.Combine(H.DataHome, "files");

		#region Helpers
		/// <summary>The console with the stand-in as OnLoad leaves it (change tracking on, no timers running).</summary>
		private static ConsoleWindow Open()
		{
			// Builds the console through the harness. The backup timer is replaced by one created
			// without a due time, so it never fires; the backup tests call AutoSaveCallback
			// themselves instead.
			Directory.CreateDirectory(FilesDir);
			ConsoleWindow console = H.Create(true);
			H.Set(console, "m_timerAutoBackup", new System.Threading.Timer(o => { }));
			H.Call(console, "ResetStatistics");
			H.Call(console, "SetupPrinterWithDefaultSettings", false);
			// The condition never holds, so this only lets the wait limit of 300 ms run out before
			// the test starts.
			H.WaitFor(() => false, 300);
			return console;
		}

		private static TextControl Txt(ConsoleWindow console)
		{
			return H.Get<TextControl>(console, "txtScratch");
		}

		private static string Rtf(string strName, string strText)
		{
			string strPath = Path.Combine(FilesDir, strName);
			// The text is placed in the RTF body as it stands, so control words in it are read as
			// RTF. For example, the bold group in the open test yields "Ths is bold."
			System.IO.File.WriteAllText(strPath, @"{\rtf1\ansi " + strText + "}");
			return strPath;
		}

		private static void Handler(ConsoleWindow console, string strHandler)
		{
			H.Call(console, strHandler, null, EventArgs.Empty);
		}

		private static void Key(ConsoleWindow console, Keys keys)
		{
			H.Call(console, "OnKeyDown", new KeyEventArgs(keys));
		}

		/// <summary>A file dropped from the desktop: the data Mono's X11 drag and drop hands over.</summary>
		private static DragEventArgs Dropped(string strPath)
		{
			DataObject data = new DataObject(DataFormats.FileDrop, new string[] { strPath });
			data.SetData("FileName", strPath);
			// The drop allows Copy and Move and proposes Copy. Drop expects the console to pick
			// Move for a file type it accepts.
			return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Copy);
		}

		private static void Drop(ConsoleWindow console, string strPath)
		{
			DragEventArgs e = Dropped(strPath);
			H.Call(console, "txtScratch_DragEnter", null, e);
			// For a supported file the effect must be Move; the unsupported-drop test checks for
			// None instead.
			Assert.Equal(DragDropEffects.Move, e.Effect);
			H.Call(console, "txtScratch_DragDrop", null, e);
		}

		/// <summary>Waits until the check that follows an open has ended (a window it opens is closed).</summary>
		private static void Checked(ConsoleWindow console)
		{
			// The empty Modal closes any window the check opens. The first wait lets the check
			// start, and the second waits up to a minute for the processing flag to clear.
			using (new Modal())
			{
				H.WaitFor(() => false, 200);
				Assert.True(H.WaitFor(() => !H.Get<bool>(console, "m_blnProcessing"), 60000));
			}
		}

		/// <summary>The settings a job saves to CEConfig.xml; the file is then put back for the other tests.</summary>
		private static CorrectEnglishOptions SavedSettings(Action job)
		{
			string strPath = Path.Combine(H.AppDataPath, "CEConfig.xml");
			// The settings file is snapshotted as raw bytes, or noted as missing, before the job
			// runs.
			byte[] ab = System.IO.File.Exists(strPath) ? System.IO.File.ReadAllBytes(strPath) : null;
			try
			{
				job();
				return Utility.LoadSettings(strPath);
			}
			finally
			{
				if (ab != null)
					System.IO.File.WriteAllBytes(strPath, ab);
				else
					System.IO.File.Delete(strPath);
			}
		}

		private static void Type(ConsoleWindow console, string strText)
		{
			TextControl txt = Txt(console);
			// Moves the caret to the end so the text is appended rather than replacing a
			// selection.
			txt.Selection.Start = txt.Text.Length;
			txt.Selection.Text = strText;
		}

		/// <summary>The text of an RTF file as the editor reads it.</summary>
		private static string LoadText(string strPath)
		{
			// A separate TextControl reads the file, so the result does not depend on the
			// console's editor.
			using (TextControl txt = new TextControl())
			{
				txt.Load(strPath, StreamType.RichTextFormat, new LoadSettings());
				return txt.Text;
			}
		}

		#endregion

		[Fact]
		public void NewAsksToSaveTheChangesThenClearsTheDocument()
		{
			using (ConsoleWindow console = Open())
			{
				string strPath = Rtf("new.rtf", "First draft.");
				H.Call(console, "OpenFile", strPath);
				Checked(console);
				Type(console, " More.");

				// Saying Yes saves to the opened file without a dialog, because the document
				// already has a path.
				using (new Modal(Modal.Click("Yes")))
					Handler(console, "mnuitFile_New_Click");

				Assert.Equal("", Txt(console).Text);
				Assert.Equal("First draft. More.", LoadText(strPath));
				Assert.DoesNotContain("new.rtf", console.Text);

				// Yes, then a cancelled save dialog, keeps the text for New and for Open.
				Type(console, "Unsaved.");
				// The cleared document has no path, so Yes opens a save dialog. No answers remain,
				// so the Modal closes that dialog, which cancels the save and leaves the text in
				// place.
				using (new Modal(Modal.Click("Yes")))
					Handler(console, "mnuitFile_New_Click");
				Assert.Equal("Unsaved.", Txt(console).Text);
				using (new Modal(Modal.Click("Yes")))
					H.Call(console, "OpenFile", strPath);
				Assert.Equal("Unsaved.", Txt(console).Text);

				// So does a save that fails: the document's folder is gone.
				Directory.CreateDirectory(Path.Combine(FilesDir, "gone"));
				// No discards "Unsaved." when the prompt opens draft.rtf.
				using (new Modal(Modal.Click("No")))
					H.Call(console, "OpenFile", Rtf(Path.Combine("gone", "draft.rtf"), "Draft."));
				Checked(console);
				Type(console, " Edited.");
				Directory.Delete(Path.Combine(FilesDir, "gone"), true);
				// The folder is gone, so the save fails. The empty queue closes the error window,
				// and the open is abandoned with the edited text kept.
				using (new Modal(Modal.Click("Yes")))
					H.Call(console, "OpenFile", strPath);
				Assert.Equal("Draft. Edited.", Txt(console).Text);
			}
		}

		[Fact]
		public void OpenReadsEachOfferedFormatAndChecksTheDocument()
		{
			using (ConsoleWindow console = Open())
			{
				// "Ths" is misspelt on purpose: the check after the open must mark it as a text
				// field, as asserted below.
				string strRtf = Rtf("open.rtf", @"Ths is {\b bold}.\par Two.");
				using (new Modal(Modal.File(strRtf)))
					Key(console, Keys.Control | Keys.O);
				Checked(console);
				Assert.Equal("Ths is bold.\nTwo.", Txt(console).Text);
				// The title is the file name followed by the form's own title from its resources.
				Assert.Equal("open.rtf - " + new System.Resources.ResourceManager(typeof(ConsoleWindow)).GetString("$this.Text"), console.Text);
				Assert.Contains(Txt(console).TextFields.Cast<TextField>(), f => f.Text == "Ths");

				string strTxt = Path.Combine(FilesDir, "open.txt");
				// The text file is written as UTF-16, so it is read correctly only when the
				// Unicode import mode is chosen.
				System.IO.File.WriteAllText(strTxt, "Caf\u00e9 \u4e2d", Encoding.Unicode);
				using (new Modal(Modal.File(strTxt), Modal.TextMode(true)))
					Handler(console, "mnuitFile_Open_Click");
				Checked(console);
				Assert.Equal("Caf\u00e9 \u4e2d", Txt(console).Text);

				// The ".doc" file actually contains RTF, and it is opened like any other offered
				// file.
				Drop(console, Rtf("open.doc", "A Word file."));
				Checked(console);
				Assert.Equal("A Word file.", Txt(console).Text);

				string strPdf = Path.Combine(FilesDir, "open.pdf");
				// The PDF is written from the current document ("A Word file.") before the edit,
				// so reading it back gives that text.
				Txt(console).Save(strPdf, StreamType.AdobePDF);
				Type(console, " Changed.");
				// No discards " Changed." at the save prompt that the drop raises.
				using (new Modal(Modal.Click("No")))
					Drop(console, strPdf);
				Checked(console);
				Assert.Equal("A Word file.", Txt(console).Text);
			}
		}

		[Fact]
		public void OpenOfAMissingFileIsReportedAndAnUnsupportedDropIsRefused()
		{
			using (ConsoleWindow console = Open())
			{
				Txt(console).Text = "Kept.";
				string strMessage = null;
				// The first answer discards "Kept." at the save prompt. The second reads the error
				// message from the message box's private text field and then closes the box.
				using (new Modal(Modal.Click("No"), f => { strMessage = H.Get<string>(f, "msgbox_text"); f.Close(); }))
					H.Call(console, "OpenFile", Path.Combine(FilesDir, "gone.rtf"));
				Assert.Contains("gone.rtf", strMessage);
				Assert.Equal("Kept.", Txt(console).Text);
				// The text is not the missing file's, so a save asks for a name.
				using (new Modal())
					Key(console, Keys.Control | Keys.S);
				Assert.False(System.IO.File.Exists(Path.Combine(FilesDir, "gone.rtf")));

				// A file with the ".exe" extension is refused at drag enter, with an effect of
				// None.
				DragEventArgs e = Dropped(Path.Combine(FilesDir, "a.exe"));
				H.Call(console, "txtScratch_DragEnter", null, e);
				Assert.Equal(DragDropEffects.None, e.Effect);
			}
		}

		[Fact]
		public void SaveWritesTheDocumentAndSaveAsEachOfferedFormat()
		{
			using (ConsoleWindow console = Open())
			{
				string strPath = Rtf("save.rtf", "Saved text.");
				H.Call(console, "OpenFile", strPath);
				Checked(console);
				Type(console, " One.");
				Key(console, Keys.Control | Keys.S);
				Assert.Equal("Saved text. One.", LoadText(strPath));
				Type(console, " Two.");
				Handler(console, "mnuitFile_Save_Click");
				Assert.Equal("Saved text. One. Two.", LoadText(strPath));

				string strTxt = Path.Combine(FilesDir, "save.txt");
				using (new Modal(Modal.File(strTxt), Modal.TextMode(false)))
					Handler(console, "mnuitFile_SaveAs_Click");
				// The ANSI mode writes code page 1252 bytes, with no byte-order mark before the
				// text.
				Assert.Equal(Encoding.GetEncoding(1252).GetBytes("Saved text. One. Two."), System.IO.File.ReadAllBytes(strTxt));
				Assert.Equal("save.txt", console.Text);

				string strPdf = Path.Combine(FilesDir, "save.pdf");
				// A PDF save needs only the file dialog; no encoding choice is asked.
				using (new Modal(Modal.File(strPdf)))
					Handler(console, "mnuitFile_SaveAs_Click");
				Assert.Contains("Saved text. One. Two.", H.PdfText(strPdf));
			}
		}

		[Fact]
		public void SaveIntoAMissingFolderIsReportedAndTheDocumentStaysUnsaved()
		{
			using (ConsoleWindow console = Open())
			{
				Type(console, "Unsaved.");
				string strMessage = null;
				using (new Modal(f => { strMessage = H.Get<string>(f, "msgbox_text"); f.Close(); }))
					H.Call(console, "SaveFile", Path.Combine(FilesDir, "none", "a.rtf"));
				Assert.StartsWith(new System.Resources.ResourceManager("VelteVel.Views.Resources.ErrorMessages", typeof(ConsoleWindow).Assembly).GetString("SAVE_FILE_FAILED"), strMessage);
				// The document still counts as unsaved: its update point stays past the last saved
				// ID.
				Assert.True(H.Get<int>(console, "m_intTextUpdatedPoint") > H.Get<int>(console, "m_intLastSavedID"));
			}
		}

		[Fact]
		public void PrintWritesThePagesToThePdfPrinter()
		{
			using (ConsoleWindow console = Open())
			{
				// Pages of short lines: every line stands inside the printed pages.
				string[] astrLines = new[] { "Printed" + DateTime.Now.Ticks }.Concat(Enumerable.Range(2, 120).Select(i => "Line " + i)).ToArray();
				Type(console, string.Join("\n", astrLines));
				// The start time is set one second early, so a PDF stamped at about the same
				// moment is still counted.
				DateTime dtStart = DateTime.Now.AddSeconds(-1);
				using (new Modal(Modal.Click("OK")))
					Handler(console, "mnuitFile_Print_Click");

				string strText = null;
				// Polls for up to a minute for a PDF, printed since the start, that contains the
				// unique first line.
				Assert.True(H.WaitFor(() => (strText = H.PrintedPdfs(dtStart).Select(p => H.PdfText(p)).FirstOrDefault(str => str.Contains(astrLines[0]))) != null, 60000));
				// More than two parts after splitting on form feeds means at least three printed
				// pages.
				Assert.True(strText.Split('\f').Length > 2);
				Assert.Empty(astrLines.Except(strText.Split('\n', '\f').Select(str => str.Trim())));
			}
		}

		[Fact]
		public void PrintPreviewShowsThePagesOfTheDocument()
		{
			using (ConsoleWindow console = Open())
			{
				// The form feed breaks the text onto a second page.
				Type(console, "Preview page one.\fPage two.");
				int intPages = 0;
				bool blnInked = false;
				using (new Modal(f =>
				{
					PreviewPageInfo[] pages = null;
					// The preview fills in its page list after it opens, so the page list is
					// polled for up to 5 s.
					H.WaitFor(() => (pages = H.Get<PreviewPageInfo[]>(((PrintPreviewDialog)f).PrintPreviewControl, "page_infos")) != null, 5000);
					intPages = pages.Length;
					System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(pages[1].Image);
					// Scans the first quarter of the second page's pixels, row by row, for any
					// dark pixel. This shows that "Page two." was actually drawn on it.
					blnInked = Enumerable.Range(0, bmp.Width * bmp.Height / 4).Any(n => bmp.GetPixel(n % bmp.Width, n / bmp.Width).GetBrightness() < 0.5f);
					f.Close();
				}))
					Handler(console, "mnuitFile_PrintPreview_Click");

				Assert.Equal(2, intPages);
				Assert.True(blnInked);
			}
		}

		[Fact]
		public void PageSetupAppliesPaperOrientationAndMarginsToTheDocument()
		{
			using (ConsoleWindow console = Open())
			{
				// Borderless margins, and a paper of more than 22 inches picked on the way.
				H.Get<System.Drawing.Printing.PageSettings>(console, "m_PageSettings").Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
				using (new Modal(f =>
				{
					ComboBox cbo = H.Get<ComboBox>(f, "cboPaperKinds");
					// Picking A1 first exercises a paper larger than 22 inches before A4 is
					// chosen.
					cbo.SelectedItem = cbo.Items.Cast<object>().First(o => o.ToString() == "A1");
					cbo.SelectedItem = cbo.Items.Cast<object>().First(o => o.ToString() == "A4");
					H.Get<CheckBox>(f, "chkLandscape").Checked = true;
					H.Get<NumericUpDown>(f, "nudLeftMargin").Value = 0.5m;
					Modal.Click("OK")(f);
				}))
					Handler(console, "mnuitFile_PageSetup_Click");

				// A4 in landscape is 1169 by 826 hundredths of an inch. A left margin of 0.5 inch
				// is 50.
				Assert.Equal(new System.Drawing.Size(1169, 826), Txt(console).PageSize);
				Assert.Equal(50, Txt(console).PageMargins.Left);

				// A landscape page of a size no printer paper has keeps its orientation.
				Txt(console).PageSize = new System.Drawing.Size(1234, 987);
				// Round-trips a custom landscape size through the page settings, which must keep
				// both the size and its orientation.
				H.Call(console, "SetPageSettings", H.Call(console, "GetPageSettings"));
				Assert.Equal(new System.Drawing.Size(1234, 987), Txt(console).PageSize);
			}
		}

		[Fact]
		public void QuitConfirmsDuringProcessingAndSavesTheSettings()
		{
			using (ConsoleWindow console = Open())
			{
				ConsoleWindow.ApplicationOptions.SidebarWidth = 333;
				// While processing, quitting asks for confirmation. Closing that window cancels
				// the quit, so the console stays visible.
				H.Set(console, "m_blnProcessing", true);
				using (new Modal(Modal.Close))
					Handler(console, "mnuitFile_Quit_Click");
				Assert.True(console.Visible);

				CorrectEnglishOptions options = SavedSettings(() =>
				{
					using (new Modal(Modal.Click("OK")))
						Handler(console, "mnuitFile_Quit_Click");
				});
				Assert.False(console.Visible);
				Assert.Equal(333, options.SidebarWidth);
			}
		}

		[Fact]
		public void AutoSaveBacksUpOnItsTimerAndTheRecoveryDialogRestoresABackup()
		{
			using (ConsoleWindow console = Open())
			{
				string strDir = Path.Combine(H.AppDataPath, "AutoSave");
				// Empties the backup folder, so the counts and names below start from nothing.
				Array.ForEach(Directory.GetFiles(strDir), System.IO.File.Delete);
				H.Call(console, "OpenFile", Rtf("backup.rtf", "Draft."));
				Checked(console);
				foreach (string str in new string[] { " Longer text.", " Last." })
				{
					Type(console, str);
					Thread.Sleep(20);
					int intCount = Directory.GetFiles(strDir).Length;
					// Calls the backup on a pool thread, as its timer would. The wait needs both a
					// new file and the "Backup made" status.
					ThreadPool.QueueUserWorkItem(o => H.Call(console, "AutoSaveCallback", o));
					Assert.True(H.WaitFor(() => Directory.GetFiles(strDir).Length > intCount && H.Get<StatusBarPanel>(console, "barpanel").Text.StartsWith("Backup made"), 10000));
				}
				// The first backup, backup0, holds the text after the first edit only.
				Assert.Equal("Draft. Longer text.", LoadText(Path.Combine(strDir, "backup0.rtf")));

				string strPreview = null;
				int intListed = 0;
				using (new Modal(f =>
				{
					ListBox lst = H.Get<ListBox>(f, "lstboxAutoSavedFiles");
					// With sort index 3, the item at index 1 is the backup that gets deleted; the
					// assertions below show this to be backup0.
					H.Get<ComboBox>(f, "cboFileSort").SelectedIndex = 3;
					lst.SelectedIndex = 1;
					H.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
					H.Get<ComboBox>(f, "cboFileSort").SelectedIndex = 2;
					intListed = lst.Items.Count;
					lst.SelectedIndex = 0;
					// The mouse-down shows the selected backup in the dialog's preview editor.
					// Load then takes it into the console, and the second answer clicks OK.
					H.Call(f, "lstboxAutoSavedFiles_MouseDown", null, null);
					strPreview = H.Get<TextControl>(f, "txtScratch").Text;
					H.Call(f, "mnuitLoad_Click", null, EventArgs.Empty);
				}, Modal.Click("OK")))
					Handler(console, "btnAutoSave_Click");
				Checked(console);

				Assert.Equal(1, intListed);
				Assert.Equal(new string[] { "backup1.rtf" }, Directory.GetFiles(strDir).Select(Path.GetFileName));
				Assert.Equal("Draft. Longer text. Last.", strPreview);
				Assert.Equal(strPreview, Txt(console).Text);

				// A backup that cannot be written (a folder stands at its name) is reported as failed.
				Directory.CreateDirectory(Path.Combine(strDir, "backup0.rtf"));
				Type(console, " Again.");
				Thread.Sleep(20);
				// The status is cleared first, so the wait sees only the outcome of this backup.
				H.Get<StatusBarPanel>(console, "barpanel").Text = "";
				using (new Modal())
				{
					ThreadPool.QueueUserWorkItem(o => H.Call(console, "AutoSaveCallback", o));
					Assert.True(H.WaitFor(() => H.Get<StatusBarPanel>(console, "barpanel").Text.StartsWith("Backup "), 10000));
				}
				Assert.StartsWith("Backup failed", H.Get<StatusBarPanel>(console, "barpanel").Text);
			}
		}

		[Fact]
		public void AutoSaveOfATextDocumentAsksItsEncodingOnTheEditorThread()
		{
			using (ConsoleWindow console = Open())
			{
				string strTxt = Path.Combine(FilesDir, "backup.txt");
				System.IO.File.WriteAllText(strTxt, "Draft.");
				using (new Modal(Modal.TextMode(false)))
					H.Call(console, "OpenFile", strTxt);
				Checked(console);
				Type(console, " More.");
				Thread.Sleep(20);
				Thread threadDialog = null;
				// Records the thread the encoding choice runs on. Although the backup runs on a
				// pool thread, the choice must be asked on the test's UI thread.
				using (new Modal(f => { threadDialog = Thread.CurrentThread; Modal.TextMode(false)(f); }))
				{
					ThreadPool.QueueUserWorkItem(o => H.Call(console, "AutoSaveCallback", o));
					Assert.True(H.WaitFor(() => H.Get<StatusBarPanel>(console, "barpanel").Text.StartsWith("Backup made"), 10000));
				}
				Assert.Same(Thread.CurrentThread, threadDialog);
			}
		}

		[Fact]
		public void GreetingDoNotShowAgainIsSaved()
		{
			using (ConsoleWindow console = Open())
			{
				ConsoleWindow.ApplicationOptions.DisplayGreeting = true;
				CorrectEnglishOptions options = SavedSettings(() =>
				{
					// The answer clicks the dialog's do-not-show button directly, and the setting
					// is then read back from the saved file.
					using (new Modal(f => H.Call(f, "btnDoNotShow_Click", null, EventArgs.Empty)))
						new SplashView().ShowDialog(console);
				});
				Assert.False(options.DisplayGreeting);
			}
		}
	}
}
