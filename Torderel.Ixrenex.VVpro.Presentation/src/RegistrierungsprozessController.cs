using System;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller of the registration checklist dialog: the six steps of the BZSt registration of
    /// a representative. The steps come in through the state
    /// "GUIAnbindung.RegistrierungsProzessSchritte"; OK takes the ticked steps over as
    /// <see cref="ReturnValue"/> (Abbrechen keeps the value given in).
    /// </summary>
    public sealed class RegistrierungsprozessController : Controller
    {
        private RegistrierungsProzessSchritte schritte;

        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.RegistrierungsProzessSchritte")]
        public RegistrierungsProzessSchritte ProzessSchritte
        {
            get { return this.schritte; }
            set { this.schritte = value; }
        }

        /// <summary>The steps the dialog returns; null until the dialog was loaded.</summary>
        public RegistrierungsProzessSchritte? ReturnValue { get; private set; }

        public bool Schritt1_BopRegistrierungErfolgt { get { return this.schritte.Schritt1_BopRegistrierungErfolgt; } set { this.schritte.Schritt1_BopRegistrierungErfolgt = value; } }
        public bool Schritt2_ElsterRegistrierungErfolgt { get { return this.schritte.Schritt2_ElsterRegistrierungErfolgt; } set { this.schritte.Schritt2_ElsterRegistrierungErfolgt = value; } }
        public bool Schritt3_ElsterBasisKontoAktiviert { get { return this.schritte.Schritt3_ElsterBasisKontoAktiviert; } set { this.schritte.Schritt3_ElsterBasisKontoAktiviert = value; } }
        public bool Schritt4_ErstmalligerElsterPortalLogin { get { return this.schritte.Schritt4_ErstmalligerElsterPortalLogin; } set { this.schritte.Schritt4_ErstmalligerElsterPortalLogin = value; } }
        public bool Schritt5_AntragELMA5Freischaltung { get { return this.schritte.Schritt5_AntragELMA5Freischaltung; } set { this.schritte.Schritt5_AntragELMA5Freischaltung = value; } }
        public bool Schritt6_ELMA5ZertifikatGeneriert { get { return this.schritte.Schritt6_ELMA5ZertifikatGeneriert; } set { this.schritte.Schritt6_ELMA5ZertifikatGeneriert = value; } }

        /// <summary>Starts with the steps given in, so cancelling returns them unchanged.</summary>
        public void InitializeReturnValue()
        {
            this.ReturnValue = this.schritte;
        }

        /// <summary>Takes the ticked steps over.</summary>
        public void SetAktuelleProzessSchritte()
        {
            this.ReturnValue = this.schritte;
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.RegistrierungsProzessSchritteErgebnis"] = this.schritte;
        }
    }
}
