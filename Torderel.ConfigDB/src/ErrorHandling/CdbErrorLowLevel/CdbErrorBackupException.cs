using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Platzhalter für Backupfehler
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorBackupException : ConfigDBErrorBase
	{
		/// <summary>
		/// Platzhalter für Backupfehler
		/// </summary>
		/// <param name="sender">Sender</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorBackupException(object sender) : base(sender, "52", 0)
		{
		}
	}
}
