using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A List of items which have a Key Property for access via key.
    /// This list Implements the IDictionary with two exceptions:
    /// - Duplicate entries are not reported but simply ignored, e.g. the
    /// list doesn't insert an already existing key again
    /// - retrieval methods returns values, keys or items depending on the context for convenience
    /// i.e. GetItem(0), GetItem(key) GetKey(0) and GetKey(key)
    /// Furthermore it supports bulk updates and implements parts of the List<T> interface
    /// </summary>
    /// <typeparam name="TKey">The Type Of the key</typeparam>
    /// <typeparam name="TElement">The Type Of the items</typeparam>
    public sealed class SortableKeyedList<TKey, TElement> : ISortableKeyedList<TKey, TElement>, IList<TElement>, ISupportUpdate where TElement : class, IKeyable<TKey>
    {
        private const string NOT_SUPPORTED = "null values are not supported";
        private const string INVALID_STATE = "the list was modified inside a BeginUpdate - EndUpdate block";
        private const string INVALID_OP = "EndUpdate called without a matching BeginUpdate";
        /// <summary>
        /// dict maps each key to its position in list; when consistent is false those positions may
        /// be stale until Normalize runs.
        /// </summary>
        private readonly Dictionary<TKey, int> dict = new Dictionary<TKey, int>();
        private readonly List<TElement> list = new List<TElement>();
        private readonly IComparer<TElement> natural;
        private bool consistent = true; // whether the index in the dictionary is accurate.
        private bool sorted = true;     // whether values are consistent with CurrentSort
        /// <summary>
        /// Nesting depth of BeginUpdate; index rebuilding and sorting are put off until it returns
        /// to 0.
        /// </summary>
        private int level;

        /// <summary>
        /// Initializes a new instance of the <see cref="SortableKeyedList{TKey, TElement}"/> class.
        /// </summary>
        /// <param name="defaultOrder">The default order.</param>
        public SortableKeyedList(IComparer<TElement> defaultOrder)
        {
            natural = defaultOrder;
            CurrentSort = defaultOrder;
        }

        #region IDictionary-like methods

        /// <summary>
        /// The KeyAt
        /// </summary>
        /// <param name="index">The index of the element</param>
        /// <returns>The key of the element at the index</returns>
        public TKey KeyAt(int index)
        {
            return list[index].Key;
        }

        /// <summary>
        /// The ValueByKey
        /// </summary>
        /// <param name="key">The key to look up</param>
        /// <returns>The element with the key</returns>
        public TElement ValueByKey(TKey key)
        {
            TElement result;
            if (!TryGetValue(key, out result))
            {
                throw new KeyNotFoundException();
            }

            return result;
        }

        /// <summary>
        /// The TryGetValue
        /// </summary>
        /// <param name="key">The key to look up</param>
        /// <param name="value">The element with the key, if found</param>
        /// <returns><c>true</c> if the key was found; otherwise, <c>false</c></returns>
        public bool TryGetValue(TKey key, out TElement value)
        {
            // During a bulk update a key lookup could hand back the wrong element, so it throws
            // instead.
            if (!this.consistent)
            {
                throw new InvalidOperationException(INVALID_STATE);
            }

            value = default(TElement);
            int index;

            if (!this.dict.TryGetValue(key, out index))
            {
                return false;
            }

            value = this.list[index];
            return true;
        }

        /// <summary>
        /// The ContainsKey
        /// </summary>
        /// <param name="key">The key to look up</param>
        /// <returns><c>true</c> if the key exists; otherwise, <c>false</c></returns>
        public bool ContainsKey(TKey key)
        {
            // Does not check consistency, because key presence stays accurate even while positions
            // are stale.
            return this.dict.ContainsKey(key);
        }

        /// <summary>
        /// The IndexOfKey
        /// </summary>
        /// <param name="key">The key to look up</param>
        /// <returns>The index of the key or -1 if not found</returns>
        public int IndexOfKey(TKey key)
        {
            if (!this.consistent)
            {
                throw new InvalidOperationException(INVALID_STATE);
            }

            int index;
            return this.dict.TryGetValue(key, out index) ? index : -1;
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Gets a value indicating whether this instance is naturally sorted.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is naturally sorted; otherwise, <c>false</c>.
        /// </value>
        public bool IsNaturallySorted
        {
            get
            {
                return this.CurrentSort == this.natural;
            }
        }

        /// <summary>
        /// The Sort
        /// </summary>
        /// <param name="comparer">The comparer to sort by</param>
        public void Sort(IComparer<TElement> comparer)
        {
            // Asking for the sort already in effect does nothing extra to the order but still
            // normalises.
            this.sorted = this.sorted && this.CurrentSort == comparer;
            if (!this.sorted)
            {
                this.list.Sort(comparer);
                this.CurrentSort = comparer;
                this.sorted = true;
                this.consistent = false;
            }

            if (this.level == 0)
            {
                this.Normalize();
            }
        }

        /// <summary>
        /// The Sort
        /// </summary>
        public void Sort()
        {
            this.Sort(this.natural);
        }

        /// <summary>
        /// Gets or sets the current sort.
        /// </summary>
        /// <value>
        /// The current sort.
        /// </value>
        public IComparer<TElement> CurrentSort { get; private set; }

        #endregion

        #region actions

        /// <summary>
        /// For List emulation
        /// </summary>
        /// <param name="filter">Find the item with the first occurrence of specified algorithm.</param>
        /// <returns>
        /// The Index or -1 if not found
        /// </returns>
        public int Find(Predicate<TElement> filter)
        {
            return this.Next(filter, 0);
        }

        /// <summary>
        /// For List emulation
        /// </summary>
        /// <param name="filter">A filter</param>
        /// <param name="start">A start value</param>
        /// <returns>
        /// The item with the next occurrence of specified algorithm. either return position
        /// or -1 if not found or start >= size
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">start</exception>
        /// <exception cref="ArgumentNullException">filter</exception>
        public int Next(Predicate<TElement> filter, int start)
        {
            int size = this.Count;
            // start equal to Count is allowed and simply returns -1.
            if (start < 0 || start > size)
            {
                throw new ArgumentOutOfRangeException("start");
            }

            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            for (int i = start; i < size; i++)
            {
                if (filter(this.list[i]))
                {
                    return i;
                }
            }

            return -1; // not found
        }

        /// <summary>
        /// For List emulation
        /// </summary>
        /// <param name="filter">A filter</param>
        /// <param name="start">A start position</param>
        /// <returns>
        /// The item with the previous occurrence of specified algorithm. either return position
        /// or -1 if not found
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">start</exception>
        /// <exception cref="ArgumentNullException">filter</exception>
        public int Prev(Predicate<TElement> filter, int start)
        {
            int size = this.Count;
            // start equal to Count passes this check, but the first step reads list[Count] and
            // throws ArgumentOutOfRangeException from the inner list.
            if (start < 0 || start > size)
            {
                throw new ArgumentOutOfRangeException("start");
            }

            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            for (int i = start; i >= 0; i--)
            {
                if (filter(this.list[i]))
                {
                    return i;
                }
            }

            return -1; // not found
        }

        /// <summary>
        /// For List emulation
        /// </summary>
        /// <param name="start">The start position</param>
        /// <param name="array">The array where to copy the result to</param>
        /// <param name="arrayIndex">Index of the array.</param>
        /// <param name="count">The count</param>
        public void CopyTo(int start, TElement[] array, int arrayIndex, int count)
        {
            this.list.CopyTo(start, array, arrayIndex, count);
        }

        #endregion

        #region IList
        /// <summary>
        /// Finds a given item, or the position it should be added to
        /// </summary>
        /// <param name="item">the item to find or append</param>
        /// <returns>The index in the list, or if the item doesn't exist
        /// a representation of the position if the item was added</returns>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        /// <remarks>Currently the first occurrence is returned</remarks>
        public int IndexOf(TElement item)
        {
            if (item == null)
            {
                throw new ArgumentException(NOT_SUPPORTED);
            }

            int position;

            // A known key returns its position; when stale, a sorted list is binary searched and
            // an unsorted one scanned.
            if (this.dict.TryGetValue(item.Key, out position))
            {
                if (this.consistent)
                {
                    return position;
                }

                if (!this.sorted)
                {
                    return this.list.IndexOf(item);
                }

                return this.list.BinarySearch(item, this.CurrentSort);
            }

            // An unknown key returns the complement of its insertion point; for example with keys
            // ordered 1,3 an item ordering at 2 gives ~1 = -2. When unsorted it returns ~Count,
            // which means append.
            return this.sorted ? this.list.BinarySearch(item, this.CurrentSort) : ~this.Count;
        }
        #endregion

        #region Additional List Methods
        /// <summary>
        /// This doesn't insert a duplicate item but only updates the index of the dictionary.
        /// </summary>
        /// <param name="index">The index where to insert</param>
        /// <param name="item">The item to insert</param>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">index</exception>
        public void Insert(int index, TElement item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (item == null)
            {
                throw new ArgumentException(NOT_SUPPORTED);
            }

            // Adding a key that already exists throws here, before the list changes.
            this.dict.Add(item.Key, index);
            if (index == this.Count)
            {
                this.list.Add(item);
                return;
            }

            // An insert in the middle moves every later element, so all stored positions after it
            // are wrong until Normalize.
            this.consistent = false;
            this.list.Insert(index, item);

            if (this.level == 0)
            {
                this.Normalize();
            }
        }

        /// <summary>
        /// Removes an element from the list by given index
        /// </summary>
        /// <param name="index">The index of the element to be removed</param>
        /// <exception cref="System.ArgumentOutOfRangeException">index</exception>
        public void RemoveAt(int index)
        {
            if (index < 0 || index >= this.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            // Removing the last element leaves other positions untouched; any other index makes
            // the stored positions stale.
            this.consistent = index == this.Count - 1 && this.consistent;
            TKey key = this.KeyAt(index);
            this.dict.Remove(key);
            this.list.RemoveAt(index);

            if (this.level == 0)
            {
                this.Normalize();
            }
        }

        /// <summary>
        /// Retrieves an element of the list by given index
        /// </summary>
        /// <value>
        /// The element at the specified index.
        /// </value>
        /// <param name="index">The index of the element to be retrieved</param>
        /// <returns>The element by the given index</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">index</exception>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">index</exception>
        public TElement this[int index]
        {
            get
            {
                if (index < 0 || index >= this.Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                return this.list[index];
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentException(NOT_SUPPORTED);
                }

                if (index < 0 || index >= this.Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                this.dict.Remove(this.list[index].Key);
                this.list[index] = value;
                // The key of the element previously at this index loses its dict entry, and
                // the new order is not checked against CurrentSort.
                this.dict[value.Key] = index;
            }
        }
        #endregion

        #region ICollection
        /// <summary>
        /// Invokes the generic method Add with a given item
        /// </summary>
        /// <param name="item">the item to add</param>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        public void Add(TElement item)
        {
            if (item == null)
            {
                throw new ArgumentException(NOT_SUPPORTED);
            }

            this.Add(item.Key, item);
        }

        /// <summary>
        /// Removes all items
        /// </summary>
        public void Clear()
        {
            this.list.Clear();
            this.dict.Clear();
            this.consistent = true;
            this.sorted = true;
        }

        /// <summary>
        /// The Contains
        /// </summary>
        /// <param name="item">The item to look up</param>
        /// <returns><c>true</c> if the key of the item exists; otherwise, <c>false</c></returns>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        public bool Contains(TElement item)
        {
            if (item == null)
            {
                throw new ArgumentException(NOT_SUPPORTED);
            }

            // Membership is by key only; a different element with the same key counts as
            // contained.
            return this.dict.ContainsKey(item.Key);
        }

        /// <summary>
        /// The CopyTo
        /// </summary>
        /// <param name="array">The array where to copy the elements to</param>
        /// <param name="arrayIndex">Index of the array.</param>
        public void CopyTo(TElement[] array, int arrayIndex)
        {
            this.list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The Count
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        /// <summary>
        /// The IsReadOnly
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The Remove
        /// </summary>
        /// <param name="item">The item to remove</param>
        /// <returns><c>true</c> if the item was removed; otherwise, <c>false</c></returns>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        public bool Remove(TElement item)
        {
            if (item == null)
            {
                throw new ArgumentException(NOT_SUPPORTED);
            }

            int index = this.IndexOf(item);

            if (index <= -1 || !EqualityComparer<TKey>.Default.Equals(this.KeyAt(index), item.Key))
            {
                return false;
            }

            this.consistent = index == this.Count - 1 && this.consistent;
            this.dict.Remove(this.KeyAt(index));
            this.list.RemoveAt(index);

            if (this.level == 0)
            {
                this.Normalize();
            }

            return true;
        }
        #endregion

        #region IEnumerable
        /// <summary>
        /// The GetEnumerator
        /// </summary>
        /// <returns>An enumerator over the elements</returns>
        public IEnumerator<TElement> GetEnumerator()
        {
            // use the list enumerator to assure exposed values are consistent.
            return this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.list.GetEnumerator();
        }
        #endregion

        #region SupportUpdate
        /// <summary>
        /// The BeginUpdate
        /// </summary>
        public void BeginUpdate()
        {
            // Every BeginUpdate needs a matching EndUpdate; only the outermost one triggers
            // Normalize.
            this.level++;
        }

        /// <summary>
        /// The EndUpdate
        /// </summary>
        /// <exception cref="System.InvalidOperationException">EndUpdate called without a matching BeginUpdate</exception>
        public void EndUpdate()
        {
            if (this.level == 0)
            {
                throw new InvalidOperationException(INVALID_OP);
            }

            this.level--;

            if (this.level == 0)
            {
                this.Normalize();
            }
        }

        /// <summary>
        /// This function ensures whether list or dictionary are in a consistent state.
        /// </summary>
        private void Normalize()
        {
            // Items appended during a bulk update are sorted in one pass here instead of one by
            // one.
            if (!this.sorted)
            {
                this.sorted = true;
                this.list.Sort(this.CurrentSort);
                this.consistent = false;
            }

            if (this.consistent)
            {
                return;
            }

            int size = this.list.Count;
            for (int i = 0; i < size; i++)
            {
                // Rebuilding maps every key to its present position in one O(n) pass.
                this.dict[this.KeyAt(i)] = i;
            }

            this.consistent = true;
        }
        #endregion

        /// <summary>
        /// This function tracks inkonsistencies by reading or
        /// writing while a bulk update operation is in the process.
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="item">The item to add</param>
        /// <exception cref="System.ArgumentException">null values are not supported</exception>
        private void Add(TKey key, TElement item)
        {
            if (item == null)
            {
                throw new ArgumentException(NOT_SUPPORTED);
            }

            // A duplicate key is ignored rather than reported, as the class summary states.
            if (this.dict.ContainsKey(key))
            {
                return;
            }

            // Outside an update the item goes straight into its sorted place; IndexOf returns a
            // complement for a new key, which ~ turns back into the index, or the index of an
            // element that compares equal.
            if (this.level == 0)
            {
                int position = this.IndexOf(item);
                this.Insert(position < 0 ? ~position : position, item);
                return;
            }

            // Inside an update the item is appended and marked unsorted, so lookups stay valid but
            // order waits for Normalize.
            this.dict.Add(key, this.list.Count);
            this.list.Add(item);
            this.sorted = false;
        }
    }
}
