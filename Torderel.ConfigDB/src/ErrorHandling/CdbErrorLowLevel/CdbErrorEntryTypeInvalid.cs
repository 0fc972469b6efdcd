using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when an entry type cannot be converted into a ConfigDB_ format; the offending type
	/// text fills [%1].
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorEntryTypeInvalid : ConfigDBErrorBase
	{
		/// <summary> Create entry type invalid error
		/// 
		/// <p>
		/// <b>Meldung:</b> Der Eintragstyp [%1] kann nicht in ein Format ConfigDB_... gewandelt werden !
		/// <br />
		/// <b>Behebung:</b> Überprüfen Sie die Konventionen für Eintragstypen in ConfigDB !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="typDesEintrags"> type of entry
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorEntryTypeInvalid(object sender, string typDesEintrags) : base(sender, "45", 0, typDesEintrags)
		{
		}
	}
}
