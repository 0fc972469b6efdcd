/*
 * Describes a browsing request and carries its outcome back. It holds the selection and browsing
 * types, the data environment, the ids, custom key-value parameters, selection and detail options,
 * a result and a dock position.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  public sealed class EOBrowsingInfo : BusinessObject
  {
    [DataMember]
    public string SelectionType { get; set; }

    [DataMember]
    public string BrowsingType { get; set; }

    [DataMember]
    public string DataEnvironmentIdentifier { get; set; }

    [DataMember]
    public string[] Ids { get; set; }

    [DataMember]
    public IList<EOBrowsingInfoCustomParameters> CustomParameters { get; set; }

    [DataMember]
    public bool Multiselect { get; set; }

    [DataMember]
    public bool ShowDetails { get; set; }

    [DataMember]
    public Guid Identifier { get; set; }

    [DataMember]
    public BrowsingInfoResult Result { get; set; }

    [DataMember]
    public BrowsingInfoDockPosition BrowsingInfoPosition { get; set; }

    /// <summary>
    /// Defaults for a new request: docked right, result Ok, an empty Identifier, details shown and
    /// an empty custom parameter list. Multiselect stays false.
    /// </summary>
    public EOBrowsingInfo()
    {
      this.BrowsingInfoPosition = BrowsingInfoDockPosition.Right;
      this.Result = BrowsingInfoResult.Ok;
      this.Identifier = Guid.Empty;
      this.ShowDetails = true;
      this.CustomParameters = new List<EOBrowsingInfoCustomParameters>();
    }
  }
}
