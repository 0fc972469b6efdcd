using System;
using Torderel.VGS.Data;
using Torderel.VGS.Components.OfficeIntegration.Interface;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.Core;
using Torderel.VGS.DataContracts;
using Torderel.Framework.Diagnostics;
using Torderel.Arbeitsplatz.IEO.InstalledEnvironmentManager.Services;

namespace Torderel.VGS.BusinessCore.MainController.Links
{
    public class TemplateLink : OfficeIntegrationBase
    {
        private IInstalledEnvironmentManager installedEnvironmentManager;

        /// <summary>
        /// Creates a new instance of <see cref="TemplateLink"/> class.
        /// </summary>
        /// <param name="workitem">
        /// The current workitem.
        /// </param>
        public TemplateLink(WorkItem workitem) : base(workitem)
        {
            
        }

        /// <summary>
        /// Looked up once from the root services and kept. It is null when there is no WorkItem.
        /// </summary>
        private IInstalledEnvironmentManager InstalledEnvironmentManager => this.installedEnvironmentManager ??
            (this.installedEnvironmentManager = this.WorkItem?.RootWorkItem.Services.Get<IInstalledEnvironmentManager>());

        /// <summary>
        ///  Determines the availibility for BOP00001.
        /// </summary>
        /// <param name="callingFunction">
        /// An instance of type <see cref="ICallingFunction"/> with the template guid.
        /// </param>
        /// <returns>
        /// The availability of the given link.
        /// </returns>
        public LinkAvailability GetAvailability(ICallingFunction callingFunction)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));

            // For another key, a missing WorkItem gives Unavailable instead of Undefined.
            if (callingFunction.FunctionKey != "BOP00001")
            {
                if(this.WorkItem == null)
                {
                    return LinkAvailability.Unavailable;
                }

                return LinkAvailability.Undefined;
            }

            var guidString = callingFunction.GetFunctionParameterValue(VGSParameterKeys.Guid);
            if (!Guid.TryParse(guidString, out var guid))
            {
                return LinkAvailability.Undefined;
            }

            // Read before the cache check but only used when nothing usable is cached.
            var typeString = callingFunction.GetFunctionParameterValue(VGSParameterKeys.TemplateType);

            // None means no entry or an expired NotSaved entry.
            var cachedAvailability = this.GetAvailabilityFromCache(guid);
            if (cachedAvailability != LinkAvailability.None)
            {
                return cachedAvailability;
            }

            // Templates of type VgsTypeAnwaltVorlage are checked against the installed
            // environment. All others are checked through the office integration.
            cachedAvailability = IsAnwaltTemplate(typeString) ? SetAnwlTemplateAvailability(guid) : this.SetVorlVerwTemplateAvailability(guid);

            this.AddAvailabilityToCache(guid, cachedAvailability);

            return cachedAvailability;
        }

        private static bool IsAnwaltTemplate(string typeString)
        {
            // An empty or unparsable type does not count as this type, so it goes to the office
            // integration check.
            return Enum.TryParse(typeString, out VgsVorlagenType type) && type == VgsVorlagenType.VgsTypeAnwaltVorlage;
        }

        private LinkAvailability SetVorlVerwTemplateAvailability(Guid guid)
        {
            LinkAvailability isAvailable;

            // Without a manager the result is Undefined. It is not cached, so it is retried on the
            // next call.
            if (this.OfficeIntegrationManager != null)
            {
                lock(lockObject)
                {
                    isAvailable = this.OfficeIntegrationManager.ExistsTemplate(guid) ? LinkAvailability.Available : LinkAvailability.Deleted;
                }
            }
            else
            {
                isAvailable = LinkAvailability.Undefined;
            }

            return isAvailable;
        }

        private LinkAvailability SetAnwlTemplateAvailability(Guid guid)
        {
            // Only the negative case is decided here. When installed, Undefined is returned and
            // never cached, so this check runs on every call.
            if (!this.IsTorderelAnwaltInstalled())
            {
                return LinkAvailability.Unavailable;
            }

            return LinkAvailability.Undefined;
        }

        private bool IsTorderelAnwaltInstalled()
        {
            // Uses the IsPhantasyPro flag of the installed environment as it stands.
            return this.InstalledEnvironmentManager.GetInstalledEnvironment().IsPhantasyPro;
        }
    }
}
