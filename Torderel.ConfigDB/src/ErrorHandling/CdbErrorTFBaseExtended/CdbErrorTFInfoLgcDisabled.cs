#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBaseExtended
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1931, named as information that a component was disabled, yet raised through
    /// the same error base as real failures.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFInfoLgcDisabled : ConfigDBErrorBase
    {
        /// <summary>
        /// The reason string is the only detail argument. Every constructor here passes zero as the
        /// third base argument.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFInfoLgcDisabled(object sender, string grund)
            : base(sender, "1931", 0, new object[] { grund })
        {
        }
    }
}
