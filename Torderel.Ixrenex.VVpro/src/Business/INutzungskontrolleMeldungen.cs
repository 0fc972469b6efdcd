namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.Messages;

    /// <summary>
    /// Schnittstelle, die Nutzungskontrolle Funktionen (anhand der Config) bereitstellt.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface INutzungskontrolleMeldungen
    {
        /// <summary>
        /// Each method shows the refusal message for one action; the plug-in mode flag is passed
        /// through.
        /// </summary>
        void ZeigeLoeschenUbermittelterDatenVerbotenMeldung(bool irwPlugInModeEnabled);
        void ZeigeZertifikatHinzufuegenUndAendernVerbotenMeldung(bool irwPlugInModeEnabled);
        void ZeigeUebermittlungVerbotenMeldung(bool irwPlugInModeEnabled);
        void ZeigeProgrammstartVerbotenMeldung(bool irwPlugInModeEnabled);
        void ZeigeArchivierenUndEinspielenVerbotenMeldung(bool irwPlugInModeEnabled);
    }
}
