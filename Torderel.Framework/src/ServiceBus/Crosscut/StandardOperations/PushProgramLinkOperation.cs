/*
 * A ProgramLinkOperation subtype with no members of its own; its type alone distinguishes it from
 * its base.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/StandardOperations/V01")]
  [DsbKnownType]
  public class PushProgramLinkOperation : ProgramLinkOperation
  {
  }
}
