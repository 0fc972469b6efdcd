namespace Torderel.Ixrenex.VVpro.Interface.States
{
    public interface IMaskeRepresentatives
    {
        #region Zustellvertreter Stammsadten

        /// <summary>
        /// Id of the representative. Is -1 when the representative is new.
        /// </summary>
        int idRepresentative { get; set; }

        /// <summary>
        /// Name of the Representative
        /// </summary>
        string RepresentativeNameFree { get; set; }
        /// <summary>
        /// Address and contact fields of the representative, bound directly to the form fields.
        /// </summary>
        string RepresentativeStreet { get; set; }
        string RepresentativeBuildingIdentifier { get; set; }
        string RepresentativeCity { get; set; }
        string RepresentativePostCode { get; set; }
        string RepresentativeEmailAddress { get; set; }
        string RepresentativeTelephoneNumber { get; set; }
        string RepresentativeCountry { get; set; }
        string RepresentativeTaxReferenceNumber { get; set; }
        string RepresentativeVATIdentificationNumber { get; set; }
        /// <summary>
        /// Marks this representative as the default Zustellvertreter.
        /// </summary>
        bool DefaultZustellvertreter { get; set; }
        /// <summary>
        /// Certificate linked to the representative; null when none is linked. IdZertifikatToDelete
        /// keeps any link being removed apart from this one.
        /// </summary>
        int? IdZertifikat { get; set; }

        /// <summary>
        /// Ids of a certificate which should be dissociated from the current representative
        /// </summary>
        int? IdZertifikatToDelete { get; set; }

        /// <summary>
        /// Name of the certificate
        /// </summary>
        string ZertifikatNameFree { get; set; }
        /// <summary>
        /// File names and contents of the PEM and PPK parts of the certificate; each name goes with
        /// the blob of the same type.
        /// </summary>
        string PEMDatei { get; set; }
        string PPKDatei { get; set; }
        byte[] PEMBlob { get; set; }
        byte[] PPKBlob { get; set; }
        string BZStNr { get; set; }
        string BZStAccountId { get; set; }
        /// <summary>
        /// Step reached in the registration process, so the form can resume from that step.
        /// </summary>
        RegistrierungsProzessSchritte RegistrierungsProzessFortschritt
        { get; set; }
        #endregion
    }
}
