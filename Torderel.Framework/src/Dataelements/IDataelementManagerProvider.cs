namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Provides access to the underlying <see cref="IDataelementManager"/> type.
    /// </summary>
    public interface IDataelementManagerProvider
    {
        /// <summary>
        /// Gets the dataelement manager instance.
        /// </summary>
        /// <value>
        /// The dataelement manager instance.
        /// </value>
        IDataelementManager DataelementManager { get; }
    }
}
