namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// The base lock and release do nothing; subclasses add the synchronization.
    /// </summary>
    public abstract class BaseSecuredResource<T>
    {
        /// <summary>
        ///     Resource which can be used to manipulate purpose.
        /// </summary>
        public T Resource { get; set; }

        /// <summary>
        ///     overwrite for synchronization and session locking
        /// </summary>
        public virtual void LockSecuredObject()
        {
        }

        /// <summary>
        ///     overwrite for synchronization and session locking
        /// </summary>
        public virtual void ReleaseSecuredObject()
        {
        }
    }
}
