using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
    /// <summary>
    /// Raised when a write-through or release call is made for a machine that has no transaction;
    /// the machine name fills [%1].
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoTransaction : ConfigDBErrorBase
    {
        /// <summary> Create no transaction error
        /// 
        /// <p>
        /// <b>Meldung:</b> Für [%1] existiert keine Transaktion !
        /// <br />
        /// <b>Behebung:</b> Der Aufruf einer Durchschreibe-/Freigabe- Funktion ist sinnlos wenn für die Maschine keine Transaktion existiert !
        /// </p></summary>
        /// <param name="sender"> sender
        /// </param>
        /// <param name="maschine"> machine
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoTransaction(object sender, string maschine) : base(sender, "36", 0, maschine)
        {
        }
    }
}
