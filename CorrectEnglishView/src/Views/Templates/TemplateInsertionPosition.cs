namespace VelteVel.Views.Templates
{
	/// <summary>
	/// Where a template is inserted: at the caret, at the start of the document, or at the start
	/// of a chosen page.
	/// </summary>
	public enum TemplateInsertionPosition
	{
		CurrentPosition,
		FirstPage,
		Page
	}
}
