using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the contract of a ruleset belonging to the cataloguing layer.
    /// It holds the member informations validated by the ruleset.
    /// </summary>
    public interface IRulesetInformation : IKeyedObject
    {
        /// <summary>
        /// Gets the MemberInformations of this ruleset.
        /// </summary>
        [NotNull]
        ReadOnlyDictionary<string, IMemberInformation> Members { get; }

        /// <summary>
        /// Adds a member to the collection of members available
        /// </summary>
        /// <param name="member">Member instance to add</param>
        [ContractAnnotation("member:null => halt")]
        void AddMemberInformation([NotNull]IMemberInformation member);

        /// <summary>
        /// Creates a MemberInformation instance and adds it to the collection of members available
        /// </summary>
        /// <param name="memberKey">Key of the member</param>
        /// <returns>The created MemberInformation</returns>
        [ContractAnnotation("memberKey:null => halt")]
        IMemberInformation AddNewMemberInformation([NotNull]string memberKey);

        /// <summary>
        /// Creates a MemberInformation instance and adds it to the collection of members available
        /// </summary>
        /// <param name="memberKey">Key of the member</param>
        /// <param name="ruleRefs">The rule references of the member</param>
        /// <returns>The created MemberInformation</returns>
        [ContractAnnotation("memberKey:null => halt")]
        IMemberInformation AddNewMemberInformation([NotNull]string memberKey, IList<string> ruleRefs);

        /// <summary>
        /// Creates a MemberInformation instance and adds it to the collection of members available
        /// </summary>
        /// <param name="memberKey">Key of the member</param>
        /// <param name="validateSubData">Whether or not to descend for finer validation</param>
        /// <returns>The created MemberInformation</returns>
        [ContractAnnotation("memberKey:null => halt")]
        IMemberInformation AddNewMemberInformation([NotNull]string memberKey, bool validateSubData);

        /// <summary>
        /// Creates a MemberInformation instance and adds it to the collection of members available
        /// </summary>
        /// <param name="memberKey">Key of the member</param>
        /// <param name="ruleRefs">The rule references of the member</param>
        /// <param name="validateSubData">Whether or not to descend for finer validation</param>
        /// <returns>The created MemberInformation</returns>
        [ContractAnnotation("memberKey:null => halt")]
        IMemberInformation AddNewMemberInformation([NotNull]string memberKey, IList<string> ruleRefs, bool validateSubData);

        /// <summary>
        /// Creates a IValidator for the given member
        /// </summary>
        /// <param name="member">Name of the member</param>
        /// <param name="workItem">The work item</param>
        /// <returns>Returns the IValidator created</returns>
        [CanBeNull]
        IValidator CreateValidator(string member, WorkItem workItem);

        /// <summary>
        /// Creates a IValidator dictionary for all members
        /// </summary>
        /// <param name="workItem">The work item</param>
        /// <returns>Returns the IValidator dictionary created</returns>
        [NotNull]
        IDictionary<string, IValidator> CreateValidator(WorkItem workItem);
    }
}
