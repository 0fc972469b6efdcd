using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Defines constant names of the institution's subelements. Used as References.
    /// </summary>
    public static class InstitutionElementNames
    {
        #region AddresseeSubelements
    
        /// <summary>
        /// Ansprechpartner'.
        /// </summary>
        public const string Ansprechpartner = "ASP";

        /// <summary>
        /// Annehmende Stellen.
        /// </summary>
        public const string AnnehmendeStellen = "ANS";

        /// <summary>
        /// Arbeitsagenturen.
        /// </summary>
        public const string Arbeitsagenturen = "ARB";

        /// <summary>
        /// Berufsständische Organisationen.
        /// </summary>
        public const string BerufsstaendischeOrganisationen = "BST";

        /// <summary>
        /// Finanzämter.
        /// </summary>
        public const string Finanzaemter = "FIN";

        /// <summary>
        /// Gemeinden.
        /// </summary>
        public const string Gemeinden = "GEM";

        /// <summary>
        /// Oberfinanzdirektionen.
        /// </summary>
        public const string Oberfinanzdirektionen = "OFD";

        /// <summary>
        /// Staatsanwaltschaften.
        /// </summary>
        public const string Staatsanwaltschaften = "STA";
      
        /// <summary>
        /// Berufsgenossenschaften.
        /// </summary>
        public const string Berufsgenossenschaften = "BGS";

        /// <summary>
        /// Berufsgenossenschaft Niederlassungen.
        /// </summary>
        public const string BerufsgenossenschaftNiederlassungen = "BGN";

        /// <summary>
        /// Krankenkassen.
        /// </summary>
        public const string Krankenkassen = "KRK";

        /// <summary>
        /// Krankenkassen Geschäftsstellen.
        /// </summary>
        public const string KrankenkassenGeschaeftsstellen = "KRG";

        /// <summary>
        /// Landesverbände der Krankenkassen.
        /// </summary>
        public const string LandesverbaendeDerKrankenkassen = "LVB";

        /// <summary>
        /// Versorgungswerke.
        /// </summary>
        public const string Versorgungswerke = "VSW";

        /// <summary>
        /// Zusatzversorgungskassen.
        /// </summary>
        public const string Zusatzversorgungskassen = "ZVK";

        /// <summary>
        /// Industrie- und Handelskammern, Handwerkskammern.
        /// </summary>
        public const string IHK_HWKs = "IHK";

        /// <summary>
        /// Individuelle Anschriften.
        /// </summary>
        public const string IndividuelleAnschriften = "INA";

        /// <summary>
        /// Kreditinstitute.
        /// </summary>
        public const string Kreditinstitute = "BAN";

        /// <summary>
        /// Kreditinstituts-Filialen.
        /// </summary>
        public const string KreditinstitutsFilialen = "BAF";

        /// <summary>
        /// Schadensversicherungen.
        /// </summary>
        public const string Schadensversicherungen = "SVE";

        /// <summary>
        /// Schadensversicherung Niederlassungen.
        /// </summary>
        public const string SchadensversicherungNiederlassungen = "SVN";      

        /// <summary>
        /// Firmenbuchgerichte.
        /// </summary>
        public const string Firmenbuchgerichte = "FBG";

        /// <summary>
        /// Finanzamts-Bankverbindungen.
        /// </summary>
        public const string FinanzamtsBankverbindungen = "FINBVB";
        
        /// <summary>
        /// Gemeinde-Bankverbindungen.
        /// </summary>
        public const string GemeindeBankverbindungen = "GEMBVB";

        /// <summary>
        /// Zinssätze.
        /// </summary>
        public const string Zinssaetze = "ZIN";

        /// <summary>
        /// LRG-Zinssätze.
        /// </summary>
        public const string LRG_Zinssaetze = "LRG";

        /// <summary>
        /// SRF-Zinssätze.
        /// </summary>
        public const string SRF_Zinssaetze = "SRF";

        /// <summary>
        /// SEPA Banken.
        /// </summary>
        public const string SepaBanken = "SEP";


        /// <summary>
        /// Gerichte.
        /// </summary>
        public const string Gerichte = "FOG";


        /// <summary>
        /// Ordentliche Gerichte.
        /// </summary>
        public const string OrdentlicheGerichte = "GER";

        /// <summary>
        /// Fachgerichte.
        /// </summary>
        public const string Fachgerichte = "FAG";

        #region Non Table Reference
        /// <summary>
        /// Finanzamt-Steuernummerprüfung
        /// </summary>
        public const string FinanzamtSteuernummerPruefung = "FIN_TAXNUMBER";
        #endregion
        #endregion AddresseeSubelements
    }
}
