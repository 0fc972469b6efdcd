using System;
using System.Collections.ObjectModel;
using System.Globalization;

using Torderel.Framework.Diagnostics;



namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a dataelement, where single values are permitted.
    /// </summary>
    public interface ISingleValueEnumerationDataelement : IDataelement, ICopyable
    {
        /// <summary>
        /// Synchronization root of collection SingleValues.
        /// </summary>
        object SyncRootSingleValues
        {
            // Lock on this object while reading or changing SingleValues concurrently. The
            // read-only collection does not lock by itself.
            get;
        }

        /// <summary>
        /// Gets or sets whether the dataelement is extendable (the corresponding backend database table is like the range dataelement's).
        /// </summary>
        bool Extendable
        {
            get;
            // Marks the backend table layout as the range dataelement's. Changing it alters how
            // the values are persisted, not only how they are shown.
            set;
        }

        /// <summary>
        /// Gets or sets whether the meaning values of a single value enumeration dataelement are encoded.
        /// </summary>
        bool Encoded
        {
            get;
            // True when the meaning values are stored encoded. Stored data records this as a code
            // from InternalValuesEncoded.
            set;
        }

        /// <summary>
        /// Gets or sets the current sorting order of the list of permitted values on output .
        /// </summary>
        /// <returns>The value's sort order: either Individual internal value, or Meaning value.</returns>
        SortKeys SortKey
        {
            get;
            // SortSingleValues() without arguments uses this key. SortSingleValues(SortKeys)
            // ignores it, and setting it does not re-sort by itself.
            set;
        }

        /// <summary>
        /// Gets or sets whether the dataelement is translated (non-translated means constant).
        /// </summary>
        bool Translated
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the dataelement has complete meaning values.
        /// </summary>
        bool HasCompleteMeaningValues
        {
            // Computed state with no setter. It changes only as single values and their meaning
            // values change.
            get;
        }

        /// <summary>
        /// Gets the ISingleValue instance representing the true value.
        /// </summary>
        ISingleValue SingleValueRepresentingTrue
        {
            // This can be unset until SetSingleValuesRepresentingTrueAndFalse has run, which
            // ensures one entry for true and one for false.
            get;
        }

        /// <summary>
        /// Gets the ISingleValue instance representing the false value.
        /// </summary>
        ISingleValue SingleValueRepresentingFalse
        {
            // This is the counterpart of SingleValueRepresentingTrue and is set by the same
            // method, so the two are assigned together.
            get;
        }

        /// <summary>
        /// Gets the culture info for this dataelement. It is the culture that the enumeration meaning values have been translated into, 
        /// and that will be taken into account for sorting the meanings (if the DataelementContext requests sorting by meaning values).
        /// </summary>
        CultureInfo CultureInfo
        {
            get;
            // Sorting by meaning value takes this culture into account. Set it before calling
            // SortSingleValues, or the order will follow the previous culture.
            set;
        }

        /// <summary>
        /// Gets a readonly collection containing items of type Ddictionary.Common.ISingleValue.
        /// </summary>
        /// <returns>A readonly collection containing items of type Ddictionary.Common.ISingleValue.</returns>
        [NotNull]
        ReadOnlyCollection<ISingleValue> SingleValues
        {
            // Read-only view. Add, insert and remove only through this interface's methods so that
            // each entry's back reference stays set.
            get;
        }

        /// <summary>
        /// Adds a single value entry to the SingleValues property.
        /// </summary>
        /// <param name="singleValue">The ISingleValue instance to be added.</param>
        [ContractAnnotation("singleValue:null => halt")]
        void AddSingleValue([NotNull] ISingleValue singleValue);

        /// <summary>
        /// Inserts a ISingleValue instance at the indexed position in the list of permitted values.
        /// </summary>
        /// <param name="position">The position index where the new single value is to be inserted.</param>
        /// <param name="singleValue">The single value to be inserted.</param>
        [ContractAnnotation("singleValue:null => halt")]
        void InsertSingleValue(int position, [NotNull] ISingleValue singleValue);

        /// <summary>
        /// Creates a new single value entry and adds it to the SingleValues property. 
        /// </summary>
        /// <param name="internalValue">The internal single value.</param>
        /// <param name="meaningValue">Immediately sets the meaning value of the new single value instance.</param>
        /// <returns>The newly added single value entry.</returns>
        [NotNull, ContractAnnotation("internalValue:null => halt")]
        ISingleValue AddNewSingleValue([NotNull] string internalValue, string meaningValue);

        /// <summary>
        /// Creates a new single value entry and adds it to the SingleValues property.
        /// </summary>
        /// <param name="internalValue">The internal single value.</param>
        /// <param name="meaningValue">Immediately sets the meaning value of the new single value instance.</param>
        /// <param name="sortIndex">Immediately sets the sort index of the new single value instance.</param>
        /// <returns>The newly added single value entry.</returns>
        [NotNull, ContractAnnotation("internalValue:null => halt")]
        ISingleValue AddNewSingleValue(int? sortIndex, [NotNull] string internalValue, string meaningValue);

        /// <summary>
        /// Creates a new single value entry and inserts it at the specified position into the list of permitted values.
        /// </summary>
        /// <param name="position">The position index of the new single value entry.</param>
        /// <param name="sortIndex">The sort index of the new single value entry.</param>
        /// <param name="internalValue">The new single value.</param>
        /// <param name="meaningValue">The meaning value of the new single value entry.</param>
        /// <returns>The newly added single value entry.</returns>
        [NotNull, ContractAnnotation("internalValue:null => halt")]
        ISingleValue InsertNewSingleValue(int position, int? sortIndex, [NotNull] string internalValue, string meaningValue);

        /// <summary>
        /// Determines if this instance contains the single value passed as a parameter.
        /// </summary>
        /// <param name="internalValue">The single value, that is to be found.</param>
        [Pure]
        bool ContainsSingleValue([NotNull] string internalValue);

        /// <summary>
        /// Gets an ISingleValue instance from this instance's SingleValues property.
        /// </summary>
        /// <param name="internalValue">The single value, that is to be 
        ///returned.</param>
        /// <exception cref="DdictionaryElementImplementationRuleException">Thrown, if the instance does not exist.</exception>
        [Pure, NotNull, ContractAnnotation("internalValue:null => halt")]
        ISingleValue GetSingleValue([NotNull] string internalValue);

        /// <summary>
        /// Gets an ISingleValue instance from this instance's SingleValues property.
        /// </summary>
        /// <param name="internalValue">The single value, that is to be returned.</param>
        [Pure, CanBeNull]
        [ContractAnnotation("internalValue: null => null")]
        ISingleValue TryGetSingleValue(string internalValue);

        /// <summary>
        /// Tries to resolve the specific single value instance based on the passed internal value.
        /// </summary>
        /// <param name="internalValue">The looked up internal value.</param>
        [Pure, CanBeNull]
        [ContractAnnotation("internalValue: null => null")]
        ISingleValue TryFindSingleValue(object internalValue);

        /// <summary>
        /// Removes a single value entry from this instance.
        /// </summary>
        /// <param name="internalValue">The single value to be removed.</param>
        [ContractAnnotation("internalValue:null => halt")]
        void RemoveSingleValue([NotNull] string internalValue);

        /// <summary>
        /// Removes all single value entries from this instance.
        /// </summary>
        void RemoveAllSingleValues();

        /// <summary>
        /// Sorts the permitted values according to the StudioFramework.Common.DdictionaryElement.ISingleValueEnumerationDataelement.SortKey setting.
        /// </summary>
        void SortSingleValues();

        /// <summary>
        /// Sorts the permitted values by calling Torderel.FrameworkCollectionInterfaces.Common.IRenewableSortedCollection.Sort
        /// </summary>
        [ContractAnnotation("comparison:null => halt")]
        void SortSingleValues([NotNull] Comparison<ISingleValue> comparison);

        /// <summary>
        /// Sorts the permitted values by the specified sort key. The sort key of the ddictionary element is ignored.
        /// </summary>
        void SortSingleValues(SortKeys sortKey);

        /// <summary>
        ///  Sets or overwrites the display format string for the single value entries, but preserves individual settings unless requested to overwrite those.
        /// </summary>
        /// <param name="displayFormatString">The display format string to be used for the single value entries.</param>
        /// <param name="overwriteExisting">Whether existing individual settings should be overwritten or preserved.</param>
        void SetDisplayFormatString(string displayFormatString, bool overwriteExisting);

        /// <summary>
        /// Sets the single values representing the true and false values in such a way that it is ensured that there is one for each.
        /// </summary>
        void SetSingleValuesRepresentingTrueAndFalse(string internalValueOfTrue);

        /// <summary>
        /// Determines if each single value of this instance has a translation for the language passed as parameter.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language.</param>
        [Pure]
        bool HasTranslationForEachSingleValue(string languageName);
    }
}
