namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Flat field set for the XML of an application. The fields come in three groups with matching
    /// prefixes: applicant, representative, and bank account.
    /// </summary>
    public struct structApplicantRepresentativeXML
    {
        public string ApplicantNameFree { get; set; }
        public string ApplicantStreet { get; set; }
        public string ApplicantBuildingIdentifier { get; set; }
        public string ApplicantCity { get; set; }
        public string ApplicantPostCode { get; set; }
        public string ApplicantEmailAddress { get; set; }
        public string ApplicantTelephoneNumber { get; set; }
        public string ApplicantCountry { get; set; }
        public string ApplicantVATIdentificationNumber { get; set; }
        public string ApplicantTaxReferenceNumber { get; set; }

        /// <summary>
        /// The representative fields mirror the applicant fields one for one, so keep both groups
        /// in step when adding a field.
        /// </summary>
        public string RepresentativeNameFree { get; set; }
        public string RepresentativeStreet { get; set; }
        public string RepresentativeBuildingIdentifier { get; set; }
        public string RepresentativeCity { get; set; }
        public string RepresentativePostCode { get; set; }
        public string RepresentativeEmailAddress { get; set; }
        public string RepresentativeTelephoneNumber { get; set; }
        public string RepresentativeCountry { get; set; }
        public string RepresentativeVATIdentificationNumber { get; set; }
        public string RepresentativeTaxReferenceNumber { get; set; }

        /// <summary>
        /// Bank account fields. BankkontoOwnerType says whose account it is.
        /// </summary>
        public string BankkontoKontoinhaber { get; set; }
        public string BankkontoIBAN { get; set; }
        public string BankkontoBIC { get; set; }
        public string BankkontoWaehrung { get; set; }
        public string BankkontoOwnerType { get; set; }
    }
}
