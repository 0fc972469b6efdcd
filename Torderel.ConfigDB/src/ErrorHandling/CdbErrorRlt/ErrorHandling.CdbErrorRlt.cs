#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorRlt
{
    /// <summary>Keine ME-Instanz für das Objekt mit dem angegebenen Index auf diesem Rechner gefunden.</summary>
	/// <remarks>Maschine_ID | Schlüsselpfad_ID | Index (Hex)</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRltNoEntryForIndex : ConfigDBErrorBase
    {
        /// <summary>
        /// Detail order is machine ID, key path ID, index; the remarks expect the index already
        /// formatted as hex, since it is passed on as a string unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRltNoEntryForIndex(object sender, string maschine, string schlüsselpfad, string index) : base(sender, "5001", 0, maschine, schlüsselpfad, index) { }
    }
    /// <summary>Ungültger RLT-Schlüssel</summary>
	/// <remarks>RLT-Schlüssel</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRltInvalidRltKey : ConfigDBErrorBase
    {
        /// <summary>
        /// The rejected key is the only detail value for code "5003".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRltInvalidRltKey(object sender, string rltschlüssel) : base(sender, "5003", 0, rltschlüssel) { }
    }
}
