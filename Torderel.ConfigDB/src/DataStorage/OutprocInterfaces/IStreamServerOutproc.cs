using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    /// <summary>
    /// The database descriptor and database info travel as strings, and the environment as a string
    /// dictionary, so the contract stays serializable over WCF.
    /// </summary>
    [ServiceContract(Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public interface IStreamServerOutproc
    {
        [OperationContract]
        RemoteStreamDataResponse PullStreams(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, string databaseInfoAsString);

        [OperationContract]
        RemoteStreamDataResponse PushStreams(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, StreamsAndVersionInfosOutproc Streams2Set);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Params")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Outproc"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "env"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Hop"), SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [OperationContract]
        RemoteServiceCallResponse OnHorizontalServiceCall(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, int HopDistanceFromCaller, RemoteServiceCallDataPackage package);
    }
}
