using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Defines a collection which holds bit mask matching rules
    /// </summary>
    [Serializable]
    public sealed class OPCodeFilterCollection : ICollection<OPCodeFilter>, ISerializable, ISupportUpdate
    {
        /// <summary>
        /// Binary search is used only when more than this many filters remain after normalizing.
        /// Smaller lists are scanned one by one.
        /// </summary>
        private const int USE_BINARY_MATCH_MIN_COUNT = 10;
        private delegate int OPCodeFilterCompareDelegate(OPCodeFilter lhs, OPCodeFilter rhs);

        private sealed class OPCodeFilterComparer : IComparer<OPCodeFilter>
        {
            private static readonly OPCodeFilterComparer sorting =
                new OPCodeFilterComparer((lhs, rhs) => lhs.CompareTo(rhs));

            /// <summary>
            /// Covering order puts a filter ahead of the filters it covers, so one pass in
            /// Normalize can drop every covered filter right after its coverer.
            /// </summary>
            private static readonly OPCodeFilterComparer covering =
                new OPCodeFilterComparer((lhs, rhs) => !lhs.IsCoveredBy(rhs)
                    ? (!rhs.IsCoveredBy(lhs) ? lhs.CompareTo(rhs) : (lhs.Covers(rhs) ? lhs.CompareTo(rhs) : -1)) // the covering filter comes first
                    : (rhs.Covers(lhs) ? lhs.CompareTo(rhs) : 1));

            private readonly OPCodeFilterCompareDelegate compare;

            private OPCodeFilterComparer(OPCodeFilterCompareDelegate comparison)
            {
                compare = comparison;
            }

            public int Compare(OPCodeFilter x, OPCodeFilter y) => compare(x, y);

            public static IComparer<OPCodeFilter> Default => sorting;

            public static IComparer<OPCodeFilter> Covering => covering;
        }

        private List<OPCodeFilter> list;

        private Func<uint, bool> match;

        private int level;

        private bool normalized;

        public OPCodeFilterCollection()
            : this(null)
        {
        }

        public OPCodeFilterCollection(IEnumerable<OPCodeFilter>? source)
        {
            list = new List<OPCodeFilter>();
            match = SequentialMatch;
            AddRange(source);
        }

        // for deserialization.
        internal OPCodeFilterCollection(SerializationInfo info, StreamingContext context)
        {
            match = SequentialMatch;
            int count = info.GetInt32("count");
            if(count > 0)
            {
                list = (List<OPCodeFilter>)info.GetValue("filters", typeof(List<OPCodeFilter>));
            }
            else
            {
                list = new List<OPCodeFilter>();
            }
        }

        /// <summary>
        /// Optimizes bulk operation
        /// </summary>
        /// <param name="source"></param>
        public void AddRange(IEnumerable<OPCodeFilter>? source)
        {

            if(source == null)
            {
                return;
            }

            // Inside the update scope each Add skips normalizing, so normalizing runs once when
            // the scope ends instead of once per item.
            using(SupportUpdate.UpdateScope(this))
            {
                foreach(OPCodeFilter item in source)
                {
                    Add(item);
                }
            }
        }

        public bool Match(OPCode testee) => Match(testee.ToUInt32());

        public bool Match(uint testee)
        {
            // Matching during an open update would see an unnormalized list, so it is refused.
            if(level > 0)
            {
                throw new InvalidOperationException(SupportUpdate.InvalidState);
            }

            if(!normalized)
            {
                Normalize();
            }

            return match(testee);
        }

        /// <summary>
        /// This relies on the list being sorted by the default order with no overlapping filters.
        /// Only the exact hit or the nearest smaller filter can match, so one neighbor check is
        /// enough.
        /// </summary>
        private bool BinaryMatch(uint testee)
        {
            OPCodeFilter key = new OPCodeFilter(testee, OPCodeScope.Code);
            int bindex = list.BinarySearch(key, OPCodeFilterComparer.Default);

            if(bindex >= 0)
            {
                return true;
            }

            // The complement of a miss gives the insertion point, and one less is the last filter
            // that sorts below the testee. It is -1 when the testee sorts first.
            bindex = ~bindex;
            bindex--;
            if(bindex >= 0 && list[bindex].Match(testee))
            {
                return true;
            }

            return false;
        }

        private bool SequentialMatch(uint testee) => list.Any(filter => filter.Match(testee));

        /// <summary>
        /// Determines whether the given <paramref name="filter"/> is covered by at least one item of this <see cref="OPCodeFilterCollection"/>.
        /// </summary>
        /// <param name="filter">The filter to be tested against this <see cref="OPCodeFilterCollection"/>.</param>
        /// <returns><c>true</c> if at least one item of this <see cref="OPCodeFilterCollection"/> covers the given <paramref name="filter"/>.</returns>
        public bool Covers(OPCodeFilter filter)
        {
            if(level > 0)
            {
                throw new InvalidOperationException(SupportUpdate.InvalidState);
            }

            if(!normalized)
            {
                Normalize();
            }

            return CoversIndex(list, filter) != -1;
        }

        /// <summary>
        /// Determines the first item in <paramref name="list"/> which covers the filter <paramref name="filter"/>
        /// </summary>
        /// <param name="list">The list of filters to be tested against.</param>
        /// <param name="filter">The filter to be used as condition</param>
        /// <returns>The zero-based index value, or -1 if no item covers the filter</returns>
        internal static int CoversIndex(IList<OPCodeFilter> list, OPCodeFilter filter)
        {
            for(int i = 0, end = list.Count; i < end; ++i)
            {
                if(list[i].Covers(filter))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// To obtain a textual representation for the given collection
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string result = string.Empty;
            if(list.Count == 0)
            {
                return result;
            }

            var resolve = ScanEngine.BuiltIn;
            // Every filter gets a leading ";", and the first one is removed below. An empty list
            // returns early, so Remove(0, 1) always has a character to drop.
            result = list.Aggregate(result, (current, filter) => current + ";" + resolve.ToString(filter));
            return result.Remove(0, 1);
        }

        /// <summary>
        /// Adds an <see cref="OPCodeFilter" /> object to this <see cref="OPCodeFilterCollection" />. The <see cref="OPCodeFilterCollection" /> is normalized and sorted after each add.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public void Add(OPCodeFilter item)
        {
            list.Add(item);
            normalized = false;
            if(level == 0)
            {
                Normalize();
            }
        }

        /// <summary>
        /// Removes the given <paramref name="item" /> from this <see cref="OPCodeFilterCollection" /> if possible. The <see cref="OPCodeFilterCollection" /> is normalized and sorted after each remove.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        /// <returns><c>true</c> if the given <paramref name="item" /> was found and removed; otherwise <c>false</c>.</returns>
        public bool Remove(OPCodeFilter item)
        {
            bool result = list.Remove(item);

            // If a filter was removed, the list must be normalized again. If nothing was removed,
            // the previous state is kept.
            normalized = !result && normalized; // if we found something to remove, we need to normalize after.

            if(level == 0)
            {
                Normalize();
            }

            return result;
        }

        /// <summary>
        /// Obtains the number of <see cref="OPCodeFilter" /> object in this <see cref="OPCodeFilterCollection" />.
        /// </summary>
        /// <value>The number of <see cref="OPCodeFilter" /> object in this <see cref="OPCodeFilterCollection" />.</value>
        public int Count => list.Count;

        /// <summary>
        /// Clears the current <see cref="OPCodeFilterCollection" />. After this is done <see cref="Match(uint)" /> will return <c>false</c>.
        /// </summary>
        public void Clear()
        {
            // An empty list is normalized by definition, and the sequential match on it always
            // returns false.
            list.Clear();
            normalized = true;
            match = SequentialMatch;
        }

        /// <summary>
        /// Determines whether the current <see cref="OPCodeFilterCollection" /> contains a specific <paramref name="item" />.
        /// </summary>
        /// <param name="item">The OPCodeFilter to check.</param>
        /// <returns><c>true</c> if item found in the <see cref="OPCodeFilterCollection" />; otherwise, <c>false</c>.</returns>
        public bool Contains(OPCodeFilter item) => list.Contains(item);

        /// <summary>
        /// Copies the OPCodeFilter objects to an Array, starting at a particular Array index.
        /// </summary>
        /// <param name="array">The one-dimensional System.Array that is the destination of the OPCodeFilter objects copied from this <see cref="OPCodeFilterCollection" />. The System.Array must have zero-based indexing.</param>
        /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
        public void CopyTo(OPCodeFilter[] array, int arrayIndex) => list.CopyTo(array, arrayIndex);

        /// <summary>
        /// Determines if this <see cref="OPCodeFilterCollection" /> can be changed. This implementation returns false.
        /// </summary>
        /// <value><c>true</c> if this <see cref="OPCodeFilterCollection" /> is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly => false;

        /// <summary>
        /// This exposes the live list. Edits made through it skip normalizing, and Normalize later
        /// replaces the list object.
        /// </summary>
        public IList<OPCodeFilter> OPCodeFilters => list;

        #region IEnumerable<OPCodeFilter> Members

        public IEnumerator<OPCodeFilter> GetEnumerator() => list.GetEnumerator();

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Retrieves the object's data for serialization.
        /// </summary>
        /// <param name="info">The object to serialize.</param>
        /// <param name="context">The <see cref="StreamingContext" />.</param>
        /// <exception cref="System.ArgumentNullException">if <paramref name="info" /> is <c>null</c>.</exception>
        /// <exception cref="System.InvalidOperationException">if the filter collection is not in normalized state. This can only occur from external calls if EndUpdate is not called after BeginUpdate.</exception>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if(info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            if(level > 0)
            {
                throw new InvalidOperationException(SupportUpdate.InvalidState);
            }

            int count = list.Count;
            info.AddValue("count", count);
            if(count > 0)
            {
                info.AddValue("filters", list);
            }
        }

        #endregion

        #region ISupportUpdate

        /// <summary>
        /// Notifies this instance that multiple changes will be done at once until EndUpdate is called
        /// </summary>
        public void BeginUpdate()
        {
            level++;
        }

        /// <summary>
        /// Notifies this instance that multiple changes are done
        /// </summary>
        /// <exception cref="System.InvalidOperationException">if no corresponding BeginUpdate was called before</exception>
        public void EndUpdate()
        {
            // An EndUpdate without a matching BeginUpdate throws rather than letting level go
            // negative.
            if(level == 0)
            {
                throw new InvalidOperationException(SupportUpdate.InvalidOperation);
            }

            level--;
            if(level == 0)
            {
                Normalize();
            }
        }

        #endregion ISupportUpdate

        /// <summary>
        /// Normalizes internal item list: sorts items, removes redundant values, saves space.
        /// </summary>
        private void Normalize()
        {
            int count = list.Count;

            // Lists with zero or one element are already normalized, which also keeps list[0]
            // below from being read on an empty list.
            if(count <= 1)
            {
                normalized = true;
            }

            if(normalized)
            {
                return;
            }

            List<OPCodeFilter> fast = new List<OPCodeFilter>();

            list.Sort(OPCodeFilterComparer.Covering);

            int index = 0;
            // The first element always covers itself, so the loop moves on without adding it
            // twice.
            OPCodeFilter anchor = list[index];
            while(index < count)
            {
                OPCodeFilter change = list[index++];
                if(anchor.Covers(change))
                {
                    continue;
                }
                fast.Add(anchor);
                anchor = change;
            }

            fast.Add(anchor);
            // After covered filters are removed, the survivors are re-sorted in default order,
            // which BinaryMatch needs.
            fast.Sort(OPCodeFilterComparer.Default);
            list = fast;

            normalized = true;
            match = list.Count > USE_BINARY_MATCH_MIN_COUNT ? BinaryMatch : SequentialMatch;
        }
    }
}
