using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;
using Torderel.Framework.Utility.FeatureToggles;
using JetBrains.Annotations;
using Microsoft.Win32;
using CurrentProcessInfo = Torderel.Framework.ApplicationModel.CurrentProcessInfo;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Ausnahmebedingungen automatisch mit "Senden an ..." schicken
    /// </summary>
    [SuppressMessage("ReSharper", "UseStringInterpolation", Justification = "Konsistent mit anderen Klassen.")]
    public static class AutoSendExceptionInfos
    {
        #region Constants

        private const string AutoSendKey = "Autosend";
        private const string AutoSendRttKey = "ExceptionIdsWithRTTDump";
        private const string AutoSendSilentExceptionKey = "ExceptionIdsOfSilentExceptionsToSend";
        private const string RegExceptionSendComponentKey = @"SOFTWARE\CynoTro\Components\B0001613\Versions\1.0\AdditionalInfos\Exceptions";
        private const string RegMkComponentKey = @"SOFTWARE\CynoTro\Components\B0001500\Versions\1.0\AdditionalInfos\Exceptions";

        /// <summary>
        /// The arguments are passed as they stand. It is read in Send only to choose between
        /// Task.Run and a direct start.
        /// </summary>
        [NotNull]
        private static readonly IFeatureToggle ConsiderTaskRunForAsyncSendToggle = new ConfigDbFeatureToggle("B0001500", "ConsiderTaskRunForAsyncSend", true, true);
        #endregion
        #region Methods
        /// <summary>
        /// Ermitteln, ob automatisches Senden von Exception-Meldungen aktiviert ist.
        /// </summary>
        /// <returns>
        /// true -> automatisches Senden ist aktiviert
        /// </returns>
        [Pure]
        public static bool IsAutoSendActive()
        {
            // Any registry failure means auto-send is off.
            try
            {
                // B0001613 Sendecomponent, B0001500 Exception-Handling
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    object value = null;

                    using (var key = localMachine.OpenSubKey(RegExceptionSendComponentKey))
                        if (key != null)
                            value = key.GetValue(AutoSendKey);

                    // The send component key wins. The other key is read only when the first has
                    // no value, and it defaults to "NEVER".
                    if (value == null)
                        using (var key = localMachine.OpenSubKey(RegMkComponentKey))
                            if (key != null)
                                value = key.GetValue(AutoSendKey, "NEVER");

                    if (value != null)
                    {
                        var x = value.ToString().ToUpperInvariant();
                        // The comparison ignores case: "always", "Pilot" and similar match. Any
                        // other value, including "NEVER", gives false.
                        if (x == "ALWAYS")
                            return true;
                        if (x == "PILOT")
                            return PilotHelper.IsPilot(localMachine);
                    }
                }
            }
            catch
            {
                // dürfte ohnehin nicht fehlschlagen: alle evtl. fehlschlagenden Operationen sind wg. Vorsichtsmaßnahme in try
            }
            return false;
        }

        /// <summary>
        /// Eine Exception an den SRVT-Kundendienst senden. Bei Fehlern wird "silent" sendet ein Dialog kommen.
        /// (Zusätzliche Infos über ClientState.EvaluateException verpacken)
        /// </summary>
        /// <param name="exceptionTraceAndSendInformation">TraceAndSendInformation die die (temporär geschriebene) Exception als Datei an den SRVT-Kundendienst senden soll</param>
        /// <param name="exceptionTrace">Temporär geschriebene Datei, die als Exception-Trace an den SRVT-Kundendienst gesendet werden soll. Debug-Version, wenn enthalten.</param>
        internal static void Send([CanBeNull] ExceptionTraceAndSendInformation exceptionTraceAndSendInformation, [CanBeNull]string exceptionTrace)
        {
            try
            {
                // Without trace text there is nothing to write, so nothing is sent even for a
                // manual trigger.
                if (string.IsNullOrEmpty(exceptionTrace)) // impliziert auch, dass exceptionTrace != null
                    return;

                if (exceptionTraceAndSendInformation == null)
                    return;

                // A manual trigger sends even when auto-send is off. All other triggers need
                // auto-send to be active.
                if (!IsAutoSendActive() && exceptionTraceAndSendInformation.Trigger != TriggerForSendingExceptionInformation.Manual) // ohne explizite Anweisung nur bei Autosend versenden
                    return;

                // Silent exceptions also have to pass the registry id filter in
                // SendSilentException.
                if (exceptionTraceAndSendInformation.Trigger == TriggerForSendingExceptionInformation.Silent && !SendSilentException(exceptionTraceAndSendInformation.Exception))
                    return;

                // A new GUID per call keeps concurrent sends from overwriting each other's temp
                // files.
                var fileNameWithoutExtension = Path.Combine(Path.GetTempPath(), "EXC_" + Guid.NewGuid().ToString());
                string rttDumpFileName = null;

                string exceptionFileName;
                // With a trace dump the report is written uncompressed as .log and a .prot dump
                // goes next to it. Otherwise it becomes a gzip .log.zip.
                if (IncludeRttDump(exceptionTraceAndSendInformation.Exception))
                {
                    exceptionFileName = WriteToFile(exceptionTrace, fileNameWithoutExtension);
                    rttDumpFileName = WriteRttDump(fileNameWithoutExtension);
                }
                else
                {
                    exceptionFileName = WriteToCompressedFile(exceptionTrace, fileNameWithoutExtension);
                }
                // Only a failed report write stops the send. A failed dump write just leaves the
                // dump out.
                if (exceptionFileName == null)
                    return;

                string sendExecutable;
                string parameters;
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    // SrvtSend
                    using (var key = localMachine.OpenSubKey(@"SOFTWARE\CynoTro\Components\B0000071\Versions\2.0\AdditionalInfos\Senden\StartInfoSOLVERIA"))
                    {
                        // If the send tool registry entries are missing, this returns before
                        // sending and the temp files written above are left behind.
                        if (key == null)
                            return;

                        var value = key.GetValue("SendApp");
                        if (value == null)
                            return;

                        sendExecutable = value.ToString();

                        value = key.GetValue("ErrorInfoArgs");
                        if (value == null)
                            return;

                        // Every path is quoted, so paths with spaces reach the tool as single
                        // arguments.
                        var rttDumpParameter = rttDumpFileName == null ? string.Format(CultureInfo.InvariantCulture, "\"{0}\"", exceptionFileName) : string.Format(CultureInfo.InvariantCulture, "\"{0}\" \"{1}\"", exceptionFileName, rttDumpFileName);
                        // ErrorInfoArgs is a format string whose {0} receives the quoted file
                        // list. Other placeholders make Format throw, and the outer catch drops
                        // the send.
                        parameters = string.Format(CultureInfo.InvariantCulture, value.ToString(), rttDumpParameter);

                        if (!exceptionTraceAndSendInformation.AllowGuiOnSendError)
                            parameters = "-silent " + parameters;

                        if (!string.IsNullOrEmpty(exceptionTraceAndSendInformation.Sid))
                            parameters = string.Format(CultureInfo.InvariantCulture, "{0} -sid: {1}", parameters, exceptionTraceAndSendInformation.Sid);
                    }
                }

                if (exceptionTraceAndSendInformation.WaitForSendToComplete)
                {
                    // This blocks the caller for up to 20 seconds.
                    SendExceptionViaSrvtSend(sendExecutable, parameters, exceptionFileName, rttDumpFileName);
                }
                else
                {
                    //[PERFAPM]: async send was made concurrent
                    if (ConsiderTaskRunForAsyncSendToggle.IsSet() && (string.Equals(CurrentProcessInfo.MainModuleName, "winword.exe", StringComparison.OrdinalIgnoreCase) || string.Equals(CurrentProcessInfo.MainModuleName, "testhost.x86.exe", StringComparison.OrdinalIgnoreCase)))
                        _ = Task.Run(() => StartSendExceptionViaSrvtSend(sendExecutable, parameters, exceptionFileName, rttDumpFileName));
                    else
                        StartSendExceptionViaSrvtSend(sendExecutable, parameters, exceptionFileName, rttDumpFileName);
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// async void: the caller cannot await this, so every exception has to be caught in here.
        /// </summary>
        private static async void StartSendExceptionViaSrvtSend([NotNull] string sendExecutable, [NotNull] string parameters, [NotNull] string exceptionFileName, [CanBeNull] string rttDumpFileName)
        {
            try
            {
                using (var myProcess = new Process())
                {
                    using (var cancellationTokenSource = new CancellationTokenSource())
                    {
                        myProcess.StartInfo.FileName = sendExecutable;
                        myProcess.StartInfo.Arguments = parameters;
                        myProcess.StartInfo.UseShellExecute = false;
                        myProcess.EnableRaisingEvents = true;
                        var tcs = new TaskCompletionSource<object>();
                        // The handler is attached before Start so an exit that comes very early is
                        // not missed.
                        myProcess.Exited += (sender, args) => tcs.TrySetResult(null);
                        myProcess.Start();
                        cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(20.0));
                        // After 20 seconds the wait ends and the tool keeps running. The temp
                        // files are deleted anyway, even if the tool may still be reading them.
                        cancellationTokenSource.Token.Register(() => tcs.TrySetCanceled());
                        try
                        {
                            await tcs.Task;
                        }
                        catch (OperationCanceledException)
                        {
                            // ignore
                        }

                        if (!string.IsNullOrEmpty(exceptionFileName))
                        {
                            try
                            {
                                File.Delete(exceptionFileName);
                            }
                            catch (Exception)
                            {
                                // ignore
                            }
                        }

                        if (!string.IsNullOrEmpty(rttDumpFileName))
                        {
                            try
                            {
                                File.Delete(rttDumpFileName);
                            }
                            catch (Exception)
                            {
                                // ignore
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }

        private static void SendExceptionViaSrvtSend([NotNull] string sendExecutable, [NotNull] string parameters, [NotNull] string exceptionFileName, [CanBeNull] string rttDumpFileName)
        {
            try
            {
                using (var myProcess = new Process())
                {
                    myProcess.StartInfo.FileName = sendExecutable;
                    myProcess.StartInfo.Arguments = parameters;
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.Start();
                    // Waits at most 20000 ms, then deletes the files whether or not the tool has
                    // finished.
                    myProcess.WaitForExit(20000);
                    if (!string.IsNullOrEmpty(exceptionFileName))
                    {
                        try
                        {
                            File.Delete(exceptionFileName);
                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                    if (!string.IsNullOrEmpty(rttDumpFileName))
                    {
                        try
                        {
                            File.Delete(rttDumpFileName);
                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Ermittelt, ob Exceptions gesendet werden sollen, die ohne Hinweis an den Benutzer gesendet werden (<see cref="PerformanceNotificationException"/>).
        /// </summary>
        /// <returns>ob Exceptions gesendet werden sollen</returns>
        internal static bool SendSilentException([CanBeNull] Exception exception)
        {
            // Without an exception there is no id to filter on, so sending is allowed.
            if (exception == null)
                return true;

            try
            {
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = localMachine.OpenSubKey(RegMkComponentKey))
                        if (key != null)
                        {
                            var value = key.GetValue(AutoSendSilentExceptionKey);
                            // A missing value allows every silent exception. A blank value allows
                            // none.
                            if (value == null)
                                return true;

                            var sendSilentExceptionIds = value.ToString().ToUpperInvariant();
                            if (string.IsNullOrWhiteSpace(sendSilentExceptionIds))
                                return false;

                            // The ids are upper-cased but the id is not, so the match is
                            // case-sensitive on the id side. Substring matching either way means,
                            // for example, "#SEP00001;#X" matches "#SEP00001".
                            var id = FrameworkExceptionDetails.GetHighestPriorityId(exception);
                            if (string.IsNullOrWhiteSpace(id))
                                return false;

                            return sendSilentExceptionIds.Contains(id) || id.Contains(sendSilentExceptionIds);
                        }
                }
            }
            catch
            {
                // dürfte ohnehin nicht fehlschlagen: alle evtl. fehlschlagenden Operationen sind wg. Vorsichtsmaßnahme in try
            }
            // This also applies when the key is missing or reading it fails: silent sending stays
            // allowed.
            return true;
        }

        /// <summary>
        /// Opt-in: a missing key, missing value, blank value or unknown id means no trace dump.
        /// </summary>
        internal static bool IncludeRttDump([CanBeNull]Exception exception)
        {
            if (exception == null)
                return false;

            try
            {
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (var key = localMachine.OpenSubKey(RegMkComponentKey))
                        if (key != null)
                        {
                            var value = key.GetValue(AutoSendRttKey);
                            var autoSendRtt = value?.ToString().ToUpperInvariant();
                            if (string.IsNullOrWhiteSpace(autoSendRtt))
                                return false;

                            var id = FrameworkExceptionDetails.GetHighestPriorityId(exception);
                            if (string.IsNullOrWhiteSpace(id))
                                return false;

                            return autoSendRtt.Contains(id) || id.Contains(autoSendRtt);
                        }
                }
            }
            catch
            {
                // dürfte ohnehin nicht fehlschlagen: alle evtl. fehlschlagenden Operationen sind wg. Vorsichtsmaßnahme in try
            }
            return false;
        }

        /// <summary>
        /// Returns null when no name is given or writing the dump fails, so the report is sent
        /// without a dump.
        /// </summary>
        [CanBeNull]
        private static string WriteRttDump([CanBeNull]string fileNameWithoutExtension)
        {
            string fileName = null;
            if (!string.IsNullOrEmpty(fileNameWithoutExtension))
            {
                fileName = fileNameWithoutExtension + ".prot";
                try
                {
                    using (var streamWriter = new FileTraceWriter(fileName))
                        streamWriter.WriteToEnd();
                }
                catch
                {
                    fileName = null;
                }
            }
            return fileName;
        }

        /// <summary>
        /// Exception unkomprimiert in eine Datei schreiben, um diese an den Kundendienst schicken zu können.
        /// </summary>
        /// <param name="exceptionTrace">Exception-Trace-String.</param>
        /// <param name="fileNameWithoutExtension">Tracedatei(-Name ohne Erweiterung), die als Exception-Trace an den SRVT-Kundendienst gesendet werden soll.</param>
        /// <returns>Exception-Dateiname, der an den SRVT-Kundendienst geschickt werden soll.</returns>
        [CanBeNull]
        [SuppressMessage("ReSharper", "UseStringInterpolation", Justification = "Konsistent mit anderen Klassen.")]
        private static string WriteToFile([NotNull] string exceptionTrace, [NotNull] string fileNameWithoutExtension)
        {
            string fileName;
            try
            {
                fileName = fileNameWithoutExtension + ".log";
                // false overwrites any existing file. Writing uses UTF-8 without BOM.
                using (var streamWriter = new StreamWriter(fileName, false))
                    streamWriter.WriteLine(exceptionTrace);
            }
            catch
            {
                fileName = null;
            }
            return fileName;
        }

        /// <summary>
        /// Exception komprimiert in eine Datei schreiben, um diese an den Kundendienst schicken zu können.
        /// </summary>
        /// <param name="exceptionTrace">Exception-Trace-String.</param>
        /// <param name="fileNameWithoutExtension">Tracedatei(-Name ohne Erweiterung), die als Exception-Trace an den SRVT-Kundendienst gesendet werden soll.</param>
        /// <returns>Exception-Dateiname, der an den SRVT-Kundendienst geschickt werden soll.</returns>
        [CanBeNull]
        [SuppressMessage("ReSharper", "UseStringInterpolation", Justification = "Konsistent mit anderen Klassen.")]
        [SuppressMessage("ReSharper", "PossibleNullReferenceException", Justification = "Die prominente using-Verwendung ist unproblematisch, da fileStream vor out-Verwendung auf null gesetzt wird.")]
        [SuppressMessage("Microsoft.Design", "CA2202:DoNotDisposeObjectsMultipleTimes", Justification = "Wir kennen die Semantik des Tests. Die Übergabe an den StreamWriter-Konstruktor lässt uns arbeiten, da die Datei nach der Verwendung schließt.")]
        private static string WriteToCompressedFile([NotNull] string exceptionTrace, [NotNull] string fileNameWithoutExtension)
        {
            // Nulling the streams after the writer takes them stops finally from disposing them
            // again. The writer's dispose closes the chain and flushes the gzip data.
            string fileName;
            FileStream fileStream = null;
            GZipStream zipStream = null;
            try
            {
                fileName = fileNameWithoutExtension + ".log.zip";
                fileStream = File.Create(fileName);
                zipStream = new GZipStream(fileStream, CompressionMode.Compress);
                using (var streamWriter = new StreamWriter(zipStream))
                {
                    zipStream = null;
                    fileStream = null;
                    streamWriter.WriteLine(exceptionTrace);
                }
            }
            catch
            {
                // On failure a partly written file can stay behind while the method returns null.
                fileName = null;
            }
            finally
            {
                zipStream?.Dispose();
                fileStream?.Dispose();
            }
            return fileName;
        }

        #endregion
    }
}
