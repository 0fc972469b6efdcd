using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when an entry cannot be opened; code "51" passes no arguments, so the message cannot
	/// name the entry.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorOpenEntryFailure : ConfigDBErrorBase
	{
		/// <summary> Create open entry failure error</summary>
		/// <param name="sender"> sender</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorOpenEntryFailure(object sender) : base(sender, "51", 0)
		{
		}
	}
}
