using System;

using Torderel.Framework.Diagnostics;



namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents an interval of possible values.
    /// </summary>
    /// <remarks>
    /// Internal use only.
    /// </remarks>
    public interface IRange : ICopyable
    {
        /// <summary>
        ///  Gets or sets the lower bound of the value range, internally encoded according to its DdictionaryElementDataType.
        /// </summary>
        string From
        {
            get;
            // Encoded as a string according to the dataelement's datatype. It also identifies the
            // range in ContainsRange, GetRange and RemoveRange, so changing it changes the lookup
            // key.
            set;
        }

        /// <summary>
        /// Gets or sets the upper bound of the value range, internally encoded according to its DdictionaryElementDataType.
        /// </summary>
        string To
        {
            get;
            // Encoded the same way as From. No shown member enforces From not greater than To.
            set;
        }

        /// <summary>
        /// Gets the From property, converted to the value type that by default corresponds to the dataelement's technical datatype.
        /// </summary>
        object TypedFrom
        {
            // This is From converted to the default type for the technical datatype.
            // GetTypedFrom(Type) takes an explicit type instead.
            get;
        }

        /// <summary>
        ///Gets the To property, converted to the value type that by default corresponds to the dataelement's technical datatype.
        /// </summary>
        object TypedTo
        {
            // This is To converted like TypedFrom, using the same default type.
            get;
        }

        /// <summary>
        /// Gets or sets a format string for displaying the range.
        /// </summary>
        string DisplayFormatString
        {
            get;
            set;
        }

        /// <summary>
        /// To be used for range displaying, returns the concatenation of the values of From and To property, divided by "-". Or, if set, the display format string.
        /// </summary>
        string DisplayString
        {
            // This yields From and To joined by "-", for example "1-9" for From "1" and To "9",
            // unless DisplayFormatString is set.
            get;
        }

        /// <summary>
        /// Gets or sets the IRangeEnumerationDataelement that contains the IRange instance.
        /// </summary>
        IRangeEnumerationDataelement RangeEnumerationDataelement
        {
            get;
            // Back reference to the owning dataelement. It must match the
            // IRangeEnumerationDataelement whose Ranges holds this instance.
            set;
        }

        /// <summary>
        /// Gets the value of the From parameter, converted to the desired type.
        /// </summary>
        /// <param name="type">The type that is desired to be returned.</param>
        /// <exception cref="ArgumentNullException">Thrown, if type parameter is null</exception>
        object GetTypedFrom(Type type);

        /// <summary>
        /// Gets the value of the To parameter, converted to the desired type.
        /// </summary>
        /// <param name="type">The type that is desired to be returned.</param>
        /// <exception cref="ArgumentNullException">Thrown, if type parameter is null</exception>
        object GetTypedTo(Type type);
    }
}
