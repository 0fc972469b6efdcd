/*
 * Describes a directory listing: the directory, a search pattern and a recursion flag, with the
 * matching full file names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DirectoryContentListing : BusinessObject
  {
    [DataMember]
    public string FullDirectoryName { get; set; }

    /// <summary>
    /// Has no DataMember attribute, so it is not part of the data contract and is not serialized.
    /// </summary>
    public IList<string> FileNames { get; set; }

    [DataMember]
    public IList<string> FileFullNames { get; set; }

    [DataMember]
    public string SearchPattern { get; set; }

    [DataMember]
    public bool Recursive { get; set; }
  }
}
