/*
 * Groups rule feedback for display: an ErrorSet holds an array of ErrorData, and each ErrorData
 * keeps a list of Services.Feedback objects for one rule. The set's totals come from summing each
 * ErrorData's own counts. Feedback counts as active when its IsInvalid() returns false.
 */
using System.Collections;

namespace VelteVel.Views
{
	public class ErrorSet
	{
		public  VelteVel.RuleSet RuleSet;
		public  ErrorData[] Errors;

		public ErrorSet()
		{
		}
		
		public int FeedbackCount
		{
			get
			{
				int feedbackCount = 0;
				
				if (Errors != null)
				{
					// Add up all the feedback
					for(int i = 0; i < Errors.Length; i++)
					{
						feedbackCount += Errors[i].FeedbackCount;
					}
				}
				
				return feedbackCount;
			}
		}
		
		public int ActiveFeedbackCount
		{
			get
			{
				int feedbackCount = 0;
				
				if (Errors != null) 
				{
					// Add up all the feedback
						
					for(int i = 0; i < Errors.Length; i++) 
					{
						ErrorData errorData = (ErrorData)Errors[i];
						// Null entries in Errors are skipped and add nothing to the total.
						if (errorData != null) feedbackCount += errorData.ActiveFeedbackCount ;
					}
				}
				
				return feedbackCount;
			}
		}
	}

	public class ErrorData
	{
		public  ErrorSet            ErrorSet;
		public  VelteVel.Rule Rule;
		public  ArrayList           Feedbacks  = new ArrayList();  // Implements a "has-many" relationship on Feedback

		public ErrorData()
		{
		}

		public int FeedbackCount
		{
			get 
			{
				return Feedbacks.Count;
			}
		}

		public int ActiveFeedbackCount
		{
			get 
			{
				int activeFeedbackCount = 0;
				// Only entries whose IsInvalid() is false are counted; for example, three
				// feedbacks with one invalid gives 2.
				for(int i = 0; i < Feedbacks.Count; i ++) 
				{
					Services.Feedback feedback = Feedbacks[i] as Services.Feedback;
					if (!feedback.IsInvalid()) 
					{
						activeFeedbackCount ++;
					}
				}
				return activeFeedbackCount;
			} 
		} 

		/// <summary>
		/// Scans in list order and returns the first feedback that is not invalid, or null if the
		/// list is empty or every entry is invalid.
		/// </summary>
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
	}
}
