/*
 * Checks that the principal parses its identity token, a SAML 1.x assertion held as XML text. Its
 * attributes can be looked up by short or full name, and its parsed statement and subject can be
 * reached.
 */
using Torderel.Framework.Security;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>The identity token (SAML assertion) behind the principal.</summary>
    public class SamlTokenTests
    {
        /// <summary>
        /// Assertion with one attribute statement holding a subject name identifier and two
        /// attributes, a given name and a business role.
        /// </summary>
        private const string Token =
            "<Assertion xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" MajorVersion=\"1\" MinorVersion=\"1\" AssertionID=\"_a1\" Issuer=\"iam\" IssueInstant=\"2024-01-01T00:00:00Z\">" +
            "<AttributeStatement>" +
            "<Subject><NameIdentifier Format=\"urn:oasis:names:tc:SAML:1.1:nameid-format:WindowsDomainQualifiedName\">DOM\\erika</NameIdentifier></Subject>" +
            "<Attribute AttributeName=\"http://xml.torderel.de/security/identitymanagement/givenname\" AttributeNamespace=\"http://xml.torderel.de\"><AttributeValue xsi:type=\"xsd:string\">Erika</AttributeValue></Attribute>" +
            "<Attribute AttributeName=\"http://xml.torderel.de/security/identitymanagement/datevbusinessrole\" AttributeNamespace=\"http://xml.torderel.de\"><AttributeValue xsi:type=\"xsd:string\">Sachbearbeiter</AttributeValue></Attribute>" +
            "</AttributeStatement>" +
            "</Assertion>";

        [Fact]
        public void ThePrincipalReadsItsAttributesFromTheToken()
        {
            // Everything asserted below comes from this token string alone.
            var principal = new TorderelPrincipal { TorderelToken = Token };

            // The lookup accepts the short attribute name as well as the full name in a different
            // letter case; a name not in the token gives null.
            Assert.Equal("Erika", principal.GetAttributeFromAssertion("givenname"));
            Assert.Equal("Erika", principal.GetAttributeFromAssertion("http://xml.torderel.de/security/identitymanagement/GivenName"));
            Assert.Null(principal.GetAttributeFromAssertion("surname"));
            // BusinessRoles holds the values of the business role attribute, here exactly one.
            Assert.Equal(new[] { "Sachbearbeiter" }, principal.BusinessRoles);
            // The parsed identity has the attribute statement as its only item; its subject's only
            // item is the name identifier, whose Value is the text inside the element.
            var statement = Assert.IsType<AttributeStatementType>(Assert.Single(principal.TorderelIdentity.Items));
            var name = Assert.IsType<NameIdentifierType>(Assert.Single(statement.Subject.Items));
            Assert.Equal("DOM\\erika", name.Value);
        }
    }
}
