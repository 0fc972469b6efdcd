using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when a delete targets the Hkey subtree itself; deleting must start at least one level
	/// deeper, such as the file path.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorDeleteHkeyNotAllowed : ConfigDBErrorBase
	{
		/// <summary> Create delete Hkey not allowed error
		/// 
		/// <p>
		/// <b>Meldung:</b> Der Hkey-Subbaum kann nicht gelöscht werden !
		/// <br />
		/// <b>Behebung:</b> Löschen Sie mindestens eine Ebene tief im Baum, wie z.B. den Dateipfad !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorDeleteHkeyNotAllowed(object sender) : base(sender, "53", 0)
		{
		}
	}
}
