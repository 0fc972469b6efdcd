using System;
using System.ComponentModel;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Grid row for a process; Browsable and DisplayName decide which columns a property grid shows
    /// and their titles.
    /// </summary>
    public interface IProcessDescriptor
    {
        [Browsable(false)]
        int ProcessID { get; set; }

        [Browsable(false)]
        string UniqueID { get; set; }

        [DisplayName("Version")]
        int Version { get; set; }

        [Browsable(false)]
        int Status { get; set; }

        /// <summary>
        /// Shown in place of the numeric Status, which is hidden.
        /// </summary>
        [DisplayName("Status")]
        string DisplayStatus { get; }

        [Browsable(false)]
        string ProcessName { get; set; }

        [DisplayName("Kommentar")]
        string Kommentar { get; set; }

        [Browsable(false)]
        string MitarbeiterIdentifierAnlage { get; set; }

        [Browsable(false)]
        int? MitarbeiterNummerAnlage { get; set; }

        [Browsable(false)]
        string MitarbeiterNameAnlage { get; set; }

        /// <summary>
        /// Shown text for the creating employee, with the raw fields hidden.
        /// </summary>
        [DisplayName("Mitarbeiter Anlage")]
        string MitarbeiterAnlage { get; }

        [Browsable(false)]
        string MitarbeiterIdentifierAenderung { get; set; }

        [Browsable(false)]
        int? MitarbeiterNummerAenderung { get; set; }

        [Browsable(false)]
        string MitarbeiterNameAenderung { get; set; }

        /// <summary>
        /// Shown text for the last editor, with the raw fields hidden.
        /// </summary>
        [DisplayName("Mitarbeiter Änderung")]
        string MitarbeiterAenderung { get; }

        [DisplayName("Änderungsdatum")]
        DateTime? ChangeDate { get; set; }

        [DisplayName("Anlagedatum")]
        DateTime? CreationDate { get; set; }

        [Browsable(false)]
        short SichtbarKZ { get; set; }
    }
}
