using System;
using System.IO;
using System.Text;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;
using Torderel.ConfigDB.Datatypes;
using Torderel.EnvironmentNativeFolderPath;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    /// <summary>
    /// Reads and writes the key=value info file that describes a registered data path; file access
    /// goes through the catalog's IBusinessLogicFileIO.
    /// </summary>
    internal class CdbInfoIniFileReadWrite : IRegisteredFileRecoveryReadWrite
    {
        public bool Exists(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }

            return BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicFileIO>().FileExists(filePath);
        }

        /// <summary>
        /// A null or empty path yields an empty data object whose getters return empty strings and
        /// TYPE 0, not null.
        /// </summary>
        public IRegisteredFileRecoveryInfo Read(string filePath)
        {
            var cdbInfoIniData = new CdbInfoIniData();

            if (string.IsNullOrEmpty(filePath))
            {
                return cdbInfoIniData;
            }

            using (MemoryStream output = BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicFileIO>().NewFileStream(filePath, FileMode.Open))
            {
                output.Seek(0, SeekOrigin.Begin);
                TextReader stream = new StreamReader(output);
                string line;
                while ((line = stream.ReadLine()) != null)
                {
                    // IndexOf returns -1 when a line has no '=', so index becomes 0 and the whole
                    // trimmed line is taken as the value.
                    int index = line.IndexOf("=", StringComparison.Ordinal) + 1;
                    string value = line.Substring(index, line.Length - index).Trim();

                    // Matching is by prefix, so a later key sharing a prefix also matches here;
                    // "MODIFIED_SIGNATURE" never starts with "SIGNATURE", so both are kept apart.
                    // Keys repeated in the file overwrite, so the last line wins.
                    if (line.StartsWith("COMP_ID", StringComparison.Ordinal))
                    {
                        cdbInfoIniData.CompId = value;
                    }

                    if (line.StartsWith("CAT", StringComparison.Ordinal))
                    {
                        cdbInfoIniData.DataCategory = value;
                    }

                    if (line.StartsWith("DESC", StringComparison.Ordinal))
                    {
                        cdbInfoIniData.Description = value;
                    }

                    if (line.StartsWith("TYPE", StringComparison.Ordinal))
                    {
                        // A TYPE value that is not a valid short becomes 0 instead of throwing.
                        cdbInfoIniData.DriveType = CdbInfoIniData.DriveTypeToShort(value);
                    }

                    if (line.StartsWith("DPID", StringComparison.Ordinal))
                    {
                        cdbInfoIniData.DataPathId = value;
                    }

                    if (line.StartsWith("SIGNATURE", StringComparison.Ordinal))
                    {
                        cdbInfoIniData.Signature = value;
                    }

                    if (line.StartsWith("MODIFIED_SIGNATURE", StringComparison.Ordinal))
                    {
                        cdbInfoIniData.ModifiedSignature = value;
                    }
                }
            }

            return cdbInfoIniData;
        }

        /// <summary>
        /// Silently does nothing when the info or the path is missing, so callers get no signal
        /// that nothing was written.
        /// </summary>
        public void Save(string filePath, IRegisteredFileRecoveryInfo registeredFileRecoveryInfo)
        {
            if (registeredFileRecoveryInfo == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // Every save also appends a trace line to a per-user log under local application data.
            string appDataPath =
                Path.Combine(NativeEnvironment.GetFolderLocalApplicationData(), @"Torderel\Log\Kdb.Pro", "CdbInfoWrite.log");

            // The info file is opened before the log; a log that cannot be opened is skipped and the
            // save goes on.
            using (StreamWriter streamWriter = BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicFileIO>().NewStreamWriter(filePath))
            {
                using (StreamWriter currentDomainLog = OpenLogOrNull(appDataPath))
                {
                    var sb = new StringBuilder();
                    // Empty fields are left out entirely; on reading back they come out as empty
                    // strings, the same as a missing key.
                    sb.AppendLine(@"[DP_INFO]");
                    string dataCategory = registeredFileRecoveryInfo.DataCategory;
                    if (!string.IsNullOrEmpty(dataCategory))
                    {
                        sb.AppendLine(@"CAT=" + dataCategory);
                    }

                    string compId = registeredFileRecoveryInfo.CompId;
                    if (!string.IsNullOrEmpty(compId))
                    {
                        sb.AppendLine(@"COMP_ID=" + compId);
                    }

                    string description = registeredFileRecoveryInfo.Description;
                    if (!string.IsNullOrEmpty(description))
                    {
                        sb.AppendLine(@"DESC=" + description);
                    }

                    // TYPE is written when a description is present or the drive type is nonzero.
                    short driveType = registeredFileRecoveryInfo.DriveType;
                    if (!string.IsNullOrEmpty(description) || driveType != 0)
                    {
                        sb.AppendLine(@"TYPE=" + driveType);
                    }

                    string dataPathId = registeredFileRecoveryInfo.DataPathId;
                    if (!string.IsNullOrEmpty(dataPathId))
                    {
                        sb.AppendLine(@"DPID=" + dataPathId);
                    }

                    string signature = registeredFileRecoveryInfo.Signature;
                    if (!string.IsNullOrEmpty(signature))
                    {
                        sb.AppendLine(@"SIGNATURE=" + signature);
                    }

                    string modifiedSignature = registeredFileRecoveryInfo.ModifiedSignature;
                    if (!string.IsNullOrEmpty(modifiedSignature))
                    {
                        sb.AppendLine(@"MODIFIED_SIGNATURE=" + modifiedSignature);
                    }

                    streamWriter.Write(sb.ToString());

                    // Log writing is wrapped so that a logging failure never aborts the save; the
                    // info content has already been handed to the writer.
                    try
                    {
                        // Tells a null DPID apart from an empty one in the log, while other null
                        // fields are logged as "null".
                        string saveDpid = registeredFileRecoveryInfo.DataPathId ?? "<DPIDNULL>";
                        if (saveDpid == string.Empty)
                        {
                            saveDpid = "<DPIDLEER>";
                        }

                        currentDomainLog.WriteLine(@"[{0}];[{1}];{2};{3};{4};{5};{6};{7};{8}", filePath,
                            AppDomain.CurrentDomain.FriendlyName, registeredFileRecoveryInfo.DataCategory ?? "null",
                            registeredFileRecoveryInfo.CompId ?? "null",
                            registeredFileRecoveryInfo.Description ?? "null", registeredFileRecoveryInfo.DriveType,
                            saveDpid, registeredFileRecoveryInfo.Signature ?? "null",
                            SystemHelpers.MachineNameCached);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private static StreamWriter OpenLogOrNull(string path)
        {
            try
            {
                return File.AppendText(path);
            }
            catch
            {
                return null;
            }
        }
    }
}
