/*
 * Minimal JScript host site that supplies no precompiled image or debug data, no global or
 * event-source objects, ignores notifications, and declines every compiler error.
 */
namespace VelteVel
{
    using Microsoft.Vsa;
    using Microsoft.JScript.Vsa;

    /// <summary>
    /// Represents a basic host site for the JScript.NET engine.
    /// </summary>
    public partial class JSProxyPACSite : IVsaSite
    {
        #region IVsaSite Members

        public void GetCompiledState(out byte[] pe, out byte[] debugInfo)
        {
            pe = null;
            debugInfo = null;
        }

        public bool OnCompilerError(IVsaError error)
        {
            // Returning false stops further error reporting, so Compile yields false and the PAC
            // parser leaves its engine unbuilt.
            return false;
        }

        public object GetGlobalInstance(string name)
        {
            return null;
        }

        public object GetEventSourceInstance(string itemName, string eventSourceName)
        {
            return null;
        }

        public void Notify(string notify, object info)
        {
        }

        #endregion
    }
}
