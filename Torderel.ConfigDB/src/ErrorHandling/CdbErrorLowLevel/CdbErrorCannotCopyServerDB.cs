using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when the write copy cannot be turned into the copy file; code "48", the first of
	/// three copy-step codes "48" to "50".
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorCannotCopyServerDB : ConfigDBErrorBase
	{
		/// <summary> Kann Schreibkopie nicht in Kopie verwandeln</summary>
		/// <param name="sender">Absendereintrag</param>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorCannotCopyServerDB(object sender) : base(sender, "48", 0)
		{
		}
	}
}
