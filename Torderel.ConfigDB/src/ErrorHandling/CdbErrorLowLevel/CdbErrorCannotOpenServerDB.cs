using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when the server database file cannot be opened; carries code "39" with the server
	/// name and file path.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorCannotOpenServerDB : ConfigDBErrorBase
	{
		/// <summary>
		/// Argument order is server name first, then file path; swapping them swaps the two message
		/// values.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorCannotOpenServerDB(object sender, string servername, string dateipfad) : base(sender, "39", 0, servername, dateipfad)
		{
		}
	}
}
