using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when a client read transaction cannot be started for a machine; code "33" with the
	/// machine name as its only argument.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorReadTransactionActive : ConfigDBErrorBase
	{
		/// <summary> Erstellt den Fehler Lesetransaktion vom Client kann nicht gestartet werden</summary>
		/// <param name="sender">Absendereintrag</param>
		/// <param name="maschine">Computername</param>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorReadTransactionActive(object sender, string maschine) : base(sender, "33", 0, maschine)
		{
		}
	}
}
