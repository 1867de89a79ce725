using System;
using System.Text;

namespace VelteVel.Views.Templates
{
	public class CMSTitlePageTemplate : TemplateBase
	{
		public CMSTitlePageTemplate()
		{
			m_strName = "CMS Title page";
			m_strDescription = "The CMS Title Page Template shows you exactly where to place your document information according to the CMS fifteenth edition (Chicago: University of Chicago Press, 2006). Your title pages will include all the necessary information in a clean, organized layout.";
			m_DefaultTemplatePosition = TemplateInsertionPosition.FirstPage;
		}
		/// <summary>
		/// Inserts the title page in the "CMS Text" style, adding the style to the document first
		/// if it is absent.
		/// </summary>
		public override void PerformTask(TXTextControl.TextControl txtctrl)
		{
			base.PerformTask(txtctrl);

			string title		= "Title: SubTitle";
			string author		= "Author Name";
			string courseName	= "Course Name or Number";
			string instructor	= "Instructor Name";
			string date			= DateTime.Today.ToShortDateString();
			string styleName	= "CMS Text";

			// verify if the required style exists in the document
			bool styleExists = false;
			foreach (TXTextControl.ParagraphStyle paraStyle in txtctrl.ParagraphStyles)
			{
				if (paraStyle.Name == styleName)
				{
					// When the style already exists it is also applied to the current selection
					// before any text goes in.
					txtctrl.Selection.FormattingStyle = paraStyle.Name; // set the correct style
					styleExists = true;
					break;
				}
			}
			// if the style doesn't exist..
			if (!styleExists)
			{
				StyleFactory factory = StyleFactory.CreateInstance();
				// If the factory has no style with this name, styleExists stays false and the text
				// is inserted without a style.
				TXTextControl.ParagraphStyle[] style = factory.GetDefaultStylesForCMS(txtctrl); // create one from the StyleFactory
				for (int i = 0 ; i < style.Length; i++)
				{
					if (style[i].Name == styleName) // if is has the appropriate name, add the style
					{
						txtctrl.ParagraphStyles.Add(style[i]);
						styleExists = true;
						// Flags that the document's style list was changed by this template.
						m_blnStyleUpdated = true;
						break;
					}
				}
			}
			
			// header info
			System.Text.StringBuilder sbHeader = new System.Text.StringBuilder();
			sbHeader.AppendFormat("\n{0}\n\n", title);
			sbHeader.AppendFormat("\n{0}\n", author);
			// Four blank lines separate the author from the course details.
			for (int i = 0; i < 4; i++)
				sbHeader.Append( "\n" );
			sbHeader.AppendFormat("\n{0}", courseName);
			sbHeader.AppendFormat("\n{0}", instructor);
			sbHeader.AppendFormat("\n{0}", date);
			
			int storedPos = txtctrl.InputPosition.TextPosition; // store input position
			int intTextPos = txtctrl.InputPosition.TextPosition;

			txtctrl.Selection.Length = 0;
			// A page break is only added when the document has non-whitespace text.
			if (txtctrl.Text.Trim().Length > 0)
				txtctrl.Selection.Text = "\f"; // insert a new page, if needed

			string endSpace = "\n";
			// endSpace ends up as five newlines, pushing the title down the page.
			for (int i = 0; i < 4; i++)
				endSpace = endSpace + "\n";

			txtctrl.Selection.Start = intTextPos; // select area at new input position
			txtctrl.Selection.Text = endSpace + sbHeader.ToString();

			txtctrl.Selection.Start = intTextPos;
			// Example: the 5 newlines plus sbHeader's length is the whole inserted block, so the
			// style covers exactly the title page text.
			txtctrl.Selection.Length = endSpace.Length + sbHeader.Length; 
			if (styleExists)
				txtctrl.Selection.FormattingStyle = styleName; // apply the formatting style to selection
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
			txtctrl.InputPosition = new TXTextControl.InputPosition(storedPos); // retore input position			
		}
	}
}
