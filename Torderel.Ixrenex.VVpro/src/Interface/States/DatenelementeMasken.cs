using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Torderel.Framework.Dataelements;

namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// Fassung der Datenelemente als Masken Interface für die Masken der VVpro
    /// </summary>
    public interface IBelegMaske
    {
        /// <summary>
        /// Returns an IBelegMaske copy so that edits can be made and compared against the loaded
        /// state.
        /// </summary>
        IBelegMaske CopyObject();
        int IdBeleg { get ; set ; }
        int IdSupplier { get; set; }
        DateTime? SentDateTime { get; set; }
        System.ComponentModel.BindingList<IMaskeSupplierList> SupplierList { get; set; }
        List<IImportLBList> LBListe { get; set; }
        string BelegArt{ get; set; }
        decimal? ExchangeRate{ get; set; }
        string NameFree{ get; set; }
        string VATIdentificationNumber { get; set; }
        string EUSupplierCountry { get; set; }
        string Street { get; set; }
        string BuildingIdentifier { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        bool Favorit{ get; set; }
        string RefundCountry { get; set; }
        DateTime? IssuingDate { get; set; }
        string ReferenceNumber { get; set; }
        string CurrencyDocument { get; set; }
        string CurrencyRefundCountry { get; set; }
        bool UseProRata { get; set; }
        /// <summary>
        /// Guid.Empty is the value when no bookkeeping booking is linked, since a Guid cannot be
        /// null.
        /// </summary>
        Guid ReferenzIdIRWBuchung { get; set; }
        Guid ReferenzIdIrwBuchungGeneralumkehr { get; set; }
        /// <summary>
        /// Document amounts are in CurrencyDocument and the RefundCountry amounts are in
        /// CurrencyRefundCountry; ExchangeRate links the two sets. Null means the value has not
        /// been entered.
        /// </summary>
        decimal? TaxableAmountDocument { get; set; }
        decimal? VATAmountDocument { get; set; }
        decimal? DeductibleVATAmountDocument { get; set; }
        /// <summary>
        /// ProRataRate only matters when UseProRata is set; the "AfterProRata" amounts are derived
        /// from the deductible amount and this rate.
        /// </summary>
        decimal? ProRataRate { get; set; }
        decimal? DeductibleVATAmountAfterProRataDocument { get; set; }
        decimal? TaxableAmountRefundCountry { get; set; }
        decimal? VATAmountRefundCountry { get; set; }
        decimal? DeductibleVATAmountRefundCountry { get; set; }
        decimal? DeductibleVATAmountAfterProRataRefundCountry { get; set; }
        IMaskeDigitalerBeleg MaskeDigitalerBeleg { get; set; }
    }

    public interface IAntragMaske
    {
        /// <summary>
        /// Null means no bank account has been chosen; otherwise it refers to an entry in
        /// BankAccounts.
        /// </summary>
        int? IdDetailedBankAccount { get; set; }
        List<IBankAccount> BankAccounts{ get; set; }
        List<INaceCode>NaceCodes{ get; set; }
        int idVatRefundApplication { get; set; }
        string RefundCountry { get; set; }
        DateTime? RefundPeriodStart{ get; set; }
        DateTime? RefundPeriodEnd{ get; set; }
        string Status{ get; set; }
        DateTime? SentDateTime{ get; set; }
        string Antragsart { get; set; }
        string ReferenceNumber { get; set; }
        string Notiz { get; set; }
        string OwnerType { get; set; }
        string OwnerName { get; set; }
        string IBAN { get; set; }
        string BIC { get; set; }
        string Currency { get; set; }
        string ApplicantNameFree{ get; set; }
        string ApplicantStreet { get; set; }
        string ApplicantBuildingIdentifier { get; set; }
        string ApplicantCity { get; set; }
        string ApplicantPostCode { get; set; }
        string ApplicantEmailAddress { get; set; }
        string ApplicantTelephoneNumber { get; set; }
        string ApplicantTaxReferenceNumber { get; set; }
        string ApplicantVATIdentificationNumber { get; set; }
        /// <summary>
        /// Null means no representative is set; otherwise it refers to an entry in Representatives.
        /// </summary>
        int? IdRepresentative { get; set; }
        List<IMaskeRepresentatives>Representatives { get; set; }
        /// <summary>
        /// The declaration flags are nullable so that "not answered" can be told apart from an
        /// explicit no.
        /// </summary>
        bool? erklaerungKeineLieferungen { get; set; }
        bool? erklaerungBefoerderung { get; set; }
        bool? erklaerungErwerbe { get; set; }
        bool? erklaerungUmsaetze { get; set; }
    }

    public interface IAntragspaketMaske
    {
        int Id { get; set; }
        string Name { get; set; }
        string Notiz { get; set; }
        /// <summary>
        /// Holds the text of the mass claim; after transmission SentDateTime is set.
        /// </summary>
        string UStVMassenantrag { get; set; }
        DateTime? SentDateTime { get; set; }
        IMaskeProtokoll MaskeProtokoll { get; set; }
    }

    public interface IAntragUebersicht
    {
        int Id { get; set; }
        int? IdVATRefundApplicationPackage { get; set; }
        DateTime? RefundPeriodStart { get; set; }
        DateTime? RefundPeriodEnd { get; set; }
        /// <summary>
        /// Null when there is nothing to sum, which is not the same as a sum of zero.
        /// </summary>
        decimal? SummeVerguetung { get; set; }
        string RefundCountry { get; set; }
        string RefundCountryCurrency { get; set; }
        string Referencenumber { get; set; }
        string Type { get; set; }
        /// <summary>
        /// Null means the claim has not been validated yet; true or false is the last validation
        /// result.
        /// </summary>
        bool? AntragValidierungErfolgreich { get; set; }
        /// <summary>
        /// Set when the claim is linked to a package, which is what IdVATRefundApplicationPackage
        /// refers to.
        /// </summary>
        bool Verknuepft { get; set; }
        DateTime? SentDate { get; set; }
        /// <summary>
        /// SentDate and SentPosition are null until the claim is sent.
        /// </summary>
        int? SentPosition { get; set; }
    }

    public interface IBelegUebersicht
    {
        int Id { get; set; }
        int? IdVATRefundApplication { get; set; }
        DateTime? IssuingDate { get; set; }
        string ReferenceNumber { get; set; }
        string EUSupplier { get; set; }
        decimal? TaxableAmount { get; set; }
        decimal? VATAmount { get; set; }
        decimal? DeductibleVATAmount { get; set; }
        decimal? DeductibleVATAmountAfterProRata { get; set; }
        string AmountCurrency { get; set; }
        string Country { get; set; }
        bool MitDigitalenBeleg {get; set;}
        /// <summary>
        /// Null means the receipt has not been validated yet.
        /// </summary>
        bool? BelegValidierungErfolgreich { get; set; }
        /// <summary>
        /// Set when the receipt is linked to a claim, which is what IdVATRefundApplication refers
        /// to.
        /// </summary>
        bool Verknuepft { get; set; }
        bool DigiBeleg { get; set; }
        DateTime? SentDate { get; set; }
        int? SentPosition { get; set; }
    }

    public interface IAntragsPaketUebersicht
    {
        int Id { get; set; }
        string Paketname { get; set; }
        string UStVMassenantrag { get; set; }
        DateTime? UebermitteltAm { get; set; }
        string BZStProtokoll { get; set; }
        bool? PaketValidierungErfolgreich { get; set; }
        /// <summary>
        /// Number of claims linked to the package; zero means the package is empty.
        /// </summary>
        int AnzahlVerknuepfterAntraege { get; set; }
    }

    public interface IBankAccount
    {
        int Id { get; set; }
        string OwnerType { get; set; }
        string OwnerName { get; set; }
        string IBAN { get; set; }
        string BIC { get; set; }
        string Currency { get; set; }
        string AccountNumber { get; set; }
        string Country { get; set; }
        /// <summary>
        /// AccountNumber, Country and BLZ hold domestic account details that sit alongside IBAN and
        /// BIC.
        /// </summary>
        string BLZ { get; set; }
    }

    public interface IAuswahlBelege
    {
        int Id { get; set; }
        DateTime? IssuingDate { get; set; }
        string ReferenceNumber { get; set; }
        string EUSupplier { get; set; }
        decimal? TaxableAmount { get; set; }
        decimal? VATAmount { get; set; }
        decimal? DeductibleVATAmount { get; set; }
        decimal? DeductibleVATAmountAfterProRata { get; set; }
        string Country { get; set; }
        bool DigiBeleg { get; set; }
        bool? BelegValidierungErfolgreich { get; set; }
        string AmountCurrency { get; set; }
    }

    public interface IImportCryBelege
    {
        int Id { get; set; }
        string MandantenNummer { get; set; }
        string MandantenName { get; set; }
        string Verguetungszeitraum { get; set; }
        string Sachverhalt { get; set; }
        string Filename { get; set; }
        string LieferantNameFree { get; set; }
        string LieferantStreet { get; set; }
        string LieferantBuildingIdentifier { get; set; }
        string LieferantPostCode { get; set; }
        string LieferantCity { get; set; }
        string LieferantCountry { get; set; }
        string LieferantVATIdentification { get; set; }
        List<IImportLBList> LBListe { get; set; }
        DateTime? IssuingDate { get; set; }
        string ReferenceNumber { get; set; }
        decimal? TaxableAmount { get; set; }
        decimal? VATAmount { get; set; }
        decimal? DeductibleVATAmount { get; set; }
        /// <summary>
        /// ProRataSatz is the rate as it was imported; it is null when the source gives none.
        /// </summary>
        decimal? ProRataSatz { get; set; }
        string PfadElektronischerBeleg { get; set; }
        string Country { get; set; }
        /// <summary>
        /// Service descriptions come as one raw string here; the parsed entries go into LBListe.
        /// </summary>
        string Leistungsbeschreibungen { get; set; }
    }

    public interface IImportLBList
    {
        string Code { get; set; }
        string Ergaenzung  { get; set; }
        string Sprache  { get; set; }
        string Satzart  { get; set; }
        string Anlagenummer  { get; set; }
        string Beschreibung  { get; set; }
        /// <summary>
        /// Code, Sprache and Satzart together describe one service description line from the
        /// import.
        /// </summary>
        int Id { get; set; }
    }

    public interface IImportIRWBelege
    {
        int IdVVBeleg { get; set; }
        DateTime? IssuingDate { get; set; }
        string ReferenceNumber { get; set; }
        decimal? TaxableAmount { get; set; }
        decimal? VATAmount { get; set; }
        string Currency { get; set; }
        string GegenKontoNr { get; set; }
        string HerkunftsKz { get; set; }
        string Country { get; set; }
        /// <summary>
        /// The gross amount from bookkeeping, kept for comparison against the taxable and VAT
        /// amounts.
        /// </summary>
        decimal? IRWBruttobetrag { get; set; }
        string DigiBelegHerkunft { get; set; }
        string DigiBelegGuid { get; set; }
        /// <summary>
        /// Refers to an existing supplier; the Lieferant fields carry the imported supplier data.
        /// </summary>
        int IdSupplier { get; set; }
        string LieferantKontoNr { get; set; }
        string LieferantNameFree { get; set; }
        string LieferantStreet { get; set; }
        string LieferantBuildingIdentifier { get; set; }
        string LieferantPostCode { get; set; }
        string LieferantCity { get; set; }
        string LieferantCountry { get; set; }
        string LieferantVATIdentification { get; set; }
        List<IImportLBList> LBListe { get; set; }
    }

    public interface IEinstellungenMaske
    {
        List<INaceCode> NaceCodes { get; set; }
        List<IMaskeSupplierList> Supplier { get; set; }
        List<IBankAccount> Bankaccounts { get; set; }
        List<IMaskeRepresentatives> Representatives { get; set; }
        string Parameter { get; set; }
        /// <summary>
        /// These string fields carry lists of supplier, bank account and representative changes
        /// collected on the settings screen, ready to be applied when saving.
        /// </summary>
        string SupplierToDelete { get; set; }
        string SupplierToUpdate { get; set; }
        string SupplierNoDelete { get; set; }
        string SupplierNoChange { get; set; }
        string BankaccountsToDelete { get; set; }
        string BankaccountsToUpdate { get; set; }
        string BankaccountsNoDelete { get; set; }
        string BankaccountsNoChange { get; set; }
        string RepresentativesToDelete { get; set; }
        string RepresentativesToUpdate { get; set; }
        string RepresentativesNoDelete { get; set; }
        int idApplicant { get; set; }
        string ApplicantNameFree { get; set; }
        string ApplicantStreet { get; set; }
        string ApplicantBuildingIdentifier { get; set; }
        string ApplicantCity { get; set; }
        string ApplicantPostCode { get; set; }
        string ApplicantEmailAddress { get; set; }
        string ApplicantTelephoneNumber { get; set; }
        string ApplicantCountry { get; set; }
        string ApplicantTaxReferenceNumber { get; set; }
        string ApplicantVATIdentificationNumber { get; set; }
        decimal? ApplicantDefaultProRataValue { get; set; }
        bool ApplicantUseDefaultProRata { get; set; }
        /// <summary>
        /// The proxy fields are only used when UseProxy is set.
        /// </summary>
        bool UseProxy { get; set; }
        string ProxyAddress { get; set; }
        string ProxyPort { get; set; }
        string ProxyUsername { get; set; }
        string ProxyPasswort { get; set; }
        /// <summary>
        /// The DDMA defaults are left out of XML serialization, so they do not travel with a
        /// serialized settings object.
        /// </summary>
        [XmlIgnore]
        string DDMADefaultBereich { get; set; }
        [XmlIgnore]
        string DDMADefaultOrdner { get; set; }
        [XmlIgnore]
        string DDMADefaultRegister { get; set; }
        /// <summary>
        /// When one of these has a value, the settings screen opens directly on that record.
        /// </summary>
        int? LoadZustellvertreterDirect { get; set; }
        int? LoadBankverbindungDirect { get; set; }
        int? LoadZustellvertreterRegistrierungsprozessDirect { get; set; }
        /// <summary>
        /// Not nullable, so DateTime.MinValue is what stands for "no timestamp".
        /// </summary>
        DateTime SddTimeStamp { get; set; }
    }

    public interface IAntragLoeschen
    {
        /// <summary>
        /// Holds a single id despite the plural name; when belegeLoeschen is set, the receipts are
        /// deleted along with the claim.
        /// </summary>
        int selectedIds { get; set; }
        bool belegeLoeschen { get; set; }
    }

    /// <summary>
    /// Kept for compatibility only; any use will produce a compiler warning.
    /// </summary>
    [Obsolete]
    public interface ILBMaskeDatenelemente
    {
        ISingleValueEnumerationDataelement deSprachen { get; set; }
    }

    public interface IGoodsDescription
    {
        int Id { get; set; }
        string Code { get; set; }
        string Beschreibung { get; set; }
        string AdditionalText { get; set; }
        string Sprache { get; set; }
    }
}
