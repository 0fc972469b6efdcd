using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Representative data with its certificate and registration progress. The certificate bytes
    /// are held here as arrays.
    /// </summary>
    public class MaskeRepresentatives : IMaskeRepresentatives
    {
        public int idRepresentative { get; set; }
        public string RepresentativeNameFree { get; set; }
        public string RepresentativeStreet { get; set; }
        public string RepresentativeBuildingIdentifier { get; set; }
        public string RepresentativeCity { get; set; }
        public string RepresentativePostCode { get; set; }
        public string RepresentativeEmailAddress { get; set; }
        public string RepresentativeTelephoneNumber { get; set; }
        public string RepresentativeCountry { get; set; }
        public string RepresentativeTaxReferenceNumber { get; set; }
        public string RepresentativeVATIdentificationNumber { get; set; }
        public int? IdZertifikat { get; set; }
        /// <summary>
        /// Id of a certificate queued for removal, kept apart from IdZertifikat, the one currently
        /// assigned.
        /// </summary>
        public int? IdZertifikatToDelete { get; set; }
        public string ZertifikatNameFree { get; set; }
        public string PEMDatei { get; set; }
        public string PPKDatei { get; set; }
        public byte[] PEMBlob { get; set; }
        public byte[] PPKBlob { get; set; }
        public string BZStNr { get; set; }
        public string BZStAccountId { get; set; }
        /// <summary>
        /// Marks the representative used when no other one is chosen.
        /// </summary>
        public bool DefaultZustellvertreter { get; set; }
        public RegistrierungsProzessSchritte RegistrierungsProzessFortschritt { get; set; }
    }
}
