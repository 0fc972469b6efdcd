using Torderel.Framework.WorkItemModel;
using Torderel.VGS.BusinessCore.MainController.Business;
using System;
using Environment = Torderel.VGS.BusinessCore.MainController.Business.Environment;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Converts between full paths inside the CHECK folder and a short form that starts with "$".
    /// </summary>
    public static class DataPath
    {
        private const string CheckFolder = @"\TORDEREL\DATEN\CHECK";

        /// <summary>
        /// Cached on first lookup and shared by every caller, whatever work item they pass later.
        /// </summary>
        private static string proCheckDataPath;

        /// <summary>
        /// Ermittelt den Pfad zum CHECK-Verzeichnis.
        /// </summary>
        /// <returns>Den Pfad zum CHECK-Verzeichnis.</returns>
        private static string ProCheckDataPath(WorkItem workItem)
        {
            // An empty result is not cached, so the environment is asked again until it returns a
            // path.
            if (string.IsNullOrEmpty(DataPath.proCheckDataPath))
            {
                //Beim ersten Abruf wird der Pfad aus der Umgebung ermittelt und dann gespeichert.
                Environment env = new Environment(workItem, "K0000127");
                DataPath.proCheckDataPath = env.DataPath;
            }
            return DataPath.proCheckDataPath;
        }

        /// <summary>
        /// Ersetzt im Pfad den Originalpfad des CHECK-Verzeichnisses durch "$"
        /// d. h. aus [DRIVE]\TORDEREL\DATEN\CHECK_K0000127_VGS\KundeninfServices_Test\Daten wird $_K0000127_VGS\KundeninfServices_Test\Daten.
        /// </summary>
        public static string WithPlaceholder(string path)
        {
            if (path == null)
                return null;

            // Finds the first case-insensitive match; everything up to and including the folder is
            // dropped. Example: "C:\TORDEREL\DATEN\CHECK_K1\X" gives pos 2 and folder length 18,
            // so the result is "$_K1\X".
            int pos = path.IndexOf(CheckFolder, StringComparison.OrdinalIgnoreCase);
            if (pos > -1)
            {
                return "$" + path.Substring(pos + CheckFolder.Length);
            }
            return path;
        }

        /// <summary>
        /// Ersetzt im Pfad den Platzhalter "$" durch den Originalpfad des CHECK-Verzeichnisses.
        /// </summary>
        public static string WithoutPlaceholder(string path, WorkItem workItem)
        {
            // Only strings starting with "$" are expanded; null and all other paths come back
            // unchanged.
            if (path == null || !path.StartsWith("$"))  // ob der String mit "$" startet.
                return path;

            string ProCheckPath = ProCheckDataPath(workItem);

            if (string.IsNullOrEmpty(ProCheckPath))
                return ProCheckPath;

            return path.Replace("$", ProCheckPath);
        }
    }
}
