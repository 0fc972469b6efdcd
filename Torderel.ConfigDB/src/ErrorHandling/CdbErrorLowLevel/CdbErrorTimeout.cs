using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when no action on a file happened within the wait time. The four arguments fill [%1]
	/// to [%4] in this order, so the wait time must be passed as already formatted seconds text,
	/// for example "30".
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorTimeout : ConfigDBErrorBase
	{
		/// <summary> Create timeout error
		/// 
		/// <p>
		/// <b>Meldung:</b> Für den Server-Namen [%1] wurde nach einer Wartezeit von [%2] Sekunden keine Aktion für [%3] auf die Datei [%4] ausgeführt !
		/// <br />
		/// <b>Behebung:</b> Überprüfen Sie die ConfigDB-Registry unter HKEY_LOCAL_MACHINE !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="servername"> server name
		/// </param>
		/// <param name="wartezeit"> timeout
		/// </param>
		/// <param name="zugriffsart"> access type
		/// </param>
		/// <param name="dateiname"> file name
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTimeout(object sender, string servername, string wartezeit, string zugriffsart, string dateiname) : base(sender, "37", 0, servername, wartezeit, zugriffsart, dateiname)
		{
		}
	}
}
