#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc1
{
    /// <summary>Die Wurzel eines Schlüsselpfades kann nicht umbenannt werden.</summary>
	/// <remarks>Schlüsselpfad_ID | Name</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCannotRenameRoot : ConfigDBErrorBase
    {
        /// <summary>
        /// Detail order is key path ID, then the requested name, matching the remarks of this
        /// class.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotRenameRoot(object sender, string schlüsselpfad, string angegebenerName) : base(sender, "3100", 0, schlüsselpfad, angegebenerName) { }
    }
    /// <summary>Der Schlüsselpfad kann ohne die Anmeldung am Netzwerk nicht angelegt oder bearbeitet werden!</summary>	
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCannotAccessTorderelKey : ConfigDBErrorBase
    {
        /// <summary>
        /// Only the key path is passed as a detail value for code "3101".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotAccessTorderelKey(object sender, string schlüsselpfad) : base(sender, "3101", 0, schlüsselpfad) { }
    }
    /// <summary>Schlüsselpfadnamen dürfen nicht leer sein.</summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorEmptySourceNameNotAllowed : ConfigDBErrorBase
    {
        /// <summary>
        /// The single detail value is passed under the parameter name pluginName although the
        /// summary speaks of key path names; callers should pass whatever value the "3102" message
        /// expects as its first field.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorEmptySourceNameNotAllowed(object sender, string pluginName) : base(sender, "3102", 0, pluginName) { }
    }
    /// <summary>Ein Schlüsselpfadobjekt kann nicht umbenannt werden.</summary>
	/// <remarks>Maschine | Schlüsselpfad_ID | Name</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRenameKeyImpossible : ConfigDBErrorBase
    {
        /// <summary>
        /// The server argument fills the machine field of the remarks, so detail order is machine,
        /// key path ID, new name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRenameKeyImpossible(object sender, string server, string schlüsselpfad, string neuerName) : base(sender, "3104", 0, server, schlüsselpfad, neuerName) { }
    }
    /// <summary>Ein Datenobjekt eines Datenschlüssels kann nicht umbenannt werden.</summary>
	/// <remarks>Maschine | Datenschlüssel_ID | Name</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRenameEntryImpossible : ConfigDBErrorBase
    {
        /// <summary>
        /// Shares its parameter list and order with the key rename error; only the code "3105"
        /// separates an entry rename failure from a key rename failure.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRenameEntryImpossible(object sender, string server, string schlüsselpfad, string neuerName) : base(sender, "3105", 0, server, schlüsselpfad, neuerName) { }
    }
    /// <summary>Ungültiger Typ beim Import eines Schlüsselpfades aus einem Subtree.</summary>	
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorImportErrorHexType : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "3107" carries no detail values, so the offending type is not reported.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorImportErrorHexType(object sender) : base(sender, "3107", 0) { }
    }
}
