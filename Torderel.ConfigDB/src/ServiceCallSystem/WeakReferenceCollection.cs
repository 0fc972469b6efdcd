/*
 * Keeps items behind WeakReference entries in a list guarded by one lock. Count and Add remove
 * dead references first. Enumeration copies the live targets into a strong list under the lock and
 * enumerates that copy, so the items stay alive during the loop and the collection may be changed
 * meanwhile. Clone is built from such a copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    /// <summary>
    /// Holds its items weakly, so a subscriber that is no longer used elsewhere can be collected;
    /// collected items drop out of the count and the enumeration.
    /// </summary>
    internal class WeakReferenceCollection<T> : IEnumerable<T>
        where T : class
    {
        private readonly List<WeakReference> items = new List<WeakReference>();
        private readonly object sync = new object();

        public int Count
        {
            get
            {
                lock (sync)
                {
                    Purge();
                    return items.Count;
                }
            }
        }

        public void Add(T item)
        {
            lock (sync)
            {
                Purge();
                // Duplicates are allowed. A null item is stored as a dead reference and disappears
                // at the next purge.
                items.Add(new WeakReference(item));
            }
        }

        public bool Remove(T item)
        {
            lock (sync)
            {
                // Only the first entry holding the item is removed.
                int index = items.FindIndex(w => ReferenceEquals(w.Target, item));
                if (index < 0)
                {
                    return false;
                }
                items.RemoveAt(index);
                return true;
            }
        }

        public WeakReferenceCollection<T> Clone()
        {
            var clone = new WeakReferenceCollection<T>();
            // Enumerates a snapshot, and the clone again holds its items weakly.
            foreach (T item in this)
            {
                clone.Add(item);
            }
            return clone;
        }

        public IEnumerator<T> GetEnumerator()
        {
            List<T> alive = new List<T>();
            lock (sync)
            {
                foreach (WeakReference reference in items)
                {
                    var target = reference.Target as T;
                    if (target != null)
                    {
                        alive.Add(target);
                    }
                }
            }
            // The caller iterates the snapshot outside the lock.
            return alive.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Purge()
        {
            items.RemoveAll(w => !w.IsAlive);
        }
    }
}
