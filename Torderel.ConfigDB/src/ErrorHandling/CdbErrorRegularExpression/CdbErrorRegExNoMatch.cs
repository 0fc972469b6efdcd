#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorRegularExpression
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1891 when a value fails to match a regular expression pattern.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRegExNoMatch : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are the tested value first, then the pattern; swapping the arguments would
        /// display the pattern where the value belongs.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRegExNoMatch(object sender, string wert, string regulärerAusdruck)
            : base(sender, "1891", 0, new object[] { wert, regulärerAusdruck })
        {
        }
    }
}
