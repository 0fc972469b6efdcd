namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// IDs for ActionKeys
    /// </summary>
    public static class ActionKeys
    {
        #region Contants

        /// <summary>
        /// These keys are plain strings matched by value, so renaming one breaks every menu entry
        /// or handler registered under the old text.
        /// </summary>
        public const string Filter_Antraege_MenuBar = "Torderel.EUVV.Filter.Antraege.MenuBar";
        public const string Filter_Antraege_Alle = "Torderel.EUVV.Filter.Antraege.Alle";
        public const string Filter_Antraege_nichtUebermittelt = "Torderel.EUVV.Filter.Antraege.nichtUebermittelt";
        public const string Filter_Antraege_Uebermittelt = "Torderel.EUVV.Filter.Antraege.Uebermittelt";

        public const string Filter_Antragspakete_MenuBar = "Torderel.EUVV.Filter.Antragspakete.MenuBar";
        public const string Filter_Antragspakete_Alle = "Torderel.EUVV.Filter.Antragspakete.Alle";
        public const string Filter_Antragspakete_nichtUebermittelt = "Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt";
        public const string Filter_Antragspakete_Uebermittelt = "Torderel.EUVV.Filter.Antragspakete.Uebermittelt";

        public const string Filter_Belege_MenuBar = "Torderel.EUVV.Filter.Belege.MenuBar";
        public const string Filter_Belege_Alle = "Torderel.EUVV.Filter.Belege.Alle";
        public const string Filter_Belege_nichtUebermittelt = "Torderel.EUVV.Filter.Belege.nichtUebermittelt";
        public const string Filter_Belege_Uebermittelt = "Torderel.EUVV.Filter.Belege.Uebermittelt";

        /// <summary>
        /// The protocol filters mark entries as fetched or not fetched, unlike the other lists,
        /// which filter on transmitted or not transmitted.
        /// </summary>
        public const string Filter_Protokoll_MenuBar = "Torderel.EUVV.Filter.Protokoll.MenuBar";
        public const string Filter_Protokoll_Abgerufen = "Torderel.EUVV.Filter.Protokoll.Abgerufen";
        public const string Filter_Protokoll_Alle = "Torderel.EUVV.Filter.Protokoll.Alle";
        public const string Filter_Protokoll_NichtAbgerufen = "Torderel.EUVV.Filter.Protokoll.NichtAbgerufen";

        public const string GridEinstellungen_Open = "Torderel.EUVV.GridEinstellungen.Open";
        public const string GridEinstellungenAntrag_Open = "Torderel.EUVV.GridEinstellungenAntrag.Open";
        public const string GridEinstellungenBelege_Open = "Torderel.EUVV.GridEinstellungenBelege.Open";
        public const string GridEinstellungenLieferanten_Open = "Torderel.EUVV.GridEinstellungenLieferanten.Open";
        public const string GridEinstellungenNACE_Open = "Torderel.EUVV.GridEinstellungenNACE.Open";
        public const string GridEinstellungenProtokoll_Open = "Torderel.EUVV.GridEinstellungenProtokoll.Open";
        public const string GridEinstellungenZertifikat_Open = "Torderel.EUVV.GridEinstellungenZertifikat.Open";
        public const string Nace_Remove = "Torderel.EUVV.Nace.Remove";

        public const string Protokoll_Delete = "Torderel.EUVV.Protokoll.Delete";

        public const string Validate = "Torderel.EUVV.Validate";

        public const string Zertifikat_Bearbeiten = "Torderel.EUVV.Zertifikat.Bearbeiten";
        public const string Zertifikat_Remove = "Torderel.EUVV.Zertifikat.Remove";
        #endregion

    }

    ///<summary>
    /// Component-Definition for EUVV
    /// </summary>
    public static class Component
    {
        #region Constants

        /// <summary>
        /// Program number used with the Lue-Info keys below.
        /// </summary>
        public const long LueAnwendungsnummer = 10260;
        /// <summary>
        /// Registry value names for suppressing the usage notice; the second one exists so that a
        /// notice suppressed before version 2.3 is shown again.
        /// </summary>
        public const string SupressRegistryKey = "SupressNutzungshinweis";
        public const string SupressRegistryKeyAbVersion23 = "SupressNutzungshinweisAbVersion2_3";
        /// <summary>
        /// This component version is separate from GlobalProgramInfo.Version at the end of this
        /// file.
        /// </summary>
        public const string Version = "1.1A";


        public const string KomponentenID_EuvvfuerBerater = "WV001500";
        public const string NameNeutral = "EU-Vorsteuervergütung";
        public const string NameFuerServicekontakt = "EU-Vorsteuervergütung";
        public const string PaketID_EUVVfuerBerater = "PAK08602";
        public const string PaketID_EUVVfuerUnternehmen = "PAK01516";


        public const string DomainKey = "EU_VV_DOMAIN_1";
        /// <summary>
        /// Built from DomainKey, so changing DomainKey also changes this key.
        /// </summary>
        public const string ComponentInDomainKey = DomainKey + "_COMPONENT_1";

        /// <summary>
        /// File name of the XML file that lists what to delete in the archive database.
        /// </summary>
        public const string DimitraDeleteArchivXmlFile = "DimitraArchivDelete.xml";

        /// <summary>
        /// Property for the filename of the xml-file which will be provided by Dimitra
        /// for DimitraDataModelExporter
        /// </summary>
        public const string DimitraXmlFile = "DimitraData.xml";

        /// <summary>
        /// Property for the filename of the xml-file which will be provided by Dimitra
        /// for DimitraDataModelExporter for archive database
        /// </summary>
        public const string DimitraArchivXmlFile = "DimitraArchivData.xml";
        #endregion
    }

    ///<summary>
    /// Definition for the DataBase-Keys
    /// </summary>
    public static class DataBase
    {
        #region Constants

        public const string VersionComponent = "VVPRO_Version";
        public const string DataCategory= "DATA";
        /// <summary>
        /// Database schema version as a zero-padded three-digit string; it is compared as text, so
        /// keep the padding when raising it.
        /// </summary>
        public const string CurrentVersion = "008";
        /// <summary>
        /// Name is the file name with extension, while MdfName is the same name without it; keep
        /// both in step.
        /// </summary>
        public const string Name = "vvpro.mdf";
        public const string MdfName = "vvpro";
        /// <summary>
        /// Subfolder of the data path where the archive databases are kept.
        /// </summary>
        public const string ArchivSubFolder = @"ArchivDatenbanken";
        public const string DefaultUser = "D_VVPRO_USER";
        #endregion
    }

    /// <summary>
    /// ConnectionKeys for VVpro
    /// </summary>
    public static class ConnectionKeys
    {
        public const string Torderel = "Torderel.Ixrenex.VVpro.Data.TORDEREL";
        /// <summary>
        /// Connection key for the archive database; it does not follow the ".Data." pattern of the
        /// main key.
        /// </summary>
        public const string TorderelArchiv = "Torderel.Ixrenex.VVproArchiv";
    }

    /// <summary>
    /// ContextLevelKeys for EUVV
    /// </summary>
    public static class ContextLevelKeys
    {
        #region Constants

        public const string Application = "Application";
        public const string View = "View";

        #endregion
    }


    /// <summary>
    /// Definition for RT-Leistungsdaten
    /// </summary>
    public static class DapActiveObjectKeys
    {
        #region Constants

        /// <summary>
        /// Key names read from the active object; they differ from the Lue-Info keys for the same
        /// data (for example "MandantenNr" here and "Mandant" there), so do not swap the two
        /// classes.
        /// </summary>
        public const string ActiveObjectKeyClientName = "Mandant_Name";

        public const string ActiveObjectKeyClientNumber = "MandantenNr";

        public const string ActiveObjectKeyConsultantNumber = "BeraterNr";

        public const string ActiveObjectKeyDatenpfad = "Datenpfad";

        public const string ActiveObjectKeyDatenpfadGuid = "DatenpfadGUID";

        public const string ActiveObjectKeyJahr = "Jahr";

        public const string ActiveObjectKeyLueProgrammNumber = "ProgrammNr";

        /// <summary>
        /// The casing differs from LueObjectKeyMandantGuid ("Mandant_Guid" here, "Mandant_GUID"
        /// there); keep each exactly as written.
        /// </summary>
        public const string ActiveObjectKeyMandantGuid = "Mandant_Guid";

        public const string ActiveObjectKeyProgrammKompId = "ProgrammKompID";

        public const string ActiveObjectKeySerialNumber = "FreiNummer";

        public const string ActiveObjectKeyZentralMandantNr = "Mandant_Nummer";

        #endregion
    }

    /// <summary>
    /// Definition for Lue-Info
    /// </summary>
    public static class DapLueObjectKeys
    {
        #region Constants

        /// <summary>
        /// Key names read from the Lue-Info; see the matching active-object keys above.
        /// </summary>
        public const string LueObjectKeyClientNumber = "Mandant";

        public const string LueObjectKeyConsultantNumber = "Berater";

        public const string LueObjectKeyDatenpfad = "Datenpfad";

        public const string LueObjectKeyDatenpfadGuid = "DatenpfadGUID";

        public const string LueObjectKeyJahr = "Jahr";

        public const string LueObjectKeyLueProgrammNumber = "ProgrammNr";

        public const string LueObjectKeyMandantGuid = "Mandant_GUID";

        public const string LueObjectKeyProgrammKompId = "CompID";

        public const string LueObjectKeySerialNumber = "FreiNummer";

        public const string LueObjectKeyStatusinfoBezeichnung = "Bezeichnung";

        #endregion
    }

    /// <summary>
    /// EventTopics for EUVV
    /// </summary>
    public static class EventTopics
    {
        #region Constants

        /// <summary>
        /// This topic uses the prefix "Torderel.VVpro" without "Ixrenex", unlike the others, so
        /// subscribers must use this constant and not a rebuilt string.
        /// </summary>
        public const string RefreshClosingEventHook = "Torderel.VVpro.Events.RefreshClosingEventHook";
        public const string TabSaveAndClose = "Torderel.Ixrenex.VVpro.Events.TabSaveAndClose";
        public const string ActualizeBankverbindungGridComboBox = "Torderel.Ixrenex.VVpro.Events.ActualizeBankverbindungGridComboBox";
        public const string AntragAnzeigen = "Torderel.Ixrenex.VVpro.Events.Antrag.Anzeigen";
        /// <summary>
        /// The ".Neu" suffix is part of the topic string and does not mean a new claim is created.
        /// </summary>
        public const string AntragAuswaehlen = "Torderel.Ixrenex.VVpro.Events.AntragAuswaehlen.Neu";
        public const string AntragRequestUnsavedChanges = "Torderel.Ixrenex.VVpro.Events.AntragRequestUnsavedChanges";
        public const string AntragspaketAnzeigen = "Torderel.Ixrenex.VVpro.Events.Antragspaket.Anzeigen";
        public const string AntragspaketAnzeigenUndProtokollAbrufen = "Torderel.Ixrenex.VVpro.Events.Antragspaket.AnzeigenUndProtokollAbrufen";
        public const string AntragspaketAnzeigenUndProtokollOeffnen = "Torderel.Ixrenex.VVpro.Events.Antragspaket.AntragspaketAnzeigenUndProtokollOeffnen";
        public const string AntragspaketRequestUnsavedChanges = "Torderel.Ixrenex.VVpro.Events.AntragspaketRequestUnsavedChanges";
        public const string AntragstellerImportieren = "Torderel.Ixrenex.VVpro.Events.AntragstellerImportieren";
        public const string BankkontoImportieren = "Torderel.Ixrenex.VVpro.Events.BankkontoImportieren";
        public const string BankverbindungAnzeigen = "Torderel.Ixrenex.VVpro.Events.Bankverbindung.Anzeigen";
        public const string BelegAnzeigen = "Torderel.Ixrenex.VVpro.Events.Beleg.Anzeigen";
        public const string BelegRequestUnsavedChanges = "Torderel.Ixrenex.VVpro.Events.BelegRequestUnsavedChanges";
        public const string BelegImportIRW = "Torderel.Ixrenex.VVpro.Events.Beleg.BelegImportIRW";
        public const string CloseDeletedAntraege = "Torderel.Ixrenex.VVpro.Events.CloseDeletedAntraege";
        public const string CloseDeletedBelege = "Torderel.Ixrenex.VVpro.Events.CloseDeletedBelege";
        public const string CloseDeletedPakete = "Torderel.Ixrenex.VVpro.Events.CloseDeletedPakete";
        public const string EinstellungenAntragstellerMandatoryCheck = "Torderel.Ixrenex.VVpro.Events.Einstellungen.EinstellungenAntragstellerMandatoryCheck";
        public const string EventUpdateBusinessCards = "Torderel.Ixrenex.VVpro.Events.Allgemein.EventUpdateBusinessCards";
        /// <summary>
        /// Publishers and subscribers only match when they use exactly the same topic string.
        /// </summary>
        public const string FilenameCry = "Torderel.Ixrenex.VVpro.Events.FilenameCry";
        public const string FilterAntraege = "Torderel.Ixrenex.VVpro.Events.Filter.FilterAntraege";
        public const string FilterAntraegeEvent = "Torderel.Ixrenex.VVpro.Events.Filter.FilterAntraegeEvent";
        public const string FilterAntragspakete = "Torderel.Ixrenex.VVpro.Events.Filter.FilterAntragspakete";
        public const string FilterBelege = "Torderel.Ixrenex.VVpro.Events.Filter.FilterBelege";
        public const string FilterBelegeEvent = "Torderel.Ixrenex.VVpro.Events.Filter.FilterBelegeEvent";
        public const string FilterPaketeEvent = "Torderel.Ixrenex.VVpro.Events.Filter.FilterPaketeEvent";
        public const string FilterProtokolleButtonAusfuehren = "Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleButtonAusfuehren";
        public const string FilterProtokolleEvent = "Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleEvent";
        public const string KorrekturAntragErzeugen = "Torderel.Ixrenex.VVpro.Events.Antrag.KorrekturAntragErzeugen";
        public const string NeuenAntragAnlegen = "Torderel.Ixrenex.VVpro.Events.Antrag.Neu";
        public const string NeuenBelegAnlegen = "Torderel.Ixrenex.VVpro.Events.Beleg.Neu";
        public const string NeuesPaketAnlegen = "Torderel.Ixrenex.VVpro.Events.Antragspaket.Neu";
        public const string PuttyGenExited = "Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenExited";
        public const string PuttyGenStarted = "Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenStarted";
        public const string RefreshLueState = "Torderel.Ixrenex.VVpro.Events.Refresh.RefreshLueState";
        public const string RefreshUebersichten = "Torderel.Ixrenex.VVpro.Events.Allgemein.RefreshUebersichten";
        public const string SDDBankkontoAnzeigenSchliessen = "Torderel.Ixrenex.VVpro.Events.SDDBankkontoAnzeigenSchliessen";
        public const string SetSupressNutzungshinweis = "Torderel.Ixrenex.VVpro.Nutzungshinweis.Closed";
        public const string SoforterfassungStoreBelegEvent = "Torderel.Ixrenex.VVpro.Soforterfassung.StoreBeleg";
        public const string UebersetzungslistenAnzeigen = "Torderel.Ixrenex.VVpro.Events.UebersetzungslistenAnzeigen.Neu";
        public const string UpdateAntraege = "Torderel.Ixrenex.VVpro.Events.UpdateAntraege";
        public const string UpdateBelege = "Torderel.Ixrenex.VVpro.Events.UpdateBelege";
        public const string UpdateZertifikatVerwaltung = "Torderel.Ixrenex.VVpro.Events.Zertifikate.UpdateZertifikatVerwaltung";
        public const string ZertifikatSetzen = "Torderel.Ixrenex.VVpro.Events.Beleg.Einstellungen.ZertifikatSetzen";
        public const string ZertifikatVerwaltung = "Torderel.Ixrenex.VVpro.Events.Zertifikate.ZertifikatVerwaltung";
        /// <summary>
        /// Unlike the other certificate topics, there is no dot between "Zertifikate" and
        /// "ZertifikatWizard".
        /// </summary>
        public const string ZertifikatWizard = "Torderel.Ixrenex.VVpro.Events.ZertifikateZertifikatWizard";
        public const string ZustellvertreterRegistrierungsprozessAnzeigen = "Torderel.Ixrenex.VVpro.Events.Zustellvertreter.Registrierungsprozess.Anzeigen";
        public const string ZustellvertreterImportieren = "Torderel.Ixrenex.VVpro.Events.ZustellvertreterImportieren";
        public const string EingabenUebersichtErstellen = "Torderel.Ixrenex.VVpro.Events.EingabenUebersicht.Erstellen";
        #endregion
    }

    /// <summary>
    /// FilterBedingungen for EUVV
    /// </summary>
    public static class FilterBedingungen
    {
        #region Constants

        /// <summary>
        /// These are SQL fragments that are joined in order: the client id goes straight after
        /// "IdMandant = ", then one of the two AND clauses is added. For example, client 5 and not
        /// yet transmitted gives "IdMandant = 5 AND SentDateTime IS NULL".
        /// </summary>
        public const string IdMandant = "IdMandant = ";
        /// <summary>
        /// The leading space and "AND" rely on the IdMandant condition coming first, so these
        /// clauses cannot stand alone.
        /// </summary>
        public const string nichtUebermittelt = " AND SentDateTime IS NULL";
        public const string Uebermittelt = " AND SentDateTime IS NOT NULL";
        #endregion
    }


    /// <summary>
    /// Global Program Informations
    /// </summary>
    public static class GlobalProgramInfo
    {
        /// <summary>
        /// Full program version, separate from Component.Version.
        /// </summary>
        public const string Version = "2.24.100.6";
    }

}
