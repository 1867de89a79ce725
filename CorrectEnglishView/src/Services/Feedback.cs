using System;

namespace VelteVel.Services
{
	/// <summary>
	/// One finding of a check: the span of the text it marks, the rule that found it, the advice
	/// and the suggested replacements, and what the user has done with it since. Grammar findings
	/// are GrammarFeedback; word-choice findings are plain Feedback with RuleClassID 1000 and up.
	/// Findings that belong together (the occurrences of one repeated phrase) are chained through
	/// Previous and Next, so ignoring or replacing one acts on the whole chain.
	/// </summary>
	public class Feedback
	{
		#region Members
		private string m_strText;
		private string m_strAdvice;
		private int m_intRuleClassID;
		private string m_strRuleClassLabel;
		private int m_intHighlightOffset;
		private int m_intHighlightLength;
		private string[] m_strSuggestions;
		private bool m_blnUpdated = false;
		private bool m_blnIgnored = false;
		private bool m_blnRuleValid = true;
		private string m_strExtractedText;
		private Feedback m_FeedbackPrevious;
		private Feedback m_FeedbackNext;
		#endregion

		#region Constructors
		/// <summary>
		/// An empty finding; the parser fills it in.
		/// </summary>
		public Feedback()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The marked text, HighlightLength characters from HighlightOffset.
		/// </summary>
		public string Text
		{
			get { return m_strText; }
			set { m_strText = value; }
		}

		/// <summary>
		/// The advice shown for the finding; the part before the first line break is the summary.
		/// </summary>
		public string Advice
		{
			get { return m_strAdvice; }
			set { m_strAdvice = value; }
		}

		/// <summary>
		/// The rule class: 22 is spelling, below 1000 grammar, 1000 and above word choice.
		/// </summary>
		public int RuleClassID
		{
			get { return m_intRuleClassID; }
			set { m_intRuleClassID = value; }
		}

		/// <summary>
		/// The rule class name shown as the title of the finding.
		/// </summary>
		public string RuleClassLabel
		{
			get { return m_strRuleClassLabel; }
			set { m_strRuleClassLabel = value; }
		}

		/// <summary>
		/// Start of the marked span in the checked text; -1 when the service's value was unreadable.
		/// </summary>
		public int HighlightOffset
		{
			get { return m_intHighlightOffset; }
			set { m_intHighlightOffset = value; }
		}

		/// <summary>
		/// Length of the marked span; -1 when the service's value was unreadable.
		/// </summary>
		public int HighlightLength
		{
			get { return m_intHighlightLength; }
			set { m_intHighlightLength = value; }
		}

		/// <summary>
		/// The suggested replacements, best first; null when there are none.
		/// </summary>
		public string[] Suggestions
		{
			get { return m_strSuggestions; }
			set { m_strSuggestions = value; }
		}

		/// <summary>
		/// True once the marked text has been replaced.
		/// </summary>
		public bool Updated
		{
			get { return m_blnUpdated; }
			set { m_blnUpdated = value; }
		}

		/// <summary>
		/// True once the user has ignored the finding.
		/// </summary>
		public bool Ignored
		{
			get { return m_blnIgnored; }
			set { m_blnIgnored = value; }
		}

		/// <summary>
		/// False when the finding's rule was switched off at the time of the check.
		/// </summary>
		public bool RuleValid
		{
			get { return m_blnRuleValid; }
			set { m_blnRuleValid = value; }
		}

		/// <summary>
		/// The sentence around the marked text, for the error report.
		/// </summary>
		public string ExtractedText
		{
			get { return m_strExtractedText; }
			set { m_strExtractedText = value; }
		}

		/// <summary>
		/// The finding before this one in its chain, or null for the first.
		/// </summary>
		public Feedback Previous
		{
			get { return m_FeedbackPrevious; }
		}

		/// <summary>
		/// The finding after this one in its chain, or null for the last.
		/// </summary>
		public Feedback Next
		{
			get { return m_FeedbackNext; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// A finding is no longer to be acted on once it is ignored, replaced, or its rule was off.
		/// </summary>
		public bool IsInvalid()
		{
			return m_blnIgnored || m_blnUpdated || !m_blnRuleValid;
		}

		/// <summary>
		/// Puts feedbackNext after this finding in the chain.
		/// </summary>
		internal void Link(Feedback feedbackNext)
		{
			m_FeedbackNext = feedbackNext;
			feedbackNext.m_FeedbackPrevious = this;
		}
		#endregion
	}
}
