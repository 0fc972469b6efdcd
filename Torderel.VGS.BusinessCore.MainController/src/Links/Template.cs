namespace Torderel.VGS.BusinessCore.MainController.Links
{
    using System;
    using Torderel.Arbeitsplatz.IEO.InstalledEnvironmentManager.Services;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Provides access to the availability of registered templates.
    /// </summary>
    public class Template : OfficeIntegrationBase
    {
        /// <summary>
        /// The InstalledEnvironmentManager that informs about the TORDEREL environment.
        /// </summary>
        private IInstalledEnvironmentManager installedEnvironmentManager;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Template"/> class.
        /// </summary>
        /// <param name="workitem">The workitem.</param>
        public Template(WorkItem workitem)
             : base(workitem)
        {
        }

        /// <summary>
        /// Gets the TORDEREL environment manager.
        /// </summary>
        private IInstalledEnvironmentManager InstalledEnvironmentManager
        {
            get
            {
                if (this.installedEnvironmentManager == null)
                {
                    // The manager is resolved lazily from the root work item. It stays null when
                    // there is no work item, and then the later dereference throws.
                    this.installedEnvironmentManager = WorkItem?.RootWorkItem.Services.Get<IInstalledEnvironmentManager>();
                }

                return this.installedEnvironmentManager;
            }
        }

        #endregion

        /// <summary>
        /// Gets an indicator, whether the template path in the given calling function matches an anwalt template
        /// and anwalt is installed.
        /// </summary>
        /// <param name="callingFunction">Calling function that identifies the template in question.</param>
        /// <returns>Indicator, whether the template exists.</returns>
        public LinkAvailability TemplateAvailable(ICallingFunction callingFunction)
        {
            Guard.ArgumentNotNull(callingFunction, "callingFunction");

            // Only this function key denotes a template, and every other key yields Undefined.
            if (callingFunction.FunctionKey == "BOP00001")
            {
                if (!Guid.TryParse(callingFunction.GetFunctionParameterValue(VGSParameterKeys.DocumentGuid), out Guid documentGuid))
                {
                    return LinkAvailability.Undefined;
                }

                // The type string is read before the cache lookup, but it only matters on a cache
                // miss.
                var templateTypString = callingFunction.GetFunctionParameterValue(VGSParameterKeys.VgsVorlagenType);
                if (DocumentAvailabilities.TryGetValue(documentGuid, out LinkAvailability documentAvailability))
                {
                    return documentAvailability;
                }

                // The type decides the check: the anwalt type depends on the installed
                // environment, and every other type, including an unparsable one, asks the office
                // integration.
                LinkAvailability availability = IsAnwaltTemplate(templateTypString) ? this.SetAnwlTemplateAvailability(documentGuid) : this.SetVorlVerwTemplateAvailability(documentGuid);

                // Undefined results are not cached, so they are evaluated again on every call.
                if (availability != LinkAvailability.Undefined)
                {
                     DocumentAvailabilities[documentGuid] = availability;
                }

                return availability;
            }

            return LinkAvailability.Undefined;
        }

        #region Methods

        /// <summary>
        /// Returns an indicator, whether the template given by its type string is anwalt template.
        /// </summary>
        /// <param name="typeString">The template type string.</param>
        /// <returns>Indicator, whether the tempate is of anwalt type.</returns>
        private static bool IsAnwaltTemplate(string typeString)
        {
            // An unparsable or null type string counts as not anwalt.
            return Enum.TryParse(typeString, out VgsVorlagenType templateType) && (templateType == VgsVorlagenType.AnwaltVorlage);
        }

        /// <summary>
        /// Gets an indicator, whether the template exists.
        /// </summary>
        /// <param name="guid">The template guid.</param>
        /// <returns>Indicator, whether the template exists.</returns>
        private LinkAvailability SetVorlVerwTemplateAvailability(Guid guid)
        {
            if (this.OfficeIntegrationManager == null)
            {
                return LinkAvailability.Undefined;
            }

            // Existence is decided by the office integration alone: a missing template is Deleted
            // and a present one is Available.
            return !OfficeIntegrationManager.ExistsTemplate(guid) ? LinkAvailability.Deleted : LinkAvailability.Available;
        }

        /// <summary>
        /// Gets an indicator, whether the anwalt template exists.
        /// </summary>
        /// <param name="guid">The template guid.</param>
        /// <returns>Indicator, whether the anwalt is installed and the template exists.</returns>
        private LinkAvailability SetAnwlTemplateAvailability(Guid guid)
        {
            // Without the required installation the template is reported Unavailable, which is
            // cached. When it is installed the result stays Undefined and is checked again each
            // time.
            if (!this.IsTorderelAnwaltInstalled())
            {
                return LinkAvailability.Unavailable;
            }

            return LinkAvailability.Undefined;
        }

        /// <summary>
        /// Returns an indicator, whether an anwalt software is installed.
        /// </summary>
        /// <returns>Indicator, whether an anwalt software is installed.</returns>
        private bool IsTorderelAnwaltInstalled()
        {
            return this.InstalledEnvironmentManager.GetInstalledEnvironment().IsPhantasyPro;
        }

        #endregion
    }
}
