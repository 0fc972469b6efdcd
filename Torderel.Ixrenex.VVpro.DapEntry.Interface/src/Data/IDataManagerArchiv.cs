using System;
using System.Collections.Generic;
using Torderel.Framework.Data;


namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Data access for the store that archiving reads from and restoring writes to; its member set
    /// matches IDataManagerArchivTarget.
    /// </summary>
    public interface IDataManagerArchiv
    {
        /// <summary>
        /// Method create an instance of the current type
        /// </summary>
        /// <typeparam name="T">demanded type</typeparam>
        T CreateInstance<T>();

        /// <summary>
        /// Per-parent reads return child records; the ...FuerMandant reads select all records of
        /// one client by its internal id.
        /// </summary>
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

        /// <summary>
        /// The bedingung string is a filter condition whose syntax is set by the implementation, so
        /// callers must build it in that form.
        /// </summary>
        IList<IVVBeleg> ReadBelegeFilter(string bedingung);
        IList<IVATRefundApplication> ReadAntraegeFilter(string bedingung);
        IList<IVATRefundApplicationPackage> ReadPaketeFilter(string bedingung);

        /// <summary>
        /// Write methods return the stored entity, which may differ from the argument, for example
        /// by carrying a newly assigned id, so callers should go on with the returned object.
        /// </summary>
        IEinstellungenMandant WriteEinstellungenMandant(IEinstellungenMandant einstellungenMandant);
        IEinstellungenGlobal WriteEinstellungenGlobal(IEinstellungenGlobal einstellungenMandantGlobal);
        /// <summary>
        /// Records that belong to a client take the internal client id explicitly, so they can be
        /// rebound to a different client id in the target store.
        /// </summary>
        IApplicant WriteApplicant(IApplicant antragsteller, int internalMandantId);
        IVonIRWReferenzierteArchivierteBelege WriteVonIRWReferenzierteArchivierteBelege(IVonIRWReferenzierteArchivierteBelege beleg);
        IUebersetzung WriteUebersetzung(IUebersetzung uebersetzung);
        ILog WriteLog(ILog log);
        IZertifikatBlob WriteZertifikatBlob(IZertifikatBlob zertifikat);
        IVATRefundApplicationPackageBlob WriteVATRefundApplicationPackageBlob(Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackageBlob vatrefundapplicationblob);
        IBusinessDescription WriteBusinessDescription(IBusinessDescription unternehmensaktivitaet);
        IDetailedBankAccount WriteDetailedBankAccount(IDetailedBankAccount bankverbindung, int internalMandantId);
        IDigitalerBeleg WriteDigitalerBeleg(IDigitalerBeleg digitalerbeleg);
        IGoodsDescription WriteGoodsDescription(IGoodsDescription leistungsbeschreibung);

        IGoodsDescriptionCodes WriteGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie);
        IZulaessigeSprachen WriteZulaessigeSprachen(IZulaessigeSprachen zulaessigesprachen);
       
        IMandant WriteMandant(IMandant mandant);
        /// <summary>
        /// sentDateTime is nullable, so records that were never sent keep no send time.
        /// </summary>
        IVATRefundApplication WriteVATRefundApplication(IVATRefundApplication antrag, DateTime? sentDateTime, int internalMandantId);
        IVATRefundApplicationPackage WriteVATRefundApplicationPackage(IVATRefundApplicationPackage massendatenantrag, DateTime? sentDateTime, int internalMandantId);

        IRepresentative WriteRepresentative(IRepresentative vertreter);
        ICountry WriteCountry(ICountry staat);
        ITransferzaehler WriteTransferzaehler(Torderel.Ixrenex.VVpro.Data.ITransferzaehler staat);
        ISupplier WriteSupplier(ISupplier lieferant, int internalMandantId);
        IVVBeleg WriteVVBeleg(Torderel.Ixrenex.VVpro.Data.IVVBeleg beleg, DateTime? sentDateTime, int internalMandantId);

        IDigitalerBelegBlob WriteDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob);

        /// <summary>
        /// The ReadAll methods load an entire table without any client filter, so they suit global
        /// tables and whole-store copies.
        /// </summary>
        IList<IBZStRegistrierungsprozess> ReadAllBZStRegistrierungsprozess();
        IList<Torderel.Ixrenex.VVpro.Data.IFixedRepresentativeForMandant> ReadAllFixedRepresentativeForMandant();
        IList<IVonIRWReferenzierteArchivierteBelege> ReadAllVonIRWReferenzierteArchivierteBelege();
        IList<IEinstellungenMandant> ReadAllEinstellungenMandant();
        IList<IEinstellungenGlobal> ReadAllEinstellungenGlobal();
        IList<ITransferzaehler> ReadAllTransferzaehler();
        IList<Torderel.Ixrenex.VVpro.Data.IApplicant> ReadAllApplicant();
        IList<Torderel.Ixrenex.VVpro.Data.IUebersetzung> ReadAllUebersetzung();
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackageBlob> ReadAllVATRefundApplicationPackageBlob();
        IList<Torderel.Ixrenex.VVpro.Data.IZertifikatBlob> ReadAllZertifikatBlob();
        IList<IAllgemeinBlob> ReadAllAllgemeinBlob();
        IList<Torderel.Ixrenex.VVpro.Data.IBusinessDescription> ReadAllBusinessDescription();
        IList<Torderel.Ixrenex.VVpro.Data.IDetailedBankAccount> ReadAllDetailedBankAccount();
        IList<Torderel.Ixrenex.VVpro.Data.IDigitalerBelegBlob> ReadAllDigitalerBelegBlob();
        IList<Torderel.Ixrenex.VVpro.Data.IDigitalerBeleg> ReadAllDigitalerBeleg();
        IList<Torderel.Ixrenex.VVpro.Data.IGoodsDescription> ReadAllGoodsDescription();
        IList<Torderel.Ixrenex.VVpro.Data.IGoodsDescriptionCodes> ReadAllGoodsDescriptionCodes();
        IList<Torderel.Ixrenex.VVpro.Data.IMandant> ReadAllMandant();
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplication> ReadAllVATRefundApplication();
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage> ReadAllVATRefundApplicationPackage();
        IList<Torderel.Ixrenex.VVpro.Data.IRepresentative> ReadAllRepresentative();
        IList<Torderel.Ixrenex.VVpro.Data.ICountry> ReadAllCountry();
        IList<Torderel.Ixrenex.VVpro.Data.ISupplier> ReadAllSupplier();
        IList<Torderel.Ixrenex.VVpro.Data.IVVBeleg> ReadAllVVBeleg();
        IList<Torderel.Ixrenex.VVpro.Data.IZulaessigeSprachen> ReadAllZulaessigeSprachen();


        /// <summary>
        /// Single reads are by primary key; some tables use composite or string keys such as an ISO
        /// country code combined with a valid-from date.
        /// </summary>
        ITransferzaehler ReadSingleTransferzaehler(string BZStAccountId);
        Torderel.Ixrenex.VVpro.Data.IApplicant ReadSingleApplicant(int IdAntragsteller);
        Torderel.Ixrenex.VVpro.Data.IUebersetzung ReadSingleUebersetzung(int Id, string IdCountryISOCode);
        Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackageBlob ReadSingleVATRefundApplicationPackageBlob(int Id);
        Torderel.Ixrenex.VVpro.Data.IZertifikatBlob ReadSingleZertifikatBlob(int IdZertifikatBlob);
        Torderel.Ixrenex.VVpro.Data.IBusinessDescription ReadSingleBusinessDescription(string NACECode);
        Torderel.Ixrenex.VVpro.Data.IDetailedBankAccount ReadSingleDetailedBankAccount(int IdBankverbindung);
        Torderel.Ixrenex.VVpro.Data.IDigitalerBeleg ReadSingleDigitalerBeleg(int IdDigiBeleg);
        Torderel.Ixrenex.VVpro.Data.IDigitalerBelegBlob ReadSingleDigitalerBelegBlob(int IdDigiBelegBlob);
        Torderel.Ixrenex.VVpro.Data.IGoodsDescription ReadSingleGoodsDescription(int IdLeistungsbeschreibung);
        Torderel.Ixrenex.VVpro.Data.IGoodsDescriptionCodes ReadSingleGoodsDescriptionCodes(string code);
        /// <summary>
        /// Languages are keyed by language, country and a valid-from date, so several versions of
        /// one country can coexist.
        /// </summary>
        Torderel.Ixrenex.VVpro.Data.IZulaessigeSprachen ReadSingleZulaessigeSprachen(string Sprache, string IdCountryISOCode, DateTime Gueltig_ab);
        Torderel.Ixrenex.VVpro.Data.IMandant ReadSingleMandant(int MandantId);
        Torderel.Ixrenex.VVpro.Data.IVATRefundApplication ReadSingleVATRefundApplication(int IdAntrag);
        Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage ReadSingleVATRefundApplicationPackage(int IdMassenAntrag);
        Torderel.Ixrenex.VVpro.Data.IRepresentative ReadSingleRepresentative(int IdVertreter);
        Torderel.Ixrenex.VVpro.Data.ICountry ReadSingleCountry(string countryIsoCode, System.DateTime gueltig_ab);
        Torderel.Ixrenex.VVpro.Data.ISupplier ReadSingleSupplier(int IdLieferant);
        Torderel.Ixrenex.VVpro.Data.IVVBeleg ReadSingleVVBeleg(int IdVVBeleg);

        /// <summary>
        /// Currency is looked up for the refund country, as valid from the given date.
        /// </summary>
        string GetCountryCurrency(string refundCountry, DateTime? fromDate);

        /// <summary>
        /// Deletes for registration processes, fixed representatives and referenced archived
        /// documents exist only on the source side.
        /// </summary>
        void DeleteBZStRegistrierungsprozess(IBZStRegistrierungsprozess registrierungsprozess);
        void DeleteSingleRepresentative(IRepresentative vertreter);
        /// <summary>
        /// The method name is spelled "Mandan" and must be called as spelled.
        /// </summary>
        void DeleteSingleFixedRepresentativeForMandan(IFixedRepresentativeForMandant fixedRepresentativeForMandant);
        void DeleteSingleVonIRWReferenzierteArchivierteBelege(IVonIRWReferenzierteArchivierteBelege beleg);
        void DeleteSingleVVBeleg(Torderel.Ixrenex.VVpro.Data.IVVBeleg beleg);
        void DeleteSingleVATRefundApplication(Torderel.Ixrenex.VVpro.Data.IVATRefundApplication antrag);
        void DeleteSingleZertifikatBlob(IZertifikatBlob zblob);

        void DeleteSingleVATRefundApplicationPackage(Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage antragspaket);
        void DeleteSingleApplicant(IApplicant antragsteller);
        void DeleteSingleUebersetzung(IUebersetzung uebersetzung);
        void DeleteSingleBusinessDescription(Torderel.Ixrenex.VVpro.Data.IBusinessDescription unternehmensaktivitaet);
        void DeleteSingleDetailedBankAccount(Torderel.Ixrenex.VVpro.Data.IDetailedBankAccount bankverbindung);
        void DeleteSingleDigitalerBeleg(Torderel.Ixrenex.VVpro.Data.IDigitalerBeleg digitalerbeleg);
        void DeleteSingleGoodsDescription(Torderel.Ixrenex.VVpro.Data.IGoodsDescription leistungsbeschreibung);
        void DeleteSingleGoodsDescriptionCodes(Torderel.Ixrenex.VVpro.Data.IGoodsDescriptionCodes kategorie);
        void DeleteSingleLandessprache(Torderel.Ixrenex.VVpro.Data.IZulaessigeSprachen landessprache);
        void DeleteSingleMandant(Torderel.Ixrenex.VVpro.Data.IMandant mandant);
        void DeleteSingleCountry(ICountry staat);
        void DeleteSingleSupplier(Torderel.Ixrenex.VVpro.Data.ISupplier lieferant);
        void DeleteSingleDigitalerBelegBlob(Torderel.Ixrenex.VVpro.Data.IDigitalerBelegBlob digitalerbelegblob);
        void DeleteSingleVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob antragspaketblob);
        void DeleteSingleEinstellungenMandant(IEinstellungenMandant einstellungenmandant);
        void DeleteSingleEinstellungenGlobal(IEinstellungenGlobal einstellungenglobal);
        /// <summary>
        /// Name lookups by id, used for log and protocol display.
        /// </summary>
        string GetVATRefundApplicationProtokollFileName(int idVatRefundApplicationPackage);
        string GetBelegName(int id);
        string GetAntragName(int id);
        string GetPaketName(int id);
    }



}
