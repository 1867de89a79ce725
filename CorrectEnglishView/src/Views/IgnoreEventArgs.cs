using System;

using VelteVel.Services;

namespace VelteVel.Views
{
	/// <summary>
	/// Carries the finding the user ignores, and whether every finding of its rule and text is to
	/// be ignored too.
	/// </summary>
	internal class IgnoreEventArgs : EventArgs
	{
		public Feedback FeedbackIgnore;
		public bool IgnoreAll = false;

		public IgnoreEventArgs(Feedback feedbackIgnore, bool blnIgnoreAll)
		{
			this.FeedbackIgnore = feedbackIgnore;
			this.IgnoreAll = blnIgnoreAll;
		}
	}
}
