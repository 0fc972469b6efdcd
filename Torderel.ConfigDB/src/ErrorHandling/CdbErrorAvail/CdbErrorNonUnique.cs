using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorAvail
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNonUnique : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 512 passes one free-text description as its only detail. Any context about the
        /// duplicate lookup has to be put into that string.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNonUnique(object sender, string beschreibung)
            : base(sender, "512", 0, beschreibung)
        {
        }
    }
}
