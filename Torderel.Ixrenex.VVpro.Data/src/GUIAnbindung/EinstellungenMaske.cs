using System;
using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Settings form data: master lists, pending change markers, applicant defaults, proxy settings
    /// and document filing defaults.
    /// </summary>
    public class EinstellungenMaske : IEinstellungenMaske
    {
        public List<INaceCode> NaceCodes { get; set; }
        public List<IMaskeSupplierList> Supplier { get; set; }
        public List<IBankAccount> Bankaccounts { get; set; }
        public List<IMaskeRepresentatives> Representatives { get; set; }
        public string Parameter { get; set; }
        /// <summary>
        /// The change markers for suppliers, bank accounts and representatives are strings, not
        /// lists.
        /// </summary>
        public string SupplierToDelete { get; set; }
        public string SupplierToUpdate { get; set; }
        public string SupplierNoDelete { get; set; }
        public string SupplierNoChange { get; set; }
        public string BankaccountsToDelete { get; set; }
        public string BankaccountsToUpdate { get; set; }
        public string BankaccountsNoDelete { get; set; }
        public string BankaccountsNoChange { get; set; }
        public string RepresentativesToDelete { get; set; }
        public string RepresentativesToUpdate { get; set; }
        public string RepresentativesNoDelete { get; set; }
        public string RepresentativesNoChange { get; set; }
        public int idApplicant { get; set; }
        public string ApplicantNameFree { get; set; }
        public string ApplicantStreet { get; set; }
        public string ApplicantBuildingIdentifier { get; set; }
        public string ApplicantCity { get; set; }
        public string ApplicantPostCode { get; set; }
        public string ApplicantEmailAddress { get; set; }
        public string ApplicantTelephoneNumber { get; set; }
        public string ApplicantCountry { get; set; }
        public string ApplicantTaxReferenceNumber { get; set; }
        public string ApplicantVATIdentificationNumber { get; set; }
        /// <summary>
        /// The default pro rata value applies only when ApplicantUseDefaultProRata is set.
        /// </summary>
        public decimal? ApplicantDefaultProRataValue { get; set; }
        public bool ApplicantUseDefaultProRata { get; set; }
        public bool UseProxy { get; set; }
        public string ProxyAddress { get; set; }
        /// <summary>
        /// The port is kept as text and is not parsed here.
        /// </summary>
        public string ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPasswort { get; set; }
        public string DDMADefaultBereich { get; set; }
        public string DDMADefaultOrdner { get; set; }
        public string DDMADefaultRegister { get; set; }
        /// <summary>
        /// Nullable ids for records to open directly; null means nothing is preselected.
        /// </summary>
        public int? LoadZustellvertreterDirect { get; set; }
        public int? LoadBankverbindungDirect { get; set; }
        public int? LoadZustellvertreterRegistrierungsprozessDirect { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it is DateTime.MinValue until it is set.
        /// </summary>
        public DateTime SddTimeStamp { get; set; }
    }
}
