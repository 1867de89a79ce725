// Stand-in for the maker's web services: one small HTTP server on 127.0.0.1. The program reaches it
// as its HTTP proxy, so requests arrive in absolute form (POST http://service.example/... HTTP/1.1);
// it dispatches on host + path + the first element of the SOAP body and computes every answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace ServiceStandIn
{
	/// <summary>One HTTP request as received.</summary>
	internal class Request
	{
		public string Method;
		public string Host;
		public string Path;
		public Dictionary<string, string> Query = new Dictionary<string, string>();
		public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public byte[] Body = new byte[0];
		public XmlElement SoapBody;
		public string Operation = "";

		/// <summary>Text of the first element of that local name in the SOAP body (multiRefs included).</summary>
		public string Arg(string strName)
		{
			List<string> lst = Args(strName);
			return lst.Count > 0 ? lst[0] : null;
		}

		/// <summary>Texts of all elements of that local name in the SOAP body.</summary>
		public List<string> Args(string strName)
		{
			List<string> lst = new List<string>();
			if (SoapBody != null)
			{
				foreach (XmlNode node in SoapBody.SelectNodes(".//*[local-name()='" + strName + "']"))
				{
					lst.Add(node.InnerText);
				}
			}
			return lst;
		}

		/// <summary>A query-string value, or "".</summary>
		public string Q(string strName)
		{
			string str;
			return Query.TryGetValue(strName, out str) ? str : "";
		}
	}

	/// <summary>One HTTP answer.</summary>
	internal class Response
	{
		public int Status;
		public string ContentType;
		public byte[] Body;

		public Response(int intStatus, string strType, byte[] body)
		{
			Status = intStatus;
			ContentType = strType;
			Body = body;
		}
	}

	/// <summary>Listens, parses HTTP/1.1 and dispatches.</summary>
	internal static class Program
	{
		#region Fields
		/// <summary>Folder holding revtips/, iseek/, updates/, served files and received/.</summary>
		public static string DataFolder;
		/// <summary>The port listened on.</summary>
		public static int Port;
		private const string XML_TYPE = "text/xml; charset=utf-8";
		private const string ENV_START = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><soapenv:Body>";
		private const string ENV_END = "</soapenv:Body></soapenv:Envelope>";
		#endregion

		private static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: ServiceStandIn.exe <port> [<datafolder>]");
				return 2;
			}
			Port = int.Parse(args[0]);
			DataFolder = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../data"));
			TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
			listener.Start();
			Console.WriteLine("ServiceStandIn on 127.0.0.1:{0}, data {1}", Port, DataFolder);
			while (true)
			{
				Thread thread = new Thread(Serve);
				thread.IsBackground = true;
				thread.Start(listener.AcceptTcpClient());
			}
		}

		#region HTTP
		private static void Serve(object objClient)
		{
			TcpClient client = (TcpClient)objClient;
			try
			{
				NetworkStream stream = client.GetStream();
				bool blnKeepAlive = true;
				while (blnKeepAlive)
				{
					Request req = ReadRequest(stream);
					if (req == null)
					{
						break;
					}
					Response resp;
					try
					{
						resp = Dispatch(req);
					}
					catch (Exception ex)
					{
						resp = Fault(ex.Message);
					}
					Console.WriteLine("{0} {1}{2} {3} -> {4}", req.Method, req.Host, req.Path, req.Operation, resp.Status);
					string strConn;
					blnKeepAlive = !((req.Headers.TryGetValue("Connection", out strConn) || req.Headers.TryGetValue("Proxy-Connection", out strConn))
						&& strConn.Equals("close", StringComparison.OrdinalIgnoreCase));
					string strHead = string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: {4}\r\n\r\n",
						resp.Status, resp.Status == 200 ? "OK" : resp.Status == 404 ? "Not Found" : "Internal Server Error",
						resp.ContentType, resp.Body.Length, blnKeepAlive ? "keep-alive" : "close");
					byte[] head = Encoding.ASCII.GetBytes(strHead);
					stream.Write(head, 0, head.Length);
					stream.Write(resp.Body, 0, resp.Body.Length);
				}
			}
			catch (IOException)
			{
			}
			catch (SocketException)
			{
			}
			finally
			{
				client.Close();
			}
		}

		private static string ReadLine(Stream stream)
		{
			StringBuilder sb = new StringBuilder();
			int b;
			while ((b = stream.ReadByte()) != -1 && b != '\n')
			{
				if (b != '\r')
				{
					sb.Append((char)b);
				}
			}
			return b == -1 && sb.Length == 0 ? null : sb.ToString();
		}

		private static byte[] ReadBytes(Stream stream, int intCount)
		{
			byte[] buf = new byte[intCount];
			int intRead = 0;
			while (intRead < intCount)
			{
				int n = stream.Read(buf, intRead, intCount - intRead);
				if (n <= 0)
				{
					throw new IOException("Connection closed in body.");
				}
				intRead += n;
			}
			return buf;
		}

		private static Request ReadRequest(NetworkStream stream)
		{
			string strLine = ReadLine(stream);
			if (string.IsNullOrEmpty(strLine))
			{
				return null;
			}
			string[] parts = strLine.Split(' ');
			Request req = new Request();
			req.Method = parts[0].ToUpperInvariant();
			while (!string.IsNullOrEmpty(strLine = ReadLine(stream)))
			{
				int i = strLine.IndexOf(':');
				if (i > 0)
				{
					req.Headers[strLine.Substring(0, i).Trim()] = strLine.Substring(i + 1).Trim();
				}
			}
			string strValue;
			if (req.Headers.TryGetValue("Expect", out strValue) && strValue.StartsWith("100", StringComparison.Ordinal))
			{
				byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
				stream.Write(cont, 0, cont.Length);
			}
			if (req.Headers.TryGetValue("Content-Length", out strValue))
			{
				req.Body = ReadBytes(stream, int.Parse(strValue));
			}
			else if (req.Headers.TryGetValue("Transfer-Encoding", out strValue) && strValue.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				MemoryStream ms = new MemoryStream();
				int intSize;
				while ((intSize = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16)) > 0)
				{
					ms.Write(ReadBytes(stream, intSize), 0, intSize);
					ReadLine(stream);
				}
				while (!string.IsNullOrEmpty(ReadLine(stream)))
				{
				}
				req.Body = ms.ToArray();
			}
			// Absolute form (proxy request) or origin form with a Host header.
			string strTarget = parts.Length > 1 ? parts[1] : "/";
			string strHost;
			Uri uri = new Uri(strTarget.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ? strTarget
				: "http://" + (req.Headers.TryGetValue("Host", out strHost) ? strHost : "127.0.0.1") + strTarget);
			req.Host = uri.Host.ToLowerInvariant();
			req.Path = uri.AbsolutePath;
			foreach (string strPair in uri.Query.TrimStart('?').Split('&'))
			{
				int i = strPair.IndexOf('=');
				if (i > 0)
				{
					req.Query[Uri.UnescapeDataString(strPair.Substring(0, i))] = Uri.UnescapeDataString(strPair.Substring(i + 1));
				}
			}
			if (req.Method == "POST" && req.Body.Length > 0 && req.Headers.TryGetValue("Content-Type", out strValue) && strValue.Contains("xml"))
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(new MemoryStream(req.Body));
				req.SoapBody = doc.SelectSingleNode("/*/*[local-name()='Body']") as XmlElement;
				XmlElement op = req.SoapBody == null ? null : req.SoapBody.SelectSingleNode("*") as XmlElement;
				req.Operation = op == null ? "" : op.LocalName;
			}
			return req;
		}
		#endregion

		#region Dispatch
		private static Response Dispatch(Request req)
		{
			string strWhere = req.Host + req.Path;
			if (req.SoapBody != null)
			{
				switch (strWhere)
				{
					case "service.example/iws/services/Grammar":
					case "service.essayscoring.example/iws/services/Grammar":
						return Writing.Grammar(req);
					case "service.example/iws/services/Readability":
					case "service.essayscoring.example/iws/services/Readability":
						return Writing.Readability(req);
					case "service.example/iws/services/Intellimetric":
						return Writing.Essay(req);
					case "service.example/wordchoice/services/WordChoiceService":
						return Writing.WordChoice(req);
					case "service.example/McnWebService/services/McnManager":
						return Reference.Thesaurus(req);
					case "service.example/BiLingDic/services/BiDictionary":
						return Reference.Bilingual(req);
					case "service.example/orderauth/services/OrderAuthenticatorWS":
						return Accounts.OrderAuth(req);
					case "updates.example/axis/services/AutoUpdater":
						return Accounts.AutoUpdater(req);
					case "service.example/errorreport/services/ErrorReport":
						return Accounts.ErrorReport(req);
				}
				return Fault("No operation " + req.Operation + " at " + strWhere);
			}
			if (req.Method == "POST")
			{
				switch (strWhere)
				{
					case "www.registration.example/registrant_data.html":
						return Accounts.Store("userinfo", ".txt", req.Body);
				}
				return NotFound(strWhere);
			}
			string strName = Uri.UnescapeDataString(req.Path.Substring(req.Path.LastIndexOf('/') + 1));
			switch (req.Host)
			{
				case "www.writingcontent.example":
					if (req.Path.StartsWith("/appcontent/", StringComparison.Ordinal))
					{
						return File(Path.Combine("revtips", Uri.UnescapeDataString(req.Path.Substring(12))));
					}
					break;
				case "www.iseek.com":
					if (req.Path == "/iseek/api/search.xml")
					{
						return Content.Search(req);
					}
					if (req.Path.StartsWith("/iseek/doc/", StringComparison.Ordinal))
					{
						return File(Path.Combine("iseek", strName));
					}
					break;
				case "updates.example":
					return File(Path.Combine("updates", strName));
			}
			// Anything else (a PAC file, the connection test): a file of that name in the data folder.
			return File(strName.Length == 0 ? "index.html" : strName);
		}
		#endregion

		#region Answers
		/// <summary>A file under the data folder, or 404.</summary>
		public static Response File(string strRelative)
		{
			string strFile = Path.GetFullPath(Path.Combine(DataFolder, strRelative));
			if (!strFile.StartsWith(DataFolder + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !System.IO.File.Exists(strFile))
			{
				return NotFound(strRelative);
			}
			byte[] data = System.IO.File.ReadAllBytes(strFile);
			string strType;
			switch (Path.GetExtension(strFile).ToLowerInvariant())
			{
				case ".xml":
					strType = XML_TYPE;
					break;
				case ".htm":
				case ".html":
					strType = "text/html; charset=utf-8";
					break;
				case ".txt":
					strType = "text/plain; charset=utf-8";
					break;
				case ".pac":
					// The PAC file may name this server as the proxy by %PORT%.
					strType = "application/x-ns-proxy-autoconfig";
					data = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(data).Replace("%PORT%", Port.ToString()));
					break;
				default:
					strType = "application/octet-stream";
					break;
			}
			return new Response(200, strType, data);
		}

		/// <summary>A 404 answer.</summary>
		public static Response NotFound(string strWhat)
		{
			return new Response(404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("Not found: " + strWhat));
		}

		/// <summary>A 200 text/xml answer.</summary>
		public static Response Xml(string strXml)
		{
			return new Response(200, XML_TYPE, Encoding.UTF8.GetBytes(strXml));
		}

		/// <summary>A SOAP envelope around the given body content.</summary>
		public static Response Envelope(string strBody)
		{
			return Xml(ENV_START + strBody + ENV_END);
		}

		/// <summary>An RPC/encoded answer: the wrapper OPResponse in strNamespace holding strParts.</summary>
		public static Response Rpc(string strOp, string strNamespace, string strParts)
		{
			return Envelope("<ns1:" + strOp + "Response soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:ns1=\""
				+ strNamespace + "\">" + strParts + "</ns1:" + strOp + "Response>");
		}

		/// <summary>An encoded element of xsi:type xsd:TYPE.</summary>
		public static string Typed(string strName, string strType, object objValue)
		{
			return "<" + strName + " xsi:type=\"xsd:" + strType + "\">" + Esc(Convert.ToString(objValue, System.Globalization.CultureInfo.InvariantCulture)) + "</" + strName + ">";
		}

		/// <summary>XML-escapes text.</summary>
		public static string Esc(string str)
		{
			return SecurityElement.Escape(str ?? "");
		}

		/// <summary>A SOAP fault sent as HTTP 500.</summary>
		public static Response Fault(string strMessage)
		{
			Response resp = Envelope("<soapenv:Fault><faultcode>soapenv:Server</faultcode><faultstring>" + Esc(strMessage) + "</faultstring></soapenv:Fault>");
			resp.Status = 500;
			return resp;
		}
		#endregion
	}
}
