using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Principal;
using System.Xml;
using System.Xml.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Principal whose user data is read from a SAML 1.0 assertion. The token string and the parsed
    /// assertion are always replaced together, and each value read from the assertion is cached
    /// until one of them is set again.
    /// </summary>
    [Serializable]
    public class TorderelPrincipal : IPrincipal
    {
        string _torderelToken;
        AssertionType _assertion;
        private string _givenname;
        private string _surname;
        private string _displayName;
        private string _torderelId;
        private string _mail;
        private string _personalTitle;
        private string _telephone;
        private string _winSid;
        private string _provider;
        private string _iamRole;
        private string _state;
        private string _employeeNumber;
        private string _initials;
        private string _validTo;
        private string _validFrom;
        private ReadOnlyCollection<string> _torderelGroups;
        private ReadOnlyCollection<string> _torderelRoles;
        private ReadOnlyCollection<string> _torderelProfiles;
        private readonly IDictionary<string, object> _additionalInformation = new Dictionary<string, object>();
        private TorderelPrincipal _innerOne;
        private WindowsIdentity _directRemoteCaller;

        public WindowsIdentity DirectRemoteCaller
        {
            get { return _directRemoteCaller; }
            set
            {
                Guard.ArgumentNotNull(value, "value");

                _directRemoteCaller = value;
            }
        }

        /// <summary>
        /// Always null; identity data is read through the named properties of this class instead.
        /// </summary>
        [CanBeNull]
        IIdentity IPrincipal.Identity => null;

        /// <summary>
        /// Virtual so that derived principals can supply the role check; this base version always
        /// throws.
        /// </summary>
        public virtual bool IsInRole(string role)
        {
            throw new NotImplementedException("Not implemented in this class.");
        }

        #region Security Extensions

        public string TorderelToken
        {
            get { return _torderelToken; }
            set
            {
                // Must run before the new value is stored, because ResetValues also nulls the
                // token and the assertion. It also clears RuntimePrincipal.
                ResetValues();

                _torderelToken = value;

                // A null token also clears the assertion, so the two forms never disagree.
                if (_torderelToken == null)
                {
                    _assertion = null;
                    return;
                }

                var serializer = new XmlSerializer(typeof (AssertionType));
                using (var reader = new StringReader(value))
                {
                    // Deserialize throws on malformed XML or a root other than a SAML 1.0
                    // Assertion. By then the caches and the old assertion are already cleared.
                    _assertion = serializer.Deserialize(reader) as AssertionType;
                }
            }
        }

        public AssertionType TorderelIdentity
        {
            get { return _assertion; }
            set
            {
                // Same ordering as the token setter: clear the caches first, then store the new
                // value.
                ResetValues();

                _assertion = value;

                if (_assertion == null)
                {
                    _torderelToken = null;
                    return;
                }

                var serializer = new XmlSerializer(typeof (AssertionType));

                using (var writer = new MemoryStream())
                {
                    serializer.Serialize(writer, _assertion);
                    // Serialize leaves the stream at its end, and Load reads from the current
                    // position, so the stream is rewound first.
                    writer.Position = 0;

                    var doc = new XmlDocument();
                    doc.Load(writer);

                    // The token is regenerated from the object, so it need not match the text the
                    // assertion was first parsed from.
                    _torderelToken = doc.OuterXml;
                }
            }
        }


        /// <summary>
        /// Each attribute property caches its first non-null lookup. A missing attribute stays null
        /// and is searched again on every read.
        /// </summary>
        public string GivenName
        {
            get
            {
                if (_givenname == null)
                {
                    _givenname = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/firstname");
                }

                return _givenname;
            }
        }

        public string SurName
        {
            get
            {
                if (_surname == null)
                {
                    _surname = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/lastname");
                }

                return _surname;
            }
        }

        public string DisplayName
        {
            get
            {
                if (_displayName == null)
                {
                    _displayName = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/displayname");
                }

                return _displayName;

            }
        }

        public string TorderelId
        {
            get
            {
                if (_torderelId == null)
                {
                    _torderelId = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/datevid");
                }

                return _torderelId;

            }
        }

        public string Mail
        {
            get
            {
                if (_mail == null)
                {
                    _mail = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/winmail");
                }

                return _mail;
            }
        }

        public string Telephone
        {
            get
            {
                if (_telephone == null)
                {
                    _telephone = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/wintelephone");
                }

                return _telephone;
            }
        }

        public string PersonalTitle
        {
            get
            {
                if (_personalTitle == null)
                {
                    _personalTitle = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/winpersonaltitle");
                }

                return _personalTitle;
            }
        }

        public string WindowsSid
        {
            get
            {
                if (_winSid == null)
                {
                    _winSid = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/winsid");
                }

                return _winSid;
            }
        }

        public string WindowsProvider
        {
            get
            {
                if (_provider == null)
                {
                    _provider = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/winprovideridentifier");
                }

                return _provider;
            }
        }

        public string IamRole
        {
            get
            {
                if (_iamRole == null)
                {
                    _iamRole = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/role");
                }

                return _iamRole;
            }
        }

        public string State
        {
            get
            {
                if (_state == null)
                {
                    _state = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/identityState");
                }

                return _state;
            }
        }



        /// <summary>
        /// Holds the first value of every matching attribute across all attribute statements, in
        /// document order. Duplicates are kept. The list is built once and cached until the next
        /// reset.
        /// </summary>
        [NotNull]
        [PublicApi]
        public ReadOnlyCollection<string> BusinessRoles
        {
            get
            {
                if (_torderelProfiles == null && TorderelIdentity != null)
                {
                    IList<string> profiles = new List<string>();
                    foreach (StatementAbstractType item in TorderelIdentity.Items)
                    {
                        var statement = item as AttributeStatementType;
                        if (statement != null)
                        {
                            foreach (AttributeType attribute in statement.Attribute)
                            {
                                // string.Equals(string) is ordinal and case-sensitive, unlike the
                                // case-insensitive match in GetAttributeFromAssertion.
                                if (attribute.AttributeName.Equals("http://xml.torderel.de/security/identitymanagement/datevbusinessrole"))
                                {
                                    object[] values = attribute.AttributeValue;
                                    // Only the first value is taken, so a multi-valued attribute
                                    // adds one entry. A non-string value adds null.
                                    profiles.Add(values[0] as string);
                                }
                            }
                        }
                    }

                    _torderelProfiles = new ReadOnlyCollection<string>(profiles);
                }

                return _torderelProfiles;
            }
        }

        /// <summary>
        /// Same rules as BusinessRoles: first value per matching attribute, case-sensitive name,
        /// cached until reset.
        /// </summary>
        [NotNull]
        public ReadOnlyCollection<string> TorderelRoles
        {
            get
            {
                if (_torderelRoles == null && TorderelIdentity != null)
                {
                    IList<string> roles = new List<string>();
                    foreach (StatementAbstractType item in TorderelIdentity.Items)
                    {
                        var statement = item as AttributeStatementType;
                        if (statement != null)
                        {
                            foreach (AttributeType attribute in statement.Attribute)
                            {
                                if (attribute.AttributeName.Equals("http://xml.torderel.de/security/identitymanagement/datevrole"))
                                {
                                    object[] values = attribute.AttributeValue;
                                    roles.Add(values[0] as string);
                                }
                            }
                        }
                    }

                    _torderelRoles = new ReadOnlyCollection<string>(roles);
                }

                return _torderelRoles;
            }
        }

        /// <summary>
        /// Same rules as BusinessRoles: first value per matching attribute, case-sensitive name,
        /// cached until reset.
        /// </summary>
        [NotNull]
        public ReadOnlyCollection<string> TorderelGroups
        {
            get
            {
                if (_torderelGroups == null && TorderelIdentity != null)
                {
                    IList<string> groups = new List<string>();
                    foreach (StatementAbstractType item in TorderelIdentity.Items)
                    {
                        var statement = item as AttributeStatementType;
                        if (statement != null)
                        {
                            foreach (AttributeType attribute in statement.Attribute)
                            {
                                if (attribute.AttributeName.Equals("http://xml.torderel.de/security/identitymanagement/datevgroup"))
                                {
                                    object[] values = attribute.AttributeValue;
                                    groups.Add(values[0] as string);
                                }
                            }
                        }
                    }

                    _torderelGroups = new ReadOnlyCollection<string>(groups);
                }

                return _torderelGroups;
            }
        }


        /// <summary>
        /// Cleared whenever TorderelToken or TorderelIdentity is set.
        /// </summary>
        public TorderelPrincipal RuntimePrincipal
        {
            get { return _innerOne; }
            set { _innerOne = value; }
        }

        /// <summary>
        /// Always the same dictionary. ResetValues never clears it, so entries survive a change of
        /// token.
        /// </summary>
        public IDictionary<string, object> AdditionalInformation
        {
            get { return _additionalInformation; }
        }

        public string EmployeeNumber
        {
            get
            {
                if (_employeeNumber == null)
                {
                    _employeeNumber = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/employee");
                }

                return _employeeNumber;
            }
        }

        public string Initials
        {
            get
            {
                if (_initials == null)
                {
                    _initials = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/initials");
                }

                return _initials;
            }
        }

        public string ValidTo
        {
            get
            {
                if (_validTo == null)
                {
                    _validTo = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/validto");
                }

                return _validTo;
            }
        }

        public string ValidFrom
        {
            get
            {
                if (_validFrom == null)
                {
                    _validFrom = GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/validfrom");
                }

                return _validFrom;
            }
        }

        /// <summary>
        /// Returns the first value of the first matching attribute, or null when the name or the
        /// assertion is null or nothing matches. Statements are searched in document order.
        /// </summary>
        public string GetAttributeFromAssertion([CanBeNull] string attributeName)
        {
            string attributeValue = null;

            if (attributeName != null && TorderelIdentity != null)
            {
                bool found = false;
                foreach (StatementAbstractType item in TorderelIdentity.Items)
                {
                    var attrdescr = item as AttributeStatementType;
                    if (attrdescr != null)
                    {
                        AttributeType[] attribValues = attrdescr.Attribute;

                        foreach (AttributeType son in attribValues)
                        {
                            // First pass: full attribute name, ignoring case.
                            if (son.AttributeName.Equals(attributeName, StringComparison.OrdinalIgnoreCase))
                            {
                                // A non-string first value yields null but still ends the search.
                                attributeValue = son.AttributeValue[0] as string;
                                found = true;
                                break;
                            }
                        }

                        if (attributeValue == null && !string.IsNullOrEmpty(attributeName) &&
                            !attributeName.StartsWith("http://", StringComparison.Ordinal))
                        {
                            foreach (AttributeType son in attribValues)
                            {
                                // With no slash, LastIndexOf gives -1, so index is 0 and the whole
                                // name is compared. Example: "a/b/role" gives index 4 and short
                                // name "role".
                                int index = son.AttributeName.LastIndexOf('/') + 1;
                                string shortName = son.AttributeName.Substring(index);
                                if (attributeName.Equals(shortName, StringComparison.OrdinalIgnoreCase))
                                {
                                    attributeValue = son.AttributeValue[0] as string;
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Stop at the first statement that produced a match.
                    if (found)
                    {
                        break;
                    }
                }
            }

            return attributeValue;
        }

        /// <summary>
        /// Clears every cached value, the token, the assertion and RuntimePrincipal.
        /// AdditionalInformation and DirectRemoteCaller are kept. A new cached field must be nulled
        /// here too, or it outlives its assertion.
        /// </summary>
        private void ResetValues()
        {
            _givenname = null;
            _winSid = null;
            _state = null;
            _surname = null;
            _displayName = null;
            _torderelId = null;
            _iamRole = null;
            _mail = null;
            _personalTitle = null;
            _telephone = null;
            _innerOne = null;
            _provider = null;
            _torderelToken = null;
            _assertion = null;
            _provider = null;
            _torderelGroups = null;
            _torderelRoles = null;
            _torderelProfiles = null;
            _employeeNumber = null;
            _initials = null;
            _validTo = null;
            _validFrom = null;
        }

        #endregion
    }

}
