namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines the functionality of SUM() objects.
    /// </summary>
    public interface ISum : IAggregat, IHasInnerFields
    {
        /// <summary>
        /// Returns a clone of the current instance.
        /// </summary>
        /// <returns>System.Object.</returns>
        new ISum Clone();
    }
}
