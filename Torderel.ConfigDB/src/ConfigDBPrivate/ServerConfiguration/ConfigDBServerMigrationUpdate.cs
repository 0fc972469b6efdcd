using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal static class ConfigDBServerMigrationUpdate
    {
        /// <summary>
        /// Returns the error text of a failed migration; it returns null after an update, after no
        /// action, or after a migration that succeeded or only warned.
        /// </summary>
        public static string DoMigrationOrUpdate(IPartitionShareInfo hiddenPartitionInfo,
            IPartitionShareInfo legacyPartitionShareInfo)
        {
            var hiddenPath = hiddenPartitionInfo.LocalFullPath;
            // The old data lives in the configdb subfolder of the legacy share, not in the share
            // root.
            var legacyPath = legacyPartitionShareInfo.LocalFullPath + @"\configdb";

            OutputDebugStr.OutputVarArg("HKDB_SERVER:", "--> Migration oder Update der Server-KonfigDB");
            OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Hidden-Pfad: {0} Legacy-Pfad: {1}", hiddenPath, legacyPath);
            var dataHashManager = new MigrationUpdateUtils(hiddenPath, legacyPath);
            string err = null;
            switch (dataHashManager.MigrationStatus)
            {
                case MigrationStatus.MigrationNecessary:
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Migration beginnen (Legacy --> Hidden)");
                    err = dataHashManager.Migrate();
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Migration abgeschlossen...");
                    break;
                case MigrationStatus.UpdateNecessary:
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "update beginnen (Hidden --> Legacy)...");
                    // An update returns no error text, so any copy failures during it are not
                    // reported to the caller.
                    dataHashManager.Update();
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "update abgeschlossen...");
                    break;
                default:
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Kein Aktion für Migration oder Update durchgeführt");
                    break;
            }

            OutputDebugStr.OutputVarArg("HKDB_SERVER:", "<-- Ende Migration oder Update der Server-KonfigDB");
            return err;
        }
    }
}
