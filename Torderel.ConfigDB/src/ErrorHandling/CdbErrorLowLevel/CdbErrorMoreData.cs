using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when the caller's buffer is shorter than the stored entry; the buffer length is the
	/// only argument shown in the message.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorMoreData : ConfigDBErrorBase
	{
		/// <summary> Create MoreData error
		/// 
		/// <p>
		/// <b>Meldung:</b> Die Puffergröße ist kleiner als die Länge des Datenbankeintrags mit der Pufferlänge = [%1].
		/// <br />
		/// <b>Behebung:</b> Vergrößem Sie die Puffergröße !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="buffergröße"> buffer size
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorMoreData(object sender, string buffergröße) : base(sender, "30", 0, buffergröße)
		{
		}
	}
}
