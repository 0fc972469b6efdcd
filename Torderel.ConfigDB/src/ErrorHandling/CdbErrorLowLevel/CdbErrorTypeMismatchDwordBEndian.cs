using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary> Erstellt den Fehler Falsches Datentypformat DWORD_BIG_ENDIAN</summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorTypeMismatchDwordBEndian : ConfigDBErrorBase
	{
		/// <summary>Erstellt den Fehler Falsches Datentypformat DWORD_BIG_ENDIAN</summary>
		/// <param name="sender">Absendereintrag</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTypeMismatchDwordBEndian(object sender) : base(sender, "23", 0)
		{
		}
	}
}
