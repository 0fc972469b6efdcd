using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the contract of an entity belonging to the cataloguing layer.
    /// It declares methods which operate on meta information which define the structure and contents
    /// of an information entity.
    /// </summary>
    public interface IValidationInformation : IKeyedObject
    {
        /// <summary>
        /// Gets the RulesetInformations.
        /// </summary>
        [NotNull]
        ReadOnlyDictionary<string, IRulesetInformation> Rulesets { get; }

        /// <summary>
        /// Gets the type of this instance.
        /// </summary>
        /// <remarks>
        /// The type is needed within the IFrameworkServices implementation when the specified
        /// IValidator instances are created.
        /// </remarks>
        /// <seealso cref="IFrameworkServices"/>
        /// <value>The Type of the Validatableelement</value>
        Type Type { get; }

        /// <summary>
        /// Adds a ruleSet to the collection of Rulesets available
        /// </summary>
        /// <param name="ruleSet">RuleSet instance to add to the Rulesets</param>
        void AddRulesetInformation([NotNull]IRulesetInformation ruleSet);

        /// <summary>
        /// Creates a RulesetInformation instance and adds it to the collection of RuleSetInformations available
        /// </summary>
        /// <param name="ruleSetKey">Key of the RuleSet instance to add to the collection of RuleSets</param>
        /// <remarks>Method exposed to DsIF</remarks>
        [NotNull]
        IRulesetInformation AddNewRulesetInformation([NotNull]string ruleSetKey);

        /// <summary>
        /// Creates a RulesetInformation instance and adds it to the collection of RuleSetInformations available
        /// </summary>
        /// <param name="ruleSetKey">Key of the RuleSet instance to add to the collection of RuleSets</param>
        /// <param name="members">Dictionary(key=membername, value=MemberInformation) of members for this ruleset</param>
        /// <remarks>Method exposed to DsIF</remarks>
        [NotNull]
        IRulesetInformation AddNewRulesetInformation(
            [NotNull]string ruleSetKey,
            [NotNull]IDictionary<string, IMemberInformation> members);

        /// <summary>
        /// Creates a IValidator with a given runsetKey and a memberkey
        /// </summary>
        /// <param name="ruleSet">The key for the ruleSet</param>
        /// <param name="member">Name of the members of the ruleSet</param>
        /// <returns>Returns the IValidator created</returns>
        [CanBeNull]
        IValidator CreateValidator(
            [NotNull]string ruleSet,
            [NotNull]string member,
           [NotNull]WorkItem workItem);

        /// <summary>
        /// Creates a IValidator dictionary with a given runsetKey and for all members
        /// </summary>
        /// <param name="ruleSet">The key for the ruleSet</param>
        /// <returns>Returns the IValidator dictionary created</returns>
        [CanBeNull]
        IDictionary<string, IValidator> CreateValidator(
            [NotNull]string ruleSet,
            [NotNull]WorkItem workItem);
    }
}
