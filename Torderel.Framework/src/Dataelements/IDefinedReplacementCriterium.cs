using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface provides information about the replacement criterium of a replacement criteria group,
    /// including a list of conditions for replacement criteria.
    /// </summary>
    public interface IDefinedReplacementCriterium : ICopyable
    {
        /// <summary>
        /// Gets the internal name of the replacement criterium to which theses conditions for replacement criteria belong.
        /// </summary>
        /// <value>
        /// The internal name of the replacement criterium.
        /// </value>
        string InternalCriteriumName { get; }

        /// <summary>
        /// Gets the criterium name of the replacement criterium to which theses conditions for replacement criteria belong.
        /// </summary>
        /// <value>
        /// The criterium name of the replacement criterium.
        /// </value>
        string CriteriumName { get; }

        /// <summary>
        /// Gets a read-only list of conditions of this defined replacement criterium.
        /// </summary>
        /// <value>
        /// Returns a list of conditions. Never returns null but an empty list.
        /// </value>
        [NotNull]
        ReadOnlyCollection<IDefinedReplacementCriteriumCondition> Conditions { get; }

        /// <summary>
        /// Gets the sync root of the collection of the defined replacement criterium conditions.
        /// </summary>
        /// <value>
        /// An <see cref="Object"/> which may be used for synchronization.
        /// </value>
        [NotNull]
        object SyncRootConditions { get; }

        /// <summary>
        /// Adds a new condition item to the collection of conditions.
        /// </summary>
        /// <param name="parameter">The value of a technical parameter. Must not be null.</param>
        /// <param name="projectDeid">
        /// The dataelement-ID of the condition item or 0 (zero) for conditions of replacement criteria that do not reference another dataelement.
        /// </param>
        /// <returns>The added condition item.</returns>
        [NotNull]
        IDefinedReplacementCriteriumCondition AddNewCondition(string parameter, int projectDeid);

        /// <summary>
        /// Adds a defined replacement criterium condition item to this defined replacement criterium.
        /// </summary>
        /// <param name="condition">
        /// The condition item to add. Must not be null.
        /// </param>
        [ContractAnnotation("condition:null => halt")]
        void AddCondition([NotNull] IDefinedReplacementCriteriumCondition condition);

        /// <summary>
        /// Removes condition items according to the given parameter from the collection of condition items.
        /// </summary>
        /// <param name="parameter">The value of a technical parameter. Must not be null.</param>
        void RemoveConditions(string parameter);

        /// <summary>
        /// Removes all condition items from the collection of condition items.
        /// </summary>
        void RemoveAllConditions();
    }
}
