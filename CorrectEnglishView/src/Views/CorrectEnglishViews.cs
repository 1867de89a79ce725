/*
 * Event argument types: one carries a Feedback item, the chosen suggestion and a replace-all flag;
 * the other carries only a Text string that its constructor leaves unset.
 */
using System;

using VelteVel.Services;

namespace VelteVel.Views
{
	internal class ReplaceEventArgs : EventArgs
	{
		public Feedback FeedbackReplace;
		public string Suggestion;
		public bool ReplaceAll = false;

		public ReplaceEventArgs(Feedback feedbackReplace, string strSuggestion, bool blnReplaceAll)
		{
			this.FeedbackReplace = feedbackReplace;
			this.Suggestion = strSuggestion;
			this.ReplaceAll = blnReplaceAll;
		}
	}

	public class RequestItemEventArgs : EventArgs
	{
		public string Text;

		public RequestItemEventArgs()
		{
		}
	}
}
