/*
 * A Result subtype that identifies a document classifier by GUID, number and name, so a classifier
 * can be returned wherever a Result is expected.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsClassifier : Crosscut.Result
  {
    [DataMember]
    public string Guid { get; set; }

    [DataMember]
    public string Number { get; set; }

    [DataMember]
    public string Name { get; set; }
  }
}
