#region Using Directives

using System;
using System.ServiceProcess;

#endregion

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    /// <summary>
    /// Ein einfacher Wrapper, um die ServiceController Klasse statisch
    /// testbar zu machen.
    /// </summary>
    internal class ServiceControllerWrapper : IServiceController
    {
        #region Fields

        private readonly ServiceController _ctl;
        private readonly string _servicename;

        #endregion Fields

        #region Constructors and Destructors

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ServiceControllerWrapper"/> Klasse.
        /// </summary>
        /// <param name="servicename">Der Dienstname der hinzugefügt werden soll.</param>
        public ServiceControllerWrapper(string servicename)
        {
            // Constructing with a name does not query the service; the first Status read does.
            _servicename = servicename;
            _ctl = new ServiceController(servicename);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ServiceControllerWrapper"/> Klasse.
        /// </summary>
        /// <param name="ctl">Der Servicecontroller der eingepackt werden soll</param>
        public ServiceControllerWrapper(ServiceController ctl)
        {
            _ctl = ctl;
            // The name is kept separately so ServiceName still answers when the wrapped controller
            // is null.
            _servicename = ctl?.ServiceName;
        }

        #endregion Constructors and Destructors

        #region Interface Implementations

        #region IDisposable

        public void Dispose()
        {
            _ctl?.Dispose();
        }

        #endregion

        #endregion Interface Implementations

        /// <summary>
        /// ServiceController keeps the first status it reads until Refresh is called, so repeated
        /// reads on one wrapper return the same value.
        /// </summary>
        public ServiceControllerStatus Status => _ctl.Status;

        public string ServiceName => _servicename;
    }
}
