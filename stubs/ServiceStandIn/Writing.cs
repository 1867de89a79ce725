// Stand-in for the maker's web services: spelling & grammar (getGrammar), readability (getReadability),
// essay scoring (gradeEssay) and word choice (getXml). Every answer is computed from the sent text:
// spelling against Debian's word list (wamerican), a few plain grammar rules, public readability formulas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ServiceStandIn
{
	/// <summary>A word of the text and where it starts (UTF-16 units).</summary>
	internal class Word
	{
		public int Offset;
		public string Text;
		public int End
		{
			get { return Offset + Text.Length; }
		}
	}

	/// <summary>One finding of the checker.</summary>
	internal class Finding
	{
		public int RuleID;
		public int Offset;
		public int Length;
		public string Advice;
		public string[] Suggestions;
	}

	/// <summary>Figures measured on a text.</summary>
	internal class Stats
	{
		public int Words, Sentences, Syllables, Letters, Paragraphs, Passive, SimplexVerbGroups, ComplexVerbGroups, LongWords, Transitions;
		public List<int> SentenceLengths = new List<int>();
		public double FK, FRE, CL;
	}

	/// <summary>The writing-check services.</summary>
	internal static class Writing
	{
		#region Rules and word lists
		// Rule IDs as GrammarRuleConstants numbers them (003 ProofingCorrectEnglishClasses.cs).
		public const int INCORRECT_ARTICLES = 2;
		public const int FORMAT = 21;
		public const int SPELLING = 22;
		public const int CAPITALIZATION = 43;
		public const int DOUBLED_WORD = 54;
		// Word-choice rule IDs as wordchoice_rules_final.xml numbers them.
		public const int WC_OVERUSED_WORD = 1001;
		public const int WC_WEAK_WORD = 1002;

		private static readonly Dictionary<int, string[]> s_Rules = new Dictionary<int, string[]>
		{
			{ INCORRECT_ARTICLES, new[] { "Incorrect article", "Use \"an\" before a vowel sound and \"a\" before a consonant sound" } },
			{ FORMAT, new[] { "Extra spaces", "More than one space between words" } },
			{ SPELLING, new[] { "Spelling", "Possible spelling error" } },
			{ CAPITALIZATION, new[] { "Capitalization", "A sentence and the pronoun \"I\" begin with a capital letter" } },
			{ DOUBLED_WORD, new[] { "Doubled word", "The same word twice in a row" } },
		};

		private static readonly HashSet<string> s_Aux = new HashSet<string> { "am", "is", "are", "was", "were", "be", "been", "being", "have", "has", "had", "do", "does", "did", "will", "would", "shall", "should", "can", "could", "may", "might", "must" };
		private static readonly HashSet<string> s_Be = new HashSet<string> { "am", "is", "are", "was", "were", "be", "been", "being" };
		private static readonly HashSet<string> s_Participles = new HashSet<string> { "done", "made", "given", "taken", "seen", "written", "known", "shown", "built", "found", "held", "kept", "left", "lost", "paid", "put", "read", "said", "sent", "set", "sold", "told", "thought", "understood", "won", "caught", "brought", "bought", "taught", "chosen", "spoken", "broken", "driven", "eaten", "forgotten", "hidden", "stolen", "worn", "born", "drawn", "grown", "thrown", "begun", "run", "cut", "hit", "hurt", "let", "meant", "heard", "felt", "led", "met", "beaten", "bitten", "fallen", "frozen", "proven", "shaken", "sworn", "torn" };
		private static readonly HashSet<string> s_Abbreviations = new HashSet<string> { "etc", "vs", "mr", "mrs", "ms", "dr", "st", "cf", "jr", "sr", "no", "fig", "approx" };
		private static readonly HashSet<string> s_TransitionWords = new HashSet<string> { "first", "second", "third", "finally", "however", "therefore", "moreover", "furthermore", "consequently", "thus", "also", "next", "then", "conclusion", "example", "additionally", "meanwhile", "similarly", "instead", "because" };
		private static readonly Dictionary<string, string[]> s_WeakWords = new Dictionary<string, string[]>
		{
			{ "very", new[] { "extremely", "highly", "remarkably" } },
			{ "really", new[] { "truly", "genuinely", "indeed" } },
			{ "thing", new[] { "item", "matter", "aspect" } },
			{ "things", new[] { "items", "matters", "aspects" } },
			{ "stuff", new[] { "material", "belongings", "items" } },
			{ "good", new[] { "excellent", "effective", "favorable" } },
			{ "bad", new[] { "poor", "harmful", "inferior" } },
			{ "nice", new[] { "pleasant", "kind", "agreeable" } },
			{ "got", new[] { "received", "obtained", "became" } },
			{ "a lot", new[] { "many", "much", "a great deal" } },
			{ "lots", new[] { "many", "plenty" } },
			{ "big", new[] { "large", "substantial", "major" } },
			{ "basically", new[] { "essentially", "fundamentally" } },
			{ "actually", new[] { "in fact", "indeed" } },
			{ "kind of", new[] { "somewhat", "rather" } },
			{ "sort of", new[] { "somewhat", "rather" } },
			{ "totally", new[] { "completely", "entirely" } },
			{ "interesting", new[] { "intriguing", "compelling", "engaging" } },
		};
		private static readonly Regex s_WeakRegex = new Regex(@"\b(" + string.Join("|", s_WeakWords.Keys.Select(k => k.Replace(" ", @"\s+")).ToArray()) + @")\b", RegexOptions.IgnoreCase);
		private static readonly Regex s_WordRegex = new Regex(@"[\p{L}\p{N}]+(?:['\u2019][\p{L}]+)*");

		private static HashSet<string> s_Dictionary;
		private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string[]> s_Suggestions = new System.Collections.Concurrent.ConcurrentDictionary<string, string[]>();

		/// <summary>Debian's wamerican word list, read once.</summary>
		private static HashSet<string> Dictionary
		{
			get
			{
				if (s_Dictionary == null)
				{
					s_Dictionary = new HashSet<string>(File.ReadAllLines("/usr/share/dict/american-english"), StringComparer.Ordinal);
				}
				return s_Dictionary;
			}
		}
		#endregion

		#region Text analysis
		/// <summary>The words of a text, in order.</summary>
		public static List<Word> Words(string strText)
		{
			return s_WordRegex.Matches(strText).Cast<System.Text.RegularExpressions.Match>().Select(m => new Word { Offset = m.Index, Text = m.Value }).ToList();
		}

		/// <summary>True when the text between two words ends a sentence (not after an abbreviation or an initial).</summary>
		private static bool EndsSentence(string strText, Word prev, int intNextOffset)
		{
			string strGap = strText.Substring(prev.End, intNextOffset - prev.End);
			if (strGap.IndexOfAny(new[] { '.', '!', '?' }) < 0)
			{
				return false;
			}
			return !(strGap.StartsWith(".") && (prev.Text.Length == 1 || s_Abbreviations.Contains(prev.Text.ToLowerInvariant())));
		}

		private static bool Known(string strWord)
		{
			strWord = strWord.Replace('\u2019', '\'');
			if (Dictionary.Contains(strWord) || Dictionary.Contains(strWord.ToLowerInvariant()))
			{
				return true;
			}
			return strWord.EndsWith("'s", StringComparison.OrdinalIgnoreCase) && strWord.Length > 2 && Known(strWord.Substring(0, strWord.Length - 2));
		}

		private static IEnumerable<string> Edits(string strWord)
		{
			const string ALPHABET = "abcdefghijklmnopqrstuvwxyz'";
			for (int i = 0; i <= strWord.Length; i++)
			{
				if (i < strWord.Length)
				{
					yield return strWord.Remove(i, 1);
				}
				if (i < strWord.Length - 1)
				{
					yield return strWord.Substring(0, i) + strWord[i + 1] + strWord[i] + strWord.Substring(i + 2);
				}
				foreach (char c in ALPHABET)
				{
					if (i < strWord.Length)
					{
						yield return strWord.Substring(0, i) + c + strWord.Substring(i + 1);
					}
					yield return strWord.Insert(i, c.ToString());
				}
			}
		}

		/// <summary>Words of the list one edit away, best first, in the word's case.</summary>
		private static string[] Suggest(string strWord)
		{
			return s_Suggestions.GetOrAdd(strWord, SuggestNew);
		}

		private static string[] SuggestNew(string strWord)
		{
			string strLower = strWord.ToLowerInvariant();
			List<string> lst = Edits(strLower).Where(e => e != strLower && Dictionary.Contains(e)).Distinct().ToList();
			bool blnCapital = char.IsUpper(strWord[0]);
			// Best first: same first and last letter, a left-out letter or swapped letters, not a tiny word.
			return lst.OrderByDescending(s => (s[0] == strLower[0] ? 2 : 0) + (s[s.Length - 1] == strLower[strLower.Length - 1] ? 1 : 0)
					+ (s.Length == strLower.Length + 1 || (s.Length == strLower.Length && s.OrderBy(c => c).SequenceEqual(strLower.OrderBy(c => c))) ? 1 : 0)
					- (s.Length <= 2 ? 1 : 0))
				.ThenBy(s => s, StringComparer.Ordinal).Take(5)
				.Select(s => blnCapital ? char.ToUpperInvariant(s[0]) + s.Substring(1) : s).ToArray();
		}

		private static bool VowelSound(string strWord)
		{
			string s = strWord.ToLowerInvariant();
			foreach (string strPrefix in new[] { "uni", "use", "usu", "uti", "eu", "one", "once", "ure", "uro" })
			{
				if (s.StartsWith(strPrefix, StringComparison.Ordinal))
				{
					return false;
				}
			}
			foreach (string strPrefix in new[] { "hour", "honest", "honor", "honour", "heir" })
			{
				if (s.StartsWith(strPrefix, StringComparison.Ordinal))
				{
					return true;
				}
			}
			return "aeiou".IndexOf(s[0]) >= 0;
		}

		/// <summary>Spelling and the plain grammar rules over the text, in text order.</summary>
		public static List<Finding> Check(string strText)
		{
			List<Finding> lst = new List<Finding>();
			List<Word> words = Words(strText);
			for (int i = 0; i < words.Count; i++)
			{
				Word w = words[i];
				Word prev = i > 0 ? words[i - 1] : null;
				bool blnAdjacent = prev != null && strText.Substring(prev.End, w.Offset - prev.End).Trim().Length == 0;
				bool blnAlpha = w.Text.All(c => !char.IsDigit(c));
				if (blnAlpha && !(w.Text.Length > 1 && w.Text.All(c => !char.IsLower(c))) && !Known(w.Text))
				{
					lst.Add(new Finding { RuleID = SPELLING, Offset = w.Offset, Length = w.Text.Length,
						Advice = "\"" + w.Text + "\" is not in the dictionary. Check its spelling.", Suggestions = Suggest(w.Text) });
				}
				bool blnDoubled = blnAdjacent && blnAlpha && string.Equals(prev.Text, w.Text, StringComparison.OrdinalIgnoreCase);
				if (blnDoubled)
				{
					lst.Add(new Finding { RuleID = DOUBLED_WORD, Offset = prev.Offset, Length = w.End - prev.Offset,
						Advice = "The word \"" + w.Text + "\" is repeated.", Suggestions = new[] { prev.Text } });
				}
				if (blnAdjacent && !blnDoubled && blnAlpha && char.IsLetter(w.Text[0]) && !(w.Text.Length > 1 && w.Text.All(c => !char.IsLower(c))))
				{
					string strArticle = prev.Text.ToLowerInvariant();
					string strRight = strArticle == "a" && VowelSound(w.Text) ? "an" : strArticle == "an" && !VowelSound(w.Text) ? "a" : null;
					if (strRight != null)
					{
						if (char.IsUpper(prev.Text[0]))
						{
							strRight = char.ToUpperInvariant(strRight[0]) + strRight.Substring(1);
						}
						lst.Add(new Finding { RuleID = INCORRECT_ARTICLES, Offset = prev.Offset, Length = w.End - prev.Offset,
							Advice = "Use \"" + strRight.ToLowerInvariant() + "\" before \"" + w.Text + "\".",
							Suggestions = new[] { strRight + strText.Substring(prev.End, w.End - prev.End) } });
					}
				}
				bool blnStart = prev == null || EndsSentence(strText, prev, w.Offset);
				if ((blnStart && char.IsLower(w.Text[0])) || (w.Text == "i" && (w.End == strText.Length || strText[w.End] != '.')))
				{
					string strFixed = char.ToUpperInvariant(w.Text[0]) + w.Text.Substring(1);
					lst.Add(new Finding { RuleID = CAPITALIZATION, Offset = w.Offset, Length = w.Text.Length,
						Advice = w.Text == "i" ? "Write the pronoun \"I\" as a capital letter." : "Begin the sentence with a capital letter: \"" + strFixed + "\".",
						Suggestions = new[] { strFixed } });
				}
			}
			foreach (System.Text.RegularExpressions.Match m in Regex.Matches(strText, @"(?<=\S) {2,}(?=\S)"))
			{
				lst.Add(new Finding { RuleID = FORMAT, Offset = m.Index, Length = m.Length,
					Advice = "Use a single space between words.", Suggestions = new[] { " " } });
			}
			return lst.OrderBy(f => f.Offset).ToList();
		}

		private static int Syllables(string strWord)
		{
			string s = strWord.ToLowerInvariant();
			int n = Regex.Matches(s, "[aeiouy]+").Count;
			if (n > 1 && s.EndsWith("e") && !s.EndsWith("le"))
			{
				n--;
			}
			return Math.Max(1, n);
		}

		/// <summary>Counts and readability figures of a text.</summary>
		public static Stats Measure(string strText)
		{
			Stats st = new Stats();
			List<Word> words = Words(strText);
			st.Paragraphs = strText.Split('\n').Count(l => s_WordRegex.IsMatch(l));
			List<List<Word>> sentences = new List<List<Word>>();
			for (int i = 0; i < words.Count; i++)
			{
				if (i == 0 || EndsSentence(strText, words[i - 1], words[i].Offset) || strText.IndexOf('\n', words[i - 1].End, words[i].Offset - words[i - 1].End) >= 0)
				{
					sentences.Add(new List<Word>());
				}
				sentences[sentences.Count - 1].Add(words[i]);
				int intSyllables = Syllables(words[i].Text);
				st.Syllables += intSyllables;
				st.Letters += words[i].Text.Count(char.IsLetter);
				st.LongWords += words[i].Text.Length >= 7 ? 1 : 0;
				st.Transitions += s_TransitionWords.Contains(words[i].Text.ToLowerInvariant()) ? 1 : 0;
			}
			st.Words = words.Count;
			st.Sentences = sentences.Count;
			foreach (List<Word> sentence in sentences)
			{
				st.SentenceLengths.Add(sentence.Count);
				// A verb group: a run of auxiliaries and -ed forms ("has been taken"); passive when a form
				// of "be" is followed by a participle. A sentence with none still has one simple verb.
				int intGroups = 0;
				for (int i = 0; i < sentence.Count; i++)
				{
					int intLength = 0;
					bool blnBe = false, blnPassive = false;
					while (i < sentence.Count)
					{
						string w = sentence[i].Text.ToLowerInvariant();
						bool blnParticiple = (w.Length > 3 && w.EndsWith("ed")) || s_Participles.Contains(w);
						if (s_Aux.Contains(w) || (w.Length > 3 && w.EndsWith("ed")) || (blnBe && blnParticiple))
						{
							blnPassive |= blnBe && blnParticiple;
							blnBe |= s_Be.Contains(w);
							intLength++;
							i++;
						}
						else if (intLength > 0 && (w == "not" || w.EndsWith("ly")) && i + 1 < sentence.Count)
						{
							i++;
						}
						else
						{
							break;
						}
					}
					if (intLength > 0)
					{
						intGroups++;
						st.Passive += blnPassive ? 1 : 0;
						if (intLength == 1)
						{
							st.SimplexVerbGroups++;
						}
						else
						{
							st.ComplexVerbGroups++;
						}
					}
				}
				if (intGroups == 0)
				{
					st.SimplexVerbGroups++;
				}
			}
			if (st.Words > 0)
			{
				double dblWPS = (double)st.Words / st.Sentences;
				double dblSPW = (double)st.Syllables / st.Words;
				st.FRE = Math.Round(206.835 - 1.015 * dblWPS - 84.6 * dblSPW, 2);
				st.FK = Math.Round(0.39 * dblWPS + 11.8 * dblSPW - 15.59, 2);
				st.CL = Math.Round(0.0588 * (100.0 * st.Letters / st.Words) - 0.296 * (100.0 * st.Sentences / st.Words) - 15.8, 2);
			}
			return st;
		}
		#endregion

		#region Services
		/// <summary>getGrammar: Axis-style RPC/encoded answer with multiRefs, as GrammarXMLProcessor reads it.</summary>
		public static Response Grammar(Request req)
		{
			if (req.Operation != "getGrammar")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			DateTime dtStart = DateTime.Now;
			List<Finding> lst = Check(req.Arg("essayText") ?? "");
			StringBuilder sb = new StringBuilder();
			sb.Append("<ns1:getGrammarResponse soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:ns1=\"http://service.essayscoring.example/iws/services/Grammar\"><getGrammarReturn href=\"#id0\"/></ns1:getGrammarResponse>");
			sb.Append("<multiRef id=\"id0\" soapenc:root=\"0\" soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" xsi:type=\"ns2:GrammarResult\" xmlns:ns2=\"urn:Intellimetric-Grammar\">");
			sb.Append(Program.Typed("resultCode", "string", "OK"));
			sb.Append(Program.Typed("processTime", "float", (int)(DateTime.Now - dtStart).TotalMilliseconds));
			sb.AppendFormat("<feedback xsi:type=\"soapenc:Array\" soapenc:arrayType=\"ns2:GrammarFeedback[{0}]\">", lst.Count);
			for (int i = 0; i < lst.Count; i++)
			{
				sb.AppendFormat("<item href=\"#id{0}\"/>", i + 1);
			}
			sb.Append("</feedback></multiRef>");
			for (int i = 0; i < lst.Count; i++)
			{
				Finding f = lst[i];
				sb.AppendFormat("<multiRef id=\"id{0}\" soapenc:root=\"0\" soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" xsi:type=\"ns2:GrammarFeedback\" xmlns:ns2=\"urn:Intellimetric-Grammar\">", i + 1);
				sb.Append(Program.Typed("ruleClassID", "int", f.RuleID));
				sb.Append(Program.Typed("ruleClassLabel", "string", s_Rules[f.RuleID][0]));
				sb.Append(Program.Typed("ruleClassDescription", "string", s_Rules[f.RuleID][1]));
				sb.Append(Program.Typed("highlightOffset", "int", f.Offset));
				sb.Append(Program.Typed("highlightLength", "int", f.Length));
				sb.Append(Program.Typed("advice", "string", f.Advice));
				sb.AppendFormat("<suggestions1 xsi:type=\"soapenc:Array\" soapenc:arrayType=\"xsd:string[{0}]\">", f.Suggestions.Length);
				foreach (string s in f.Suggestions)
				{
					sb.Append("<suggestions1 xsi:type=\"soapenc:string\">").Append(Program.Esc(s)).Append("</suggestions1>");
				}
				sb.Append("</suggestions1></multiRef>");
			}
			return Program.Envelope(sb.ToString());
		}

		/// <summary>getReadability: RPC/encoded ReadabilityResult with its statistics inline.</summary>
		public static Response Readability(Request req)
		{
			if (req.Operation != "getReadability")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			Stats st = Measure(req.Arg("essayText") ?? "");
			StringBuilder sb = new StringBuilder();
			sb.Append("<getReadabilityReturn xsi:type=\"ns2:ReadabilityResult\" xmlns:ns2=\"urn:Intellimetric-Readability\">");
			sb.Append(Program.Typed("resultCode", "string", st.Words > 0 ? "OK" : "NO_TEXT"));
			sb.Append(Program.Typed("processTime", "float", 0));
			sb.Append("<statistics xsi:type=\"ns2:ReadabilityStatistics\">");
			sb.Append(Program.Typed("CLGradeLevel", "double", st.CL));
			sb.Append(Program.Typed("FKGradeLevel", "double", st.FK));
			sb.Append(Program.Typed("fleschReadingEase", "double", st.FRE));
			sb.Append(Program.Typed("gradeLevel", "double", Math.Round((st.FK + st.CL) / 2, 2)));
			sb.Append(Program.Typed("numComplexVerbGroups", "long", st.ComplexVerbGroups));
			sb.Append(Program.Typed("numLetters", "long", st.Letters));
			sb.Append(Program.Typed("numParagraphs", "long", st.Paragraphs));
			sb.Append(Program.Typed("numPassiveVerbGroups", "long", st.Passive));
			sb.Append(Program.Typed("numSentences", "long", st.Sentences));
			sb.Append(Program.Typed("numSimplexVerbGroups", "long", st.SimplexVerbGroups));
			sb.Append(Program.Typed("numSyllables", "long", st.Syllables));
			sb.Append(Program.Typed("numWords", "long", st.Words));
			sb.Append("</statistics></getReadabilityReturn>");
			return Program.Rpc("getReadability", "http://service.essayscoring.example/iws/services/Readability", sb.ToString());
		}

		private static float Band(double dblValue, params double[] limits)
		{
			return 1 + limits.Count(l => dblValue >= l);
		}

		/// <summary>gradeEssay (document/literal): scores 1-6 from the text's figures and its error rate.</summary>
		public static Response Essay(Request req)
		{
			if (req.Operation != "gradeEssay")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			DateTime dtStart = DateTime.Now;
			string strText = req.Arg("essayText") ?? "";
			Stats st = Measure(strText);
			// The prompt code names the level: elementary and middle school essays may be shorter.
			string strPrompt = req.Arg("promptCode") ?? "";
			double dblScale = strPrompt.StartsWith("ES") ? 0.5 : strPrompt.StartsWith("MS") ? 0.75 : 1.0;
			float fltFocus = Band(st.Words / dblScale, 50, 100, 150, 250, 350);
			float fltContent = Band(st.LongWords / dblScale, 3, 8, 15, 25, 40);
			float fltOrganization = (float)Math.Round((Band(st.Paragraphs, 2, 3, 4, 5, 6) + Band(st.Transitions, 1, 2, 4, 6, 8)) / 2, MidpointRounding.AwayFromZero);
			double dblAverage = st.Sentences > 0 ? (double)st.Words / st.Sentences : 0;
			double dblSpread = st.Sentences > 0 ? Math.Sqrt(st.SentenceLengths.Average(n => (n - dblAverage) * (n - dblAverage))) : 0;
			int intVerbGroups = st.SimplexVerbGroups + st.ComplexVerbGroups - st.Passive;
			float fltStyle = 6 - (dblAverage < 8 || dblAverage > 30 ? 2 : dblAverage < 12 || dblAverage > 22 ? 1 : 0) - (dblSpread < 3 ? 1 : 0)
				- (intVerbGroups > 0 && (double)st.Passive / intVerbGroups > 0.2 ? 1 : 0);
			double dblErrorRate = st.Words > 0 ? 100.0 * Check(strText).Count / st.Words : 100;
			float fltMechanics = 7 - Band(dblErrorRate, 0.001, 1, 2, 4, 8);
			// In EssayScoreDimensionConstants order: focus, content, organization, style, mechanics.
			float[] scores = { fltFocus, fltContent, fltOrganization, Math.Max(1, fltStyle), fltMechanics };
			StringBuilder sb = new StringBuilder("<gradeEssayResponse xmlns=\"urn:Intellimetric-Essay\"><gradeEssayReturn>");
			sb.AppendFormat(CultureInfo.InvariantCulture, "<holisticScore>{0}</holisticScore><dimensionalScores>", Math.Round(scores.Average(), MidpointRounding.AwayFromZero));
			foreach (float flt in scores)
			{
				sb.AppendFormat(CultureInfo.InvariantCulture, "<double>{0}</double>", flt);
			}
			sb.AppendFormat(CultureInfo.InvariantCulture, "</dimensionalScores><processTime>{0}</processTime></gradeEssayReturn></gradeEssayResponse>", (int)(DateTime.Now - dtStart).TotalMilliseconds);
			return Program.Envelope(sb.ToString());
		}

		private static string Key(System.Text.RegularExpressions.Match m)
		{
			return Regex.Replace(m.Value.ToLowerInvariant(), @"\s+", " ");
		}

		/// <summary>getXml: the weak or overused words of the text, as an escaped XML string.</summary>
		public static Response WordChoice(Request req)
		{
			if (req.Operation != "getXml")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			string strText = req.Arg("fileText") ?? "";
			List<System.Text.RegularExpressions.Match> matches = s_WeakRegex.Matches(strText).Cast<System.Text.RegularExpressions.Match>().ToList();
			Dictionary<string, int> counts = matches.GroupBy(Key).ToDictionary(g => g.Key, g => g.Count());
			StringBuilder sb = new StringBuilder("<wordchoice>");
			foreach (System.Text.RegularExpressions.Match m in matches)
			{
				string strKey = Key(m);
				int intCount = counts[strKey];
				// Offsets count UTF-16 characters of the sent text; "word" chains the occurrences of one phrase.
				sb.AppendFormat(CultureInfo.InvariantCulture, "<feedback offset=\"{0}\" length=\"{1}\" ruleid=\"{2}\" label=\"{3}\" word=\"{4}\"><advice>{5}</advice>",
					m.Index, m.Length, intCount > 1 ? WC_OVERUSED_WORD : WC_WEAK_WORD, intCount > 1 ? "Overused word" : "Weak word", Program.Esc(strKey),
					Program.Esc("\"" + m.Value + "\" is a weak or overused word" + (intCount > 1 ? "; it appears " + intCount + " times" : "") + ". Consider a more precise word."));
				foreach (string s in s_WeakWords[strKey])
				{
					sb.Append("<suggestion>").Append(Program.Esc(s)).Append("</suggestion>");
				}
				sb.Append("</feedback>");
			}
			sb.Append("</wordchoice>");
			return Program.Rpc("getXml", "http://192.168.200:8080/wordchoice/services/WordChoiceService", Program.Typed("getXmlReturn", "string", sb.ToString()));
		}
		#endregion
	}
}
