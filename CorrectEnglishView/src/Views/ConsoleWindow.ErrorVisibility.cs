/*
 * Shows, hides and edits the error marks that scoring feedback leaves in the txtScratch editor,
 * and sends text off to be scored. The Show* methods walk m_lstRanges and colour, underline or
 * clear each active ErrorRange according to ApplicationOptions.ErrorMarking. The IgnoreError
 * overloads mark feedback as ignored, log it in m_lstIgnoredFeedbacks, drop its rule from
 * ValidRules, turn emptied ranges back into plain text and choose which field a walk through the
 * errors should visit next. The ActivateError overloads undo this by clearing Ignored, restoring
 * ValidRules, rebuilding text fields for reactivated ranges and repainting them. A TextField ID of
 * n maps to the ErrorRange at index n - 1 of m_lstRanges.
 */
using System;
using System.Web;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using VelteVel;
using VelteVel.Services;
using TXTextControl;

namespace VelteVel.Views 
{
     /// <summary>
     /// Represents the core user interface for the Rating service
     /// </summary>
     public partial class ConsoleWindow : System.Windows.Forms.Form 
     {
        /// <summary>
        /// Paints the ranges that have been computed by the scoring
        /// service.
        /// </summary>
        /// <param name="blnShow">Represents whether the ranges should
        /// be painted or not.</param>
        /// <param name="rng">An existing Range to mark. May be null to 
        /// mark all ranges available.</param>
        private void ShowGrammarErrors(bool blnShow,Range rng)
        {
            // Marks or clears grammar errors by moving txtScratch's selection onto each qualifying
            // range and styling it. The caret position and the user's selection are saved first
            // and put back at the end, so the user's view is left where it was.
            InputPosition ipOld = txtScratch.InputPosition;
            int intOldStart = txtScratch.Selection.Start;
            int intOldLength = txtScratch.Selection.Length;
            
            // Both flags stay false for the whole painting pass and are set back to true only
            // after the saved selection is restored below.
            m_blnProcessTextProperties = false;
            m_blnTrackTextChanges = false;
            // blnShow false removes marks and blnShow true adds them. Both branches use the same
            // range filter and the same check for active grammar feedback.
            if(blnShow == false)
            {
                // remove colors
                for(int n=0; n<m_lstRanges.Count; n++)
                {
                    // The element is cast with as, and its Start, End and State are read straight
                    // away.
                    ErrorRange er = m_lstRanges[n] as ErrorRange;
                    // When rng is given, a range is only touched if it overlaps rng. The three
                    // checks cover a start inside rng, an end inside rng, and a range that spans
                    // all of rng. All bounds are inclusive. With rng 15:25, a range 1:5 is
                    // skipped, 20:30 passes the first check, 10:20 passes the second, 10:30 passes
                    // the third, and 10:15 passes because its end equals rng.Start.
                    if(rng != null)
                    {
                        // e.g. 1:5:........20:25
                        // range 15:25
                        bool blnMark = false;
                        if(er.Start >= rng.Start && er.Start <= rng.End)
                        {
                            blnMark = true;
                        }
                        if(er.End >= rng.Start && er.End <= rng.End)
                        {
                            blnMark = true;
                        }
                        // range 10:30 and over
                        if(er.Start < rng.Start && er.End > rng.End)
                        {
                            blnMark = true;
                        }
                        if(blnMark == false)
                        {
                            continue;
                        }
                    }

                    // Ranges whose state is not Active are never cleared here, and neither are
                    // active ranges with no active grammar feedback.
                    if (er.State == ErrorRange.RangeState.Active)
                    {
                        int intCount = er.GetActiveGrammarFeedbackCount();
                        if (intCount > 0)
                        {
                            // The selection is moved before the marking mode is tested, so with
                            // marking set to None it still ends up on this range until the restore
                            // at the end.
                            txtScratch.Selection.Start = er.Start;
                            txtScratch.Selection.Length = er.Length;
                            if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                            {
                                // With None nothing is drawn, so there is nothing to clear. This
                                // continue moves on to the next range.
                                continue;
                            }
                            else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                            {
                                // Clearing is done by painting the standard window background over
                                // the range's text.
                                txtScratch.Selection.TextBackColor = SystemColors.Window;
                            }
                            else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                            {
                                // Acts on the selection set just above, so the range must be
                                // selected first.
                                RemoveRedUnderline();
                            }
                        }
                    }
                }
            }
            else
            {
                // add colors
                for(int n=0; n<m_lstRanges.Count; n++)
                {
                    ErrorRange er = m_lstRanges[n] as ErrorRange;
                    // Same overlap filter as the removal pass. For example, with rng 15:25 a range
                    // 10:30 is repainted.
                    if(rng != null)
                    {
                        // e.g. 1:5:........20:25
                        // range 15:25
                        bool blnMark = false;
                        if(er.Start >= rng.Start && er.Start <= rng.End)
                        {
                            blnMark = true;
                        }
                        if(er.End >= rng.Start && er.End <= rng.End)
                        {
                            blnMark = true;
                        }
                        // range 10:30 and over
                        if(er.Start < rng.Start && er.End > rng.End)
                        {
                            blnMark = true;
                        }
                        if(blnMark == false)
                        {
                            continue;
                        }
                    }
                    
                    if (er.State == ErrorRange.RangeState.Active)
                    {
                        int intCount = er.GetActiveGrammarFeedbackCount();
                        if (intCount > 0)
                        {
                            // A range with exactly one active grammar feedback takes that
                            // feedback's rule colour. A range with two or more takes the shared
                            // overlap colour instead.
                            if (intCount == 1)
                            {
                                Feedback fb = er.GetFirstActiveGrammarFeedback();
                                if (fb != null)
                                {
                                    // The rule is looked up by the feedback's RuleClassID. If
                                    // Rules has no Rule for it, or the feedback is null, the range
                                    // is left unpainted and the selection is not moved.
                                    Rule rule = Rules[fb.RuleClassID] as Rule;
                                    if (rule != null)
                                    {
                                        txtScratch.Selection.Start = er.Start;
                                        txtScratch.Selection.Length = er.Length;
                                        if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                        {
                                            continue;
                                        }
                                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                        {
                                            // Each rule carries its own ColorCode, so in
                                            // colour-coded mode different rule classes show in
                                            // different colours.
                                            txtScratch.Selection.TextBackColor = rule.ColorCode;
                                        }
                                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                        {
                                            SetRedUnderline();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Several active grammar feedbacks share this range, so no single
                                // rule colour applies.
                                txtScratch.Selection.Start = er.Start;
                                txtScratch.Selection.Length = er.Length;
                                if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                {
                                    continue;
                                }
                                else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                {
                                    txtScratch.Selection.TextBackColor = ApplicationOptions.RuleOverlapColor;
                                }
                                else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                {
                                    SetRedUnderline();
                                }
                            }
                        }
                    }
                }
            }
            // Restores the caret position and the user's selection saved at entry. Any exception
            // from these assignments is swallowed, so the flags below are still set back to true.
            try
            {
                txtScratch.InputPosition = ipOld;
                txtScratch.Selection.Start = intOldStart;
                txtScratch.Selection.Length = intOldLength;
            }
            catch
            {
            }
            // Both flags return to true only after painting and restoring are done.
            m_blnProcessTextProperties = true;
            m_blnTrackTextChanges = true;
        }

        /// <summary>
        /// Paints the ranges that have been computed by the scoring
        /// service.
        /// </summary>
        /// <param name="blnShow">Represents whether the ranges should
        /// be painted or not.</param>
        private void ShowWordChoiceErrors(bool blnShow)
        {
            // Passes a null Range, so every range in m_lstRanges is considered.
            ShowWordChoiceErrors(blnShow,(Range)null);
        }

        /// <summary>
        /// Paints the ranges that have been computed by the scoring
        /// service.
        /// </summary>
        /// <param name="blnShow">Represents whether the ranges should
        /// be painted or not.</param>
        /// <param name="rng">An existing Range to mark. May be null to 
        /// mark all ranges available.</param>
        private void ShowWordChoiceErrors(bool blnShow,Range rng)
        {
            // Works like ShowGrammarErrors, but a range qualifies only through its active
            // word-choice feedback, and the colour comes from the first active word-choice
            // feedback's rule. The caret position and selection are saved here and restored at the
            // end.
            InputPosition ipOld = txtScratch.InputPosition;
            int intOldStart = txtScratch.Selection.Start;
            int intOldLength = txtScratch.Selection.Length;

            // As in the grammar pass, both flags stay false until the selection has been restored.
            m_blnProcessTextProperties = false;
            m_blnTrackTextChanges = false;
            if(blnShow == false)
            {
                // remove colors
                for(int n=0; n<m_lstRanges.Count; n++)
                {
                    // Each range passes the same inclusive overlap filter against rng when rng is
                    // not null.
                    ErrorRange er = m_lstRanges[n] as ErrorRange;
                    if(rng != null)
                    {
                        // e.g. 1:5:........20:25
                        // range 15:25
                        bool blnMark = false;
                        if(er.Start >= rng.Start && er.Start <= rng.End)
                        {
                            blnMark = true;
                        }
                        if(er.End >= rng.Start && er.End <= rng.End)
                        {
                            blnMark = true;
                        }
                        // range 10:30 and over
                        if(er.Start < rng.Start && er.End > rng.End)
                        {
                            blnMark = true;
                        }
                        if(blnMark == false)
                        {
                            continue;
                        }
                    }

                    // Only Active ranges are cleared, and only if they hold at least one active
                    // word-choice feedback.
                    if (er.State == ErrorRange.RangeState.Active)
                    {
                        int intCount = er.GetActiveWordChoiceFeedbackCount();
                        if (intCount > 0)
                        {
                            txtScratch.Selection.Start = er.Start;
                            txtScratch.Selection.Length = er.Length;
                            if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                            {
                                continue;
                            }
                            else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                            {
                                // Clearing paints the range with the normal window background
                                // colour.
                                txtScratch.Selection.TextBackColor = SystemColors.Window;
                            }
                            else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                            {
                                // Works on the selection set just above for this range.
                                RemoveRedUnderline();
                            }
                        }
                    }
                }
            }
            else
            {
                // add colors
                for(int n=0; n<m_lstRanges.Count; n++)
                {
                    // Adding marks uses the same range filter as clearing them.
                    ErrorRange er = m_lstRanges[n] as ErrorRange;
                    if(rng != null)
                    {
                        // e.g. 1:5:........20:25
                        // range 15:25
                        bool blnMark = false;
                        if(er.Start >= rng.Start && er.Start <= rng.End)
                        {
                            blnMark = true;
                        }
                        if(er.End >= rng.Start && er.End <= rng.End)
                        {
                            blnMark = true;
                        }
                        // range 10:30 and over
                        if(er.Start < rng.Start && er.End > rng.End)
                        {
                            blnMark = true;
                        }
                        if(blnMark == false)
                        {
                            continue;
                        }
                    }

                    if (er.State == ErrorRange.RangeState.Active)
                    {
                        // A count of one uses that feedback's rule colour. A higher count uses the
                        // overlap colour.
                        int intCount = er.GetActiveWordChoiceFeedbackCount();
                        if (intCount > 0)
                        {
                            if (intCount == 1)
                            {
                                Feedback fb = er.GetFirstActiveWordChoiceFeedback();
                                if (fb != null)
                                {
                                    // If the rule class is not in Rules, this range is skipped and
                                    // keeps whatever styling it had.
                                    Rule rule = Rules[fb.RuleClassID] as Rule;
                                    if (rule != null)
                                    {
                                        txtScratch.Selection.Start = er.Start;
                                        txtScratch.Selection.Length = er.Length;
                                        if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                        {
                                            continue;
                                        }
                                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                        {
                                            txtScratch.Selection.TextBackColor = rule.ColorCode;
                                        }
                                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                        {
                                            SetRedUnderline();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                txtScratch.Selection.Start = er.Start;
                                txtScratch.Selection.Length = er.Length;
                                if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                {
                                    continue;
                                }
                                else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                {
                                    // Two or more word-choice feedbacks on one range share the
                                    // overlap colour.
                                    txtScratch.Selection.TextBackColor = ApplicationOptions.RuleOverlapColor;
                                }
                                else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                {
                                    SetRedUnderline();
                                }
                            }
                        }
                    }
                }
            }
            // Puts back the caret position and selection saved at entry. Exceptions are swallowed
            // so the flags are always set back to true afterwards.
            try
            {
                txtScratch.InputPosition = ipOld;
                txtScratch.Selection.Start = intOldStart;
                txtScratch.Selection.Length = intOldLength;
            }
            catch
            {
            }
            m_blnProcessTextProperties = true;
            m_blnTrackTextChanges = true;
        }

        /// <summary>
        /// Ignores a particular Feedback.
        /// </summary>
        /// <param name="feedbackHide">The Feedback to ignore.</param>
        /// <param name="blnMatchRuleAndText">Set to true to ignore all matching feedbacks
        /// that has the same Rule and Text.</param>
        /// <param name="txtfldCurrent">The first TextField, which will be subsequently ignored.</param>
        /// <returns>Another TextField indicating the next TextField to be searched.</returns>
        private TextField IgnoreError(Feedback feedbackHide,TextField txtfldCurrent, bool blnMatchRuleAndText, bool blnPrompt)
        {
            // A null feedback returns null, which callers get the same way as when no further
            // field is left to visit.
            if(feedbackHide == null)
            {
                return null;
            }

            // In match mode, every feedback of the same rule class is hidden, not only this one.
            // For rule class 22 the text must match too.
            if (blnMatchRuleAndText)
            {
                int intCount = 0;
                // First count how many live instances would be hidden. Live means not already
                // ignored and not marked Updated. For rule class 22 the text must also be equal.
                if (feedbackHide.RuleClassID == 22)
                {
                    // Word Usage - best to match text as well
                    for (int n = 0; n < this.m_lstFeedbacks.Count; n++)
                    {
                        // Entries that are not Feedback objects are skipped by the null check
                        // after the as cast.
                        Feedback rt = this.m_lstFeedbacks[n] as Feedback;
                        if (rt != null)
                        {
                            if (rt.RuleClassID == feedbackHide.RuleClassID)
                            {
                                if (rt.Text == feedbackHide.Text &&
                                    rt.Ignored == false &&
                                    rt.Updated == false)
                                {
                                    intCount++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For any other rule class, every live feedback of that class counts, whatever
                    // its text.
                    for (int n = 0; n < this.m_lstFeedbacks.Count; n++)
                    {
                        Feedback rt = this.m_lstFeedbacks[n] as Feedback;
                        if (rt != null)
                        {
                            if (rt.RuleClassID == feedbackHide.RuleClassID)
                            {
                                if (rt.Ignored == false &&
                                    rt.Updated == false)
                                {
                                    intCount++;
                                }
                            }
                        }
                    }
                }

                // The prompt appears only when more than one instance would be hidden; a No answer
                // returns the current field before the rule or any feedback is changed.
                if (intCount > 1 && blnPrompt)
                {
                    // The resource string is formatted with the count as argument 0. For example,
                    // three matching live feedbacks fill in 3.
                    string strText = ResMisc.GetString("IGNORE_INSTANCES");
                    if (MessageBox.Show(this, string.Format(strText, intCount), "CorrectEnglish",
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        // The user declined, so nothing has been changed yet and the caller keeps
                        // the same current field.
                        return txtfldCurrent;
                    }
                }

                // ignore Feedbacks with the same Rule
                if (ValidRules.ContainsKey(feedbackHide.RuleClassID))
                {
                    // Taking the rule out of ValidRules is how the rule as a whole is switched
                    // off. ActivateError(Rule) adds it back.
                    ValidRules.Remove(feedbackHide.RuleClassID);
                }
                
                // visually remove anyway
                for(int n=0; n<this.m_lstFeedbacks.Count; n++)
                {
                    // This loop does not test Ignored or Updated, so it acts on every feedback of
                    // the rule class, unlike the count above.
                    Feedback fb = this.m_lstFeedbacks[n] as Feedback;
                    if (fb != null)
                    {
                        if (fb.RuleClassID == feedbackHide.RuleClassID)
                        {
                            // For rule class 22 only feedbacks with the same text as feedbackHide
                            // are hidden. Other texts under that class stay active.
                            if(feedbackHide.RuleClassID == 22)
                            {
                                if(feedbackHide.Text != fb.Text)
                                {
                                    continue;
                                }
                            }

                            // The feedback is flagged and logged before its fields are looked at,
                            // so the active-feedback counts below already leave it out.
                            fb.Ignored = true;
                            this.m_lstIgnoredFeedbacks.Add(fb);

                            // A feedback can sit under several text fields. Each field is handled
                            // on its own below.
                            TextField[] rfldCorresponding = this.GetTextFieldsForFeedback(fb);
                            if (rfldCorresponding != null)
                            {
                                if (m_lstRanges != null)
                                {
                                    for (int i = 0; i < rfldCorresponding.Length; i++)
                                    {
                                        TextField fld = rfldCorresponding[i];
                                        // Field IDs are 1-based indexes into m_lstRanges. ID 1 is
                                        // m_lstRanges[0]. IDs outside 1..Count are skipped.
                                        if(fld.ID >= 1 && fld.ID <= m_lstRanges.Count)
                                        {
                                            ErrorRange er = m_lstRanges[fld.ID - 1] as ErrorRange;
                                            // Zero active feedbacks left means the whole field
                                            // goes away. Exactly one left means it is repainted in
                                            // that rule's colour. Two or more left are not
                                            // touched.
                                            int intFbCount = er.GetActiveFeedbackCount();
                                            if (intFbCount == 0)
                                            {
                                                // If the field being removed is the one the caller
                                                // is on, a different field must be picked before it
                                                // disappears.
                                                if (txtfldCurrent != null)
                                                {
                                                    if (txtfldCurrent.ID == fld.ID)
                                                    {
                                                        // this is the current field, get the next one
                                                        txtfldCurrent = GetNextTextField(fld, false);
                                                        // The first call passes false. If it returns the
                                                        // same field, a second call with true is tried. If
                                                        // that also returns the same field, there is nowhere
                                                        // else to go and the result is null.
                                                        if (txtfldCurrent != null)
                                                        {
                                                            if (txtfldCurrent.ID == fld.ID)
                                                            {
                                                                // again, get the next one
                                                                txtfldCurrent = GetNextTextField(fld, true);
                                                                if (txtfldCurrent != null)
                                                                {
                                                                    if (txtfldCurrent.ID == fld.ID)
                                                                    {
                                                                        // we're stuck in a loop, i.e. no other fields available,
                                                                        // -- so no more fields to search for, set to null
                                                                        txtfldCurrent = null;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // The range is marked Ignored and its field is
                                                // replaced by plain text. ActivateError later finds
                                                // ranges in this state and rebuilds their fields.
                                                er.State = ErrorRange.RangeState.Ignored;
                                                ReplaceTextFieldWithText(fld);
                                            }
                                            else if (intFbCount == 1)
                                            {
                                                // uh-oh, there are still active feedbacks left for this one
                                                Feedback fb2 = er.GetFirstActiveFeedback();
                                                // Only one active feedback remains on this range, so
                                                // it takes that feedback's rule colour instead of
                                                // the overlap colour.
                                                Rule rule = Rules[fb2.RuleClassID] as Rule;
                                                if (rule != null)
                                                {
                                                    // Unlike the Show* methods, which select from
                                                    // er.Start, this path selects from the field's Start
                                                    // minus one.
                                                    txtScratch.Selection.Start = fld.Start - 1;
                                                    txtScratch.Selection.Length = fld.Length;
                                                    if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                                    {
                                                        // This continue moves on to the next field of the
                                                        // same feedback.
                                                        continue;
                                                    }
                                                    else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                                    {
                                                        txtScratch.Selection.TextBackColor = rule.ColorCode;
                                                    }
                                                    else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                                    {
                                                        SetRedUnderline();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // ignore one Feedback
                feedbackHide.Ignored = true;
                // Single-feedback mode hides only feedbackHide. The rule stays in ValidRules and
                // no prompt is shown.
                this.m_lstIgnoredFeedbacks.Add(feedbackHide);

                // Each field that shows this feedback is checked to see whether any other feedback
                // is still active on its range.
                TextField[] rfldCorresponding = this.GetTextFieldsForFeedback(feedbackHide);
                if (rfldCorresponding != null)
                {
                    if (m_lstRanges != null)
                    {
                        for (int i = 0; i < rfldCorresponding.Length; i++)
                        {
                            TextField fld = rfldCorresponding[i];
                            // A field ID of n refers to m_lstRanges[n - 1]. Out-of-range IDs are
                            // skipped.
                            if(fld.ID >= 1 && fld.ID <= m_lstRanges.Count)
                            {    
                                ErrorRange er = m_lstRanges[fld.ID - 1] as ErrorRange;
                                int intFbCount = er.GetActiveFeedbackCount();
                                // Zero active feedbacks removes the field. One repaints it in the
                                // remaining rule's colour. Two or more leave it as is.
                                if (intFbCount == 0)
                                {
                                    if (txtfldCurrent != null)
                                    {
                                        if (txtfldCurrent.ID == fld.ID)
                                        {
                                            // this is the current field, get the next one
                                            txtfldCurrent = GetNextTextField(fld, false);
                                            if (txtfldCurrent != null)
                                            {
                                                if (txtfldCurrent.ID == fld.ID)
                                                {
                                                    // again, get the next one
                                                    txtfldCurrent = GetNextTextField(fld, true);
                                                    if (txtfldCurrent != null)
                                                    {
                                                        if (txtfldCurrent.ID == fld.ID)
                                                        {
                                                            // we're stuck in a loop, i.e. no other fields available,
                                                            // -- so no more fields to search for, set to null
                                                            txtfldCurrent = null;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Marking the range Ignored lets ActivateError find it later
                                    // and rebuild its text field.
                                    er.State = ErrorRange.RangeState.Ignored;
                                    ReplaceTextFieldWithText(fld);
                                }
                                else if (intFbCount == 1)
                                {
                                    // uh-oh, there are still active feedbacks left for this one
                                    Feedback fb = er.GetFirstActiveFeedback();
                                    // The colour comes from the rule of the one feedback still
                                    // active on this range, not from the hidden feedback's rule.
                                    Rule rule = Rules[fb.RuleClassID] as Rule;        
                                    if (rule != null)
                                    {
                                        // The selection starts one below the field's Start and
                                        // covers the field's Length.
                                        txtScratch.Selection.Start = fld.Start - 1;
                                        txtScratch.Selection.Length = fld.Length;
                                        // There is no None branch here. With marking set to None,
                                        // neither condition matches and nothing is painted.
                                        if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                        {
                                            SetRedUnderline();
                                        }
                                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                        {
                                            txtScratch.Selection.TextBackColor = rule.ColorCode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Either the caller's field unchanged, the next field to visit after a removed current
            // field, or null when no other field exists.
            return txtfldCurrent;
        }

        /// <summary>
        /// Ignores all Feedbacks with a particular Rule.
        /// </summary>
        /// <param name="rule">The Rule that should be ignored.</param>
        /// <param name="txtfldCurrent">The first TextField, that will be subsequently ignored.</param>
        /// <returns>Another TextField indicating the next TextField to be searched.</returns>
        private TextField IgnoreError(Rule rule, TextField txtfldCurrent, bool blnPrompt)
        {
            // Counts every non-ignored feedback of this rule's ID for the prompt. Unlike the
            // feedback overload, Updated and text are not checked.
            int intCount = 0;
            for(int n=0; n<this.m_lstFeedbacks.Count; n++)
            {
                Feedback rt = this.m_lstFeedbacks[n] as Feedback;         
                if (rt != null)
                {
                    if (rt.RuleClassID == rule.ID&& rt.Ignored == false)
                    {
                        intCount++;
                    }
                }
            }
            // The prompt appears only when more than one instance would be hidden; a No answer
            // returns the current field before the rule or any feedback is changed.
            if (intCount > 1 && blnPrompt)
            {
                // The count fills in argument 0 of the resource string. For example, with 4
                // matching feedbacks, 4 is shown.
                string strText = ResMisc.GetString("IGNORE_INSTANCES");
                if (MessageBox.Show(this, string.Format(strText, intCount), "CorrectEnglish",
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    // Declined, so nothing has been modified and the caller keeps its current
                    // field.
                    return txtfldCurrent;
                }
            }

            // ignore Feedbacks with the same Rule
            if(ValidRules.ContainsKey(rule.ID))
            {
                // Taking the rule out of ValidRules disables it. ActivateError(Rule) puts it back.
                ValidRules.Remove(rule.ID);
            }
                
            // Every feedback with this rule ID is hidden, including any already ignored, and each
            // is added to m_lstIgnoredFeedbacks.
            for(int n=0; n<this.m_lstFeedbacks.Count; n++)
            {
                Feedback fb = this.m_lstFeedbacks[n] as Feedback;
                if (fb != null)
                {
                    if (fb.RuleClassID == rule.ID)
                    {
                        // The Ignored flag is set first so that the active counts on its ranges
                        // below leave this feedback out.
                        fb.Ignored = true;
                        this.m_lstIgnoredFeedbacks.Add(fb);

                        TextField[] rfldCorresponding = this.GetTextFieldsForFeedback(fb);
                        if (rfldCorresponding != null)
                        {
                            if (m_lstRanges != null)
                            {
                                for (int i = 0; i < rfldCorresponding.Length; i++)
                                {
                                    TextField fld = rfldCorresponding[i];
                                    // Field ID n maps to m_lstRanges[n - 1]. IDs outside 1..Count
                                    // are skipped.
                                    if (fld.ID >= 1 && fld.ID <= m_lstRanges.Count)
                                    {
                                        ErrorRange er = m_lstRanges[fld.ID - 1] as ErrorRange;
                                        int intFbCount = er.GetActiveFeedbackCount();
                                        // No active feedback left means the field is dropped. The
                                        // current field is moved on first when it is the one being
                                        // dropped, trying GetNextTextField with false and then
                                        // true before giving up with null.
                                        if (intFbCount == 0)
                                        {
                                            if (txtfldCurrent != null)
                                            {
                                                if (txtfldCurrent.ID == fld.ID)
                                                {
                                                    // this is the current field, get the next one
                                                    txtfldCurrent = GetNextTextField(fld, false);
                                                    if (txtfldCurrent != null)
                                                    {
                                                        if (txtfldCurrent.ID == fld.ID)
                                                        {
                                                            // again, get the next one
                                                            txtfldCurrent = GetNextTextField(fld, true);
                                                            if (txtfldCurrent != null)
                                                            {
                                                                if (txtfldCurrent.ID == fld.ID)
                                                                {
                                                                    // we're stuck in a loop, i.e. no other fields available,
                                                                    // -- so no more fields to search for, set to null
                                                                    txtfldCurrent = null;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // visually remove anyway
                                            er.State = ErrorRange.RangeState.Ignored;
                                            // Once the range is Ignored and the field is turned
                                            // into plain text, ActivateError can find the range
                                            // and recreate the field.
                                            ReplaceTextFieldWithText(fld);
                                        }
                                        else if (intFbCount == 1)
                                        {
                                            // uh-oh, there are still active feedbacks left for this one
                                            Feedback fb2 = er.GetFirstActiveFeedback();
                                            // The remaining active feedback may belong to a
                                            // different rule, so its own colour is used.
                                            Rule rule2 = Rules[fb2.RuleClassID] as Rule;
                                            if (rule2 != null)
                                            {
                                                // The selection covers the field from its Start
                                                // minus one for Length characters.
                                                txtScratch.Selection.Start = fld.Start - 1;
                                                txtScratch.Selection.Length = fld.Length;
                                                if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                                {
                                                    continue;
                                                }
                                                else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                                {
                                                    txtScratch.Selection.TextBackColor = rule2.ColorCode;
                                                }
                                                else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                                {
                                                    SetRedUnderline();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns the caller's field, the next field after a removed current one, or null when
            // none other exists.
            return txtfldCurrent;
        }

        /// <summary>
        /// Activates an ignored Feedback.
        /// </summary>
        /// <param name="feedbackActivate">The Feedback to be activated.</param>
        private void ActivateError(GrammarFeedback feedbackActivate)
        {
            Dictionary dictionary = Dictionary.Instance;

            // Clears the flag and removes the first entry in the ignored list that is this same
            // object. The comparison is by reference.
            feedbackActivate.Ignored = false;
            for(int n=0; n<this.m_lstIgnoredFeedbacks.Count; n++)
            {
                Feedback fb = this.m_lstIgnoredFeedbacks[n] as Feedback;
                if(fb == feedbackActivate)
                {
                    // Break stops after one removal, so the loop index never runs past a shifted
                    // list.
                    this.m_lstIgnoredFeedbacks.RemoveAt(n);
                    break;
                }
            }

            // when activating back range may split
            ErrorRange[] rElements = this.GetErrorRangesForFeedback(feedbackActivate);
            // The feedback may belong to several error ranges. Each is handled according to its
            // current state.
            foreach(ErrorRange er in rElements)
            {
                // An Active range still has its field, so it only needs repainting. Ranges in any
                // state other than Active or Ignored are left alone.
                if(er.State == ErrorRange.RangeState.Active)
                {
                    // keep colors
                    txtScratch.Selection.Start = er.Start;
                    // End is taken as inclusive here. A range with Start 10 and End 14 selects 5
                    // characters.
                    txtScratch.Selection.Length = er.End - er.Start + 1;
                    // Only a range that now holds more than one active feedback is repainted, in
                    // the overlap colour. A range left with a single active feedback keeps its
                    // current styling.
                    if (er.GetActiveFeedbackCount() > 1)
                    {
                        if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                        {
                            continue;
                        }
                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                        {
                            txtScratch.Selection.TextBackColor = ApplicationOptions.RuleOverlapColor;
                        }
                        else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                        {
                            SetRedUnderline();
                        }
                    }
                }
                else if(er.State == ErrorRange.RangeState.Ignored)
                {
                    // An Ignored range had its field replaced by plain text, so it is set Active
                    // and a field is rebuilt for it.
                    er.State = ErrorRange.RangeState.Active;
                    // The range's index is found by reference. It stays -1 if the range is not in
                    // m_lstRanges, and that value is passed on as is.
                    int intTfIndex = -1;
                    for(int i=0; i<m_lstRanges.Count; i++)
                    {
                        if(m_lstRanges[i] == er)
                        {
                            intTfIndex = i;
                            break;
                        }
                    }
                    // Creates the field for this range at the index found above.
                    CreateTextFieldFromRange(er,intTfIndex);
                }
            }
        }

        /// <summary>
        /// Activates all Feedbacks with a particular Rule.
        /// </summary>
        /// <param name="rule">The Rule whose Feedbacks should be activated.</param>
        private void ActivateError(Rule rule)
        {
            Dictionary dictionary = Dictionary.Instance; 
            // Puts the rule back into ValidRules unless it is already there, so a rule is never
            // added twice.
            if(ValidRules.ContainsKey(rule.ID) == false)
            {
                ValidRules.Add(rule.ID,rule);
            }

            // Each pass removes the first ignored feedback with this rule ID and starts over,
            // until a full pass finds none. Restarting keeps the index valid after RemoveAt. With
            // the list [A(rule 5), B(rule 5), C(rule 7)] and rule 5, the first pass removes A, the
            // second removes B, and the third finds none and ends with [C].
            bool blnRepeat = false;
            do
            {
                blnRepeat = false;
                for(int n=0; n<this.m_lstIgnoredFeedbacks.Count; n++)
                {
                    Feedback fb = this.m_lstIgnoredFeedbacks[n] as Feedback;
                    if(fb.RuleClassID == rule.ID)
                    {
                        this.m_lstIgnoredFeedbacks.RemoveAt(n);
                        blnRepeat = true;
                        break;
                    }
                }
            }
            while(blnRepeat);

            // Only feedbacks not marked Updated and belonging to this rule are reactivated and
            // repainted.
            for(int n=0; n<this.m_lstFeedbacks.Count; n++)
            {
                Feedback fb = this.m_lstFeedbacks[n] as Feedback;
                if(fb != null)
                {
                    if (fb.Updated == false)
                    {
                        if (fb.RuleClassID == rule.ID)
                        {
                            if (fb.RuleClassID == 22)
                            {
                                // never restore word usage if they are permanently
                                // in the validation dictionary
                                string strText = fb.Text;
                                // A rule class 22 feedback whose text is a key in the dictionary's
                                // Entries stays ignored. Its range is not reactivated or
                                // repainted.
                                if (dictionary.Entries.ContainsKey(strText))
                                {
                                    continue;
                                }
                            }

                            // The flag is cleared before its ranges are repainted, so the active
                            // counts below include this feedback.
                            fb.Ignored = false;

                            // when activating back range may split
                            ErrorRange[] rElements = this.GetErrorRangesForFeedback(fb);
                            foreach (ErrorRange er in rElements)
                            {
                                // Invalid ranges are never repainted or turned back into fields.
                                if (er.State == ErrorRange.RangeState.Invalid)
                                {
                                    continue;
                                }
                                else if (er.State == ErrorRange.RangeState.Active)
                                {
                                    // keep colors
                                    txtScratch.Selection.Start = er.Start;
                                    // End is inclusive. Start 10 and End 14 give a selection of 5
                                    // characters.
                                    txtScratch.Selection.Length = er.End - er.Start + 1;
                                    if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                    {
                                        continue;
                                    }
                                    else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                    {
                                        // If this feedback is the only active one, the rule's
                                        // colour is used. If it shares the range with others, the
                                        // overlap colour is used.
                                        int intFbCount = er.GetActiveFeedbackCount();
                                        if (intFbCount == 1)
                                        {
                                            txtScratch.Selection.TextBackColor = rule.ColorCode;
                                        }
                                        else
                                        {
                                            txtScratch.Selection.TextBackColor = ApplicationOptions.RuleOverlapColor;
                                        }
                                    }
                                    else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                    {
                                        SetRedUnderline();
                                    }
                                }
                                else if (er.State == ErrorRange.RangeState.Ignored)
                                {
                                    // The range lost its field when it was ignored, so it is made
                                    // Active again and its field is recreated at its index in
                                    // m_lstRanges. The index is -1 if the range is not found by
                                    // reference.
                                    er.State = ErrorRange.RangeState.Active;
                                    int intTfIndex = -1;
                                    for (int i = 0; i < m_lstRanges.Count; i++)
                                    {
                                        if (m_lstRanges[i] == er)
                                        {
                                            intTfIndex = i;
                                            break;
                                        }
                                    }
                                    CreateTextFieldFromRange(er, intTfIndex);

                                    // After the field is rebuilt, the range is selected again with
                                    // End inclusive and painted.
                                    txtScratch.Selection.Start = er.Start;
                                    txtScratch.Selection.Length = er.End - er.Start + 1;
                                    if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.None)
                                    {
                                        continue;
                                    }
                                    else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded)
                                    {
                                        // A reactivated range always takes this rule's colour
                                        // here, without checking how many feedbacks are active on
                                        // it.
                                        txtScratch.Selection.TextBackColor = rule.ColorCode;
                                    }
                                    else if (ApplicationOptions.ErrorMarking == CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline)
                                    {
                                        SetRedUnderline();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initiates a scoring service request.
        /// </summary>
        /// <param name="strText">The content to be scored.</param>
        /// <returns>Represents whether the scoring service call was successful or not.</returns>
        private bool PerformAdviseTask(string strText)
        {
            // Null text, like blank text below, skips scoring, clears m_EssayResult and reports
            // success.
            if (strText == null)
            {
                m_EssayResult = null;
                return true;
            }
            // Text made only of whitespace counts as empty. For example, three spaces and a
            // newline clear the result and return true without scoring.
            if (strText.Trim() == string.Empty)
            {
                m_EssayResult = null;
                return true;
            }

            string strInput = string.Empty;
            // Text longer than TEXT_LIMIT characters is cut down to its first TEXT_LIMIT
            // characters. Anything after that is not sent for scoring.
            if (strText.Length > TEXT_LIMIT)
            {
                strInput = strText.Substring(0, TEXT_LIMIT);
            }
            else
            {
                strInput = strText;
            }
            // The result of EssayScoringTask is returned unchanged as this method's success flag.
            return EssayScoringTask(strInput);
        }
    }
}
