using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when the error list is not empty; code "55" with no message arguments and severity 0.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorErrorListNotEmpty : ConfigDBErrorBase
	{
		/// <summary> Create error list not empty error</summary>
		/// <param name="sender"> sender</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorErrorListNotEmpty(object sender) : base(sender, "55", 0)
		{
		}
	}
}
