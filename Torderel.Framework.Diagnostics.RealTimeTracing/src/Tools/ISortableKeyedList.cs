using System;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// A list whose elements also carry a key, so lookup works by key as well as by index. Find,
    /// Next and Prev return an index, and Next and Prev search from start.
    /// </summary>
    public interface ISortableKeyedList<TKey, TElement> : IList<TElement>, ISupportUpdate where TElement : IKeyable<TKey>
    {
        Boolean TryGetValue(TKey key, out TElement value);
        Boolean ContainsKey(TKey key);
        Int32 IndexOfKey(TKey key);
        TElement ValueByKey(TKey key);
        TKey KeyAt(Int32 index);

        Boolean IsNaturallySorted { get; }
        IComparer<TElement> CurrentSort { get; }
        void Sort();
        void Sort(IComparer<TElement> comparer);

        Int32 Find(Predicate<TElement> filter);
        Int32 Next(Predicate<TElement> filter, Int32 start);
        Int32 Prev(Predicate<TElement> filter, Int32 start);

        void CopyTo(Int32 start, TElement[] array, Int32 arrayIndex, Int32 count);
    }
}
