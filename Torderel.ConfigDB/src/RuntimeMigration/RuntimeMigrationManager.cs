using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.QS;
using Torderel.ConfigDB.Transaction;
using Torderel.Framework.ApplicationModel;

namespace Torderel.ConfigDB.RuntimeMigration
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class RuntimeMigrationManager
    {
        /// <summary>
        /// Every migration-state entry is stored under this key path, relative to the central root
        /// of the storage being accessed.
        /// </summary>
        private const string constMigrationStateKeyPath = "AdditionalInfos\\ConfigDB";
        private const string constMigrationStateDbVersionEntryName = "DbVersion";
        private const string constMigrationStateMigrationDateTimeEntryNameEnd = "MigrationDateTimeEnd";
        private const string constMigrationStateMigrationDateTimeEntryNameStart = "MigrationDateTimeStart";
        private const string constMigrationStateMigrationDateTimeEntryNameDuration = "MigrationDateTimeDuration";
        private const string constMigrationStateEntryNameMigrationTrigger = "MigrationTrigger";
        /// <summary>
        /// Version comparison uses only the digits of this string, so "Kdb.pro V5" compares as 5.
        /// </summary>
        internal const string constMigrationStateLatestDbVersion = "Kdb.pro V5";

        /// <summary>
        /// The marker has no digits, so it compares as 0 and is older than the current version;
        /// a stored value with no digits at all compares as 0.
        /// </summary>
        public static void SetMigrationRequried(LowLevelDualAccess llAcc)
        {
            llAcc.SetEntry(constMigrationStateKeyPath, constMigrationStateDbVersionEntryName, "Kdb.pro V_ForcedForNextMigration");
        }

        /// <summary>
        /// Starts at true, so a storage with no DbVersion entry yields true unless the internal
        /// setting below switches automatic migration off.
        /// </summary>
        public static bool CheckMachineSpecificMigrationRequired(ConfigDBBase context)
        {
            var migrationRequired = true;

            //read version from DB
            IConfigKey keyCentral = new ConfigKey(context, null, ConfigKeyLocation.Central);

            if (keyCentral.GetKey(constMigrationStateKeyPath).ExistsEntry(constMigrationStateDbVersionEntryName))
            {
                var readDbVersion = keyCentral.GetKey(constMigrationStateKeyPath).GetEntry(constMigrationStateDbVersionEntryName).Value;
                var lowlevelDbVersion = readDbVersion.ToString();

                //detect whether migratzion is required
                var migrationRequiredLocal = CheckIfMyDbVersionIsOlder(lowlevelDbVersion, constMigrationStateLatestDbVersion);
                if (migrationRequiredLocal)
                {
                    migrationRequired = false;
                }

            }

            //check whether migration switched off via InternalSetting
            if (InternalSettingsTyped.GetTypedInternalSettings().RtmNoAutomaticMigration)
            {
                migrationRequired = false;
            }

            return migrationRequired;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static bool CheckMigrationRequired(LowLevelDualAccess llAcc)
        {
            var migrationRequired = true;

            //read version from DB
            if (llAcc.ExistsEntry(constMigrationStateKeyPath, constMigrationStateDbVersionEntryName))
            {
                var readDbVersion = llAcc.GetEntry(constMigrationStateKeyPath, constMigrationStateDbVersionEntryName);
                var lowlevelDbVersion = readDbVersion.ToString();

                //detect whether migratzion is required
                var migrationRequiredLocal = CheckIfMyDbVersionIsOlder(lowlevelDbVersion, constMigrationStateLatestDbVersion);
                if (migrationRequiredLocal)
                {
                    migrationRequired = false;
                }

            }

            //check whether migration switched off via InternalSetting
            if (InternalSettingsTyped.GetTypedInternalSettings().RtmNoAutomaticMigration)
            {
                migrationRequired = false;
            }

            return migrationRequired;
        }

        /// <summary>
        /// Compares only the digit characters of both strings. Text without digits, or a digit run
        /// too long for int, parses as 0, so "abc" against "V5" compares 0 with 5.
        /// </summary>
        private static bool CheckIfMyDbVersionIsOlder(string readDbVersion, string myDbVersion)
        {
            var requiresMigration = true;
            var strReadVersion = StripAllCharacters(readDbVersion);
            var strMyDbVersion = StripAllCharacters(myDbVersion);
            var isNumeric = int.TryParse(strReadVersion, out var readNo);
            var isNumericMe = int.TryParse(strMyDbVersion, out var myNo);

            if (!isNumeric)
            {
                readNo = 0;
            }


            if (!isNumericMe)
            {
                myNo = 0;
            }

            if (myNo > readNo)
            {
                requiresMigration = false;
            }

            return requiresMigration;
        }

        internal static bool CheckIfMyDbVersionIsOlderForTest(string readDbVersion, string myDbVersion)
        {
            return CheckIfMyDbVersionIsOlder(readDbVersion, myDbVersion);
        }

        private static string StripAllCharacters(string inputWithCharactersAndNumbers)
        {
            // Keeps digits in their original order, so "V1.2" becomes "12". It throws if the input
            // is null.
            return new string(Array.FindAll(inputWithCharactersAndNumbers.ToCharArray(), c => char.IsDigit(c)));
        }

        /// <summary>
        /// configKey must already point at the migration-state key, because all entry names here
        /// are relative to it.
        /// </summary>
        public static void SetMigrationComplete(IConfigKey configKey, DateTime dtMigrationStarted)
        {
            configKey.GetEntry(RuntimeMigrationManager.constMigrationStateDbVersionEntryName).Value = constMigrationStateLatestDbVersion;

            var dtEnd = DateTime.Now;

            // Dates use the current culture's short date and long time format, so the stored text
            // depends on the locale.
            configKey.GetEntry(RuntimeMigrationManager.constMigrationStateMigrationDateTimeEntryNameEnd).Value = dtEnd.ToShortDateString() + ", " + dtEnd.ToLongTimeString();
            configKey.GetEntry(RuntimeMigrationManager.constMigrationStateMigrationDateTimeEntryNameStart).Value = dtMigrationStarted.ToShortDateString() + ", " + dtMigrationStarted.ToLongTimeString();

            var tsDuration = dtEnd.Subtract(dtMigrationStarted);
            configKey.GetEntry(RuntimeMigrationManager.constMigrationStateMigrationDateTimeEntryNameDuration).Value = tsDuration.ToString();

            // The trigger entry is informational only, so any failure while reading process info
            // or writing it is swallowed and does not undo the entries above.
            try
            {
                configKey.GetEntry(RuntimeMigrationManager.constMigrationStateEntryNameMigrationTrigger).Value = CurrentProcessInfo.ProcessName + ": " + CurrentProcessInfo.StartTime.ToString("HH:mm:ss");
            }
            catch
            {
                //nothing todo ...
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void SetMigrationComplete(ILowLevelAccess llAcc, DateTime dtMigrationStarted)
        {
            // Wraps the raw storage in a central root key so the shared overload can write through
            // IConfigKey.
            IConfigKey key = ConfigKey.InternalCreateConfigKeyCustomStorage(llAcc, ConfigKeyLocation.Central, string.Empty);

            key = key.GetKey(RuntimeMigrationManager.constMigrationStateKeyPath);

            RuntimeMigrationManager.SetMigrationComplete(key, dtMigrationStarted);
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.ConfigException")]
        public static void RebuildViews(MigrationSource migrationSource, string serverName)
        {
            // Listener-abort handling is switched off for the whole rebuild. The finally block
            // always switches it back on, even if the rebuild throws.
            TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().AbortListenerRegistrationIfWriteTransactionActiveEnabled = false;

            try
            {
                IConfigKey currentKdbKey = null;

                IConfigDBIntern iAcc = ConfigDBFactory.CreateConfigDBInternInstance();

                switch (migrationSource)
                {
                    case MigrationSource.MachineLocal:
                        currentKdbKey = iAcc.GetRootLocal();
                        break;
                    case MigrationSource.UserLocal:
                        currentKdbKey = iAcc.GetRootCurrentUser();
                        break;
                    case MigrationSource.Server:
                        currentKdbKey = iAcc.GetRootServer(serverName);
                        break;
                    case MigrationSource.TargetKdb:
                        var mydbto = ((IConfigDB)iAcc).CentralConfigurationServer;

                        if (mydbto != null)
                        {
                            currentKdbKey = iAcc.GetRootServer(mydbto);
                        }
                        break;
                }


                // TargetKdb with no central configuration server leaves this null, and then
                // nothing is rebuilt or marked complete.
                if (currentKdbKey != null)
                {
                    var keyCentral = currentKdbKey.GetKey(RuntimeMigrationManager.constMigrationStateKeyPath);
                    using (ConfigTaScopeWrite ts = new ConfigTaScopeWrite())
                    {
                        //delete all entries in the $(Central)$\Torderel\KDB..\AdditionalInfos\ConfigDB - key,
                        //but keep following entry: DbVersion (entries: MigrationDateTime, CurrentKdbPath)
                        foreach (IConfigEntry entry in keyCentral.GetEntries())
                        {
                            // The name comparison ignores case, so DbVersion survives under any
                            // casing while every other state entry is cleared.
                            if (string.Compare(entry.Name, RuntimeMigrationManager.constMigrationStateDbVersionEntryName, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                (keyCentral).RemoveEntry(entry.Name);
                            }
                        }

                        var keyViews = currentKdbKey.GetKey("$(Views)");
                        if (keyViews.ExistsKey(string.Empty))
                        {
                            // Removing the whole $(Views) subtree in the first transaction means
                            // the rebuild below starts from an empty view tree.
                            keyViews.RemoveKey(string.Empty);
                        }

                        ts.Commit();
                    }

                    // Runs as a second transaction, so the cleanup above is already committed even
                    // if this part fails.
                    using (ConfigTaScopeWrite ts = new ConfigTaScopeWrite())
                    {
                        IConfigKey keySource = currentKdbKey;
                        List<string> ErrorsOccured = new List<string>();
                        DateTime dtMigrationStarted = DateTime.Now;

                        // Source and target are the same root here, so each key's supported values
                        // are written back onto itself.
                        MigrateKey(currentKdbKey, keySource, ErrorsOccured);

                        if (ErrorsOccured.Count > 0)
                        {
                            IConfigDBError error = new CdbErrorTypeMismatchNotSupported(migrationSource);
                            for (int i = 0; i < ErrorsOccured.Count; i++)
                            {
                                // Numbering starts at 1 so each info key stays unique: "Info-1",
                                // "Info-2", and so on.
                                error.AddInfos.Add("Info-" + (i + 1), ErrorsOccured[i]);
                            }
                            new ConfigException(error);
                        }

                        RuntimeMigrationManager.SetMigrationComplete(keyCentral, dtMigrationStarted);
                        ts.Commit();
                    }
                }
            }
            finally
            {
                TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().AbortListenerRegistrationIfWriteTransactionActiveEnabled = true;

            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.ConfigException")]
        public void MigrateKdb(MigrationSource migrationSource, LowLevelDualAccess targetAccess, DaStorageDescriptor descriptorDaStorage, DaStorageHandlerDescriptor descriptorDaStorageHandle)
        {
            using (IConfigMethodTrace ConfigTrace = ConfigLog.StartMethodTracing(this, migrationSource))
            {
                LowLevelDualAccess targetAccessAsWritableInstance = targetAccess;

                // migrating from readonly storage to writable storage file is not supportet, so we use a writable storage instance instead
                if (targetAccessAsWritableInstance.IsWriteStorage == false)
                {
                    targetAccessAsWritableInstance = DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.GetLowLevelAccessDataTyped(descriptorDaStorage, descriptorDaStorageHandle, DataAccess.StorageType.WriteStorage);
                }

                // The start time and "In progress..." are written before the copy begins, so an
                // interrupted run leaves that duration marker in place.
                DateTime dtMigrationStarted = SetMigrationStatusInProgress(targetAccessAsWritableInstance);

                ConfigKey keyCentralTarget = ConfigKey.InternalCreateConfigKeyCustomStorage(targetAccessAsWritableInstance, ConfigKeyLocation.DbmsDatapath, "");
                ConfigKey keyCentralSource = null;

                // For Server the source is the target root itself. For TargetKdb the result stays
                // null and nothing is migrated.
                keyCentralSource = GetMigrationSourceCdbKey(migrationSource, keyCentralTarget, keyCentralSource);
                if (keyCentralSource != null)
                {
                    // Only the "Components" subtree is copied, from source to target.
                    keyCentralSource = (ConfigKey)keyCentralSource.GetKey("Components");
                    keyCentralTarget = (ConfigKey)keyCentralTarget.GetKey("Components");

                    ConfigLog.TraceParam(ConfigTrace, "Source key", keyCentralSource);
                    ConfigLog.TraceParam(ConfigTrace, "Target key", keyCentralTarget);

                    using (ConfigTaScopeWrite ts = new ConfigTaScopeWrite())
                    {
                        // This is switched off inside the transaction scope and restored in the
                        // finally block before the scope is disposed.
                        TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().AbortListenerRegistrationIfWriteTransactionActiveEnabled = false;

                        try
                        {
                            //migrate all stuff
                            List<string> ErrorsOccured = new List<string>();
                            MigrateKey(keyCentralSource, keyCentralTarget, ErrorsOccured);
                            RuntimeMigrationManager.CheckMigrationErrors(migrationSource, ErrorsOccured);


                            var endDate = DateTime.Now;
                            var targetPart2Start = DateTime.Now;
                            var durationMigration = endDate.Subtract(dtMigrationStarted);
                            var durationPart2 = targetPart2Start.Subtract(endDate);
                            var durationOverall = endDate.Subtract(dtMigrationStarted);

                            // Writes the completion entries through a central root key on the
                            // writable instance, inside the same transaction as the copy.
                            SetMigrationComplete(targetAccessAsWritableInstance, dtMigrationStarted);

                            ts.Commit();
                        }
                        finally
                        {
                            TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().AbortListenerRegistrationIfWriteTransactionActiveEnabled = true;
                        }
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private static DateTime SetMigrationStatusInProgress(LowLevelDualAccess targetAccessAsWritableInstance)
        {
            DateTime dtMigrationStarted = DateTime.Now;
            targetAccessAsWritableInstance.SetEntry(constMigrationStateKeyPath, constMigrationStateMigrationDateTimeEntryNameStart, dtMigrationStarted.ToShortDateString() + ", " + dtMigrationStarted.ToLongTimeString());
            targetAccessAsWritableInstance.SetEntry(constMigrationStateKeyPath, constMigrationStateMigrationDateTimeEntryNameDuration, "In progress...");
            return dtMigrationStarted;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private static ConfigKey GetMigrationSourceCdbKey(MigrationSource migrationSource, ConfigKey migrationTargetCdbKey, ConfigKey migrationSourceCdbKey)
        {
            switch (migrationSource)
            {
                case MigrationSource.MachineLocal:
                    {
                        LowLevelDualAccess DaSourceLlAcc = DaStorageRegistryPure.CreateCdbMachineInRegistry();
                        migrationSourceCdbKey = ConfigKey.InternalCreateConfigKeyCustomStorage(DaSourceLlAcc, ConfigKeyLocation.Central, "");
                        break;
                    }
                case MigrationSource.UserLocal:
                    {
                        LowLevelDualAccess DaSourceLlAcc = DaStorageRegistryPure.CreateCdbUserInRegistry();
                        migrationSourceCdbKey = ConfigKey.InternalCreateConfigKeyCustomStorage(DaSourceLlAcc, ConfigKeyLocation.User, "");
                        break;
                    }
                case MigrationSource.Server:
                    migrationSourceCdbKey = migrationTargetCdbKey;
                    break;
                case MigrationSource.TargetKdb:
                    break;
            }

            return migrationSourceCdbKey;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.ConfigException")]
        private static void CheckMigrationErrors(MigrationSource migrationSource, List<string> errors)
        {
            if (errors.Count > 0)
            {
                IConfigDBError error = new CdbErrorTypeMismatchNotSupported(migrationSource);
                foreach (string strError in errors)
                {
                    error.AddInfos.Add("Info", strError);
                }

                new ConfigException(error);
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object[])")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Torderel.ConfigDB.Logging.ConfigLog.TraceMessage(Torderel.ConfigDB.Logging.IConfigMethodTrace,System.String)")]
        private static void MigrateKey(IConfigKey SourceKey, IConfigKey TargetKey, List<string> errors)
        {
            using (IConfigMethodTrace ConfigTrace = ConfigLog.StartMethodTracing(null, SourceKey))
            {
                try
                {
                    // A failure while copying the key's own value is ignored and is not added to
                    // errors.
                    TargetKey.Value = SourceKey.Value;
                }
                catch (Exception)
                {
                }

                IConfigEntry[] entries = SourceKey.GetEntries();
                foreach (IConfigEntry entry in entries)
                {
                    ConfigLog.TraceMessage(ConfigTrace, "   E:" + entry.Name);

                    // A null value is treated as a string, so it is copied as null instead of
                    // being reported.
                    System.Type type = entry.Value != null ? entry.Value.GetType() : typeof(string);
                    // Only string, uint, byte[] and long values are copied. Any other runtime
                    // type, including int, is reported.
                    if (type == typeof(string) || type == typeof(uint) || type == typeof(byte[]) || type == typeof(long))
                    {
                        TargetKey.GetEntry(entry.Name).Value = entry.Value;
                    }
                    else
                    {
                        errors?.Add(string.Format("Das Entry mit dem Namen <{0}> und dem Wert <{1}> vom Typ <{2}> konnte nicht migriert werden!\r\n Schlüsselpfad: {3}", entry.Name, entry.Value, type, SourceKey.KeyPath));
                    }
                }

                var keys = SourceKey.GetKeys();
                foreach (IConfigKey key in keys)
                {
                    MigrateKey(key, TargetKey.GetKey(key.Name), errors);
                }
            }
        }
    }
}
