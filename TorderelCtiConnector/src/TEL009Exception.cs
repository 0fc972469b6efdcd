using System.Runtime.InteropServices;

namespace Torderel
{
    /// <summary>
    /// Exception for CTI-SIM Interface TEL009
    /// </summary>
    public class TEL009Exception : COMException
    {
        /// <summary>
        /// Carries only a message; the HRESULT is the one COMException sets by default.
        /// </summary>
        public TEL009Exception(string message) : base(message)
        {}
    }
}
