using System;
using System.Collections;

namespace VelteVel.Views
{

	[Serializable]
	public class ErrorRange:VelteVel.Views.Range
	{
		[Flags]
		public enum RangeState {
			Active	 = 0x1,	// Feedback is "live" and can be acted upon
			Hidden   = 0x2,	// Feedback has been hidden from the user
			Ignored  = 0x4,	// Feedback has been explicitly ignored by the user
			Invalid  = 0x8,	// Feedback is no longer valid
			InCorrect= 0x10 // Flagged as incorrect by user
		} 

		/// <summary>
		/// These are flags, so a range can hold more than one state at once. The counts and lookups
		/// here never read them.
		/// </summary>
		public RangeState State	= RangeState.Active;
		
		// Implements a "has-many" relationship on Feedback
		public ArrayList Feedbacks = new ArrayList();

		/// <summary>
		/// Counts every feedback that IsInvalid does not report, whatever its State flags are. An
		/// empty list gives 0.
		/// </summary>
		public int GetActiveFeedbackCount() {
			int activeFeedbackCount = 0;
			for(int i = 0; i < Feedbacks.Count; i ++) {
				// The "as" cast gives null for a non-Feedback entry, and the next line then
				// throws. Feedbacks must hold only non-null Feedback objects.
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if (!feedback.IsInvalid()) {
					activeFeedbackCount ++;
				}
			}
			return activeFeedbackCount;
		}
		public int GetActiveGrammarFeedbackCount()
		{
			int activeFeedbackCount = 0;
			for(int i = 0; i < Feedbacks.Count; i ++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				// RuleClassID below 1000 counts as grammar and 1000 or above as word choice. The
				// two groups split every feedback between them, so grammar plus word choice always
				// equals GetActiveFeedbackCount.
				if (feedback.RuleClassID < 1000 && !feedback.IsInvalid()) 
				{
					activeFeedbackCount ++;
				}
			}
			return activeFeedbackCount;
		}
		public int GetActiveWordChoiceFeedbackCount()
		{
			int activeFeedbackCount = 0;
			for(int i = 0; i < Feedbacks.Count; i ++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if (feedback.RuleClassID >= 1000 && !feedback.IsInvalid()) 
				{
					activeFeedbackCount ++;
				}
			}
			return activeFeedbackCount;
		}


		public Services.Feedback GetFirstActiveFeedback()
		{
			Services.Feedback firstFeedback = null;
			for(int i = 0; i < Feedbacks.Count; i ++) {
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if (!feedback.IsInvalid()) {
					firstFeedback = feedback;
					break;
				}
			}
			return firstFeedback;
		}
		public Services.Feedback GetFirstActiveGrammarFeedback()
		{
			Services.Feedback firstFeedback = null;
			for(int i = 0; i < Feedbacks.Count; i ++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if (feedback.RuleClassID < 1000 && !feedback.IsInvalid()) 
				{
					firstFeedback = feedback;
					break;
				}
			}
			return firstFeedback;
		}
		/// <summary>
		/// Walks forward and keeps the last match before feedbackCurrent, so the result is the
		/// nearest grammar feedback before it. If feedbackCurrent is not in the list, this returns
		/// the last active grammar feedback in the whole range.
		/// </summary>
		public Services.Feedback GetPreviousActiveGrammarFeedback(Services.Feedback feedbackCurrent)
		{
			Services.Feedback prevFeedback = null;

			// Find the before our current feedback, looking for grammar but stopping at the current one
			for(int i = 0; i < Feedbacks.Count; i++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;

				// If we've found what we are looking for then stop
				if ((object)feedback == (object)feedbackCurrent) break;

				if (feedback.RuleClassID < 1000 && !feedback.IsInvalid()) 
				{
					prevFeedback = feedback;
				}
			}

			return prevFeedback;
		}

		public Services.Feedback GetNextActiveGrammarFeedback(Services.Feedback feedbackCurrent)
		{
			Services.Feedback nextFeedback = null;
			// Stays -1 when feedbackCurrent is not found, so the second loop starts at 0 and
			// returns the first active grammar feedback instead of null.
			int iCurrentIndex = -1;

			// Find index of our current feedback
			for(int i = 0; i < Feedbacks.Count; i ++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if ((object)feedback == (object)feedbackCurrent) 
				{
					iCurrentIndex = i;
				}
			}

			// Find the next grammar error after our current feedback
			for(int i = iCurrentIndex + 1; i < Feedbacks.Count; i++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;

				if (feedback.RuleClassID < 1000 && !feedback.IsInvalid()) 
				{
					nextFeedback = feedback;
					break;
				}
			}

			return nextFeedback;
		}

		public Services.Feedback GetFirstActiveWordChoiceFeedback()
		{
			Services.Feedback firstFeedback = null;
			for(int i = 0; i < Feedbacks.Count; i ++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if (feedback.RuleClassID >= 1000 && !feedback.IsInvalid()) 
				{
					firstFeedback = feedback;
					break;
				}
			}
			return firstFeedback;
		}
		/// <summary>
		/// Mirrors the grammar version for RuleClassID 1000 and above. If feedbackCurrent is
		/// missing, it returns the last active word-choice feedback.
		/// </summary>
		public Services.Feedback GetPreviousActiveWordChoiceFeedback(Services.Feedback feedbackCurrent)
		{
			Services.Feedback prevFeedback = null;

			// Find the before our current feedback, looking for wordchoice but stopping at the current one
			for(int i = 0; i < Feedbacks.Count; i++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;

				// If we've found what we are looking for then stop
				if ((object)feedback == (object)feedbackCurrent) break;

				if (feedback.RuleClassID >= 1000 && !feedback.IsInvalid()) 
				{
					prevFeedback = feedback;
				}
			}

			return prevFeedback;
		}

		public Services.Feedback GetNextActiveWordChoiceFeedback(Services.Feedback feedbackCurrent)
		{
			Services.Feedback nextFeedback = null;
			// As in the grammar version, -1 makes an unknown current feedback fall back to the
			// first active word-choice entry.
			int iCurrentIndex = -1;

			// Find index of our current feedback
			for(int i = 0; i < Feedbacks.Count; i ++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
				if ((object)feedback == (object)feedbackCurrent) 
				{
					iCurrentIndex = i;
				}
			}

			// Find the next word choice error  after our current feedback
			for(int i = iCurrentIndex + 1; i < Feedbacks.Count; i++) 
			{
				Services.Feedback feedback = Feedbacks[i] as Services.Feedback;

				if (feedback.RuleClassID >= 1000 && !feedback.IsInvalid()) 
				{
					nextFeedback = feedback;
					break;
				}
			}

			return nextFeedback;
		}

	}
}
