using System;
using System.Collections.Generic;
using System.Linq;

using Torderel.VGS.Core;
using Torderel.VGS.Constants;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;


namespace Torderel.VGS.BusinessCore.MainController.Business
{
    public sealed class InstanceSynchronizer
    {
        private IInstance Instance { get; }

        public SynchronizationState SynchronizationState { get; set; }

        public InstanceSynchronizer(IInstance instance)
        {
            Instance = instance;
            SynchronizationState = SynchronizationState.None;
        }

        public IInstance CreateInstanceForDataSaving()
        {
            // The save instance holds only activities that carry an action. Individual ones are
            // kept whole, while template ones are reduced to a short record further down.
            IInstance saveInstance = new Instance(Instance.ActivitiesInstance.Where(a => a.IsIndividuell && !String.IsNullOrEmpty(a.ActivityModifyAction)));
            saveInstance.ActivitiesBase.AddRange(Instance.RemovedActivities);

            saveInstance.InstanceID = Instance.InstanceID;

            // Keeps at most one history entry per individual activity: the newest one whose Value
            // is "6".
            RemoveAllButLatesEntfaelltFolgeHistoryInfo(saveInstance);

            foreach (IActivityInstance activity in Instance.ActivitiesInstance.Where(a => !a.IsIndividuell && !String.IsNullOrEmpty(a.ActivityModifyAction)))
            {
                // The short record carries only IDs, status, action and the newest "6" history
                // entry.
                IActivityInstance priorActivity = new ActivityInstance();

                // The record's instance ID is set to this instance's ID, not copied from the
                // activity.
                priorActivity.ActivityInstanzID = Instance.InstanceID;
                priorActivity.ActivityID = activity.ActivityID;
                priorActivity.ActivityUniqueID = activity.ActivityUniqueID;
                priorActivity.ActivityStatus = activity.ActivityStatus;

                priorActivity.ActivityModifyAction = activity.ActivityModifyAction;

                IHistoryInfo entfaelltFolge =
                    (from h in activity.HistoryInfo
                        where h.Value == "6"
                        orderby h.HistoryDate descending
                        select h).FirstOrDefault();
                if (entfaelltFolge != null)
                {
                    priorActivity.HistoryInfo.Add(entfaelltFolge);
                }

                saveInstance.ActivitiesBase.Add(priorActivity);
            }

            // This relies on the enum order. Any state at or above Process writes back the process
            // flag and the version, and it prefers UpdateVersion when one is set.
            if (SynchronizationState >= SynchronizationState.Process)
            {
                saveInstance.IsAngepasstProcess = true;
                saveInstance.IsAngepasstInstance = Instance.IsAngepasstInstance;
                saveInstance.Version = Instance.UpdateVersion ?? Instance.Version;
                saveInstance.UpdateVersion = null;
            }

            if (SynchronizationState >= SynchronizationState.Instance)
            {
                saveInstance.IsAngepasstInstance = true;
            }

            return saveInstance;
        }

        private static void RemoveAllButLatesEntfaelltFolgeHistoryInfo(IInstance saveInstance)
        {
            foreach (IActivityInstance activity in saveInstance.ActivitiesInstance.Where(a => a.IsIndividuell))
            {
                IHistoryInfo hi =
                    (from h in activity.HistoryInfo
                     where h.Value == "6"
                     orderby h.HistoryDate descending
                     select h).FirstOrDefault();

                activity.HistoryInfo.Clear();

                if (hi != null)
                {
                    activity.HistoryInfo.Add(hi);
                }
            }
        }

        public void AdjustInstancePredecessorToProcess(IProcess process)
        {
            // Only individual activities whose instance predecessor is missing or not individual
            // are handled. A chain of individual activities is anchored through its first member,
            // and the rest follow it.
            foreach (var activity in Instance.ActivitiesInstance.Where(a => a.IsIndividuell && (!(Instance.ActivitiesBase.GetPredecessor(a) is IActivityInstance instancePredecessor) || !instancePredecessor.IsIndividuell)))
            {
                var instancePredecessor = Instance.ActivitiesBase.GetPredecessor(activity) as IActivityInstance;

                // The where clause already excludes these, so this check repeats the same rule.
                if (instancePredecessor != null && instancePredecessor.IsIndividuell) continue;

                if (activity.ActivityVorgaengerID != 0)
                {
                    if (process.ActivitiesBase.GetPredecessor(activity) == null)
                    {
                        IActivityBase firstExistingPredecessor = GetFirstExistingPredecessor(process, activity);
                        // Only a container may serve as the new predecessor. Any other result,
                        // including null, sets the predecessor to 0.
                        activity.ActivityVorgaengerID = firstExistingPredecessor?.ActivityType == ActivityType.Container
                            ? firstExistingPredecessor.ActivityID
                            : 0;
                 
                        activity.ActivityModifyAction = SqlAction.ModifyStructure.ToString();
                    }
                    else
                    {
                        // Finds the process activity that shares this predecessor. If that
                        // activity is absent from the instance, the individual activity is moved
                        // after it.
                        IActivityBase processPredecessor = process.ActivitiesBase.FirstOrDefault(a => a.ActivityVorgaengerID == activity.ActivityVorgaengerID);
                        if (processPredecessor != null)
                        {
                            if (Instance.ActivitiesBase.All(a => a.ActivityID != processPredecessor.ActivityID))
                            {
                                activity.ActivityVorgaengerID = processPredecessor.ActivityID;
                                activity.ActivityModifyAction = SqlAction.ModifyStructure.ToString();
                            }
                        }
                    }
                }
                else
                {
                    var parent = process.ActivitiesBase.GetParent(activity);
                    var instanceChildren = Instance.ActivitiesBase.GetChildActivities(parent);
                    var processChildren = process.ActivitiesBase.GetChildActivities(parent).Where(p => p.ActivityType != ((byte) ActivityType.Tätigkeit));

                    IActivityBase processChild = null;
                    // Takes the last non-Tätigkeit process child that comes before the first child
                    // already present in the instance. If the very first process child already
                    // exists, processChild stays null and nothing changes.
                    foreach (IActivityBase child in processChildren)
                    {
                        if (instanceChildren.Any(c => c.ActivityUniqueID == child.ActivityUniqueID))
                            break;
                        else
                            processChild = child;
                    }

                    if (processChild != null)
                    {
                        activity.ActivityVorgaengerID = processChild.ActivityID;
                        activity.ActivityModifyAction = SqlAction.ModifyStructure.ToString();
                    }
                }
            }

            SynchronizationState = SynchronizationState.Process;
        }

        /// <summary>
        /// Walks backwards through the instance until it reaches an individual activity, runs out
        /// of predecessors (null), or finds a predecessor that the process also has under the same
        /// unique ID.
        /// </summary>
        private IActivityBase GetFirstExistingPredecessor(IProcess process, IActivityBase activity)
        {
            while (true)
            {
                var instancePredecessor = Instance.ActivitiesBase.GetPredecessor(activity) as IActivityInstance;
                if (instancePredecessor == null || instancePredecessor.IsIndividuell)
                {
                    return instancePredecessor;
                }
                var processPredecessor = process.ActivitiesBase.FirstOrDefault(a => a.ActivityUniqueID == instancePredecessor.ActivityUniqueID);
                if (processPredecessor != null)
                {
                    return processPredecessor;
                }
                activity = instancePredecessor;
            }
        }

        public void SynchronizeActivities(IInstance priorInstance, ActivityRhythm rhythm)
        {
            if (priorInstance != null)
            {
                // The list is shared by both steps: matched entries are removed from it in
                // between, and it is cleared at the end.
                var priorActivitesToProcess = priorInstance.ActivitiesInstance.Where(a => a.ActivityRhythmusInternal == (byte)rhythm && a.IsIndividuell).ToList();

                SynchronizeExistingActivities(priorInstance, rhythm, priorActivitesToProcess);
                InsertNewActivities(priorInstance, priorActivitesToProcess);

                // Runs after both steps so that positions recalculated from the inserts and moves
                // are marked as structure changes.
                SetModifyStructureForIndividuellActivities(Instance.RecalcActivities());

                priorActivitesToProcess.Clear();
            }

            DetermineSynchronizationState(rhythm);
        }

        private void SynchronizeExistingActivities(IInstance priorInstance, ActivityRhythm rhythmus, ICollection<IActivityInstance> priorActivitesToProcess)
        {
            // The flag makes this status pass run only once per synchronizer, even when
            // SynchronizeActivities is called for several rhythms.
            if ((this.SynchronizationState & SynchronizationState.CheckEntfaelltFolge) == 0)
            {
                foreach (IActivityInstance priorActivity in priorInstance.ActivitiesInstance.Where(a => !a.IsIndividuell))
                {
                    if (priorActivity.ActivityStatus == (int)VGSCheckState.Entfaellt_Folge)
                    {
                        ReplaceActivityStatus(priorActivity, VGSCheckState.Offen, VGSCheckState.Entfaellt_Folge);
                    }

                }
                this.SynchronizationState |= SynchronizationState.CheckEntfaelltFolge;
            }

            foreach (IActivityInstance activity in Instance.ActivitiesInstance.Where(a => a.ActivityRhythmus == (byte)rhythmus && !a.IsAngelegt && a.IsIndividuell))
            {
                IActivityInstance priorActivity = priorActivitesToProcess.FirstOrDefault(p => p.ActivityUniqueID == activity.ActivityUniqueID);
                // An activity the prior period no longer has is removed, unless it is itself a
                // pending insert. Its calls are cleared so that none are saved with it.
                if (priorActivity == null && activity.ActivityModifyAction != SqlAction.Insert.ToString())
                {
                    Instance.Remove(activity);
                    Instance.RemovedActivities.Add(activity);
                    activity.CallingFunctions.Clear();
                    activity.ActivityModifyAction = SqlAction.Remove.ToString();
                }
                else if (priorActivity != null)
                {
                    // An activity marked Insert keeps Insert whatever else changes, because a text
                    // or structure mark would make the save treat it as an existing row.
                    bool isInsert = activity.ActivityModifyAction == SqlAction.Insert.ToString();

                    if (activity.ActivityName != priorActivity.ActivityName)
                    {
                        activity.ActivityName = priorActivity.ActivityName;
                        activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyText.ToString();
                    }
                    if (activity.ActivityDetail != priorActivity.ActivityDetail)
                    {
                        activity.ActivityDetail = priorActivity.ActivityDetail;
                        activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyText.ToString();
                    }
                    if (activity.ActivityZielNutzen != priorActivity.ActivityZielNutzen)
                    {
                        activity.ActivityZielNutzen = priorActivity.ActivityZielNutzen;
                        activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyText.ToString();
                    }
                    if (activity.Qualification != priorActivity.Qualification)
                    {
                        activity.Qualification = priorActivity.Qualification;
                        activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyText.ToString();
                    }

                    if (MoveActivity(activity, priorActivity, priorInstance))
                    {
                        activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyStructure.ToString();
                    }

                    // Every current call is marked for removal, and the prior calls are then added
                    // as fresh copies, so the calls end up matching the prior period.
                    foreach (ICallingFunction cf in activity.CallingFunctions)
                    {
                        cf.CallingFunctionModifyAction = SqlAction.Remove.ToString();
                        activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyStructure.ToString();
                    }

                    foreach (ICallingFunction cf in priorActivity.CallingFunctions)
                    {
                        // Calls that carry the FolgeNummer parameter are not copied.
                        if (!cf.ExistsParameter(VGSParameterKeys.FolgeNummer))
                        {
                            // The serialize round trip makes a separate copy, so preparing it for
                            // insert leaves the prior instance's call untouched.
                            ICallingFunction insertedPriorCallingFunction = DataSerializer.Deserialize<ICallingFunction>(DataSerializer.Serialize(cf));
                            PrepareCallingFunctionForInsert(insertedPriorCallingFunction);
                            activity.CallingFunctions.Add(insertedPriorCallingFunction);
                            activity.ActivityModifyAction = isInsert ? SqlAction.Insert.ToString() : SqlAction.ModifyStructure.ToString();
                        }
                    }
                    if (priorActivity.ActivityStatus == (int)VGSCheckState.Entfaellt_Folge)
                    {
                        ReplaceActivityStatus(priorActivity, VGSCheckState.Offen, VGSCheckState.Entfaellt_Folge);
                    }

                    // Whatever is left in this list after the loop is treated as new and inserted
                    // by InsertNewActivities.
                    priorActivitesToProcess.Remove(priorActivity);
                }
            }
        }

        private void ReplaceActivityStatus(IActivityInstance priorActivity, VGSCheckState oldValue, VGSCheckState newValue)
        {
            var activity = Instance.ActivitiesInstance.FirstOrDefault(a => a.ActivityUniqueID == priorActivity.ActivityUniqueID
                                                                           && a.ActivityStatus == (int) oldValue);
            if (activity != null)
            {
                activity.ActivityStatus = (short) newValue;

                activity.ActivityModifyAction = activity.ActivityModifyAction == SqlAction.Insert.ToString()
                    ? SqlAction.Insert.ToString()
                    : SqlAction.ModifyText.ToString();

                // Only the first history entry of the prior activity is carried over.
                var historyInfo = priorActivity.HistoryInfo.FirstOrDefault();
                if (historyInfo != null)
                {
                    activity.HistoryInfo.Add(historyInfo);
                }
            }
        }

        private void InsertNewActivities(IInstance priorInstance, IEnumerable<IActivityInstance> priorActivitesToProcess)
        {
            foreach (IActivityInstance priorActivity in priorActivitesToProcess)
            {
                if (Instance.ActivitiesBase.All(a => a.ActivityUniqueID != priorActivity.ActivityUniqueID))
                {
                    // A deep copy made through serialization, so the new activity shares no
                    // objects with the prior period.
                    IActivityInstance activity = DataSerializer
                        .Deserialize<IActivityInstance>(
                            DataSerializer.Serialize(priorActivity));
                    activity.ActivityInstanzID = Instance.InstanceID;
                    activity.ActivityModifyAction = SqlAction.Insert.ToString();

                    // new Activities must only be set to "Entfaellt_Folge" if this activity has this status, to support a changed xor type by informing the responsible uses of entfaellt folge
                    activity.ActivityStatus = priorActivity.ActivityStatus == (int)VGSCheckState.Entfaellt_Folge ? priorActivity.ActivityStatus : (short)VGSCheckState.Offen;

                    // The copy starts fresh: not created, not master, and without the prior
                    // remark.
                    activity.IsAngelegt = false;
                    activity.IsMaster = false;
                    activity.ActivityAnmerkung = null;

                    foreach (ICallingFunction cf in activity.CallingFunctions)
                    {
                        if (!cf.ExistsParameter(VGSParameterKeys.FolgeNummer))
                        {
                            PrepareCallingFunctionForInsert(cf);
                        }
                    }

                    // The return value is ignored, since the activity is already marked Insert.
                    MoveActivity(activity, priorActivity, priorInstance);
                }
            }
        }

        private static void SetModifyStructureForIndividuellActivities(IEnumerable<IActivityBase> activities)
        {
            // Only activities with no action yet get one, so the Insert check inside can never be
            // true here.
            foreach (IActivityBase activity in activities.Where(a => String.IsNullOrEmpty(a.ActivityModifyAction)))
            {
                if (((activity as IActivityInstance)?.IsIndividuell ?? false)
                    && activity.ActivityModifyAction != SqlAction.Insert.ToString())
                {
                    activity.ActivityModifyAction = SqlAction.ModifyStructure.ToString();
                }
            }
        }

        private bool MoveActivity(IActivityBase activity, IActivityBase priorActivity, IInstance priorInstance)
        {
            int index = Instance.ActivitiesBase.IndexOf(activity);
            // The removed list holds the activity and its whole subtree. It is removed before the
            // anchor is looked up, so the subtree can never be chosen as its own anchor.
            IList<IActivityBase> removedActivities = Instance.Remove(activity); //removes activity and all children. All children will be used for move.

            // set desired level according to prior activity
            activity.ActivityEbene = priorActivity.ActivityEbene;

            IActivityBase closestPredecessorFromPriorInstance = TryFindClosestPredecessorFromPriorInstance(priorActivity, priorInstance);

            IActivityBase insertAfterPredecessor = closestPredecessorFromPriorInstance != null
                ? GetActivityForInsertAfterPredecessor(activity, closestPredecessorFromPriorInstance)
                : TryGetActivityFromContainerBySourceId(priorInstance.ActivitiesBase, priorActivity.ActivityParentID);

            // When no anchor is found, the activity goes after the first entry, so ActivitiesBase
            // must not be empty here.
            Instance.Insert(insertAfterPredecessor ?? Instance.ActivitiesBase[0], activity);

            InsertRemovedChildren(removedActivities);

            // Reports a move only when the list index changed. For example, an activity removed
            // from index 7 and reinserted at index 7 counts as unmoved, even if its level changed.
            return index != Instance.ActivitiesBase.IndexOf(activity);
        }

        private void InsertRemovedChildren(IList<IActivityBase> removedActivities)
        {
            // Index 0 is the moved activity itself, which the caller has already reinserted. Each
            // later entry goes directly after the one before it, so the subtree keeps its order
            // under its new position. A list with zero or one entry inserts nothing.
            for (int i = 1; i <= removedActivities.Count - 1; i++)
            {
                IActivityBase current = removedActivities[i];
                IActivityBase predecessor = removedActivities[i - 1];
                Instance.Insert(predecessor, current);
            }
        }

        private IActivityBase TryFindClosestPredecessorFromPriorInstance(IActivityBase priorActivity, IInstance priorInstance)
        {
            IActivityBase closestPredecessorFromPriorInstance =
                TryGetActivityFromContainerBySourceId(priorInstance.ActivitiesBase, priorActivity.ActivityVorgaengerID);

            if (closestPredecessorFromPriorInstance == null)
            {
                IList<IActivityBase> priorSiblings = priorInstance.ActivitiesBase.GetSiblings(priorActivity);

                // Walks the earlier siblings from nearest to farthest and stops at the first one
                // that maps to a container in this instance.
                for (int j = priorSiblings.IndexOf(priorActivity) - 1; j >= 0; j--)
                {
                    closestPredecessorFromPriorInstance =
                        TryGetActivityFromContainerBySourceId(priorInstance.ActivitiesBase, priorSiblings[j].ActivityID);

                    if (closestPredecessorFromPriorInstance != null) break;
                }
            }
            return closestPredecessorFromPriorInstance;
        }

        private  IActivityBase GetActivityForInsertAfterPredecessor(IActivityBase activity, IActivityBase predecessor)
        {
            IActivityBase insertAfterPredecessor = null;

            // get parent from existing instance (based on ActivityUniqueId, we have the information about the parent but not the parent ID (activity ID)
            IActivityBase parent = Instance.ActivitiesBase.GetParent(activity);

            // On the same level, or directly under the predecessor, the activity goes after the
            // predecessor's last descendant. That way it does not land inside the predecessor's
            // subtree.
            if (activity.ActivityEbene == predecessor.ActivityEbene || predecessor == parent)
            {
                insertAfterPredecessor = Instance.ActivitiesBase.GetDescandantActivities(predecessor).LastOrDefault();
            }
            else if (activity.ActivityEbene > predecessor.ActivityEbene && parent != null)
            {
                // On a deeper level, it goes just before the parent's next sibling, which means at
                // the end of the parent's block.
                IActivityBase nextSibling = Instance.ActivitiesBase.GetNextSibling(parent);
                if (nextSibling != null)
                {
                    int index = Instance.ActivitiesBase.IndexOf(nextSibling) - 1;
                    insertAfterPredecessor = Instance.ActivitiesBase[index];
                }
            }

            // Falls back to the predecessor itself when no better position was found.
            return insertAfterPredecessor ?? predecessor;
        }

        /// <summary>
        /// Looks up the source activity by ID, then returns the matching container in this instance
        /// by unique ID. A missing ID or a non-container gives null.
        /// </summary>
        private IActivityBase TryGetActivityFromContainerBySourceId(IEnumerable<IActivityBase> source, int sourceActivityId)
        {
            IActivityBase sourceActivity = source.FirstOrDefault(a => a.ActivityID == sourceActivityId);

            return
                Instance.ActivitiesInstance
                    .FirstOrDefault(a => a.ActivityUniqueID == (sourceActivity?.ActivityUniqueID) 
                                         && a.ActivityType == ActivityType.Container);    
        }

        /// <summary>
        /// Fixed and Year add their flag to the state already present. NoRhythm and any other
        /// rhythm reset the state to None, which also clears the CheckEntfaelltFolge flag.
        /// </summary>
        private void DetermineSynchronizationState(ActivityRhythm rhythm)
        {
            switch (rhythm)
            {
                case ActivityRhythm.Fixed:
                {
                    SynchronizationState |= SynchronizationState.Instance;
                    break;
                }
                case ActivityRhythm.NoRhythm:
                {
                    SynchronizationState = SynchronizationState.None;
                    break;
                }
                case ActivityRhythm.Year:
                {
                    SynchronizationState |= SynchronizationState.Process;
                    break;
                }
                default:
                {
                    SynchronizationState = SynchronizationState.None;
                    break;
                }
            }
        }

        private static void PrepareCallingFunctionForInsert(ICallingFunction callingFunction)
        {
            // Flips the sign of the ID, for example 42 becomes -42. Flipping it twice restores the
            // value, so each copy must be prepared only once.
            callingFunction.ID *= -1;

            callingFunction.CallingFunctionModifyAction = SqlAction.Insert.ToString();

            // Removes parameters tied to the source context before the call is inserted into this
            // instance.
            callingFunction.RemoveFunctionParameter(VGSParameterKeys.FilterAuswertung);
            callingFunction.RemoveFunctionParameter(VGSParameterKeys.ID);
            callingFunction.RemoveFunctionParameter(VGSParameterKeys.Instance);
            callingFunction.RemoveFunctionParameter(VGSParameterKeys.ActivityInstance);
        }
    }
}
