namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Ixrenex.VVpro.ExternalComponents;

    /// <summary>
    /// Each check returns true when the action is allowed.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface INutzungskontrolle
    {
        bool ProgrammstartErlaubt();
        bool UebermittlungErlaubt();
        bool LoeschenVonLeistungenMitDatenErlaubt();
        bool ArchivierenUndEinspielenErlaubt();
        bool ZertifikatHinzufuegenUndAendernErlaubt();
    }
   
    /// <summary>
    /// Both objects are created for the same client, adviser and year context.
    /// </summary>
    public interface INutzungskontrolleCreator
    {
        INutzungskontrolle CreateNutzungskontrolle(NuzungskontrolleKontext kontext);
        INutzungskontrolleMeldungen CreateNutzungskontrolleMeldungen(NuzungskontrolleKontext kontext);
    }

    /// <summary>
    /// Client, adviser and year as integers; this is a value type, so assigning it copies it.
    /// </summary>
    public struct  NuzungskontrolleKontext
    {
        public int MandantNummer;
        public int BeraterNummer;
        public int VeranlagungsJahr;
    }
}
