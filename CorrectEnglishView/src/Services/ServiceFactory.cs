/*
 * Process-wide registry that maps string keys, such as the ServiceKeyConstants values, to service
 * objects; GetInstance creates the single ServiceFactory on its first call and every caller then
 * shares one Hashtable.
 */
using System.Runtime.InteropServices;

namespace VelteVel.Services
{
	/// <summary>
	/// Summary description for ServiceFactory.
	/// </summary>
	[ComVisible(false)]
	public class ServiceFactory
	{
		private static ServiceFactory m_Instance;
		private System.Collections.Hashtable m_htServices = new System.Collections.Hashtable();

		protected ServiceFactory() {}

		public static ServiceFactory GetInstance() 
		{
			if (m_Instance == null)
			{
				m_Instance = new ServiceFactory();
			}
			return m_Instance;
		}

		/// <summary>
		/// A null service is ignored; registering an existing key replaces the earlier service
		/// instead of throwing as Hashtable.Add would.
		/// </summary>
		public void RegisterService(string ServiceKey, object service)
		{
			if (service == null)
			{
				return;
			}

			if (m_htServices.ContainsKey(ServiceKey)) 
			{
				m_htServices[ServiceKey] = service;
			} 
			else 
			{
				m_htServices.Add(ServiceKey, service);
			}
		}

		public bool IsServiceAvailable(string ServiceKey) 
		{
			return m_htServices.ContainsKey(ServiceKey);
		}

		/// <summary>
		/// Returns null for an unregistered key, so check IsServiceAvailable or the result before
		/// casting.
		/// </summary>
		public object GetService(string ServiceKey) 
		{
			return m_htServices[ServiceKey];
		}

		public System.Collections.ICollection GetServices() 
		{
			// The Values collection of the live table, not a snapshot; later registrations show up
			// in it.
			return m_htServices.Values;
		}

		public int GetServiceCount() 
		{
			return m_htServices.Count;
		}
	}

	/// <summary>
	/// Summary description for ServiceKeyConstants.
	/// </summary>
	[ComVisible(false)]
	public sealed class ServiceKeyConstants
	{
		/// <summary>
		/// Keys for RegisterService and GetService; the string values, not the member names, are
		/// what the table stores.
		/// </summary>
		public const string Essay = "ESSAY_SCORING";
		public const string SpellGrammar = "GRAMMAR";
		public const string Readability = "READABILITY";
		public const string Violence_Detection = "VIOLENCE_DETECTION";
		public const string Inappropriate_Language = "INAPPROPIATE_LANGUAGE";
		public const string Part_of_Speech = "PART_OF_SPEECH";
		public const string Prompt_Management = "PROMPT_MANAGEMENT";
		public const string Mcn = "MCN";
		public const string iSeekSearch = "iSEEK_SEARCH";
		public const string RevisionTips = "REVISION_TIPS";
		public const string WordChoice = "WORD_CHOICE";
		public const string BLD = "BI_LING_DICT";
		private ServiceKeyConstants() {} // Cannot be instantiated.
	}
}
