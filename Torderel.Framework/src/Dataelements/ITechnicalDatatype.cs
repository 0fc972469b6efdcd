namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a technical datatype.
    /// </summary>
    /// <remarks>
    /// Internal use only.
    /// </remarks>
    public interface ITechnicalDatatype : ICopyable
    {
        /// <summary>
        /// Gets the datatype name.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Gets the maximum length of characters or digits as a string.
        /// </summary>
        string Length
        {
            // The length comes as a string, not a number. Parse it before any arithmetic or
            // comparison.
            get;
        }

        /// <summary>
        /// Gets whether the datatype has been generated.
        /// </summary>
        bool Generated
        {
            // Read-only. Generated datatypes are marked here instead of through a separate type.
            get;
        }
    }
}
