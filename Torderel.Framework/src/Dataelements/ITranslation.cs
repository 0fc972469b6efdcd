namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a translation.
    /// </summary>
    /// <remarks>
    /// Internal use only.
    /// </remarks>
    public interface ITranslation : ICopyable
    {
        /// <summary>
        /// Gets or sets the two-letter language code according to ISO 639-1
        /// </summary>
        string LanguageName
        {
            get;
            // Two-letter ISO 639-1 code. Translation lookups on ISingleValue match against this
            // value, so changing it moves the translation to another language key.
            set;
        }

        /// <summary>
        /// Gets or sets the translation meaning value.
        /// </summary>
        string MeaningValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the translation's short meaning value.
        /// </summary>
        string ShortMeaningValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the translation's sort index.
        /// </summary>
        int? SortIndex
        {
            get;
            // Nullable, so null means no individual sort index for this translation.
            set;
        }

        /// <summary>
        /// Gets or sets the ISingleValue instance that contains this translation.
        /// </summary>
        ISingleValue SingleValue
        {
            get;
            // Back reference to the owning single value. It must match the ISingleValue whose
            // Translations holds this instance.
            set;
        }
    }
}
