namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    using Torderel.Arbeitsplatz.IEO.InstalledEnvironmentManager.Services;
    using Torderel.ConfigDB;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.BusinessCore.Interface;
    using Torderel.VGS.BusinessCore.MainController.Data;
    using Torderel.VGS.ClientPlugIn.Interface;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.ServiceContracts;
    using Torderel.VGS.Services.Interface;

    /// <summary>
    /// Controller of the process checklists (VGS) in the client: holds the work item and the
    /// services it takes from it (VGS service, data access, messages), the open tabs (processes
    /// and instances), the process tree, and starts the functions of activities and tree entries.
    /// </summary>
    public class BusinessController : IBusinessController
    {
        private IVGSManager vgsManager;
        private DataController dataController;
        private TreeEntries treeEntries;
        private TabControlData tabControlData;
        private DirectStarter directStarter;
        private ImageExtractor imageExtractor;
        private User user;
        private Settings settings;
        private ITreeEntrySupplier treeEntrySupplier;

        public BusinessController(WorkItem workItem)
        {
            this.WorkItem = workItem;
        }

        public WorkItem WorkItem { get; }

        /// <summary>
        /// The VGS service: the remote one when registered, otherwise the local data access on
        /// the VGS database.
        /// </summary>
        public IVGSManager VgsManager => this.vgsManager ?? (this.vgsManager = this.WorkItem?.RootWorkItem?.RemoteServices?.Get<IVGSManager>() ?? this.DataController);

        /// <summary>
        /// The tree editing service: the remote one when registered, otherwise the local one on
        /// the VGS database.
        /// </summary>
        public ITreeEntrySupplier TreeEntrySupplier => this.treeEntrySupplier ?? (this.treeEntrySupplier = this.WorkItem?.RootWorkItem?.RemoteServices?.Get<ITreeEntrySupplier>() ?? new TreeEntrySupplier(this.DataController));

        public DataController DataController => this.dataController ?? (this.dataController = new DataController(this.WorkItem));

        /// <summary>
        /// The user's settings (common settings service, else the local configuration).
        /// </summary>
        public Settings Settings => this.settings ?? (this.settings = new Settings(this.WorkItem));

        public TreeEntries TreeEntries => this.treeEntries ?? (this.treeEntries = new TreeEntries(this.DataController));

        public TabControlData TabControlData => this.tabControlData ?? (this.tabControlData = new TabControlData(this));

        /// <summary>
        /// The tab the user works in (the last one opened).
        /// </summary>
        public TabDataBase ActualSelectedTabDataBase { get; set; }

        public ImageExtractor ImageExtractor => this.imageExtractor ?? (this.imageExtractor = new ImageExtractor(this.WorkItem));

        public IVgsMessageManager VgsMessageManager => this.WorkItem?.RootWorkItem?.Services?.Get<IVgsMessageManager>();

        public IConfigDBManager ConfigDbManager => this.WorkItem?.RootWorkItem?.Services?.Get<IConfigDBManager>();

        public IInstalledEnvironment InstalledEnvironment => this.WorkItem?.RootWorkItem?.Services?.Get<IInstalledEnvironmentManager>()?.GetInstalledEnvironment();

        /// <summary>
        /// The window that owns the dialogs (set by the presentation).
        /// </summary>
        public object MainWindow { get; set; }

        public int OpenDialogCount { get; set; }

        /// <summary>
        /// The signed-in employee (number, name, account).
        /// </summary>
        public User User => this.user ?? (this.user = new User { Number = 0, Name = System.Environment.UserName, AccountId = System.Environment.UserDomainName + "\\" + System.Environment.UserName });

        private DirectStarter DirectStarter => this.directStarter ?? (this.directStarter = new DirectStarter(this));

        #region data

        public IProcess GetProcess(int processId, int processVersion, bool lockProcess)
        {
            return this.DataController.GetProcess(processId, processVersion, lockProcess);
        }

        /// <summary>
        /// The newest stored version of the process.
        /// </summary>
        public int GetActualProcessVersion(int processId)
        {
            return this.DataController.GetProcess(processId, 0, false)?.Version ?? 0;
        }

        public IInstance GetInstance(int instanceId)
        {
            return this.DataController.GetWorkflowInstance(instanceId);
        }

        public IInstanceDescriptor GetInstanceDescriptor(int instanceId)
        {
            return this.DataController.GetWorkflowInstances(instanceId).FirstOrDefault();
        }

        public IList<IQualification> GetQualificationList()
        {
            return this.DataController.GetQualificationList();
        }

        public bool SaveQualifications(string action, IList<IQualification> qualifications)
        {
            return this.DataController.SaveQualifications(action, qualifications);
        }

        public bool SaveQualifications(string action, QualificationList qualifications)
        {
            return this.SaveQualifications(action, qualifications.Cast<IQualification>().ToList());
        }

        public void GetUserNumberAndName(out int userNumber, out string userName, out string userIdentifier)
        {
            userNumber = this.User.Number;
            userName = this.User.Name;
            userIdentifier = this.User.AccountId;
        }

        /// <summary>
        /// Marks the process for the save: "InWork" makes it the version in work, "Release" the
        /// released one; a comment in the dialog parameters becomes the process comment.
        /// </summary>
        public void SetProcessModifyAction(IProcess process, string action, IDictionary<DialogParameterKeys, string> dialogParameters)
        {
            process.Status = action == "Release" ? 1 : 0;
            if (dialogParameters != null && dialogParameters.TryGetValue(DialogParameterKeys.Comment, out var comment))
            {
                process.Kommentar = comment;
            }

            this.GetUserNumberAndName(out var number, out var name, out var identifier);
            process.AenderungMitarbeiterNummer = number;
            process.AenderungMitarbeiterName = name;
            process.AenderungMitarbeiterIdentifier = identifier;
            process.AenderungDatum = DateTime.Now;
        }

        /// <summary>
        /// Makes the process the one the process functions below work on (a tab of its own).
        /// </summary>
        public void SetTabDataProcess(IProcess process)
        {
            this.ActualSelectedTabDataBase = new TabDataProcess(process, this) { LockProcess = false };
        }

        /// <summary>
        /// Puts the process of the actual tab in work under its version (the import's process
        /// carries the version it is saved into). False when there is no process or it is locked
        /// in the database.
        /// </summary>
        public bool InWorkTabDataProcess(bool showDialog)
        {
            var process = (this.ActualSelectedTabDataBase as TabDataProcess)?.Process;
            if (process == null || process.IsLockedDatabase)
            {
                return false;
            }

            this.SetProcessModifyAction(process, "InWork", null);
            return true;
        }

        /// <summary>
        /// Releases the process of the actual tab and saves it.
        /// </summary>
        public bool ReleaseTabDataProcess(IDictionary<DialogParameterKeys, string> dialogParameters, bool showDialog)
        {
            var process = (this.ActualSelectedTabDataBase as TabDataProcess)?.Process as Process;
            if (process == null)
            {
                return false;
            }

            this.SetProcessModifyAction(process, "Release", dialogParameters);
            this.DataController.SaveProcess(new Dictionary<VGSParameterKeys, string>
            {
                { VGSParameterKeys.Process, DataSerializer.Serialize(new ProcessList { process }) },
                { VGSParameterKeys.ModifyAction, "Release" }
            });
            return true;
        }

        /// <summary>
        /// True when the instance has changes that are not saved yet.
        /// </summary>
        public static bool IsDirty(IInstance instance)
        {
            return instance != null
                   && (instance.RemovedActivities.Count > 0
                       || instance.ActivitiesBase.Any(a => !string.IsNullOrEmpty(a.ActivityModifyAction)));
        }

        #endregion data

        #region tabs

        /// <summary>
        /// Opens the process version in a tab (version 0 is the newest one).
        /// </summary>
        public void InitProcessData(int processId, int processVersion)
        {
            var tab = new TabDataProcess(processId, processVersion, this);
            this.TabControlData.Add(tab);
            this.Select(tab);
        }

        /// <summary>
        /// Opens the instance in a tab.
        /// </summary>
        public void InitData(int instanceId)
        {
            var tab = new TabDataInstance(instanceId, this);
            this.TabControlData.Add(tab);
            this.Select(tab);
        }

        /// <summary>
        /// Selects the tab that shows the same checklist as the given one; none when it was not
        /// opened (no licence).
        /// </summary>
        private void Select(TabDataBase tab)
        {
            var open = this.TabControlData.FirstOrDefault(t => t.GetType() == tab.GetType() && t.Id == tab.Id);
            if (open != null)
            {
                this.ActualSelectedTabDataBase = open;
            }
        }

        /// <summary>
        /// Runs the instance's workflow: brings it up to date with its process and its
        /// predecessors and shows it in its tab.
        /// </summary>
        public void RunInstance(IInstanceDescriptor instanceDescriptor)
        {
            var tab = this.TabControlData.OfType<TabDataInstance>().FirstOrDefault(t => t.Id == instanceDescriptor.InstanceID);
            if (tab == null)
            {
                this.InitData(instanceDescriptor.InstanceID);
                tab = this.TabControlData.OfType<TabDataInstance>().FirstOrDefault(t => t.Id == instanceDescriptor.InstanceID);
            }

            if (tab != null)
            {
                var instance = tab.Instance;
                new InstanceWorkflowController(this.DataController).UpdateInstance(ref instance);
                tab.Instance = instance;
                this.ActualSelectedTabDataBase = tab;
            }
        }

        /// <summary>
        /// Closes the tab of the given checklist (tab data or instance).
        /// </summary>
        public void RemoveData(object checklist)
        {
            var tab = checklist as TabDataBase
                      ?? this.TabControlData.OfType<TabDataInstance>().FirstOrDefault(t => ReferenceEquals(t.Instance, checklist))
                      ?? (TabDataBase)this.TabControlData.OfType<TabDataProcess>().FirstOrDefault(t => ReferenceEquals(t.Process, checklist));
            if (tab == null)
            {
                return;
            }

            if (tab is TabDataProcess processTab && processTab.Process != null && processTab.Process.IsLockedDatabase == false)
            {
                this.DataController.UnlockProcess(processTab.Id);
            }

            this.TabControlData.Remove(tab);
            if (ReferenceEquals(this.ActualSelectedTabDataBase, tab))
            {
                this.ActualSelectedTabDataBase = this.TabControlData.LastOrDefault();
            }
        }

        public void CloseAllInstances()
        {
            foreach (var tab in this.TabControlData.ToList())
            {
                this.RemoveData(tab);
            }
        }

        /// <summary>
        /// Saves the instance of the actual tab when it has changes.
        /// </summary>
        public bool OnSave()
        {
            if (this.ActualSelectedTabDataBase is TabDataInstance instanceTab && IsDirty(instanceTab.Instance))
            {
                this.DataController.SaveInstance(instanceTab.Instance, false);
                instanceTab.Instance = this.DataController.GetWorkflowInstance(instanceTab.Id);
            }

            return true;
        }

        public void SetOwner(object window)
        {
            this.MainWindow = window;
        }

        /// <summary>
        /// Lets a WPF window opened from a Windows Forms host receive keyboard input (through
        /// System.Windows.Forms.Integration.ElementHost when it is loaded).
        /// </summary>
        public void EnableModelessKeyboardInterop(object window)
        {
            var elementHost = Type.GetType("System.Windows.Forms.Integration.ElementHost, WindowsFormsIntegration");
            var method = elementHost?.GetMethod("EnableModelessKeyboardInterop");
            if (method != null && window != null && method.GetParameters()[0].ParameterType.IsInstanceOfType(window))
            {
                method.Invoke(null, new[] { window });
            }
        }

        /// <summary>
        /// Records a change of an activity property: the activity is marked for the save.
        /// </summary>
        public void UpdateProperty(string name, object checklist, IActivityBase activity)
        {
            if (activity == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(activity.ActivityModifyAction))
            {
                activity.ActivityModifyAction = "ModifyText";
            }

            (activity.Modifications ?? (activity.Modifications = new HashSet<string>())).Add(name);
        }

        /// <summary>
        /// Records a change of a calling function property: the function and its activity are
        /// marked for the save.
        /// </summary>
        public void UpdatePropertyInCallingFunction(string name, IActivityBase activity, ICallingFunction callingFunction)
        {
            if (callingFunction != null && string.IsNullOrEmpty(callingFunction.CallingFunctionModifyAction))
            {
                callingFunction.CallingFunctionModifyAction = "ModifyText";
            }

            this.UpdateProperty(name, null, activity);
        }

        /// <summary>
        /// Creates a task for the instance in the host (the program that runs tasks).
        /// </summary>
        public void CreateTask(IInstanceDescriptor instanceDescriptor)
        {
            var parameters = new Dictionary<string, string>
            {
                { VGSParameterKeys.VGS_INSTANCE_ID.ToString(), instanceDescriptor.InstanceID.ToString(CultureInfo.InvariantCulture) },
                { VGSParameterKeys.VGS_CONTROLFLOW_CREATETASK.ToString(), "1" }
            };
            this.WorkItem?.Services?.Get<IExecutionEnvironmentManager>()?.CallFunction("VGS00001", parameters, out _);
        }

        /// <summary>
        /// Publishes the message to the topic's subscribers from a thread-pool thread.
        /// </summary>
        public void QueuePublishMessageOnThreadPool(string topic, object data)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    this.WorkItem?.RootWorkItem?.EventTopics?[topic]?.Fire(this, new DataEventArgs<object>(data), this.WorkItem, PublicationScope.Global);
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(Core.Diagnostics.TraceCategories.Error, ex);
                }
            });
        }

        #endregion tabs

        #region functions

        /// <summary>
        /// Starts the calling function of the activity in the actual instance tab.
        /// </summary>
        public bool StartFunction(ICallingFunction callingFunction, IActivityBase activity)
        {
            if (callingFunction == null)
            {
                return false;
            }

            var instanceId = (this.ActualSelectedTabDataBase as TabDataInstance)?.Id ?? 0;
            this.DirectStarter.StartFunction(instanceId, activity?.ActivityID ?? 0, callingFunction, new FunctionSetupInfo());
            return true;
        }

        /// <summary>
        /// Starts the first calling function of the activity.
        /// </summary>
        public void StartFunction(IActivityBase activity)
        {
            this.StartFunction(activity?.CallingFunctions.FirstOrDefault(), activity);
        }

        /// <summary>
        /// Starts a function by its key with the given parameters.
        /// </summary>
        public void StartFunction(string functionKey, IList<ICallingParameter> callingParameters)
        {
            var function = new CallingFunction { FunctionKey = functionKey };
            foreach (var parameter in callingParameters)
            {
                function.Parameters.Add(parameter);
            }

            this.StartFunction(function, null);
        }

        public void StartTreeEntryFunction(ITreeEntry treeEntry)
        {
            this.DirectStarter.StartTreeEntryFunction(treeEntry);
        }

        #endregion functions

        /// <summary>
        /// Setup of a function started from the checklist client itself.
        /// </summary>
        private sealed class FunctionSetupInfo : IFunctionSetupInfo
        {
            public string ExecutingDapPgNr => "VGSGUI";
        }
    }
}
