using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when a thread other than the owning one calls into ConfigDB; code "35" with no
	/// arguments and severity 0 like its neighbours.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNotOwnerThread : ConfigDBErrorBase
	{
		/// <summary> Create not owner thread error
		/// 
		/// <p>
		/// <b>Meldung:</b> ConfigDB kann nicht mit anderem Thread zusammenarbeiten !
		/// <br />
		/// <b>Behebung:</b> Starten Sie die Komponente in einem einzigen Processcontext !
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorNotOwnerThread(object sender) : base(sender, "35", 0)
		{
		}
	}
}
