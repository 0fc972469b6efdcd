using System;
using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data
{
	#region IDataManager

	/// <summary>
	/// Schnittstelle für Zugriff auf IDataManager-Implementierung in Torderel.Ixrenex.VVpro.Data
	/// </summary>
	public interface IDataManager
	{
        #region TORDEREL generated member functions (do not modify)
        T CreateInstance<T>();

        #region CreateNewInstance-MemberFunctions

        IMandant GetNewMandant();
        IZulaessigeSprachen GetNewZulaessigeSprache();
        IAntragUebersicht GetNewAntragUebersicht();
        IMaskeDigitalerBeleg GetNewMaskeDigitalerBeleg();
        IAntragsPaketUebersicht GetNewAntragsPaketUebersicht();
        IZertifikatUebersicht GetNewZertifikatUebersicht();
        IAntragspaketMaske GetNewAntragsPaketMaske();
        IMaskeProtokoll GetNewProtokollMaske();
        IAntragMaske GetNewAntragMaske();
        IBankAccount GetNewBankAccount();
        IMaskeSupplierList GetNewMaskeSupplierList();
        IMaskeRepresentatives GetNewMaskeRepresentativesList();
        IBelegMaske GetNewBelegMaske();
        IEinstellungenMaske GetNewEinstellungenMaske();
        IVVproDatenelemente GetNewBelegMaskeDatenelemente();
        IBelegUebersicht GetNewBelegUebersicht();
        IAuswahlBelege GetNewAuswahlBelege();
        IImportCryBelege GetNewImportCryBelege();
        IImportIRWBelege GetNewImportIRWBelege();
        IImportLBList GetNewImportLBList();
        INaceCode GetNewNaceCode();
        ILBMaskeDatenelemente GetNewLBMaskeDatenelemente();
        #endregion

        #region ReadObjectsForMember-MemberFunctions

        IList<IVVBeleg> ReadBelegeFuerMandant(int mandantId);
        IList<IVVBeleg> ReadBelegeFuerAntrag(int antragId);
        IList<IDigitalerBeleg> ReadDigiBelegeFuerBeleg(int belegId);
        IList<IGoodsDescription> ReadGoodsdescriptionFuerBeleg(int belegId);
        IList<IVATRefundApplication> ReadAntraegeFuerPaket(int paketId);
        IList<IVATRefundApplication> ReadAntraegeFuerMandant(int mandantId);
        IList<IVATRefundApplicationPackage> ReadPaketeFuerMandant(int mandantId);
        IList<IDetailedBankAccount> ReadBankverbindungFuerMandant(int mandantId);
        IList<ISupplier> ReadLieferantenFuerMandant(int mandantId);
        IList<IVATRefundApplicationPackageBlob> ReadPaketBlobFuerPaket(int paketId);
        IList<IVVBeleg> ReadBelegeFilter(string bedingung);
        IList<IVATRefundApplication> ReadAntraegeFilter(string bedingung);
        IList<IVATRefundApplicationPackage> ReadPaketeFilter(string bedingung);
        #endregion

        #region WriteSingle-MemberFunctions

        IEinstellungenMandant WriteEinstellungenMandant(IEinstellungenMandant einstellungenMandant);
        IEinstellungenGlobal WriteEinstellungenGlobal(IEinstellungenGlobal einstellungenMandantGlobal);
        IFixedRepresentativeForMandant WriteFixedRepresentativeForMandant(IFixedRepresentativeForMandant fixedRepresentative);
        IApplicant WriteApplicant(IApplicant antragsteller);
        IBZStRegistrierungsprozess WriteBZStRegistrierungsprozess(IBZStRegistrierungsprozess prozess);
        IUebersetzung WriteUebersetzung(IUebersetzung uebersetzung);
        ILog WriteLog(ILog log);
        IZertifikatBlob WriteZertifikatBlob(IZertifikatBlob zertifikat);
        IVATRefundApplicationPackageBlob WriteVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob vatrefundapplicationblob);
        IBusinessDescription WriteBusinessDescription(IBusinessDescription unternehmensaktivitaet);
        IDetailedBankAccount WriteDetailedBankAccount(IDetailedBankAccount bankverbindung);
        IDigitalerBeleg WriteDigitalerBeleg(IDigitalerBeleg digitalerbeleg);
        IGoodsDescription WriteGoodsDescription(IGoodsDescription leistungsbeschreibung);
        IGoodsDescriptionCodes WriteGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie);
        IZulaessigeSprachen WriteZulaessigeSprachen(IZulaessigeSprachen zulaessigesprachen);
        IMandant WriteMandant(IMandant mandant);
        IVATRefundApplication WriteVATRefundApplication(IVATRefundApplication antrag, DateTime? sentDateTime);
        IVATRefundApplicationPackage WriteVATRefundApplicationPackage(IVATRefundApplicationPackage massendatenantrag, DateTime? sentDateTime);
        IRepresentative WriteRepresentative(IRepresentative vertreter);
        ICountry WriteCountry(ICountry staat);
        ITransferzaehler WriteTransferzaehler(ITransferzaehler staat);
        ISupplier WriteSupplier(ISupplier lieferant);
        IVVBeleg WriteVVBeleg(IVVBeleg beleg, DateTime? sentDateTime);
        IDigitalerBelegBlob WriteDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob);
        #endregion

        #region ReadTable-MemberFunctions

        IList<IVonIRWReferenzierteArchivierteBelege> ReadAllVonIRWReferenzierteArchivierteBelege();
        IList<IEinstellungenMandant> ReadAllEinstellungenMandant();
        IList<IEinstellungenGlobal> ReadAllEinstellungenGlobal();
        IList<ITransferzaehler> ReadAllTransferzaehler();
        IList<IFixedRepresentativeForMandant> ReadAllFixedRepresentativeForMandant();
        IList<IApplicant> ReadAllApplicant();
        IList<IBZStRegistrierungsprozess> ReadAllBZStRegistrierungsprozess();
        IList<IUebersetzung> ReadAllUebersetzung();
        IList<IVATRefundApplicationPackageBlob> ReadAllVATRefundApplicationPackageBlob();
        IList<IZertifikatBlob> ReadAllZertifikatBlob();
        IList<IAllgemeinBlob> ReadAllAllgemeinBlob();
        IList<IBusinessDescription> ReadAllBusinessDescription();
        IList<IDetailedBankAccount> ReadAllDetailedBankAccount();
        IList<IDigitalerBelegBlob> ReadAllDigitalerBelegBlob();
        IList<IDigitalerBeleg> ReadAllDigitalerBeleg();
        IList<IGoodsDescription> ReadAllGoodsDescription();
        IList<IGoodsDescriptionCodes> ReadAllGoodsDescriptionCodes();
        IList<IMandant> ReadAllMandant();
        IList<IVATRefundApplication> ReadAllVATRefundApplication();
        IList<IVATRefundApplicationPackage> ReadAllVATRefundApplicationPackage();
        IList<IRepresentative> ReadAllRepresentative();
        IList<ICountry> ReadAllCountry();
        IList<ISupplier> ReadAllSupplier();
        IList<IVVBeleg> ReadAllVVBeleg();
        IList<IZulaessigeSprachen> ReadAllZulaessigeSprachen();
        IList<ILog> ReadAllLogs();
        #endregion

        #region ReadSingle-Function
        ILog ReadSingleLog(int idLog);
        ITransferzaehler ReadSingleTransferzaehler(string BZStAccountId);
        IApplicant ReadSingleApplicant(int IdAntragsteller);
        IUebersetzung ReadSingleUebersetzung(int Id, string IdCountryISOCode);
        IVATRefundApplicationPackageBlob ReadSingleVATRefundApplicationPackageBlob(int Id);
        IZertifikatBlob ReadSingleZertifikatBlob(int IdZertifikatBlob);
        IBusinessDescription ReadSingleBusinessDescription(string NACECode);
        IDetailedBankAccount ReadSingleDetailedBankAccount(int IdBankverbindung);
        IDigitalerBeleg ReadSingleDigitalerBeleg(int IdDigiBeleg);
        IDigitalerBelegBlob ReadSingleDigitalerBelegBlob(int IdDigiBelegBlob);
        IGoodsDescription ReadSingleGoodsDescription(int IdLeistungsbeschreibung);
        IGoodsDescriptionCodes ReadSingleGoodsDescriptionCodes(string code);
        IZulaessigeSprachen ReadSingleZulaessigeSprachen(string Sprache, string IdCountryISOCode, DateTime Gueltig_ab);
        IMandant ReadSingleMandant(int MandantId);
        IVATRefundApplication ReadSingleVATRefundApplication(int IdAntrag);
        IVATRefundApplicationPackage ReadSingleVATRefundApplicationPackage(int IdMassenAntrag);
        IRepresentative ReadSingleRepresentative(int IdVertreter);
        ICountry ReadSingleCountry(string countryIsoCode, DateTime gueltig_ab);
        ISupplier ReadSingleSupplier(int IdLieferant);
        IVVBeleg ReadSingleVVBeleg(int IdVVBeleg);
        #endregion

        #region GetWithParameter-MemberFunctions
        string GetCountryCurrency(string refundCountry, DateTime? fromDate);
        #endregion

        #region DeleteSingle-MemberFunctions

        void DeleteSingleLog(ILog log);
        void DeleteSingleFixedRepresentativeForMandan(IFixedRepresentativeForMandant fixedRepresentativeForMandant);
        void DeleteSingleVVBeleg(IVVBeleg beleg);
        void DeleteBZStRegistrierungsprozess(IBZStRegistrierungsprozess registrierungsprozess);
        void DeleteSingleVATRefundApplication(IVATRefundApplication antrag);
        void DeleteSingleZertifikatBlob(IZertifikatBlob zblob);
        void DeleteSingleVATRefundApplicationPackage(IVATRefundApplicationPackage antragspaket);
        void DeleteSingleApplicant(IApplicant antragsteller);
        void DeleteSingleUebersetzung(IUebersetzung uebersetzung);
        void DeleteSingleBusinessDescription(IBusinessDescription unternehmensaktivitaet);
        void DeleteSingleDetailedBankAccount(IDetailedBankAccount bankverbindung);
        void DeleteSingleDigitalerBeleg(IDigitalerBeleg digitalerbeleg);
        void DeleteSingleGoodsDescription(IGoodsDescription leistungsbeschreibung);
        void DeleteSingleGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie);
        void DeleteSingleLandessprache(IZulaessigeSprachen landessprache);
        void DeleteSingleMandant(IMandant mandant);
        void DeleteSingleRepresentative(IRepresentative vertreter);
        void DeleteSingleCountry(ICountry staat);
        void DeleteSingleSupplier(ISupplier lieferant);
        void DeleteSingleDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob);
        void DeleteSingleVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob antragspaketblob);
        #endregion
        #endregion

        #region Custom member functions
        string GetVATRefundApplicationProtokollFileName(int idVatRefundApplicationPackage);
        string GetVATRefundApplicationFileName(int idVatRefundApplicationPackage);
        string GetBelegName(int id);
        string GetAntragName(int id);
        string GetPaketName(int id);
        string GetIssuedByLaenderkuerzelFromCountryCode(string countryCode);

        void WritePersDataToXmlFile(string filepath, string mdtNummer, string jahr);
        #endregion
    } // IDataManager

    #endregion

    #region Data Objects

  /// <summary>
  /// IDetailedBankAccount
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_DetailedBankAccount", Alias = "DetailedBankAccount")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDetailedBankAccount : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// OwnerType
    /// </summary>
    string OwnerType { get; set; }
    /// <summary>
    /// IBAN
    /// </summary>
    string Iban { get; set; }
    /// <summary>
    /// BIC
    /// </summary>
    string Bic { get; set; }
    /// <summary>
    /// Wahrung
    /// </summary>
    string Currency { get; set; }
    /// <summary>
    /// IdDetailedBankAccount
    /// </summary>
    int IdDetailedBankAccount { get; set; }
    /// <summary>
    /// Inhaber
    /// </summary>
    string OwnerName { get; set; }
    /// <summary>
    /// Standard
    /// </summary>
    bool IsFavorite { get; set; }
    /// <summary>
    /// SDD-MandantId
    /// </summary>
    int IdMandant { get; set; }
    /// <summary>
    /// Timestamp
    /// </summary>
    DateTime? SddTimestamp { get; set; }
    /// <summary>
    /// SDD-Guid
    /// </summary>
    string SddGuId { get; set; }
    /// <summary>
    /// Aktueller Datenbestand wurde das letzte Mal mit dieser Version des Validierers validiert
    /// </summary>
    int? ValidierungErfolgreichMitVersion { get; set; }
    /// <summary>
    /// Datenobjekt Aktiv
    /// </summary>
    bool IsActive { get; set; }
    /// <summary>
    /// ArchivConstraintGuId
    /// </summary>
    string ArchivConstraintGuId { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IDetailedBankAccount

  /// <summary>
  /// IDigitalerBeleg
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_DigitalerBeleg", Alias = "DigitalerBeleg")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDigitalerBeleg : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// Quelle
    /// </summary>
    string Quelle { get; set; }
    /// <summary>
    /// Größe des Blobs
    /// </summary>
    int? GroesseBlob { get; set; }
    /// <summary>
    /// QuelleReferenzId
    /// </summary>
    string QuelleReferenzId { get; set; }
    /// <summary>
    /// IdDigitalerBeleg
    /// </summary>
    int IdDigitalerBeleg { get; set; }
    /// <summary>
    /// Dateityp
    /// </summary>
    string Dateityp { get; set; }
    /// <summary>
    /// IdVVBeleg
    /// </summary>
    int IdVVBeleg { get; set; }
    /// <summary>
    /// Dateiname
    /// </summary>
    string Dateiname { get; set; }
    /// <summary>
    /// IdDigitalerBelegBlob
    /// </summary>
    int IdDigitalerBelegBlob { get; set; }
    /// <summary>
    /// Zusatzinformation 1
    /// </summary>
    string ZusatzInformation1 { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IDigitalerBeleg

  /// <summary>
  /// IDigitalerBelegBlob
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_DigitalerBelegBlob", Alias = "DigitalerBelegBlob")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IDigitalerBelegBlob : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// IdDigitalerBelegBlob
    /// </summary>
    int IdDigitalerBelegBlob { get; set; }
    /// <summary>
    /// FileBinary
    /// </summary>
    object FileBinary { get; set; }
    /// <summary>
    /// Zusatzinformation 1
    /// </summary>
    string ZusatzInformation1 { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IDigitalerBelegBlob

  /// <summary>
  /// IEinstellungenGlobal
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_EinstellungenGlobal", Alias = "EinstellungenGlobal")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IEinstellungenGlobal : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// IdEinstellungenGlobal
    /// </summary>
    int IdEinstellungenGlobal { get; set; }
    /// <summary>
    /// Art
    /// </summary>
    string Art { get; set; }
    /// <summary>
    /// Wert
    /// </summary>
    string Wert { get; set; }
  } // IEinstellungenGlobal

  /// <summary>
  /// IEinstellungenMandant
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_EinstellungenMandant", Alias = "EinstellungenMandant")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IEinstellungenMandant : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// Art
    /// </summary>
    string Art { get; set; }
    /// <summary>
    /// Wert
    /// </summary>
    string Wert { get; set; }
    /// <summary>
    /// IdEinstellungenMandant
    /// </summary>
    int IdEinstellungenMandant { get; set; }
    /// <summary>
    /// IdMandant
    /// </summary>
    int IdMandant { get; set; }
  } // IEinstellungenMandant

  /// <summary>
  /// IFixedRepresentativeForMandant
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_FixedRepresentativeForMandant", Alias = "FixedRepresentativeForMandant")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IFixedRepresentativeForMandant : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// IdFixedRepresentativeForMandant
    /// </summary>
    int IdFixedRepresentativeForMandant { get; set; }
    /// <summary>
    /// IdMandant
    /// </summary>
    int IdMandant { get; set; }
    /// <summary>
    /// IdRepresentative
    /// </summary>
    int IdRepresentative { get; set; }
  } // IFixedRepresentativeForMandant

  /// <summary>
  /// IGoodsDescription
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_GoodsDescription", Alias = "GoodsDescription")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IGoodsDescription : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// Sprachenkürzel des Zusatz-Freitexts.<br />
    /// Entweder das 2-stellige ISO 639-1-Kürzel der Sprache laut BZSt-Liste mit erlaubten Sprachen, zusätzlich erlaubt: "XX" (= Sprache unbekannt, XX kann behandelt werden der deutschen Sprache gleich) <br />
    /// oder das 3-stellige ISO 639-2-Kürzel der Sprache laut BZSt-Liste mit erlaubten Sprachen.
    /// </summary>
    string Language { get; set; }
    /// <summary>
    /// Zusatzfreitext. Muss nur ausgefüllt werden, wenn Warenbezeichnung, die im Daten-Key "Leistungsbeschreibung" angegeben wurde, nicht ausreicht, um eindeutige Identifizierung der Ware zu ermöglichen.
    /// </summary>
    string AdditionalText { get; set; }
    /// <summary>
    /// IdGoodsDescription
    /// </summary>
    int IdGoodsDescription { get; set; }
    /// <summary>
    /// Laufende Positions-Nummer laut Rechnung zur Identifizierung der Ware
    /// </summary>
    short? SortPosition { get; set; }
    /// <summary>
    /// IdVVBeleg
    /// </summary>
    int IdVVBeleg { get; set; }
    /// <summary>
    /// Nummerncode laut seiner Liste.
    /// </summary>
    string Code { get; set; }
    /// <summary>
    /// Hinweis
    /// </summary>
    string HintText { get; set; }
    /// <summary>
    /// Zusatzinformation 1
    /// </summary>
    string ZusatzInformation1 { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IGoodsDescription

  /// <summary>
  /// IGoodsDescriptionCodes
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_GoodsDescriptionCodes", Alias = "GoodsDescriptionCodes")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IGoodsDescriptionCodes : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// Nummerncode laut seiner Liste
    /// </summary>
    string Code { get; set; }
    /// <summary>
    /// Beschreibung
    /// </summary>
    string Beschreibung { get; set; }
    /// <summary>
    /// Hinweis
    /// </summary>
    string HintText { get; set; }
    /// <summary>
    /// Zusatzinformation 1
    /// </summary>
    string ZusatzInformation1 { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IGoodsDescriptionCodes

  /// <summary>
  /// ILog
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_Log", Alias = "Log")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface ILog : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// IdLog
    /// </summary>
    int IdLog { get; set; }
    /// <summary>
    /// TransaktionNr
    /// </summary>
    int TransaktionNr { get; set; }
    /// <summary>
    /// Timestamp
    /// </summary>
    DateTime Timestamp { get; set; }
    /// <summary>
    /// User
    /// </summary>
    string User { get; set; }
    /// <summary>
    /// Workstation
    /// </summary>
    string Workstation { get; set; }
    /// <summary>
    /// SddMandantGuId
    /// </summary>
    string SddMandantGuId { get; set; }
    /// <summary>
    /// SddTimestamp
    /// </summary>
    DateTime SddTimestamp { get; set; }
    /// <summary>
    /// Ordnungsbegriff1 (ME-Nr/BK-Nr/MDT-Nr)
    /// </summary>
    string Ordnungsbegriff1 { get; set; }
    /// <summary>
    /// Beschreibung
    /// </summary>
    string Beschreibung { get; set; }
    /// <summary>
    /// Zusatzinformation 1
    /// </summary>
    string ZusatzInformation1 { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // ILog

  /// <summary>
  /// IMandant
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_Mandant", Alias = "Mandant")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IMandant : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// IdMandant
    /// </summary>
    int IdMandant { get; set; }
    /// <summary>
    /// Guid des SDD-Mandanten (Teil von ID-SDD)
    /// </summary>
    string SddMandantGuId { get; set; }
    /// <summary>
    /// VVJahr
    /// </summary>
    string Veranlagungsjahr { get; set; }
    /// <summary>
    /// Beraternummer (BK-Nr)
    /// </summary>
    int? Beraternummer { get; set; }
    /// <summary>
    /// Mandantennummer (MDT-Nr)
    /// </summary>
    int? Mandantennummer { get; set; }
    /// <summary>
    /// Mandantenzental (ME-Nr)
    /// </summary>
    long? MandantZentral { get; set; }
    /// <summary>
    /// GuId für Archivierung und Digitale Betriebsprüfung<br />
    /// Eine Angabe bei einem VVpro - Datensatz kann dafür sorgen, dass IRW-BpO diesen Datensatz archiviert bzw. bei der digitalen Betriebsprüfung dieses Datum des Mandanten offenlegt.
    /// </summary>
    string ArchivConstraintGuId { get; set; }
    /// <summary>
    /// ArchivDatenbankRelativPfad
    /// </summary>
    string ArchivDatenbankRelativPfad { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IMandant

  /// <summary>
  /// IRepresentative
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_Representative", Alias = "Representative")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface IRepresentative : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// IdRepresentative
    /// </summary>
    int IdRepresentative { get; set; }
    /// <summary>
    /// Firstname
    /// </summary>
    string Firstname { get; set; }
    /// <summary>
    /// Lastname
    /// </summary>
    string Lastname { get; set; }
    /// <summary>
    /// NameFree
    /// </summary>
    string NameFree { get; set; }
    /// <summary>
    /// TelephoneNumber
    /// </summary>
    string TelephoneNumber { get; set; }
    /// <summary>
    /// Emailadresse (optional) des Vertreters
    /// </summary>
    string EmailAddress { get; set; }
    /// <summary>
    /// CountryCode
    /// </summary>
    string CountryCode { get; set; }
    /// <summary>
    /// Street
    /// </summary>
    string Street { get; set; }
    /// <summary>
    /// BuildingIdentifier
    /// </summary>
    string BuildingIdentifier { get; set; }
    /// <summary>
    /// PostCode
    /// </summary>
    string PostCode { get; set; }
    /// <summary>
    /// City
    /// </summary>
    string City { get; set; }
    /// <summary>
    /// EUTraderIdType um bestehende Register zu bedienen ist bei vielen Ländern ist der direkte Ort der Identifikationsnummer(USt-Id-Nummer) nicht vorgesehen.
    /// </summary>
    string EUTraderIdType { get; set; }
    /// <summary>
    /// VatIdentificationNumber
    /// </summary>
    string VatIdentificationNumber { get; set; }
    /// <summary>
    /// TaxReferenceNumber
    /// </summary>
    string TaxReferenceNumber { get; set; }
    /// <summary>
    /// IdZertifikatBlob
    /// </summary>
    int? IdZertifikatBlob { get; set; }
    /// <summary>
    /// MWST-Identifikationsnummer des Landes, in dem die Erstattung beantragt wird.
    /// </summary>
    string BZStNr { get; set; }
    /// <summary>
    /// Zugangsnummer
    /// </summary>
    string BZStAccountId { get; set; }
    /// <summary>
    /// Zeitstempel
    /// </summary>
    DateTime? SddTimestamp { get; set; }
    /// <summary>
    /// SDD-SyncGuID
    /// </summary>
    string SddGuId { get; set; }
    /// <summary>
    /// Aktueller Datenbestand wurde das letzte Mal mit dieser Version des Validierers validiert
    /// </summary>
    int? ValidierungErfolgreichMitVersion { get; set; }
    /// <summary>
    /// Datenobjekt Aktiv
    /// </summary>
    bool IsActive { get; set; }
    /// <summary>
    /// GuId für Archivierung und Digitale Betriebsprüfung<br />
    /// Eine Angabe bei einem VVpro - Datensatz kann dafür sorgen, dass IRW-BpO diesen Datensatz archiviert bzw. bei der digitalen Betriebsprüfung dieses Datum des Mandanten offenlegt.
    /// </summary>
    string ArchivConstraintGuId { get; set; }
    /// <summary>
    /// Anzahl vorhandener Archivierungen
    /// </summary>
    int? AnzahlVorhandenerArchivierungen { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // IRepresentative

  /// <summary>
  /// ISperren
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_Sperren", Alias = "Sperren")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface ISperren : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// SddMandantId
    /// </summary>
    string SddMandantId { get; set; }
    /// <summary>
    /// User
    /// </summary>
    string User { get; set; }
    /// <summary>
    /// Workstation
    /// </summary>
    string Workstation { get; set; }
    /// <summary>
    /// ConnectionId
    /// </summary>
    string ConnectionId { get; set; }
    /// <summary>
    /// Ordnungsbegriff1
    /// </summary>
    string Ordnungsbegriff1 { get; set; }
  } // ISperren

  /// <summary>
  /// ISupplier
  /// </summary>
  [Torderel.Framework.Data.DataObjects.DbInfo(TableName = "u_vsa_Supplier", Alias = "Supplier")]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
  public interface ISupplier : Torderel.Framework.Data.DataObjects.IDataObject
  {
    /// <summary>
    /// NameFree
    /// </summary>
    string NameFree { get; set; }
    /// <summary>
    /// VatIdentificationNumber
    /// </summary>
    string VatIdentificationNumber { get; set; }
    /// <summary>
    /// IdSupplier
    /// </summary>
    int IdSupplier { get; set; }
    /// <summary>
    /// CountryCode
    /// </summary>
    string CountryCode { get; set; }
    /// <summary>
    /// Street
    /// </summary>
    string Street { get; set; }
    /// <summary>
    /// BuildingIdentifier
    /// </summary>
    string BuildingIdentifier { get; set; }
    /// <summary>
    /// PostCode
    /// </summary>
    string PostCode { get; set; }
    /// <summary>
    /// City
    /// </summary>
    string City { get; set; }
    /// <summary>
    /// Standard
    /// </summary>
    bool IsFavorite { get; set; }
    /// <summary>
    /// SDD-MandantId
    /// </summary>
    int IdMandant { get; set; }
    /// <summary>
    /// Datenobjekt Aktiv
    /// </summary>
    bool IsActive { get; set; }
    /// <summary>
    /// GuId für Archivierung und Digitale Betriebsprüfung<br />
    /// Eine Angabe bei einem VVpro - Datensatz kann dafür sorgen, dass IRW-BpO diesen Datensatz archiviert bzw. bei der digitalen Betriebsprüfung dieses Datum des Mandanten offenlegt.
    /// </summary>
    string ArchivConstraintGuId { get; set; }
    /// <summary>
    /// Zusatzinformation 2
    /// </summary>
    string ZusatzInformation2 { get; set; }
    /// <summary>
    /// Zusatzinformation 3
    /// </summary>
    string ZusatzInformation3 { get; set; }
    /// <summary>
    /// Zusatzinformation 4
    /// </summary>
    string ZusatzInformation4 { get; set; }
    /// <summary>
    /// Zusatzinformation 5
    /// </summary>
    string ZusatzInformation5 { get; set; }
  } // ISupplier

  #endregion
} // namespace Torderel.Ixrenex.VVpro.Data
