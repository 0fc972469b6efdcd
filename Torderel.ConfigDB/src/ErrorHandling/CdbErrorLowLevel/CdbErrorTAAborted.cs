using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised with code "38" when the application stops for lack of write rights; the server name
	/// argument fills the file placeholder [%1].
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorTAAborted : ConfigDBErrorBase
	{
		/// <summary> Create TA aborted error
		/// 
		/// <p>
		/// <b>Meldung:</b> Die Anwendung wurde wegen fehlender Schreibrechte in der Datei [%1] unterbrochen !
		/// <br />
		/// <b>Behebung:</b> Setzen Sie die ConfigDB-Lizenz !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="servername">server name</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTAAborted(object sender, string servername) : base(sender, "38", 0, servername)
		{
		}
	}
}
