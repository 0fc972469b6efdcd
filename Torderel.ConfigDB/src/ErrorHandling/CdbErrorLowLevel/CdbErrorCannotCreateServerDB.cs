using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when the server database file cannot be created; code "43" follows the same server
	/// name, file path pattern as code "39".
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorCannotCreateServerDB : ConfigDBErrorBase
	{
		/// <summary>
		/// Server name comes first and file path second, matching the open failure so both messages
		/// read alike.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorCannotCreateServerDB(object sender, string servername, string dateipfad) : base(sender, "43", 0, servername, dateipfad)
		{
		}
	}
}
