namespace Torderel.VGS.BusinessCore.MainController.Links
{
    using System;
    using System.Linq;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Provides access to the availability of existing documents.
    /// </summary>
    public class Document : OfficeIntegrationBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Document"/> class.
        /// </summary>
        /// <param name="workitem">The workitem.</param>
        public Document(WorkItem workitem)
             : base(workitem)
        {
        }

        #endregion

        /// <summary>
        /// Gets an indicator, whether the document identified by the given callingFunction exists.
        /// </summary>
        /// <param name="callingFunction">Calling function that identifies the document in question.</param>
        /// <returns>Indicator, whether the document exists.</returns>
        public LinkAvailability DocumentAvailable(ICallingFunction callingFunction)
        {
            Guard.ArgumentNotNull(callingFunction, "callingFunction");

            // Only this function key denotes a document, and every other key yields Undefined.
            if (callingFunction.FunctionKey == "VGS00003")
            {
                // A missing or malformed document GUID cannot be checked, so it yields Undefined.
                if (!Guid.TryParse(callingFunction.GetFunctionParameterValue(VGSParameterKeys.DocumentGuid), out Guid documentGuid))
                {
                    return LinkAvailability.Undefined;
                }

                // A cached definite result for this GUID is returned without asking the office integration
                // again.
                if (DocumentAvailabilities.TryGetValue(documentGuid, out LinkAvailability documentAvailability)
                    && documentAvailability != LinkAvailability.Undefined)
                {
                    return documentAvailability;
                }

                LinkAvailability availability;
                // Without an office integration manager the result stays Undefined and is not
                // cached, so a later call tries again.
                if (this.OfficeIntegrationManager == null)
                {
                    return LinkAvailability.Undefined;
                }

                if (OfficeIntegrationManager.ExistsDocument(documentGuid))
                {
                    availability = LinkAvailability.Available;
                }
                else if (IsGeneratedDocument(callingFunction))
                {
                    availability = LinkAvailability.NotSaved;
                }
                else
                {
                    availability = LinkAvailability.Deleted;
                }

                // Undefined is never cached by this method, so only definite results are kept.
                if (availability != LinkAvailability.Undefined)
                {
                     DocumentAvailabilities[documentGuid] = availability;
                }

                return availability;
            }

            return LinkAvailability.Undefined;
        }

        /// <summary>
        /// Sets the availability of a document with a certain guid to undefined.
        /// This is needed to be able to recheck the availability of a generated document after it has been successfully generated
        /// even though it is not yet saved or available in Anwaltsoftware/Phantasypro.
        /// </summary>
        /// <param name="guid">Guid of the document the availibility of which should be set to undefined.</param>
        public void SetDocumentUndefined(Guid guid)
        {
            DocumentAvailabilities[guid] = LinkAvailability.Undefined;
        }

        /// <summary>
        /// returns an indicator, whether the document identified by <paramref name="callingFunction"/> is recently created and not yet saved.
        /// </summary>
        /// <param name="callingFunction">CallingFunction identifying the task that is to be executed.</param>
        /// <returns>indicator, whether the document identified by <paramref name="callingFunction"/> is recently created and not yet saved.</returns>
        private static bool IsGeneratedDocument(ICallingFunction callingFunction)
        {
            // Only the presence of the CreatedDocumentGuid key matters here; its value is not
            // checked.
            return callingFunction.FunctionParameters.Cast<ICallingParameter>().Any(callingParameter => callingParameter.Key == VGSParameterKeys.CreatedDocumentGuid.ToString());
        }
    }
}
