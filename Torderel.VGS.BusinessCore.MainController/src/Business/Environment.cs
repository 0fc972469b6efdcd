using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Environment;
using Torderel.Framework.WorkItemModel;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using IComponent = Torderel.Framework.Environment.IComponent;

    public class Environment
    {
        public Environment(WorkItem workItem, string component)
        {
            this.workItem = workItem;
            this.componentString = component;
        }

        private readonly WorkItem workItem;
        private readonly string componentString;
        private IEnvironmentManager environmentManager;
        private IComponent component;
        private string dataDir;

        private IEnvironmentManager EnvironmentManager
        {
            get
            {
                // Resolved lazily and cached, so constructing this class needs no live services; a
                // null work item throws here on first access.
                return environmentManager ?? (environmentManager = workItem.RootWorkItem.Services.Get<IEnvironmentManager>());
            }
        }

        private IComponent Component
        {
            get
            {
                return component ?? (component = EnvironmentManager.GetComponent(componentString));
            }
        }

        public string ConfigPath { get { return Component.ConfigPath; } }
        public string ProgPath { get { return Component.ProgPath; } }

        public string DataPath
        {
            get
            {
                // Without a work item there is no service container, so the path is read through
                // the configuration database instead of the environment manager.
                if (workItem == null)
                {
                    return DataPathFromConfigDb;
                }
                return Component.ActiveDataPathData;
            }
        }
        public string DataPathFromConfigDb
        {
            get
            {
                try
                {
                    var configDbAppAssembly = Assembly.Load("Torderel.ConfigDB.Application, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cbc631f1c682336b");

                    var configDbManagerType = configDbAppAssembly.GetType("Torderel.ConfigDB.ConfigDBApplication");
                    var appHandlerType = configDbAppAssembly.GetType("Torderel.ConfigDB.ApplicationRunHandler");
                    var configDbManager = Activator.CreateInstance(configDbManagerType);
                    // RunMethod is private and matched by name, so renaming it or changing its
                    // single object parameter breaks the delegate built below.
                    var runMethod = typeof(Environment).GetMethod("RunMethod", BindingFlags.NonPublic | BindingFlags.Instance);
                    var handler = Delegate.CreateDelegate(appHandlerType, this, runMethod);
                    var runMethodInfo = configDbManagerType.GetMethod("Run", new Type[] { appHandlerType });
                    // If Run with this handler signature is not found, nothing is invoked and
                    // dataDir keeps its previous value, which may be null on a first call.
                    runMethodInfo?.Invoke(configDbManager, new object[] { handler });

                    return dataDir;
                }
                catch (FileNotFoundException) { /* continue */ }

                return string.Empty;
            }
        }

        private void RunMethod(object configDbManager)
        {
            // Reset first so a run that finds no available data category leaves an empty string,
            // not a path from an earlier call.
            dataDir = string.Empty;
            // Loaded by name so the interfaces are bound at run time, not at build; any failure
            // here surfaces inside the Run callback rather than at this class's load.
            var configDb2Assembly = Assembly.Load("Torderel.ConfigDB.Interfaces, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cbc631f1c682336b");
            var configDbManagerType = configDb2Assembly.GetType("Torderel.ConfigDB.IConfigDBManager");
            var configDbBaseType = configDb2Assembly.GetType("Torderel.ConfigDB.IConfigDBBase");
            var compType = configDb2Assembly.GetType("Torderel.ConfigDB.IConfigComponent");
            var datacategoryType = configDb2Assembly.GetType("Torderel.ConfigDB.IConfigDataCategory");
            var availableDirType = configDb2Assembly.GetType("Torderel.ConfigDB.IConfigAvailableDirectory");
            
            var configDb = configDbManagerType.GetProperty("ConfigDB")?.GetValue(configDbManager);
            var comp = configDbBaseType.GetMethod("GetComponent", new[] { typeof(string) })?.Invoke(configDb, new object[] { "K0000127" });
            var datacategory = compType.GetMethod("GetDataCategory", new[] { typeof(string) })?.Invoke(comp, new object[] { "Data" });

            var directoryIsAvailable = datacategoryType.GetMethod("IsAvailable")?.Invoke(datacategory, null);

            // The reflected call returns null if the method is absent, so only a real boolean true
            // counts as available.
            if (directoryIsAvailable is bool && (bool)directoryIsAvailable)
            {
                var activeDirectory = datacategoryType.GetMethod("GetActiveDirectory")?.Invoke(datacategory, null);
                var path = availableDirType.GetProperty("Path")?.GetValue(activeDirectory, null);
                // Only a string result is taken; a null or other-typed Path keeps dataDir empty.
                if (path is string)
                {
                    dataDir = path as string;
                }
            }
        }

        public static string GetImportExportPath(BusinessController businessController)
        {
            if (businessController != null)
            {
                string importExportPath;
                // Only the exact setting value "1" selects the user's own folder; any other value,
                // including a missing one, uses the component data path.
                if (businessController.Settings.ReadSetting("StandardDataPath_ImportExport_Check_OwnDataPath") == "1")
                {
                    importExportPath = businessController.Settings.ReadSetting("StandardDataPath_ImportExport_Value_OwnDataPath");
                }
                else
                {
                    var environment = new Environment(businessController.WorkItem, "K0000127");

                    importExportPath = environment.DataPath;
                }

                // A configured or derived folder that does not exist falls back to the user's
                // documents folder, as does a null controller.
                if (Directory.Exists(importExportPath))
                {
                    return importExportPath;
                }
            }

            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }

        public static string GetFileNewPath(BusinessController businessController)
        {
            if (businessController != null)
            {
                string fileNewPath;
                if (businessController.Settings.ReadSetting("StandardDataPath_NewLink_Check_OwnDataPath") == "1")
                {
                    fileNewPath = businessController.Settings.ReadSetting("StandardDataPath_NewLink_Value_OwnDataPath");
                }
                else
                {
                    var environment = new Environment(businessController.WorkItem, "K0000127");

                    // Subfolder of the data path; with an empty data path this becomes a relative
                    // path that normally fails the existence check below.
                    fileNewPath = Path.Combine(environment.DataPath, "Arbeitspapiere");
                }

                if (Directory.Exists(fileNewPath))
                {
                    return fileNewPath;
                }
            }

            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }

        private static void TraceError(Exception ex)
        {
            Tracer.ErrorException("Torderel.VGS.Client.Error", ex);

            var stackTrace = new StackTrace(ex, true);
            // Frame 0 is where the exception was thrown; line and column are 0 without debug
            // symbols.
            var stackFrame = stackTrace.GetFrame(0);

            Tracer.Error("Torderel.VGS.Client.Error", string.Format("@Line: {0}  @Column: {1}",
                stackFrame.GetFileLineNumber(),
                stackFrame.GetFileColumnNumber()));
        }

        private static IList<string> QuoteParameters(IList<string> parameters)
        {
            IList<string> quotedParameters = new List<string>();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    // Parameters containing a space are wrapped in quotes unless they already
                    // start with one; an empty string parameter throws in Substring and is not
                    // caught.
                    quotedParameters.Add(parameter.Contains(" ") && parameter.Substring(0, 1) != "\"" ? "\"" + parameter + "\"" : parameter);
                }
            }
            return quotedParameters;
        }

        public static bool StartProcess(string file)
        {
            return StartProcess(file, null);
        }

        public static bool StartProcess(string file, IList<string> parameters)
        {
            try
            {
                Tracer.Verbose("Torderel.VGS.BusinessCore", "Datei " + file + " starten.");

                if (File.Exists(file) || Directory.Exists(file))
                {
                    // Shell execution opens documents and folders with their associated program,
                    // not only executables.
                    var processStartInfo = new ProcessStartInfo(file) { UseShellExecute = true };

                    var quotedParameters = QuoteParameters(parameters);
                    if (quotedParameters.Count > 0)
                    {
                        // Joined with single spaces; Aggregate is safe here because the list is
                        // known to be non-empty.
                        var parametersString = quotedParameters.Aggregate((i, j) => i + " " + j);
                        Tracer.Verbose("Torderel.VGS.BusinessCore", "Parameter: " + parametersString);
                        processStartInfo.Arguments = parametersString;
                    }

                    // Working directory is the file's own folder, so programs that open relative
                    // paths resolve them beside the file.
                    var workingDirectory = Path.GetDirectoryName(file);
                    if (workingDirectory != null) processStartInfo.WorkingDirectory = workingDirectory;

                    Process.Start(processStartInfo);

                    return true;
                }

                Tracer.Error("Torderel.VGS.BusinessCore", "Datei " + file + " existiert nicht.");
            }
            catch (InvalidOperationException ex)
            {
                TraceError(ex);
            }
            catch (Win32Exception ex)
            {
                TraceError(ex);
            }
            catch (ArgumentException ex)
            {
                TraceError(ex);
            }

            // Every failure path, including a missing file, reports false instead of throwing.
            return false;
        }

        public static Process GetRunningAppInstance(bool mySelf)
        {
            if (mySelf)
            {
                return Process.GetCurrentProcess();
            }

            // Another instance is a process with the same name in the same logon session,
            // excluding this one; null if none, and the first match if several.
            return
                Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName)
                    .FirstOrDefault(
                        p =>
                            p.Id != Process.GetCurrentProcess().Id &&
                            p.SessionId == Process.GetCurrentProcess().SessionId);
        }
    }
}
