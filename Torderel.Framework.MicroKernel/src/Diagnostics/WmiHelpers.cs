using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using System.Reflection;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Funktionen, um Probleme bei Datenbankzugriffen (aufgrund von mangelndem Speicher) zu diagnostizieren.
    /// </summary>
    internal static class WmiHelpers
    {
        #region Methods

        /// <summary>
        /// Ermitteln, wieviel Kbyte Hauptspeicher verfügbar ist
        /// Siehe https://msdn.microsoft.com/en-us/library/aa394239(v=vs.85).aspx
        /// </summary>
        /// <returns>Anzahl von freiem Hauptspeicher in Kbyte</returns>
        [Pure]
        public static long GetAvailableSystemMemory()
        {
            // The results of all returned instances are added up. Win32_OperatingSystem normally
            // yields one, and none gives 0.
            long result = 0;
            var mos = new ManagementObjectSearcher("select FreePhysicalMemory from Win32_OperatingSystem");
            try
            {
                foreach (var obj in mos.Get())
                    result += Convert.ToInt64(obj.GetPropertyValue("FreePhysicalMemory"), CultureInfo.InvariantCulture);
            }
            finally
            {
                // The searcher is disposed in finally so the WMI handles are released even when
                // the query or conversion throws.
                mos.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Ermitteln, wieviele Prozesse auf dem Betriebssystem laufen.
        /// Gerechnet wird 'System Idle Process' + 'System'. Leerlaufprozesse können also mitgerechnet werden.
        /// Siehe https://msdn.microsoft.com/en-us/library/aa394239(v=vs.85).aspx
        /// </summary>
        /// <returns>Anzahl von Prozesse auf dem Betriebssystem</returns>
        [Pure]
        public static int GetNumberOfProcesses()
        {
            // When no instance is returned the count is 0, and an exception is not caught here.
            var result = 0;
            var mos = new ManagementObjectSearcher("select NumberOfProcesses from Win32_OperatingSystem");
            try
            {
                foreach (var obj in mos.Get())
                    result += Convert.ToInt32(obj.GetPropertyValue("NumberOfProcesses"), CultureInfo.InvariantCulture);
            }
            finally
            {
                mos.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Größe des Auslagerungsspeichers, der zur Zeit verfügbar ist
        /// HINWEIS: Bei Konsolensoftware beispielsweise wird **immer** der Wert 0 zurückgegeben.
        /// Siehe https://msdn.microsoft.com/en-us/library/aa394239(v=vs.85).aspx
        /// </summary>
        /// <returns>Größe des Auslagerungsspeichers in Kbyte</returns>
        [Pure]
        public static long GetTotalSwapSpaceSize()
        {
            // Kbyte value; when the WMI property is null, Convert.ToInt64 returns 0.
            long result = 0;
            var mos = new ManagementObjectSearcher("select TotalSwapSpaceSize from Win32_OperatingSystem");
            try
            {
                foreach (var obj in mos.Get())
                    result += Convert.ToInt64(obj.GetPropertyValue("TotalSwapSpaceSize"), CultureInfo.InvariantCulture);
            }
            finally
            {
                mos.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Ermitteln des gesamten physisch vorhandenen Hauptspeichers
        /// Siehe https://msdn.microsoft.com/en-us/library/aa394102(v=vs.85).aspx
        /// </summary>
        /// <returns>Anzahl Byte von physisch verfügbarem Speicher</returns>
        [Pure]
        public static long GetTotalSystemMemory()
        {
            // Unlike the other queries, this returns bytes, not Kbyte (for example 8589934592 for
            // 8 GB).
            long result = 0;
            var mos = new ManagementObjectSearcher("select TotalPhysicalMemory from Win32_ComputerSystem");
            try
            {
                foreach (var obj in mos.Get())
                    result += Convert.ToInt64(obj.GetPropertyValue("TotalPhysicalMemory"), CultureInfo.InvariantCulture);
            }
            finally
            {
                mos.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Ermitteln aller verfügbaren Klassen.
        /// </summary>
        /// <returns>Assoziation Name der Klassen.</returns>
        [NotNull]
        [Pure]
        public static Dictionary<string, string> GetWmiClassesDynamic()
        {
            // Key and value are both the class name. Only classes starting with "win32_" in any
            // case are kept, and duplicates across namespaces are skipped.
            var result = new Dictionary<string, string>();
            // Root Klasse ermitteln
            var elements = new ManagementClass(new ManagementScope("root"), new ManagementPath("__namespace"), null);
            try
            {
                // Class zum Ermitteln der Namespaces Erzeugen und Namenspaces ermitteln
                foreach (ManagementObject nameSpace in elements.GetInstances())
                {
                    // Namespacename selektieren
                    var nameSpaceName = (string)nameSpace["Name"];
                    //  Alle Klassen im Namespace ermitteln
                    var wmiClassCollection = new ManagementClass("root\\" + nameSpaceName);
                    try
                    {
                        var options = new EnumerationOptions { EnumerateDeep = true };

                        // Alle Subklassen ermitteln!
                        foreach (ManagementObject wmiClass in wmiClassCollection.GetSubclasses(options))
                        {
                            // Klassennamen ermitteln
                            var className = (string)wmiClass["__Class"];
                            // Prüfen, ob ein Klassenname vorhanden ist
                            if (!string.IsNullOrEmpty(className))
                                // Prüfen ob Klasse mit Win32 beginnt
                                if (className.StartsWith("win32_", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Prüfen, ob Klasse bereits im Dictionary vorhanden ist
                                    if (!result.ContainsKey(className))
                                    {
                                        // Klasse hinzufügen
                                        result.Add(className, className);
                                    }
                                }
                        }
                    }
                    finally
                    {
                        // Disposed for each namespace inside the loop, so a failing namespace
                        // still releases its class object before the exception leaves.
                        wmiClassCollection.Dispose();
                    }
                }
            }
            finally
            {
                elements.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Ermitteln aller verfügbaren Constanten
        /// </summary>
        /// <returns>Liste Name der WMI Classen Class.</returns>
        [NotNull]
        [Pure]
        public static Dictionary<string, string> GetWmiClassesFromConstants()
        {
            // The result is keyed by the constant's value with the field name as value. Note that
            // the ContainsKey check tests the name, so two constants with the same value make Add
            // throw.
            var result = new Dictionary<string, string>();
            foreach (var field in typeof(WmiClassesConstants).GetFields(BindingFlags.Static | BindingFlags.Public))
                if (!result.ContainsKey(field.Name) && field.FieldType.Equals(typeof(string)))
                    result.Add((string)field.GetValue(null), field.Name);
            return result;
        }
        #endregion
    }
}
