using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDatenpfadId
{
	/// <summary>
	/// Error 3500, raised with no message parameters; unlike the other errors here, it passes only
	/// the sender and the number to the base.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidDataPathIdFr : ConfigDBErrorBase
	{
        /// <summary>
        /// Marked as not a foreign-user error.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidDataPathIdFr(object sender) : base(sender, "3500", foreignUserException: false)
		{
		}
	}
}
