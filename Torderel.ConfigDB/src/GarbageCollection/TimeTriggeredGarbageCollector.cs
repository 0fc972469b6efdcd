/*
 * Process-wide singleton that calls CollectGarbage on every registered storage at a fixed
 * interval. The first Register starts a thread-pool timer whose period is read once from the
 * internal settings, and later registrations reuse that timer. Storages are held through weak
 * references, so registering does not keep them alive. Dead entries are pruned at each tick and on
 * Unregister.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.GarbageCollection
{
    /// <summary>
    /// Lets the registered storages clean up at the interval of the setting GcCollectorTimeInterval
    /// (milliseconds). Registrations are weak, so a storage no longer used goes away.
    /// </summary>
    internal sealed class TimeTriggeredGarbageCollector
    {
        private static readonly TimeTriggeredGarbageCollector instance = new TimeTriggeredGarbageCollector();

        private readonly List<WeakReference> registered = new List<WeakReference>();
        /// <summary>
        /// Kept in this field so the timer stays reachable and keeps firing.
        /// </summary>
        private Timer timer;

        public static TimeTriggeredGarbageCollector Instance
        {
            get { return instance; }
        }

        public void Register(ISupportGarbageCollector collector)
        {
            lock (registered)
            {
                registered.Add(new WeakReference(collector));
                if (timer == null)
                {
                    // The period is at least 1000 ms: a setting of 200 gives 1000, while 5000
                    // stays 5000.
                    int interval = Math.Max(1000, InternalSettingsTyped.GetTypedInternalSettings().GcCollectorTimeInterval);
                    timer = new Timer(OnTimer, null, interval, interval);
                }
            }
        }

        public void Unregister(ISupportGarbageCollector collector)
        {
            lock (registered)
            {
                // Removes every reference to this collector and, along the way, all dead
                // references.
                registered.RemoveAll(w => !w.IsAlive || ReferenceEquals(w.Target, collector));
            }
        }

        private void OnTimer(object state)
        {
            // Live targets are copied under the lock and called outside it, so a slow
            // CollectGarbage does not hold up Register or Unregister. The strong references also
            // keep the targets alive for this pass.
            List<ISupportGarbageCollector> alive = new List<ISupportGarbageCollector>();
            lock (registered)
            {
                registered.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference reference in registered)
                {
                    var collector = reference.Target as ISupportGarbageCollector;
                    if (collector != null)
                    {
                        alive.Add(collector);
                    }
                }
            }

            foreach (ISupportGarbageCollector collector in alive)
            {
                // A failing collector is logged, and the remaining collectors still run.
                try
                {
                    collector.CollectGarbage();
                }
                catch (Exception ex)
                {
                    Logging.ConfigLogToEasyLogAndTrace.LogException(ex);
                }
            }
        }
    }
}
