using System;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Logging;
using System.Management;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers
{
    internal class WmiNullDaclChecker : IAllPermissionChecker
    {
        #region IAllPermissionChecker Members

        /// <summary>
        /// Checks the permission for all acls.
        /// </summary>
        /// <param name="partitionInfos">The partition infos.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "o")]
        public bool CheckAllPermision(IPartitionInfos partitionInfos)
        {
            // This is returned when a security setting exists or when the query throws.
            bool result = false;
            // This is returned only when the query finds no Win32_LogicalShareSecuritySetting for
            // the share name.
            bool resultEmptyAcl = true;

            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing())
            {
                try
                {
                    // Backslashes are doubled and quotes escaped for the WQL string literal, so a
                    // name like a'b becomes Name='a\'b'. A null name becomes an empty name.
                    string shareName = (partitionInfos.ConfigDBShareName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                    string query = string.Format("Name='{0}'", shareName);
                    SelectQuery selectQuery = new SelectQuery("Win32_LogicalShareSecuritySetting", query);
                    ConfigLog.SetMethodReturnValue(trace, "DaclAllPermissionChecker.PermitAllAcls.Win32_LogicalShareSecuritySetting Condition: " + query);
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(selectQuery))
                    {
                        ManagementObjectCollection collection = searcher.Get();
                        // Only whether a match exists counts; the first object found ends the
                        // method and its contents are never read.
                        foreach (ManagementBaseObject result2 in collection)
                        {
                            ConfigLog.SetMethodReturnValue(trace, result);
                            return result;
                        }

                    }
                }
                catch (Exception ex)
                {
                    ConfigLog.TraceMessage(trace, "Die Funktion CheckPermissionForAllAcls kann nicht ausgeführt werden. Das Fehlerprotokoll wird im folgenden dargestellt: ");
                    ConfigLog.TraceMessage(trace, ex.ToString ());
                    ConfigLog.SetMethodReturnValue(trace, result);
                    // A WMI failure gives false instead of throwing, so callers cannot tell it
                    // apart from a share that has a security setting.
                    return result;
                }

                ConfigLog.SetMethodReturnValue(trace, resultEmptyAcl);
                return resultEmptyAcl;
            }
        }
        #endregion
    }
}
