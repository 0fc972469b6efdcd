namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// Beinhaltet Beschreibungen zu anderen Komponenten
    /// </summary>
    public static class externalComponent
    {
        /// <summary>
        /// Langfassung der KeyUser oder LimaNet Anwendungsnummer 103 (IRW-Steuerung)
        /// </summary>
        public const string LueAnwendungsnummerIRW = "103";
    }
}
