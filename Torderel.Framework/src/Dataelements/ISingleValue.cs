using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;



namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a permissible value of an enumeration dataelement.
    /// </summary>
    /// <remarks>
    /// Internal use only.
    /// </remarks>
    public interface ISingleValue : ICopyable
    {
        /// <summary>
        /// Synchronization root of collection Translations.
        /// </summary>
        object SyncRootTranslations
        {
            // Lock on this object while reading or changing Translations from several threads. The
            // read-only collection itself gives no synchronization.
            get;
        }

        /// <summary>
        /// Gets or sets the permitted value.
        /// </summary>
        string InternalValue
        {
            get;
            // The permitted value as stored. TypedInternalValue and GetTypedInternalValue derive
            // from it, so changing it changes their results too.
            set;
        }

        /// <summary>
        /// Gets the internal value, converted to its type.
        /// </summary>
        object TypedInternalValue
        {
            // This is derived from InternalValue without a caller-given type, unlike
            // GetTypedInternalValue(Type).
            get;
        }

        /// <summary>
        /// Gets or sets the value's meaning value, a speaking name for the single value entry.
        /// </summary>
        string MeaningValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value's short meaning value, a widely descriptive speaking name for the single value entry.
        /// </summary>
        string ShortMeaningValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value's sort index.
        /// </summary>
        int? SortIndex
        {
            // Nullable, so null means the entry carries no individual sort index.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a description for the single value entry.
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a format string for displaying the single value entry.
        /// </summary>
        string DisplayFormatString
        {
            get;
            set;
        }

        /// <summary>
        /// To be used for single value displaying, returns the meaning value or, if set, the display format string.
        /// </summary>
        string DisplayString
        {
            // Read-only. The result follows DisplayFormatString when that is set and MeaningValue
            // otherwise, so changing either one changes what lists show.
            get;
        }

        /// <summary>
        /// Gets a readonly collection containing items of type Ddictionary.Common.ITranslation.
        /// </summary>
        /// <returns>A readonly collection containing items of type Ddictionary.Common.ITranslation.</returns>
        [NotNull]
        ReadOnlyCollection<ITranslation> Translations
        {
            // Read-only view. Change the contents only through AddTranslation, AddNewTranslation
            // and the Remove methods.
            get;
        }

        /// <summary>
        /// Gets or sets the ISingleValueEnumerationDataelement that contains the ISingleValue instance.
        /// </summary>
        ISingleValueEnumerationDataelement SingleValueEnumerationDataelement
        {
            get;
            // Back reference to the owning dataelement. Keep it consistent with that owner's
            // SingleValues when moving an entry between dataelements.
            set;
        }

        /// <summary>
        /// Adds a new Ddictionary.Common.ITranslation instance.
        /// </summary>
        /// <param name="translation">The Ddictionary.Common.ITranslation instance to be added.</param>
        [ContractAnnotation("translation:null => halt")]
        void AddTranslation([NotNull] ITranslation translation);

        /// <summary>
        /// Creates a new Ddictionary.Common. ITranslation instance.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language. Must not contain any invalid characters.</param>
        /// <param name="meaningValue">Immediately sets the MeaningValue of the new translation instance (be sufficiently cautious when initializing this one; for example, an empty string might not be admissable).</param>
        [ContractAnnotation("languageName:null => halt")]
        ITranslation AddNewTranslation([NotNull] string languageName, string meaningValue);

        /// <summary>
        /// Creates a new Ddictionary.Common. ITranslation instance.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language. Must not contain any invalid characters.</param>
        /// <param name="sortIndex">Immediately sets the SortIndex of the new translation instance.</param>
        /// <param name="meaningValue">Immediately sets the MeaningValue of the new translation instance.</param>
        [ContractAnnotation("languageName:null => halt")]
        ITranslation AddNewTranslation([CanBeNull] int? sortIndex, [NotNull] string languageName, string meaningValue);

        /// <summary>
        /// Determines if this instance contains a translation, which has the passed language name, in its Translations property.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language.</param>
        [Pure, ContractAnnotation("languageName:null => halt")]
        bool ContainsTranslation([NotNull] string languageName);

        /// <summary>
        /// Gets an StudioFramework.Common.DdictionaryElement.ITranslation instance from this instance's Translations property.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language.</param>
        /// <exception cref="DdictionaryElementImplementationRuleException">Thrown, if the instance does not exist.</exception>
        [Pure, ContractAnnotation("languageName:null => halt")]
        ITranslation GetTranslation([NotNull] string languageName);

        /// <summary>
        /// Gets an StudioFramework.Common.DdictionaryElement.ITranslation instance from this instance's Translations property.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language.</param>
        [Pure, CanBeNull]
        [ContractAnnotation("languageName:null => null;languageName:notNull => canBeNull")]
        ITranslation TryGetTranslation(string languageName);

        /// <summary>
        /// Removes a translation from the Translations property of this instance.
        /// </summary>
        /// <param name="languageName">The two-letter ISO 639-1 code of the language.</param>
        [ContractAnnotation("languageName:null => halt")]
        void RemoveTranslation([NotNull] string languageName);

        /// <summary>
        /// Removes all IDdictionary.Common.ITranslation instances from this instance's Translations property.
        /// </summary>
        void RemoveAllTranslations();

        /// <summary>
        /// Convert the value of the InternalValue property to the desired type.
        /// </summary>
        /// <param name="type">
        /// The target type.
        /// </param>
        object GetTypedInternalValue(Type type);
    }
}
