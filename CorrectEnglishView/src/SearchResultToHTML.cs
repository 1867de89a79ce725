/*
 * Builds an HTML page from search results, with one link and description per entry, HTML-encoding
 * link, title and description; a null result or a null entry list gives an empty body.
 */
using System.Net;
using System.Text;

using VelteVel.Services;

public class SearchResultToHTML
{
	public SearchResultToHTML()
	{
	}

	public string ConvertToHTML(iSeekSearchResult result)
	{
		StringBuilder sb = new StringBuilder("<html><body style=\"FONT-FAMILY: Arial; FONT-SIZE: small\">");

		if (result != null && result.ResultEntries != null)
		{
			for (int i = 0; i < result.ResultEntries.Count; i++)
			{
				iSeekSearchResultEntry entry = result.ResultEntries[i] as iSeekSearchResultEntry;

				sb.AppendFormat("<a href=\"{0}\">{1}</a><br/>", WebUtility.HtmlEncode(entry.Link), WebUtility.HtmlEncode(entry.Title));

				sb.AppendFormat("{0}<br/><br/>", WebUtility.HtmlEncode(entry.Description));
			}
		}
		sb.Append("</body></html>");

		return sb.ToString();
	}
}
