/*
 * Downloads a content configuration XML document over HTTP, unpacking it when the server sends
 * gzip, and turns it into revision-tip menus grouped by product version. GetTasks builds the
 * request, keeps it in m_WebRequest while running so Abort can cancel it, and hands the body
 * stream to Process, which returns a Hashtable keyed by product version whose values are lists of
 * RevisionField, each holding RevisionTask entries. Failures surface as ServiceException, except
 * WebException, which passes through. Proxy and Timeout are plain settings read when the request
 * is built.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Xml.XPath;
using System.Security;
using System.Text;

using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;

namespace VelteVel.Services
{
	public class RevisionTipsService:IWebService
	{
		/// <summary>
		/// One field under a product: its class and ver attributes and the tasks listed under it;
		/// ToString returns Class, so anything that prints the object shows the class name.
		/// </summary>
		public class RevisionField
		{
			public string Class;
			public string Version;
			public ArrayList Tasks = new ArrayList();

			public override string ToString()
			{
				return Class;
			}
		}

		/// <summary>
		/// One task link; Link is the module attribute joined to the configuration's contentPath,
		/// and ToString indents the label by two spaces.
		/// </summary>
		public class RevisionTask
		{
			public string Label;
			public string Link;
			public bool IsDefault = false;
		
			public RevisionTask(){}
		
			public RevisionTask(string label, string link)
			{
				Label = label;
				Link = link;
			}

			public override string ToString()
			{
				return String.Format("  {0}", Label);
			}
		}			
			
		/// <summary>
		/// Product keys of the Hashtable from GetTasks; the first three equal the ver values that
		/// Process selects.
		/// </summary>
		public const string PROD_VER_ACA = "Academic";
		public const string PROD_VER_PRO = "Business";
		public const string PROD_VER_HOME = "Personal";
		public const string PROD_VER_EDITOR = "Editor";

		public const string ACA = "ACA";
		public const string BUS = "BUS";
		public const string CIT = "CIT";
		public const string CUS = "CUS";
		public const string EDI = "EDI";
		public const string ELL = "ELL";
		public const string FEA = "FEA";
		public const string FIC = "FIC";
		public const string HOM = "HOM";
		public const string HUM = "HUM";
		public const string MAN = "MAN";
		public const string NWS = "NWS";
		public const string PER = "PER";
		public const string PRO = "PRO";
		public const string SCI = "SCI";
		public const string SSS = "SSS";
		public const string SMK = "SMK";
		public const string TSP = "TSP";
			
		private const string ContentUrl = "http://www.writingcontent.example/appcontent/content-config.xml";

		/// <summary>
		/// Starts as the system-wide default proxy; a null proxy leaves the request's own default
		/// in place.
		/// </summary>
		private IWebProxy m_Proxy = GlobalProxySelection.Select;
		/// <summary>
		/// Milliseconds, so 100000 is 100 seconds; GetTasks applies it as ReadWriteTimeout, not as
		/// the connection Timeout.
		/// </summary>
		private int m_intTimeOut = 100000;
		/// <summary>
		/// Non-null only while GetTasks is running; the finally block there resets it.
		/// </summary>
		private HttpWebRequest m_WebRequest = null;
		
		public RevisionTipsService()
		{}
		
		public string Url
		{
			get{return ContentUrl;}
		}
		
		#region IWebService Members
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
		#endregion
		
		/// <summary>
		/// Cancels a GetTasks call in progress; when none is running the call does nothing.
		/// </summary>
		public void Abort()
		{
			if(m_WebRequest != null)
			{
				m_WebRequest.Abort();
			}
		}

		public Hashtable GetTasks(string strLanguage)
		{
			Hashtable ret = null;
			try
			{		
				m_WebRequest = WebRequest.Create(ContentUrl) as HttpWebRequest;
				if(m_Proxy != null)
				{
					m_WebRequest.Proxy = m_Proxy;
				}
				m_WebRequest.ReadWriteTimeout = m_intTimeOut;																							
				m_WebRequest.Headers.Set("Accept-Encoding", "gzip");
				
				HttpWebResponse hResp = m_WebRequest.GetResponse() as HttpWebResponse;				
				Stream stream = hResp.GetResponseStream();	
				Stream destStream = new MemoryStream();
				
				string encoding = hResp.Headers.Get("Content-Encoding");
				if ( encoding != null && encoding.IndexOf("gzip") != -1 ) 
				{
					try 
					{
						GZipInputStream gZipInputStream = new GZipInputStream( stream );
						byte[] buffer = new byte[ 8192 ];
						StreamUtils.Copy( gZipInputStream, destStream, buffer );

						destStream.Position = 0;
					}
					catch (Exception ex) 
					{
						throw new ServiceException("Corrupt data.", ex, 
							"Corrupt data. Please try again.", 
							CException.SeverityLevel.Error, "Revision Tips");
					}
				}
				else
				{
					// Uncompressed replies are parsed straight from the network stream, so the
					// response must stay open until Process finishes.
					destStream = stream;
				}
				
				ret = Process(destStream);
				hResp.Close();
			}
			catch(SecurityException se)
			{
				// Lacking permission to make the request is reported as an Error with its own
				// advice.
				throw new ServiceException(se.Message, se, "Not enough permission", 
					CException.SeverityLevel.Error, "Revision tips");				
			}		
			catch(WebException wex)
			{
				throw wex;
			}
			catch(ServiceException sex)
			{
				// Passes the corrupt-data exception from the gzip branch through without
				// rewrapping.
				throw sex;
			}
			catch(Exception ex)
			{
				// Other failures, XML parsing errors from Process included, are wrapped with the
				// original message used as advice.
				throw new ServiceException("Revision tips retrieval error", ex,
					ex.Message, CException.SeverityLevel.Error, "Revision tips");
			}
			finally
			{
				// Clearing the request on every exit means a later Abort cannot touch a finished
				// request.
				m_WebRequest = null;
			}
			
			return ret;
		}

		/// <summary>
		/// Expects a content-config root with a contentPath attribute, product elements with a ver
		/// attribute, field children with class and ver, and task children with label, module and
		/// default. Only the first product for each of Academic, Business and Personal is read; a
		/// product absent from the XML leaves its key out of the table, so the result can be empty.
		/// </summary>
		private Hashtable Process(Stream strm)
		{
			Hashtable ret = new Hashtable();

			string strRoot = string.Empty;
			RevisionField rf = null;

			XPathDocument doc = new XPathDocument(strm);
			XPathNavigator nav = doc.CreateNavigator();

			XPathNodeIterator it;

			it = nav.Select("content-config");
			if( it.MoveNext() )
			{
				// GetAttribute yields an empty string when contentPath is missing, and
				// Path.Combine then returns each module value unchanged.
				strRoot = it.Current.GetAttribute("contentPath", String.Empty);
			}

			it = nav.Select("//product[@ver='Academic']");
			if( it.MoveNext() )
			{
				XPathNodeIterator fieldIt = it.Current.SelectChildren("field", String.Empty);
				IList aca = new ArrayList();
				while( fieldIt.MoveNext() )
				{
					rf = new RevisionField();
					rf.Class = fieldIt.Current.GetAttribute("class", String.Empty);
					rf.Version = fieldIt.Current.GetAttribute("ver", String.Empty);

					XPathNodeIterator taskIt = fieldIt.Current.SelectChildren("task", String.Empty);
					while( taskIt.MoveNext() )
					{
						// Example: contentPath "tips" and module "a.htm" give the Link
						// "tips\a.htm" on Windows.
						RevisionTask rt = new RevisionTask(taskIt.Current.GetAttribute("label", String.Empty), Path.Combine(strRoot, taskIt.Current.GetAttribute("module", String.Empty)));
						// Only the exact text "true" marks a default task; "True" or "1" leave
						// IsDefault false.
						rt.IsDefault = (taskIt.Current.GetAttribute("default", String.Empty) == "true");
						rf.Tasks.Add(rt);
					}
					aca.Add(rf);
				}
				ret.Add(PROD_VER_ACA, aca);
			}

			it = nav.Select("//product[@ver='Business']");
			if( it.MoveNext() )
			{
				XPathNodeIterator fieldIt = it.Current.SelectChildren("field", String.Empty);
				IList pro = new ArrayList();
				while( fieldIt.MoveNext() )
				{
					rf = new RevisionField();
					rf.Class = fieldIt.Current.GetAttribute("class", String.Empty);
					rf.Version = fieldIt.Current.GetAttribute("ver", String.Empty);

					XPathNodeIterator taskIt = fieldIt.Current.SelectChildren("task", String.Empty);
					while( taskIt.MoveNext() )
					{
						RevisionTask rt = new RevisionTask(taskIt.Current.GetAttribute("label", String.Empty), Path.Combine(strRoot, taskIt.Current.GetAttribute("module", String.Empty)));
						rt.IsDefault = (taskIt.Current.GetAttribute("default", String.Empty) == "true");
						rf.Tasks.Add(rt);
					}
					pro.Add(rf);
				}
				ret.Add(PROD_VER_PRO, pro);
			}

			it = nav.Select("//product[@ver='Personal']");
			if( it.MoveNext() )
			{
				XPathNodeIterator fieldIt = it.Current.SelectChildren("field", String.Empty);
				IList home = new ArrayList();
				while( fieldIt.MoveNext() )
				{
					rf = new RevisionField();
					rf.Class = fieldIt.Current.GetAttribute("class", String.Empty);
					rf.Version = fieldIt.Current.GetAttribute("ver", String.Empty);

					XPathNodeIterator taskIt = fieldIt.Current.SelectChildren("task", String.Empty);
					while( taskIt.MoveNext() )
					{
						RevisionTask rt = new RevisionTask(taskIt.Current.GetAttribute("label", String.Empty), Path.Combine(strRoot, taskIt.Current.GetAttribute("module", String.Empty)));
						rt.IsDefault = (taskIt.Current.GetAttribute("default", String.Empty) == "true");
						rf.Tasks.Add(rt);
					}
					home.Add(rf);
				}
				ret.Add(PROD_VER_HOME, home);
			}

			return ret;
		}
	}
}
