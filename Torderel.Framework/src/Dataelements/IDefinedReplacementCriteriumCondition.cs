using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface provides information about a condition item of the defined replacement criteria.
    /// </summary>
    public interface IDefinedReplacementCriteriumCondition : ICopyable
    {
        /// <summary>
        /// Gets the value of the technical parameter.
        /// </summary>
        string Parameter { get; }

        /// <summary>
        /// Gets the dataelement-ID of a dataelement.
        /// This is used for conditions of replacement criteria, where the condition references another dataelement.
        /// </summary>
        /// <value>
        /// The dataelement-ID of a dataelement or 0 (zero) for conditions of replacement criteria that do not reference another dataelement.
        /// </value>
        int ProjectDeid { get; }
    }
}
