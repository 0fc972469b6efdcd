using System.Collections.ObjectModel;

using Torderel.Framework.Diagnostics;



namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a dataelement, where a range of values is permitted.
    /// </summary>
    public interface IRangeEnumerationDataelement : IDataelement, ICopyable
    {
        /// <summary>
        /// Synchronization root of collection Ranges.
        /// </summary>
        [NotNull]
        object SyncRootRanges
        {
            // Lock on this object while reading or changing Ranges concurrently.
            get;
        }

        /// <summary>
        /// Gets a readonly collection containing items of type Ddictionary.Common.IRange.
        /// </summary>
        /// <returns>A readonly collection containing items of type Ddictionary.Common.IRange.</returns>
        [NotNull]
        ReadOnlyCollection<IRange> Ranges
        {
            // Read-only view. Ranges are keyed by their From value, so two ranges with equal From
            // cannot both be found by GetRange.
            get;
        }

        /// <summary>
        /// Adds a range to the Ranges property.
        /// </summary>
        /// <param name="range">The Ddictionary.Common.IRange instance to be added.</param>
        [ContractAnnotation("range:null => halt")]
        void AddRange([NotNull] IRange range);

        /// <summary>
        /// Creates a new range instance and adds it to the Ranges property. From, To parameter are set as initial values to the new IRange instance. (The IRange.DisplayFormatString is maintained by ranges and not initialized.)
        /// </summary>
        /// <param name="from">Initial From value for the new Ddictionary.Common.IRange instance.</param>
        /// <param name="to">Initial To value for the new Ddictionary.Common.IRange instance.</param>
        /// <returns>The new Ddictionary.Common.IRange instance.</returns>
        [NotNull, ContractAnnotation("from:null => halt; to:null => halt")]
        IRange AddNewRange([NotNull] string from, [NotNull] string to);

        /// <summary>
        /// Determines if this instance contains a range with the passed from value.
        /// </summary>
        /// <param name="from">The from value, that identifies the searched range. From values are encoded according to the datatype of the range dataelement.</param>
        [Pure, ContractAnnotation("from:null => halt")]
        bool ContainsRange([NotNull] string from);

        /// <summary>
        /// Gets the range with the passed from value from this instance's Ranges property.
        /// </summary>
        /// <param name="from">The from value, that identifies the searched range. From values are encoded according to the datatype of the range dataelement.</param>
        [Pure, NotNull, ContractAnnotation("from:null => halt")]
        IRange GetRange([NotNull] string from);

        /// <summary>
        /// Gets the range with the passed from value from this instance's Ranges property.
        /// </summary>
        /// <param name="from">The from value, that identifies the searched range. From values are encoded according to the datatype of the range dataelement.</param>
        [Pure, CanBeNull]
        [ContractAnnotation("from:null => null")]
        IRange TryGetRange(string from);

        /// <summary>
        /// Removes a range from an IRangeEnumerationDataelement instance.
        /// </summary>
        /// <param name="from">The from value, that identifies the range to be removed. From values are encoded according to the datatype of the range dataelement.</param>
        [ContractAnnotation("from:null => halt")]
        void RemoveRange([NotNull] string from);

        /// <summary>
        /// Removes all ranges from an IRangeEnumerationDataelement instance.
        /// </summary>
        void RemoveAllRanges();

        /// <summary>
        /// Sets or overwrites the display format string for the ranges, but preserves individual settings unless requested to overwrite those.
        /// </summary>
        /// <param name="displayFormatString">The display format string to be used for the range.</param>
        /// <param name="overwriteExisting">Whether existing individual settings should be overwritten or preserved.</param>
        void SetDisplayFormatString(string displayFormatString, bool overwriteExisting);
    }
}
