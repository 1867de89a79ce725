// Stand-in for the maker's web services: the licence/order service (always refuses), the update
// service (lists read from <datafolder>/updates/), the user-info upload and the error-report
// service (both stored under <datafolder>/received/).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace ServiceStandIn
{
	/// <summary>Licence, update and upload services.</summary>
	internal static class Accounts
	{
		private const string ORDER_NS = "http://service.example:8080/orderauth/services/OrderAuthenticatorWS";
		private const string UPDATE_NS = "http://localhost:8080/axis/services/AutoUpdater";

		/// <summary>OrderAuthenticatorWS (RPC/encoded): every call refuses; no key is ever made.</summary>
		public static Response OrderAuth(Request req)
		{
			string strEmptyProducts = " xsi:type=\"soapenc:Array\" soapenc:arrayType=\"ns2:Product[0]\" xmlns:ns2=\"urn:BeanService\"/>";
			switch (req.Operation)
			{
				case "authenticate":
					return Program.Rpc(req.Operation, ORDER_NS, Program.Typed("authenticateReturn", "string", "false"));
				case "registerProduct":
					return Program.Rpc(req.Operation, ORDER_NS, Program.Typed("registerProductReturn", "string", "ERROR"));
				case "daysTillExpire":
					return Program.Rpc(req.Operation, ORDER_NS, Program.Typed("daysTillExpireReturn", "string", "-1"));
				case "purchases":
					return Program.Rpc(req.Operation, ORDER_NS, "<purchasesReturn" + strEmptyProducts);
				case "listProducts":
				case "listTest":
					return Program.Rpc(req.Operation, ORDER_NS, "<" + req.Operation + "Return xsi:type=\"soapenc:Array\" soapenc:arrayType=\"xsd:anyType[0]\"/>");
				case "listProductsResult":
					return Program.Rpc(req.Operation, ORDER_NS, "<listProductsResultReturn xsi:type=\"ns2:Result\" xmlns:ns2=\"urn:BeanService\"><productArray"
						+ strEmptyProducts + Program.Typed("status", "string", "ERROR") + "</listProductsResultReturn>");
			}
			return Program.Fault("Unknown operation " + req.Operation);
		}

		/// <summary>AutoUpdater (RPC/encoded): GetUpdates lists updates.xml entries newer than the version in
		/// the asked language; GetUpdate gives one entry; GetFiles gives updates/&lt;UpdateID&gt;.xml.</summary>
		public static Response AutoUpdater(Request req)
		{
			string strFolder = Path.Combine(Program.DataFolder, "updates");
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			string strList = Path.Combine(strFolder, "updates.xml");
			doc.LoadXml(File.Exists(strList) ? File.ReadAllText(strList) : "<UpdateInfos/>");
			switch (req.Operation)
			{
				case "GetUpdates":
					string strLanguage = req.Arg("strLanguage") ?? "";
					Version verApp;
					Version.TryParse(req.Arg("strAppVersion") ?? "", out verApp);
					foreach (XmlElement info in doc.DocumentElement.SelectNodes("*").Cast<XmlElement>().ToList())
					{
						string strInfoLanguage = info["Language"] == null ? "" : info["Language"].InnerText;
						Version verUpdated;
						if ((strInfoLanguage.Length > 0 && !strInfoLanguage.Equals(strLanguage, StringComparison.OrdinalIgnoreCase))
							|| (verApp != null && info["UpdatedVersion"] != null && Version.TryParse(info["UpdatedVersion"].InnerText, out verUpdated) && verUpdated <= verApp))
						{
							doc.DocumentElement.RemoveChild(info);
						}
					}
					return Program.Rpc(req.Operation, UPDATE_NS, Program.Typed("GetUpdatesReturn", "string", doc.OuterXml));
				case "GetUpdate":
					XmlNode node = doc.DocumentElement.SelectSingleNode("*[UpdateID='" + (req.Arg("strUpdateInfoID") ?? "").Replace("'", "") + "']");
					return Program.Rpc(req.Operation, UPDATE_NS, Program.Typed("GetUpdateReturn", "string", node == null ? "" : node.OuterXml));
				case "GetFiles":
					string strFiles = Path.Combine(strFolder, Path.GetFileName((req.Arg("strUpdateInfoID") ?? "") + ".xml"));
					return Program.Rpc(req.Operation, UPDATE_NS, Program.Typed("GetFilesReturn", "string",
						File.Exists(strFiles) ? File.ReadAllText(strFiles) : "<UpdateFileInfos/>"));
			}
			return Program.Fault("Unknown operation " + req.Operation);
		}

		/// <summary>ErrorReport uploadReport (document/literal): stores the decoded zip and answers true.</summary>
		public static Response ErrorReport(Request req)
		{
			if (req.Operation != "uploadReport")
			{
				return Program.Fault("Unknown operation " + req.Operation);
			}
			Store("errorreport-" + req.Arg("errorIDs") + "-" + Path.GetFileNameWithoutExtension(req.Arg("fileName") ?? ""), ".zip", Convert.FromBase64String(req.Arg("report") ?? ""));
			return Program.Envelope("<uploadReportResponse xmlns=\"urn:ErrorReport\"><uploadReportReturn>true</uploadReportReturn></uploadReportResponse>");
		}

		/// <summary>Stores data as received/&lt;name&gt;-&lt;time&gt;&lt;ext&gt; and answers OK.</summary>
		public static Response Store(string strName, string strExtension, byte[] data)
		{
			string strFolder = Path.Combine(Program.DataFolder, "received");
			Directory.CreateDirectory(strFolder);
			string strSafe = new string(strName.Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_').ToArray());
			string strFile = Path.Combine(strFolder, strSafe + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + strExtension);
			File.WriteAllBytes(strFile, data);
			Console.WriteLine("stored {0} ({1} bytes)", strFile, data.Length);
			return new Response(200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("OK"));
		}
	}
}
