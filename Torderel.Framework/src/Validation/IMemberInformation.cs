using System.Collections.Generic;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the contract of an entity belonging to the cataloguing layer.
    /// It declares methods which operate on meta information which define the structure and contents
    /// of an information entity.
    /// </summary>
    public interface IMemberInformation : IKeyedObject
    {
        /// <summary>
        /// Gets the list of rule references of this member
        /// </summary>
        [NotNull]
        IList<string> RuleRefs { get; }

        /// <summary>
        /// Gets a list of ValidatorInformations
        /// </summary>
        [NotNull]
        IList<IValidatorInformation> Validators { get; }

        /// <summary>
        /// Gets or sets flag indicating whether or not to descend for finer validation.
        /// </summary>
        bool ValidateSubData { get; set; }

        /// <summary>
        /// Creates a Validator instrance important for the instrumentation
        /// </summary>
        /// <returns></returns>
        IValidator CreateValidator(WorkItem workItem);
    }
}
