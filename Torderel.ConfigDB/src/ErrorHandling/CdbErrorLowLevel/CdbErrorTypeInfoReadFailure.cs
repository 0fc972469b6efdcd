using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when the data type format of an entry cannot be determined; identifies the entry by
	/// server, key and entry name.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorTypeInfoReadFailure : ConfigDBErrorBase
	{
		/// <summary> Create type info read failure error
		/// 
		/// <p>
		/// <b>Meldung:</b> Das Datentypformat des Eintrages konnte nicht bestimmt werden: 
		/// <br />
		/// Server-Name : [%1]
		/// <br />
		/// Schlüssel   : [%2]
		/// <br />
		/// Eintragsname: [%3]
		/// <br />
		/// <b>Behebung:</b> Überprüfen Sie die ConfigDB-Registry unter HKEY_LOCAL_MACHINE auf Zugriffsfehler !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="servername"> server name
		/// </param>
		/// <param name="schlüssel"> key
		/// </param>
		/// <param name="eintragsname"> entry name
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTypeInfoReadFailure(object sender, string servername, string schlüssel, string eintragsname) : base(sender, "31", 0, servername, schlüssel, eintragsname)
		{
		}
	}
}
