using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when no server database exists for a server name. Unlike its neighbours it passes
	/// severity 1 rather than 0, so changing it alters how this case is ranked.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoServerDB : ConfigDBErrorBase
	{
		/// <summary> Create no server DB error</summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="servername">server name</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorNoServerDB(object sender, string servername) : base(sender, "44", 1, servername)
		{
		}
	}
}
