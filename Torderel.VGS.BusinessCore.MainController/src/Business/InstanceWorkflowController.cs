using System.Collections.Generic;
using System.Linq;

using Torderel.Framework.Diagnostics;

using Torderel.VGS.Core;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /// <summary>
    /// Brings a recurring workflow instance in line with its process template, its duplicate and
    /// its earlier instances. The instance descriptor is loaded per call and shared by the helpers,
    /// so each public method must set it before they run.
    /// </summary>
    internal class InstanceWorkflowController
    {
        /// <summary>
        /// Rhythm value written onto a carried-over year activity to record that it was removed in
        /// a later instance.
        /// </summary>
        private const int YearRhythmRemoved = 6;
        /// <summary>
        /// Rhythm value written onto a carried-over sub-order activity to record that it was
        /// removed in a later instance.
        /// </summary>
        private const int SubOrderRhythmRemoved = 18;

        private DataController DataController { get; }

        private IInstanceDescriptor InstanceDescriptor { get; set; }

        public InstanceWorkflowController(DataController dataController)
        {
            DataController = dataController;
        }

        /// <summary>
        /// For each activity marked "Remove", writes a marker activity into the newest fitting
        /// predecessor. Nothing is loaded or saved when no activity is marked.
        /// </summary>
        public void EndActivities(IInstance instance)
        {
            var removedActivities = instance.ActivitiesInstance.Where(a => a.ActivityModifyAction == "Remove").ToList();
            if (removedActivities.Count > 0)
            {
                // First() throws if no descriptor exists for the instance id.
                InstanceDescriptor = DataController.GetWorkflowInstances(instance.InstanceID).First();

                var priorInstanceDescriptors = GetOrderedPriorInstanceDescriptors();

                // Because the list is sorted by year, then sub-order number, LastOrDefault picks
                // the newest earlier year that has the same sub-order number.
                var closedPredecessor = priorInstanceDescriptors.LastOrDefault(i =>
                    i.InstanceYear < InstanceDescriptor.InstanceYear &&
                    i.InstanceSubOrderNumber == InstanceDescriptor.InstanceSubOrderNumber);

                // Picks the newest predecessor of any year that has a sub-order number, whatever
                // its state.
                var openPredecessor = priorInstanceDescriptors.LastOrDefault(i => i.InstanceSubOrderNumber != null);

                foreach (var activity in removedActivities)
                {
                    // A year activity with no matching predecessor is skipped without any marker.
                    if (activity.ActivityRhythmus == (int)ActivityRhythm.Year && closedPredecessor != null)
                    {
                        var newActivity = new ActivityInstance();
                        newActivity.ActivityInstanzID = closedPredecessor.InstanceID;
                        newActivity.ActivityUniqueID = activity.ActivityUniqueID;
                        newActivity.ActivityRhythmus = YearRhythmRemoved;

                        DataController.SaveActivity(newActivity);
                    }

                    if (activity.ActivityRhythmus == (int)ActivityRhythm.SU && openPredecessor != null)
                    {
                        var newActivity = new ActivityInstance();
                        newActivity.ActivityInstanzID = openPredecessor.InstanceID;
                        newActivity.ActivityUniqueID = activity.ActivityUniqueID;
                        newActivity.ActivityRhythmus = SubOrderRhythmRemoved;

                        DataController.SaveActivity(newActivity);
                    }
                }
            }
        }

        /// <summary>
        /// Process sync runs first, then duplicate sync, then prior-instance sync. Each step that
        /// saves reloads the instance through ref, so the later steps work on the saved state.
        /// Returns early when the instance and the process are both marked as adjusted.
        /// </summary>
        public void UpdateInstance(ref IInstance instance)
        {
            Guard.ArgumentNotNull(instance, nameof(instance));

            if (instance.IsAngepasstInstance && instance.IsAngepasstProcess)
            {
                return;
            }

            // Must be set before the helpers, which all read it; First() throws if no descriptor
            // exists.
            InstanceDescriptor = DataController.GetWorkflowInstances(instance.InstanceID).First();

            if (!instance.IsAngepasstProcess)
            {
                UpdateInstanceFromProcess(ref instance);
            }

            if (!instance.IsAngepasstInstance)
            {
                TryUpdateInstanceDuplicate(ref instance);

                UpdateInstanceFromPriorInstances(ref instance);
            }
        }

        /// <summary>
        /// Copies the day, sub-order and year activities from the duplicate instance, in that
        /// order, then saves and reloads.
        /// </summary>
        private void TryUpdateInstanceDuplicate(ref IInstance instance)
        {
            if (InstanceDescriptor.DuplicateInstanceId.HasValue)
            {
                var duplicateInstance = DataController.GetWorkflowInstance(InstanceDescriptor.DuplicateInstanceId.Value);
                var synchronizer = new InstanceSynchronizer(instance);

                synchronizer.SynchronizeActivities(duplicateInstance, ActivityRhythm.Day);
                synchronizer.SynchronizeActivities(duplicateInstance, ActivityRhythm.SU);
                synchronizer.SynchronizeActivities(duplicateInstance, ActivityRhythm.Year);

                SaveInstanceChanges(synchronizer);

                instance = DataController.GetWorkflowInstance(instance.InstanceID);
            }
        }

        private void UpdateInstanceFromProcess(ref IInstance instance)
        {
            var process = DataController.GetProcess(InstanceDescriptor.ProcessID, InstanceDescriptor.ProcessVersion, false);

            var synchronizer = new InstanceSynchronizer(instance);

            synchronizer.AdjustInstancePredecessorToProcess(process);

            // Saves when the state is CreatePredecessor or higher. The prior-instance step below
            // saves only above that value.
            if ((int)synchronizer.SynchronizationState >= (int)SynchronizationState.CreatePredecessor)
            {
                SaveInstanceChanges(synchronizer);

                instance = DataController.GetWorkflowInstance(instance.InstanceID);
            }
        }

        private void UpdateInstanceFromPriorInstances(ref IInstance instance)
        {
            // Passing true keeps only predecessors flagged as adjusted instances.
            var priorInstanceDescriptors = GetOrderedPriorInstanceDescriptors(true);
            var synchronizer = new InstanceSynchronizer(instance);

            // The sub-order rhythm is synchronised before the year rhythm, both on the same
            // synchronizer, so their state flags add up.
            ExecuteInstanceSynchronisationDeterministic(synchronizer, priorInstanceDescriptors, ActivityRhythm.SU);
            ExecuteInstanceSynchronisationDeterministic(synchronizer, priorInstanceDescriptors, ActivityRhythm.Year);

            if ((int)synchronizer.SynchronizationState > (int)SynchronizationState.CreatePredecessor)
            {
                SaveInstanceChanges(synchronizer);

                instance = DataController.GetWorkflowInstance(instance.InstanceID);
            }
        }

        private void SaveInstanceChanges(InstanceSynchronizer instanceSynchronizer)
        {
            var instanceToSave = instanceSynchronizer.CreateInstanceForDataSaving();

            DataController.SaveInstance(instanceToSave, false);
        }

        /// <summary>
        /// Chooses the source between the newest open and the newest closed predecessor. Only the
        /// closed one: sync from it. The open one is more recent: sync from it alone. Otherwise:
        /// sync open first, then closed, with the CheckEntfaelltFolge flag cleared in between, so
        /// the closed pass is not affected by the open pass's flag.
        /// </summary>
        private void ExecuteInstanceSynchronisationDeterministic(InstanceSynchronizer instanceSynchronizer, IList<IInstanceDescriptor> priorInstanceDescriptors, ActivityRhythm rhythm)
        {
            var openPredecessorsExpression = GetPriorInstancesExpression(rhythm, false); 
            var closedPredecessorsExpression = GetPriorInstancesExpression(rhythm, true);

            var newestOpenPredecessorDescriptor = priorInstanceDescriptors.LastOrDefault(openPredecessorsExpression);
            var newestClosedPredecessorDescriptor = priorInstanceDescriptors.LastOrDefault(closedPredecessorsExpression);

            // Comparisons on nullable values are false when either side is null, so a missing
            // descriptor never counts as more recent. For example, open 2023/2 against closed
            // 2023/1 is true.
            var newestOpenIsMoreRecentSubOrder = rhythm == ActivityRhythm.SU &&
                (newestOpenPredecessorDescriptor?.InstanceYear == newestClosedPredecessorDescriptor?.InstanceYear &&
                    newestOpenPredecessorDescriptor?.InstanceSubOrderNumber > newestClosedPredecessorDescriptor?.InstanceSubOrderNumber ||
                    newestOpenPredecessorDescriptor?.InstanceYear > newestClosedPredecessorDescriptor?.InstanceYear);

            var newestOpenIsMoreRecentYear = rhythm == ActivityRhythm.Year &&
                newestOpenPredecessorDescriptor?.InstanceYear > newestClosedPredecessorDescriptor?.InstanceYear;

            // When both descriptors are null, the else branch calls the sync with null twice.
            if (newestOpenPredecessorDescriptor == null && newestClosedPredecessorDescriptor != null)
            {
                ExecuteInstanceSynchronisation(instanceSynchronizer, newestClosedPredecessorDescriptor, rhythm);
            }
            else if (newestOpenIsMoreRecentSubOrder || newestOpenIsMoreRecentYear)
            {
                ExecuteInstanceSynchronisation(instanceSynchronizer, newestOpenPredecessorDescriptor, rhythm);
            }
            else
            {
                ExecuteInstanceSynchronisation(instanceSynchronizer, newestOpenPredecessorDescriptor, rhythm);

                if ((instanceSynchronizer.SynchronizationState & SynchronizationState.CheckEntfaelltFolge) == SynchronizationState.CheckEntfaelltFolge)
                {
                    // Subtraction acts as a bit clear here only because the flag was checked to be
                    // set.
                    instanceSynchronizer.SynchronizationState -= SynchronizationState.CheckEntfaelltFolge;
                }

                ExecuteInstanceSynchronisation(instanceSynchronizer, newestClosedPredecessorDescriptor, rhythm);
            }
        }

        private void ExecuteInstanceSynchronisation(InstanceSynchronizer instanceSynchronizer, IInstanceDescriptor instanceDescriptor, ActivityRhythm rhythm)
        {
            var priorInstance = instanceDescriptor != null ? 
                DataController.GetWorkflowInstance(instanceDescriptor.InstanceID) : null;

            instanceSynchronizer.SynchronizeActivities(priorInstance, rhythm);
        }

        /// <summary>
        /// Builds a filter for predecessors in the requested state. Year: earlier year and the same
        /// sub-order number. SU: any sub-order number. Any other rhythm: state only. The lambdas
        /// read InstanceDescriptor when they are run, not when they are built.
        /// </summary>
        private System.Func<IInstanceDescriptor, bool> GetPriorInstancesExpression(ActivityRhythm activityRhythm, bool closed)
        {
            if (activityRhythm == ActivityRhythm.Year)
            {
                return i => (closed
                        ? i.InstanceState == (int)InstancesStates.Closed
                        : i.InstanceState != (int)InstancesStates.Closed) &&
                        i.InstanceYear < InstanceDescriptor.InstanceYear &&
                        i.InstanceSubOrderNumber == InstanceDescriptor.InstanceSubOrderNumber;
            }
            else if (activityRhythm == ActivityRhythm.SU)
            {
                return i => (closed
                        ? i.InstanceState == (int)InstancesStates.Closed
                        : i.InstanceState != (int)InstancesStates.Closed) &&
                        i.InstanceSubOrderNumber != null;
            }
            else
            {
                return i => closed
                    ? i.InstanceState == (int)InstancesStates.Closed
                    : i.InstanceState != (int)InstancesStates.Closed;
            }
        }

        /// <summary>
        /// Returns predecessors sorted by year, then sub-order number, so LastOrDefault means
        /// newest. A null result from the data layer gives an empty list.
        /// </summary>
        private IList<IInstanceDescriptor> GetOrderedPriorInstanceDescriptors(bool updatedOnly = false)
        {
            IList<IInstanceDescriptor> priors = new List<IInstanceDescriptor>();
            var predecessors = DataController.GetPredecessorWorkflowInstances(InstanceDescriptor);

            if (predecessors != null)
            {
                predecessors = predecessors.Where(i => i.IsAngepasstInstance || !updatedOnly).ToList();
                priors = predecessors.OrderBy(i => i.InstanceYear)
                    .ThenBy(i => i.InstanceSubOrderNumber).ToList();
            }

            return priors;
        }
    }
}
