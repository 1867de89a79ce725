/*
 * Holds the program's saved settings and a language-to-font table. CorrectEnglishOptions stores
 * checking, display, backup, connection and user fields, and can be written by both binary and XML
 * serialization; XmlIgnore keeps the Color property and the load method out of the XML. Fonts are
 * kept as FontData name-and-size pairs instead of Font objects, and each LanguageOption ties a
 * culture's LCID to one of these pairs. GetLanguageOption finds a stored language by LCID, or else
 * builds one from the current thread's UI culture. The rule-overlap color is mirrored into an
 * integer ARGB field.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;

using System.Xml.Serialization;

using VelteVel.ConnectionHelper;


namespace VelteVel
{
	[Serializable]
	public class FontData
	{
		/// <summary>
		/// These defaults apply when the parameterless constructor runs, which is what XML
		/// deserialization uses; the Font constructor replaces them when it is given a font.
		/// </summary>
		public string FontName = "Arial Unicode";
		public float FontSize = 8.25f;

		public FontData()
		{
		}

		public FontData( Font fnt )
		{
			// A null font leaves both defaults in place.
			if ( fnt != null )
			{
				this.FontName = fnt.Name;
				this.FontSize = fnt.Size;
			}
		}

		public Font GetFont()
		{
			// A new Font is built on every call, so the caller owns each one returned and should
			// dispose it.
			return new Font( this.FontName, this.FontSize );
		}

	}


	[Serializable]
	public class LanguageOption
	{
		public string Language;
		public int LangID;
		public FontData Font;

		/// <summary>
		/// The listed CJK cultures get "Arial Unicode MS", and every other culture, including the
		/// listed Western ones, gets "Arial". The size is always set to 10, replacing the 8.25
		/// default that new FontData starts with.
		/// </summary>
		public static LanguageOption CreateFromCurrentThread()
		{
			LanguageOption option = new LanguageOption();
			option.Language = Thread.CurrentThread.CurrentUICulture.DisplayName;
			option.LangID = Thread.CurrentThread.CurrentUICulture.LCID;
			option.Font = new FontData();
			switch ( option.LangID )
			{
				case 1033:  /* English (USA) 1033 0X409 */
				case 2057:  /* English (British) 2057 0x809 */
				case 10:    /* Spanish (Traditional) 10 0x00A */
				case 12:    /* French 12 0x00C */
				case 7:     /* German 7 0x007 */
					option.Font.FontName = "Arial";
					break;
				case 4:     /* Chinese (Simplified) 4 0x04 */
				case 31748: /* Chinese (Traditional) 31748 0x7C04 */
				case 17:    /* Japanese 17 0x0011 */
				case 18:    /* Korean 18 0x0012 */
					option.Font.FontName = "Arial Unicode MS";
					break;
				default:
					option.Font.FontName = "Arial";
					break;
			}
			option.Font.FontSize = 10f;
			return option;
		}

		/// <summary>
		/// The stored Font is tried first. If it is absent or creating it throws, the font is
		/// rebuilt from LangID with the same name rules as CreateFromCurrentThread at size 10, and
		/// the rebuilt values are written back into Font. Cultures that are not listed fall through
		/// with fnt still null, and exceptions in either step are swallowed, so callers must handle
		/// a null return.
		/// </summary>
		public Font GetFont()
		{
			Font fnt = null;
			if ( this.Font != null )
			{
				try
				{
					fnt = this.Font.GetFont();
				}
				catch
				{
					// intentionally left blank.
				}
			}
			// For example, LangID 17 whose stored font fails to build is rewritten to "Arial
			// Unicode MS" at size 10 and tried once more.
			if ( fnt == null )
			{
				try
				{
					switch ( this.LangID )
					{
						case 1033:  /* English (USA) 1033 0X409 */
						case 2057:  /* English (British) 2057 0x809 */
						case 10:    /* Spanish (Traditional) 10 0x00A */
						case 12:    /* French 12 0x00C */
						case 7:     /* German 7 0x007 */
							this.Font.FontName = "Arial";
							this.Font.FontSize = 10f;
							fnt = this.Font.GetFont();
							break;
						case 4:     /* Chinese (Simplified) 4 0x04 */
						case 31748: /* Chinese (Traditional) 31748 0x7C04 */
						case 17:    /* Japanese 17 0x0011 */
						case 18:    /* Korean 18 0x0012 */
							this.Font.FontName = "Arial Unicode MS";
							this.Font.FontSize = 10f;
							fnt = this.Font.GetFont();
							break;
						default:
							break;
					}
				}
				catch
				{
					// intentionally left blank.
				}
			}
			return fnt;
		}

	}

	[Serializable]
	public class CorrectEnglishOptions
	{
		public enum CustomDictionaryUsages
		{
			Word,
			DocSpecific,
		}

		public enum ErrorMarkingTypes
		{
			None,
			ColorCoded,
			RedUnderline,
		}

		/// <summary>
		/// These are the values for OptionLoadMethod.
		/// </summary>
		public const int LOAD_METHOD_NONE = 0;
		public const int LOAD_METHOD_FILE = 1;

		/// <summary>
		/// Error display modes: grammar or word-choice feedback.
		/// </summary>
		public enum ErrorModeTypes
		{
			Grammar = 1,
			WordChoice = 2
		}

		/// <summary>
		/// Backing field for the shared instance that Default creates the first time it is read.
		/// </summary>
		private static CorrectEnglishOptions m_Default;

		public string CustomDictionaryFilePath;
		public RuleSet[] GrammarRuleSets;
		public RuleSet[] WordChoiceRuleSets;

		public bool GrammarCheckEnabled = true;
		public bool WritingAndRevisionCheckEnabled = true;
		public bool WordChoiceCheckEnabled = true;

		public int SidebarWidth = 280;

		private Color m_clrRuleOverlap = Color.SlateBlue;
		/// <summary>
		/// Holds the ARGB of m_clrRuleOverlap. The constructor and the RuleOverlapColor setter keep
		/// the two equal, and since the private Color field is not public, this integer is what XML
		/// serialization writes.
		/// </summary>
		public int RuleOverlapColorValue;

		public bool ShowTextImportRangeDialog = false;
		public bool ShowControlPanelCollapsed = false;

		public bool CommentInWordDoc = false;

		public CustomDictionaryUsages CustomDicUsage = CustomDictionaryUsages.Word;
		
		public bool CheckWordCustomDictionaryAtStartUp = true;

		public ErrorMarkingTypes ErrorMarking = ErrorMarkingTypes.ColorCoded;
		
		public FontData TooltipFont = new FontData();
		public LanguageOption[] Languages;
		public bool DisplayGreeting = true;
		public bool MoveOnToNextError = false;
		public bool EnableFullSentenceHighlighting = true;

		public ConnectionSetting ConnectionSetting = null;

		public byte[] UserName = null;
		public byte[] UserEmail = null;
		public byte[] OrderID = null;

		public string UserCountry = null;
		public string UserField = null;

		public int TooltipPopupDelay = 1000;

		public bool EnableAutoBackup = true;
		public bool CheckAutoBackup = true;
		public string AutoBackupDirectory = null;
		public int AutoBackupInterval = 30000;
		public bool CheckUpdateEveryday = true;

		public CorrectEnglishOptions()
		{
			// Starts the ARGB copy from the default SlateBlue so both fields agree from
			// construction.
			this.RuleOverlapColorValue = this.m_clrRuleOverlap.ToArgb();
		}

        public static CorrectEnglishOptions Default
        {
            get
            {
                if ( m_Default == null )
                    m_Default = new CorrectEnglishOptions();
                return m_Default;
            }
        }

		/// <summary>
		/// Searches Languages in order and returns the first entry whose LCID matches. A null array
		/// or no match returns a new option built from the current thread's UI culture, and that
		/// option is not added to Languages.
		/// </summary>
		public LanguageOption GetLanguageOption( int intLangID )
		{
			LanguageOption option = null;
			if ( this.Languages != null )
			{
				for ( int i = 0; i < this.Languages.Length; i++ )
				{
					LanguageOption itemOption = this.Languages[i];
					if ( itemOption.LangID == intLangID )
					{
						option = itemOption;
						break;
					}
				}
			}
			if ( option == null )
			{
				option = LanguageOption.CreateFromCurrentThread();
			}
			return option;
		}
		
		/// <summary>
		/// Each set also updates RuleOverlapColorValue, so the integer that gets serialized follows
		/// every change.
		/// </summary>
		[XmlIgnore]
		public Color RuleOverlapColor
		{
			get
			{
				return this.m_clrRuleOverlap;
			}
			set
			{
				this.m_clrRuleOverlap = value;
				this.RuleOverlapColorValue = this.m_clrRuleOverlap.ToArgb();
			}
		}

		/// <summary>
		/// Default is the current culture
		/// </summary>
		public int DescLangID = CultureInfo.CurrentCulture.LCID;

		/// <summary>
		/// Default is English (USA)
		/// </summary>
		public int DialectLangID = 1033;

		/// <summary>
		/// Neither serializer writes this field, so after either kind of load it holds
		/// LOAD_METHOD_NONE (0) until code assigns it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		public int OptionLoadMethod = LOAD_METHOD_NONE;

	}
}
