#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2
{
    /// <summary>Ungültiger Plugin-Name angegeben.</summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidPlugInName : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "3201" carries no detail values, so the rejected plugin name is not part of the
        /// report.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidPlugInName(object sender) : base(sender, "3201", 0) { }
    }
    /// <summary>Falsche Mikrokernel-Version.</summary>	
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidMikrokernelVersion : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "3202" carries no detail values; neither the expected nor the found kernel version
        /// is passed on.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidMikrokernelVersion(object sender) : base(sender, "3202", 0) { }
    }
}
