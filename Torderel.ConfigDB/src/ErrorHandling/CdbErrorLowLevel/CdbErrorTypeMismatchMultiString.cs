using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Reports a value whose stored format is not the multi-string type; raised with error code
	/// "26", one step after the expand-string mismatch at "24".
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]

	internal class CdbErrorTypeMismatchMultiString : ConfigDBErrorBase
	{
		/// <summary>
		/// Only the sender is passed, so the message for code "26" takes no arguments.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTypeMismatchMultiString(object sender) : base(sender, "26", 0)
		{
		}
	}
}
