// Stand-in for the Office add-in interop "Extensibility" (IDTExtensibility2): only what the add-in and the
// stand-in host call. Plain C#, no COM.
using System;

namespace Extensibility
{
	/// <summary>
	/// How the host loaded the add-in.
	/// </summary>
	public enum ext_ConnectMode
	{
		ext_cm_Startup = 1
	}

	/// <summary>
	/// Why the host unloads the add-in.
	/// </summary>
	public enum ext_DisconnectMode
	{
		ext_dm_HostShutdown = 0
	}

	/// <summary>
	/// The calls a host makes on an add-in over its lifetime.
	/// </summary>
	public interface IDTExtensibility2
	{
		void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);
		void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);
		void OnAddInsUpdate(ref Array custom);
		void OnStartupComplete(ref Array custom);
		void OnBeginShutdown(ref Array custom);
	}
}
