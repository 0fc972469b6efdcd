using System;
using System.ServiceProcess;

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    internal interface IServiceController : IDisposable
    {
        ServiceControllerStatus Status { get; }

        string ServiceName { get; }
    }
}
