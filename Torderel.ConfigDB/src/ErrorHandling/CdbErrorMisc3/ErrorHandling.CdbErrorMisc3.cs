#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3
{
    /// <summary>Der übergebene Datenpfad_ID ist ungültig.</summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidDataPathId : ConfigDBErrorBase
    {
        /// <summary>
        /// Passes code "3305" with no detail values, so the message can name no path ID; the 0 is
        /// the same second argument every error in these files gives the base.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidDataPathId(object sender) : base(sender, "3305", 0) { }
    }
    /// <summary>Der Datenpfad mit der in der CdbInfo-Datei angegebenen ID wurde bereits aufgenommen.</summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorIdAlreadyInCdbInfo : ConfigDBErrorBase
    {
        /// <summary>
        /// Detail order is path first, then ID, which is the reverse of the class name's emphasis;
        /// swapping the arguments would put the ID where the message expects the path.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorIdAlreadyInCdbInfo(object sender, string datenpfad, string datenpfadId) : base(sender, "3307", 0, datenpfad, datenpfadId) { }
    }
    /// <summary>Komponente oder Datenkategorie des verfügbaren Datenpfades stimmt nicht mit der aktuellen Datenkategorie überein</summary>
	/// <remarks>Komponente_Datenpfad_ID | Datenkategorie_Datenpfad_ID | Komponente_Datenkategorie | Datenkategorie_Name</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorAvailDirComponentOrDatacategoryMismatch : ConfigDBErrorBase
    {
        /// <summary>
        /// The four detail values must stay in the order of the remarks: available path component,
        /// available path category, current category component, current category name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorAvailDirComponentOrDatacategoryMismatch(object sender, string komponenteDesVerfügbarenDatenpfades, string datenkategorieDesVerfügbarenDatenpfades, string komponenteDerAktuellenDatenkategorie, string nameDerAktuellenDatenkategorie) : base(sender, "3308", 0, komponenteDesVerfügbarenDatenpfades, datenkategorieDesVerfügbarenDatenpfades, komponenteDerAktuellenDatenkategorie, nameDerAktuellenDatenkategorie) { }
    }
}
