/*
 * Site object that ProxyPACParser attaches to its JScript engine before InitNew.
 */
using Microsoft.Vsa;
namespace VelteVel
{
	public partial class JSProxyPACSite : IVsaSite
	{
		/// <summary>
		/// Holds no state; each parser's Initialize creates a new one.
		/// </summary>
		public JSProxyPACSite()
		{
		}
	}
}
