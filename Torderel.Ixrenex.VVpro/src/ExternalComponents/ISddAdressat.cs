using System;
using System.Collections.Generic;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    /// <summary>
    /// The numeric values are fixed, so existing ones must not be renumbered or reordered.
    /// </summary>
    public enum SddAdressatState
    {
        Exists = 0,
        Deleted = 1,
        Replaced = 2,
        // The name SddAccess (Torderel.Ixrenex.VVpro.ExternalComponents) uses for Exists.
        Active = Exists
    }

    public enum SddAdressatType
    {
        Person = 0,
        Unternehmen = 1,
        // The name SddAccess (Torderel.Ixrenex.VVpro.ExternalComponents) uses for Unternehmen.
        Firma = Unternehmen
    }

    public interface ISddAdressat
    {
        Guid AdressatId { get; set; }
        SddAdressatState State { get; set; }
        /// <summary>
        /// Holds the successor entry and only has meaning when State is Replaced.
        /// </summary>
        Guid ReplacedByAdressatId { get; set; }

        string Vorname { get; set; }
        string Nachname { get; set; }
        string Firmenname { get; set; }
        SddAdressatType Type { get; set; }
        /// <summary>
        /// Each block of fields carries its own timestamp, so address and communication data can
        /// change independently of the name data.
        /// </summary>
        DateTime AdressatTimestamp { get; set; }

        string Plz { get; set; }
        string Ortsname { get; set; }
        string Strasse { get; set; }
        DateTime AnschriftTimestamp { get; set; }

        string Telefonnummer { get; set; }
        DateTime KommunikationTimestamp { get; set; }

        string Land { get; set; }

        string EMailAdresse { get; set; }

        string Steuernummer { get; set; }
        string UStIdNummer { get; set; }
        string FinanzamtNummer { get; set; }

        List<Bankverbindung> Bankverbindungen { get; set; }
    }
}
