namespace Torderel.VGS.Core
{
    /// <summary>
    ///     Klasse die alle Schlüssel enthaelt, die fuer UpdateEvents mit dem DAP verwendet werden
    /// </summary>
    public static class DapPlugInUpdateEventKeys
    {
        /// <summary>
        ///     Aktualisiert die Bildschirmdarstellung im DAP neu.
        /// </summary>
        public const  string RefreshGui = nameof(RefreshGui);
    }
}
