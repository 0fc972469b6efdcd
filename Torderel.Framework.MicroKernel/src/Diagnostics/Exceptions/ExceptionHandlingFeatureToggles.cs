using System;
using Torderel.Framework.WorkItemModel;
using JetBrains.Annotations;
using Microsoft.Win32;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Switches for selected features of the exception handling.
    /// </summary>
    public static class ExceptionHandlingFeatureToggles
    {
        /// <summary>
        /// Determinates if an exception should be handled silently because the application is in terminating state.
        /// </summary>
        /// <param name="workItem"><see cref="WorkItem"/> which may be in terminated state.</param>
        /// <returns><see langword="true"/> if exception should be handled silently; otherwise, <see langword="false"/>.</returns>
        [Pure]
        public static bool IsSilentTerminate([CanBeNull] WorkItem workItem)
        {
            // Any failure here, even while reading the work item status, ends in the final return
            // false, so the caller always gets an answer.
            try
            {
                // Only the root work item's status counts, so a terminated child inside a running
                // root is not silent.
                if (workItem != null
                    && workItem.RootWorkItem.Status == WorkItemStatus.Terminated)
                {
                    // The registry can turn silent handling off; with no registry entry silent
                    // handling stays on.
                    return !IsSilentTerminateDeactivated();
                }
            }

            // "Caught" allowed
            // This method is used from another exception handler.
            // That is why exceptions in this method should not lead to other exceptions.
            // So a second exception handler is not appropriated.
            catch
            {
                // Ignore "all" exceptions to avoid strange behaviors in other exception handlers.
            }
            // A null work item, a root that is not terminated, or a swallowed failure all lead
            // here.
            return false;
        }

        /// <summary>
        /// Determines if silent terminate restricted by registry.
        /// </summary>
        /// <returns><see langword="true"/> if silent terminate deactivated; otherwise, <see langword="false"/>.</returns>
        [Pure]
        private static bool IsSilentTerminateDeactivated()
        {
            try
            {
                // Opened in the default registry view, so a 32-bit process sees the 32-bit view of
                // the machine hive.
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                using (var mkComponentKey = baseKey.OpenSubKey(RegMkComponentKey))
                {
                    // A missing key means no restriction.
                    if (mkComponentKey != null)
                    {
                        var value = mkComponentKey.GetValue(SilentTerminateKey, null);
                        if (value != null)
                        {
                            // anything but "false" is interpreted as "true"
                            var v = value.ToString().ToUpperInvariant();
                            // Only the value "FALSE" in any letter case deactivates silent
                            // terminate; "0", "no" and an empty string keep it active.
                            return ("FALSE" == v);
                        }
                    }
                }
            }

            // "Caught" allowed
            // This method is used from an exception handler.
            // That is why exceptions in this method should not lead to other exceptions.
            // So a second exception handler is not appropriated.
            catch
            {
                // Ignore "all" exceptions to avoid strange behaviors in other exception handlers.
                return false;
            }
            // A key with no SilentTerminate value also leaves silent terminate active.
            return false;
        }

        private const string RegMkComponentKey = @"SOFTWARE\DATEVeG\Components\B0001500\Versions\1.0\AdditionalInfos\Exceptions";
        private const string SilentTerminateKey = @"SilentTerminate";
    }
}
