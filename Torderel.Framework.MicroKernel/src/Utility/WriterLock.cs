using System.Runtime.CompilerServices;
using System.Threading;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
#pragma warning disable CC0021
    public class WriterLock : LockBase
    {
        /// <summary>
        /// Releases with ReleaseWriterLock, so the lock must not be held as an upgraded reader
        /// lock; use the upgrade variant for that.
        /// </summary>
        public WriterLock([NotNull] ReaderWriterLock readerWriterLock)
            : base(readerWriterLock, AcquireWriterLock, null, readerWriterLock.ReleaseWriterLock)
        {
        }

        public WriterLock([NotNull] ReaderWriterLock readerWriterLock, AcquireLockWithUpgradeMethod acquireLockWithUpgrade)
            : base(readerWriterLock, AcquireWriterLock, acquireLockWithUpgrade, readerWriterLock.ReleaseWriterLock)
        {
        }

        public WriterLock([NotNull] ReaderWriterLock readerWriterLock, bool useTracer)
            : base(readerWriterLock, AcquireWriterLock, null, readerWriterLock.ReleaseWriterLock, useTracer: useTracer)
        {
        }

        public WriterLock([NotNull] ReaderWriterLock readerWriterLock, int millisecondsTimeout)
            : base(readerWriterLock, AcquireWriterLock, null, readerWriterLock.ReleaseWriterLock, millisecondsTimeout)
        {
        }

        private WriterLock([NotNull] ReaderWriterLock readerWriterLock, bool acquireLockWithUpgrade, LocationInfo locationInfo)
            : base(readerWriterLock, AcquireWriterLock, acquireLockWithUpgrade ? (AcquireLockWithUpgradeMethod)AcquireWriterLockWithUpgrade : null, readerWriterLock.ReleaseWriterLock, locationInfo: locationInfo)
        {
        }

        /// <summary>
        /// Records the calling member, file and line for lock diagnostics; callers leave those
        /// arguments at their defaults.
        /// </summary>
        [NotNull]
        internal static WriterLock Create(
            [NotNull] ReaderWriterLock readerWriterLock,
            [NotNull][CallerMemberName] string callerMemberName = "",
            [NotNull][CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] int callerLineNumber = 0)
        {
            return new WriterLock(readerWriterLock, false, new LocationInfo(callerMemberName, callerFilePath, callerLineNumber));
        }

        [NotNull]
        internal static WriterLock CreateWithUpgradableLock(
            [NotNull] ReaderWriterLock readerWriterLock,
            [NotNull][CallerMemberName] string callerMemberName = "",
            [NotNull][CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] int callerLineNumber = 0)
        {
            return new WriterLock(readerWriterLock, true, new LocationInfo(callerMemberName, callerFilePath, callerLineNumber));
        }

        private static void AcquireWriterLock([NotNull] ReaderWriterLock lockToUse, int millisecondsTimeout)
        {
            // ReaderWriterLock cannot acquire a writer lock while this thread holds a reader lock
            // without deadlocking, so this fails fast instead.
            if (lockToUse.IsReaderLockHeld)
            {
                throw new System.InvalidOperationException("Could not set WriterLock because of an already held ReaderLock.");
            }

            lockToUse.AcquireWriterLock(millisecondsTimeout);
        }

        /// <summary>
        /// Returns true when a held reader lock was upgraded; the cookie is then needed to
        /// downgrade back instead of releasing the writer lock.
        /// </summary>
        public static bool AcquireWriterLockWithUpgrade([NotNull] ReaderWriterLock lockToUse, int millisecondsTimeout, ref LockCookie lockCookie)
        {
            Guard.ArgumentNotNull(lockToUse, nameof(lockToUse));

            if (lockToUse.IsReaderLockHeld)
            {
                lockCookie = lockToUse.UpgradeToWriterLock(millisecondsTimeout);
                return true;
            }

            lockToUse.AcquireWriterLock(millisecondsTimeout);
            return false;
        }
    }
}
