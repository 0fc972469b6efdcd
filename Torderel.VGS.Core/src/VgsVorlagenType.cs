namespace Torderel.VGS.Core
{
    /// <summary>
    /// The values are implicit, 0 and 1.
    /// </summary>
    public enum VgsVorlagenType
    {
        /// <summary>
        /// Adding a member before this one would shift AnwaltsSchreiben from 1 to another number.
        /// </summary>
        Vorlagenverwaltung,
        AnwaltsSchreiben,

        // Names the callers and the stored template types use for the same kinds.
        Dokument = Vorlagenverwaltung,
        Anwaltsschreiben = AnwaltsSchreiben,
        AnwaltVorlage = AnwaltsSchreiben,
        VgsTypeAnwaltVorlage = AnwaltsSchreiben,
        Vertragsmuster = 2
    }
}
