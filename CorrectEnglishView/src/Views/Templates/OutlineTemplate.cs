/*
 * Inserts a fixed essay outline into a TX Text Control document at the caret. The outline has an
 * introduction, three sub-topic sections and a conclusion, and each line is a numbered list
 * paragraph at level 1, 2 or 3. PerformTask keeps one running text position that every WriteLine
 * and WriteNewLine call reads and advances by ref. The calls must therefore run in order, each
 * writing directly after the previous one. When all lines are written, the caret is put back where
 * the outline began.
 */
using System;
using TXTextControl;

namespace VelteVel.Views.Templates
{
	/// <summary>
	/// Summary description for OutlineTemplate.
	/// </summary>
	public class OutlineTemplate : TemplateBase
	{
		#region Constructors and Destructors
		public OutlineTemplate()
		{
			m_strName = "Outline";
      m_strDescription = @"The Outline Template provides an expandable, alpha-numeric " +
                        @"outline format for you to fill out and expand as needed. " +
                        @"Create properly formatted outlines without struggling with " +
                        @"indents and numeral types.";
		}
		#endregion

		#region Public Methods
    public override void PerformTask(TXTextControl.TextControl txtctrl)
    {
      base.PerformTask(txtctrl);
      // Two copies of the start position, both read after the base call: intSavedTextPos stays
      // fixed so the caret can be restored at the end, while intTextPos moves past each inserted
      // line.
      int intSavedTextPos = txtctrl.InputPosition.TextPosition;
      int intTextPos = txtctrl.InputPosition.TextPosition;

      // Through WriteLine, level 1 lines get capital Roman numerals, level 2 capital letters and
      // level 3 Arabic numbers; the trailing newline in each string is what ends that paragraph.
      WriteLine(1, ref intTextPos, "Introduction\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Hook]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Background]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[background: fact, definition, etc.]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[background: fact, definition, etc.]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[background: fact, definition, etc.]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[THESIS STATEMENT]\n", txtctrl);
      // A blank paragraph with no list formatting separates the introduction from the body.
      WriteNewLine(txtctrl, ref intTextPos);

      // Three identical sub-topic blocks follow, each with three points and two supporting details
      // under every point.
      WriteLine(1, ref intTextPos, "[Sub-topic or argument]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);

      WriteLine(1, ref intTextPos, "[Sub-topic or argument]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);

      WriteLine(1, ref intTextPos, "[Sub-topic or argument]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Point or Fact]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Supporting detail]\n", txtctrl);
      WriteNewLine(txtctrl, ref intTextPos);

      // The conclusion recaps the three sub-topics in the same order as the body.
      WriteLine(1, ref intTextPos, "Conclusion\n", txtctrl);
      WriteLine(2, ref intTextPos, "[First subtopic or argument]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Recap]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Importance or relationship to topic]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Second subtopic or argument]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Recap]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Importance or relationship to topic]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Third subtopic or argument]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Recap]\n", txtctrl);
      WriteLine(3, ref intTextPos, "[Importance or relationship to topic]\n", txtctrl);
      WriteLine(2, ref intTextPos, "[Closing statement]\n", txtctrl);

      // Moves the caret back to the first character of the inserted outline instead of leaving it
      // after the last line.
      txtctrl.InputPosition = new InputPosition(intSavedTextPos);
    }

    /// <summary>
    /// Inserts one newline at intTextPos by replacing an empty selection there, then advances the
    /// position by that single character; unlike WriteLine it applies no list formatting.
    /// </summary>
    private static void WriteNewLine(TXTextControl.TextControl txtctrl, ref int intTextPos)
    {
      txtctrl.Selection.Start = intTextPos;
      txtctrl.Selection.Length = 0;
      txtctrl.Selection.Text = "\n";
      intTextPos = intTextPos + 1;
    }

    /// <summary>
    /// Writes strText at intTextPos and formats it as one list item at intLevel. It inserts the
    /// text, reselects exactly those characters to make them plain, left-aligned and numbered,
    /// advances intTextPos by the text length, then turns list formatting off on the next
    /// character. For example, writing "Introduction\n" (13 characters) at position 40 selects 13
    /// characters from 40 and leaves intTextPos at 53.
    /// </summary>
    private void WriteLine(int intLevel, ref int intTextPos, string strText, TXTextControl.TextControl txtctrl)
    {
      txtctrl.Selection.Start = intTextPos;
      txtctrl.Selection.Text = strText;
      txtctrl.Selection.Start = intTextPos;
      txtctrl.Selection.Length = strText.Length;
      txtctrl.Selection.Bold = false;
      txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
      txtctrl.Selection.ListFormat.Type = TXTextControl.ListType.Numbered;
      txtctrl.Selection.ListFormat.Level = intLevel;
      // The indent grows by 360 for each level below the first: level 1 gets 0, level 2 gets 360
      // and level 3 gets 720.
      txtctrl.Selection.ListFormat.LeftIndent = (intLevel - 1) * 360;
      // Levels 1 to 5 each get their own numbering style; any other level, including 0 or a
      // negative value, falls back to Arabic numbers.
      switch (intLevel)
      {
        case 1:
          txtctrl.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.CapitalRomanNumbers;
          break;
        case 2:
          txtctrl.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.CapitalLetters;
          break;
        case 3:
          txtctrl.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.ArabicNumbers;
          break;
        case 4:
          txtctrl.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.Letters;
          break;
        case 5:
          txtctrl.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.RomanNumbers;
          break;
        default:
          txtctrl.Selection.ListFormat.NumberFormat = TXTextControl.NumberFormat.ArabicNumbers;
          break;
      }
      intTextPos = intTextPos + strText.Length;
      // Selects the character just after the inserted text and clears its list type, so the
      // following paragraph starts unnumbered until the next WriteLine formats it.
      txtctrl.Selection.Start = intTextPos;
      txtctrl.Selection.Length = 1;
      txtctrl.Selection.ListFormat.Type = TXTextControl.ListType.None;
    }
    #endregion

		#region Private Methods
		#endregion
	}
}
