/*
 * Appends diagnostic entries about the version file to a log kept in the ConfigDB directory. The
 * two public writers build a German message and a ConfigException that is never thrown. The
 * exception is only formatted with EasyLogMulti.FormatException and passed to
 * WriteHighPriorityExceptionToSpecialErrorLog, which alone touches the file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.DataStorage
{
    internal static class HighPriorityErrorLog
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static void WriteHighPriorityExceptionToSpecialErrorLog(string configDbDirPath, string contextReasonText, string reasonText)
        {
            // A missing or null directory makes the call a no-op, since Directory.Exists returns
            // false for null, so the log is only written beside an existing folder.
            if (!Directory.Exists(configDbDirPath))
            {
                return;
            }
            // Every exception from the size check, delete or write is swallowed, so logging never
            // disturbs the caller.
            try
            {
                string filePathLog = Path.Combine(configDbDirPath, "_kdb.pro_priority_err.log");

                bool fileExists = File.Exists(filePathLog);
                // Bei mehr als 5MB wird die Datei gelöscht wieder neu anegelegt
                if (fileExists && new FileInfo(filePathLog).Length > 5000000)
                {
                    File.Delete(filePathLog);
                }
                // Appends as UTF-8; each entry is the context and reason lines framed by two
                // separator lines.
                using (StreamWriter sw = new StreamWriter(filePathLog, /*apeend*/ true, Encoding.UTF8))
                {
                    sw.WriteLine(">>----------------------------------------");
                    sw.WriteLine(contextReasonText);
                    sw.WriteLine(reasonText);
                    sw.WriteLine(">>----------------------------------------");
                }
            }
            catch
            {
            }
        }

        public static void WriteCreateNewVersionFvtToHighPriorityErrorLog(IVersionFvtFileIOAccess versionFvtAccess)
        {
            // Directory can be null, so both the folder name and its Exists flag fall back to
            // "<null>" in the message.
            DirectoryInfo di = versionFvtAccess.Directory;
            string processName = Torderel.Framework.ApplicationModel.CurrentProcessInfo.ProcessName;
            string msg = string.Format(CultureInfo.InvariantCulture, "Info (kein ERROR): Die _version.fvt in '{0}' wurde leer vom Prozess '{1}' angelegt. Folder '{2}' exists '{3}'.",
                                       versionFvtAccess.FullName, processName, di != null ? di.FullName : "<null>", di != null ? di.Exists.ToString() : "<null>");
            var cdbError = new Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(null, msg);
            ConfigException configException = new ConfigException(cdbError);

            // The log folder is the version file's folder, e.g. C:\db\_version.fvt gives C:\db.
            string configDbDirPath = Path.GetDirectoryName(versionFvtAccess.FullName);
            WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, "INFO: Die _version.fvt wurde leer angelegt", EasyLogMulti.FormatException(configException));
        }

        public static void WriteFileNotFoundExceptionToLog(IVersionFvtFileIOAccess versionFvtAccess, FileNotFoundException ex)
        {
            DirectoryInfo di = versionFvtAccess.Directory;

            string msg = string.Format(CultureInfo.InvariantCulture, "Diese ConfigDB-Exception wurde geworfen, weil die Version.fvt welche zum Lesen geöffnet werden sollte nicht exitiert. _version.fvt = '{0}'. Folder '{1}' exists '{2}'", versionFvtAccess.FullName, di != null ? di.FullName : "<null>", di != null ? di.Exists.ToString() : "<null>");
            // Here the error object gets only the path, while the detailed msg becomes the entry's
            // context line and ex stays the inner exception.
            var cdbError = new Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase.CdbErrorTFErrorOpeningVersionFile(null, versionFvtAccess.FullName);

            ConfigException configException = new ConfigException(cdbError, ex);
            string configDbDirPath = Path.GetDirectoryName(versionFvtAccess.FullName);
            WriteHighPriorityExceptionToSpecialErrorLog(configDbDirPath, msg, EasyLogMulti.FormatException(configException));
        }
    }
}
