namespace VelteVel.Views.Templates
{
	using System;

	/// <summary>
	/// A document template the template browser lists and inserts into the editor.
	/// </summary>
	public interface ITemplate
	{
		/// <summary>
		/// The name shown in the browser.
		/// </summary>
		string Name
		{
			get;
		}

		/// <summary>
		/// The description shown for the selected template.
		/// </summary>
		string Description
		{
			get;
		}

		/// <summary>
		/// True when inserting the template added paragraph styles to the document.
		/// </summary>
		bool StyleUpdated
		{
			get;
		}

		/// <summary>
		/// Inserts the template into txtctrl.
		/// </summary>
		void PerformTask(TXTextControl.TextControl txtctrl);
	}
}
