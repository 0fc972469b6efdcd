using Torderel.Framework.Diagnostics;



namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a dataelement, where the values must match a regular expression.
    /// </summary>
    public interface IRegularExpressionDataelement : IDataelement, ICopyable
    {
        /// <summary>
        /// Gets or sets the regular expression the values must match.
        /// </summary>
        string RegularExpression
        {
            // The pattern values must match. Checking that the pattern itself is valid happens
            // outside this interface.
            get; set;
        }
    }
}
