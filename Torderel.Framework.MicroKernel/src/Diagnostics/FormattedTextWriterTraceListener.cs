using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// A trace listener that writes to a flat file with a custom formatter.
    /// </summary>
    public class FormattedTextWriterTraceListener : FormattedTraceListenerWrapperBase
    {        
        /// <summary>
        /// Age in days, measured from file creation time, after which matching log files are
        /// deleted.
        /// </summary>
        private const int MaxAgeDelete = 30;
        private readonly FileShare fileShare = FileShare.Read;
        private readonly bool isShared;
        [CanBeNull]
        private readonly string path;
        private readonly SessionFileMode sessionFileMode = SessionFileMode.None;
        private readonly bool useFlush;
        /// <summary>
        /// Fixed once per process; relative paths are resolved under this folder.
        /// </summary>
        private static readonly string DefaultRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Resources.TraceTorderelLogSubDir);
        /// <summary>
        /// Static and shared by every instance, so the last listener to call CreateLogDirectory
        /// decides which folder every later cleanup scans.
        /// </summary>
        private static string directory;
        /// <summary>
        /// Computed once per process, so all listeners in one process share the same timed folder
        /// and prefix.
        /// </summary>
        private static readonly string TimedSubFolder = DateTime.Now.ToString(Resources.TraceTimestampSubDirFormat, CultureInfo.InvariantCulture);
        private static readonly string TimedFilePrefix = TimedSubFolder + "_";
        [NotNull]
        private string fileName;
        private string fileNameWithExtention;
        private string fileNameWithoutExtention;
        private FileStream fileStream;
        private bool isRunningAsWindowsService = true;
        private bool slaveListenerFaulted;

        /// <summary>
        /// EntLib default and obsolete constructor. Instantiates FormattedTextWriterTraceListener with the specified file name, a path and the specified formatter.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="fileName">The file name where the trace entries will be written.</param>
        /// <param name="path">The path where the trace entries will be written.</param>
        /// <param name="formatter">The formatter that will be used to format the entry.</param>
        /// <param name="sessionFileMode">The modus for creating session-proof filenames, if existing</param>
        public FormattedTextWriterTraceListener(string key, [NotNull] string fileName, [CanBeNull] string path, ITraceFormatter formatter, SessionFileMode sessionFileMode)
            : base(key, null, formatter)
        {
            this.fileName = fileName;
            this.path = path;
            this.sessionFileMode = sessionFileMode;

            // Order matters: the service type must be known before the path is built, and the
            // directory must exist before old files are enumerated.
            this.PrepareSlaveListenerInitialatizon();
        }

        /// <summary>
        /// Instantiates FormattedTextWriterTraceListener with the specified file name, a path and the specified formatter.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="fileName">The file name where the trace entries will be written.</param>
        /// <param name="path">The path where the trace entries will be written.</param>
        /// <param name="traceFormatterRef">The formatter that will be used to format the entry.</param>
        /// <param name="traceManager">The trace manager used to fetch the trace formatter instance.</param>
        /// <param name="sessionFileMode">The modus for creating session-proof filenames, if existing</param>
        public FormattedTextWriterTraceListener(string key, [NotNull] string fileName, [CanBeNull] string path, string traceFormatterRef, ITraceManager traceManager, SessionFileMode sessionFileMode)
            : base(key, null, traceFormatterRef, traceManager)
        {
            this.fileName = fileName;
            this.path = path;
            this.sessionFileMode = sessionFileMode;

            this.PrepareSlaveListenerInitialatizon();
        }

        /// <summary>
        /// Initializes a new instance of the FormattedTextWriterTraceListener for deserialization.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="formatterRef">The key or name for the <see cref="ITraceFormatter" /> object</param>
        /// <param name="parameters">
        /// A dictionary of additional parameters given to the constructor of the type which is instantiated by the given type creator object. 
        /// The dictionary key is the parameter name, the value is the parameter as object. 
        /// </param>
        /// <param name="traceManager">Reference to a service model instance which is able to retrieve the &quot;TraceManager&quot; service.</param>
        [InjectionConstructor]
        public FormattedTextWriterTraceListener(
            [Dependency(Name = "traceListenerKey"), NotNull]string key,
            [Dependency(Name = "traceListenerFormatterRef")]string formatterRef,
            [NotNull, Dependency(Name = "traceListenerParameters")]System.Collections.Generic.IDictionary<string, object> parameters,
            [ServiceDependency(Required = false)] ITraceManager traceManager)
            : base( key, null, formatterRef, traceManager )
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");
            Guard.ArgumentNotNull(parameters, "parameters");

            // A non-string value for fileName, path, sessionFileMode or fileShare throws
            // InvalidCastException from the casts below.
            this.fileName = parameters.ContainsKey("fileName") ? (string)parameters["fileName"] : Resources.TraceDefaultFileName;
            if (parameters.ContainsKey("path"))
            {
                this.path = (string)parameters["path"];
            }
            if (parameters.ContainsKey("sessionFileMode"))
            {
                // Case-insensitive parse; an unknown name throws ArgumentException and aborts
                // construction.
                this.sessionFileMode = (SessionFileMode)Enum.Parse(typeof(SessionFileMode), (string)parameters["sessionFileMode"], true);
            }
            if (parameters.ContainsKey("fileShare"))
            {
                this.fileShare = (FileShare)Enum.Parse(typeof(FileShare), (string)parameters["fileShare"], true);
                // Only ReadWrite or Write counts as shared; combinations with Delete or
                // Inheritable do not set isShared.
                if ((this.fileShare == FileShare.ReadWrite) || (this.fileShare == FileShare.Write))
                {
                    this.isShared = true;
                }
            }
            // A missing or unparsable value leaves flushing off.
            if (parameters.ContainsKey("useFlush")
                && !bool.TryParse((string) parameters["useFlush"], out this.useFlush))
            {
                this.useFlush = false;
            }

            this.PrepareSlaveListenerInitialatizon();
        }
        
        /// <summary>
        /// Instantiates FormattedTextWriterTraceListener with the specified file name, a path and the specified formatter.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="fileName">The file name where the trace entries will be written.</param>
        /// <param name="path">The path where the trace entries will be written.</param>
        /// <param name="formatter">The formatter that will be used to format the entry.</param>
        /// <param name="sessionFileMode">The modus for creating session-proof filenames, if existing</param>
        /// <param name="shareMode"></param>
        internal FormattedTextWriterTraceListener(string key, [NotNull] string fileName, string path, ITraceFormatter formatter, SessionFileMode sessionFileMode, FileShare shareMode)
            : base(key, null, formatter)
        {
            this.fileShare = shareMode;
            if ((this.fileShare == FileShare.ReadWrite) || (this.fileShare == FileShare.Write))
            {
                this.isShared = true;
            }

            this.fileName = fileName;
            this.path = path;
            this.sessionFileMode = sessionFileMode;

            this.PrepareSlaveListenerInitialatizon();
        }

        /// <summary>
        /// Returns the full rooted path of your log file
        /// </summary>
        /// <value>The rooted file name.</value>
        public string RootedFileName { get; private set; }

        private bool UseTimedFolder
        {
            get
            {
                // Timed folders apply only to interactive sessions; session 0 processes write
                // directly into the configured path.
                return (this.sessionFileMode == SessionFileMode.None)
                    && (ApplicationModel.CurrentProcessInfo.SessionId != 0);
            }
        }

        private bool IsPathEqualsProgramData
        {
            // Plain culture-sensitive prefix test, so a path like "C:\ProgramDataX" also matches.
            get { return (this.path != null) && this.path.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)); }
        }

        /// <summary>
        /// Flushes the output buffer for the <see cref="T:System.Diagnostics.TextWriterTraceListener" />.
        /// </summary>
        public override void Flush()
        {
            if (this.isShared)
            {
                // For a shared file other writers may have appended, so the position is moved to
                // the end before buffered data is written.
                this.fileStream?.Seek(0L, SeekOrigin.End);
            }

            if (this.useFlush)
            {
                // Flush(true) also forces the operating system buffers to disk, which costs time
                // on every flush.
                this.fileStream?.Flush(true);
            }

            base.Flush();

            // Touching the write time lets other processes sharing the file see that it changed.
            if (this.isShared && File.Exists(this.RootedFileName))
            {
                File.SetLastWriteTimeUtc(this.RootedFileName, DateTime.UtcNow);
            }
        }

        /// <summary>
        /// This method allows derived classes to apply custom formatting to trace output and then forward the result to a specified trace listener.
        /// </summary>
        /// <param name="eventCache"></param>
        /// <param name="source"></param>
        /// <param name="level"></param>
        /// <param name="id"></param>
        /// <param name="data"></param>
        public override void TraceData(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType level, int id, object data)
        {
            if (this.Slave != null)
            {
                //The general priority of the output is to honor any specified trace formatter first. 
                //If a trace format is not specified, then output is based on the ToString method of the owning data object.
                
                if (data is ITraceEntry entry)
                {
                    if (this.TraceFormatter != null)
                    {
                        string formatedEntry = this.TraceFormatter.Format(entry);
                        this.Slave.WriteLine(formatedEntry);
                    }
                    else
                    {
                        string entryText = entry.ToString();
                        this.Slave.WriteLine(entryText);
                    }
                }
                else
                {
                    this.Slave.WriteLine(data);
                }
            }
        }


        /// <summary>
        /// Creates the .NET trace listener to which writes are delegated.
        /// </summary>
        /// <returns>The .NET trace listener.</returns>
        [CanBeNull]
        protected override TraceListener CreateSlaveListener()
        {
            // Once creation has failed, no retry is made; every later write becomes a no-op
            // because Slave stays null.
            if (this.slaveListenerFaulted)
            {
                return null;
            }

            TextWriter writer = null;
            try
            {
                this.fileStream = this.GetFileStream();
                writer = new StreamWriter(this.fileStream);
                return new TextWriterTraceListener(writer, this.Key);
            }
            catch (IOException ex)
            {
                // Disposing the writer closes the stream too, so the field is cleared to avoid a
                // second dispose.
                if (writer != null)
                {
                    writer.Dispose();
                    this.fileStream = null;
                }

                this.fileStream?.Dispose();


                // An IO failure is logged and swallowed; the listener then stays silent for its
                // lifetime.
                Tracer.Error(Namespace.TraceCategory, Resources.TraceIgnoreException, Environment.NewLine, ex);
            }
            // if any other exception stop processing the file and do not try to use a different slave listener.
            catch
            {
                if (writer != null)
                {
                    writer.Dispose();
                    this.fileStream = null;
                }

                this.fileStream?.Dispose();

                this.slaveListenerFaulted = true;
                // Non-IO failures are rethrown after marking the listener faulted, so only the
                // first caller sees the exception.
                throw;
            }

            this.slaveListenerFaulted = true;
            return null;
        }

        /// <summary>
        /// Dispose listener, including slave listener
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The stream is owned by the slave's writer and closed when base disposal disposes the
            // slave.
            this.fileStream = null; // already disposed when slave is disposed

            // Cleanup runs before the base disposal, while directory and name fields are still
            // valid.
            DeleteAllLogFilesIfCreationDateIsOlderThanMaxAgeDelete();

            base.Dispose(disposing);
        }

        private static bool IsGuid([CanBeNull] string checkGuid)
        {
            if (string.IsNullOrEmpty(checkGuid)) { return false; }
            return Guid.TryParse(checkGuid, out Guid _);
        }

        private static bool IsTimeStamp([NotNull] string value)
        {
            // A new Regex per call; matches a 27-character stamp such as
            // "2024-01-31T12-30-45-1234567".
            Regex regex = new Regex(@"^\d{4}-\d{2}-\d{2}T\d{2}-\d{2}-\d{2}-\d{7}$");
            return regex.Match(value).Success;
        }

        private void CreateLogDirectory()
        {
            // Assigns the shared static field; see its declaration.
            directory = Path.GetDirectoryName(this.RootedFileName);

            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        private void DeleteAllLogFilesIfCreationDateIsOlderThanMaxAgeDelete()
        {
            try
            {
                DirectoryInfo dirInfos = new DirectoryInfo(directory);

                string filenameMask = this.fileNameWithoutExtention;

                if (this.isRunningAsWindowsService || this.IsPathEqualsProgramData)
                {
                    filenameMask = "*" + filenameMask;
                }

                foreach (var fileInfo in dirInfos.EnumerateFiles(filenameMask + "*"))
                {
                    this.DeleteFileIfCreationDateIsOlderThanMaxAgeDelete(fileInfo);
                }
            }
            catch (Exception exception)
            {
                // TargetSite can be null for some exceptions, which would throw inside this
                // handler.
                RealTimeTracing.TraceEvent.TraceError(new Exception(("Fehler bei der Ermittlung zu löschender alter Log Dateien im " + typeof(FormattedTextWriterTraceListener)) + " - Methode " + exception.TargetSite.Name + "()", exception));
            }
        }

        private void DeleteFileIfCreationDateIsOlderThanMaxAgeDelete(FileInfo fileInfo)
        {
            try
            {
                // Files younger than MaxAgeDelete days are kept; example: created 29 days ago
                // gives a date in the future and returns.
                if (fileInfo.CreationTimeUtc.AddDays(MaxAgeDelete) >= DateTime.UtcNow)
                {
                    return;
                }

                // The exact configured name is always eligible; prefixed copies are removed only
                // for services or ProgramData paths.
                if (fileInfo.Name == this.fileNameWithExtention)
                {
                    File.Delete(fileInfo.FullName);
                }
                else if (this.isRunningAsWindowsService || this.IsPathEqualsProgramData)
                {
                    this.DeleteGeneratedListenerLogFile(fileInfo);
                }
            }
            catch (Exception exception)
            {
                RealTimeTracing.TraceEvent.TraceError(new Exception(("Fehler beim Löschen alter Log Dateien im " + typeof(FormattedTextWriterTraceListener)) + " - Methode " + exception.TargetSite.Name + "()", exception));
            }
        }

        private void DeleteGeneratedListenerLogFile([NotNull] FileInfo fileInfo)
        {
            if (this.ShouldFileDelete(fileInfo))
            {
                File.Delete(fileInfo.FullName);
            }
        }

        private void DetermineServiceType()
        {
            this.isRunningAsWindowsService = ApplicationModel.CurrentProcessInfo.SessionId == 0;
        }

        [NotNull]
        private FileStream GetFileStream()
        {
            try
            {
                var isFileExisting = File.Exists(this.RootedFileName);

                // Non-short-circuit "&" evaluates both operands, but the in-use check still runs
                // only after both are true.
                if (this.isShared & isFileExisting && FileSharingHelper.IsFileInUse(this.RootedFileName, false))
                {
                    // Append when another process already holds the shared file, so its content is
                    // not truncated.
                    return new FileStream(this.RootedFileName, FileMode.Append, FileAccess.Write, this.fileShare);
                }

                if (!isFileExisting)
                {
                    // Creating first ensures the file exists so its creation time can be set
                    // below.
                    File.Create(this.RootedFileName).Dispose();
                }

                // Resetting creation time keeps the age-based cleanup from deleting a file that is
                // about to be truncated and reused.
                File.SetCreationTimeUtc(this.RootedFileName, DateTime.UtcNow);
                // FileMode.Create truncates any existing content from an earlier run.
                return new FileStream(this.RootedFileName, FileMode.Create, FileAccess.Write, this.fileShare);
            }
            catch (Exception)
            {
                // Second try, now with timestamp
                this.fileName = TimedFilePrefix + this.fileName;

                try
                {
                    this.InitializeFullPath();
                    // Falls back to a name unique per process start.
                    return new FileStream(this.RootedFileName, FileMode.Create, FileAccess.Write, this.fileShare);
                }
                catch (Exception)
                {
                    // Last try, now with a generated Guid
                    this.fileName = Guid.NewGuid() + "_" + this.fileName;
                    // The Guid is placed in front of the already timestamped name, giving
                    // "guid_timestamp_name".
                    this.InitializeFullPath();
                    return new FileStream(this.RootedFileName, FileMode.Create, FileAccess.Write, this.fileShare);
                }
            }
        }

        private void InitializeFullPath()
        {
            string fullpath = this.fileName;

            // Save given filename without modifications
            this.fileNameWithExtention = this.fileName;
            // Kept unmodified so cleanup can match files by this base name.
            this.fileNameWithoutExtention = Path.GetFileNameWithoutExtension(this.fileName);

            var subPath = this.path;
            
            // Only in this case we must add TimeStampedSubFolder for every process
            // For TimeStamped instance we will create a unique logFile into this common TimeStamped SubFolder
            if (this.UseTimedFolder && !this.isRunningAsWindowsService)
            {
                // Each interactive process gets its own timed subfolder under the configured path,
                // or directly under DefaultRoot if no path was given.
                subPath = string.IsNullOrEmpty(this.path) ? TimedSubFolder : Path.Combine(this.path, TimedSubFolder);
            }

            if (!string.IsNullOrEmpty(subPath))
            {
                fullpath = Path.Combine(subPath, fullpath);
            }
            
            if (!Path.IsPathRooted(fullpath))
            {
                // Relative and empty paths resolve under DefaultRoot, not the working directory.
                fullpath = Path.Combine(DefaultRoot, fullpath);
            }

            this.RootedFileName = Path.GetFullPath(fullpath);
        }

        private void PrepareSlaveListenerInitialatizon()
        {
            this.DetermineServiceType();
            this.InitializeFullPath();
            this.CreateLogDirectory();
            this.DeleteAllLogFilesIfCreationDateIsOlderThanMaxAgeDelete();
        }

        private bool ShouldFileDelete([NotNull] FileSystemInfo fileInfo)
        {
            string fileNameConvention = fileInfo.Name;

            // 36 is the length of a Guid in "D" format, the form produced by
            // Guid.NewGuid().ToString().
            if (fileNameConvention.Length > 36 && IsGuid(fileInfo.Name.Substring(0, 36)))
            {
                fileNameConvention = fileNameConvention.Remove(0, 36);
            }
            else if (fileNameConvention.Length > 27 && IsTimeStamp(fileInfo.Name.Substring(0, 27)))
            {
                // 27 is the length of the timestamp pattern matched by IsTimeStamp.
                fileNameConvention = fileNameConvention.Remove(0, 27);
            }
            else
            {
                return false;
            }

            if (!fileNameConvention.StartsWith("_", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            fileNameConvention = fileNameConvention.Remove(0, 1);

            // Comparison is case-insensitive, matching Windows file name rules.
            if (fileNameConvention.StartsWith(this.fileNameWithExtention, StringComparison.OrdinalIgnoreCase))
            {
                // file contains this listener fileName
                fileNameConvention = fileNameConvention.Remove(0, this.fileNameWithExtention.Length);
            }

            // True only when the name is exactly a Guid or timestamp prefix, an underscore, and
            // this listener's file name.
            return fileNameConvention.Length == 0;
        }
    }
}
