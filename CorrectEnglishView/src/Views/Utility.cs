/*
 * Static helpers for the view layer: button and toolbar bitmaps loaded once from embedded
 * resources, the per-user data folder, saving check results as text, proxy and timeout setup for a
 * web service, and loading and saving the options file. LoadSettings calls the two
 * LoadDefault…RuleSets methods, which build rule sets from embedded XML. It then copies colors and
 * active flags from the saved options onto those defaults, so the resources decide which rules
 * exist and the file only adjusts them. Other helpers encrypt short strings with a key from an
 * embedded resource, flatten exception chains into report text, pack files into zip streams, read
 * browser entries from the registry, convert print units and convert hue, saturation and
 * brightness to a Color.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Resources;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;
using Microsoft.Win32;

using VelteVel;
using VelteVel.Services;
using VelteVel.ConnectionHelper;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace VelteVel.Views
{
	/// <summary>
	/// Every member is static except an empty public constructor; the images are shared read-only
	/// references created once by the static constructor.
	/// </summary>
	internal class Utility
	{
		#region Public Object
		/// <summary>
		/// Button face images. Each image field is set once when the class is first used and never
		/// replaced, so every caller draws with the same Bitmap instance, and disposing one would
		/// affect all other users.
		/// </summary>
		public static readonly System.Drawing.Image ImageButton;
		public static readonly System.Drawing.Image ImageButtonHighlight;
		public static readonly System.Drawing.Image ImageButtonDisabled;
		public static readonly System.Drawing.Image ImageChecked;
		public static readonly System.Drawing.Image ImageIndeterminate;
		public static readonly System.Drawing.Image ImageUnChecked;
		public static readonly System.Drawing.Image ImageWrite;
		/// <summary>
		/// Toolbar glyph images, loaded from the Masks resource folder.
		/// </summary>
		public static readonly System.Drawing.Image ImageMaskCross;
		public static readonly System.Drawing.Image ImageMaskPrevious;
		public static readonly System.Drawing.Image ImageMaskNext;
		public static readonly System.Drawing.Image ImageMaskArrow;
		public static readonly System.Drawing.Image ImageMaskBold;
		public static readonly System.Drawing.Image ImageMaskItalic;
		public static readonly System.Drawing.Image ImageMaskUnderline;
		public static readonly System.Drawing.Image ImageMaskStrikeOut;
		public static readonly System.Drawing.Image ImageMaskTextLeft;
		public static readonly System.Drawing.Image ImageMaskTextRight;
		public static readonly System.Drawing.Image ImageMaskTextCentered;
		public static readonly System.Drawing.Image ImageMaskTextJustified;
		public static readonly System.Drawing.Image ImageMaskBullet;
		public static readonly System.Drawing.Image ImageMaskNumbering;
		#endregion

		#region Private Members
		private static readonly object CopyStreamLock;
		#endregion

		#region Static constructor
		/// <summary>
		/// Runs once, before the first use of any member. Each resource name must match an embedded
		/// manifest resource exactly. For a missing name GetManifestResourceStream returns null and
		/// the Bitmap constructor throws, which fails type initialization and makes every later
		/// access to Utility throw TypeInitializationException.
		/// </summary>
		static Utility()
		{			
			CopyStreamLock = new object();

			// Resources are looked up in the assembly that contains this class, not in the calling
			// one.
			Assembly assembly = Assembly.GetExecutingAssembly();
			
			//buttons
			ImageButton = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Button.png"));	
			ImageButtonHighlight = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.ButtonHighlight.png"));
			ImageButtonDisabled = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.ButtonDisabled.png"));
			ImageChecked = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Checked.png"));
			ImageIndeterminate = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Indeterminate.png"));
			ImageUnChecked = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Unchecked.png"));
			ImageWrite = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Write.png"));

			//toolbar
			ImageMaskCross = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Cross.png"));
			ImageMaskPrevious = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Previous.png"));
			ImageMaskNext = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Next.png"));
			ImageMaskArrow = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Arrow.png"));
			ImageMaskBold = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Bold.png"));
			ImageMaskItalic = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Italic.png"));
			ImageMaskUnderline = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Underline.png"));
			ImageMaskStrikeOut = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.StrikeOut.png"));
			ImageMaskTextLeft = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.TextLeft.png"));
			ImageMaskTextRight = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.TextRight.png"));
			ImageMaskTextCentered = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.TextCentered.png"));
			ImageMaskTextJustified = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.TextJustified.png"));
			ImageMaskBullet = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Bullet.png"));
			ImageMaskNumbering = new Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.Masks.Numbering.png"));
		}
		#endregion

		#region Constructor
		public Utility()
		{
		}
		#endregion		

		#region public methods
		/// <summary>
		/// Get the code base assembly which is running
		/// </summary>
		/// <returns></returns>
		public static string GetAssemblyCodePath()
		{
			// Location is the full path of the loaded file; only its directory is returned,
			// without a trailing separator.
			string assemblyPath = Assembly.GetExecutingAssembly().Location;
			return Path.GetDirectoryName(assemblyPath);
		}

		/// <summary>
		/// Hands a web address to the system's opener. Mono's shell execute finds xdg-open but
		/// never runs it, so on Unix the address goes to xdg-open itself.
		/// </summary>
		public static void OpenAddress(string strAddress)
		{
			// Only platforms reporting Unix take the xdg-open route. The address is wrapped in
			// quotes so that spaces or ampersands reach xdg-open as a single argument.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", "\"" + strAddress + "\"");
			else
				System.Diagnostics.Process.Start(strAddress);
		}

		/// <summary>
		/// Returns true when a code access security demand for all file access on strPath succeeds,
		/// and false when it raises SecurityException. The demand checks what the running code was
		/// granted, not file-system ACLs, so the path need not exist yet. Other exceptions, such as
		/// one for an invalid path, are not caught.
		/// </summary>
		public static bool CheckFileReadWritePermission(string strPath)
		{
			bool blnHasPermission = true;
			FileIOPermission fileIOpermission = new FileIOPermission( FileIOPermissionAccess.AllAccess, strPath);
			try
			{
				fileIOpermission.Demand();
			}
			catch(SecurityException)
			{
				blnHasPermission = false;
			}

			return blnHasPermission;
		}

		#region For CE
		/// <summary>
		/// Get the application specific folder depending on the OS and the user logged in
		/// </summary>
		/// <returns></returns>
		public static bool GetAppDataPath(out string strApplicationDataPath, bool blnSuppressMessageDisplay)
		{
			ResourceManager rmErrorResource = new ResourceManager("VelteVel.Views.Resources.ErrorMessages", Assembly.GetExecutingAssembly());
			bool blnHasPermission = true;

			strApplicationDataPath = string.Empty;

			try
			{
				// OS major version 6 and above uses the per-user local folder; 5 and below use the
				// folder shared by all users. For example, version 6.1 gives LocalApplicationData
				// and 5.1 gives CommonApplicationData.
				if (System.Environment.OSVersion.Version.Major > 5)
					strApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				else
					strApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			}
			catch(SecurityException eSecExceptionGetFolder)
			{
				blnHasPermission = false;
				// With suppression on, the caller must handle the failure, because no message is
				// shown.
				if (blnSuppressMessageDisplay)
					throw eSecExceptionGetFolder;
				else
					MessageBox.Show(rmErrorResource.GetString("NOT_PERM_READ_APP_DATA"), "CorrectEnglish");
			}

			if (blnHasPermission)
			{
				// check for the application specific folder
				strApplicationDataPath = Path.Combine(strApplicationDataPath, CEApplication.APP_PATH);
			
				// Checked before the directory is created, so the demand is made on a path that
				// may not exist yet.
				blnHasPermission = CheckFileReadWritePermission(strApplicationDataPath);

				if (!blnHasPermission)
				{
					if (!blnSuppressMessageDisplay)
						MessageBox.Show(rmErrorResource.GetString("NOT_PERM_READ_APP_DATA"), "CorrectEnglish");
				}
				else if (!Directory.Exists(strApplicationDataPath))
				{
					// Any failure to create the folder, not only a security failure, becomes a
					// false result with no message.
					try
					{
						Directory.CreateDirectory(strApplicationDataPath);
					}
					catch(Exception)
					{
						blnHasPermission = false;
					}
				}
			}

			return blnHasPermission;

		}
		#endregion

		/// <summary>
		/// Get the time stamp
		/// </summary>
		/// <returns></returns>
		public static string GetTimeStamp()
		{
			// Local time is used, so the stamp follows the machine's time zone.
			DateTime dtmNow = DateTime.Now;

			// Twelve digits: the year minus 2000, then month, day, hour, minute and second, each
			// padded to two digits. For a year offset of 9 and month 4 the stamp starts with 0904.
			// An offset of 100 or more gives three year digits, and a year before 2000 gives a
			// minus sign.
			return string.Format
				(
					"{0:00}{1:00}{2:00}{3:00}{4:00}{5:00}", 
					(dtmNow.Year - 2000), 
					dtmNow.Month,
					dtmNow.Day,
					dtmNow.Hour,
					dtmNow.Minute,
					dtmNow.Second
				);

		}

		/// <summary>
		/// Copies content of stream from the source to the destination stream.
		/// </summary>
		public static void CopyStream
						(
							Stream strmSource, 
							Stream strmDestination
						)
		{
			// If either stream is null the method returns without copying anything.
			if (strmSource == null || strmDestination == null)
				return;

			// Copies 8 KB chunks until Read returns 0, which marks the end of the stream. Neither
			// stream is rewound, flushed or closed, so the copy runs from each stream's current
			// position. Any read or write exception is swallowed, and the destination keeps
			// whatever was written before it.
			try
			{
				byte[] arrBuffer = new byte[8192];
				int intNumReadBytes = 0;
						
				while(true)
				{
					intNumReadBytes = strmSource.Read(arrBuffer, 0, arrBuffer.Length);

					if (intNumReadBytes > 0)
						strmDestination.Write(arrBuffer, 0, intNumReadBytes);
					else
						break;
				}
			}
			catch
			{

			}
		}		

		/// <summary>
		/// Asks the user for a .txt path, then writes a header line followed by the
		/// spelling/grammar and essay sections. Returns false only when the dialog is cancelled. A
		/// write failure shows a message and still returns true. If the file cannot be opened, the
		/// StreamWriter constructor throws out of the method, because it runs before the try. The
		/// essay section is written only when spellgrammarResult is not null.
		/// </summary>
		public static bool SaveResults(GrammarResult spellgrammarResult, Result essayResult)
		{
			ResourceManager rmErrorResource = new ResourceManager("VelteVel.Views.Resources.ErrorMessages", Assembly.GetExecutingAssembly());
			
			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.Filter = "Text document | *.txt";
			dlgSave.DefaultExt = "txt";
			if (dlgSave.ShowDialog() == DialogResult.Cancel)
			{
				return false;
			}

			StreamWriter wrtr = new StreamWriter(dlgSave.FileName, false);
			try
			{
				// DateTime.Today has a midnight time part, so the header shows the date with a
				// zero time in the current culture's format.
				wrtr.WriteLine("Saved: {0}", DateTime.Today);

				if (spellgrammarResult != null)
				{
					WriteSpellingGrammarResult(spellgrammarResult, wrtr);
					wrtr.WriteLine();

					WriteEssayResult(essayResult, wrtr);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(rmErrorResource.GetString("SAVE_FILE_FAILED"), "CorrectEnglish");
			}
			finally
			{
				// Close runs on both the success and the failure path, flushing whatever was
				// written before a failure.
				wrtr.Close();
			}

			return true;
		}

		/// <summary>
		/// Points the service at a proxy from ConnectionUtility and sets its timeout from the
		/// connection settings. A proxy already cached for the URL is used directly; otherwise the
		/// utility is initialized, queried and released around the lookup. Returns false when no
		/// proxy is found, and the service then keeps its previous proxy. Any exception is rethrown
		/// wrapped in ApplicationException, in which case the timeout is not set.
		/// </summary>
		public static bool SetServiceConnection(IWebService service, ConnectionSetting consetting)
		{
			bool blnSuccess = true;

			IWebProxy proxy = null;

			try
			{
				ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
				connUtil.ProxySetting = consetting.ProxySetting;
				if (connUtil.IsProxyinCache(service.Url))
				{
					proxy = connUtil.GetAppProxy(new Uri(service.Url));
					if (proxy != null)
						service.Proxy = proxy;
					else
						blnSuccess = false;
				}
				else
				{
					// Initialize and Release bracket only the uncached lookup; the cached branch
					// uses the utility without them.
					connUtil.Initialize();
					proxy = connUtil.GetAppProxy(new Uri(service.Url));
					if (proxy != null)
						service.Proxy = proxy;
					else
						blnSuccess = false;
					connUtil.Release();
				}
				
			}
			catch(Exception eConnectionException)
			{
				blnSuccess = false;

				throw new ApplicationException("Service connection establishment failure.", eConnectionException);
			}

			// Accepted timeouts run from 10 to 600 seconds inclusive. Any other value, including 0
			// or a negative one, is replaced by 300 and written back into consetting, so the
			// caller's settings object changes. service.Timeout is in milliseconds: 30 becomes
			// 30000, and 5 becomes 300 and then 300000.
			if (consetting.ConnectionTimeout >= 10 && consetting.ConnectionTimeout <= 600)
				service.Timeout = consetting.ConnectionTimeout * 1000;
			else
			{
				consetting.ConnectionTimeout = 300;
				service.Timeout = consetting.ConnectionTimeout * 1000;
			}

			return blnSuccess;
		}

        #region Serialization

        /// <summary>
        /// Writes one "Name: value" line for each public instance field and property of type,
        /// reading the values from obj. A member is skipped when it carries a
        /// TextSerializationAttribute whose Visible is false. Methods, events and other member
        /// kinds pass the filter but write nothing.
        /// </summary>
        private static void SerializeObject(Type type, object obj, TextWriter wrtr)
        {
            foreach (System.Reflection.MemberInfo info in type.GetMembers(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                object[] attribs = info.GetCustomAttributes(true);

                bool bVisible = true;

                for (int i = 0; i < attribs.Length; i++)
                {
                    // The type test is an exact match, so an attribute derived from
                    // TextSerializationAttribute is not recognized.
                    if (attribs[i].GetType() == typeof(TextSerializationAttribute))
                    {
                        TextSerializationAttribute attrib = attribs[i] as TextSerializationAttribute;

                        if (!attrib.Visible)
                        {
                            bVisible = false;
                            break;
                        }
                    }
                }

                if (bVisible)
                {
                    if (info.MemberType == System.Reflection.MemberTypes.Field)
                    {
                        System.Reflection.FieldInfo fld = info as System.Reflection.FieldInfo;
                        wrtr.WriteLine("{0}: {1}", fld.Name, fld.GetValue(obj));
                    }

                    else if (info.MemberType == System.Reflection.MemberTypes.Property)
                    {
                        System.Reflection.PropertyInfo prp = info as System.Reflection.PropertyInfo;
                        wrtr.WriteLine("{0}: {1}", prp.Name, prp.GetValue(obj, null));
                    }
                }
            }
        }

		/// <summary>
		/// Writes the grammar section. processTime is divided by 1000 for seconds, so 1500 prints
		/// 1.5. Each feedback then gets one numbered line with its highlight offset and advice
		/// text.
		/// </summary>
		private static void WriteSpellingGrammarResult(GrammarResult result, TextWriter wrtr)
		{
			if (result == null)
				return;

			wrtr.WriteLine("Spelling and Grammar Result:");
			wrtr.WriteLine("Processing time: {0} seconds", result.processTime / 1000.0f);
			wrtr.WriteLine("Feedbacks:");
			if (result.feedback != null)
			{
				for (int i = 0; i < result.feedback.Length; i++)
				{
                    GrammarFeedback feedback = result.feedback[i];
					// Entries that are null or have no advice are skipped. Numbering uses the
					// array index, so a skipped entry leaves a gap in the numbers, such as 1
					// followed by 3.
					if (feedback != null && feedback.Advice != null)
					{
						// remove all the new-line characters
						string strAdvice = feedback.Advice.Replace('\n', ' ');
						wrtr.WriteLine("\t{0}. Position: {1} Advice: {2}", (i + 1), feedback.HighlightOffset, strAdvice);
					}
				}
			}
		}

		/// <summary>
		/// Writes the essay section: processing time, holistic score, then up to four dimensional
		/// scores named by position (0 organization, 1 focus, 2 content, 3 style). A shorter array
		/// prints only the scores it has, and entries past the fourth are not written.
		/// </summary>
		private static void WriteEssayResult(Result result, TextWriter wrtr)
		{
			if (result == null)
				return;

			wrtr.WriteLine("Essay Result:");
			wrtr.WriteLine("Processing time: {0} seconds", result.processTime / 1000.0f);
			wrtr.WriteLine("Holistic score: {0}", result.holisticScore);
			if (result.dimensionalScores != null && result.dimensionalScores.Length > 0)
				wrtr.WriteLine("Organization score: {0}", result.dimensionalScores[0]);
			if (result.dimensionalScores != null && result.dimensionalScores.Length > 1)
				wrtr.WriteLine("Focus score: {0}", result.dimensionalScores[1]);
			if (result.dimensionalScores != null && result.dimensionalScores.Length > 2)
				wrtr.WriteLine("Content score: {0}", result.dimensionalScores[2]);
			if (result.dimensionalScores != null && result.dimensionalScores.Length > 3)
				wrtr.WriteLine("Style score: {0}", result.dimensionalScores[3]);
		}

		#endregion
		#endregion

		#region private methods

		#region Configuration load/save routines
		/// <summary>
		/// Returns null when strConfigPath is null, empty or not an existing file, even though the
		/// defaults are built first. Otherwise it deserializes the XML options and merges them onto
		/// fresh default grammar and word-choice rule sets. Each saved rule set's color and each
		/// saved rule's color and Active flag are copied to the matching default, and the defaults
		/// then replace the saved rule sets. A saved rule ID missing from the defaults throws
		/// ApplicationException.
		/// </summary>
		public static CorrectEnglishOptions LoadSettings(string strConfigPath)
		{
			CorrectEnglishOptions settings = null;
			
			RuleSet[] arrGrammarRuleSets = LoadDefaultGrammarRuleSets();

			RuleSet[] arrWordChoiceRuleSets = LoadDefaultWordChoiceRuleSets();

			if (strConfigPath != null && strConfigPath != string.Empty && File.Exists(strConfigPath))
			{
				FileStream frm = null;
				//load the configuration if not null
				try
				{
					// Any open or XML error is wrapped in UtilityException, with the original as
					// its inner exception.
					frm = new FileStream(strConfigPath, FileMode.Open);
					XmlSerializer formatter = new XmlSerializer(typeof(CorrectEnglishOptions));
					settings = formatter.Deserialize(frm) as CorrectEnglishOptions;
					frm.Close();
				}
				catch (Exception exConfigureLoad)
				{
					throw new UtilityException("Cannot load configuration from file", exConfigureLoad);
				}
				finally
				{
					if (frm != null)
						frm.Close();
				}

				// Indexes every default rule by ID so that saved rules can be matched directly.
				// When an ID appears in more than one rule set, the first occurrence is kept.
				Hashtable grammar_rules_hash = new Hashtable();
				Hashtable wordchoice_rules_hash = new Hashtable();

				if (arrGrammarRuleSets != null)
					for (int i = 0; i < arrGrammarRuleSets.Length; i++)
					{
						RuleSet ruleset = arrGrammarRuleSets[i];
						if (ruleset.Rules != null)
							for (int j = 0; j < ruleset.Rules.Length; j++)
							{
								Rule rule = ruleset.Rules[j];
								if (!grammar_rules_hash.ContainsKey(rule.ID))
									grammar_rules_hash.Add(rule.ID, rule);
							}
					}

				if (arrWordChoiceRuleSets != null)
					for (int i = 0; i < arrWordChoiceRuleSets.Length; i++)
					{
						RuleSet ruleset = arrWordChoiceRuleSets[i];
						if (ruleset.Rules != null)
							for (int j = 0; j < ruleset.Rules.Length; j++)
							{
								Rule rule = ruleset.Rules[j];
								if (!wordchoice_rules_hash.ContainsKey(rule.ID))
									wordchoice_rules_hash.Add(rule.ID, rule);
							}
					}

				// update the loaded configuration object with rule colors and states
				if (settings.GrammarRuleSets != null)
				{
					for (int i = 0; i < settings.GrammarRuleSets.Length; i++)
					{
						RuleSet ruleset = settings.GrammarRuleSets[i];

						for (int j = 0; j < arrGrammarRuleSets.Length; j++)
						{
							RuleSet tmpruleSet = arrGrammarRuleSets[j];
							if (tmpruleSet.Name == ruleset.Name)
							{
								// ColorCodeValue holds the color as a packed 32-bit ARGB integer,
								// which Color.FromArgb(int) turns back into a Color.
								tmpruleSet.ColorCode = Color.FromArgb(ruleset.ColorCodeValue);
								break;
							}
						}

						if (ruleset != null && ruleset.Rules != null)
						{
							for (int j = 0; j < ruleset.Rules.Length; j++)
							{
								Rule rule = ruleset.Rules[j];

								// The table holds the same Rule instances that sit in the default
								// rule sets, so changing them here also updates the sets assigned
								// to settings below.
								Rule digestRule = grammar_rules_hash[rule.ID] as Rule;
								if (digestRule != null)
								{
									// copy the highlight color from the configuration
									digestRule.ColorCode = Color.FromArgb(rule.ColorCodeValue);
									digestRule.Active = rule.Active;
								}
								else
									throw new ApplicationException("Rule in settings but not found in default list");
							}
						}
					}
				}

				// Same merge for word-choice rules, checked against their own ID table.
				if (settings.WordChoiceRuleSets != null)
				{
					for (int i = 0; i < settings.WordChoiceRuleSets.Length; i++)
					{
						RuleSet ruleset = settings.WordChoiceRuleSets[i];

						for (int j = 0; j < arrWordChoiceRuleSets.Length; j++)
						{
							RuleSet tmpruleSet = arrWordChoiceRuleSets[j];
							if (tmpruleSet.Name == ruleset.Name)
							{
								tmpruleSet.ColorCode = Color.FromArgb(ruleset.ColorCodeValue);
								break;
							}
						}

						if (ruleset != null && ruleset.Rules != null)
						{
							for (int j = 0; j < ruleset.Rules.Length; j++)
							{
								Rule rule = ruleset.Rules[j];

								Rule digestRule = wordchoice_rules_hash[rule.ID] as Rule;
								if (digestRule != null)
								{
									// copy the highlight color from the configuration
									digestRule.ColorCode = Color.FromArgb(rule.ColorCodeValue);
									digestRule.Active = rule.Active;
								}
								else
									throw new ApplicationException("Rule in settings but not found in default list");
							}
						}
					}
				}
				// The returned options carry the default sets. Rules present in the resources
				// appear even when the file lacks them, and the file overrides only their colors
				// and Active flags.
				settings.GrammarRuleSets = arrGrammarRuleSets;
				settings.WordChoiceRuleSets = arrWordChoiceRuleSets;
				// RuleOverlapColor is rebuilt from its stored integer, the same way rule colors
				// are restored.
				settings.RuleOverlapColor = Color.FromArgb(settings.RuleOverlapColorValue);
				settings.OptionLoadMethod = CorrectEnglishOptions.LOAD_METHOD_FILE;
			}

			return settings;
		}
		
		/// <summary>
		/// Builds grammar rule sets from three embedded XML resources read in order: rule colors by
		/// ID, then rule definitions with their descriptions, then rule set membership. Each pass
		/// uses a forward-only XmlTextReader over its own resource stream. Returns null when the
		/// rule set resource contains no ruleset element.
		/// </summary>
		public static RuleSet[] LoadDefaultGrammarRuleSets()
		{	
			Assembly assembly = Assembly.GetExecutingAssembly();
			
			Stream strm = assembly.GetManifestResourceStream("VelteVel.Views.Resources.grammar_rule_colors.xml");
			XmlTextReader rdr = new XmlTextReader(strm);
			rdr.MoveToContent();
			Hashtable hash_rule_colors = new Hashtable();
			while (rdr.Read())
			{
				if (rdr.NodeType == XmlNodeType.Element && rdr.Name == "rule-color")
				{
					try
					{
						// Colors are kept as the raw attribute string, keyed by integer ID. An
						// entry with a missing or non-numeric id, or with a duplicate id, is
						// dropped by the empty catch, so the first duplicate wins.
						hash_rule_colors.Add(int.Parse(rdr.GetAttribute("id")), rdr.GetAttribute("color"));
					}
					catch
					{
					}

				}
			}
			rdr.Close();


			Hashtable hash = new Hashtable();
			
			strm = assembly.GetManifestResourceStream("VelteVel.Views.Resources.grammar_rules_final.xml");
			rdr = new XmlTextReader(strm);
			rdr.MoveToContent();
			Rule grammar_rule = null;

			while (rdr.Read())
			{
				if (rdr.NodeType == XmlNodeType.Element && rdr.Name == "rule")
				{
					try
					{
						grammar_rule = new Rule(int.Parse(rdr.GetAttribute("id")), rdr.GetAttribute("name"));
					} 
					catch
					{
					}

					// The stored string is parsed with int.Parse as a decimal packed ARGB value. A
					// value that does not parse leaves the color the Rule constructor gave.
					string clr_code_hex = hash_rule_colors[grammar_rule.ID] as string;
					if (clr_code_hex != null)
					{
						try
						{
							grammar_rule.ColorCode = Color.FromArgb(int.Parse(clr_code_hex));
						}
						catch
						{
						}
					}

					// Only a case-insensitive "true" turns full-sentence highlighting on; any
					// other value turns it off. A missing attribute leaves the default unchanged.
					string strSentenceHighlight = rdr.GetAttribute("sentence_highlight");
					if (strSentenceHighlight != null)
					{
						switch (strSentenceHighlight.ToUpper())
						{						
							case "TRUE":
								grammar_rule.FullSentenceHighlighting = true;
								break;
							default :
								grammar_rule.FullSentenceHighlighting = false;
								break;
						}
					}
					
					// Add throws on a duplicate rule ID, and this line is outside any try, so a
					// duplicate stops the whole load.
					hash.Add(grammar_rule.ID, grammar_rule);
				}

				// A desc element attaches to the most recently read rule, so it must follow its
				// rule element in the resource. xml:lang becomes a culture stored by its LCID, and
				// a missing or unknown language makes the CultureInfo constructor throw out of the
				// method.
				if (rdr.NodeType == XmlNodeType.Element && rdr.Name == "desc")
				{
					string strLanguage = rdr.GetAttribute("xml:lang");
					CultureInfo cInfo = new CultureInfo(strLanguage);
					// ReadString consumes the element's text and moves the reader past it.
					grammar_rule.Descriptions.Add(new Description(rdr.ReadString(), cInfo.LCID));
				}
			}

			rdr.Close();				

			strm = assembly.GetManifestResourceStream("VelteVel.Views.Resources.grammar_rulesets.xml");
			rdr = new XmlTextReader(strm);

			ArrayList rulesets = new ArrayList();
			
			ArrayList rules = new ArrayList();

			RuleComparer comparer = new RuleComparer();
			
			rdr.MoveToContent();

			// Rule sets are built as running state. Each new ruleset element first closes off the
			// previous set by sorting its gathered rules with RuleComparer and copying them into
			// an array. The last set is closed after the loop.
			RuleSet ruleset = null;
			while (rdr.Read())
			{
				if (rdr.NodeType == XmlNodeType.Element)
				{
					if (rdr.Name == "ruleset")
					{				
						// A set with no rule-class entries keeps its Rules unassigned.
						if (ruleset != null && rules.Count > 0)
						{
							ruleset.Rules = new Rule[rules.Count];
							rules.Sort(comparer);
							rules.CopyTo(ruleset.Rules);
						}

						ruleset = new RuleSet();

						ruleset.Name = rdr.GetAttribute("name");


						try
						{
							// A missing or non-numeric color leaves the set's default color.
							ruleset.ColorCode = Color.FromArgb(int.Parse(rdr.GetAttribute("color")));
						}
						catch
						{
						}

						rulesets.Add(ruleset);

						rules.Clear();
					}

					if (rdr.Name == "rule-class")
					{		
						// A missing or unparsable rule_id becomes -1. An ID not in the rule table
						// adds a null entry to the list.
						string rule_id = rdr.GetAttribute("rule_id");
					
						int ruleID_numValue = -1;
						if (rule_id != null)
						{
							try
							{
								ruleID_numValue = int.Parse(rule_id);
							}
							catch
							{
							}

						}

						Rule rule = hash[ruleID_numValue] as Rule;

						rules.Add(rule);
					}
				}
			}

			if (ruleset != null && rules.Count > 0)
			{
				ruleset.Rules = new Rule[rules.Count];
				rules.Sort(comparer);
				rules.CopyTo(ruleset.Rules);
			}
			rdr.Close();
			
			RuleSet[] grammarruleset = null;
			// An empty resource yields null rather than an empty array.
			if (rulesets.Count > 0)
			{
				grammarruleset = new RuleSet[rulesets.Count];
				rulesets.CopyTo(grammarruleset);
			}

			return grammarruleset;
		}

		/// <summary>
		/// Same three-pass build as LoadDefaultGrammarRuleSets, reading the wordchoice_ resources.
		/// The two methods share no code, so a change to the parsing has to be made in both.
		/// </summary>
		public static RuleSet[] LoadDefaultWordChoiceRuleSets()
		{	
			Assembly assembly = Assembly.GetExecutingAssembly();
			
			Stream strm = assembly.GetManifestResourceStream("VelteVel.Views.Resources.wordchoice_rule_colors.xml");
			XmlTextReader rdr = new XmlTextReader(strm);
			rdr.MoveToContent();
			Hashtable hash_rule_colors = new Hashtable();
			while (rdr.Read())
			{
				if (rdr.NodeType == XmlNodeType.Element && rdr.Name == "rule-color")
				{
					try
					{
						hash_rule_colors.Add(int.Parse(rdr.GetAttribute("id")), rdr.GetAttribute("color"));
					}
					catch
					{
					}

				}
			}
			rdr.Close();


			Hashtable hash = new Hashtable();
			
			strm = assembly.GetManifestResourceStream("VelteVel.Views.Resources.wordchoice_rules_final.xml");
			rdr = new XmlTextReader(strm);
			rdr.MoveToContent();
			Rule wordchoice_rule = null;

			while (rdr.Read())
			{
				if (rdr.NodeType == XmlNodeType.Element && rdr.Name == "rule")
				{
					try
					{
						wordchoice_rule = new Rule(int.Parse(rdr.GetAttribute("id")), rdr.GetAttribute("name"));
					} 
					catch
					{
					}

					string clr_code_hex = hash_rule_colors[wordchoice_rule.ID] as string;
					if (clr_code_hex != null)
					{
						try
						{
							wordchoice_rule.ColorCode = Color.FromArgb(int.Parse(clr_code_hex));
						}
						catch
						{
						}
					}

					string strSentenceHighlight = rdr.GetAttribute("sentence_highlight");
					if (strSentenceHighlight != null)
					{
						switch (strSentenceHighlight.ToUpper())
						{						
							case "TRUE":
								wordchoice_rule.FullSentenceHighlighting = true;
								break;
							default :
								wordchoice_rule.FullSentenceHighlighting = false;
								break;
						}
					}
					
					hash.Add(wordchoice_rule.ID, wordchoice_rule);
				}

				if (rdr.NodeType == XmlNodeType.Element && rdr.Name == "desc")
				{
					string strLanguage = rdr.GetAttribute("xml:lang");
					CultureInfo cInfo = new CultureInfo(strLanguage);
					wordchoice_rule.Descriptions.Add(new Description(rdr.ReadString(), cInfo.LCID));	
				}
			}

			rdr.Close();				

			strm = assembly.GetManifestResourceStream("VelteVel.Views.Resources.wordchoice_rulesets.xml");
			rdr = new XmlTextReader(strm);

			ArrayList rulesets = new ArrayList();
			
			ArrayList rules = new ArrayList();

			RuleComparer comparer = new RuleComparer();
			
			rdr.MoveToContent();

			RuleSet ruleset = null;
			while (rdr.Read())
			{
				if (rdr.NodeType == XmlNodeType.Element)
				{
					if (rdr.Name == "ruleset")
					{				
						if (ruleset != null && rules.Count > 0)
						{
							ruleset.Rules = new Rule[rules.Count];
							rules.Sort(comparer);
							rules.CopyTo(ruleset.Rules);
						}

						ruleset = new RuleSet();

						ruleset.Name = rdr.GetAttribute("name");


						try
						{
							ruleset.ColorCode = Color.FromArgb(int.Parse(rdr.GetAttribute("color")));
						}
						catch
						{
						}

						rulesets.Add(ruleset);

						rules.Clear();
					}

					if (rdr.Name == "rule-class")
					{		
						string rule_id = rdr.GetAttribute("rule_id");
					
						int ruleID_numValue = -1;
						if (rule_id != null)
						{
							try
							{
								ruleID_numValue = int.Parse(rule_id);
							}
							catch
							{
							}

						}

						Rule rule = hash[ruleID_numValue] as Rule;

						rules.Add(rule);
					}
				}
			}

			if (ruleset != null && rules.Count > 0)
			{
				ruleset.Rules = new Rule[rules.Count];
				rules.Sort(comparer);
				rules.CopyTo(ruleset.Rules);
			}
			rdr.Close();
			
			RuleSet[] wordchoiceruleset = null;
			if (rulesets.Count > 0)
			{
				wordchoiceruleset = new RuleSet[rulesets.Count];
				rulesets.CopyTo(wordchoiceruleset);
			}

			return wordchoiceruleset;
		}

		/// <summary>
		/// Encrypts strText with RijndaelManaged, which by default uses 128-bit blocks in CBC mode
		/// with PKCS7 padding. A 32-byte key and a 16-byte IV are read, in that order, from an
		/// embedded resource. The result is one length byte followed by the ciphertext, and
		/// DecryptText expects exactly this layout.
		/// </summary>
		public static byte[] EncryptText(string strText)
		{
			byte[] arrKey = new byte[32];
			byte[] arrInitVector = new byte[16];

			// read the bytes from the embedded secret file
			Stream strm = Assembly.GetExecutingAssembly().GetManifestResourceStream("VelteVel.Views.Resources.kilo2");
			
			strm.Read(arrKey, 0, arrKey.Length);
			strm.Read(arrInitVector, 0, arrInitVector.Length);

			strm.Close();

			MemoryStream mstrm = new MemoryStream();
			Rijndael aes = new RijndaelManaged();
			CryptoStream cstrm = new CryptoStream(mstrm, aes.CreateEncryptor(arrKey, arrInitVector), CryptoStreamMode.Write);

			// UTF-16 little-endian uses two bytes per character, so "abc" becomes 6 bytes.
			byte[] arrText = Encoding.Unicode.GetBytes(strText);
			cstrm.Write(arrText, 0, arrText.Length);

			// FlushFinalBlock writes the padded last block. With PKCS7 and 16-byte blocks, 6
			// plaintext bytes give 16 ciphertext bytes, and 16 plaintext bytes give 32.
			cstrm.FlushFinalBlock();
			
			byte[] arrData = new byte[mstrm.Length + 1];
			mstrm.Position = 0;
			// Stores the plaintext byte count in a single byte. The cast keeps only the low eight
			// bits, so 6 stays 6 while 300 is stored as 44. DecryptText uses this byte to size its
			// output.
			arrData[0] = (byte)arrText.Length;
			// Copies the ciphertext after the length byte. For "abc" the result is 17 bytes: the
			// value 6, then 16 bytes of ciphertext.
			mstrm.Read(arrData, 1, (int)mstrm.Length);

			mstrm.Close();
			cstrm.Close();

			return arrData;		
	
		}

		/// <summary>
		/// Reverses EncryptText: reads the same key and IV, takes byteData[0] as the plaintext byte
		/// count and decrypts the remaining bytes. Returns null for null or empty input.
		/// </summary>
		public static string DecryptText(byte[] byteData)
		{
			if (byteData == null || byteData.Length == 0)
				return null;

			byte[] arrKey = new byte[32];
			byte[] arrInitVector = new byte[16];

			// read the bytes from the embedded secret file
			Stream strm = Assembly.GetExecutingAssembly().GetManifestResourceStream("VelteVel.Views.Resources.kilo2");
			
			strm.Read(arrKey, 0, arrKey.Length);
			strm.Read(arrInitVector, 0, arrInitVector.Length);

			strm.Close();

			int intlen = byteData[0];

			byte[] byteValue = new byte[intlen];

			MemoryStream mstrm = new MemoryStream();
			mstrm.Write(byteData, 1, byteData.Length - 1);
			mstrm.Position = 0;

			Rijndael aes = new RijndaelManaged();
			CryptoStream cstrm = new CryptoStream(mstrm, aes.CreateDecryptor(arrKey, arrInitVector), CryptoStreamMode.Read);

			// One Read of exactly the stored count, so a count of 6 yields three characters.
			cstrm.Read(byteValue, 0, byteValue.Length);
			mstrm.Close();
			
			return Encoding.Unicode.GetString(byteValue);		
	
		}

		/// <summary>
		/// Writes the options as XML, and FileMode.Create replaces any existing file. A null or
		/// empty path does nothing. Any failure is wrapped in UtilityException.
		/// </summary>
		public static void SaveSettings(CorrectEnglishOptions ApplicationOptions, string strConfigPath)
		{
			if (strConfigPath != null && strConfigPath != string.Empty)
			{
				FileStream frm = null;
				try
				{
					//save the configuration to file
					frm = new FileStream(strConfigPath, FileMode.Create);
					XmlSerializer formatter = new XmlSerializer(typeof(CorrectEnglishOptions));

					formatter.Serialize(frm, ApplicationOptions);
					frm.Close();
				}
				catch (Exception exConfigureSave)
				{
					throw new UtilityException("Cannot save the configuration to file", exConfigureSave);
				}
				finally
				{
					if (frm != null)
						frm.Close();
				}
			}
		}
		#endregion

		#region Culture methods
		/// <summary>
		/// Returns null instead of throwing when the ID is not a supported culture.
		/// </summary>
		public static CultureInfo GetCultureFromID(int intLangID)
		{
			CultureInfo culture = null;
			
			try
			{
				culture = new CultureInfo(intLangID);
			}
			catch
			{
			}
			
			return culture;
		}

		/// <summary>
		/// Returns null for a null or unknown culture name instead of throwing.
		/// </summary>
		public static CultureInfo GetCultureFromName(string strCultureName)
		{
			CultureInfo culture = null;
			try
			{
				culture = new CultureInfo(strCultureName);
			}
			catch
			{
			}

			return culture;
		}
		#endregion

		#region Exception Handling
		/// <summary>
		/// Builds a numbered report from the exception items in lstErrors, each followed by its
		/// inner exception chain, and then appends the OS and application version. An item that is
		/// not an exception is skipped but still uses up a number. A null list yields only the OS
		/// and version text.
		/// </summary>
		public static string GetTextFromErrors(IList lstErrors)
		{
			StringBuilder sb = new StringBuilder();

			if (lstErrors != null)
			{
				for (int i = 0; i < lstErrors.Count; i++)
				{
					Exception ex = lstErrors[i] as Exception;
					if (ex != null)
					{
						// The level restarts at 0 for each top-level error, so indentation does
						// not carry over from one error to the next.
						int intLevel = 0;
						sb.AppendFormat("{0}. {1}\n\n", i + 1, GetErrorText(ex, ref intLevel));
					}
				}
			}

			sb.AppendFormat("OS:{0}\nCE Version:{1}", System.Environment.OSVersion, CEApplication.APP_VERSION);

			return sb.ToString();
		}

		/// <summary>
		/// Recursively joins the messages of ex and its inner exceptions, one per line. intLevel
		/// grows by one before each inner message is added, so for A wrapping B wrapping C the
		/// result is "A", then "B" indented two spaces, then "C" indented four.
		/// </summary>
		private static string GetErrorText(Exception ex, ref int intLevel)
		{
			string strMessage = ex.Message;

			intLevel++;

			if (ex.InnerException != null)
			{
				// for indentation
				string strIndenting = string.Empty;
				for (int i = 0; i < intLevel; i++)
					strIndenting += "  ";

				strMessage += "\n" + strIndenting + GetErrorText(ex.InnerException, ref intLevel);
			}

			return strMessage;
		}

		/// <summary>
		/// Collects the ErrorReportFile values of every CException found in the listed exceptions
		/// or their inner chains, in order. Items that are null or not exceptions add nothing.
		/// </summary>
		public static ArrayList GetReportFilesFromErrors(IList lstErrors)
		{
			ArrayList lstErrorReportFiles = new ArrayList();

			if (lstErrors != null)
			{
				for (int i = 0; i < lstErrors.Count; i++)
				{
					Exception ex = lstErrors[i] as Exception;

					GetErrorFile(ex, lstErrorReportFiles);
				}
			}

			return lstErrorReportFiles;
		}

		/// <summary>
		/// Walks down the InnerException chain. An exception that is not a CException adds nothing,
		/// but its inner exceptions are still searched.
		/// </summary>
		private static void GetErrorFile(Exception ex, IList lstFiles)
		{
			if (ex != null)
			{
				CException cEx = ex as CException;
				if (cEx != null)
				{
					if (cEx.ErrorReportFile != null)
						lstFiles.Add(cEx.ErrorReportFile);
				}

				// check for inner exception
				if (ex.InnerException != null)
				{
					GetErrorFile(ex.InnerException, lstFiles);
				}
			}
		}

		#endregion

		#region Zip methods
		/// <summary>
		/// Reads a whole file into memory and writes it as one zip entry, named by the file name
		/// without folders and stamped with the current time and a CRC-32 of its bytes. A file that
		/// cannot be opened or read is skipped silently. The caller owns strm, which must be open.
		/// The entry is left open here; the next PutNextEntry or Finish closes it.
		/// </summary>
		public static void PackFile(ZipOutputStream strm, string strFileName, int intFileIndex)
		{
			// load the file
			byte[] byteFile = null;
			try
			{
				FileStream frmstrm = File.OpenRead(strFileName);
				byteFile = new byte[frmstrm.Length];
				frmstrm.Read(byteFile, 0, (int)frmstrm.Length);
				frmstrm.Close();
			}
			catch
			{
			}

			if (byteFile == null)
				return;

			// get CRC for file
			Crc32 crcData = new Crc32();
			// Reset puts the checksum in its initial state before the file bytes are added.
			crcData.Reset();
			crcData.Update(byteFile);

			// store file header		
			ZipEntry fileEntry = new ZipEntry(Path.GetFileName(strFileName));
			fileEntry.DateTime = DateTime.Now;
			fileEntry.Crc = crcData.Value;
			fileEntry.ZipFileIndex = intFileIndex;
			fileEntry.Size = byteFile.Length;
			strm.PutNextEntry(fileEntry);

			// store file data
			strm.Write(byteFile, 0, byteFile.Length);
		}
		#endregion
		
		#region Get Default Browser
		/// <summary>
		/// Returns the default value of each subkey under the machine-wide StartMenuInternet key,
		/// in subkey order, or null when that key is absent. An entry is null when its subkey has
		/// no string default value.
		/// </summary>
		public static string[] GetInstalledBrowsers()
		{
			string[] arrKeyNames = null;
			string[] arrValues = null;

			RegistryKey installed_browsers = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Clients\\StartMenuInternet");

			if (installed_browsers != null)
			{
				arrKeyNames = installed_browsers.GetSubKeyNames();

				if (arrKeyNames != null)
				{
					arrValues = new String[arrKeyNames.Length];

					for (int i = 0; i < arrKeyNames.Length; i++)
					{
						RegistryKey browserKey = installed_browsers.OpenSubKey(arrKeyNames[i]);
						if (browserKey != null)
						{
							arrValues[i] = browserKey.GetValue(null) as string;
						}
						browserKey.Close();
					}
				}

				installed_browsers.Close();
			}

			return arrValues;
		}

		/// <summary>
		/// Reads the command registered for opening HTTP, removes its outer quotes and lowercases
		/// it. Returns the default value of the first installed browser subkey whose lowercased
		/// name occurs in that command. For example, a command "C:\Apps\Foo.exe" -- "%1" matches
		/// the subkey Foo.exe. Returns null when the HTTP command key is missing or no subkey name
		/// matches.
		/// </summary>
		public static string GetDefaultBrowserName()
		{
			string strBrowserName = null;

			string strValue = null;

			RegistryKey defBrowserRegKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command");
			
			if (defBrowserRegKey != null)
			{
				strValue = defBrowserRegKey.GetValue(null) as string;
				defBrowserRegKey.Close();
			}
			else
				return null;

			string[] arrInstalledBrowsers = null;
			string[] arrValues = null;
			RegistryKey installed_browsers = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Clients\\StartMenuInternet");

			if (installed_browsers != null)
			{
				arrInstalledBrowsers = installed_browsers.GetSubKeyNames();

				if (arrInstalledBrowsers != null)
				{
					arrValues = new String[arrInstalledBrowsers.Length];

					for (int i = 0; i < arrInstalledBrowsers.Length; i++)
					{
						RegistryKey browserKey = installed_browsers.OpenSubKey(arrInstalledBrowsers[i]);
						if (browserKey != null)
						{
							arrValues[i] = browserKey.GetValue(null) as string;
						}
						browserKey.Close();
					}
				}

				installed_browsers.Close();
			}

			if (strValue != null)
				strValue = strValue.Trim(new char[] {'\"'}).ToLower();
			if (strValue != null && arrInstalledBrowsers != null)
			{
				for (int i = 0; i < arrInstalledBrowsers.Length; i++)
				{
					string keyName = arrInstalledBrowsers[i];
					if (keyName != null)
					{
						keyName = keyName.ToLower();
						// Plain substring test: the first listed subkey found anywhere in the
						// command wins, so a short name contained in a longer path can match.
						if (strValue.IndexOf(keyName) != -1)
						{
							strBrowserName = arrValues[i];
							break;
						}
					}
				}
			}

			return strBrowserName;
		}
		#endregion

		#region Point Measurement methods
		/// <summary>
		/// 72 points per inch, so 36 points is 0.5 inch.
		/// </summary>
		public static float PointToInches(float fltPoint)
		{
			return fltPoint / 72.0f;
		}

		/// <summary>
		/// 20 twips per point, so 12 points is 240 twips.
		/// </summary>
		public static float PointToTwips(float fltPoint)
		{
			return fltPoint * 20.0f;
		}

		/// <summary>
		/// 1440 twips per inch, so 720 twips is 0.5 inch.
		/// </summary>
		public static float TwipsToInches(float fltTwips)
		{
			return fltTwips / 1440.0f;
		}

		/// <summary>
		/// 2 inches is 2880 twips.
		/// </summary>
		public static float InchesToTwips(float fltInches)
		{
			return fltInches * 1440.0f;
		}
		#endregion

		#region Object Serialization methods
		public static void SerializeObject(string strFileName, object obj)
		{
		}

		/// <summary>
		/// Reads an object written by BinaryFormatter from strName, resolving types through
		/// DeSerializeBinder. Returns null when the file is missing or when opening or
		/// deserializing fails for any reason. The file is closed in either case.
		/// </summary>
		public static object DeserialzeObject(string strName)
		{
			object obj = null;

			if (File.Exists(strName))
			{
				FileStream frm = null;
				try
				{
					frm = new FileStream(strName, FileMode.Open, FileAccess.Read);
					BinaryFormatter formatter = new BinaryFormatter();
					formatter.Binder = new DeSerializeBinder();
					obj = formatter.Deserialize(frm);
				}
				catch (Exception)
				{
				}
				finally
				{
					if (frm != null)
						frm.Close();
				}
			}

			return obj;
		}
		#endregion

        /// <summary>
        /// Converts alpha plus hue in degrees (0 up to 360), saturation and brightness (both 0 to
        /// 1) to a Color, treating brightness as HSL lightness. Zero saturation gives a gray in
        /// which every channel is b*255.
        /// </summary>
        public static Color ColorFromAhsb(int a, float h, float s, float b)
        {
            if(0 == s)
            {
                return Color.FromArgb(a, Convert.ToInt32(b*255), Convert.ToInt32(b*255), Convert.ToInt32(b*255));
            }

            float fMax, fMid, fMin;
            // fMax and fMin are the largest and smallest channel values. For b above 0.5 they are
            // b ± s(1-b); otherwise they are b(1 ± s). With s 1 and b 0.5 they are 1 and 0.
            if(0.5 < b)
            {
                fMax = b - (b*s) + s;
                fMin = b + (b*s) - s;
            }
            else
            {
                fMax = b + (b*s);
                fMin = b - (b*s);
            }

            // The sextant picks which channel gets max, mid and min. Hue is then turned into a
            // signed offset within its pair of sextants. For h 90: sextant 1, h becomes 1.5 - 2 =
            // -0.5, fMid becomes fMin + 0.5(fMax - fMin), and with s 1 and b 0.5 the color is
            // (128, 255, 0). For h 330, hue is first shifted to -30, which gives -0.5 and (255, 0,
            // 128).
            int iSextant = (int)Math.Floor(h/60);
            if(300 <= h)
            {
                h -= 360;
            }
            h /= 60;
            h -= 2 * (float)Math.Floor(((iSextant+1)%6)/2.0);
            if(0 == iSextant % 2)
            {
                fMid = h*(fMax - fMin) + fMin;
            }
            else
            {
                fMid = fMin - h*(fMax - fMin);
            }

            // Convert.ToInt32 rounds halves to the even integer, so 127.5 becomes 128.
            int iMax = Convert.ToInt32(fMax*255);
            int iMid = Convert.ToInt32(fMid*255);
            int iMin = Convert.ToInt32(fMin*255);

            switch(iSextant)
            {
                case 1:
                    return Color.FromArgb(a, iMid, iMax, iMin);
                case 2:
                    return Color.FromArgb(a, iMin, iMax, iMid);
                case 3:
                    return Color.FromArgb(a, iMin, iMid, iMax);
                case 4:
                    return Color.FromArgb(a, iMid, iMin, iMax);
                case 5:
                    return Color.FromArgb(a, iMax, iMin, iMid);
                default:
                    return Color.FromArgb(a, iMax, iMid, iMin);
            }
        }

		#endregion
	}
}
