using System;
using System.Collections.Generic;
using System.ComponentModel;

using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Form data for one refund application: period, bank details, declarations, applicant and
    /// representative.
    /// </summary>
    public class AntragMaske : IAntragMaske
    {
        [DisplayName("Erstattungsstaat")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public string RefundCountry { get; set; }
        
        /// <summary>
        /// Both period bounds are required; this class does not check their order.
        /// </summary>
        [DisplayName("Erstattungszeitraum von")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public DateTime? RefundPeriodStart { get; set; }

        [DisplayName("Erstattungszeitraum bis")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public DateTime? RefundPeriodEnd { get; set; }

        /// <summary>
        /// The bank account is required; BankAccounts supplies the choices it is picked from.
        /// </summary>
        [DisplayName("Bankverbindung")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public int? IdDetailedBankAccount { get; set; }

        public List<IBankAccount> BankAccounts { get; set; }

        /// <summary>
        /// The validator only rejects null, so an empty list passes it.
        /// </summary>
        [DisplayName("Unternehmensaktivität")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public List<INaceCode> NaceCodes { get; set; }

        [DisplayName("Kontoinhaber")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public string OwnerType { get; set; }

        [DisplayName("Name Kontoinhaber")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public string OwnerName { get; set; }

        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public string IBAN { get; set; }

        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public string BIC { get; set; }

        [DisplayName("Kontowährung")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10000")]
        public string Currency { get; set; }

        /// <summary>
        /// The declarations are nullable, so an unanswered one stays apart from an explicit no.
        /// </summary>
        public bool? erklaerungKeineLieferungen { get; set; }
        public bool? erklaerungBefoerderung { get; set; }
        public bool? erklaerungErwerbe { get; set; }
        public bool? erklaerungUmsaetze { get; set; }
        public int idVatRefundApplication { get; set; }
        public string Status { get; set; }
        public DateTime? SentDateTime { get; set; }
        public string Antragsart { get; set; }
        public string ReferenceNumber { get; set; }
        public string Notiz { get; set; }
        public string ApplicantNameFree { get; set; }
        public string ApplicantStreet { get; set; }
        public string ApplicantBuildingIdentifier { get; set; }
        public string ApplicantCity { get; set; }
        public string ApplicantPostCode { get; set; }
        public string ApplicantEmailAddress { get; set; }
        public string ApplicantTelephoneNumber { get; set; }
        public string ApplicantTaxReferenceNumber { get; set; }
        public string ApplicantVATIdentificationNumber { get; set; }
        /// <summary>
        /// Chosen representative, picked from Representatives; null means none is selected.
        /// </summary>
        public int? IdRepresentative { get; set; }
        public List<IMaskeRepresentatives> Representatives { get; set; }
    }
}
