using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Registration steps in their fixed order, numbered 1 to 6; the registration counts as
    /// complete only when every flag is set.
    /// </summary>
    public struct RegistrierungsProzessSchritte
    {
        public bool Schritt1_BopRegistrierungErfolgt;
        public bool Schritt2_ElsterRegistrierungErfolgt;
        public bool Schritt3_ElsterBasisKontoAktiviert;
        public bool Schritt4_ErstmalligerElsterPortalLogin;
        public bool Schritt5_AntragELMA5Freischaltung;
        public bool Schritt6_ELMA5ZertifikatGeneriert;
        
    }
    public interface IRegistrierungsProzessCheckliste
    {
        RegistrierungsProzessSchritte GetRegistrierungsstatusFuerZustellvertreter(int idZustellvertreter);
        Boolean RegistrierungsProzessVollstaendig(RegistrierungsProzessSchritte prozessSchritte);
        void SaveProzessSchritte(int idZustellvertreter, RegistrierungsProzessSchritte registrierungsProzessSchritte);
        /// <summary>
        /// Returns null when the dialog is cancelled, in which case no new step state exists.
        /// </summary>
        RegistrierungsProzessSchritte? OpenRegistrierungsProzessDialog(RegistrierungsProzessSchritte prozessSchritte);
        void Beenden();
    }
}
