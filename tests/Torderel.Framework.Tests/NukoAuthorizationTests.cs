/*
 * Tests for NukoPrincipal authorization and for DescriptorFactory, which parses data-lock strings
 * into descriptors. A principal is built from authorization entries keyed by "P" and by component.
 * Data entries carry character strings laid out as the role, a data type, a segment count, and
 * then for each segment a type code, a length code and its values. IsInRole matches a descriptor
 * against those entries. Other tests check that parsing picks the registered or universal
 * descriptor type, that parsed data writes back unchanged, and that malformed strings are
 * rejected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security;
using Torderel.Framework.Security;
using Torderel.Framework.Security.DataObjectLocking;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>NUKO authorization with data-object lock descriptors.</summary>
    public class NukoAuthorizationTests
    {
        /// <summary>
        /// Eight characters; IsInRole with the five-character "SHORT" as component throws
        /// ArgumentException.
        /// </summary>
        private const string Component = "ABCD1234";
        private const string Role = "0101";

        // role, data type ConsultantClient (03), two segments: consultant 0001234 and a client range
        private static char[] ConsultantClient(string clientFrom, string clientTo)
        {
            return (Role + "03" + "02" + "01" + "12" + "0001234" + "0001234" + "01" + "0E" + clientFrom + clientTo).ToCharArray();
        }

        /// <summary>
        /// Builds a principal whose "P" entries allow Component for Role as an application. The
        /// component's own entries are the given data or function entries. The fourth constructor
        /// argument is Denied.
        /// </summary>
        private static NukoPrincipal Principal(NukoBuiltInRole userRole, params AuthorizationEntry[] dataEntries)
        {
            var identity = new NukoIdentity("user1", "Erika", "Muster", "EM", "4711", userRole);
            var entries = new Dictionary<string, AuthorizationEntryCollection>
            {
                { "P", new AuthorizationEntryCollection { new AuthorizationEntry(AuthorizationEntryType.Application, AuthorizationState.Allowed, Component, Role, null) } },
                { Component, new AuthorizationEntryCollection(dataEntries) },
            };
            return new NukoPrincipal(identity, entries, Component, AuthorizationState.Denied, false);
        }

        [Fact]
        public void DataEntriesDecideAccessAndADeniedEntryWinsOverAnAllowedRange()
        {
            var principal = Principal(NukoBuiltInRole.User,
                new AuthorizationEntry(AuthorizationEntryType.Data, AuthorizationState.Allowed, Component, Role, ConsultantClient("00001", "00099")),
                new AuthorizationEntry(AuthorizationEntryType.Data, AuthorizationState.Denied, Component, Role, ConsultantClient("00050", "00050")));

            // Trace: client 00042 lies inside the allowed range 00001–00099, so access is allowed.
            // 00050 is inside that range too, but the denied entry for 00050 alone wins. 00100 is
            // outside every range, and consultant 7654321 matches no entry.
            Assert.True(principal.IsInRole(Component, new ConsultantClientDescriptor(Role, "0001234", "00042")));
            Assert.False(principal.IsInRole(Component, new ConsultantClientDescriptor(Role, "0001234", "00050")));
            Assert.False(principal.IsInRole(Component, new ConsultantClientDescriptor(Role, "0001234", "00100")));
            Assert.False(principal.IsInRole(Component, new ConsultantClientDescriptor(Role, "7654321", "00042")));
            // An Administrator principal without any data entries is allowed even for the
            // unmatched consultant.
            Assert.True(Principal(NukoBuiltInRole.Administrator).IsInRole(Component, new ConsultantClientDescriptor(Role, "7654321", "00042")));
            Assert.Throws<ArgumentException>(() => principal.IsInRole("SHORT", new ConsultantClientDescriptor(Role, "0001234", "00042")));
        }

        [Fact]
        public void RolesAddedLaterForAComponentAreFoundBesideTheEarlierOnes()
        {
            var principal = Principal(NukoBuiltInRole.User,
                new AuthorizationEntry(AuthorizationEntryType.Function, AuthorizationState.Allowed, Component, "0500", null));

            // Entries added later for the same component sit beside 0500 rather than replacing it;
            // IsInRole with "component#role" finds both, and finds no 0300.
            principal.AddNewEntries(Component, new ReadOnlyCollection<AuthorizationEntry>(new[]
            {
                new AuthorizationEntry(AuthorizationEntryType.Function, AuthorizationState.Allowed, Component, "0200", null),
            }));

            Assert.True(principal.IsInRole(Component + "#0200"));
            Assert.True(principal.IsInRole(Component + "#0500"));
            Assert.False(principal.IsInRole(Component + "#0300"));
        }

        [Fact]
        public void DescriptorStringsAreParsedIntoTheRegisteredDescriptorAndWrittenBack()
        {
            char[] data = ConsultantClient("00001", "00099");

            // Type 03 is registered for ConsultantClientDescriptor, so the factory returns that
            // type. Segment 1 is the client range.
            DescriptorBase descriptor = DescriptorFactory.Instance.Create(data, Role, Component);

            var consultantClient = Assert.IsType<ConsultantClientDescriptor>(descriptor);
            Assert.Equal(AuthorizationEntryDataType.ConsultantClient, consultantClient.DataType);
            Assert.Equal(2, consultantClient.SegmentCount);
            Assert.Equal("00099", ((NumericSegment)consultantClient[1]).To);
            // GetDescription rebuilds the exact input string, so parsing and writing back lose
            // nothing.
            Assert.Equal(new string(data), descriptor.GetDescription());
        }

        [Fact]
        public void SegmentsOfAnotherTypeKeepTheirPlaceInTheData()
        {
            // the consultant segment carries type 03 instead of 01
            char[] data = (Role + "03" + "02" + "03" + "12" + "0001234" + "0001234" + "01" + "0E" + "00001" + "00099").ToCharArray();

            // Segments are read by position, so the consultant segment still yields its values
            // despite the unexpected type code.
            var descriptor = Assert.IsType<ConsultantClientDescriptor>(DescriptorFactory.Instance.Create(data, Role, Component));

            Assert.Equal("0001234", ((NumericSegment)descriptor[0]).From);
            Assert.Equal("00099", ((NumericSegment)descriptor[1]).To);
        }

        [Fact]
        public void CustomDataWithoutRegistrationUsesTheUniversalDescriptor()
        {
            // custom type FF, one alphanumeric segment of declared length 6 holding "ab" + NULs
            char[] data = (Role + "FF" + "01" + "02" + "0A" + "ab\0\0\0\0").ToCharArray();

            // FF is not registered, so the factory falls back to UniversalCustomDescriptor. The
            // NUL padding is cut from the string value.
            DescriptorBase descriptor = DescriptorFactory.Instance.Create(data, Role, Component);

            Assert.IsType<UniversalCustomDescriptor>(descriptor);
            Assert.Equal("ab", ((StringSegment)descriptor[0]).Value);
            // A string that stops after the data type throws SecurityException.
            Assert.Throws<SecurityException>(() => DescriptorFactory.Instance.Create((Role + "0A" + "00").ToCharArray(), Role, Component));
        }

        [Fact]
        public void DescriptorsRejectSegmentsThatBreakTheirFormat()
        {
            // The constructor wants a seven-digit consultant number: "12345" is too short and
            // "00012A4" holds a letter, and both throw ArgumentException. A non-digit client value
            // parsed by the factory throws SecurityException instead.
            Assert.Throws<ArgumentException>(() => new ConsultantClientDescriptor(Role, "12345", "00042"));
            Assert.Throws<ArgumentException>(() => new ConsultantClientDescriptor(Role, "00012A4", "00042"));
            Assert.Throws<SecurityException>(() => DescriptorFactory.Instance.Create(ConsultantClient("000A1", "00099"), Role, Component));
        }
    }
}
