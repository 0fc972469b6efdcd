using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised for an undefined write mode flag; the rejected mode text fills [%1]. The listed legal
	/// values are DELETE, READ, UPDATE and RAW.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWriteModeInvalid : ConfigDBErrorBase
	{
		/// <summary> Create write mode invalid error
		/// 
		/// <p>
		/// <b>Meldung:</b> Der Schreibmodus [%1] ist undefiniert !
		/// <br />
		/// <b>Behebung:</b> Überprüfen Sie den Wert des Flags Schreibmodus ! Folgende Werte sind legal: 
		/// <br />
		///  CONFIGDB_DELETE <br />
		///  CONFIGDB_READ <br />
		///  CONFIGDB_UPDATE <br />
		///  CONFIGDB_RAW <br />
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="schreibmodus"> writemode
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorWriteModeInvalid(object sender, string schreibmodus) : base(sender, "46", 0, schreibmodus)
		{
		}
	}
}
