using System;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
    /// <summary>Liefert den vollen Pfad des CommonApplicationData und der ggf. zu löschenden Namen.</summary>
    internal class CommonApplicationDataPathPart
    {
        /// <summary>
        /// Liefert den vollen Pfad des CommonApplicationData ohne Laufwerkbuchstaben und ohne führende bzw. abschließende Backslashes.
        /// </summary>
        /// <returns>Der bereinigte Pfad.</returns>
        public static string GetPath()
        {
            // This assumes a path of the form "X:\...". The first two characters are dropped, so
            // "C:\ProgramData" becomes "ProgramData".
            var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Entfernen des Laufwerkbuchstaben (a la "C:")
            commonAppData = commonAppData.Substring(2);
            var commonAppDataToTrim = commonAppData.Trim(new[] { '\\' });
            return commonAppDataToTrim;
        }
    }
}
