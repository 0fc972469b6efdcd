/*
 * Runs the click actions of calling functions shown in the viewer: StartFunction dispatches on the
 * function key to open an embedded file, a web page or a process link. File extraction and process
 * links reach the hosting viewer only through reflection, via GetMainWindow, which finds
 * assemblies that are already loaded by their module file name. CanStartFunction and
 * IsSupportedFunctionKey decide beforehand whether a function is offered as a link, so their key
 * list must stay in step with StartFunction's cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;


namespace Torderel.VGS.BusinessCore.MainController.Business
{

    // ReSharper disable once InconsistentNaming
    public static class Viewer
    {
        /// <summary>
        /// Returns true when the key is handled here and false for any other key; true does not
        /// mean the target actually opened, since CallProcessLink can do nothing without raising an
        /// error.
        /// </summary>
        public static bool StartFunction(ICallingFunction function)
        {
            Guard.ArgumentNotNull(function, nameof(function));

            switch (function.FunctionKey)
            {
                case "VGS00001":
                    var fileName = function.GetFunctionParameterValue(VGSParameterKeys.LINK);

                    ExtractAndStartFile(fileName);

                    return true;

                case "VGS00002":
                    // The internal id becomes the last path segment of the fixed info-db address;
                    // the Uri constructor throws UriFormatException if the result is not a valid
                    // absolute URI.
                    var infoDBId = function.GetFunctionParameterValue(VGSParameterKeys.INTERNAL_ID);
                    var uri = $"https://www.vendor.example/info-db/{infoDBId}";

                    Browser.OpenUrl(new Uri(uri));

                    return true;

                case "VGS00004":
                    var url = function.GetFunctionParameterValue(VGSParameterKeys.LINK);
                    if (url.StartsWith("www."))
                    {
                        url = "http://" + url;
                    }

                    Browser.OpenUrl(new Uri(url));

                    return true;

                case "VGS00008":
                case "VGS00010":
                    var processUniqueId = function.GetFunctionParameterValue(VGSParameterKeys.PROCESS_UNIQUEID_LINK);
                    var uniqueId = function.GetFunctionParameterValue(VGSParameterKeys.UNIQUE_IDENTIFIER);
                    CallProcessLink(processUniqueId, uniqueId);
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Invokes a public OpenProcess(string, string) on the live main window; if the type, the
        /// window or the method is missing, nothing happens.
        /// </summary>
        private static void CallProcessLink(string processUniqueId, string activityUniqueId)
        {
            var tuple = GetMainWindow();
            var mainwindowtype = tuple.Item1;
            var mainwindow = tuple.Item2;
            if (mainwindowtype != null && mainwindow != null)
            {
                var method = mainwindowtype.GetMethod("OpenProcess", new[] { typeof(string), typeof(string) });
                method?.Invoke(mainwindow, new object[] { processUniqueId, activityUniqueId });
            }
        }


        private static void ExtractAndStartFile(string fileName)
        {
            try
            {
                var assemblyDataExchange = Assembly.Load("Torderel.VGS.BusinessCore.DataExchange");
                var tuple = GetMainWindow();
                var mainWindowType = tuple.Item1;
                var importerType = assemblyDataExchange?.GetType("Torderel.VGS.BusinessCore.DataExchange.Importer");
                var embeddedFilesType = assemblyDataExchange?.GetType("Torderel.VGS.BusinessCore.DataExchange.EmbeddedFiles");
                if (mainWindowType != null && importerType != null && embeddedFilesType != null)
                {
                    var mainWindow = tuple.Item2;
                    // Reads MainWindow.Importer and then Importer.EmbeddedFiles by reflection; a
                    // missing property leaves null, and the ExtractToTempFile call then fails with
                    // TargetException, which the filter below catches.
                    var importerValue = mainWindowType.GetProperty("Importer")?.GetValue(mainWindow, null);
                    var embeddedFilesValue = importerType.GetProperty("EmbeddedFiles")?.GetValue(importerValue, null);
                    embeddedFilesType.GetMethod("ExtractToTempFile", new[] { typeof(string) })?.Invoke(embeddedFilesValue, new object[] { fileName });
                    // File in ReadOnly-Modus setzen
                    var attributes = File.GetAttributes(fileName);
                    // ReadOnly is ORed into the existing attributes, so the others are kept.
                    attributes |= FileAttributes.ReadOnly;
                    File.SetAttributes(fileName, attributes);
                }
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is FileLoadException ||
                        ex is BadImageFormatException || ex is TargetException ||
                        ex is MethodAccessException || ex is TargetInvocationException || ex is InvalidOperationException || ex is NotSupportedException)
            {
                // Only the listed exception types are swallowed and written to the console; any
                // other exception leaves the method before the file is started.
                Console.WriteLine(ex);
            }

            // Reached whether or not the extraction succeeded or the reflected types were found,
            // so the file is started by name in either case.
            Environment.StartProcess(fileName, null);
        }


        private static Assembly GetAssembly(string assembyName)
        {
            try
            {
                // Looks only at assemblies already loaded in the current domain and compares the
                // manifest module's file name case-insensitively; returns null when none matches.
                return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => string.Compare(x.ManifestModule.Name, assembyName, StringComparison.OrdinalIgnoreCase) == 0);
            }
            catch (AppDomainUnloadedException ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }


        /// <summary>
        /// Returns the viewer's MainWindow type together with the running application's MainWindow
        /// object; either may be null, and callers check both.
        /// </summary>
        private static Tuple<Type, object> GetMainWindow()
        {
            try
            {
                var presentationFrameworkAssembly = GetAssembly("PresentationFramework.dll");
                var proCheckViewerAssembly = GetAssembly("Torderel.ProCheckViewer.exe");
                var appType = presentationFrameworkAssembly?.GetType("System.Windows.Application");
                var mainWindowType = proCheckViewerAssembly?.GetType("Torderel.ProCheckViewer.Presentation.MainWindow");
                var appValue = appType?.GetProperty("Current")?.GetValue(null, null);
                var mainWindow = appType?.GetProperty("MainWindow")?.GetValue(appValue, null);
                return new Tuple<Type, object>(mainWindowType, mainWindow);
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is FileLoadException || ex is BadImageFormatException)
            {
                RealTimeTracer.TraceError(ex);
            }

            return new Tuple<Type, object>(null, null);
        }


        /// <summary>
        /// Whether the viewer shows the function as a link that can be clicked: a supported one, and a process link
        /// only when the import's check found its target in the archive.
        /// </summary>
        public static bool CanStartFunction(ICallingFunction function)
        {
            // Only the exact string "False" in either parameter blocks the link; any other value,
            // including a lower-case "false", leaves a supported key clickable.
            return IsSupportedFunctionKey(function.FunctionKey)
                   && function.GetFunctionParameterValue(VGSParameterKeys.VGSCID_ACTIVITY_EXISTS) != bool.FalseString
                   && function.GetFunctionParameterValue(VGSParameterKeys.VGSCID_INNER_PROCESS_EXISTS) != bool.FalseString;
        }


        public static bool IsSupportedFunctionKey(string functionKey)
        {
            // A new list is built on every call, and a null key is simply not found; these keys
            // must match the cases in StartFunction.
            return new List<string>
            {
                "VGS00001",
                "VGS00002",
                "VGS00004",
                "VGS00008",
                "VGS00010"
            }.Contains(functionKey);
        }
    }
}
