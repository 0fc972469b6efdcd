using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    internal interface IServiceCallBatch
    {
        List<IServiceCallBase> GetServiceCallsToExecuteAsBatch();
    }
}
