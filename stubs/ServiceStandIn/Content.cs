// Stand-in for the maker's web services: the iSeek search (search.xml), answered by searching the
// short text files in <datafolder>/iseek/ (line 1 title, line 2 topic, then the text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ServiceStandIn
{
	/// <summary>The content services.</summary>
	internal static class Content
	{
		private const int RESULTS_PER_PAGE = 3;

		/// <summary>search.xml?k=KEY&amp;query=Q[&amp;topic=T][&amp;page=N]: topics, pages and results of the matching documents.</summary>
		public static Response Search(Request req)
		{
			string strQuery = req.Q("query");
			string strTopic = req.Q("topic");
			string[] terms = Regex.Split(strQuery.ToLowerInvariant(), @"[^\p{L}\p{N}]+").Where(t => t.Length > 0).ToArray();
			// Every document scored by how often the query's words occur in its title and text.
			var hits = new List<string[]>();
			string strFolder = Path.Combine(Program.DataFolder, "iseek");
			foreach (string strFile in Directory.Exists(strFolder) ? Directory.GetFiles(strFolder, "*.txt").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0])
			{
				string[] lines = File.ReadAllLines(strFile);
				string strText = string.Join(" ", lines.Skip(2).ToArray());
				string[] words = Regex.Split((lines[0] + " " + strText).ToLowerInvariant(), @"[^\p{L}\p{N}]+");
				int intScore = terms.Sum(t => words.Count(w => w == t));
				if (intScore > 0)
				{
					string strSentence = Regex.Split(strText, @"(?<=[.!?])\s+").FirstOrDefault(s => terms.Any(t => s.ToLowerInvariant().Contains(t))) ?? strText;
					hits.Add(new[] { intScore.ToString("D6"), lines[0], lines[1], strSentence, Path.GetFileName(strFile) });
				}
			}
			hits = hits.OrderByDescending(h => h[0], StringComparer.Ordinal).ToList();
			string strBase = "/iseek/api/search.xml?k=" + Uri.EscapeDataString(req.Q("k")) + "&query=" + Uri.EscapeDataString(strQuery);
			StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><searchResults>");
			sb.Append("<taxiView title=\"topics\" href=\"" + Program.Esc(strBase) + "\">");
			foreach (IGrouping<string, string[]> group in hits.GroupBy(h => h[2]))
			{
				sb.AppendFormat("<taxiViewValue resultCount=\"{0}\" href=\"{1}\" selected=\"{2}\">{3}</taxiViewValue>", group.Count(),
					Program.Esc(strBase + "&topic=" + Uri.EscapeDataString(group.Key)), group.Key == strTopic ? "true" : "false", Program.Esc(group.Key));
			}
			sb.Append("</taxiView>");
			if (strTopic.Length > 0)
			{
				hits = hits.Where(h => h[2] == strTopic).ToList();
				strBase += "&topic=" + Uri.EscapeDataString(strTopic);
			}
			int intPages = (hits.Count + RESULTS_PER_PAGE - 1) / RESULTS_PER_PAGE;
			int intPage;
			if (!int.TryParse(req.Q("page"), out intPage) || intPage < 1 || intPage > intPages)
			{
				intPage = 1;
			}
			sb.AppendFormat("<pages total=\"{0}\" current=\"{1}\">", intPages, intPage);
			for (int i = 1; i <= intPages; i++)
			{
				sb.AppendFormat("<page index=\"{0}\" href=\"{1}\"/>", i, Program.Esc(strBase + "&page=" + i));
			}
			int intStart = (intPage - 1) * RESULTS_PER_PAGE;
			List<string[]> page = hits.Skip(intStart).Take(RESULTS_PER_PAGE).ToList();
			sb.AppendFormat("</pages><results total=\"{0}\" startIndex=\"{1}\" endIndex=\"{2}\">", hits.Count, intStart + 1, intStart + page.Count);
			foreach (string[] h in page)
			{
				sb.Append("<result><field code=\"title\">" + Program.Esc(h[1]) + "</field><field code=\"topics\">" + Program.Esc(h[2])
					+ "</field><field code=\"summary\">" + Program.Esc(h[3]) + "</field><field code=\"location\">http://www.iseek.com/iseek/doc/"
					+ Program.Esc(Uri.EscapeDataString(h[4])) + "</field></result>");
			}
			sb.Append("</results></searchResults>");
			return Program.Xml(sb.ToString());
		}
	}
}
