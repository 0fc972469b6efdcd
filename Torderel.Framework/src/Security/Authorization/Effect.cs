using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security.Authorization
{
  /// <summary>
  /// Defines a enumeration for the Xacml effect values.
  /// </summary>
  [XmlSerializerAssembly]
  [Serializable(), XmlType(Namespace = "http://xml.torderel.de/security/accessmanagement/types")]
  public enum Effect
  {
    /// <summary>
    /// None defined, used as default value.
    /// </summary>
    None,
    /// <summary>
    /// Described effect indicating a deny state.
    /// </summary>
    Deny,
    /// <summary>
    /// Described effect indicating a permit state.
    /// </summary>
    Permit,
  }
}
