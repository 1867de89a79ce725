using System;

using VelteVel.Services;

namespace VelteVel.Views
{
	/// <summary>
	/// Carries the word to add to the custom dictionary and the finding that marked it.
	/// </summary>
	internal class AddWordEventArgs : EventArgs
	{
		public string Word;
		public Feedback FeedbackAddWord;

		public AddWordEventArgs(string strWord, Feedback feedbackAddWord)
		{
			this.Word = strWord;
			this.FeedbackAddWord = feedbackAddWord;
		}
	}
}
