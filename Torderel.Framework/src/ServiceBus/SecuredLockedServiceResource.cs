using System.Globalization;
using System.Threading;

namespace Torderel.Framework.ServiceBus
{
    public class SecuredLockedServiceResource<T> : SecuredServiceResource<T>
    {
        protected Thread Owner { get; set; }

        public override void LockSecuredObject()
        {
            // Re-entry by the owning thread is skipped, so it does not count; one release frees
            // the lock however often it was taken.
            if (Owner != Thread.CurrentThread)
            {
                Monitor.Enter(this);
                Owner = Thread.CurrentThread;
            }
        }

        /// <summary>
        ///     Nachdem der eigentliche Work- durchgeführt wurde, gibt das Sperrobjekt wieder frei.
        /// </summary>
        public override void ReleaseSecuredObject()
        {
            // Only the owning thread may release; any other thread gets
            // ThreadAccessViolationException.
            if (Owner == Thread.CurrentThread)
            {
                Owner = null;
                Monitor.Exit(this);
            }
            else
            {
                throw new ThreadAccessViolationException(string.Format(CultureInfo.InvariantCulture,
                                                                       "Thread {0} tries to release resource owned by thread {1}",
                                                                       Thread.CurrentThread.ManagedThreadId,
                                                                       Owner != null ? (object)Owner.ManagedThreadId : "none"));
            }
        }
    }
}
