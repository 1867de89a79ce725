// Stand-in for the Outlook interop (Microsoft.Office.Interop.Outlook), with only the members the add-in and the
// stand-in host call. Plain C#, no COM.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// The Outlook program with its main window and the message window in front.
	/// </summary>
	public class Application
	{
		private readonly Explorer m_Explorer = new Explorer();
		private readonly Inspector m_Inspector;
		public readonly string Version;

		/// <summary>
		/// An Outlook of the given version whose message window in front is inspector (or none).
		/// </summary>
		public Application(string strVersion, Inspector inspector)
		{
			Version = strVersion;
			m_Inspector = inspector;
		}

		public Inspector ActiveInspector()
		{
			return m_Inspector;
		}

		public Explorer ActiveExplorer()
		{
			return m_Explorer;
		}
	}

	/// <summary>
	/// Outlook's main window.
	/// </summary>
	public class Explorer
	{
		public readonly CommandBars CommandBars = new CommandBars();
	}

	/// <summary>
	/// A message window; its editor is a Word document when Word edits the mail.
	/// </summary>
	public class Inspector
	{
		public readonly object WordEditor;

		public Inspector(object wordEditor)
		{
			WordEditor = wordEditor;
		}

		public bool IsWordMail()
		{
			return WordEditor is Word.Document;
		}
	}
}
