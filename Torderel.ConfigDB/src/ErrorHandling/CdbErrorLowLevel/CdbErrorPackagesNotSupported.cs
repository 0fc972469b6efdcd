using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Raised when a method in the DVPcDBCom package is called, since that package supports none;
	/// the method name fills [%1].
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorPackagesNotSupported : ConfigDBErrorBase
	{
		/// <summary> Create packages not supported error
		/// 
		/// <p>
		/// <b>Meldung:</b> Die Methode [%1] befindet sich im Package DVPcDBCom, diese unterstützt aber kein Package.
		/// <br />
		/// <b>Behebung:</b> Verwenden Sie eine Komponente ohne Package DVPcDBCom.
		/// </p></summary>
		/// <param name="sender"> sender
		/// </param>
		/// <param name="methodenname"> method name
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
		public CdbErrorPackagesNotSupported(object sender, string methodenname) : base(sender, "54", 0, methodenname)
		{
		}
	}
}
