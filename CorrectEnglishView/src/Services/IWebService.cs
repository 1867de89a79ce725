using System;
using System.Net;

namespace VelteVel.Services
{
	/// <summary>
	/// What the console needs of every remote service: the proxy and timeout are set before each
	/// call (Utility.SetServiceConnection), the URL is read to pick the proxy, and Abort stops a
	/// running call when the user presses Escape.
	/// </summary>
	public interface IWebService
	{
		/// <summary>
		/// The proxy the next call goes through.
		/// </summary>
		IWebProxy Proxy
		{
			get;
			set;
		}

		/// <summary>
		/// The service address. Through IWebService the URL can only be read.
		/// </summary>
		string Url
		{
			get;
		}

		/// <summary>
		/// The call timeout in milliseconds.
		/// </summary>
		int Timeout
		{
			get;
			set;
		}

		/// <summary>
		/// Cancels the call in progress, if any.
		/// </summary>
		void Abort();
	}
}
