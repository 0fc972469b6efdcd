using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security
{
  /// <summary>
  /// Class Torderel.Framework.Security.DecisionType.
  /// Represents the decision type of a authorization.
  /// </summary>
  [Serializable, XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
  public enum DecisionType
  {
    /// <summary>
    /// The access is permitted.
    /// </summary>
    Permit,
    /// <summary>
    /// The access is denied.
    /// </summary>
    Deny,
    /// <summary>
    /// The access cannot be evalutated or some required information is missing.
    /// </summary>
    Indeterminate
  }



  /// <summary>
  /// Class Torderel.Framework.Security.ItemsChoiceType.
  /// </summary>
  [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#", IncludeInSchema = false)]
  public enum ItemsChoiceType
  {
    /// <summary>
    /// ##any:
    /// </summary>
    [XmlEnum("##any:")]
    Item,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType.X509CRL.
    /// </summary>
    X509CRL,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType.X509Certificate.
    /// </summary>
    X509Certificate,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType.X509IssuerSerial.
    /// </summary>
    X509IssuerSerial,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType.X509SKI.
    /// </summary>
    X509SKI,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType.X509SubjectName.
    /// </summary>
    X509SubjectName
  }



  /// <summary>
  /// Class Torderel.Framework.Security.ItemsChoiceType1.
  /// </summary>
  [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#", IncludeInSchema = false)]
  public enum ItemsChoiceType1
  {
    /// <summary>
    /// ##any:
    /// </summary>
    [XmlEnum("##any:")]
    Item,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType1.PGPKeyID.
    /// </summary>
    PGPKeyID,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType1.PGPKeyPacket.
    /// </summary>
    PGPKeyPacket
  }





  /// <summary>
  /// Class Torderel.Framework.Security.ItemsChoiceType2.
  /// </summary>
  [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#", IncludeInSchema = false)]
  public enum ItemsChoiceType2
  {
    /// <summary>
    /// ##any:
    /// </summary>
    [XmlEnum("##any:")]
    Item,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.KeyName.
    /// </summary>
    KeyName,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.KeyValue.
    /// </summary>
    KeyValue,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.MgmtData.
    /// </summary>
    MgmtData,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.PGPData.
    /// </summary>
    PGPData,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.RetrievalMethod.
    /// </summary>
    RetrievalMethod,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.SPKIData.
    /// </summary>
    SPKIData,
    /// <summary>
    /// Class Torderel.Framework.Security.ItemsChoiceType2.X509Data.
    /// </summary>
    X509Data
  }
}
