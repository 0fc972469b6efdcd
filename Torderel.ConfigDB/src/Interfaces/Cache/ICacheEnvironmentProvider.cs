using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.Interfaces.Cache
{
    public interface ICacheEnvironmentProvider
    {
        /// <summary>
        /// All intervals here are in milliseconds.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ms")]
        int GetCacheCheckIntervalInMs();

        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ms")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "LifeTime")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        int GetDefaultLifeTimeInMs();

        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ms")]
        ITimer GetTimer(int cacheCheckIntervalInMs);

        /// <summary>
        /// Exposes the clock through the provider so entry lifetimes can be tested with a
        /// controlled time.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        DateTime GetCurrentTime();
    }
}
