namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// Von Torderel.Framework per Masterworkitem bereitgestellte TypeCatalogKeys, um auf die Workitems für die View-Smartparts zuzugreifen um sie zu aktivieren
    /// </summary>
    public static class TypeCatalogKeys
    {
        /// <summary>
        /// Key strings must match the registration names in the type catalog exactly; a typo
        /// silently fails lookup rather than failing to compile. Entries marked "By Presenter" are
        /// activated from a presenter.
        /// </summary>
        public const string AntragDarstellungView = "Torderel.Ixrenex.VVpro.Presentation.AntragDarstellungView"; //By Presenter
        public const string AntragNeuView = "Torderel.Ixrenex.VVpro.Presentation.AntragNeuView"; //By Presenter
        public const string AntragspaketDarstellungView = "Torderel.Ixrenex.VVpro.Presentation.AntragspaketDarstellungView"; //By Presenter
        public const string AntragspaketNeuView = "Torderel.Ixrenex.VVpro.Presentation.AntragspaketNeuView"; //By Presenter
        public const string ArchivFortschrittsanzeigeView = "Torderel.Ixrenex.VVpro.Presentation.ArchivFortschrittsanzeigeView"; //By Presenter
        public const string BankverbindungView = "Torderel.Ixrenex.VVpro.Presentation.BankverbindungView"; //By Presenter
        public const string EinstellungenView = "Torderel.Ixrenex.VVpro.EinstellungenView"; //By Presenter
        public const string EinstellungenGlobalView = "Torderel.Ixrenex.VVpro.EinstellungenGlobalView";
        public const string BelegDarstellungView = "Torderel.Ixrenex.VVpro.Presentation.BelegDarstellungView"; //By Presenter
        public const string BelegNeuView = "Torderel.Ixrenex.VVpro.Presentation.BelegNeuView"; //By Presenter
        public const string NutzungsartRueckfrageView = "Torderel.Ixrenex.VVpro.Presentation.NutzungsartRueckfrageView"; //By Presenter
        public const string NutzungshinweisView = "Torderel.Ixrenex.VVpro.Presentation.NutzungshinweisView"; //By Presenter
        public const string MandantSpeichernUnterView = "Torderel.Ixrenex.VVpro.Presentation.MandantSpeichernUnterView"; //By Presenter
        /// <summary>
        /// From here on, "By Exclusive Module" entries use a shorter prefix without
        /// ".Presentation", so the two groups cannot be derived from one another by a common
        /// pattern.
        /// </summary>
        public const string SpielwieseView = "Torderel.Ixrenex.VVpro.SpielwieseView"; //By Exclusive Module
        public const string UebertragungView = "Torderel.Ixrenex.VVpro.UebertragungView"; //By Exclusive Module
        public const string LeistungsbeschreibungView = "Torderel.Ixrenex.VVpro.LeistungsbeschreibungView"; //By Exclusive Module
        public const string UebersetzungslisteView = "Torderel.Ixrenex.VVpro.UebersetzungslisteView"; //By Exclusive Module
        public const string ImportCryView = "Torderel.Ixrenex.VVpro.ImportCryView"; //By Exclusive Module
        public const string ImportIRWView = "Torderel.Ixrenex.VVpro.ImportIRWView"; //By Exclusive Module
        public const string ProtokollView = "Torderel.Ixrenex.VVpro.ProtokollView"; //By Exclusive Module
        public const string AntragReferenznummerAbfrageView = "Torderel.Ixrenex.VVpro.AntragReferenznummerAbfrageView"; //By Exclusive Module
        public const string DatenpfadView = "Torderel.Ixrenex.VVpro.DatenpfadView"; //By Exclusive Module
        /// <summary>
        /// Carries no origin marker, unlike its neighbours; the string still has to match its
        /// registration exactly.
        /// </summary>
        public const string EinstellungAntragstellerView = "Torderel.Ixrenex.VVpro.EinstellungAntragstellerView";
        public const string EinstellungenNurAntragstellerView = "Torderel.Ixrenex.VVpro.EinstellungenNurAntragstellerView"; //By Exclusive Module
        public const string EinstellungenLieferantenView = "Torderel.Ixrenex.VVpro.EinstellungenLieferantenView"; //By Exclusive Module
        public const string EinstellungenBankkontenView = "Torderel.Ixrenex.VVpro.EinstellungenBankkontenView"; //By Exclusive Module
        public const string EinstellungenBankkontenSDDView = "Torderel.Ixrenex.VVpro.EinstellungenBankkontenSDDView";
        public const string EinstellungUnternehmensaktivitaetView = "Torderel.Ixrenex.VVpro.EinstellungUnternehmensaktivitaetView"; //By Exclusive Module
        public const string EinstellungZustellvertreterView = "Torderel.Ixrenex.VVpro.EinstellungZustellvertreterView"; //By Exclusive Module
        public const string WaitingProgressView = "Torderel.Ixrenex.VVpro.WaitingProgressView"; //By Exclusive Module
        public const string ZertifikatWizardView = "Torderel.Ixrenex.VVpro.ZertifikatWizardView"; //By Exclusive Module
        public const string StepZusammenfassungView = "Torderel.Ixrenex.VVpro.StepZusammenfassungView"; //By Exclusive Module
        public const string StepNameErstellenView = "Torderel.Ixrenex.VVpro.StepNameErstellenView"; //By Exclusive Module
        public const string StepPPKwaehlenView = "Torderel.Ixrenex.VVpro.StepPPKwaehlenView"; //By Exclusive Module
        public const string StepPuttygenView = "Torderel.Ixrenex.VVpro.StepPuttygenView"; //By Exclusive Module
        public const string StepPEMwaehlenView = "Torderel.Ixrenex.VVpro.StepPEMwaehlenView"; //By Exclusive Module
        public const string BzstProtocolViewView = "Torderel.Ixrenex.VVpro.BzstProtocolViewView"; //By Exclusive Module
        public const string RegistrierungsprozessView = "Torderel.Ixrenex.VVpro.RegistrierungsprozessView"; //By Exclusive Module
        public const string RegistrierungsprozessWorkspace = "Torderel.Ixrenex.VVpro.RegistrierungsprozessWorkspace";
        /// <summary>
        /// "By Control" entries are views embedded as controls rather than opened on their own.
        /// </summary>
        public const string SelectBeraterMandantNummerView = "Torderel.Ixrenex.VVpro.SelectBeraterMandantNummerView"; //By Control
        public const string AuswahlAntraegeView = "Torderel.Ixrenex.VVpro.AuswahlAntraegeView"; //By Control
        public const string AuswahlBelegeView = "Torderel.Ixrenex.VVpro.AuswahlBelegeView"; //By Control
        public const string AuswahlZertifikatView = "Torderel.Ixrenex.VVpro.AuswahlZertifikatView"; //By Control
        public const string AuswahlZustellvertreterView = "Torderel.Ixrenex.VVpro.AuswahlZustellvertreterView"; //By Control
        /// <summary>
        /// This key contains a non-ASCII "ä"; any place that builds or compares it must keep the
        /// same character and encoding.
        /// </summary>
        public const string AuswahlUnternehmensaktivitätView = "Torderel.Ixrenex.VVpro.AuswahlUnternehmensaktivitätView"; //By Control
        public const string ImportLieferantIRWView = "Torderel.Ixrenex.VVpro.ImportLieferantIRWView"; //By Control
    }
}
