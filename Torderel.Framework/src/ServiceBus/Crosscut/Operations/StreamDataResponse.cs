/*
 * A Result that carries a stream together with its streaming direction.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.Operations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/Operations/V01")]
  [DsbKnownType]
  public class StreamDataResponse : Result
  {
    [DataMember]
    public StreamingDirection StreamingDirection { get; set; }
    /// <summary>
    /// Has no DataMember attribute, so only StreamingDirection is serialized and the stream itself
    /// is not.
    /// </summary>
    public Stream StreamData { get; set; }
  }
}
