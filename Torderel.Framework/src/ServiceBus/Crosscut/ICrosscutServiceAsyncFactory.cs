namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Creates task based wrappers around a crosscut service.
    /// </summary>
    public interface ICrosscutServiceAsyncFactory
    {
        /// <summary>
        /// Creates an <see cref="ICrosscutServiceAsync"/> for the given crosscut service.
        /// </summary>
        /// <param name="crosscut">The crosscut service to wrap.</param>
        /// <returns>The created instance.</returns>
        ICrosscutServiceAsync CreateCrosscutServiceAsync(ICrosscutService crosscut);
    }
}
