using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class MigrationUpdateUtils
    {
        private const string VersionFileName = "_version.fvt";
        private const string MigrationSucceededLogName = "_migration_succeeded.log";
        private const string MigrationSucceededHiddenLogName = "_migration_succeeded_hidden.log";
        private const string MigrationFailedLogName = "_migration_failed.log";
        private const string MigrationBackupFolderName = "_migrationBackup";

        private readonly string _hiddenPath;
        private readonly string _legacyPath;

        public MigrationUpdateUtils(string hiddenPath, string legacyPath)
        {
            _hiddenPath = hiddenPath;
            _legacyPath = legacyPath;
        }

        /// <summary>
        /// A version file marks a folder as holding data. If the hidden folder has one, only an
        /// update runs. If only the legacy folder has one, a migration runs. If neither folder has
        /// one, nothing runs.
        /// </summary>
        public MigrationStatus MigrationStatus
        {
            get
            {
                var legacyExists = Directory.Exists(_legacyPath);
                var legacyHasVersion = legacyExists && File.Exists(Path.Combine(_legacyPath, VersionFileName));

                if (Directory.Exists(_hiddenPath))
                {
                    // Versteckte Ablage hat schon Daten -> nur Update
                    if (File.Exists(Path.Combine(_hiddenPath, VersionFileName)))
                        return MigrationStatus.UpdateNecessary;

                    return legacyHasVersion ? MigrationStatus.MigrationNecessary : MigrationStatus.NoAction;
                }

                // The legacy folder is missing or holds no version file, so there is nothing to
                // migrate.
                if (!legacyHasVersion)
                    return MigrationStatus.NoAction;

                // This is reached when the hidden folder is missing and the legacy folder has a
                // version file.
                return MigrationStatus.MigrationNecessary;
            }
        }

        // Migration: Legacy --> Hidden
        public string Migrate()
        {
            var sourcePath = _legacyPath;
            var targetPath = _hiddenPath;

            // The hidden target is emptied of top-level files first, so no stale file from an
            // earlier attempt survives next to the fresh copy.
            if (Directory.Exists(targetPath))
            {
                foreach (var existingFile in Directory.GetFiles(targetPath))
                    File.Delete(existingFile);
            }

            var migrationInfo = CopyFolder(targetPath, sourcePath);
            // Only copy failures that hit files listed in the version file make the migration
            // fail; other failures only produce a warning.
            ValidateMigrationSucceeded(migrationInfo);
            // The end time is set before the tag files are written so their duration is correct.
            migrationInfo.EndTime = DateTime.Now;

            if (migrationInfo.MigrationState != MigrationInfo.MigrationStates.Failed)
            {
                migrationInfo.AppendMigrationTagFile(sourcePath, MigrationSucceededLogName);
                migrationInfo.AppendMigrationTagFile(targetPath, MigrationSucceededHiddenLogName);
                // Sicherung der Legacy-Daten
                CopyFolder(Path.Combine(sourcePath, MigrationBackupFolderName), sourcePath);
            }
            else
            {
                // On failure no backup is made, the copied version file is removed from the hidden
                // folder and only the failed log is written in the legacy folder.
                File.Delete(Path.Combine(targetPath, VersionFileName));
                migrationInfo.AppendMigrationTagFile(sourcePath, MigrationFailedLogName);
            }

            return migrationInfo.GetErrorText();
        }

        /// <summary>
        /// Returns the version file plus every stream file it lists. It returns an empty list if
        /// the version file is missing or cannot be read or parsed.
        /// </summary>
        private static List<string> GetRequiredMigrationFileNames(string sourceFolder)
        {
            var requiredFiles = new List<string>();
            try
            {
                var versionFilePath = Path.Combine(sourceFolder, VersionFileName);
                if (File.Exists(versionFilePath))
                {
                    requiredFiles.Add(VersionFileName);
                    var databaseInfo = DatabaseInfo.CreateFromString(File.ReadAllText(versionFilePath));
                    foreach (StreamInfo streamInfo in databaseInfo.StreamInfos)
                        requiredFiles.Add(streamInfo.FileName);
                }
            }
            catch (Exception)
            {}
            return requiredFiles;
        }

        private void ValidateMigrationSucceeded(MigrationInfo migrationInfo)
        {
            // With no copy failures the required-file list is left null, and the tag file then
            // shows it as none.
            if (migrationInfo == null || migrationInfo.CopyFailedFiles.Count == 0)
                return;

            migrationInfo.RequiredFiles = GetRequiredMigrationFileNames(migrationInfo.SourceFolder);
            foreach (var requiredFile in migrationInfo.RequiredFiles)
            {
                // File names are compared without regard to case, in line with Windows file names.
                var failedFile = migrationInfo.CopyFailedFiles.Find(
                    failed => string.Equals(failed.Item1, requiredFile, StringComparison.OrdinalIgnoreCase));
                if (failedFile != null)
                    migrationInfo.CopyFailedFilesRequired.Add(failedFile);
            }
        }

        // Update: Hidden --> Legacy
        public void Update()
        {
            var sourcePath = _hiddenPath;
            var targetPath = _legacyPath;
            try
            {
                // Stale data files whose extension is a number, for example "data.12", are removed
                // before the copy. Other files such as logs and the version file are kept and then
                // overwritten.
                if (Directory.Exists(targetPath))
                {
                    // Alte Datenstände (numerische Endung) entfernen
                    foreach (var existingFile in Directory.GetFiles(targetPath))
                    {
                        int number;
                        if (int.TryParse(new FileInfo(existingFile).Extension.Trim('.'), out number))
                            File.Delete(existingFile);
                    }
                }
            }
            catch (Exception)
            {}

            // This runs even if the cleanup above threw; CopyFolder overwrites existing files.
            CopyFolder(targetPath, sourcePath);
        }

        /// <summary>
        /// Copies only the top-level files that CopyThisFile accepts and overwrites files already
        /// in the target. A file that fails is recorded by its name and the copying goes on, so one
        /// bad file never stops the rest.
        /// </summary>
        private static MigrationInfo CopyFolder(string targetFolder, string sourceFolder)
        {
            var migrationInfo = new MigrationInfo(sourceFolder, targetFolder);
            if (!Directory.Exists(targetFolder))
                TorderelSecureDirectory.Create(targetFolder);

            foreach (var sourceFile in Directory.GetFiles(sourceFolder))
            {
                try
                {
                    if (!CopyThisFile(sourceFile))
                        continue;

                    var targetFile = Path.Combine(targetFolder, Path.GetFileName(sourceFile));
                    File.Copy(sourceFile, targetFile, true);
                    migrationInfo.CopySucceededFiles.Add(sourceFile);
                }
                catch (Exception ex)
                {
                    migrationInfo.CopyFailedFiles.Add(new Tuple<string, Exception>(new FileInfo(sourceFile).Name, ex));
                }
            }

            return migrationInfo;
        }

        /// <summary>
        /// Accepts .fvt files, .log files and files with a numeric extension such as ".3". The
        /// check for the hidden success log by name is already covered by the .log rule.
        /// </summary>
        private static bool CopyThisFile(string filename)
        {
            var fileInfo = new FileInfo(filename);
            if (string.Equals(fileInfo.Extension, ".fvt", StringComparison.OrdinalIgnoreCase))
                return true;
            if (string.Equals(fileInfo.Name, MigrationSucceededHiddenLogName, StringComparison.OrdinalIgnoreCase))
                return true;
            if (string.Equals(fileInfo.Extension, ".log", StringComparison.OrdinalIgnoreCase))
                return true;

            int number;
            // An extension such as ".-1" also parses as a number and is accepted.
            return int.TryParse(fileInfo.Extension.Trim('.'), out number);
        }

        public class MigrationInfo
        {
            private const string TimeFormat = "dd.MM.yyyy HH:mm:ss.fff";
            private const string SeparatorLine =
                "------------------------------------------------------------------------------------";

            public MigrationInfo(string sourceFolder, string targetFolder)
            {
                SourceFolder = sourceFolder;
                TargetFolder = targetFolder;
                CopyFailedFiles = new List<Tuple<string, Exception>>();
                CopyFailedFilesRequired = new List<Tuple<string, Exception>>();
                CopySucceededFiles = new List<string>();
                StartTime = DateTime.Now;
                EndTime = DateTime.MinValue;
            }

            public DateTime StartTime { get; }

            public DateTime EndTime { get; set; }

            public string SourceFolder { get; }

            public string TargetFolder { get; }

            public List<Tuple<string, Exception>> CopyFailedFiles { get; }

            public List<Tuple<string, Exception>> CopyFailedFilesRequired { get; }

            public List<string> CopySucceededFiles { get; }

            public List<string> RequiredFiles { get; set; }

            /// <summary>
            /// The state is derived on each read. Any failure in a required file means Failed; any
            /// other failure means SucceededWarning.
            /// </summary>
            public MigrationStates MigrationState
            {
                get
                {
                    if (CopyFailedFilesRequired.Count > 0)
                        return MigrationStates.Failed;
                    if (CopyFailedFiles.Count > 0)
                        return MigrationStates.SucceededWarning;
                    return MigrationStates.Succeeded;
                }
            }

            public string GetErrorText()
            {
                if (MigrationState != MigrationStates.Failed)
                    return null;

                var errorText = string.Format(
                    "Bei der Migration von {0} sind fatale Fehler aufgetreten, weil benötigte aktive Arbeitsdateien nicht kopiert werden konnten." +
                    Environment.NewLine + "Die Migration wird abgebrochen." + Environment.NewLine + Environment.NewLine +
                    "Fehlerhafte aktive Arbeitsdateien:", SourceFolder);
                foreach (var failedFile in CopyFailedFilesRequired)
                    errorText += Environment.NewLine + string.Format("{0}: {1}", failedFile.Item1, failedFile.Item2.Message);

                return errorText;
            }

            public void AppendMigrationTagFile(string folder, string filename)
            {
                try
                {
                    var text = new StringBuilder();
                    text.AppendLine(SeparatorLine);
                    text.AppendLine("*** KonfigDB-Migration-Info ***" + Environment.NewLine);
                    text.AppendLine("Machine: " + Environment.MachineName);
                    text.AppendLine("Source: " + SourceFolder);
                    text.AppendLine("Start: " + StartTime.ToString(TimeFormat));
                    text.AppendLine("End: " + EndTime.ToString(TimeFormat));
                    // If EndTime was never set, it is still DateTime.MinValue and the duration
                    // comes out negative.
                    text.AppendLine("Duration: " + EndTime.Subtract(StartTime).TotalSeconds + " sek.");
                    text.AppendLine("");
                    text.AppendLine("OverallState: " + MigrationState);
                    text.AppendLine("");
                    text.AppendLine(ErrorTuples2String("Benötigte Arbeitsdateien mit Fehlern beim Kopiervorgang: (ERROR)", CopyFailedFilesRequired));
                    text.AppendLine("");
                    text.AppendLine(ErrorTuples2String("Alle Dateien mit Fehlern beim Kopiervorgang: (WARNING)", CopyFailedFiles));
                    text.AppendLine("");
                    text.AppendLine(SucceededFiles2String("Erfolgreich kopierte Dateien:", CopySucceededFiles));
                    text.AppendLine("");
                    text.AppendLine(SucceededFiles2String("Benötigte Dateien (Info):", RequiredFiles));
                    text.AppendLine("");
                    text.AppendLine("Ende.");
                    text.AppendLine(SeparatorLine);

                    // Entries are appended, so repeated migrations build up a history in the same
                    // log. A write error is swallowed so that logging can never abort the
                    // migration.
                    File.AppendAllText(Path.Combine(folder, filename), text.ToString());
                }
                catch (Exception)
                {}
            }

            private string ErrorTuples2String(string header, List<Tuple<string, Exception>> errorTuples)
            {
                var text = new StringBuilder();
                text.AppendLine(header);
                if (errorTuples == null || errorTuples.Count == 0)
                {
                    text.AppendLine("<keine>");
                }
                else
                {
                    foreach (var errorTuple in errorTuples)
                        text.AppendLine(errorTuple.Item1 + ": " + errorTuple.Item2.Message);
                }
                return text.ToString();
            }

            private string SucceededFiles2String(string header, List<string> fileList)
            {
                var text = new StringBuilder();
                text.AppendLine(header);
                if (fileList == null || fileList.Count == 0)
                {
                    text.AppendLine("<keine>");
                }
                else
                {
                    foreach (var file in fileList)
                        text.AppendLine(file);
                }
                return text.ToString();
            }

            public enum MigrationStates
            {
                Failed = 0,
                Succeeded = 1,
                SucceededWarning = 2
            }
        }
    }
}
