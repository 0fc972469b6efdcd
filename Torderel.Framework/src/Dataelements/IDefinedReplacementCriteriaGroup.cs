using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface holds information about a defined replacement criteria group including a list of defined replacement criteria.
    /// </summary>
    public interface IDefinedReplacementCriteriaGroup : ICopyable
    {
        /// <summary>
        /// Gets the technical name of the replacement criteria group to which this criterium belongs.
        /// </summary>
        /// <value>
        /// The technical name of the replacement criteria group to which this criterium belongs.
        /// </value>
        [NotNull]
        string InternalCriteriaGroupName { get; }

        /// <summary>
        /// Gets the business name of the replacement criteria group to which this criterium belongs.
        /// </summary>
        /// <value>
        /// The business name of the replacement criteria group to which this criterium belongs.
        /// </value>
        string CriteriaGroupName { get; }

        /// <summary>
        /// Gets or sets a value that indicates whether the criteria group defines a relative replacement.
        /// </summary>
        /// <value>
        /// True, if the criteria group defines a relative replacement, otherwise false.
        /// </value>
        bool IsConditional { get; set; }

        /// <summary>
        /// Gets the sync root of the collection of the defined replacement criterium.
        /// </summary>
        /// <value>
        /// An <see cref="Object"/> which may be used for synchronization.
        /// </value>
        [NotNull]
        object SyncRootCriteria { get; }

        /// <summary>
        /// Gets a read-only list of criteria of this criteria group.
        /// </summary>
        /// <value>
        /// Returns a list of criteria. Never returns null but an empty list.
        /// </value>
        [NotNull]
        ReadOnlyCollection<IDefinedReplacementCriterium> Criteria { get; }

        /// <summary>
        /// Adds a new replacement criterium to the collection of stored criteria of this criteria group that has the specified values.
        /// </summary>
        /// <param name="internalCriteriumName">The internal name of the replacement criterium. Must be unique within the group. Must not be null or empty.</param>
        /// <param name="criteriumName">The criterium name of the replacement criterium.</param>
        /// <returns>The added replacement criterium.</returns>
        [NotNull]
        IDefinedReplacementCriterium AddNewCriterium(string internalCriteriumName, string criteriumName);

        /// <summary>
        /// Adds a new replacement criterium to this criteria group.
        /// </summary>
        /// <param name="criterium">
        /// The replacement criterium to add. Must not be null.
        /// </param>
        [ContractAnnotation("criterium:null => halt")]
        void AddCriterium([NotNull] IDefinedReplacementCriterium criterium);

        /// <summary>
        /// Returns the criterium with the specified internal criteria name if existent.
        /// </summary>
        /// <param name="internalCriteriumName">
        /// The internal name of the criterium to retrieve. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The criterium with the specified internal name or null if a criterium with this internal name does not exist in this criteria group.
        /// </returns>
        [Pure]
        [CanBeNull]
        [ContractAnnotation("internalCriteriumName:null => null")]
        IDefinedReplacementCriterium TryGetCriterium(string internalCriteriumName);

        /// <summary>
        /// Removes the the defined replacement criterium with the specified internal criteria name from the collection of defined replacement criteria.
        /// </summary>
        /// <param name="internalCriteriumName">The internal name of the defined replacement criterium to remove. Must not be null or empty.</param>
        [ContractAnnotation("internalCriteriumName:null => halt")]
        void RemoveCriterium([NotNull] string internalCriteriumName);

        /// <summary>
        /// Removes all defined replacement criteria from the collection of defined replacement criteria.
        /// </summary>
        void RemoveAllCriteria();
    }
}
