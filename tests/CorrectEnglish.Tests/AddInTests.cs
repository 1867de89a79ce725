using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Extensibility;
using TXTextControl;
using VelteVel.Views;
using VelteVel.Views.Licensing;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace VelteVel.Tests
{
	/// <summary>
	/// The add-in, as its host joins it, sends the document's text to the console and
	/// pastes the console's corrected text back into the document; a selected word is corrected in
	/// place and the text around it keeps its formatting.
	/// </summary>
	public class AddInTests
	{
		[Fact]
		public void CorrectionComesBackIntoTheDocument()
		{
			string strFile = Path.Combine(ConsoleHarness.DataHome, "addin.rtf");
			File.WriteAllText(strFile, @"{\rtf1\ansi{\fonttbl{\f0 DejaVu Serif;}{\f1 DejaVu Sans;}}\f0\fs24 First stays.\par\f1\fs20 This is teh {\b document} we wrote.\par}");
			Word.Application appWord = new Word.Application("12.0");
			appWord.Open(strFile);
			appWord.Selection.Start = appWord.ActiveDocument.Text.IndexOf("teh");
			appWord.Selection.End = appWord.Selection.Start + 3;
			Launch(appWord, CorrectBehindTrialScreen);

			Assert.Equal("First stays.\nThis is the document we wrote.\n", appWord.ActiveDocument.Text);
			RichTextBox rtb = ConsoleHarness.Get<RichTextBox>(appWord.ActiveDocument, "m_rtbContent");
			rtb.Select(0, 5);
			Assert.Equal("DejaVu Serif", rtb.SelectionFont.Name);
			Assert.Equal(12, rtb.SelectionFont.Size);
			rtb.Select(rtb.Text.IndexOf("document"), 8);
			Assert.True(rtb.SelectionFont.Bold);
		}

		[Fact]
		public void AOneWordDocumentGetsNoOtherTextWhenTheConsoleClosesAtTheTrialScreen()
		{
			string strFile = Path.Combine(ConsoleHarness.DataHome, "oneword.rtf");
			File.WriteAllText(strFile, @"{\rtf1\ansi Hello\par}");
			Word.Application appWord = new Word.Application("12.0");
			appWord.Open(strFile);
			// RTF the user copied from elsewhere before.
			Clipboard.SetDataObject(new DataObject(DataFormats.Rtf, @"{\rtf1\ansi Unrelated\par}"));
			Launch(appWord, CloseTrialScreen);
			Assert.Equal("Hello\n", appWord.ActiveDocument.Text);
		}

		/// <summary>
		/// Joins the add-in to the host as Word does and presses its button; once the console
		/// stands, the answer runs on the console's thread until it returns true.
		/// </summary>
		private static void Launch(Word.Application appWord, Func<bool> answer)
		{
			Array custom = new object[0];
			CorrectEnglish addin = new CorrectEnglish();
			addin.OnConnection(appWord, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			addin.OnStartupComplete(ref custom);
			// The console runs in its own domain and stops at the trial screen; from there the
			// answer runs on the console's thread.
			new Thread(() =>
			{
				Form console = null;
				while (console == null || !console.IsHandleCreated || !(bool)console.Invoke(answer))
				{
					Thread.Sleep(200);
					console = ConsoleHarness.Get<Form>(addin, "frmConsole");
				}
			}) { IsBackground = true }.Start();

			addin.LaunchCE(null);
			addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		}

		/// <summary>
		/// In the console's domain: once the trial screen stands, loads the document's text as the
		/// console does behind the gate, corrects a word and cancels the trial screen; the console
		/// closes and exports its text.
		/// </summary>
		private static bool CorrectBehindTrialScreen()
		{
			return AtTrialScreen(true);
		}

		/// <summary>In the console's domain: cancels the trial screen once it stands.</summary>
		private static bool CloseTrialScreen()
		{
			return AtTrialScreen(false);
		}

		private static bool AtTrialScreen(bool blnCorrect)
		{
			Form trial = null;
			ConsoleWindow console = null;
			foreach (Form form in Application.OpenForms)
			{
				if (form is TrialViewInitial || form is TrialView)
					trial = form;
				console = form as ConsoleWindow ?? console;
			}
			if (trial == null)
				return false;
			if (blnCorrect)
			{
				ConsoleHarness.Call(console, "LoadDataFromWord");
				TextControl txtScratch = ConsoleHarness.Get<TextControl>(console, "txtScratch");
				txtScratch.Find("teh");
				txtScratch.Selection.Text = "the";
			}
			trial.Close();
			return true;
		}
	}
}
