namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Interface for a simple string value field.
    /// </summary>
    public interface IValueField : IForSelect
    {
        /// <summary>
        /// Returns a clone of the current value field.
        /// </summary>
        /// <returns>A copy of the original object.</returns>
        new IValueField Clone();
    }
}
