using Torderel.Framework.WorkItemModel;
using System;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.Data;
using Torderel.VGS.Core;
using Torderel.VGS.DataContracts;

namespace Torderel.VGS.BusinessCore.MainController.Links
{
    public class DocumentLink : OfficeIntegrationBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="DocumentLink"/> class.
        /// </summary>
        /// <param name="workitem">
        /// The current workitem.
        /// </param>
        public DocumentLink(WorkItem workitem) : base(workitem)
        {
            
        }

        /// <summary>
        /// Determines the availibility for VGS00003.
        /// </summary>
        /// <param name="callingFunction">
        /// An instance of type <see cref="ICallingFunction"/> with the document guid.
        /// </param>
        /// <returns>
        /// The availability of the given link.
        /// </returns>
        public LinkAvailability GetAvailability(ICallingFunction callingFunction)
        {
             Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));

            // Returns without caching for any other key, since Undefined is never stored.
            if (callingFunction.FunctionKey != "VGS00003")
            {
                return LinkAvailability.Undefined;
            }

            var guidString = callingFunction.GetFunctionParameterValue(VGSParameterKeys.Guid);

            if (!Guid.TryParse(guidString, out var guid))
            {
                return LinkAvailability.Undefined;
            }

            // None means no entry or an expired NotSaved entry. Any other state is returned
            // without asking the office integration again.
            var cachedAvailability = this.GetAvailabilityFromCache(guid);
            if (cachedAvailability != LinkAvailability.None)
            {
                return cachedAvailability;
            }

            // Not cached, so the next call tries to get the manager again.
            if (this.OfficeIntegrationManager == null)
            {
                return LinkAvailability.Unavailable;
            }

            // The lock is static and declared in the base class, so document and template queries
            // never run at the same time.
            lock(lockObject)
            {
                // A missing document is Dead when the link carries a TemplateGuid parameter, and
                // Deleted otherwise.
                if (this.OfficeIntegrationManager.ExistsDocument(guid))
                {
                    cachedAvailability = LinkAvailability.Available;
                }
                else if (IsGeneratedDocument(callingFunction))
                {
                    cachedAvailability = LinkAvailability.Dead;
                }
                else
                {
                    cachedAvailability = LinkAvailability.Deleted;
                }
            }

            this.AddAvailabilityToCache(guid, cachedAvailability);

            return cachedAvailability;
        }

        /// <summary>
        /// Only checks that a TemplateGuid key exists. Its value is never read.
        /// </summary>
        private static bool IsGeneratedDocument(ICallingFunction callingFunction)
        {
            return callingFunction.Parameters.Any(callingParameter => callingParameter.Key == VGSParameterKeys.TemplateGuid.ToString());
        }
    }
}
