using System.Runtime.InteropServices;

namespace Torderel.DataAdaption.Interop
{    
    /// <summary>
    /// Numeric values cross the COM boundary and must not be renumbered.
    /// </summary>
    [ComVisible(true)]
    [Guid("48AB5086-6FEC-469B-B5B0-01BB2EE1DA62")]
    public enum DPLocation
    {
        /// <summary>
        /// Where the data package resides.
        /// </summary>
        location_localWS = 0,
        location_otherWS = 1,
        location_Server = 2
   }
}
