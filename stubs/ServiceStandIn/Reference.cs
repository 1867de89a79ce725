// Stand-in for the maker's web services: the thesaurus (MCN getResultsVwwS), looked up in a MyThes
// thesaurus from Debian (mythes-en-us), and the bilingual dictionary (BiLingDic getResults), looked up
// in FreeDict dictd dictionaries from Debian (dict-freedict-*), read through their dictzip chunk table.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ServiceStandIn
{
	/// <summary>The reference services.</summary>
	internal static class Reference
	{
		#region Fields
		private const string MYTHES_FOLDER = "/usr/share/mythes";
		private const string DICTD_FOLDER = "/usr/share/dictd";
		private static readonly Dictionary<string, string> s_PartsOfSpeech = new Dictionary<string, string>
		{
			{ "(noun)", "Noun" }, { "(verb)", "Verb" }, { "(adj)", "Adjective" }, { "(adv)", "Adverb" },
		};
		private static readonly Dictionary<string, string> s_Languages = new Dictionary<string, string>
		{
			{ "en", "eng" }, { "es", "spa" }, { "fr", "fra" }, { "de", "deu" }, { "ja", "jpn" }, { "zh", "zho" },
		};
		#endregion

		#region Thesaurus
		/// <summary>getResultsVwwS (document/literal): the synonym senses of the word as an escaped QueryResults document.</summary>
		public static Response Thesaurus(Request req)
		{
			if (req.Operation != "getResultsVwwS")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			string strQuery = (req.Arg("queryString") ?? "").Trim();
			string strLanguage = req.Arg("language") ?? "en";
			List<string> lstPos = req.Args("pos");
			StringBuilder sb = new StringBuilder("<QueryResults>");
			string strIndex = Directory.Exists(MYTHES_FOLDER) ? Directory.GetFiles(MYTHES_FOLDER, "th_" + strLanguage + "_*.idx").FirstOrDefault() : null;
			if (strIndex != null && strQuery.Length > 0)
			{
				string strData = Path.ChangeExtension(strIndex, ".dat");
				Encoding enc = Encoding.UTF8;
				try
				{
					enc = Encoding.GetEncoding(File.ReadLines(strData).First().Trim());
				}
				catch (ArgumentException)
				{
				}
				// Index lines: word|byte offset of its block in the .dat file.
				string strLine = File.ReadLines(strIndex, enc).Skip(2).FirstOrDefault(l => l.StartsWith(strQuery + "|", StringComparison.OrdinalIgnoreCase));
				if (strLine != null)
				{
					using (FileStream fs = File.OpenRead(strData))
					{
						fs.Position = long.Parse(strLine.Substring(strLine.LastIndexOf('|') + 1));
						StreamReader sr = new StreamReader(fs, enc);
						int intSenses = int.Parse(sr.ReadLine().Split('|')[1]);
						for (int i = 0; i < intSenses; i++)
						{
							// A sense: (pos)|term|term (similar term)|term (generic term)|term (antonym)...
							string[] terms = sr.ReadLine().Split('|');
							string strPos;
							if (!s_PartsOfSpeech.TryGetValue(terms[0], out strPos) || (lstPos.Count > 0 && !lstPos.Contains(strPos)))
							{
								continue;
							}
							string[] generic = terms.Where(t => t.EndsWith("(generic term)")).Select(t => t.Substring(0, t.IndexOf(" (")).Trim()).ToArray();
							string[] synonyms = terms.Skip(1).Where(t => !t.EndsWith("(generic term)") && !t.EndsWith("(antonym)"))
								.Select(t => t.IndexOf(" (") > 0 ? t.Substring(0, t.IndexOf(" (")) : t)
								.Where(t => !t.Equals(strQuery, StringComparison.OrdinalIgnoreCase)).Distinct().ToArray();
							if (synonyms.Length == 0)
							{
								continue;
							}
							string strGloss = generic.Length > 0 ? "a kind of " + string.Join(", ", generic.Take(2).ToArray())
								: "sense " + (i + 1) + " of \"" + strQuery + "\"";
							sb.Append("<" + strPos + "><Definition>" + Program.Esc(strGloss));
							foreach (string strSynonym in synonyms)
							{
								sb.Append("<Word xml:lang=\"" + Program.Esc(strLanguage) + "\">" + Program.Esc(strSynonym) + "</Word>");
							}
							sb.Append("</Definition></" + strPos + ">");
						}
					}
				}
			}
			sb.Append("</QueryResults>");
			return Program.Envelope("<getResultsVwwSResponse xmlns=\"http://api.mcn.org\"><getResultsVwwSReturn>" + Program.Esc(sb.ToString())
				+ "</getResultsVwwSReturn></getResultsVwwSResponse>");
		}
		#endregion

		#region Bilingual dictionary
		/// <summary>getResults (document/encoded): the dictionary entries of the word as an escaped Results document.</summary>
		public static Response Bilingual(Request req)
		{
			if (req.Operation != "getResults")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			string strQuery = (req.Arg("query") ?? "").Trim();
			string strSource, strTarget;
			StringBuilder sb = new StringBuilder("<Results>");
			if (strQuery.Length > 0 && s_Languages.TryGetValue(req.Arg("source") ?? "", out strSource) && s_Languages.TryGetValue(req.Arg("target") ?? "", out strTarget))
			{
				string strIndex = Path.Combine(DICTD_FOLDER, "freedict-" + strSource + "-" + strTarget + ".index");
				if (File.Exists(strIndex))
				{
					// Index lines: headword TAB base64 offset TAB base64 length (into the uncompressed .dict).
					foreach (string strLine in File.ReadLines(strIndex, Encoding.UTF8).Where(l => l.StartsWith(strQuery + "\t", StringComparison.OrdinalIgnoreCase)).Take(10))
					{
						string[] parts = strLine.Split('\t');
						string strEntry = ReadDict(Path.ChangeExtension(strIndex, ".dict.dz"), Base64(parts[1]), (int)Base64(parts[2]));
						sb.Append("<Entry>").Append(Senses(strEntry, strQuery)).Append("</Entry>");
					}
				}
			}
			sb.Append("</Results>");
			return Program.Rpc("getResults", "http://bilingdic.torsaren.com", Program.Typed("getResultsResult", "string", sb.ToString()));
		}

		private static long Base64(string str)
		{
			const string DIGITS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
			return str.Aggregate(0L, (n, c) => n * 64 + DIGITS.IndexOf(c));
		}

		/// <summary>Bytes [offset, offset+length) of a dictzip file: inflates from the chunk holding offset.</summary>
		private static string ReadDict(string strFile, long lngOffset, int intLength)
		{
			using (FileStream fs = File.OpenRead(strFile))
			{
				BinaryReader br = new BinaryReader(fs);
				int intFlags = br.ReadBytes(10)[3];
				int intChunkLength = 0;
				List<int> lstSizes = new List<int>();
				if ((intFlags & 4) != 0)
				{
					long lngEnd = br.ReadUInt16() + fs.Position;
					while (fs.Position < lngEnd)
					{
						string strId = "" + (char)br.ReadByte() + (char)br.ReadByte();
						int intLen = br.ReadUInt16();
						if (strId == "RA")
						{
							br.ReadUInt16();
							intChunkLength = br.ReadUInt16();
							int intCount = br.ReadUInt16();
							for (int i = 0; i < intCount; i++)
							{
								lstSizes.Add(br.ReadUInt16());
							}
						}
						else
						{
							fs.Position += intLen;
						}
					}
				}
				for (int intBit = 8; intBit <= 16; intBit += 8)
				{
					while ((intFlags & intBit) != 0 && br.ReadByte() != 0)
					{
					}
				}
				if ((intFlags & 2) != 0)
				{
					br.ReadUInt16();
				}
				long lngSkip = lngOffset;
				if (intChunkLength > 0)
				{
					int intFirst = (int)(lngOffset / intChunkLength);
					lngSkip = lngOffset - (long)intFirst * intChunkLength;
					fs.Position += lstSizes.Take(intFirst).Sum(n => (long)n);
				}
				byte[] buf = new byte[lngSkip + intLength];
				using (DeflateStream ds = new DeflateStream(fs, CompressionMode.Decompress, true))
				{
					int intRead = 0, n;
					while (intRead < buf.Length && (n = ds.Read(buf, intRead, buf.Length - intRead)) > 0)
					{
						intRead += n;
					}
				}
				return Encoding.UTF8.GetString(buf, (int)lngSkip, intLength);
			}
		}

		/// <summary>The senses of a dictd entry as Sense elements: head line "word /pron/ &lt;pos&gt;", then
		/// translation lines, or numbered senses "1. ..." followed by notes or translations.</summary>
		private static string Senses(string strEntry, string strQuery)
		{
			string[] lines = strEntry.Split('\n');
			string strPos = Regex.Match(lines[0], "<([^>]*)>").Groups[1].Value;
			string strWord = Regex.Replace(lines[0].Split('/')[0], @"\[[^\]]*\]|<[^>]*>|\([^)]*\)", "").Trim().TrimEnd(',').Trim();
			if (strWord.Length == 0)
			{
				strWord = strQuery;
			}
			List<List<string>[]> senses = new List<List<string>[]>();
			List<string>[] sense = null;
			bool blnNumbered = false;
			foreach (string strRaw in lines.Skip(1))
			{
				string strLine = strRaw.Trim();
				if (strLine.Length == 0 || strLine.StartsWith("\"") || Regex.IsMatch(strLine, @"^(Synonyms?|Antonyms?|see|Notes?|Examples?):", RegexOptions.IgnoreCase))
				{
					continue;
				}
				System.Text.RegularExpressions.Match m = Regex.Match(strLine, @"^\d+\.\s*(.*)$");
				if (m.Success || sense == null)
				{
					sense = new[] { new List<string>(), new List<string>() };
					senses.Add(sense);
					blnNumbered |= m.Success;
					strLine = m.Success ? m.Groups[1].Value : strLine;
					if (strLine.StartsWith("(") && strLine.EndsWith(")"))
					{
						sense[0].Add(strLine.Substring(1, strLine.Length - 2));
						continue;
					}
				}
				else if (blnNumbered && sense[1].Count > 0)
				{
					sense[0].Add(strLine);
					continue;
				}
				m = Regex.Match(strLine, @"^\[([^\]]*)\]\s*");
				if (m.Success)
				{
					sense[0].Add(m.Groups[1].Value);
					strLine = strLine.Substring(m.Length);
				}
				foreach (string strPart in Regex.Split(strLine, @"[,;]\s*"))
				{
					// "Haus <neut>" becomes "Haus%neut", which the client shows as "Haus (neut)".
					string[] notes = Regex.Matches(strPart, "<([^>]*)>").Cast<System.Text.RegularExpressions.Match>().Select(o => o.Groups[1].Value).ToArray();
					string strText = Regex.Replace(strPart, @"\s*<[^>]*>", "").Trim();
					if (strText.Length > 0)
					{
						sense[1].Add(notes.Length > 0 ? strText + "%" + string.Join(", ", notes) : strText);
					}
				}
			}
			StringBuilder sb = new StringBuilder();
			foreach (List<string>[] s in senses.Where(o => o[1].Count > 0))
			{
				sb.Append("<Sense pos=\"" + Program.Esc(strPos) + "\"><Expr>" + Program.Esc(strWord) + "</Expr><IL>");
				s[0].ForEach(o => sb.Append("<I>" + Program.Esc(o) + "</I>"));
				sb.Append("</IL>");
				s[1].ForEach(o => sb.Append("<Trans>" + Program.Esc(o) + "</Trans>"));
				sb.Append("</Sense>");
			}
			return sb.ToString();
		}
		#endregion
	}
}
