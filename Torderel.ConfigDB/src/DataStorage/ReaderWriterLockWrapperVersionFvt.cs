/*
 * Coordinates access to a database's _version.fvt file across threads and processes, using the
 * file itself as the lock. A reader opens the file, parses a DatabaseInfo under a one-byte range
 * lock and closes it. A writer keeps a FileStream open that shares only reading, so other writers
 * hit sharing violations and retry until a timeout in seconds expires. A read that finds no file
 * tries to create one when the process is permitted, creating the directory first if allowed.
 * Failures are wrapped in ConfigException, and most are also written to the high-priority error
 * log.
 */
using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.DataStorage
{
    using System;
    using System.IO;
    using System.Globalization;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase;
    using Torderel.ConfigDB.Logging;
    using Torderel.ConfigDB.PerformanceCounter;
    using Torderel.ConfigDB.Datatypes;
    using Torderel.ConfigDB.Helpers;
    using System.Collections.Generic;
    using Torderel.ConfigDB.InternalSettings;

    /// <summary>
    /// Holds only the path, timeout and directory-creation flag; all coordination happens through
    /// the file, so separate instances or processes using the same path contend with each other.
    /// </summary>
    internal class ReaderWriterLockWrapperVersionFvt
    {
        /// <summary>
        /// Win32 error codes compared with the low word of an IOException's HRESULT; only these two
        /// count as contention that is worth retrying.
        /// </summary>
        public const int ConstWin32ErrorSharingViolation = 32;
        public const int ConstWin32ErrorLockViolation = 33;

        /// <summary>
        /// Defaults to not creating a missing directory, which also makes creating a new file
        /// depend on the process-name list.
        /// </summary>
        public ReaderWriterLockWrapperVersionFvt(string versionFvtFilePath, int aquireTimeOutInSeconds)
        {
            CreateTheLocker(versionFvtFilePath, aquireTimeOutInSeconds, false);
        }

        public ReaderWriterLockWrapperVersionFvt(string versionFvtFilePath, int aquireTimeOutInSeconds, bool allowDirectoryCreate)
        {
            CreateTheLocker(versionFvtFilePath, aquireTimeOutInSeconds, allowDirectoryCreate);
        }

        public int AquireTimeOut { get; private set; }
        public string VersionFvtFilePath { get; private set; }
        public bool AllowDirectoryCreation { get; private set; }

        /// <summary>
        /// An IOException from a Win32 failure carries HRESULT 0x8007xxxx with the Win32 code in
        /// the low 16 bits; for example a sharing violation gives 0x80070020, and masking with
        /// 0xffff yields 32.
        /// </summary>
        public static int ExceptionToDetailWin32Error(Exception ex)
        {
            return Marshal.GetHRForException(ex) & 0xffff;
        }

        /// <summary>
        /// Wraps the configured path in a VersionFvtFileInfoAccess and runs the shared retry loop
        /// with it.
        /// </summary>
        public DatabaseInfo AquireReadDatabaseInfoWithExceptionOnTimeout()
        {
            VersionFvtFileInfoAccess versionFvtAccess = new VersionFvtFileInfoAccess(VersionFvtFilePath);
            return AquireReadDatabaseInfoWithExceptionOnTimeout(versionFvtAccess);
        }

        /// <summary>
        /// Static pass-through to HighPriorityErrorLog; it needs no instance.
        /// </summary>
        public static void WriteHighPriorityExceptionToSpecialErrorLog(string configDbDirPath, string contextReasonText, string reasonText)
        {
            HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, contextReasonText, reasonText);
        }

        /// <summary>
        /// Lets tests drive the retry loop with a substitute file-access object.
        /// </summary>
        internal DatabaseInfo AquireReadDatabaseInfoWithExceptionOnTimeoutForTest(IVersionFvtFileIOAccess versionFvtAccess)
        {
            return AquireReadDatabaseInfoWithExceptionOnTimeout(versionFvtAccess);
        }

        private DatabaseInfo AquireReadDatabaseInfoWithExceptionOnTimeout(IVersionFvtFileIOAccess versionFvtAccess)
        {
            string configDbDirPath = Path.GetDirectoryName(VersionFvtFilePath);
            // The deadline is computed once before the loop, and the check sits at the bottom, so
            // at least one attempt is made even with a timeout of 0.
            DateTime timeOut = DateTime.Now.AddSeconds(AquireTimeOut);
            string timeOutString = "Timeout: {0}s, Start: {1}, Until: {2}".FormatInvariant(AquireTimeOut,
                DateTime.Now.ToLocalTime(),
                timeOut.ToLocalTime());

            do
            {
                try
                {
                    // Success returns at once; every other path either sleeps and retries or
                    // throws.
                    return OpenAndReadVersionFvt(versionFvtAccess, configDbDirPath);
                }
                catch (IOException ex)
                {
                    int win32Reason = ExceptionToDetailWin32Error(ex);
                    // Only sharing or lock violations are retried, 100 ms apart; with a 5 s
                    // timeout that is roughly 50 attempts plus the time each attempt spends on the
                    // file.
                    if (win32Reason == ConstWin32ErrorSharingViolation ||
                        win32Reason == ConstWin32ErrorLockViolation)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        // Any other IO error is logged and rethrown unchanged.
                        HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "Diese DotNet-IOException wurde geworfen, weil nicht auf die Version.fvt wegen einer NICHT Sharing-Violation zugegriffen werden konnte.", EasyLogMulti.FormatException(ex));
                        throw;
                    }
                }
                catch (ConfigException exConfigDb)
                {
                    // ConfigExceptions raised inside the attempt, such as the missing-directory or
                    // creation-not-allowed errors, are rewrapped as an error opening the version
                    // file, with the original as inner exception.
                    CdbErrorTFErrorOpeningVersionFile cdbError = new CdbErrorTFErrorOpeningVersionFile(this, VersionFvtFilePath);
                    ConfigException cdbException = new ConfigException(cdbError, exConfigDb);
                    HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "Diese ConfigDB-Exception wurde geworfen, weil nicht auf die Version.fvt zugegriffen werden konnte.", EasyLogMulti.FormatException(cdbException));
                    throw cdbException;
                }
                catch (UnauthorizedAccessException exAustausch)
                {
                    // Access denial is wrapped but, unlike the other branches, not written to the
                    // error log.
                    CdbErrorUnauthorizedAccess cdbError = new CdbErrorUnauthorizedAccess(this, versionFvtAccess.FullName);
                    ConfigException cdbException = new ConfigException(cdbError, exAustausch);
                    throw cdbException;
                }
                catch (Exception ex)
                {
                    // Catch-all for anything else; it comes last so the more specific handlers
                    // above take precedence.
                    string msg = string.Format(CultureInfo.InvariantCulture, "ReaderWriterLockVersionFvt.AquireReadDatabaseInfoWithExceptionOnTimeout: Unbekannter Fehler beim Öffnen der _version.fvt in {0}", versionFvtAccess.FullName);
                    var cdbError = new CdbErrorGeneralError(this, msg);
                    var cdbException = new ConfigException(cdbError, ex);
                    HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "Diese DotNet-Exception wurde geworfen, weil nicht auf die Version.fvt zugegriffen werden konnte.", EasyLogMulti.FormatException(cdbException));
                    throw cdbException;
                }
            } while (DateTime.Now < timeOut);

            {
                // Reached only when every attempt ended in a sharing or lock violation until the
                // deadline passed.
                CdbErrorTimeout error = new CdbErrorTimeout(this, "<generic>", timeOutString, "AquireRead", VersionFvtFilePath);
                throw new ConfigException(error);
            }
        }

        public LockInstanceVersionFvt AquireWriteWithExceptionOnTimeout()
        {
            FileInfo fiTarget = new FileInfo(VersionFvtFilePath);
            DateTime timeOut = DateTime.Now.AddSeconds(AquireTimeOut);
            string timeOutString = string.Format(CultureInfo.InvariantCulture, "Timeout: {0}s, Start: {1}, Until: {2}",
                AquireTimeOut,
                DateTime.Now.ToLocalTime(),
                timeOut.ToLocalTime());

            // Allows exactly one non-contention failure to be retried; a second one leaves the
            // loop with an exception.
            bool catchedAssumedExclusiveAccessAfterReopen = false;
            FileStream fs = null;
            LockInstanceVersionFvt lockInstance = null;
            do
            {
                try
                {
                    // On success this stream stays open: it has ReadWrite access and shares only
                    // Read, so other writers opening with ReadWrite fail with a sharing violation,
                    // while opens for reading only remain possible.
                    fs = OpenFileStreamForWriteOrCreate(fiTarget);
                    // Readers take the same one-byte lock while parsing, so the range lock
                    // serializes the actual reads and writes while the open handle is the
                    // long-lived write lock.
                    InternalExclusiveAccessFilePortionLock(fs);

                    DatabaseInfo dbi = DatabaseInfo.CreateFromStream(fs);

                    InternalExclusiveAccessFilePortionUnLock(fs);
                    lockInstance = new LockInstanceVersionFvt(fs, dbi);
                    // break runs the finally with lockInstance set, so the stream is handed to the
                    // lock instance instead of being closed.
                    break;
                }
                catch (IOException ex)
                {
                    int win32Reason = ExceptionToDetailWin32Error(ex);

                    if (win32Reason == ConstWin32ErrorSharingViolation ||
                        win32Reason == ConstWin32ErrorLockViolation)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    else if (!catchedAssumedExclusiveAccessAfterReopen)
                    {
                        // First unexpected IOException: the attempt is repeated immediately,
                        // without the 100 ms sleep.
                        catchedAssumedExclusiveAccessAfterReopen = true;
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (ConfigException ex)
                {
                    // A ConfigException raised in the attempt is not retried; it is wrapped and
                    // thrown immediately.
                    CdbErrorTFErrorOpeningVersionFile cdbError = new CdbErrorTFErrorOpeningVersionFile(this, VersionFvtFilePath);
                    throw new ConfigException(cdbError, ex);
                }
                catch (Exception ex)
                {
                    // First unknown failure: FileHelpers.ReadOnlyAttributeSet is called with false
                    // for the file and the attempt is repeated; a second one is reported with the
                    // path and whether its folder exists.
                    if (!catchedAssumedExclusiveAccessAfterReopen)
                    {
                        catchedAssumedExclusiveAccessAfterReopen = true;
                        FileHelpers.ReadOnlyAttributeSet(VersionFvtFilePath, false);
                    }
                    else
                    {
                        string msg = string.Format(CultureInfo.InvariantCulture, "AquireWriteWithExceptionOnTimeout: Unbekannter Fehler beim Öffnen der Datei '{0}'. Folder exists '{1}'", fiTarget.FullName, fiTarget.Directory.Exists);
                        var cdbError = new CdbErrorGeneralError(this, msg);
                        throw new ConfigException(cdbError, ex);
                    }
                }
                finally
                {
                    // Closes the stream of a failed attempt so the next attempt, or another
                    // process, can open the file; a successful attempt's stream belongs to the
                    // lock instance.
                    if (lockInstance == null && fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            while (DateTime.Now < timeOut);

            // A null here means the loop ran out of time, since every other exit either breaks
            // with a lock instance or throws.
            if (lockInstance == null)
            {
                CdbErrorTimeout error = new CdbErrorTimeout(this, "<generic>", timeOutString, "AquireWrite", VersionFvtFilePath);
                throw new ConfigException(error);
            }

            return lockInstance;
        }

        /// <summary>
        /// Locks byte 0, length 1, making up to six attempts (retry 5 down to 0) with 50 ms pauses,
        /// so about 250 ms of waiting before the last failure is rethrown.
        /// </summary>
        internal static void InternalExclusiveAccessFilePortionLock(FileStream fs)
        {
            if (IsReadOnlyStreamOutsideWindows(fs))
            {
                return;
            }

            bool lockSuccess = false;
            int retry = 5;
            while (!lockSuccess && retry >= 0)
            {
                try
                {
                    // FileStream.Lock takes an exclusive range lock; every reader and writer here
                    // locks the same byte.
                    fs.Lock(0, 1);
                    lockSuccess = true;
                }
                catch (Exception)
                {
                    if (retry == 0)
                    {
                        throw;
                    }
                    retry--;
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Skips exactly the streams that the lock call skips, so an unlock is never issued for a
        /// range that was not locked.
        /// </summary>
        internal static void InternalExclusiveAccessFilePortionUnLock(FileStream fs)
        {
            if (IsReadOnlyStreamOutsideWindows(fs))
            {
                return;
            }

            fs.Unlock(0, 1);
        }

        /// <summary>
        /// Outside Windows (Mono) a byte-range lock needs a stream opened for writing; readers
        /// then go without the portion lock, the writers still take it.
        /// </summary>
        private static bool IsReadOnlyStreamOutsideWindows(FileStream fs)
        {
            return !fs.CanWrite && Environment.OSVersion.Platform != PlatformID.Win32NT;
        }
        //UnLock the exclusive access to the file!

        private bool VersionFvtExists(IVersionFvtFileIOAccess versionFvtAccess)
        {
            // Quick path for a file that is reported as existing and has content; an empty file
            // counts as missing, so it gets initialized.
            if (versionFvtAccess.Exists && versionFvtAccess.Length > 0)
            {
                return true;
            }

            // if Version.fvt exists, but is allowed for writing only, FileInfo.Exits returns false
            // so there is nothing else for detection possible if the file exists

            try
            {
                // Reading Length directly either proves the file has content or throws
                // FileNotFoundException, meaning absent; other exceptions propagate to the retry
                // loop.
                return versionFvtAccess.Length > 0;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        private DatabaseInfo OpenAndReadVersionFvt(IVersionFvtFileIOAccess versionFvtAccess, string configDbDirPath)
        {
            if (VersionFvtExists(versionFvtAccess))
            {
                return ReadDataBaseInfo(versionFvtAccess);
            }

            // there is no Version.fvt

            CheckDirectory(versionFvtAccess);

            // Null means creation failed and was logged; the file is then checked again, so a file
            // that another process created in the meantime is still read.
            DatabaseInfo result = TryToCreateVersionFvt(versionFvtAccess, configDbDirPath);

            if (result != null)
            {
                return result;
            }

            if (VersionFvtExists(versionFvtAccess))
            {
                return ReadDataBaseInfo(versionFvtAccess);
            }

            // Neither created nor found: the logged ConfigException is thrown and then rewrapped
            // by the retry loop's ConfigException handler.
            throw ExceptionCannotOpenVersionFvt(versionFvtAccess, configDbDirPath);
        }

        /// <summary>
        /// Builds and logs the exception but returns it for the caller to throw; a null directory
        /// is shown as &lt;null&gt; in the message.
        /// </summary>
        private ConfigException ExceptionCannotOpenVersionFvt(IVersionFvtFileIOAccess versionFvtFileIoAccess, string configDbDirPath)
        {
            DirectoryInfo di = versionFvtFileIoAccess.Directory;
            string msg = string.Format(CultureInfo.InvariantCulture, "Fehler beim Versuch des wiederholten Öffnens der _version.fvt in '{0}'. Folder '{1}' exists '{2}'", VersionFvtFilePath, di != null ? di.FullName : "<null>", di != null ? di.Exists.ToString() : "<null>");
            var cdbError = new CdbErrorGeneralError(this, msg);
            ConfigException configException = new ConfigException(cdbError);
            HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "Fehler beim Versuch des wiederholten Öffnens der _version.fvt", EasyLogMulti.FormatException(configException));
            return configException;
        }

        private DatabaseInfo TryToCreateVersionFvt(IVersionFvtFileIOAccess versionFvtAccess, string configDbDirPath)
        {
            // Checked outside the try below, so the not-allowed error escapes as an exception
            // instead of becoming a null result.
            if (!IsCreationOfNewVersionFvtAllowed())
            {
                // direct Exception - to avoid checkDuplicates to create a new ConfigPath
                throw ExceptionNewVersionFvtNotAllowed();
            }

            DatabaseInfo dbi;
            try
            {
                LockInstanceVersionFvt lockInstance = null;

                // Under the byte lock, a file that already has content, for example one written by
                // another process after the existence check, is read instead of overwritten.
                using (FileStream fs = versionFvtAccess.OpenForWrite())
                {
                    InternalExclusiveAccessFilePortionLock(fs);

                    if (fs.Length > 0)
                    {
                        dbi = DatabaseInfo.CreateFromStream(fs);
                    }
                    else
                    {
                        // Only a truly empty file gets a fresh DatabaseInfo, together with a lock
                        // instance that writes it.
                        dbi = DatabaseInfo.CreateNew();
                        lockInstance = new LockInstanceVersionFvt(fs, dbi);
                    }
                    InternalExclusiveAccessFilePortionUnLock(fs);

                    // write new Version.fvt
                    if (lockInstance != null)
                    {
                        // ReleaseLockAndWrite retakes the byte lock, writes, truncates and closes
                        // the stream; the using block then disposes a stream that is already
                        // closed.
                        lockInstance.ReleaseLockAndWrite();
                    }
                }

                // Only a newly written file is logged, and only when directory creation is off.
                if (lockInstance != null && !AllowDirectoryCreation)  // only logging for the service in client config path
                {
                    HighPriorityErrorLog.WriteCreateNewVersionFvtToHighPriorityErrorLog(versionFvtAccess);
                }
            }
            catch (Exception ex)
            {
                // Any failure during creation is logged and turned into null, leaving the caller
                // to check for the file again.
                CdbErrorTFErrorOpeningVersionFile cdbError = new CdbErrorTFErrorOpeningVersionFile(this, VersionFvtFilePath);
                ConfigException cdbException = new ConfigException(cdbError, ex);
                HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "Diese ConfigDB-Exception wurde geworfen, weil nicht die Neuanlage einer Version.fvt gescheitert ist.", EasyLogMulti.FormatException(cdbException));
                return null;
            }

            return dbi;
        }

        private void CheckDirectory(IVersionFvtFileIOAccess versionFvtAccess)
        {
            // A null directory skips the check entirely.
            if (versionFvtAccess.Directory != null &&
                !versionFvtAccess.DirectoryExists)
            {
                if (AllowDirectoryCreation)
                {
                    TorderelSecureDirectory.Create(versionFvtAccess.Directory);
                }
                else
                {
                    // write a user friendly error text, because this might happen to the user :-(
                    string message = "Das Verzeichnis {0} exisitert nicht. Die Datei {1} kann nicht erzeugt werden.".FormatInvariant(versionFvtAccess.Directory, versionFvtAccess.FullName);
                    // Thrown inside the read retry loop, where it is rewrapped as an error opening
                    // the version file.
                    CdbErrorGeneralError error = new CdbErrorGeneralError(this, message);
                    throw new ConfigException(error);
                }
            }

            // no Exception/else => it is possible to create the version.fvt
        }

        private static DatabaseInfo ReadDataBaseInfo(IVersionFvtFileIOAccess versionFvtAccess)
        {
            // scope.Done is reached only on success, so a failed read leaves the scope disposed
            // without being marked done.
            using (ConfigPerfCounterScope scope = new ConfigPerfCounterScope(RttConfigDBComponent.RttCdbClientModule.OcDsFileOpenVersionFvt, versionFvtAccess.FullName))
            {
                DatabaseInfo result;
                using (FileStream fs = versionFvtAccess.OpenForRead())
                {
                    // Readers lock the same byte as writers, so a read never overlaps a
                    // ReleaseLockAndWrite; outside Windows, read-only streams skip this.
                    InternalExclusiveAccessFilePortionLock(fs);

                    result = DatabaseInfo.CreateFromStream(fs);

                    InternalExclusiveAccessFilePortionUnLock(fs);
                } // Dispose closes living FileStream (same as "fs.Close()")

                scope.Done();
                return result;
            }
        }

        /// <summary>
        /// Each diagnostic probe has its own try, so a failing probe puts "Error: ..." into its
        /// field instead of aborting the report.
        /// </summary>
        private ConfigException ExceptionNewVersionFvtNotAllowed()
        {
            string configDbDirPath = Path.GetDirectoryName(VersionFvtFilePath);
            string monentanZeitAlsString = (DateTime.Now.ToString("dd.MM.yyyy - HH:mm:ss.fff ", CultureInfo.InvariantCulture));
            string fehlerZeitpunkt = "<not exists>";
            try { if (File.Exists(VersionFvtFilePath)) { fehlerZeitpunkt = File.GetCreationTime(VersionFvtFilePath).ToString("dd.MM.yyyy - HH:mm:ss.fff ", CultureInfo.InvariantCulture); } }
            catch (Exception exa) { fehlerZeitpunkt = "Error: " + exa; }

            string dateiGroesse = "<not exists>";
            try { if (File.Exists(VersionFvtFilePath)) { FileInfo fi = new FileInfo(VersionFvtFilePath); dateiGroesse = string.Format("{0} bytes", fi.Length); } }
            catch (Exception exa) { dateiGroesse = "Error: " + exa; }

            string verzeichnisZeitpunkt = "<not exists>";
            try { if (Directory.Exists(configDbDirPath)) { verzeichnisZeitpunkt = Directory.GetCreationTime(configDbDirPath).ToString("dd.MM.yyyy - HH:mm:ss.fff ", CultureInfo.InvariantCulture); } }
            catch (Exception exa) { verzeichnisZeitpunkt = "Error: " + exa; }

            string dateienInVerzeichnisCount = "<not exists>";
            try { if (Directory.Exists(configDbDirPath)) { dateienInVerzeichnisCount = Directory.GetFiles(configDbDirPath).Length.ToString(); } }
            catch (Exception exa) { dateienInVerzeichnisCount = "Error: " + exa; }

            // Timestamps use a fixed dd.MM.yyyy pattern with invariant culture; the message
            // combines process, command line, machine, user, file and directory details.
            string message = string.Format("Der Prozess '{0}' hat versucht auf dem Server eine neue Initial-Version.fvt anzulegen.\r\n" +
                "Dies ist für diesen Prozess nicht erlaubt und wird abgelehnt, da sonst die bestehende Server-ConfigDB beschädigt wird.\r\n     " +
                "\r\nEXCEPTION OCCURED = {1}" +
                "\r\nCommandLine = {2}" +
                "\r\nMachineName = {3}" +
                "\r\nUserName = {4}" +
                "\r\nVersion.fvt-FilePath = {5}" +
                "\r\nVersion.fvt-File exists = {6}" +
                "\r\nVersion.fvt creation time = {7}" +
                "\r\nVersion.fvt file length = {8}" +
                "\r\n" +
                "\r\nConfigDB-Directory exists = {9}" +
                "\r\nConfigDB-Directory creation time = {10}" +
                "\r\nConfigDB-Directory files count = {11}",
                Torderel.Framework.ApplicationModel.CurrentProcessInfo.ProcessName, monentanZeitAlsString, Environment.CommandLine,
                Environment.MachineName, Environment.UserName, VersionFvtFilePath, (File.Exists(VersionFvtFilePath) ? "'true'" : "'false'"), fehlerZeitpunkt, dateiGroesse,
                Directory.Exists(configDbDirPath) ? "'true'" : "'false'", verzeichnisZeitpunkt, dateienInVerzeichnisCount);

            var cdbError = new CdbErrorGeneralError(this, message);
            ConfigException configException = new ConfigException(cdbError);
            HighPriorityErrorLog.WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "Diese Exception wurde geworfen anstatt die version.fvt neu anzulegen." +
                "Als Schutz der Serverkonfigurationsdatenbasis wurde diese Aktion nicht durchgeführt.", EasyLogMulti.FormatException(configException));
            // Returned, not thrown; TryToCreateVersionFvt throws it.
            return configException;
        }

        #region private und internal helpers / methods
        /// <summary>
        /// Both constructors come here; the properties have private setters, so these values are
        /// fixed after construction.
        /// </summary>
        private void CreateTheLocker(string versionFvtFilePath, int aquireTimeOutInSeconds, bool allowDirectoryCreate)
        {
            AllowDirectoryCreation = allowDirectoryCreate;
            AquireTimeOut = aquireTimeOutInSeconds;
            VersionFvtFilePath = versionFvtFilePath;
        }

        /// <summary>
        /// OpenOrCreate with ReadWrite access and read-only sharing: a second writer gets a sharing
        /// violation (32) and retries.
        /// </summary>
        private static FileStream OpenFileStreamForWriteOrCreate(FileInfo fiTarget)
        {
            return fiTarget.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
        }

        internal static FileStream OpenFileStreamForReadForTest(FileInfo fiTarget)
        {
            return OpenFileStreamForRead(fiTarget);
        }

        /// <summary>
        /// Read access with ReadWrite sharing, so this open succeeds while a writer holds the file.
        /// </summary>
        private static FileStream OpenFileStreamForRead(FileInfo fiTarget)
        {
            return fiTarget.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        /// <summary>
        /// With AllowDirectoryCreation set, every process may create the file; otherwise the
        /// process name must match an entry of the setting, ignoring case.
        /// </summary>
        private bool IsCreationOfNewVersionFvtAllowed()
        {
            if (AllowDirectoryCreation)
            {
                return true; // all special cases (like service) are handled - so all processes other than the "external KdbMan" can create a new one
            }

            IEnumerable<string> validProcessNames = GetProcessNamesForVersionFvtCreation();

            string processName = Torderel.Framework.ApplicationModel.CurrentProcessInfo.ProcessName;
            foreach (string pn in validProcessNames)
            {
                // An empty entry matches every process: a setting of "A;" splits into "A" and "",
                // so any process may create the file.
                if (string.Compare(processName, pn, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(string.Empty, pn, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private static IEnumerable<string> GetProcessNamesForVersionFvtCreation()
        {
            List<string> listOfNames = new List<string>();
            // A null or empty setting yields an empty list, and then only AllowDirectoryCreation
            // permits creation.
            string value = InternalSettingsTyped.GetTypedInternalSettings().GtmProcessesForAutoCreateVersionFvt;
            if (!string.IsNullOrEmpty(value))
            {
                string[] splitted = value.Split(';');
                foreach (string s in splitted)
                {
                    listOfNames.Add(s.Trim());
                }
            }
            return listOfNames;
        }
        #endregion private und internal helpers / methods

        #region class LockInstanceVersionFvt
        /// <summary>
        /// Owns the writer's open FileStream; the open handle, not the byte lock, keeps other
        /// writers out, so it stays in force until ReleaseLockAndWrite, ReleaseLockWithoutWrite or
        /// Dispose closes it.
        /// </summary>
        public class LockInstanceVersionFvt : IDisposable
        {
            private FileStream m_fileStream;

            internal FileStream FileStreamForTest
            {
                get { return m_fileStream; }
            }

            public bool IsWriterLockInstance
            {
                get
                {
                    // True while the stream is held; both release paths set the field to null, so
                    // the instance reports false afterwards.
                    return m_fileStream != null;
                }
            }

            public DatabaseInfo DatabaseInfo { get; private set; }

            public LockInstanceVersionFvt(FileStream fs, DatabaseInfo dbi)
            {
                m_fileStream = fs;
                DatabaseInfo = dbi;
            }

            public void ReleaseLockAndWrite()
            {
                using (IConfigMethodTrace methodTracer = ConfigLog.StartMethodTracing(this))
                {
                    // Serialized before the byte lock is taken, so the lock covers only the file
                    // operations.
                    string versionFVTContentString = DatabaseInfo.Convert2VersionFVTContentString(true);

                    InternalExclusiveAccessFilePortionLock(m_fileStream);

                    m_fileStream.Seek(0, SeekOrigin.Begin);
                    StreamWriter sw = new StreamWriter(m_fileStream);
                    sw.Write(versionFVTContentString);
                    sw.Flush();
                    // Seeking to 0 makes the write overwrite from the start, and truncating
                    // afterwards removes the remains of a longer earlier content.
                    m_fileStream.SetLength(versionFVTContentString.Length);

                    InternalExclusiveAccessFilePortionUnLock(m_fileStream);

                    // Closing drops the handle that blocked other writers; the stream's Name is
                    // still read for the trace afterwards, and the field is cleared last.
                    m_fileStream.Close();

                    ConfigLog.TraceMessage(methodTracer, string.Format(CultureInfo.InvariantCulture, "{2}: TID{0}: RELEASED locking WITH write {1}", System.Threading.Thread.CurrentThread.ManagedThreadId, m_fileStream.Name, System.DateTime.Now.ToString("HH:mm:ss.ffff", CultureInfo.InvariantCulture)));

                    m_fileStream = null;
                }
            }

            public void ReleaseLockWithoutWrite()
            {
                // A second call would fail on the null field; Dispose avoids that by checking the
                // field first.
                m_fileStream.Close();
                m_fileStream = null;
            }

            #region IDisposable Members

            public void Dispose()
            {
                Dispose(true);
            }

            ~LockInstanceVersionFvt()
            {
                Dispose(false);
            }

            /// <summary>
            /// Dispose and the finalizer both come here, and the flag is not consulted: any
            /// still-held stream is closed without writing, so an unreleased writer leaves the file
            /// content unchanged.
            /// </summary>
            void Dispose(bool disposing)
            {
                if (m_fileStream != null)
                {
                    ReleaseLockWithoutWrite();
                }
            }
            #endregion
        }
        #endregion class LockInstanceVersionFvt
    }
}
