namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;

  internal static class ObjectRegistry
  {
    private const int CLEANUP_PERIOD = 10000;

    /// <summary>
    /// A slim reference is returned unchanged, and a registered reference gets its count raised.
    /// Any other ITraceable is wrapped in a new slim reference that has no registry entry.
    /// </summary>
    internal static IDisposable FromTraceable(ITraceable target)
    {
      // Trivial cases, no need for 'reflector'
      {
        TraceReferenceSlim slim = target as TraceReferenceSlim;
        if (slim != null)
          return slim;
      }

      {
        TraceReference tmp = target as TraceReference;
        if (tmp != null)
        {
          tmp.Increase();
          return tmp;
        }
      }

      return new TraceReferenceSlim(target);
    } // ObjectRegistry.FromTraceable

    /// <summary>
    /// The factory runs only when no entry exists. It runs with the registry lock held, so other
    /// threads wait on it, and it must not return null.
    /// </summary>
    internal static IDisposable UseOrCreateReference(object target, Func<TraceObject> factory)
    {
      lock (@lock)
      {
        HashedWeakReference key = new HashedWeakReference(target);

        TraceReference result;
        if (references.TryGetValue(key, out result))
        {
          result.Increase();
        }
        else
        {
          TraceObject associated = factory();
          if (associated == null)
            throw new ArgumentException(Properties.Resources.ObjectRegistryNullInstance);

          result = new TraceReference(key, associated);
          references.Add(key, result);
        }

        // Keeps the target reachable until the lookup is done. Otherwise the weak key could lose
        // its target mid-lookup and compare as null.
        GC.KeepAlive(target);
        return result;
      }
    } // ObjectRegistry.UseOrCreateReference

    internal static void ReleaseReference(object target)
    {
      if (target is TraceReferenceSlim)
      {
        // the reference is always alive.
        // therefore no registry entry to release.
        // releasing is implicit called via IDisposable
        return;
      }

      {
        TraceReference tmp = target as TraceReference;
        if (tmp != null)
        {
          tmp.Release();
        }
        else
        {
          // we have the 'plain' object. lookup
          lock (@lock)
          {
            HashedWeakReference key = new HashedWeakReference(target);
            if (references.TryGetValue(key, out tmp))
              tmp.Release();
          }
        }
      }
      GC.KeepAlive(target);
    } // ObjectRegistry.ReleaseReference

    internal static ITraceable GetReference(object target)
    {
      {
        TraceReferenceSlim slim = target as TraceReferenceSlim;
        if (slim != null)
          return slim;
      }

      {
        TraceReference tmp = target as TraceReference;
        if (tmp != null)
          return tmp;
      }

      TraceReference result = null;
      lock (@lock)
      {
        HashedWeakReference key = new HashedWeakReference(target);
        references.TryGetValue(key, out result);
      }

      GC.KeepAlive(target);
      return result;
    } // ObjectRegistry.GetReference

    internal static int GetReferenceCount(object target)
    {
      if (target is TraceReferenceSlim)
        return 0;

      {
        TraceReference tmp = target as TraceReference;
        if (tmp != null)
          return tmp.ReferenceCount;
      }

      int result = 0;
      lock (@lock)
      {
        HashedWeakReference key = new HashedWeakReference(target);
        TraceReference tmp;
        if (references.TryGetValue(key, out tmp))
          result = tmp.ReferenceCount;
      }

      GC.KeepAlive(target);
      return result;
    } // ObjectRegistry.GetReferenceCount

    /// <summary>
    /// The predicate runs under the lock. Target is read after the lock is released and can be null
    /// if the object was collected in between.
    /// </summary>
    internal static object GetFirstTarget(Predicate<TraceObject> predicate)
    {
      TraceReference found;

      lock (@lock)
      {
        found = references.Values
            .FirstOrDefault(r => predicate(r.TraceObject));
      }

      return (found != null)
                 ? found.Target
                 : null;
    } // ObjectRegistry.GetFirstTarget

    private static readonly object @lock = new object();
    /// <summary>
    /// The comparer matches keys by target equality, while the hash is the one cached when the key
    /// was made. This lets dead keys still be found by reference in Remove.
    /// </summary>
    private static readonly Dictionary<WeakReference, TraceReference> references
    = new Dictionary<WeakReference, TraceReference>(WeakReferenceTargetComparer.Default);

    /// <summary>
    /// Due time CLEANUP_PERIOD and period -1 make this a one-shot timer; Cleanup re-arms it each
    /// time.
    /// </summary>
    private static readonly Timer watchdog
    = new Timer(
        (o) => Cleanup(),
        null,
        CLEANUP_PERIOD,
        -1);

    private static void Cleanup()
    {
      try
      {
        TraceReference[] cleanup;
        lock (@lock)
        {
          // The snapshot is taken under the lock, and the work is done outside it; Remove and
          // TraceInternal take the lock themselves.
          cleanup = references.Values
              .Where(r => r.IsDisposed || r.IsTombstoned || r.IsClosed)
              .ToArray();
        }

        if (!cleanup.Any())
          return;

        foreach (TraceReference @ref in cleanup)
        {
          // A closed entry whose target is still alive is only tombstoned on its first sweep and
          // removed on the next. It therefore survives about one to two periods, roughly 10 to 20
          // seconds.
          if (@ref.IsDisposed || @ref.IsTombstoned)
          {
            TraceEvent.TraceInternal(
                OPCode.InternalCodes.CleanupReferences,
                @ref.TraceObject.ObjectId,
                @ref.TraceObject.ParentId,
                null,
                TraceEngine.TraceState.Error
                    .SetBit(0, @ref.IsDisposed)
                    .SetBit(1, @ref.IsTombstoned),
                @ref.ReferenceCount);

            @ref.Remove();
          }
          else
          {
            @ref.IsTombstoned = true;
          }
        }
      }
      catch (Exception e)
      {
        // The exception is traced and not rethrown, because an unhandled exception on a timer
        // thread ends the process.
        TraceEvent.TraceException(e);
      }
      finally
      {
        // Re-arming in finally keeps the sweep going after the early return or an exception.
        // Because the timer is one-shot, two runs never overlap.
        watchdog.Change(CLEANUP_PERIOD, -1);
      }
    } // ObjectRegistry.Cleanup

    private sealed class TraceReferenceSlim
        : IDisposable,
        ITraceable
    {
      private readonly TraceObject trace;

      public void Dispose()
      {
      } // TraceReferenceSlim.Dispose
      #region ITraceable

      public TraceObject TraceObject
      {
        get { return this.trace; }
      } // TraceReferenceSlim.TraceObject
      #endregion ITraceable
      #region ctor

      public TraceReferenceSlim(ITraceable target)
      {
        this.trace = target.TraceObject;
      } // TraceReferenceSlim.ctor
      #endregion ctor
    } // ObjectRegistry.TraceReferenceSlim

    private sealed class TraceReference
        : IDisposable,
        ITraceable
    {
      private readonly TraceObject trace;
      private readonly WeakReference key;

      internal volatile int ReferenceCount;
      internal volatile bool IsTombstoned;
      private volatile bool disposed;

      public TraceReference(WeakReference key, TraceObject associated)
      {
        this.key = key;
        this.trace = associated;

        // The count starts at 1 for the caller that created the entry.
        this.ReferenceCount = 1;
      } // TraceReference.ctor

      internal void Increase()
      {
        lock (ObjectRegistry.@lock)
        { this.ReferenceCount++; }
      } // TraceReference.Increase

      public void Dispose()
      {
        if (this.disposed)
          return;

        // A collected target ends the entry at once, whatever the reference count.
        if (this.key.IsAlive)
          this.Release();
        else
          this.Remove();
      } // TraceReference.Dispose

      internal void Release()
      {
        if (this.disposed)
          return;

        lock (ObjectRegistry.@lock)
        {
          // At zero the entry is removed; the lock is re-entrant, so Remove can take it again.
          if (--this.ReferenceCount == 0)
            this.Remove();
        }
      } // TraceReference.Release

      /// <summary>
      /// disposed is set only after TraceObject.Dispose returns, so if that throws, a later call
      /// tries again.
      /// </summary>
      internal void Remove()
      {
        // Don't call this multiple times
        if (this.disposed)
          return;

        lock (ObjectRegistry.@lock)
        {
          ObjectRegistry.references.Remove(this.key);
          this.ReferenceCount = 0;
        }

        this.trace.Dispose();
        this.disposed = true;

        GC.SuppressFinalize(this);
      } // TraceReference.Remove

      internal bool IsDisposed
      {
        get { return this.disposed || !this.key.IsAlive || this.TraceObject.IsDisposed; }
      } // TraceReference.IsDisposed

      internal bool IsClosed
      {
        get
        {
          TraceObject to = this.TraceObject;
          return to.State.IsClosed;
        }
      } // TraceReference.IsClosed

      internal object Target
      {
        get { return this.key.Target; }
      } // TraceReference.Target
      #region ITraceable

      public TraceObject TraceObject
      {
        get { return this.trace; }
      } // TraceReference.TraceObject
      #endregion ITraceable
    } // ObjectRegistry.TraceReference

    private sealed class HashedWeakReference
        : WeakReference
    {
      private readonly int targetHash;

      public HashedWeakReference(object target)
          : base(target)
      {
        // target must not be null, and its hash must not change while it is registered.
        this.targetHash = target.GetHashCode();
      } // HashedWeakReference.ctor

      public override int GetHashCode()
      {
        return this.targetHash;
      } // HashedWeakReference.GetHashCode
    } // ObjectRegistry.HashedWeakReference

    private sealed class WeakReferenceTargetComparer
        : IEqualityComparer<WeakReference>
    {
      private static IEqualityComparer<WeakReference> defaultValue;
      public static IEqualityComparer<WeakReference> Default
      {
        // The comparer has no state, so if two threads race here each creates an instance that
        // behaves the same.
        get { return defaultValue ?? (defaultValue = new WeakReferenceTargetComparer()); }
      } // WeakReferenceTargetComparer.Default

      public bool Equals(WeakReference lhs, WeakReference rhs)
      {
        if (ReferenceEquals(lhs, rhs))
          return true;
        // Two keys whose targets have both been collected compare equal here, because both targets
        // are null; only the ReferenceEquals check above tells them apart.
        return Object.Equals(lhs.Target, rhs.Target);
      } // WeakReferenceTargetComparer.Equals

      public int GetHashCode(WeakReference reference)
      {
        return reference.GetHashCode();
      } // WeakReferenceTargetComparer.GetHashCode
    } // ObjectRegistry.WeakReferenceTargetComparer
  } // Torderel.Framework.Diagnostics.RealTimeTracing.ObjectRegistry
} // Torderel.Framework.Diagnostics.RealTimeTracing
