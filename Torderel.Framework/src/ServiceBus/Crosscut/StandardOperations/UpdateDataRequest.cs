/*
 * A data transfer request that holds the data to update as a list of DataChunk items, plus a
 * free-text description.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/StandardOperations/V01")]
  [DsbKnownType]
  public class UpdateDataRequest : DataTransferRequest
  {
    [DataMember]
    public IList<DataChunk> Data { get; set; }
    [DataMember]
    public string Description { get; set; }
  }
}
