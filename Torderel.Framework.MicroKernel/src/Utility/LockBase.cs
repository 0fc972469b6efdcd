/*
 * Wraps the acquiring and releasing of a ReaderWriterLock in a disposable object. The constructor
 * takes the lock through the given delegate, and Dispose gives it back. Dispose either calls the
 * release action or, when the acquire delegate reported an upgrade, downgrades with the saved
 * cookie. ReaderLock supplies the reader-lock delegates. When tracing is switched on, each acquire
 * and release is logged with the type name and, if known, the place the lock was taken.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
	/// <summary>
	/// Acquires a writer lock, upgrading a reader lock the thread holds; returns whether it upgraded
	/// (then <paramref name="lockCookie"/> holds the cookie to downgrade with).
	/// </summary>
	public delegate bool AcquireLockWithUpgradeMethod([NotNull] ReaderWriterLock lockToUse, int millisecondsTimeout, ref LockCookie lockCookie);

	/// <summary>
	/// Where a lock was taken (for tracing).
	/// </summary>
	public sealed class LocationInfo
	{
		public LocationInfo([CanBeNull] string memberName, [CanBeNull] string filePath, int lineNumber)
		{
			MemberName = memberName;
			FilePath = filePath;
			LineNumber = lineNumber;
		}

		public string MemberName { get; }

		public string FilePath { get; }

		public int LineNumber { get; }

		public override string ToString()
		{
			// For example "Save (Foo.cs:42)".
			return string.Format(CultureInfo.InvariantCulture, "{0} ({1}:{2})", MemberName, FilePath, LineNumber);
		}
	}

	/// <summary>
	/// Holds a lock of a <see cref="ReaderWriterLock"/> from construction until disposal, so it can
	/// be used with <c>using</c>.
	/// </summary>
	public abstract class LockBase : IDisposable
	{
		[NotNull]
		private readonly ReaderWriterLock readerWriterLock;
		[NotNull]
		private readonly Action release;
		private readonly bool useTracer;
		private readonly LocationInfo locationInfo;
		private readonly bool upgraded;
		/// <summary>
		/// Filled by the upgrade delegate through ref, and read by Dispose only when upgraded is
		/// true.
		/// </summary>
		private LockCookie lockCookie;
		private bool disposed;

		protected LockBase([NotNull] ReaderWriterLock readerWriterLock, [NotNull] Action<ReaderWriterLock, int> acquire, [CanBeNull] AcquireLockWithUpgradeMethod acquireLockWithUpgrade,
			[NotNull] Action release, int millisecondsTimeout = Timeout.Infinite, bool useTracer = false, [CanBeNull] LocationInfo locationInfo = null)
		{
			Guard.ArgumentNotNull(readerWriterLock, nameof(readerWriterLock));
			Guard.ArgumentNotNull(acquire, nameof(acquire));
			Guard.ArgumentNotNull(release, nameof(release));

			this.readerWriterLock = readerWriterLock;
			this.release = release;
			this.useTracer = useTracer;
			this.locationInfo = locationInfo;

			// If acquiring fails, for example on a timeout, the constructor throws and there is no
			// object to dispose, so nothing is released.
			if (acquireLockWithUpgrade != null)
				upgraded = acquireLockWithUpgrade(readerWriterLock, millisecondsTimeout, ref lockCookie);
			else
				acquire(readerWriterLock, millisecondsTimeout);

			if (useTracer)
				Tracer.Verbose(Namespace.TraceCategory, "{0} acquired{1} at {2}", GetType().Name, upgraded ? " (upgraded)" : string.Empty, locationInfo);
		}

		[NotNull]
		protected ReaderWriterLock ReaderWriterLock
		{
			get { return readerWriterLock; }
		}

		public void Dispose()
		{
			// A second Dispose does nothing, so the lock is never released twice through this
			// object.
			if (disposed)
				return;
			disposed = true;

			// An upgrade is undone by downgrading back to the reader lock the thread held, not by
			// releasing the lock.
			if (upgraded)
				readerWriterLock.DowngradeFromWriterLock(ref lockCookie);
			else
				release();

			if (useTracer)
				Tracer.Verbose(Namespace.TraceCategory, "{0} released at {1}", GetType().Name, locationInfo);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Holds a reader lock.
	/// </summary>
	public class ReaderLock : LockBase
	{
		public ReaderLock([NotNull] ReaderWriterLock readerWriterLock)
			: base(readerWriterLock, AcquireReaderLock, null, readerWriterLock.ReleaseReaderLock)
		{
		}

		public ReaderLock([NotNull] ReaderWriterLock readerWriterLock, int millisecondsTimeout)
			: base(readerWriterLock, AcquireReaderLock, null, readerWriterLock.ReleaseReaderLock, millisecondsTimeout)
		{
		}

		public ReaderLock([NotNull] ReaderWriterLock readerWriterLock, bool useTracer)
			: base(readerWriterLock, AcquireReaderLock, null, readerWriterLock.ReleaseReaderLock, useTracer: useTracer)
		{
		}

		private ReaderLock([NotNull] ReaderWriterLock readerWriterLock, LocationInfo locationInfo)
			: base(readerWriterLock, AcquireReaderLock, null, readerWriterLock.ReleaseReaderLock, locationInfo: locationInfo)
		{
		}

		[NotNull]
		internal static ReaderLock Create(
			[NotNull] ReaderWriterLock readerWriterLock,
			[NotNull][CallerMemberName] string callerMemberName = "",
			[NotNull][CallerFilePath] string callerFilePath = "",
			[CallerLineNumber] int callerLineNumber = 0)
		{
			// The caller-info attributes fill in the calling member, file and line, so callers
			// pass only the lock.
			return new ReaderLock(readerWriterLock, new LocationInfo(callerMemberName, callerFilePath, callerLineNumber));
		}

		private static void AcquireReaderLock([NotNull] ReaderWriterLock lockToUse, int millisecondsTimeout)
		{
			lockToUse.AcquireReaderLock(millisecondsTimeout);
		}
	}
}
