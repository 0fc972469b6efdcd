using System;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface INetShareEnvironment
    {
        IConfigException GetConfigException(IConfigDBError err, Exception exception);

        INetShare[] GetShares(string servername);
    }
}
