using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.Dataelements;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Form data for one receipt, amounts in both document and refund country currency, plus
    /// supplier and digital document.
    /// </summary>
    public class BelegMaske : IBelegMaske
    {
        /// <summary>
        /// Creates an editable copy of the form. Value fields are copied one by one, so any new
        /// property must be added here or it will be lost in the copy.
        /// </summary>
        public IBelegMaske CopyObject()
        {
            // Modifikation der Eigenschaften im Copyobjekt, hat keine Auswirkung auf das Ausgangsobject,
            // da Objekt nicht als Modellobject deklariert ist

            var copyBelegMaske = new BelegMaske
                {
                    IdBeleg = (IdBeleg),
                    IdSupplier = (IdSupplier),
                    SentDateTime = (SentDateTime),
                    UseProRata = (UseProRata),
                    ReferenzIdIRWBuchung = ReferenzIdIRWBuchung,
                    ReferenzIdIrwBuchungGeneralumkehr = ReferenzIdIrwBuchungGeneralumkehr,
                    BelegArt = (BelegArt),
                    RefundCountry = (RefundCountry),
                    IssuingDate = (IssuingDate),
                    ReferenceNumber = (ReferenceNumber),
                    ExchangeRate = (ExchangeRate),
                    CurrencyDocument = (CurrencyDocument),
                    CurrencyRefundCountry = (CurrencyRefundCountry),
                    TaxableAmountDocument = (TaxableAmountDocument),
                    VATAmountDocument = (VATAmountDocument),
                    DeductibleVATAmountDocument = (DeductibleVATAmountDocument),
                    ProRataRate = (ProRataRate),
                    NameFree = (NameFree),
                    VATIdentificationNumber = (VATIdentificationNumber),
                    EUSupplierCountry = (EUSupplierCountry),
                    Street = (Street),
                    BuildingIdentifier = (BuildingIdentifier),
                    PostCode = (PostCode),
                    City = (City),
                    Favorit = (Favorit),
                    DeductibleVATAmountAfterProRataDocument = (DeductibleVATAmountAfterProRataDocument),
                    TaxableAmountRefundCountry = (TaxableAmountRefundCountry),
                    VATAmountRefundCountry = (VATAmountRefundCountry),
                    DeductibleVATAmountRefundCountry = (DeductibleVATAmountRefundCountry),
                    DeductibleVATAmountAfterProRataRefundCountry = (DeductibleVATAmountAfterProRataRefundCountry)
                };

            // The lists are new containers, so adding or removing items in the copy leaves the
            // original unchanged. The items inside are still the same objects, and a null list
            // stays null.
            if (SupplierList != null)
                copyBelegMaske.SupplierList = new BindingList<IMaskeSupplierList>(new List<IMaskeSupplierList>(SupplierList));
            if (LBListe != null)
                copyBelegMaske.LBListe = new List<IImportLBList>(LBListe);
            // The digital document is copied by its own CopyObject, so editing its fields does not
            // change the original.
            if (this.MaskeDigitalerBeleg != null)
                copyBelegMaske.MaskeDigitalerBeleg = this.MaskeDigitalerBeleg.CopyObject();

            return copyBelegMaske;
        }

        public int IdBeleg { get; set; }
        public int IdSupplier { get; set; }
        public DateTime? SentDateTime { get; set; }
        public bool UseProRata { get; set; }
        /// <summary>
        /// These references to bookings are Guid values; Guid.Empty means no booking is referenced.
        /// </summary>
        public Guid ReferenzIdIRWBuchung { get; set; }
        public Guid ReferenzIdIrwBuchungGeneralumkehr { get; set; }
        public BindingList<IMaskeSupplierList> SupplierList { get; set; }

        /// <summary>
        /// Required fields carry NotNullValidator. Message EVV10002 or EVV10000 is shown, with the
        /// DisplayName as label.
        /// </summary>
        [DisplayName("Sachverhalt")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public string BelegArt { get; set; }

        [DisplayName("Erstattungsstaat")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public string RefundCountry { get; set; }

        [DisplayName("Belegdatum")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public DateTime? IssuingDate { get; set; }

        public string ReferenceNumber { get; set; }

        public decimal? ExchangeRate { get; set; }

        [DisplayName("Währung laut Beleg")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public string CurrencyDocument { get; set; }
        public string CurrencyRefundCountry { get; set; }

        [DisplayName("Bemessungsgrundlage")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public decimal? TaxableAmountDocument { get; set; }

        [DisplayName("Umsatzsteuerbetrag")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public decimal? VATAmountDocument { get; set; }

        [DisplayName("Abziehbarer Vorsteuerbetrag")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public decimal? DeductibleVATAmountDocument { get; set; }

        /// <summary>
        /// Range check for the rate comes from data element 10026; a violation reports EVV10001.
        /// </summary>
        [DisplayName("Pro-rata-Satz")]
        [Dataelement(10026, "Torderel.Ixrenex.VVpro.ProjectInventory", ValidationMessageId = "EVV10001")]
        public decimal? ProRataRate { get; set; }

        [DisplayName("Leistungsbeschreibung")]
        public List<IImportLBList> LBListe { get; set; }

        public string NameFree { get; set; }
        public string VATIdentificationNumber { get; set; }
        public string EUSupplierCountry { get; set; }
        public string Street { get; set; }
        public string BuildingIdentifier { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public bool Favorit { get; set; }
        /// <summary>
        /// The RefundCountry amounts correspond to the Document amounts and use ExchangeRate
        /// between the two currencies.
        /// </summary>
        public decimal? DeductibleVATAmountAfterProRataDocument { get; set; }
        public decimal? TaxableAmountRefundCountry { get; set; }
        public decimal? VATAmountRefundCountry { get; set; }
        public decimal? DeductibleVATAmountRefundCountry { get; set; }
        public decimal? DeductibleVATAmountAfterProRataRefundCountry { get; set; }
        public IMaskeDigitalerBeleg MaskeDigitalerBeleg { get; set; }
    }
}
