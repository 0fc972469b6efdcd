namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Identifiers for user actions, grouped by the area they start from. The values are strings
    /// compared elsewhere, so changing one changes what is recorded or matched.
    /// </summary>
    public class ActionIdentifier
    {
        /// <summary>
        /// Common prefix for most identifiers. It is private, so only the nested groups build on
        /// it.
        /// </summary>
        private const string EuvvActionIdentifier = "Torderel.EUVV.";

        /// <summary>
        /// Edit, create, copy and correction actions for an application, keyed by the place the
        /// action is started from.
        /// </summary>
        public struct Antrag
        {
            public const string Bearbeiten = EuvvActionIdentifier + "Antrag.Bearbeiten";
            public const string Bearbeiten_UeberMessageLink = EuvvActionIdentifier + "Antrag.Bearbeiten_UeberMessageLink";
            /// <summary>
            /// This value carries the "Belege." prefix and does not follow the name of this
            /// constant, so searches by text must use the value as written.
            /// </summary>
            public const string Bearbeiten_UeberPaket = "Torderel.EUVV.Belege.Bearbeiten_UeberPaket";
            public const string Neu_Hauptseite_Link = EuvvActionIdentifier + "Antrag.Neu_Hauptseite_Link";
            public const string Neu_Hauptseite_Grid = EuvvActionIdentifier + "Antrag.Neu_Hauptseite_Grid";
            public const string Neu_Belegseite_Button = EuvvActionIdentifier + "Antrag.Neu_Belegseite_Button";
            public const string SpeichernNeu_LeereMaske = EuvvActionIdentifier + "Antrag.SpeichernNeu_LeereMaske";
            /// <summary>
            /// The fully qualified prefix gives the same string as the short form used above.
            /// </summary>
            public const string KopieErzeugen = Torderel.Ixrenex.VVpro.Interface.ActionIdentifier.EuvvActionIdentifier + "Antrag.KopieErzeugen";
            
            public const string KorrekturantragErzeugen = Torderel.Ixrenex.VVpro.Interface.ActionIdentifier.EuvvActionIdentifier + "Antrag.KorrekturantragErzeugen";
        }

        /// <summary>
        /// Only the entry point through a message link is defined here.
        /// </summary>
        public struct Antragsteller
        {
            public const string Bearbeiten_UeberMessageLink = EuvvActionIdentifier + "Antragsteller.Bearbeiten_UeberMessageLink";
        }

        /// <summary>
        /// Evaluations for a single application or for a whole package.
        /// </summary>
        public struct Auswertung
        {
            public const string FuerAntrag = EuvvActionIdentifier + "Auswertung.FuerAntrag";
            public const string FuerPaket = EuvvActionIdentifier + "Auswertung.FuerPaket";
        }

        /// <summary>
        /// A bank account can be created from the application page or from the settings.
        /// </summary>
        public struct Bankverbindung
        {
            public const string Neu_Ueber_SeiteAntrag = EuvvActionIdentifier + "Bankverbindung.Neu_Ueber_SeiteAntrag";
            public const string Neu_Ueber_Einstellungen = EuvvActionIdentifier + "Bankverbindung.Neu_Ueber_Einstellungen";
            public const string Bearbeiten_UeberMessageLink = EuvvActionIdentifier + "Bankverbindung.Bearbeiten_UeberMessageLink";
        }

        /// <summary>
        /// Actions for receipts. The string for Neu_Hauptseite_Link has no underscore after "Neu",
        /// unlike the constant name.
        /// </summary>
        public struct Belege
        {
            public const string Bearbeiten = EuvvActionIdentifier + "Belege.Bearbeiten";
            public const string Neu = EuvvActionIdentifier + "Belege.Neu";
            public const string Bearbeiten_UeberAntrag = EuvvActionIdentifier + "Belege.Bearbeiten_UeberAntrag";
            public const string Bearbeiten_UeberMessageLink = EuvvActionIdentifier + "Belege.Bearbeiten_UeberMessageLink";
            public const string Neu_Hauptseite_Link = EuvvActionIdentifier + "Belege.NeuHauptseite_Link";
            public const string SpeichernNeu_LeereMaske = EuvvActionIdentifier + "Belege.SpeichernNeu_LeereMaske";
            public const string SpeichernNeu_WerteUebernehmen = EuvvActionIdentifier + "Belege.SpeichernNeu_WerteUebernehmen";
        }

        /// <summary>
        /// The settings can be opened from the menu or from the tree.
        /// </summary>
        public struct Einstellungen
        {
            public const string AufrufUeberMenu = EuvvActionIdentifier + "Einstellungen.AufrufUeberMenu";
            public const string AufrufUeberTree = EuvvActionIdentifier + "Einstellungen.AufrufUeberTree";
        }

        /// <summary>
        /// Help calls for the refund amount and for the translation list.
        /// </summary>
        public struct Hilfe
        {
            public const string AufrufErstattungshoehe = EuvvActionIdentifier + "Hilfe.AufrufErstattungshoehe";
            public const string AufrufUebersetzungsliste = EuvvActionIdentifier + "Hilfe.AufrufUebersetzungsliste";
        }

        /// <summary>
        /// Imports of receipts and suppliers.
        /// </summary>
        public struct IRW
        {
            public const string AufrufImportBelege = EuvvActionIdentifier + "IRW.AufrufImportBelege";
            public const string AufrufLieferantenImport = EuvvActionIdentifier + "IRW.AufrufLieferantenImport";
        }

        /// <summary>
        /// Package actions. The value of Bearbeiten_UeberMessageLink is the same string as
        /// Antrag.Bearbeiten_UeberMessageLink.
        /// </summary>
        public struct Paket
        {
            public const string Bearbeiten = EuvvActionIdentifier + "Paket.Bearbeiten";
            public const string Bearbeiten_UeberPaket = EuvvActionIdentifier + "Paket.Bearbeiten_UeberPaket";
            /// <summary>
            /// This value is identical to Antrag.Bearbeiten_UeberMessageLink, so a match on the
            /// string cannot tell the two apart.
            /// </summary>
            public const string Bearbeiten_UeberMessageLink = EuvvActionIdentifier + "Antrag.Bearbeiten_UeberMessageLink";
            public const string Neu_Hauptseite_Link = EuvvActionIdentifier + "Paket.Neu_Hauptseite_Link";
            public const string Neu_Antragseite_Button = EuvvActionIdentifier + "Paket.Neu_Antragseite_Button";
            public const string ReferenznummerZuweisen = EuvvActionIdentifier + "Paket.ReferenznummerZuweisen";
            public const string KopieErzeugen = Torderel.Ixrenex.VVpro.Interface.ActionIdentifier.EuvvActionIdentifier + "Paket.KopieErzeugen";
        }

        /// <summary>
        /// Steps for choosing the representative when a package is sent.
        /// </summary>
        public struct PaketUebermittlung
        {
            public const string EinZustellvertreter = Torderel.Ixrenex.VVpro.Interface.ActionIdentifier.EuvvActionIdentifier + "PaketUebermittlung.EinZustellvertreter";
            public const string EinZustellvertreterAusgewaehlt = Torderel.Ixrenex.VVpro.Interface.ActionIdentifier.EuvvActionIdentifier + "PaketUebermittlung.EinZustellvertreterAusgewaehlt";
            public const string ZustellvertreterAuswahlOeffnen = Torderel.Ixrenex.VVpro.Interface.ActionIdentifier.EuvvActionIdentifier + "PaketUebermittlung.ZustellvertreterAuswahlOeffnen";
        }

        /// <summary>
        /// These do not use the shared prefix and start with "WISSEN.EUVV." instead.
        /// </summary>
        public struct PersonenbezogeneDaten
        {
            public const string PersonenbezogeneDatenAufrufen = "WISSEN.EUVV.PersonenbezogeneDaten.Aufrufen";
            public const string PersonenbezogeneDatenExportieren = "WISSEN.EUVV.PersonenbezogeneDaten.Exportieren";
        }

        /// <summary>
        /// The protocol is fetched or opened from either the main page or the application.
        /// </summary>
        public struct Protokoll
        {
            public const string Abrufen_UeberHauptseite = EuvvActionIdentifier + "Protokoll.Abrufen_UeberHauptseite";
            public const string Abrufen_UeberAntrag = EuvvActionIdentifier + "Protokoll.Abrufen_UeberAntrag";
            public const string Oeffnen_UeberHauptseite = EuvvActionIdentifier + "Protokoll.Oeffnen_UeberHauptseite";
            public const string Oeffnen_UeberAntrag = EuvvActionIdentifier + "Protokoll.Oeffnen_UeberAntrag";
        }

        /// <summary>
        /// The registration process is reached only through a message link.
        /// </summary>
        public struct Registrierungsprozess
        {
            public const string Bearbeiten_UeberMessageLink = EuvvActionIdentifier + "Registrierungsprozess.Bearbeiten_UeberMessageLink";
        }

        /// <summary>
        /// Import of applicant, representative and bank account data.
        /// </summary>
        public struct SDD
        {
            public const string Import_Antragsteller = EuvvActionIdentifier + "SDD.Import_Antragsteller";
            public const string Import_Zustellvertreter = EuvvActionIdentifier + "SDD.Import_Zustellvertreter";
            public const string Import_Bankverbindung = EuvvActionIdentifier + "SDD.Import_Bankverbindung";
        }
    }
}
