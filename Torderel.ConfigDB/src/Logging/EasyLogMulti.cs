/*
 * Appends lines to one text log file, keeps the file's size in bounds, and offers static helpers
 * that format exceptions and read version data of files. LogMessageConsiderMaxFile builds the
 * standard prefix, appends the line through LogMessageRaw and then checks whether the file must be
 * cut. Writing and cutting take one lock shared by all instances in the process. I/O and access
 * errors are dropped, so they do not reach the caller.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    /// Plain text log file of the configuration database (error log and trace target). Lines get
    /// a time/process/thread prefix; the file is cut back to MaxFileLengthForGc once it grows
    /// beyond MaxFileLengthForBiggestTolerableLength. Write errors are swallowed.
    /// </summary>
    internal class EasyLogMulti
    {
        /// <summary>
        /// Static, so all instances in the process serialize their writes and cuts; other processes
        /// are not held off by it.
        /// </summary>
        private static readonly object fileLock = new object();

        public EasyLogMulti()
        {
            LogFileName = "Kdb.pro_trace.log";
        }

        public string LogFileName { get; set; }

        public string LogPath { get; set; }

        /// <summary>Length in bytes the file is cut back to; 0 means no cutting.</summary>
        public int MaxFileLengthForGc { get; set; }

        /// <summary>Length in bytes that starts a cut; 0 means no limit.</summary>
        public int MaxFileLengthForBiggestTolerableLength { get; set; }

        public string LogFileFullPath
        {
            // Without a LogPath there is no file, and every write is skipped.
            get { return string.IsNullOrEmpty(LogPath) ? null : Path.Combine(LogPath, LogFileName); }
        }

        public StringBuilder GetStdLinePrefix()
        {
            var sb = new StringBuilder(128);
            // The prefix has the form "yyyy-MM-dd HH:mm:ss.fff [process id:thread id] " in local
            // time with invariant digits.
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            sb.Append(" [");
            sb.Append(Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture));
            sb.Append(':');
            sb.Append(Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture));
            sb.Append("] ");
            return sb;
        }

        public void LogMessageRaw(string line)
        {
            string file = LogFileFullPath;
            if (file == null)
            {
                return;
            }

            try
            {
                lock (fileLock)
                {
                    // Each call opens the file, appends one UTF-8 line and closes it again.
                    File.AppendAllText(file, line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public void LogMessageConsiderMaxFile(string message)
        {
            LogMessageRaw(GetStdLinePrefix().Append(message).ToString());
            // The length check runs after every message.
            CutFileIfTooLong();
        }

        private void CutFileIfTooLong()
        {
            string file = LogFileFullPath;
            // Both limits must be positive; with either one at 0 the file is never cut.
            if (file == null || MaxFileLengthForBiggestTolerableLength <= 0 || MaxFileLengthForGc <= 0)
            {
                return;
            }

            try
            {
                lock (fileLock)
                {
                    var info = new FileInfo(file);
                    if (!info.Exists || info.Length <= MaxFileLengthForBiggestTolerableLength)
                    {
                        return;
                    }

                    // The newest part of the file is kept.
                    byte[] all = File.ReadAllBytes(file);
                    // With a tolerable length of 1,000,000 and a cut length of 500,000, a file of
                    // 1,000,100 bytes keeps its last 500,000 bytes. Math.Min keeps the copy in
                    // range when the cut length exceeds the file length.
                    int keep = Math.Min(all.Length, MaxFileLengthForGc);
                    var rest = new byte[keep];
                    Array.Copy(all, all.Length - keep, rest, 0, keep);
                    File.WriteAllBytes(file, rest);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public static string FormatException(Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            sb.AppendLine("Exception: " + ex.GetType().FullName);
            int depth = 0;
            // Each inner exception is indented two more spaces, and only the outermost type name
            // is written.
            for (Exception current = ex; current != null; current = current.InnerException, depth++)
            {
                sb.AppendLine(new string(' ', depth * 2) + "Message: " + current.Message);
                // Entries of Exception.Data are written with their keys at the current indent.
                if (current.Data != null && current.Data.Count > 0)
                {
                    foreach (object key in current.Data.Keys)
                    {
                        sb.AppendLine(new string(' ', depth * 2) + "Data[" + key + "]: " + current.Data[key]);
                    }
                }
                sb.AppendLine(new string(' ', depth * 2) + "StackTrace: " + current.StackTrace);
            }
            return sb.ToString();
        }

        /// <summary>Short form for exceptions that came back from a remote process.</summary>
        public static string FormatMiniExceptionRemoteInfo(Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }

            return "RemoteClientInfo: " + ex.GetType().FullName + ": " + ex.Message;
        }

        public static string RetrieveAssemblyFileVersion(Assembly assembly)
        {
            try
            {
                // Uses the file version from the file's version resource; when that cannot be
                // read, for example for an assembly without a file location, the assembly version
                // is used instead.
                return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
            }
            catch (Exception)
            {
                return assembly.GetName().Version.ToString();
            }
        }

        /// <summary>Reads the link time stamp from the PE header of the file.</summary>
        public static DateTime RetrieveLinkerTimestamp(string filePath)
        {
            const int peHeaderOffset = 60;
            const int linkerTimestampOffset = 8;
            var buffer = new byte[2048];
            try
            {
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Read(buffer, 0, buffer.Length);
                }
                // Offset 60 of a PE file holds the position of the PE header. The link time stamp
                // lies 8 bytes after that position as seconds since 1970 UTC, and it is returned
                // in local time.
                int headerPos = BitConverter.ToInt32(buffer, peHeaderOffset);
                int secondsSince1970 = BitConverter.ToInt32(buffer, headerPos + linkerTimestampOffset);
                return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondsSince1970).ToLocalTime();
            }
            catch (Exception)
            {
                // Any failure, including a header position beyond the 2048 bytes read, gives
                // DateTime.MinValue.
                return DateTime.MinValue;
            }
        }
    }
}
