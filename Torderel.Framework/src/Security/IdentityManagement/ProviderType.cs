using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security.IdentityManagement
{
	/// <summary>
	/// Represents different types of provider
	/// </summary>
	[Serializable()]
  [XmlType(Namespace = "http://xml.torderel.de/security/identitymanagement/types")]
  [XmlSerializerAssembly]
  public enum ProviderType
  {
    /// <summary>
    /// The active directory provider type.
    /// </summary>
    ActiveDirectory,
    /// <summary>
    /// The nuko provider type.
    /// </summary>
    Nuko,
    /// <summary>
    /// The Nuki provider type.
    /// </summary>
    Nuki,
    /// <summary>
    /// The IAM provider type.
    /// </summary>
    Iam,
    /// <summary>
    /// The LDAP v3 provider type.
    /// </summary>
    LdaPv3,
    /// <summary>
    /// Any other kind of provider.
    /// </summary>
    Other,
    /// <summary>
    /// The smartcard provider type.
    /// </summary>
    Smartcard,

    /// <summary>
    /// The windows nt provider type.
    /// </summary>
    WinNT,
    /// <summary>
    /// The torderel.net provider type.
    /// </summary>
    TorderelNet,
    /// <summary>
    /// The IMAV provider type.
    /// </summary>
    IMAV,
    /// <summary>
    /// The RZAP provider type.
    /// </summary>
    RZAP,
  }
}
