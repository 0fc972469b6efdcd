using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Carries only a timeout value for the file access. It adds no logic of its own beyond the
    /// base command.
    /// </summary>
    internal class ScSetStreamServerAttribute : ScBaseDatabaseBasedCommand
    {
        /// <summary>
        /// Die Timeout-Daten
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public int FileAccessDefaultTimeout { get; set; }
    }
}
