using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Process = System.Diagnostics.Process;
using Torderel.ConfigDB;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.ProCheckPro.Application.Interface;
using Torderel.VGS.ClientPlugIn.Interface;
using Torderel.VGS.Core;
using static Torderel.VGS.Core.Diagnostics.OPCodes.BusinessCoreComponent;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.ServiceContracts;
using Torderel.VGS.Services.Interface;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    public partial class DirectStarter
    {
        /// <summary>
        /// Holds the controller only; the manager, message, config and service lookups are read
        /// through it on every call, so they follow whatever the controller currently exposes.
        /// </summary>
        public DirectStarter(BusinessController businessController)
        {
            BusinessController = businessController;
        }

        private BusinessController BusinessController { get; }

        private IVGSManager VgsManager => BusinessController.VgsManager;
        private IConfigDBManager ConfigDbManager => BusinessController.ConfigDbManager;

        /// <summary>
        /// startet einen Prozess über den Verzeichnisbaum-Menüb
        /// </summary>
        public void StartTreeEntryFunction(ITreeEntry treeEntry)
        {
            // Hands the tree entry's function to the host environment; throws when that service is
            // not registered instead of ignoring the click.
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                Guard.ArgumentNotNull(treeEntry, nameof(treeEntry));

                string functionKey = treeEntry.TreeCallingFunction.FunctionKey;

                IExecutionEnvironmentManager executionEnvironmentManager = BusinessController.WorkItem.Services.Get<IExecutionEnvironmentManager>();
                if (executionEnvironmentManager != null)
                {
                    // The two calling-component entries are added first, so a tree parameter with
                    // the same key is skipped and can never override them.
                    var callingParameters = new Dictionary<string, string>
                        {
                            { "VGS_CALLING_COMPONENT", "K0008032" },
                            { "VGS_CALLING_DAP_PGNR", "VGS" }
                        };

                    foreach (var parameter in treeEntry.TreeCallingFunction.Parameters.Where(x => !callingParameters.ContainsKey(x.Key)))
                    {
                        callingParameters.Add(parameter.Key, parameter.Value);
                    }

                    // The result parameters are received but not used here.
                    executionEnvironmentManager.CallFunction(functionKey, callingParameters, out IDictionary<string, string> resultParameters);
                }
                else
                {
                    throw new InvalidOperationException("ExecutionEnvironmentManager konnte nicht erzeugt werden!");
                }
            }
        }

        /// <summary>
        /// startet einen Task über den Verzeichnisbaum-Menü
        /// </summary>
        public void StartFunction(int instanceId, int activityId, ICallingFunction function, IFunctionSetupInfo info)
        {
            // Routes a function by its key: BOP00001 without an instance opens documents, VGS00008
            // and VGS00010 start a process or instance, and everything else goes to an external
            // starter program.
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                Guard.ArgumentNotNull(function, nameof(function));
                // With instance id 0 there is no workflow instance, so a BOP00001 call is
                // redirected to the document function instead of the starter program.
                if (function.FunctionKey == "BOP00001" && instanceId == 0)
                {
                    string functionTypeParameter = function.GetFunctionParameterValue(VGSParameterKeys.TASK_TYPE_KEY);
                    if (functionTypeParameter == "AnwaltsSchreiben")
                    {
                        IVgsMessageManager vgsMessageManager = BusinessController.VgsMessageManager;
                        vgsMessageManager?.Show("PCV00047", null);
                        return;
                    }

                    // The call is cloned before its key is changed, so the caller's function
                    // object keeps BOP00001.
                    ICallingFunction callingFunctionDocuments = (ICallingFunction)function.Clone();
                    callingFunctionDocuments.FunctionKey = "VGS00005";

                    StartDocumentDirect(callingFunctionDocuments);
                    return;
                }

                if (function.FunctionKey == "VGS00008" || function.FunctionKey == "VGS00010")
                {
                    //holen des parameters, wo steht, was gestartet werden soll (procces oder dokument)
                    string processId = function.GetFunctionParameterValue(VGSParameterKeys.STR_PROCESSID);
                    // Without a process id there is nothing to start, so only a message is shown.
                    if (string.IsNullOrEmpty(processId))
                    {
                        IVgsMessageManager vgsMessageManager = BusinessController.VgsMessageManager;
                        vgsMessageManager?.Show("PCV00036");
                        return;
                    }

                    IInstanceDescriptor instanceDescriptor = GetInstanceDescriptor(instanceId);

                    if (instanceDescriptor != null)
                    {
                        // If this parameter is "true" or "1", the instance branch is skipped and
                        // the process itself is opened, even when an instance exists.
                        string instanceCheck = function.GetFunctionParameterValue(VGSParameterKeys.WORKFILE_FUNCTION_IN_PARAMS);
                        if (instanceCheck != "true" && instanceCheck != "1")
                        {
                            // Dokument aus dem system starten
                            StartInstanceDirect(instanceDescriptor, processId);
                            return;
                        }
                    }

                    // Also reached when no instance is found for the id, for example when the id
                    // is 0.
                    StartProcessDirect(processId);
                    return;
                }

                StartFunctionDirect(instanceId, activityId, function, info);
            }
        }

        private void StartFunctionDirect(int instanceId, int activityId, ICallingFunction function, IFunctionSetupInfo info)
        {
            //holen des FunktionsStarters (Windowsanwendung, die die Funktionen aufruft)
            string functionStarter = info.ExecutingDapPgNr == "VGSGUI" || function.FunctionKey == "VGS00007" || function.FunctionKey == "VGS00011" || function.FunctionKey == "VGS00012" || function.FunctionKey == "VGS00013" || function.FunctionKey == "BOP00001"
                ? "Torderel.VGS.FunctionStarterGuiSupport.exe"
                : "Torderel.VGS.FunctionStarter.exe";

            //parameter die an den Aufruf mit übergeben werden müssen
            ICallingParameter activityIdParameter = new CallingParameter { Key = VGSParameterKeys.INT_ACTIVITYID.ToString(), Value = activityId.ToString(CultureInfo.InvariantCulture) };
            ICallingParameter instanceIdParameter = new CallingParameter { Key = VGSParameterKeys.INT_INSTANCEID.ToString(), Value = instanceId.ToString(CultureInfo.InvariantCulture) };

            //holt den aktuellen ActivityTask heraus, fügt die benötigen Parameter hinzu
            //schreibt den Activitytask in den arbeitsspeicher des VGSmanagers
            function.Parameters.Add(activityIdParameter);
            // Activity and instance ids are added only for serialization and are removed again
            // right after, so repeated starts do not pile up duplicate parameters on the caller's
            // function.
            function.Parameters.Add(instanceIdParameter);
            string xml = function.Serialize();

            // The new GUID is the only argument the starter receives; it looks up the serialized
            // call stored under it, so the data must be stored before the process starts.
            Guid guid = Guid.NewGuid();
            VgsManager.SetFunctionCallData(xml, guid);

            function.Parameters.Remove(activityIdParameter);
            function.Parameters.Remove(instanceIdParameter);

            //setzt das Programm und die parameter zusammen
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The starter program is resolved from the install path of component K0008016, and the
            // working directory is set to that same folder.
            var datagenComponent = ConfigDbManager.ConfigDB.GetComponent("K0008016");
            startInfo.WorkingDirectory = datagenComponent.ProgPath;
            startInfo.FileName = datagenComponent.ProgPath + "\\" + functionStarter;
            startInfo.Arguments = guid.ToString();

            TraceEvent.Trace(BusinessCoreModule.DirectStarter, $"Aufruf von {startInfo.FileName} mit Argument: {startInfo.Arguments}");

            // Starts the process and returns at once without waiting for it.
            Process.Start(startInfo);
        }

        private void StartDocumentDirect(ICallingFunction function)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                IExecutionEnvironmentManager executionEnvironmentManager = BusinessController.WorkItem.Services.Get<IExecutionEnvironmentManager>();
                if (executionEnvironmentManager != null)
                {
                    var callingParameters = new Dictionary<string, string>();

                    // The null check sits inside the branch, so a missing environment service
                    // throws InvalidOperationException before a null function is reported.
                    Guard.ArgumentNotNull(function, nameof(function));

                    foreach (var parameter in function.Parameters.Where(x => !callingParameters.ContainsKey(x.Key)))
                    {
                        callingParameters.Add(parameter.Key, parameter.Value);
                    }

                    executionEnvironmentManager.CallFunction(function.FunctionKey, callingParameters, out IDictionary<string, string> resultParameters);
                }
                else
                {
                    throw new InvalidOperationException("ExecutionEnvironmentManager konnte nicht erzeugt werden!");
                }
            }
        }

        private void StartProcessDirect(string processId)
        {
            // Non-numeric, zero or negative ids throw ArgumentException; for example "12" passes
            // and "0" fails.
            if (!int.TryParse(processId, out int intProcessId) || intProcessId <= 0)
            {
                throw new ArgumentException("Keine gültige ProcessID übergeben.");
            }

            // With tabs already open, the process is loaded into the existing data; otherwise it
            // is shown through the content manager in its current version.
            if (BusinessController.TabControlData.Count > 0)
            {
                BusinessController.InitProcessData(intProcessId, 0);
            }
            else
            {
                int processVersion = BusinessController.GetActualProcessVersion(intProcessId);

                IContentManager contentManager = BusinessController.WorkItem.Services.Get<IContentManager>();

                contentManager?.ShowProcess(intProcessId, processVersion);
            }
        }

        private void StartInstanceDirect(IInstanceDescriptor originalInstanceDescriptor, string processId)
        {
            // Reuses an instance with the same order, sub-order, phantasy or name and period for
            // the target process, and creates one only when none is found.
            var newInstanceDescriptor = GetInstanceDescriptorWithSameOrderDescription(originalInstanceDescriptor, processId) ?? CreateInstanceWithSameOrderDescription(originalInstanceDescriptor, processId);

            // When neither lookup nor creation gives an instance, nothing happens.
            if (newInstanceDescriptor != null)
            {
                BusinessController.InitData(newInstanceDescriptor.InstanceID);
                BusinessController.RunInstance(newInstanceDescriptor);
            }
        }

        private IInstanceDescriptor GetInstanceDescriptor(int instanceId)
        {
            IInstanceDescriptorList list = BusinessController.DataController.GetWorkflowInstances(instanceId);
            // Yields null both when the list is null and when it is empty.
            return list?.FirstOrDefault();
        }

        private IInstanceDescriptor GetInstanceDescriptorWithSameOrderDescription(IInstanceDescriptor originalInstanceDescriptor, string strProcessId)
        {
            //Defaultinstanz setzen
            var orderId = 0;
            var suborderId = 0;
            var phantasyId = Guid.Empty;
            var instanceType = InstanceType.Preliminary;
            int month = 0;
            int year = 0;
            DateTime? day = null;

            // prozess-id holen!
            if (!int.TryParse(strProcessId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int processId))
            {
                // An unparsable id becomes 0 and is still used as a search key.
                processId = 0;
            }

            //echten Instanztyp holen...
            if (originalInstanceDescriptor.InstanceOrderID.HasValue)
            {
                orderId = originalInstanceDescriptor.InstanceOrderID.Value;
                instanceType = InstanceType.Order;
            }

            if (originalInstanceDescriptor.InstanceSubOrderID.HasValue)
            {
                suborderId = originalInstanceDescriptor.InstanceSubOrderID.Value;
            }

            if (originalInstanceDescriptor.InstancePhantasyID.HasValue)
            {
                phantasyId = originalInstanceDescriptor.InstancePhantasyID.Value;
                instanceType = InstanceType.Phantasy;
            }

            string instanceName = originalInstanceDescriptor.InstanceName;
            if (originalInstanceDescriptor.InstanceYear.HasValue)
            {
                year = originalInstanceDescriptor.InstanceYear.Value;
            }

            if (originalInstanceDescriptor.InstanceMonth.HasValue)
            {
                month = originalInstanceDescriptor.InstanceMonth.Value;
            }

            if (originalInstanceDescriptor.InstanceDay.HasValue)
            {
                day = originalInstanceDescriptor.InstanceDay;
            }

            // Each instance type is searched only by its own keys; sub-order, month and day are
            // added only when set, so missing parts do not narrow the search.
            IDictionary<VGSParameterKeys, string> instanceKeys = new Dictionary<VGSParameterKeys, string>();
            instanceKeys.Add(VGSParameterKeys.STR_PROCESSID, processId.ToString(CultureInfo.InvariantCulture));
            if (instanceType == InstanceType.Order)
            {
                instanceKeys.Add(VGSParameterKeys.INT_ORDERID, orderId.ToString(CultureInfo.InvariantCulture));
                if (suborderId != 0)
                {
                    instanceKeys.Add(VGSParameterKeys.INT_SUBORDERID, suborderId.ToString(CultureInfo.InvariantCulture));
                }
            }
            if (instanceType == InstanceType.Phantasy)
            {
                instanceKeys.Add(VGSParameterKeys.STR_PHANTASYID, phantasyId.ToString());
            }
            if (instanceType == InstanceType.Preliminary)
            {
                instanceKeys.Add(VGSParameterKeys.NAME, instanceName);
                instanceKeys.Add(VGSParameterKeys.INT_INSTANCEYEAR, year.ToString());
                if (month != 0)
                {
                    instanceKeys.Add(VGSParameterKeys.INT_INSTANCEMONTH, month.ToString());
                }
                if (day.HasValue)
                {
                    instanceKeys.Add(VGSParameterKeys.DATE_INSTANCEDATE, day.ToString());
                }
            }

            // Instanz holen...
            return BusinessController.DataController.GetWorkflowInstances(instanceKeys, instanceType).FirstOrDefault();
        }
    }
}
