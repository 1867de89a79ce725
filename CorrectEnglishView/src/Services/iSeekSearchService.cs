/*
 * Runs searches against a remote search service over HTTP and turns its XML reply into plain
 * result objects. Search builds a query URL, while Navigate follows a page or topic link taken
 * from an earlier result. Both send the request with gzip allowed, unpack a gzip body into memory
 * if needed, and hand the stream to SearchResultSerializer. The serializer makes one forward pass
 * over the XML and fills topics, page links and result entries into an iSeekSearchResult. Abort
 * can cancel only the request that Search keeps in m_WebRequest.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Net;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;

using ICSharpCode.SharpZipLib.Tar;  
namespace VelteVel.Services
{
	/// <summary>
	/// A topic from the reply's taxonomy view. Top-level topics keep Level 0 and subtopics get
	/// Level 1, so the tree is at most two levels deep here. Results and Tag are not filled by this
	/// file's parser.
	/// </summary>
	public class iSeekSearchTopic
	{
		public string Topic = null;
		public int ResultCount = 0;
		public string QueryURL = null;
		public bool Selected = false;
		public bool HasChildSelected = false;
		public ArrayList SubTopics = new ArrayList();
		public ArrayList Results = new ArrayList();
		public int Level = 0;
		public object Tag = null;
	}

	public class iSeekSearchResultPage
	{
		public string PageIndex;
		public string PageLink;
	}

	public class iSeekSearchResultEntry
	{
		public string Title;
		public string Topic;
		public string Link;
		public string Description;

		public iSeekSearchResultEntry(string strTitle, string strTopic, string strLink, string strDescription)
		{
			Title = strTitle;
			Topic = strTopic;
			Link = strLink;
			Description = strDescription;
		}

		public iSeekSearchResultEntry()
		{
		}
	}

	public class iSeekSearchResult
	{
		public IList Topics = new ArrayList();
		public IList ResultEntries = new ArrayList();
		public IList ResultPages = new ArrayList();
		/// <summary>
		/// Stays at 10 unless the &lt;pages&gt; element carries a "total" attribute that parses as
		/// an int.
		/// </summary>
		public int TotalResultPages = 10;
		public int TotalResultEntries = 0;
		public int CurrentResultPageIndex = 0;
		/// <summary>
		/// Set to endIndex - startIndex + 1 from &lt;results&gt;, so startIndex 11 and endIndex 20
		/// give 10; stays 0 if either attribute is missing or not a number.
		/// </summary>
		public int ResultEntriesPerPage = 0;
	}

	public class iSeekSearchService : IWebService
	{
		private const string Key = "YOUR_ISEEK_API_KEY";
		private const string iSeekUrl = "http://www.iseek.com";
		private const string SearchUrl = "http://www.iseek.com/iseek/api/search.xml";

		/// <summary>
		/// A null proxy is not assigned to the request, so the request keeps its own default.
		/// </summary>
		private IWebProxy m_Proxy = WebRequest.DefaultWebProxy;
		public IWebProxy Proxy
		{
			get
			{
				return m_Proxy;
			}
			set
			{
				m_Proxy = value;
			}
		}

		private const string TOPIC_TITLE = "title";
		private const string TOPIC_RESULT_COUNT = "resultCount";
		private const string TOPIC_URL = "href";
		private const string TOPIC_SELECTED = "selected";

		private const string CURRENT_PAGE_INDEX = "current";
		private const string PAGE_COUNT = "total";
		private const string PAGE_INDEX = "index";
		private const string PAGE_LINK = "href";

		private const string RESULT_TOTAL = "total";
		private const string RESULT_START_INDEX = "startIndex";
		private const string RESULT_END_INDEX = "endIndex";

		private const string CODE_TITLE = "title";
		private const string CODE_TOPIC = "topics";
		private const string CODE_SUMMARY = "summary";
		private const string CODE_LOCATION = "location";


		/// <summary>
		/// Used as the request's ReadWriteTimeout in milliseconds, so the default is 100 seconds
		/// for reading the response stream.
		/// </summary>
		private int m_intTimeOut = 100000;
		public int Timeout
		{
			get
			{
				return m_intTimeOut;
			}
			set
			{
				m_intTimeOut = value;
			}
		}

		/// <summary>
		/// Holds only the request started by Search, and only while it runs, so Abort can reach it
		/// from another thread.
		/// </summary>
		HttpWebRequest	m_WebRequest = null;
		/// <summary>
		/// Does nothing once Search has finished, because its finally block clears m_WebRequest;
		/// requests from Navigate use a local variable and cannot be aborted here.
		/// </summary>
		public void Abort()
		{
			if (m_WebRequest != null)
			{
				m_WebRequest.Abort();
			}
		}
		
		/// <summary>
		/// Returns the search endpoint, not the site root that is prefixed to relative links.
		/// </summary>
		public string Url
		{
			get
			{
				return SearchUrl;
			}
		}

		public iSeekSearchResult Search(string strQuery)
		{
			iSeekSearchResult result = null;
			try
			{
				try
				{
					// The query is placed into the URL as given, for example
					// SearchUrl?k=<key>&query=grammar.
					string strUrl = string.Format("{0}?k={1}&query={2}", SearchUrl, Key, strQuery);
					m_WebRequest = WebRequest.Create(strUrl) as HttpWebRequest;

					if (m_Proxy != null)
					{
						m_WebRequest.Proxy = m_Proxy;
					}

					m_WebRequest.ReadWriteTimeout = m_intTimeOut;
					m_WebRequest.Headers.Add("Accept-Encoding", "gzip");
	
					if (m_WebRequest != null)
					{
						using (HttpWebResponse response = m_WebRequest.GetResponse() as HttpWebResponse)
						{
						Stream strm = null;
						// Any ContentEncoding that contains "gzip" takes the unpacking path.
						if (response.ContentEncoding != null
							&& response.ContentEncoding.IndexOf("gzip") != -1)
						{
							try
							{
								// The whole body is unpacked into a MemoryStream in 8 KB chunks
								// and rewound to position 0, so the XML reader starts at the first
								// byte; any failure here becomes a "Corrupt data."
								// ServiceException.
								GZipInputStream gzipStream = new GZipInputStream(response.GetResponseStream());
								strm = new MemoryStream();
								byte[] gzipBuffer = new byte[8 * 1024];
								StreamUtils.Copy(gzipStream, strm, gzipBuffer);
								strm.Position = 0;
							}
							catch (Exception ex)
							{
								throw new ServiceException("Corrupt data.", ex, "Corrupt data. Please try again.", CException.SeverityLevel.Error, "iSeek");
							}
						}
						else
						{
							strm = response.GetResponseStream();
						}

						result = SearchResultSerializer(strm);
						}
					}
				}
				catch(System.Security.SecurityException ex)
				{
					// Permission failures are wrapped; WebException and ServiceException pass
					// through unchanged, and anything else is wrapped as a general search error.
					throw new ServiceException(ex.Message, ex, "Not enough permission", CException.SeverityLevel.Error, "iSeekSearch");	
				}
				catch(System.Net.WebException ex)
				{
					throw ex;
				}
				catch(ServiceException ex)
				{
					throw ex;
				}
				catch(Exception ex)
				{
					throw new ServiceException("iSeek Search error", ex, ex.Message, CException.SeverityLevel.Error, "iSeekSearch");	
				}
			}
			finally
			{
				// Runs on success and on failure, so a later Abort never acts on a finished
				// request.
				m_WebRequest = null;
			}
			return result;
		}

		public iSeekSearchResult Navigate(string strResultURL)
		{
			HttpWebRequest request = null;
			iSeekSearchResult result = null;
			try
			{
				request = WebRequest.Create(strResultURL) as HttpWebRequest;
				if (m_Proxy != null)
				{
					request.Proxy = m_Proxy;
				}

				request.ReadWriteTimeout = m_intTimeOut;
				request.Headers.Add("Accept-Encoding", "gzip");

				if (request != null)
				{
					using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
					{
					Stream strm = null;
					if (response.ContentEncoding != null
						&& response.ContentEncoding.IndexOf("gzip") != -1)
					{
						try
						{
							GZipInputStream gzipStream = new GZipInputStream(response.GetResponseStream());
							strm = new MemoryStream();
							byte[] gzipBuffer = new byte[8 * 1024];
							StreamUtils.Copy(gzipStream, strm, gzipBuffer);
							strm.Position = 0;
						}
						catch (Exception ex)
						{
							throw new ServiceException("Corrupt data.", ex, "Corrupt data. Please try again.", CException.SeverityLevel.Error, "iSeek");
						}
					}
					else
					{
						strm = response.GetResponseStream();
					}

					result = SearchResultSerializer(strm);
					}
				}
			}
			catch(System.Security.SecurityException ex)
			{
				throw new ServiceException(ex.Message, ex, "Not enough permission", CException.SeverityLevel.Error, "iSeekSearch");	
			}
			catch(System.Net.WebException ex)
			{
				// Unlike Search, web errors here are converted by ServiceUtility.ProcessWebError
				// and the result of that call is thrown.
				throw ServiceUtility.ProcessWebError(ex, "iSeek");
			}
			catch(ServiceException ex)
			{
				throw ex;
			}
			catch(Exception ex)
			{
				throw new ServiceException("iSeek Search error", ex, ex.Message, CException.SeverityLevel.Error, "iSeekSearch");	
			}
			return result;
		}

		/// <summary>
		/// A null stream yields an empty result with default counts rather than an error.
		/// </summary>
		private  iSeekSearchResult SearchResultSerializer(Stream strm)
		{
			iSeekSearchResult result = new iSeekSearchResult();

			if (strm == null)
			{
				return result;
			}

			XmlTextReader reader = new XmlTextReader(strm);
			// Turns off resolution of external resources named in the XML.
			reader.XmlResolver = null;

			// Get our NameTable.
			XmlNameTable nameTable = reader.NameTable;

			object XML_ELEMENT_TAXONOMY_VIEW	    = nameTable.Add("taxiView");
            object XML_ELEMENT_TAXONOMY_VIEW_VALUE	= nameTable.Add("taxiViewValue");
			object XML_ELEMENT_PAGES				= nameTable.Add("pages");
			object XML_ELEMENT_PAGE					= nameTable.Add("page");
			object XML_ELEMENT_RESULTS			    = nameTable.Add("results");
			object XML_ELEMENT_RESULT			    = nameTable.Add("result");
			object XML_ELEMENT_FIELD				= nameTable.Add("field");
		
			// These hold the item being filled while the loops below keep reading; each new
			// element replaces the previous one, which stays in its list.
			iSeekSearchTopic	topic = null;
			iSeekSearchTopic	subTopic = null;
			iSeekSearchResultPage	resultPage = null;
			iSeekSearchResultEntry	resultEntry = null;

			// Setup the loop.
			while(reader.Read())
			{
				if (reader.LocalName.Equals(XML_ELEMENT_TAXONOMY_VIEW) && 
					reader.NodeType == XmlNodeType.Element)
				{
					topic = new iSeekSearchTopic();
					topic.Topic = reader.GetAttribute(TOPIC_TITLE);
					// Links in the reply are joined to the site root; a missing href adds nothing,
					// leaving just the root.
					topic.QueryURL = iSeekUrl + reader.GetAttribute(TOPIC_URL);
					result.Topics.Add(topic);

					if (!reader.IsEmptyElement)
					{
						while (reader.Read())
						{
							if (reader.LocalName.Equals(XML_ELEMENT_TAXONOMY_VIEW_VALUE) 
								&& reader.NodeType == XmlNodeType.Element)
							{
								subTopic = new iSeekSearchTopic();

								try
								{
									// A missing or non-numeric resultCount leaves ResultCount at
									// 0; the same holds for a missing or invalid selected flag,
									// which leaves Selected false.
									subTopic.ResultCount = int.Parse(reader.GetAttribute(TOPIC_RESULT_COUNT));
								}
								catch{}
								subTopic.QueryURL = iSeekUrl + reader.GetAttribute(TOPIC_URL);
								try
								{
									subTopic.Selected = bool.Parse(reader.GetAttribute(TOPIC_SELECTED));
								}
								catch{}
								// ReadString moves the reader to the end of the subtopic element,
								// so the end check below sees the following nodes.
								subTopic.Topic = reader.ReadString();
								subTopic.Level = 1;
								if (subTopic.Selected)
								{
									topic.HasChildSelected = true;
								}
								// The parent's count is the sum of its subtopics, for example 12
								// and 30 give 42.
								topic.ResultCount += subTopic.ResultCount;

								topic.SubTopics.Add(subTopic);
							}

							if (reader.LocalName.Equals(XML_ELEMENT_TAXONOMY_VIEW) 
								&& reader.NodeType == XmlNodeType.EndElement)
							{
								break;
							}
						}
					}
				}


				// <pages>
				if (reader.LocalName.Equals(XML_ELEMENT_PAGES) &&
					reader.NodeType == XmlNodeType.Element)
				{
					try
					{
						result.TotalResultPages = int.Parse(reader.GetAttribute(PAGE_COUNT));
					}
					catch{}

					try
					{
						result.CurrentResultPageIndex = int.Parse(reader.GetAttribute(CURRENT_PAGE_INDEX));
					}
					catch{}

					// An empty <pages/> has no children, so the inner loop is skipped; otherwise
					// it reads up to </pages>.
					if (!reader.IsEmptyElement)
					while (reader.Read())
					{
						// <page>
						if (reader.LocalName.Equals(XML_ELEMENT_PAGE) && 
							reader.NodeType == XmlNodeType.Element)
						{
							resultPage = new iSeekSearchResultPage();
							resultPage.PageIndex = reader.GetAttribute(PAGE_INDEX);
							resultPage.PageLink = iSeekUrl + reader.GetAttribute(PAGE_LINK);

							result.ResultPages.Add(resultPage);
						}

						// </pages>
						if (reader.LocalName.Equals(XML_ELEMENT_PAGES) && 
							reader.NodeType == XmlNodeType.EndElement)
						{
							// Break out of this loop, done processing.
							break;
						}
					}
				}

				// <results>
				if (reader.LocalName.Equals(XML_ELEMENT_RESULTS) &&
					reader.NodeType == XmlNodeType.Element)
				{

					try
					{
						result.TotalResultEntries = int.Parse(reader.GetAttribute(RESULT_TOTAL));
					}
					catch{}

					try
					{
						int nStartIndex = int.Parse(reader.GetAttribute(RESULT_START_INDEX));
						int nEndIndex = int.Parse(reader.GetAttribute(RESULT_END_INDEX));
						result.ResultEntriesPerPage = nEndIndex - nStartIndex + 1;
					}
					catch{}

				}

				// <result>
				if (reader.LocalName.Equals(XML_ELEMENT_RESULT) && 
					reader.NodeType == XmlNodeType.Element)
				{
					resultEntry = new iSeekSearchResultEntry();
					result.ResultEntries.Add(resultEntry);

					// An empty <result/> still adds an entry, with all fields left null.
					if (reader.IsEmptyElement)
					{
						continue;
					}

					while (reader.Read())
					{
						// <field>
						if (reader.LocalName.Equals(XML_ELEMENT_FIELD) && 
							reader.NodeType == XmlNodeType.Element)
						{
							// Each <field> fills one entry property chosen by its code attribute;
							// other codes are ignored.
							switch(reader.GetAttribute("code"))
							{
								case CODE_TITLE:
									resultEntry.Title = reader.ReadString();
									break;
								case CODE_TOPIC:
									resultEntry.Topic = reader.ReadString();
									break;
								case CODE_SUMMARY:
									resultEntry.Description = reader.ReadString();
									break;
								case CODE_LOCATION:
									resultEntry.Link = reader.ReadString();
									break;
								default:
									break;
							}
						}

						// </result>
						if (reader.LocalName.Equals(XML_ELEMENT_RESULT) && 
							reader.NodeType == XmlNodeType.EndElement)
						{
							// Break out of this loop, done processing.
							break;
						}
					}
				}
			}

			reader.Close();

			return result;
		}
	}
}
