using System;
using Torderel.VGS.Components.OfficeIntegration.Interface;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PlugInModel;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.VGS.BusinessCore.MainController.Links
{
    /// <summary>
    /// Lazy lookup of the office integration manager plus a per-instance availability cache keyed
    /// by guid.
    /// </summary>
    public class OfficeIntegrationBase
    {
        private IOfficeIntegrationManager officeIntegrationManager;
        private readonly TimeSpan notSavedValidTimeSpan = TimeSpan.FromSeconds(30);

        internal WorkItem WorkItem { get; }

        internal IOfficeIntegrationManager OfficeIntegrationManager
        {
            get
            {
                // Stays null without a WorkItem or plug-in manager, and every access then tries
                // again.
                if (this.officeIntegrationManager == null && this.WorkItem != null)
                {
                    var plugInManager = this.WorkItem.RootWorkItem.Services.Get<IPlugInManager>();
                    if (plugInManager != null)
                    {
                        // The plug-in is loaded and activated first so that the service lookup
                        // below can find the manager.
                        plugInManager.LoadPlugIn("Torderel.VGS.Components.OfficeIntegration.Business");
                        plugInManager.ActivatePlugIns();
                        this.officeIntegrationManager = this.WorkItem.RootWorkItem.Services.Get<IOfficeIntegrationManager>();
                    }
                }

                return this.officeIntegrationManager;
            }
        }

        private Dictionary<Guid, Tuple<LinkAvailability, DateTime>> Availabilities { get; }

        /// <summary>
        /// Cache of the document and template checks of Document and Template, by guid.
        /// </summary>
        protected Dictionary<Guid, LinkAvailability> DocumentAvailabilities { get; } = new Dictionary<Guid, LinkAvailability>();

        public OfficeIntegrationBase(WorkItem workItem)
        {
            this.Availabilities = new Dictionary<Guid, Tuple<LinkAvailability, DateTime>>();
            this.WorkItem = workItem;
        }

        public void AddAvailabilityToCache(Guid guid, LinkAvailability availability)
        {
            // Undefined is never stored, so it is worked out again on every request.
            if (availability != LinkAvailability.Undefined)
            {
                this.Availabilities[guid] = new Tuple<LinkAvailability, DateTime>(availability, DateTime.Now);
            }
        }

        public LinkAvailability GetAvailabilityFromCache(Guid guid)
        {
            // A NotSaved entry counts as missing once it is older than 30 seconds. An entry stored
            // 31 seconds ago returns None and forces a fresh check. Other states never expire.
            if (!this.Availabilities.TryGetValue(guid, out var availability) ||
                (availability.Item1 == LinkAvailability.NotSaved && DateTime.Now - availability.Item2 > this.notSavedValidTimeSpan))
            {
                return LinkAvailability.None;
            }

            return availability.Item1;
        }

        /// <summary>
        /// Static, so all instances of all derived classes share this one lock.
        /// </summary>
        protected static readonly object lockObject = new object();
    }
}
