using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary> Erstellt den Fehler Falsches Datentypformat EXPAND_STRING</summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorTypeMismatchExpandString : ConfigDBErrorBase
	{
		/// <summary>Erstellt den Fehler Falsches Datentypformat EXPAND_STRING</summary>
		/// <param name="sender">Absendereintrag</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTypeMismatchExpandString(object sender) : base(sender, "24", 0)
		{
		}
	}
}
