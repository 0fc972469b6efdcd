/*
 * Serves the VGS manager contract by running stored procedures through a ProcedureExecuter. The
 * executer is either passed in or built on first use; when it is built here, it gets its
 * connections from the connection manager of the work item's root. Results come back as XML text,
 * which is deserialized into the VGS data classes; list readers replace a null result with an
 * empty list. Saving an instance reads the stored one first, merges the changed activities into
 * its activity list in tree order, and writes the whole instance back.
 */
namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using System.Linq;

    using Torderel.Framework.Data;
    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.ServiceContracts;

    /// <summary>
    /// Data access of the VGS client: runs the stored procedures of the VGS database
    /// (TORDEREL.p_p_chl_*, scripts in Torderel.VGS.Data/sql) through the connection that the
    /// framework's connection manager hands out under <see cref="ConnectionKey"/>, and answers the
    /// VGS service contract (IVGSManager) with them where no remote VGS service is registered.
    /// Lists and objects travel as XML of the Torderel.VGS data classes.
    /// </summary>
    public class DataController : IVGSManager
    {
        /// <summary>
        /// Key of the VGS database connection (connectionStrings entry with its providerName).
        /// </summary>
        public const string ConnectionKey = "Torderel.VGS";

        /// <summary>
        /// Used only to reach the connection manager; null when the executer constructor was used.
        /// </summary>
        private readonly WorkItem workItem;
        /// <summary>
        /// Not readonly because Executer fills it on first use when no executer was passed in.
        /// </summary>
        private ProcedureExecuter executer;

        public DataController(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// A data controller on the given procedure runner.
        /// </summary>
        public DataController(ProcedureExecuter executer)
        {
            this.executer = executer;
        }

        /// <summary>
        /// Built on first access with CreateConnection as its connection factory; with the executer
        /// constructor, workItem is null, so that factory would throw.
        /// </summary>
        private ProcedureExecuter Executer => this.executer ?? (this.executer = new ProcedureExecuter(CreateConnection));

        #region tree

        public ITreeEntryList GetTreeEntryList(IDictionary<VGSParameterKeys, string> parameters)
        {
            // A null result becomes an empty TreeEntryList, so callers never get null.
            return DataSerializer.Deserialize<TreeEntryList>(this.Executer.Read<ITreeEntryList>(parameters)) ?? new TreeEntryList();
        }

        /// <summary>
        /// C# cannot overload on return type alone, so the raw-XML form is an explicit interface
        /// member, reachable only through an IVGSManager reference.
        /// </summary>
        string IVGSManager.GetTreeEntryList(IDictionary<VGSParameterKeys, string> parameters)
        {
            return this.Executer.Read<ITreeEntryList>(parameters);
        }

        public void SaveTreeEntryList(string serializedTreeEntries)
        {
            this.Executer.Write<ITreeEntryList>(new Dictionary<VGSParameterKeys, string> { { VGSParameterKeys.XmlTextString, serializedTreeEntries } });
        }

        public void SaveTreeEntryList(ITreeEntryList treeEntries)
        {
            // The `as` cast turns any implementation other than TreeEntryList into null before it
            // is serialized.
            SaveTreeEntryList(DataSerializer.Serialize(treeEntries as TreeEntryList));
        }

        #endregion tree

        #region processes

        /// <summary>
        /// A process version (0 = the newest one), locked for editing when asked.
        /// </summary>
        public IProcess GetProcess(int processId, int version, bool lockProcess)
        {
            // Null XML or an empty list gives a null process; otherwise the first entry is used.
            var process = DataSerializer.Deserialize<ProcessList>(SelectProcess(processId, version))?.FirstOrDefault();
            if (process != null && lockProcess)
            {
                // IsLockedEditing is true when the lock was refused, for example when LockProcess
                // returns false.
                process.IsLockedEditing = !LockProcess(processId);
            }

            return process;
        }

        /// <summary>
        /// VGS service form: ProcessID and ProcessVersion from the parameters, the result
        /// compressed.
        /// </summary>
        string IVGSManager.GetProcess(IDictionary<VGSParameterKeys, string> parameters)
        {
            // A missing or non-numeric id or version becomes 0, and version 0 asks for the newest
            // one.
            var xml = SelectProcess(IntOf(parameters, VGSParameterKeys.ProcessID), IntOf(parameters, VGSParameterKeys.ProcessVersion));
            // A null result is replaced by an empty list's XML, so the caller always gets a
            // compressed string.
            return DataCompressor.CompressString(xml ?? DataSerializer.Serialize(new ProcessList()));
        }

        /// <summary>
        /// Saves the processes (XML of a ProcessList under XMLData or Process) with the action
        /// given under TableAction or ModifyAction.
        /// </summary>
        public void SaveProcess(IDictionary<VGSParameterKeys, string> parameters)
        {
            // XMLData wins over Process, and TableAction over ModifyAction; if neither key is
            // present, null is passed on.
            var xml = ValueOf(parameters, VGSParameterKeys.XMLData) ?? ValueOf(parameters, VGSParameterKeys.Process);
            var action = ValueOf(parameters, VGSParameterKeys.TableAction) ?? ValueOf(parameters, VGSParameterKeys.ModifyAction);
            this.Executer.Execute(
                "TORDEREL.p_p_chl_Save_Vorlage",
                Tuple.Create("XMLText", SqlDbType.NText, (object)xml),
                Tuple.Create("Action", SqlDbType.NVarChar, (object)action));
        }

        /// <summary>
        /// The stored versions of the processes with the given unique ids.
        /// </summary>
        public IProcessDescriptorList GetProcessDescriptors(IList<string> processUniqueIds)
        {
            var xml = this.Executer.Execute(
                "TORDEREL.p_p_chl_Select_Vorlagenversionen",
                Tuple.Create("Guids", SqlDbType.NVarChar, (object)string.Join(",", processUniqueIds ?? new List<string>())));
            return DataSerializer.Deserialize<ProcessDescriptorList>(xml) ?? new ProcessDescriptorList();
        }

        public bool LockProcess(int processId)
        {
            return SetProcessLock(processId, true);
        }

        public bool UnlockProcess(int processId)
        {
            return SetProcessLock(processId, false);
        }

        /// <summary>
        /// The legacy export form (Vorlage/VL) of a released process version.
        /// </summary>
        public string GetExportItem(int processId, int version)
        {
            var process = GetProcess(processId, version, false);
            // Without a stored process there is nothing to convert, so null is returned.
            return process == null ? null : LegacyProcessFormat.ToVorlage(process);
        }

        #endregion processes

        #region qualifications

        public IList<IQualification> GetQualificationList()
        {
            var xml = this.Executer.Execute("TORDEREL.p_p_chl_Select_Qualifikation");
            return DataSerializer.Deserialize<QualificationList>(xml) ?? new QualificationList();
        }

        /// <summary>
        /// Saves the qualifications with the given action (Insert, Update, Delete).
        /// </summary>
        public bool SaveQualifications(string action, IList<IQualification> qualifications)
        {
            // Copied into a concrete QualificationList so that class is what gets serialized; a
            // null argument throws in the foreach.
            var list = new QualificationList();
            foreach (var qualification in qualifications)
            {
                list.Add(qualification);
            }

            this.Executer.Execute(
                "TORDEREL.p_p_chl_Save_Qualifikation",
                Tuple.Create("XMLText", SqlDbType.NText, (object)DataSerializer.Serialize(list)),
                Tuple.Create("Action", SqlDbType.NVarChar, (object)action));
            // True whenever Execute returns; failures can only surface as exceptions.
            return true;
        }

        #endregion qualifications

        #region instances

        public IInstance GetWorkflowInstance(int instanceId)
        {
            var xml = this.Executer.Execute("TORDEREL.p_p_chl_Select_Instanz", Tuple.Create("InID", SqlDbType.Int, (object)instanceId));
            // Unlike the list readers, no empty fallback is substituted here.
            return DataSerializer.Deserialize<Instance>(xml);
        }

        public IInstanceDescriptorList GetWorkflowInstances(int instanceId)
        {
            // Formatted with the invariant culture so that NullableIntOf can parse it back the
            // same way.
            return GetWorkflowInstances(new Dictionary<VGSParameterKeys, string> { { VGSParameterKeys.INT_INSTANCEID, instanceId.ToString(CultureInfo.InvariantCulture) } }, InstanceType.All);
        }

        /// <summary>
        /// The instance descriptors matching the keys (instance, process, order, sub-order,
        /// phantasy id, name and period) and the instance type.
        /// </summary>
        public IInstanceDescriptorList GetWorkflowInstances(IDictionary<VGSParameterKeys, string> instanceKeys, InstanceType instanceType)
        {
            // Each absent or non-numeric key becomes a null parameter, so the procedure receives
            // null for any key the caller left out; STR_PROCESSID is parsed as an int despite its
            // prefix.
            var xml = this.Executer.Execute(
                "TORDEREL.p_p_chl_Select_Instanzen",
                Tuple.Create("InID", SqlDbType.Int, (object)NullableIntOf(instanceKeys, VGSParameterKeys.INT_INSTANCEID)),
                Tuple.Create("VlID", SqlDbType.Int, (object)NullableIntOf(instanceKeys, VGSParameterKeys.STR_PROCESSID)),
                Tuple.Create("AuftragID", SqlDbType.Int, (object)NullableIntOf(instanceKeys, VGSParameterKeys.INT_ORDERID)),
                Tuple.Create("TeilauftragID", SqlDbType.Int, (object)NullableIntOf(instanceKeys, VGSParameterKeys.INT_SUBORDERID)),
                Tuple.Create("PhantasyID", SqlDbType.NVarChar, (object)ValueOf(instanceKeys, VGSParameterKeys.STR_PHANTASYID)),
                Tuple.Create("Name", SqlDbType.NVarChar, (object)ValueOf(instanceKeys, VGSParameterKeys.NAME)),
                Tuple.Create("Jahr", SqlDbType.Int, (object)NullableIntOf(instanceKeys, VGSParameterKeys.INT_INSTANCEYEAR)),
                Tuple.Create("Monat", SqlDbType.Int, (object)NullableIntOf(instanceKeys, VGSParameterKeys.INT_INSTANCEMONTH)),
                Tuple.Create("Typ", SqlDbType.Int, (object)(int)instanceType));
            return DataSerializer.Deserialize<InstanceDescriptorList>(xml) ?? new InstanceDescriptorList();
        }

        /// <summary>
        /// The instances of the same process and order (or client) that come before the given one.
        /// </summary>
        public IList<IInstanceDescriptor> GetPredecessorWorkflowInstances(IInstanceDescriptor instanceDescriptor)
        {
            // The process is always a key; the order is added only when the descriptor has one.
            var keys = new Dictionary<VGSParameterKeys, string> { { VGSParameterKeys.STR_PROCESSID, instanceDescriptor.ProcessID.ToString(CultureInfo.InvariantCulture) } };
            if (instanceDescriptor.InstanceOrderID.HasValue)
            {
                keys.Add(VGSParameterKeys.INT_ORDERID, instanceDescriptor.InstanceOrderID.Value.ToString(CultureInfo.InvariantCulture));
            }

            // The given instance is excluded; the client must match; years compare with null as 0,
            // and `<=` keeps same-year instances. With a year of 2021, instances from 2020 and
            // 2021 are kept and 2022 is dropped.
            return GetWorkflowInstances(keys, InstanceType.All)
                .Where(i => i.InstanceID != instanceDescriptor.InstanceID
                            && i.InstanceClient == instanceDescriptor.InstanceClient
                            && (i.InstanceYear ?? 0) <= (instanceDescriptor.InstanceYear ?? 0))
                .ToList();
        }

        /// <summary>
        /// Creates an instance as described (process, client, order, period) and returns its
        /// stored descriptor.
        /// </summary>
        public IInstanceDescriptor CreateWorkflowInstance(IInstanceDescriptor instanceDescriptor)
        {
            // The procedure takes list XML, so the single descriptor is wrapped; the first
            // returned entry, or null, is the result.
            var list = new InstanceDescriptorList { instanceDescriptor };
            var xml = this.Executer.Execute("TORDEREL.p_p_chl_Create_Instanz", Tuple.Create("XMLText", SqlDbType.NText, (object)DataSerializer.Serialize(list)));
            return DataSerializer.Deserialize<InstanceDescriptorList>(xml)?.FirstOrDefault();
        }

        /// <summary>
        /// Saves the instance's changes into the stored instance: activities marked Remove are
        /// deleted, the others replace the stored ones of the same unique id or are added after
        /// their predecessor (else their parent); the adjusted flags, and a version when given,
        /// are taken over. A full instance saves as a whole.
        /// </summary>
        public void SaveInstance(IInstance instance, bool release)
        {
            // Only a positive id is looked up; a stored object that is not an Instance counts as
            // absent.
            var stored = instance.InstanceID > 0 ? this.GetWorkflowInstance(instance.InstanceID) as Instance : null;
            // With nothing stored, the argument itself is saved; the direct cast throws if it is
            // not an Instance.
            var toSave = stored == null ? (Instance)instance : Merge(stored, instance);
            this.Executer.Execute(
                "TORDEREL.p_p_chl_Save_Instanz",
                Tuple.Create("XMLText", SqlDbType.NText, (object)DataSerializer.Serialize(toSave)),
                Tuple.Create("Freigabe", SqlDbType.Bit, (object)release));
        }

        private static Instance Merge(Instance stored, IInstance changes)
        {
            // Only ActivityInstance entries of the changes take part; any other activity type is
            // ignored.
            foreach (var activity in changes.ActivitiesBase.OfType<ActivityInstance>())
            {
                // Matched by ActivityUniqueID; -1 when the stored list has no such activity.
                var index = stored.ActivitiesBase.ToList().FindIndex(a => a.ActivityUniqueID == activity.ActivityUniqueID);
                // An exact, case-sensitive comparison with "Remove".
                if (activity.ActivityModifyAction == "Remove")
                {
                    // Removing an activity the stored instance lacks does nothing.
                    if (index >= 0)
                    {
                        stored.ActivitiesBase.RemoveAt(index);
                    }

                    continue;
                }

                // The serialize/deserialize round trip gives a separate object, so clearing its
                // action and re-pointing its instance id leaves the caller's activity unchanged.
                var copy = DataSerializer.Deserialize<ActivityInstance>(DataSerializer.Serialize(activity));
                copy.ActivityModifyAction = null;
                copy.ActivityInstanzID = stored.InstanceID;
                if (index >= 0)
                {
                    // Replacing in place keeps the activity at its stored position.
                    stored.ActivitiesBase[index] = copy;
                }
                else
                {
                    stored.ActivitiesBase.Insert(InsertPosition(stored, copy), copy);
                }
            }

            // Both flags are always taken from the changes, even when no activity changed.
            stored.IsAngepasstInstance = changes.IsAngepasstInstance;
            stored.IsAngepasstProcess = changes.IsAngepasstProcess;
            // A version of 0 or less keeps the stored version and update version.
            if (changes.Version > 0)
            {
                stored.Version = changes.Version;
                stored.UpdateVersion = changes.UpdateVersion;
            }

            return stored;
        }

        /// <summary>
        /// After the predecessor and its subtree, else right after the parent, else at the end.
        /// </summary>
        private static int InsertPosition(Instance instance, IActivityBase activity)
        {
            var activities = instance.ActivitiesBase;
            // A predecessor id of 0 means none; the lookup is by ActivityID, not by unique id.
            var previous = activity.ActivityVorgaengerID == 0 ? -1 : activities.ToList().FindIndex(a => a.ActivityID == activity.ActivityVorgaengerID);
            if (previous >= 0)
            {
                var position = previous + 1;
                // The predecessor's subtree is skipped, meaning entries deeper than its
                // ActivityEbene. With levels [1,2,2,1] and the predecessor at index 0, position
                // moves from 1 past indexes 1 and 2 and stops at 3.
                while (position < activities.Count && activities[position].ActivityEbene > activities[previous].ActivityEbene)
                {
                    position++;
                }

                return position;
            }

            var parent = activity.ActivityParentID == 0 ? -1 : activities.ToList().FindIndex(a => a.ActivityID == activity.ActivityParentID);
            // Goes right after the parent as its first child, or at the end when neither
            // predecessor nor parent is found.
            return parent >= 0 ? parent + 1 : activities.Count;
        }

        public void SaveActivity(IActivityInstance activity)
        {
            // Keyed under XMLText, unlike the XmlTextString key used for trees; the direct cast
            // throws for a non-ActivityInstance.
            this.Executer.Write<IActivityInstance>(new Dictionary<VGSParameterKeys, string> { { VGSParameterKeys.XMLText, DataSerializer.Serialize((ActivityInstance)activity) } });
        }

        #endregion instances

        #region services

        public string GetConvertedListOfIDs(string serializedConverterItems, string converterType)
        {
            // The procedure's output is returned unchanged.
            return this.Executer.Execute(
                "TORDEREL.p_p_chl_Convert_IDs",
                Tuple.Create("XMLText", SqlDbType.NText, (object)serializedConverterItems),
                Tuple.Create("ConverterType", SqlDbType.NVarChar, (object)converterType));
        }

        public void SetFunctionCallData(string xml, Guid guid)
        {
            this.Executer.Execute(
                "TORDEREL.p_p_chl_Save_Funktionsaufruf",
                Tuple.Create("Guid", SqlDbType.NVarChar, (object)guid.ToString()),
                Tuple.Create("XMLText", SqlDbType.NText, (object)xml));
        }

        #endregion services

        private string SelectProcess(int processId, int version)
        {
            return this.Executer.Execute(
                "TORDEREL.p_p_chl_Select_Vorlage",
                Tuple.Create("VlID", SqlDbType.Int, (object)processId),
                Tuple.Create("Version", SqlDbType.Int, (object)version));
        }

        private bool SetProcessLock(int processId, bool locked)
        {
            var result = this.Executer.Execute(
                "TORDEREL.p_p_chl_Lock_Vorlage",
                Tuple.Create("VlID", SqlDbType.Int, (object)processId),
                Tuple.Create("Sperren", SqlDbType.Bit, (object)locked));
            // The lock counts as set only when the procedure returns exactly "1"; null or any
            // other text gives false.
            return result == "1";
        }

        private DbConnection CreateConnection()
        {
            // A missing work item, root, service collection or manager all end in null and so in
            // the exception below.
            var connectionManager = this.workItem?.RootWorkItem?.Services?.Get<IConnectionManager>();
            if (connectionManager == null)
            {
                throw new InvalidOperationException("No connection manager: the VGS database cannot be reached.");
            }

            return connectionManager.Get<DbConnection>(ConnectionKey);
        }

        private static string ValueOf(IDictionary<VGSParameterKeys, string> parameters, VGSParameterKeys key)
        {
            // A null dictionary or a missing key gives null.
            return parameters != null && parameters.TryGetValue(key, out var value) ? value : null;
        }

        private static int? NullableIntOf(IDictionary<VGSParameterKeys, string> parameters, VGSParameterKeys key)
        {
            // NumberStyles.Integer allows surrounding blanks and a sign: " -7 " gives -7, while
            // "4x" and null give null.
            return int.TryParse(ValueOf(parameters, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : (int?)null;
        }

        private static int IntOf(IDictionary<VGSParameterKeys, string> parameters, VGSParameterKeys key)
        {
            // Missing or unparsable values become 0.
            return NullableIntOf(parameters, key) ?? 0;
        }
    }
}
