using System;
using System.Collections;
using System.IO;
using System.Xml;

using VelteVel.Services;

namespace VelteVel.Views
{
	/// <summary>
	/// Turns the word-choice service's answer into Feedback objects, beside MCNResultProcessor and
	/// BLDResultProcessor. The answer reads:
	/// &lt;wordchoice&gt;&lt;feedback offset="4" length="9" ruleid="1001" label="Repeated phrase" word="very good"&gt;
	/// &lt;advice&gt;...&lt;/advice&gt;&lt;suggestion&gt;...&lt;/suggestion&gt;...&lt;/feedback&gt;...&lt;/wordchoice&gt;
	/// Offsets count characters of the checked text. Findings with the same ruleid and word are
	/// chained (Previous/Next), so they are ignored or replaced together.
	/// </summary>
	public class WordChoiceResultProcessor
	{
		#region Members
		private ArrayList m_lstMergedFeedbacks = new ArrayList();
		#endregion

		/// <summary>
		/// A processor for one answer.
		/// </summary>
		public WordChoiceResultProcessor()
		{
		}

		/// <summary>
		/// The first finding of each chain, one per distinct phrase, in the order of the answer.
		/// Filled by Process.
		/// </summary>
		public IList MergedFeedbacks
		{
			get { return m_lstMergedFeedbacks; }
		}

		/// <summary>
		/// Reads strXML, the answer for strText, and returns its findings. A span outside the text
		/// is dropped; an answer that is not of the shape above throws.
		/// </summary>
		public IList Process(string strXML, string strText)
		{
			ArrayList lstFeedbacks = new ArrayList();
			Hashtable hstLastOfChain = new Hashtable();
			m_lstMergedFeedbacks.Clear();

			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			XmlDocument doc = new XmlDocument();
			doc.Load(XmlReader.Create(new StringReader(strXML), settings));
			if (doc.DocumentElement.Name != "wordchoice")
			{
				throw new XmlException("Not a word-choice answer: " + doc.DocumentElement.Name);
			}

			foreach (XmlElement el in doc.DocumentElement.SelectNodes("feedback"))
			{
				Feedback fb = new Feedback();
				fb.HighlightOffset = XmlConvert.ToInt32(el.GetAttribute("offset"));
				fb.HighlightLength = XmlConvert.ToInt32(el.GetAttribute("length"));
				fb.RuleClassID = XmlConvert.ToInt32(el.GetAttribute("ruleid"));
				if (fb.HighlightOffset < 0 || fb.HighlightLength <= 0 || fb.HighlightOffset + fb.HighlightLength > strText.Length)
				{
					continue;
				}
				fb.Text = strText.Substring(fb.HighlightOffset, fb.HighlightLength);
				fb.RuleClassLabel = el.GetAttribute("label");
				XmlNode nodeAdvice = el.SelectSingleNode("advice");
				fb.Advice = (nodeAdvice == null) ? null : nodeAdvice.InnerText;
				XmlNodeList lstSuggestions = el.SelectNodes("suggestion");
				if (lstSuggestions.Count > 0)
				{
					fb.Suggestions = new string[lstSuggestions.Count];
					for (int i = 0; i < lstSuggestions.Count; i++)
					{
						fb.Suggestions[i] = lstSuggestions[i].InnerText;
					}
				}
				// A finding of a rule that is switched off is kept but not marked, as for grammar.
				Rule rule = ConsoleWindow.Rules[fb.RuleClassID] as Rule;
				if (rule != null && !rule.Active)
				{
					fb.RuleValid = false;
				}

				string strWord = el.HasAttribute("word") ? el.GetAttribute("word") : fb.Text;
				string strChainKey = fb.RuleClassID + "\n" + strWord.ToLowerInvariant();
				Feedback fbLast = hstLastOfChain[strChainKey] as Feedback;
				if (fbLast == null)
				{
					m_lstMergedFeedbacks.Add(fb);
				}
				else
				{
					fbLast.Link(fb);
				}
				hstLastOfChain[strChainKey] = fb;
				lstFeedbacks.Add(fb);
			}
			return lstFeedbacks;
		}
	}
}
