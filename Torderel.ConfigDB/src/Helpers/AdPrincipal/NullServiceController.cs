#region Using Directives
using System.ServiceProcess;
#endregion

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    /// <summary>
    /// Ein Null-Objekt-Muster, das den IServiceController implementiert.
    /// </summary>
    internal class NullServiceController : IServiceController
    {
        #region Interface Implementations

        #region IDisposable

        /// <summary>
        /// There is nothing to release.
        /// </summary>
        public void Dispose()
        { 
        }

        #endregion

        #endregion Interface Implementations

        /// <summary>
        /// Stopped makes a status check fall through to the start mode lookup.
        /// </summary>
        public ServiceControllerStatus Status =>
            ServiceControllerStatus.Stopped;

        public string ServiceName => string.Empty;
    }
}
