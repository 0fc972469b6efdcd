using System;
using System.Security;
using System.Security.Principal;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
  /// <summary>
  /// Defines a set of constants that are relevant feom a security point of view.
  /// </summary>
  public static class Constants
  {
    /// <summary>
    /// Holds the (XML) namespace for the displayName claim.
    /// </summary>
    public const String IdmXmlNamespaceDisplayName = "http://xml.torderel.de/security/identitymanagement/displayname";
    /// <summary>
    /// Holds the (XML) namespace for the torderel ID claim.
    /// </summary>
    public const String IdmXmlNamespaceTorderelId = "http://xml.torderel.de/security/identitymanagement/datevid";
    /// <summary>
    /// Holds the (XML) namespace for the role claim.
    /// </summary>
    public const String IdmXmlNamespaceRole = "http://xml.torderel.de/security/identitymanagement/role";
    /// <summary>
    /// Holds the (XML) namespace for the identity state claim.
    /// </summary>
    public const String IdmXmlNamespaceIdentityState = "http://xml.torderel.de/security/identitymanagement/identityState";
    /// <summary>
    /// Holds the (XML) namespace for the last name claim.
    /// </summary>
    public const String IdmXmlNamespaceLastName = "http://xml.torderel.de/security/identitymanagement/lastname";
    /// <summary>
    /// Holds the (XML) namespace for the first name claim.
    /// </summary>
    public const String IdmXmlNamespaceFirstName = "http://xml.torderel.de/security/identitymanagement/firstname";
    /// <summary>
    /// Holds the (XML) namespace for the valid from date claim.
    /// </summary>
    public const String IdmXmlNamespaceValidFrom = "http://xml.torderel.de/security/identitymanagement/validfrom";
    /// <summary>
    /// Holds the (XML) namespace for the valid to date claim.
    /// </summary>
    public const String IdmXmlNamespaceValidTo = "http://xml.torderel.de/security/identitymanagement/validto";
    /// <summary>
    /// Holds the (XML) namespace for the linked nk (justiz id) claim.
    /// </summary>
    public const String IdmXmlNamespaceLinkedNk = "http://xml.torderel.de/security/identitymanagement/nk";
    /// <summary>
    /// Holds the (XML) namespace for the additional state info claim.
    /// </summary>
    public const String IdmXmlNamespaceAdditionalStateInfo = "http://xml.torderel.de/security/identitymanagement/additionalStateInfo";
    /// <summary>
    /// Holds the (XML) namespace for the torderel group claim.
    /// </summary>
    public const String IdmXmlNamespaceTorderelGroup = "http://xml.torderel.de/security/identitymanagement/datevgroup";
    /// <summary>
    /// Holds the (XML) namespace for the torderel role claim.
    /// </summary>
    public const String IdmXmlNamespaceTorderelRole = "http://xml.torderel.de/security/identitymanagement/datevrole";
    /// <summary>
    /// Holds the (XML) namespace for the torderel business role claim.
    /// </summary>
    public const String IdmXmlNamespaceTorderelBusinessRole = "http://xml.torderel.de/security/identitymanagement/datevbusinessrole";
    /// <summary>
    /// Holds the (XML) namespace for the location id claim.
    /// </summary>
    public const String IdmXmlNamespaceLocationId = "http://xml.torderel.de/security/identitymanagement/locationid";
    /// <summary>
    /// Holds the (XML) namespace for the employee number claim.
    /// </summary>
    public const String IdmXmlNamespaceEmployeeNumber = "http://xml.torderel.de/security/identitymanagement/employee";
    /// <summary>
    /// Holds the (XML) namespace for the initials claim.
    /// </summary>
    public const String IdmXmlNamespaceInitials = "http://xml.torderel.de/security/identitymanagement/initials";
    /// <summary>
    /// Holds the (XML) namespace for the windows telephone claim.
    /// </summary>
    public const String IdmXmlNamespaceWinTelephone = "http://xml.torderel.de/security/identitymanagement/wintelephone";
    /// <summary>
    /// Holds the (XML) namespace for the windows personal title claim.
    /// </summary>
    public const String IdmXmlNamespaceWinPersonalTitle = "http://xml.torderel.de/security/identitymanagement/winpersonaltitle";
    /// <summary>
    /// Holds the (XML) namespace for the windows mail claim
    /// </summary>
    public const String IdmXmlNamespaceWinMail = "http://xml.torderel.de/security/identitymanagement/winmail";
    /// <summary>
    /// Holds the (XML) namespace for the windows commonname claim.
    /// </summary>
    public const String IdmXmlNamespaceWinCommonName = "http://xml.torderel.de/security/identitymanagement/wincommonname";
    /// <summary>
    /// Holds the (XML) namespace for the windows surname claim.
    /// </summary>
    public const String IdmXmlNamespaceWinSurname = "http://xml.torderel.de/security/identitymanagement/winsurname";
    /// <summary>
    /// Holds the (XML) namespace for the windows givenname claim.
    /// </summary>
    public const String IdmXmlNamespaceWinGivenname = "http://xml.torderel.de/security/identitymanagement/wingivenname";
    /// <summary>
    /// Holds the (XML) namespace for the windows sid claim.
    /// </summary>
    public const String IdmXmlNamespaceWinSid = "http://xml.torderel.de/security/identitymanagement/winsid";
    /// <summary>
    /// Holds the (XML) namespace for the windows provider identifier claim.
    /// </summary>
    public const String IdmXmlNamespaceWinProviderIdentifier = "http://xml.torderel.de/security/identitymanagement/winprovideridentifier";
    /// <summary>
    /// Holds the (XML) namespace for the windows display name claim.
    /// </summary>
    public const String IdmXmlNamespaceWinDisplayName = "http://xml.torderel.de/security/identitymanagement/windisplayname";
    /// <summary>
    /// Holds the (XML) namespace for the windows full name claim.
    /// </summary>
    public const String IdmXmlNamespaceWinFullName = "http://xml.torderel.de/security/identitymanagement/winfullname";
    /// <summary>
    /// Holds the trace category to write traces within.
    /// </summary>
    public const string TraceCategory = "Torderel.Security.IdentityManagement.IamClaimService";
  }
}
