using System;
using System.Collections.Generic;
using Torderel.Framework.Data;



namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Counterpart store for archiving and restoring; members match IDataManagerArchiv minus the
    /// source-only tables.
    /// </summary>
    public interface IDataManagerArchivTarget
    {
        /// <summary>
        /// Method create an instance of the current type
        /// </summary>
        /// <typeparam name="T">demanded type</typeparam>
        T CreateInstance<T>();

        /// <summary>
        /// Per-parent reads are used to rebuild a client's hierarchy of packages, applications and
        /// documents in this store.
        /// </summary>
        IList<Torderel.Ixrenex.VVpro.Data.IVVBeleg> ReadBelegeFuerMandant(int mandantId);
        IList<Torderel.Ixrenex.VVpro.Data.IVVBeleg> ReadBelegeFuerAntrag(int antragId);
        IList<Torderel.Ixrenex.VVpro.Data.IDigitalerBeleg> ReadDigiBelegeFuerBeleg(int belegId);
        IList<Torderel.Ixrenex.VVpro.Data.IGoodsDescription> ReadGoodsdescriptionFuerBeleg(int belegId);
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplication> ReadAntraegeFuerPaket(int paketId);
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplication> ReadAntraegeFuerMandant(int mandantId);
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage> ReadPaketeFuerMandant(int mandantId);
        IList<Torderel.Ixrenex.VVpro.Data.IDetailedBankAccount> ReadBankverbindungFuerMandant(int mandantId);
        IList<Torderel.Ixrenex.VVpro.Data.ISupplier> ReadLieferantenFuerMandant(int mandantId);
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackageBlob> ReadPaketBlobFuerPaket(int paketId);

        /// <summary>
        /// The bedingung filter follows the same format as in the source manager.
        /// </summary>
        IList<Torderel.Ixrenex.VVpro.Data.IVVBeleg> ReadBelegeFilter(string bedingung);
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplication> ReadAntraegeFilter(string bedingung);
        IList<Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage> ReadPaketeFilter(string bedingung);

        /// <summary>
        /// Each Write method returns the stored record; its keys can differ from the source's, so
        /// references must be remapped through the returned objects.
        /// </summary>
        IEinstellungenMandant WriteEinstellungenMandant(IEinstellungenMandant einstellungenMandant);
        IEinstellungenGlobal WriteEinstellungenGlobal(IEinstellungenGlobal einstellungenMandantGlobal);
        /// <summary>
        /// internalMandantId ties the written record to the client as known in this store.
        /// </summary>
        IApplicant WriteApplicant(IApplicant antragsteller, int internalMandantId);
        IUebersetzung WriteUebersetzung(IUebersetzung uebersetzung);
        ILog WriteLog(ILog log);
        IZertifikatBlob WriteZertifikatBlob(IZertifikatBlob zertifikat);
        IVATRefundApplicationPackageBlob WriteVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob vatrefundapplicationblob);
        IBusinessDescription WriteBusinessDescription(IBusinessDescription unternehmensaktivitaet);
        IDetailedBankAccount WriteDetailedBankAccount(IDetailedBankAccount bankverbindung, int internalMandantId);
        IDigitalerBeleg WriteDigitalerBeleg(IDigitalerBeleg digitalerbeleg);
        IGoodsDescription WriteGoodsDescription(IGoodsDescription leistungsbeschreibung);

        IGoodsDescriptionCodes WriteGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie);
        IZulaessigeSprachen WriteZulaessigeSprachen(IZulaessigeSprachen zulaessigesprachen);
       
        IMandant WriteMandant(IMandant mandant);
        /// <summary>
        /// sentDateTime carries over the send time; null means the record was not sent.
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
        /// ReadAll methods return the whole table without any client filter.
        /// </summary>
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
        /// Single reads use the same keys as on the source side, including composite country keys
        /// with a valid-from date.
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
        /// Valid-from dates form part of the key, so the same language and country may appear once
        /// per date.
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
        /// Currency is resolved by refund country and an optional date.
        /// </summary>
        string GetCountryCurrency(string refundCountry, DateTime? fromDate);

        /// <summary>
        /// Deletes here are used to clear data already in the target, for example before a restore.
        /// </summary>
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
        /// Name lookups by id resolve against this store's ids.
        /// </summary>
        string GetVATRefundApplicationProtokollFileName(int idVatRefundApplicationPackage);
        string GetBelegName(int id);
        string GetAntragName(int id);
        string GetPaketName(int id);
    }



}
