using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
  /// <summary>
  /// Token issuing contract exposed through WCF. Every operation uses XmlSerializerFormat, so the
  /// request and response types go over the wire in the shape their XML serialization attributes
  /// define.
  /// </summary>
  [ServiceContract]
  public interface IIamClaimService
  {
    /// <summary>
    /// Erstellt ein gültiges Ticket für den present Kunden. Aufruf von außen.
    /// </summary>
    /// <param name="tokenRequest"></param>
    /// <returns>Das Ticket oder Exception (wenn von der Logik her noch kein Ticket erstellt werden kann).</returns>
    /// <exception cref="InvalidSecurityTokenException"></exception>
    /// <exception cref="NoTorderelIdentityAvailableException"></exception>
    [OperationContract]
    [XmlSerializerFormat]
    TokenResponse IssueTokenForUser(TokenRequest tokenRequest);

    /// <summary>
    /// Erstellt einen gültigen Token. Die Windows-Identität des Aufrufers wird zur Ticketerstellung verwendet.
    /// </summary>
    /// <param name="sign"></param>
    /// <returns></returns>
    [OperationContract]
    [XmlSerializerFormat]
    AssertionType IssueToken(Boolean sign);

    /// <summary>
    /// Erstellt einen gültigen Token. 
    /// Die Windows-Identität des Aufrufers wird als SID und AccountName  zur Ticketerstellung verwendet.
    /// </summary>
    [OperationContract(Name = "IssueTokenForUserByWindowsSid")]
    [XmlSerializerFormat]
    AssertionType IssueTokenForUser(String windowsSid, String samAccountName, Boolean sign);
  }
}
