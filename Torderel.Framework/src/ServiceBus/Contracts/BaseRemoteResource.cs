/*
 * Turns a remote resource's serialized stream back into an object by reading it with
 * BinaryFormatter.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class BaseRemoteResource : RemoteResource
  {
    public override Object HandleResource()
    {
      // The using block disposes SerializedResource after one read, even when deserialization
      // throws.
      using (SerializedResource)
      {
        var binaryFormatter = new BinaryFormatter();

        return binaryFormatter.Deserialize(SerializedResource);
      }
    }
  }
}
