using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardResults
{
    /// <summary>
    /// Result of a remote method call with its data as a string.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardResults/V01"),
     DsbKnownType]
    public class RemoteMethodResult : Result
    {
        #region Properties

        [DataMember]
        public string Data { get; set; }

        #endregion
    }
}
