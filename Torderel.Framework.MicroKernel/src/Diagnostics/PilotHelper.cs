using System;
using JetBrains.Annotations;
using Microsoft.Win32;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// PilotHelper Klasse für indirekte Beeinflussung Exception-Handling Pilot-Information aus Registry
    /// </summary>
    public static class PilotHelper
    {
        /// <summary>
        /// Ermittelt aus der Registry, ob Pilot installiert ist oder nicht.
        /// </summary>
        /// <param name="localMachine">Abstraktion der globalen Registry</param>
        /// <returns>Wahrheitswert</returns>
        /// <exception cref="System.ObjectDisposedException">The container registry is closed; therefore, its state does not allow this operation.</exception>
        [Pure]
        [ContractAnnotation("localMachine:null => false")]
        public static bool IsPilot(RegistryKey localMachine)
        {
            // A null key counts as "not pilot" instead of throwing, as the contract annotation
            // states.
            if (localMachine == null)
                return false;

            var isPilot = false;
            try
            {
                using (var key = localMachine.OpenSubKey(@"SOFTWARE\CynoTro\InstallInfos\CDUsage"))
                {
                    if (key != null)
                    {
                        var value = key.GetValue("PilotInstalled");
                        // Any non-blank value counts as pilot, even "0" or "false". A missing or
                        // blank value does not.
                        if (value != null)
                            isPilot = !string.IsNullOrWhiteSpace(value.ToString());
                    }
                }
            }
            catch
            {
                // dürfte ohnehin nicht fehlschlagen: alle evtl. fehlschlagenden Operationen sind wg. Vorsichtsmaßnahme in try
            }
            // Any failure on the way, such as a closed key or missing rights, also ends up as
            // false.
            return isPilot;
        }
    }
}
