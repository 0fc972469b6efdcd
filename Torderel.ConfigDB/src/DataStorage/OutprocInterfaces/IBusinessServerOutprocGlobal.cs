using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    [ServiceContract(Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public interface IBusinessServerOutprocGlobal
    {
        [OperationContract]
        bool IsCcsTrustedMachine(Dictionary<string, string> envAndParamsOutproc, string machineNameToCheck);

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [OperationContract]
        int GetDomainSecurityLevel();

    }
}
