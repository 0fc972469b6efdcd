using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface provides information about the dataelement exemplar, a more specialized group of dataelement
    /// containing a set of exemplars for this dataelement.
    /// </summary>
    public interface IExemplarsDataelement : IDataelement, ICopyable
    {
        /// <summary>
        /// Gets or sets the list of possible values that are usable for exemplars of this dataelement.
        /// </summary>
        /// <value>
        /// The list of possible values that are usable for exemplars of this dataelement as a string with the
        /// possible values separated by a space character or null if no value range or exemplars are known at all.
        /// Note that the format of the string is not specified.
        /// </value>
        string Exemplars
        {
            // Null means no value range or exemplars are known. The documented separator is a
            // space, but the format is otherwise unspecified, so parse it only that far.
            set;
            get;
        }
    }
}
