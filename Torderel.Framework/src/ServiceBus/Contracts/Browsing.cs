using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using Torderel.Framework.Validation;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Assigns standard key names for common Browsing parameters.
    /// </summary>
    public static class UseCaseKeys
    {
        #region Key containers
        /// <summary>
        /// Contains one use case for Addressee Browsings.
        /// </summary>
        public static class AddresseeBrowsing
        {
            /// <summary>
            /// Assigns an additional filter expression as an XML string.
            /// </summary>
            public const string AdditionalFilterXMLExpression = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.AddresseeBrowsing.AdditionalFilterXMLExpression";

            /// <summary>
            /// Assigns a semicolon seperated list of fields that should be hidden from the filter panel.
            /// </summary>
            public const string HideFields = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UsesCases.Browsing.HideFields";
        }

        /// <summary>
        /// Contains one use case for Geschäftspartner Browsings.
        /// </summary>
        public static class GeschaeftspartnerBrowsing
        {
            #region Keys

            /// <summary>
            /// Assigns the default value for filter Geschäftspartner (Companyname) (Options: Key and Descriptions). 
            /// </summary>
            /// <remarks>
            /// The Key of the entered filter will be given to the searchbrowser as a filter string.
            /// </remarks>
            public const string GeschaeftspartnerFirma = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.GeschaeftspartnerBrowsing.Firma";

            /// <summary>
            /// Filters the list of possible client which may be searched by their key (Options: Kanzlei, MDT, Extern). 
            /// </summary>
            /// <remarks>
            /// Filters the list of possible client which may be searched by their key (Options: Kanzlei, MDT, Extern). 
            /// If no values are specified the default settings are assumed (all three entities). 
            /// Only Names of the Enum are valid entries; be aware of typos.
            /// </remarks>
            public const string GeschaeftspartnerFirmaAuswahl = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.GeschaeftspartnerBrowsing.FirmaAuswahl";

            /// <summary>
            /// Assigns the default values for filter Geschäftspartnertyp (Options: Descriptions).
            /// </summary>
            /// <remarks>
            /// Only Names of the Enum are valid entries; be aware of typos.
            /// In Cases of an invalid value the browsing is canceled. Example(s)
            /// In Cases of none given alements the browsing is canceled.
            /// </remarks>
            public const string GeschaeftspartnerTyp = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.GeschaeftspartnerBrowsing.Typ";
            #endregion Keys
        }

        /// <summary>
        /// Contains one use case for MDT Browsings.
        /// </summary>
        public static class MdtBrowsing
        {
            #region Keys

            /// <summary>
            /// Assigns the guid of the kanzlei unternehmen as a filter as string.
            /// </summary>
            public const string KanzleiUnternehmenGuid = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.KanzleiUnternehmenGuid";

            /// <summary>
            /// Assigns the guid of the kanzlei niederlassung as a filter as string.
            /// </summary>
            public const string KanzleiNiederlassungGuid = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.KanzleiNiederlassungsGuid";

            /// <summary>
            /// Assigns the given string as the title of the search browser.
            /// </summary>
            public const string Title = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.Title";

            /// <summary>
            /// Assigns the given string consisting of all value separated by ';'. 
            /// If the filter is active the private mandanten will not be delivered from the service to browse.
            /// </summary>
            public const string FilterIstEOMandant = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterIstEOMandant";

            /// <summary>
            /// Assigns the given string consisting of all values separated by ';'. 
            /// If the filter is active, only the private mandants are fetched from the service.
            /// </summary>
            public const string FilterIstKanzMandant = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterIstKanzMandant";

            /// <summary>
            /// Shows/Hides the new client link. Allowed values are True or False.
            /// </summary>
            public const string ShowNewClientLink = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.ShowNewClientLink";

            /// <summary>
            /// Assigns values accoding to AdvoProt 34338 - Weitere Kategorisierung von Mandanten im Brugger.
            /// This filter cannot be set from the UI.
            /// </summary>
            public const string FilterMandantTyp = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterMandantTyp";

            /// <summary>
            /// Assigns a Boolean, indicating whether to show active or inactive clients.
            /// </summary>
            public const string FilterMandantAktiv = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterMandantAktiv";


            /// <summary>
            /// Assigns a timestamp for the last Bruggerfetch for offline capability.
            /// </summary>
            public const string FilterMandantAenderungTimeStamp = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterMandantAenderungTimeStamp";


            #endregion Keys
        }

        #endregion Key containers
    }

    /// <summary>
    /// Assigns the default dock position for the interactive browsing.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public enum BrowsingInfoDockPosition
    {
        /// <summary>
        /// Browsing is to be docked to the right from the caller's perspective.
        /// </summary>
        [EnumMember]
        Right,

        /// <summary>
        /// Browsing is to be docked to the left from the caller's perspective.
        /// </summary>
        [EnumMember]
        Left,

        /// <summary>
        /// Browsing is to be docked above from the caller's perspective.
        /// </summary>
        [EnumMember]
        Top,

        /// <summary>
        /// Browsing is to be docked below from the caller's perspective.
        /// </summary>
        [EnumMember]
        Bottom
    }

    /// <summary>
    /// Reports the result of the interactive browsing.    
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public enum BrowsingInfoResult
    {
        /// <summary>
        /// Browsing was performed and a result was obtained.
        /// </summary>
        [EnumMember]
        Ok,

        /// <summary>
        /// Browsing was canceled and no result will be obtained.
        /// </summary>
        [EnumMember]
        Canceled,

        /// <summary>
        /// Browsing could not be performed because the service is not reachable.
        /// </summary>
        [EnumMember]
        ServiceNotAvailable,

        /// <summary>
        /// Browsing could not be performed because the service has all records locked.
        /// </summary>
        [EnumMember]
        BrowsingNotAvailable
    }

    #region DsIF Contracts

    /// <summary>
    /// Defines contracts for use in Browsing
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    public static class FilterField
    {
        /// <summary>
        /// Constant for filter field 'Akte'
        /// </summary>
        public const string Akte = "Akte";

        /// <summary>
        /// Constant for filter field 'Aktenanlagejahr'
        /// </summary>
        public const string AktenAnlagejahr = "Akten Anlagejahr";

        /// <summary>
        /// Constant for filter field 'Aktengebührenversion'
        /// </summary>
        public const string AktenGebührenversion = "Akten Gebührenversion";

        /// <summary>
        /// Constant for filter field 'Aktenkurzrubrum'
        /// </summary>
        public const string AktenKurzrubrum = "Akten Kurzrubrum";

        /// <summary>
        /// Constant for filter field 'Aktenregisternummer'
        /// </summary>
        public const string AktenRegisternummer = "Akten Registernummer";

        /// <summary>
        /// Constant for filter field 'Aktenstandort'
        /// </summary>
        public const string AktenStandort = "Akten Standort";

        /// <summary>
        /// Constant for filter field 'Aktenunterstandort'
        /// </summary>
        public const string AktenUnterstandort = "Akten Unterstandort";
        
        /// <summary>
        /// Constant for filter field 'Anlagedatum'
        /// </summary>
        public const string Anlagedatum = "Anlagedatum";

        /// <summary>
        /// Constant for filter field 'Anlagejahr'
        /// </summary>
        public const string Anlagejahr = "Anlagejahr";

        /// <summary>
        /// Constant for filter field 'Auftrag'
        /// </summary>
        public const string Auftrag = "Auftrag";

        /// <summary>
        /// Constant for filter field 'Auftragsart'
        /// </summary>
        public const string Auftragsart = "Auftragsart";

        /// <summary>
        /// Constant for filter field 'Auftragsartengruppe'
        /// </summary>
        public const string Auftragsartengruppe = "Auftragsartengruppe";

        /// <summary>
        /// Constant for filter field 'InternerAuftrag'
        /// </summary>
        public const string InternerAuftrag = "Interner Auftrag";

        /// <summary>
        /// Constant for filter field 'Kostenstelle'
        /// </summary>
        public const string Kostenstelle = "Kostenstelle";

        /// <summary>
        /// Constant for filter field 'Kostenstellengruppe'
        /// </summary>
        public const string Kostenstellengruppe = "Kostenstellengruppe";

        /// <summary>
        /// Constant for filter field 'Mandant'
        /// </summary>
        public const string Mandant = "Zentr. Mandant";

        /// <summary>
        /// Constant for filter field 'Mandantengruppe'
        /// </summary>
        public const string Mandantengruppe = "Mandantengruppe";

        /// <summary>
        /// Constant for filter field 'Mitarbeiter1'
        /// </summary>
        public const string Mitarbeiter1 = "Mitarbeiter 1";

        /// <summary>
        /// Constant for filter field 'Mitarbeiter2'
        /// </summary>
        public const string Mitarbeiter2 = "Mitarbeiter 2";

        /// <summary>
        /// Constant for filter field 'MitarbeiterAuftragsanlage'
        /// </summary>
        public const string MitarbeiterAuftragsanlage = "Mitarbeiter Auftragsanlage";

        /// <summary>
        /// Constant for filter field 'Mitarbeitermandat'
        /// </summary>
        public const string MitarbeiterMandat = "Mitarbeiter Mandat";

        /// <summary>
        /// Constant for filter field 'Niederlassung'
        /// </summary>
        public const string Niederlassung = "Niederlassung";

        /// <summary>
        /// Constant for filter field 'Niederlassungsgruppe'
        /// </summary>
        public const string Niederlassungsgruppe = "Niederlassungsgruppe";

        /// <summary>
        /// Constant for filter field 'Partner'
        /// </summary>
        public const string Partner = "Partner";

        /// <summary>
        /// Constant for filter field 'Sachgebiet'
        /// </summary>
        public const string Sachgebiet = "Sachgebiet";

        /// <summary>
        /// Constant for filter field 'Sachgebietsgruppe'
        /// </summary>
        public const string Sachgebietsgruppe = "Sachgebietsgruppe";

        /// <summary>
        /// Constant for filter field 'Unternehmen'
        /// </summary>
        public const string Unternehmen = "Unternehmen";

        /// <summary>
        /// Constant for filter field 'Veranlagungsjahr'
        /// </summary>
        public const string Veranlagungsjahr = "Veranlagungsjahr";

        /// <summary>
        /// Constant for filter field 'WirtschaftsjahrAuftrag'
        /// </summary>
        public const string WirtschaftsjahrAuftrag = "Wirtschaftsjahr Auftrag";
    }

    #endregion

    /// <summary>
    /// Types of applicable Data Info objects.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    public enum DataInfoType
    {
        /// <summary>
        /// Value was not explicitly passed or does not fit defined types.
        /// </summary>
        [EnumMember]
        None = 0,

        ///Reserviert für DataInfo (Hier dürfen keine weiteren Typen eingefügt werden!)
        ///<remarks>Wegen Bug 28433: Neue Tabelle der Sprints erschließen. Es müssen Typen zu den "Aufträgen" und "Teilaufträgen" eingefügt werden, da diese als Input der Methode ExecuteDataInfo in EOs verwendet werden.</remarks>
        #region DataInfo
        /// <summary>
        /// Defines the job data info type.
        /// </summary>
        [EnumMember]
        Aufträge = 2000,

        /// <summary>
        /// Defines the sub job data info type.
        /// </summary>
        [EnumMember]
        Teilaufträge = 2001
        #endregion DataInfo
    }
}
