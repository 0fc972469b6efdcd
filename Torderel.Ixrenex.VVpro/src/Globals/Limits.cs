using System.Collections.Generic;

namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// Central input limits shared by input masks and validation. Lengths count characters, not
    /// bytes.
    /// </summary>
    public static class Limits
    {
        /// <summary>
        /// Default maximum number of open tabs. It lies inside the range set by the minimum and
        /// maximum below.
        /// </summary>
        public const int MaxOpenTabs_Default = 25;
        public const int MaxOpenTabs_Minimum = 5;
        public const int MaxOpenTabs_Maximum = 60;

        /// <summary>
        /// Upper bound on how many descriptions one entry may hold.
        /// </summary>
        public const int MaxLeistungsbeschreibungen = 15;
        public const int MaxUnternehmensbeschreibungen = 15;

        /// <summary>
        /// 5 * 1024 * 1024 = 5,242,880 bytes. This is a long so it can be compared directly with
        /// file lengths.
        /// </summary>
        public const long MaxDigiBelegFileSizeInByte = 5 * 1024 * 1024;
        public static class AllowedDigiBelegFileTypes
        {
            static AllowedDigiBelegFileTypes()
            {
            }

            /// <summary>
            /// Matches only the exact upper-case extension without a dot, because List.Contains is
            /// case-sensitive. "PDF" is accepted, but "pdf" and ".PDF" are not. A null argument
            /// returns false.
            /// </summary>
            public static bool Contains(string fileType)
            {
                List<string> listOfAllowedTypes = new List<string>(new string[] { "PDF", "JPEG", "JPG", "JPE", "TIFF", "TIF" });
                return listOfAllowedTypes.Contains(fileType);
            }
        }

        public const int MaxLength_NameZustellvertreter = 30;
        public const int MaxLength_NameAntragsteller = 55;
        public const int MaxLength_Hausnummer = 30;
        public const int MaxLength_Strasse = 30;
        /// <summary>
        /// German postal codes have exactly this length, whereas foreign ones are only capped by
        /// MaxLength_PLZ.
        /// </summary>
        public const int Length_PLZ_DE = 5;
        public const int MaxLength_Rechnungsnummer = 30;
        public const int MaxLength_PLZ = 12;
        public const int MaxLength_Telefon = 21;
        public const int MaxLength_EMail = 70;
        public const int MaxLength_UstId = 50;
        /// <summary>
        /// The German values have a fixed length, while those of other countries are only capped by
        /// the MaxLength values.
        /// </summary>
        public const int Length_UstId_DE = 9;
        public const int Length_Steuernummer_DE = 13;
        public const int MaxLength_Steuernummer = 50;
        public const int MaxLength_Ort = 30;

        public const int MaxLength_Kontoinhaber = 70;
        /// <summary>
        /// An IBAN must hold between MinLength_IBAN and MaxLength_IBAN characters, counted without
        /// the spaces added by formatting.
        /// </summary>
        public const int MaxLength_IBAN = 34;
        public const int MinLength_IBAN = 14;
        /// <summary>
        /// A BIC is valid with either 8 or 11 characters, so lengths in between are rejected.
        /// </summary>
        public const int Length_BIC1 = 8;
        public const int Length_BIC2 = 11;

        public const int MaxLength_Lieferant_Name = 50;
        public const int MaxLength_Lieferant_PLZ = 10;
        public const int MaxLength_Lieferant_Ort = 50;
        public const int MaxLength_Lieferant_Straße = 50;
        public const int MaxLength_Lieferant_Hausnummer = 21;
        public const int MaxLength_Lieferant_UstId = 12;

        public const int MaxLength_ErgaenzendeAngaben = 255;
        public const int MaxLength_Zustellvertreter_PLZ = 12;

        /// <summary>
        /// These are readonly fields rather than const, so the values are read at run time and not
        /// copied into calling assemblies.
        /// </summary>
        public static readonly decimal MinValue_ProRata = 0.01m; // Minimalwert der Zuordnungszahl (hier: Rechnungsbetragsaufteilung)
        public static readonly decimal MaxValue_ProRata = 99.99m; // Maximalwert der Zuordnungszahl (hier: Rechnungsbetragsaufteilung)
    }
}
