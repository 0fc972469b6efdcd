using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when no transaction could be started at all; code "34" takes no message arguments, so
	/// it carries no machine or file detail.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorTAInitFailed : ConfigDBErrorBase
	{
		/// <summary> Create TA init error
		/// 
		/// <p>
		/// <b>Meldung:</b> Es konnte keine Transaktion gestartet werden !
		/// <br />
		/// <b>Behebung:</b> Überprüfen Sie die Komponente DVPcDBCOM nach Abstürzen und die Nachverfolgung des RTT nach Fehlern !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorTAInitFailed(object sender) : base(sender, "34", 0)
		{
		}
	}
}
