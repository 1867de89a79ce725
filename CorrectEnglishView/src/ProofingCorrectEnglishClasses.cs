/*
 * Holds rule data: a RuleSet groups Rule objects, each Rule keeps per-language Description texts
 * and a highlight colour, and the view-side classes load rule colours from XML and name rule IDs
 * as constants. Colours are stored twice: as a Color behind an XmlIgnore property, and as an int
 * ARGB field that serializers can write. The property setters keep the int in step with the Color.
 * Rule.GetDescription and GetLongDescription reduce a culture ID to a language ID, pick the
 * matching Description and rewrite a "/s" marker for US or UK English. RuleColor.LoadXML reads
 * colours by name from a stream of rule elements.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace VelteVel
{
    /// <summary>
    /// A ruleset consists of a collection of rules.
    /// </summary>
	public class RuleSet
	{
        /// <summary>
        /// Rules is a plain array that stays null until something assigns it; RuleSet itself never
        /// fills it.
        /// </summary>
        public string Name;
        public Rule[] Rules;
        /// <summary>
        /// ARGB form of ColorCode, which is what serialization writes, since the Color property is
        /// XmlIgnore. It follows ColorCode only one way: writing this field does not change
        /// m_clrCode, so set the colour through ColorCode to keep both in step.
        /// </summary>
        public int ColorCodeValue;

        /// <summary>
        /// Default colour of a new rule set; the constructor copies it into ColorCodeValue so both
        /// forms agree from the start.
        /// </summary>
        private Color m_clrCode = Color.FromArgb(130, 175, 211);

        [XmlIgnore]
        public Color ColorCode
        {
            get
            {
                return m_clrCode;
            }
            set
            {
                m_clrCode = value;
                // Keeps the serializable int in step with the colour; Color.ToArgb packs alpha,
                // red, green and blue into one int.
                ColorCodeValue = value.ToArgb();
            }
        }

        public RuleSet()
        {
            // only in case it messes up (otherwise XML serialization might not work)
            ColorCodeValue = m_clrCode.ToArgb();
        }
	}

	/// <summary>
	/// One proofing rule: a numeric ID, an on/off flag, a highlight colour, and lists of short and
	/// long descriptions in several languages. NonSerialized and XmlIgnore together leave Name and
	/// Descriptions out of both binary and XML serialization, while LongDescriptions,
	/// ColorCodeValue and the flags are written.
	/// </summary>
	[Serializable]
	public class Rule
	{
        [NonSerialized]
        [XmlIgnore]
        public string Name;
        public int ID;

        /// <summary>
        /// Backing colour for ColorCode. It stays Color.Empty (ARGB 0) until ColorCode is set, and
        /// ColorCodeValue starts at 0 to match.
        /// </summary>
        private Color m_clrCode;
		
        /// <summary>
        /// Short descriptions read by GetDescription. Every entry must be a Description, because
        /// the lookup casts with as and then reads LanguageID. A deserialized Rule gets no entries
        /// here from the stream.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public ArrayList Descriptions = new ArrayList();
		
        /// <summary>
        /// Long texts read by GetLongDescription, with the same Description-only rule; unlike
        /// Descriptions, this list is serialized.
        /// </summary>
        public ArrayList LongDescriptions = new ArrayList();

        public int ColorCodeValue;
		
        public bool FullSentenceHighlighting = false;
		public bool Active = true;

		[XmlIgnore]
		public Color ColorCode
		{
			get
			{
				return m_clrCode;
			}
			set
			{
				m_clrCode = value;
				// Same one-way sync as RuleSet.ColorCode.
				ColorCodeValue = value.ToArgb();
			}
		}

		public Rule()
		{
		}

        /// <summary>
        /// Sets only ID and Name; the colour stays empty and both description lists start empty.
        /// </summary>
        public Rule(int intID, string strName)
		{
			ID = intID;
			Name = strName;
		}

        /// <summary>
        /// Maps the culture ID to a primary language ID, then returns the text of the last
        /// Description with that language. If none matches, it uses the last generic English (9)
        /// entry with "/s" turned into "s". Returns an empty string when nothing matches or the
        /// list is empty. Example: a stored "organi/se" gives "organise" for 2057 and "organize"
        /// for 1033.
        /// </summary>
        public string GetDescription(int intCultureID)
		{
            string strText = string.Empty;
            // Starts as the culture ID itself, so an ID not listed below is compared with
            // LanguageID unchanged.
            int intLangID = intCultureID; 

            // Folds each listed regional culture ID onto its language ID: English cases give 9,
            // French 12, German 7 and Spanish 10. For example, 3082 becomes 10 and -1 becomes 9.
            switch (intCultureID)
            {
                // English
                case -1:
                case 9:
                case 127:
                case 1033:
                case 2057:
                case 3081:
                case 4105:
                case 5129:
                case 6153:
                case 7177:
                case 8201:
                case 9225:
                case 10249:
                case 11273:
                case 12297:
                case 13321:
                    intLangID = 9;
                    break;
                // French
                case 12:
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                    intLangID = 12;
                    break;
                // German
                case 7:
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    intLangID = 7;
                    break;
                // Spanish
                case 10:
                case 2058:
                case 3082:
                case 4106:
                case 5130:
                case 6154:
                case 7178:
                case 8202:
                case 9226:
                case 10250:
                case 11274:
                case 12298:
                case 13322:
                case 14346:
                case 15370:
                case 16394:
                case 17418:
                case 18442:
                case 19466:
                case 20490:
                    intLangID = 10;
                    break;
            }

            // Set when any entry matched. The loop does not stop at the first match, so with
            // duplicate language IDs the later entry's text is returned.
            bool localeFound = false;
            for (int i = 0; i < Descriptions.Count; i++)
            {
                Description desc = Descriptions[i] as Description;

                if (desc.LanguageID == intLangID)
                {
                    strText = desc.Text;
                    // Only the exact cultures 1033 and 2057 rewrite "/s"; other English cultures
                    // such as 3081 get the stored text as is.
                    switch (intCultureID)
                    {
                        case 1033: // English - United States
                            strText = strText.Replace("/s", "z");
                            break;

                        case 2057: // English - United Kingdom
                            strText = strText.Replace("/s", "s");
                            break;
                    }
                    localeFound = true;
                }
            }

            if (!localeFound) // fall back to generic English
            {
                // Runs only when no entry matched the mapped language, for example culture 1036
                // with no French text. The English text then always gets the "s" form, whatever
                // the culture.
                for (int i = 0; i < Descriptions.Count; i++)
                {
                    Description desc = Descriptions[i] as Description;

                    if (desc.LanguageID == 9)
                    {
                        strText = desc.Text;
                        strText = strText.Replace("/s", "s");
                    }
                }
            }

			return strText;
		}

        /// <summary>
        /// Uses the same language mapping and "/s" handling as GetDescription and reads the
        /// LongDescriptions list. Unlike GetDescription, it has no English fallback, so an unmatched
        /// language returns an empty string.
        /// </summary>
        public string GetLongDescription(int intCultureID)
		{
			string strText = string.Empty;
            int intLangID = intCultureID;

            switch (intCultureID)
            {
                // English
                case -1:
                case 9:
                case 127:
                case 1033:
                case 2057:
                case 3081:
                case 4105:
                case 5129:
                case 6153:
                case 7177:
                case 8201:
                case 9225:
                case 10249:
                case 11273:
                case 12297:
                case 13321:
                    intLangID = 9;
                    break;
                // French
                case 12:
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                    intLangID = 12;
                    break;
                // German
                case 7:
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    intLangID = 7;
                    break;
                // Spanish
                case 10:
                case 2058:
                case 3082:
                case 4106:
                case 5130:
                case 6154:
                case 7178:
                case 8202:
                case 9226:
                case 10250:
                case 11274:
                case 12298:
                case 13322:
                case 14346:
                case 15370:
                case 16394:
                case 17418:
                case 18442:
                case 19466:
                case 20490:
                    intLangID = 10;
                    break;
            }

            // Same last-match-wins scan as GetDescription; if nothing matches, strText stays
            // empty.
            for (int i = 0; i < LongDescriptions.Count; i++)
            {
                Description desc = LongDescriptions[i] as Description;

                if (desc.LanguageID == intLangID)
                {
                    strText = desc.Text;
                    switch (intCultureID)
                    {
                        case 1033: // English - United States
                            strText = strText.Replace("/s", "z");
                            break;

                        case 2057: // English - United Kingdom
                            strText = strText.Replace("/s", "s");
                            break;
                    }
                }
            }

			return strText;
		}
	}

	/// <summary>
	/// Pairs one text with the language ID that the lookups compare against after mapping, such as
	/// 9 or 10.
	/// </summary>
	public class Description
	{
		public string Text;
		public int LanguageID;

		public Description(string strText, int intLanguageId)
		{
			Text = strText;
			LanguageID = intLanguageId;
		}
	}
}

namespace VelteVel.Views
{
    /// <summary>
    /// One colour entry read from XML; the rule ID and description stay as the strings found in the
    /// attributes.
    /// </summary>
    [ComVisible(false)]
    public class RuleColor
    {
        public string RuleID;
        public string Description;
        public Color ColorCode;

        public RuleColor(string strRuleId, string strDescription, Color clrCode)
        {
            RuleID = strRuleId;
            this.Description = strDescription;
            ColorCode = clrCode;
        }

        /// <summary>
        /// Scans the stream for every element named rule, at any depth, and builds a RuleColor from
        /// its id, name and color attributes, looking the colour up by name with Color.FromName.
        /// GetAttribute gives null for a missing attribute. Returns an empty array, not null, when
        /// no rule element is found.
        /// </summary>
        public static RuleColor[] LoadXML(Stream strm)
        {
            RuleColor[] arrRuleColors = null;
            XmlTextReader reader = new XmlTextReader(strm);
            // A null resolver stops the reader from fetching external DTDs or entities that the
            // document refers to.
            reader.XmlResolver = null;
            ArrayList list = new ArrayList();

            // MoveToContent puts the reader on the root element and Read then moves past it, so
            // the root is never taken as a rule even if it is named rule.
            reader.MoveToContent();
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "rule")
                {
                    RuleColor ruleColor = new RuleColor(reader.GetAttribute("id"), reader.GetAttribute("name"), Color.FromName(reader.GetAttribute("color")));
                    list.Add(ruleColor);
                }
            }
            reader.Close();

            // ToArray with the element type builds a typed RuleColor[], so the as cast succeeds.
            arrRuleColors = list.ToArray(typeof(RuleColor)) as RuleColor[];
            return arrRuleColors;
        }
    }

    /// <summary>
    /// Numeric IDs for grammar rules, 1 to 82, with -1 for an invalid rule; the private constructor
    /// keeps the class from being instantiated.
    /// </summary>
    [ComVisible(false)]
    public sealed class GrammarRuleConstants
    {
        public const int INVALID_RULE = -1;
        public const int ADVERBS_OR_ADJECTIVES = 1;
        public const int INCORRECT_ARTICLES = 2;
        public const int UNNECESSARY_ARTICLES = 3;
        public const int MISSING_ARTICLE = 4;
        public const int ARTICLE_AGREEMENT = 5;
        public const int WORDY_EXPRESSIONS2 = 6;
        public const int WORDY_EXPRESSIONS1 = 7;
        public const int CLICHES = 8;
        public const int COMPARATIVE_AND_SUPERLATIVE = 9;
        public const int NOUN_PHRASE_CONSISTENCY_GENERAL = 10;
        public const int SUBJECT_VERB_CONCORD_HERE_THERE = 11;
        public const int SUBJECT_VERB_CONCORD_GENERAL = 12;
        public const int MASS_VS_COUNT_ERRORS = 13;
        public const int SYNTAX_IN_YES_NO_QUESTIONS = 14;
        public const int SYNTAX_OF_WH_QUESTIONS = 15;
        public const int CONTRACTIONS = 16;
        public const int VAGUE_QUANTIFIERS = 17;
        public const int DOUBLE_NEGATIVES = 18;
        public const int ERRORS_WITH_IT_AND_THERE = 19;
        public const int VERB_GROUP_CONSISTENCY = 20;
        public const int FORMAT = 21;
        public const int SPELLING = 22;
        public const int PUNCTUATION = 23;
        public const int PUNCTUATION_ESL = 24;
        public const int TRANSITIVE_INTRANSITIVE_VERBS = 25;
        public const int ERRORS_IN_WORD_FORM = 26;
        public const int CLAUSE = 27;
        public const int WORD_COMPOUNDING = 28;
        public const int ARCHAIC_WORDS_OR_EXPRESSIONS = 29;
        public const int UNGRAMMATICAL_EXPRESSIONS = 30;
        public const int MISSPELLED_EXPRESSIONS = 31;
        public const int INFORMAL_EXPRESSIONS = 32;
        public const int OVERUSED_PHRASES = 33;
        public const int IDIOMATIC_EXPRESSIONS = 34;
        public const int REDUNDANT_EXPRESSIONS = 35;
        public const int SEXIST_WORDS_OR_EXPRESSIONS = 36;
        public const int GENDER_SPECIFIC_WORDS_OR_EXPRESSIONS = 37;
        public const int SPELL_AS_ONE_WORD_OR_TWO_WORDS = 38;
        public const int SOUND_ALIKE_WORDS = 39;
        public const int INFINITIVE_OR_GERUND1 = 40;
        public const int INFINITIVE_OR_GERUND2 = 41;
        public const int JARGON_WORDS_OR_EXPRESSIONS = 42;
        public const int CAPITALIZATION = 43;
        public const int SYSTEM_MESSAGES = 44;
        public const int WEAK_MODIFIERS = 45;
        public const int NON_STANDARD_MODIFIERS = 46;
        public const int STOCK_PHRASES = 47;
        public const int STYLE_PARAMETERS = 48;
        public const int CONDITIONAL_SENTENCES = 49;
        public const int SUBJECT_VERB_INVERSION = 50;
        public const int WORD_ORDER_ERRORS = 51;
        public const int COMMONLY_CONFUSED_WORDS = 52;
        public const int FOREIGN_WORDS_AND_EXPRESSIONS = 53;
        public const int DOUBLED_WORD = 54;
        public const int SIMILAR_WORDS_ESL = 55;
        public const int WORD_FORM_ERRORS = 56;
        public const int SIMILAR_WORDS = 57;
        public const int ADVERB_PLACEMENT = 58;
        public const int NON_STANDARD_PREPOSITIONS = 59;
        public const int NON_STANDARD_PREPOSITIONS_ESL1 = 60;
        public const int NON_STANDARD_PREPOSITIONS_ESL2 = 61;
        public const int UNNECESSARY_PREPOSITIONS = 62;
        public const int UNNECESSARY_PREPOSITIONS_ESL = 63;
        public const int MISSING_PREPOSITIONS = 64;
        public const int PRONOUNS = 65;
        public const int PRONOUN_ERRORS_ESL = 66;
        public const int REFLEXIVE_PRONOUN_ERRORS_ESL = 67;
        public const int SOME_OR_ANY = 68;
        public const int NOUNS_OR_PAST_PARTICIPLES1 = 69;
        public const int NOUNS_OR_PAST_PARTICIPLES2 = 70;
        public const int NOUNS_PLURAL_OR_SINGULAR = 71;
        public const int VERB_TENSES = 72;
        public const int CONTINUOUS_OR_SIMPLE_TENSE = 73;
        public const int NON_STANDARD_SPELLING = 74;
        public const int NOUNS_MASS_OR_COUNT = 75;
        public const int WORD_CHOICE_ADJECTIVES = 76;
        public const int EXPRESSIONS_WITH_MAKE_AND_DO = 77;
        public const int PREPOSITION_USAGE = 78;
        public const int PASSIVE_VOICE_VERBS = 79;
        public const int INCORRECT_USE_OF_PAST_TENSE = 80;
        public const int NON_STANDARD_USAGE = 81;
        public const int PRETENTIOUS_WORDS = 82;

        private GrammarRuleConstants()
        {
        }
    }

    /// <summary>
    /// Word-choice IDs are offsets from WORD_CHOICE_BASE, giving 1001 and 1002, above every value
    /// in GrammarRuleConstants.
    /// </summary>
    public sealed class WordChoiceRuleConstants
    {
        public const int WORD_CHOICE_BASE = 1000;
        public const int WC_REPEATED_PHRASE = WORD_CHOICE_BASE + 1;
        public const int WC_RARE_PHRASE = WORD_CHOICE_BASE + 2;
    }
}
