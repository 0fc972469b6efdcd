using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when APPEND mode is used on an ExpandString or MultiString value; the documented
	/// remedy is the RAW mode instead.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorAppendNotSupported : ConfigDBErrorBase
	{
		/// <summary> Create APPEND not supported error
		/// 
		/// <p>
		/// <b>Meldung:</b> Der Schreibmodus APPEND wird in ExpandString und MultiString-Werten nicht unterstützt !
		/// <br />
		/// <b>Behebung:</b> Nutzen Sie das RAW-Verfahren, um Appends durchzuführen !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="wert"> value
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorAppendNotSupported(object sender, string wert) : base(sender, "29", 0, wert)
		{
		}
	}
}
