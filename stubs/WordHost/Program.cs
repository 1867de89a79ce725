// Stand-in for Word and Outlook as the host program of the add-in: it does the host's part only. It opens the
// document named on the command line (.rtf or .txt), loads the add-in as Word does and presses its button (the
// ribbon's for 12.0 and up, the legacy toolbar's below), prints the document's text after the console closed and
// unloads the add-in; then the same as Outlook whose message window is a Word mail holding the same document.
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Extensibility;
using Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace WordHost
{
	/// <summary>
	/// The control passed to the add-in's ribbon callbacks.
	/// </summary>
	class RibbonControl : IRibbonControl
	{
	}

	static class Program
	{
		/// <summary>
		/// WordHost document.rtf|document.txt [Office version, default 12.0]
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("Usage: WordHost <document.rtf|document.txt> [Office version, default 12.0]");
				return 2;
			}
			string strFileName = Path.GetFullPath(args[0]);
			string strVersion = args.Length > 1 ? args[1] : "12.0";
			bool blnRibbon = int.Parse(strVersion.Split('.')[0]) >= 12;

			Word.Application appWord = OpenWord(strVersion, strFileName);
			RunAddIn("Word", appWord, blnRibbon ? "Microsoft.Word.Document" : null, appWord.CommandBars, appWord.ActiveDocument);

			Word.Application appMailEditor = OpenWord(strVersion, strFileName);
			Outlook.Application appOutlook = new Outlook.Application(strVersion, new Outlook.Inspector(appMailEditor.ActiveDocument));
			RunAddIn("Outlook", appOutlook, blnRibbon ? "Microsoft.Outlook.Mail.Compose" : null, appOutlook.ActiveExplorer().CommandBars, appMailEditor.ActiveDocument);
			return 0;
		}

		/// <summary>
		/// A Word with the document open and a custom dictionary in the user's data folder.
		/// </summary>
		static Word.Application OpenWord(string strVersion, string strFileName)
		{
			Word.Application appWord = new Word.Application(strVersion);
			string strDictionaryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordHost");
			appWord.CustomDictionaries.ActiveCustomDictionary = new Word.Dictionary(strDictionaryPath, "CUSTOM.DIC", Word.WdLanguageID.wdEnglishUS);
			appWord.Open(strFileName);
			return appWord;
		}

		/// <summary>
		/// One host session: load the add-in, press its button (ribbon strRibbonID, or the toolbar when null), print
		/// the document, unload the add-in.
		/// </summary>
		static void RunAddIn(string strHost, object application, string strRibbonID, CommandBars bars, Word.Document document)
		{
			Array custom = new object[0];
			VelteVel.CorrectEnglish addin = new VelteVel.CorrectEnglish();
			addin.OnConnection(application, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			addin.OnStartupComplete(ref custom);
			if (strRibbonID != null)
			{
				string strUI = addin.GetCustomUI(strRibbonID);
				if (strUI != null)
				{
					PressRibbonButtons(addin, strUI);
				}
			}
			else
			{
				foreach (CommandBar bar in bars)
				{
					foreach (CommandBarButton button in bar.Controls)
					{
						button.Execute();
					}
				}
			}
			Console.WriteLine("== {0}: {1} ==", strHost, document.Name);
			Console.WriteLine(document.Text);
			addin.OnBeginShutdown(ref custom);
			addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		}

		/// <summary>
		/// Calls each ribbon button's callbacks by the names the ribbon XML gives: its image (a failure is reported
		/// and the button shown without one, as Office does), then its action.
		/// </summary>
		static void PressRibbonButtons(object addin, string strUI)
		{
			XmlDocument docUI = new XmlDocument();
			docUI.LoadXml(strUI);
			foreach (XmlElement button in docUI.SelectNodes("//*[local-name()='button']"))
			{
				string strGetImage = button.GetAttribute("getImage");
				if (strGetImage != "")
				{
					try
					{
						Callback(addin, strGetImage);
					}
					catch (TargetInvocationException ex)
					{
						Console.Error.WriteLine("Callback {0} failed: {1}", strGetImage, ex.InnerException.Message);
					}
				}
				Callback(addin, button.GetAttribute("onAction"));
			}
		}

		static object Callback(object addin, string strName)
		{
			return addin.GetType().GetMethod(strName).Invoke(addin, new object[] { new RibbonControl() });
		}
	}
}
