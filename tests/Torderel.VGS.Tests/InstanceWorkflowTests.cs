/*
 * Stores the sample process as released and creates two workflow instances of it for the same
 * client: a closed prior-year instance and an open current-year instance. The test adds a yearly
 * individual point to the prior instance, saves it, and then runs
 * InstanceWorkflowController.UpdateInstance on the current instance. It reads the current instance
 * back from the data controller, so the assertions see what UpdateInstance saved, not only the
 * instance passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// The workflow brings a stored instance up to date: a yearly point the client's
    /// closed prior-year instance added on its own is taken into this year's instance and saved.
    /// </summary>
    public class InstanceWorkflowTests
    {
        [Fact]
        public void YearlyPointOfThePriorYearIsTakenIntoTheNewInstance()
        {
            var program = new VgsProgram();
            var data = program.BusinessController.DataController;
            var uniqueId = "wf-" + Guid.NewGuid().ToString("N");
            // The first entry with a process unique ID is the process entry, and its ProcessID is
            // the stored process's ID.
            var processId = ExchangeData.StoreReleasedProcess(program, uniqueId, "Einkommensteuer").First(t => t.ProcessUniqueID != null).ProcessID.Value;

            var prior = data.CreateWorkflowInstance(new InstanceDescriptor { ProcessID = processId, InstanceClient = 4711, InstanceYear = 2022, InstanceName = "ESt 2022", InstanceState = InstanceState.Closed });
            // Both instances are created before the prior one is changed, so the current one
            // starts with only the process's four points.
            var current = data.CreateWorkflowInstance(new InstanceDescriptor { ProcessID = processId, InstanceClient = 4711, InstanceYear = 2023, InstanceName = "ESt 2023", InstanceState = InstanceState.NotClosed });

            var priorInstance = data.GetWorkflowInstance(prior.InstanceID);
            Assert.Equal(4, priorInstance.ActivitiesBase.Count);
            // The new point is chained after the prior instance's last activity through its
            // predecessor ID.
            var last = priorInstance.ActivitiesBase.Last();
            // ActivityRhythmusInternal holds the rhythm as an int cast from the ActivityRhythm
            // enum.
            priorInstance.ActivitiesBase.Add(new ActivityInstance
            {
                ActivityID = 99, ActivityUniqueID = uniqueId + "-jahr", ActivityType = 1, ActivityEbene = 0, ActivityName = "Vorjahresvergleich",
                IsIndividuell = true, ActivityRhythmusInternal = (int)ActivityRhythm.Year, ActivityVorgaengerID = last.ActivityID, ActivityModifyAction = "Insert"
            });
            priorInstance.IsAngepasstInstance = true;
            data.SaveInstance(priorInstance, false);

            var instance = data.GetWorkflowInstance(current.InstanceID);
            // UpdateInstance takes the instance by ref. The test ignores the ref result and reads
            // the instance again, which proves the update was saved.
            new InstanceWorkflowController(data).UpdateInstance(ref instance);

            var stored = data.GetWorkflowInstance(current.InstanceID);
            var taken = stored.ActivitiesInstance.Single(a => a.ActivityUniqueID == uniqueId + "-jahr");
            Assert.Equal("Vorjahresvergleich", taken.ActivityName);
            // ActivityStatus is a short, so the enum is cast before comparing.
            Assert.Equal((short)VGSCheckState.Offen, taken.ActivityStatus);
            Assert.True(stored.IsAngepasstProcess);
            // Five activities: the process's four points plus the point taken from the prior year.
            Assert.Equal(5, stored.ActivitiesBase.Count);
        }
    }
}
