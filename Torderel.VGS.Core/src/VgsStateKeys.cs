using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// State key names. The text itself is the key, so its spelling must stay the same for every
    /// reader and writer.
    /// </summary>
    public static class VgsStateKeys
    {
        /// <summary>
        /// Sperrkennzeichen für Änderungen im Auftragsbaum durch einen Import
        /// </summary>
        public const String TreeEditLockForImport = "TreeEditLockForImport";
    }
}
