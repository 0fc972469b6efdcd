using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut.StandardOperations;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardResults
{
    /// <summary>
    /// Response carrying the transferred data chunks.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardResults/V01"),
     DsbKnownType]
    public class DataTransferResponse : Result
    {
        #region Properties

        [DataMember]
        public IList<DataChunk> DataChunks { get; set; }
   
        #endregion
    }
}
