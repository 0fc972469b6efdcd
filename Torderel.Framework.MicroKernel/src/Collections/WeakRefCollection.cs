using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Framework.Collections
{
  /// <summary>
  /// WeakRefCollection.
  /// </summary>
  public sealed class WeakRefCollection<T> : IList<T> where T : class
  {
    /// <summary>
    /// Each slot holds only a weak reference, so an item stays in the list after it is collected
    /// and then reads as null until CleanUp removes it.
    /// </summary>
    private readonly List<WeakReference> storage;

    /// <summary>
    /// Initializes a new instance of the WeakRefCollection class.
    /// </summary>
    public WeakRefCollection()
    {
      storage = new List<WeakReference>();
    }

    /// <summary>
    /// Initializes a new instance of the WeakRefCollection class.
    /// </summary>
    /// <param name="capacity">The capacity.</param>
    public WeakRefCollection(int capacity)
    {
      storage = new List<WeakReference>(capacity);
    }

    /// <summary>
    /// Gets or sets the capacity.
    /// </summary>
    /// <value>The capacity.</value>
    public int Capacity
    {
      get { return storage.Capacity; }
      set { storage.Capacity = value; }
    }

    /// <summary>
    /// Removes all entries whose targets have been collected.
    /// </summary>
    /// <returns>The number of removed entries.</returns>
    public int CleanUp()
    {
      // Indices are gathered first and removed in a second pass, so the first loop never runs over
      // a list that is shrinking under it.
      IList<int> indicesToRemove = new List<int>(storage.Count + 1);
      for (int i = 0; i < storage.Count; i++)
      {
        // A target that was stored as null counts as dead too, so CleanUp also removes entries
        // added as null.
        if ((storage[i].Target as T) == null)
        {
          indicesToRemove.Add(i);
        }
      }
      int offset = 0;
      for (int i = 0; i < indicesToRemove.Count; i++)
      {
        // Every earlier removal shifts the later entries down by one, so subtract the removals
        // made so far. Dead entries at 1 and 4 are removed at 1, then at 3.
        storage.RemoveAt(indicesToRemove[i] - offset);
        offset++;
      }

      return indicesToRemove.Count;
    }

    /// <summary>
    /// Returns the index of the specified item.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns>The index of the item, or -1 if it was not found.</returns>
    public int IndexOf(T item)
    {
      int returnValue = -1;
      if (item == null)
      {
        // A null item matches the first dead or null entry, so Remove(null) drops one collected
        // entry.
        for (int i = 0; i < storage.Count; i++)
        {
          if ((storage[i].Target as T) == null)
          {
            returnValue = i;
            break;
          }
        }
      }
      else
      {
        for (int i = 0; i < storage.Count; i++)
        {
          T wrItem = storage[i].Target as T;
          // The live target is read into a local once, so it cannot be collected between the null
          // check and Equals.
          if (wrItem != null && wrItem.Equals(item))
          {
            returnValue = i;
            break;
          }
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Inserts at.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="item">The item.</param>
    public void Insert(int index, T item)
    {
      storage.Insert(index, new WeakReference(item));
    }

    /// <summary>
    /// Removes at.
    /// </summary>
    /// <param name="index">The index.</param>
    public void RemoveAt(int index)
    {
      storage.RemoveAt(index);
    }

    /// <summary>
    /// Gets or sets the item with the specified index.
    /// </summary>
    public T this[int index]
    {
      // Returns null once the target is collected, even though the entry still counts in Count.
      get { return storage[index].Target as T; }
      set { storage[index] = new WeakReference(value); }
    }

    /// <summary>
    /// Adds the specified item.
    /// </summary>
    /// <param name="item">The item.</param>
    public void Add(T item)
    {
      storage.Add(new WeakReference(item));
    }

    /// <summary>
    /// Clears this instance.
    /// </summary>
    public void Clear()
    {
      storage.Clear();
    }

    /// <summary>
    /// Determines whether the collection contains the specified item.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns><c>true</c> if the item was found; otherwise, <c>false</c>.</returns>
    public bool Contains(T item)
    {
      return (IndexOf(item) != -1);
    }

    /// <summary>
    /// Copies to.
    /// </summary>
    /// <param name="array">The array.</param>
    /// <param name="arrayIndex">Index of the array.</param>
    public void CopyTo(T[] array, int arrayIndex)
    {
      if (array == null)
      {
        throw new ArgumentNullException("array");
      }
      if (arrayIndex < 0)
      {
        throw new ArgumentOutOfRangeException("arrayIndex", "Parameter arrayIndex is less than 0.");
      }
      // This also rejects an empty array, even when the collection is empty.
      if (arrayIndex >= array.Length)
      {
        throw new ArgumentException("The arrayIndex is equal to or greater than the length of array.");
      }
      // The check is made against all entries, dead ones included, because each of them is copied
      // as null.
      if (storage.Count > array.Length - arrayIndex)
      {
        throw new ArgumentException("The number of elements in the WeakRefCollection is greater than the available space from arrayIndex to the end of the destination array.");
      }
      for (int i = 0; i < storage.Count; i++)
      {
        array[i + arrayIndex] = storage[i].Target as T;
      }
    }

    /// <summary>
    /// Gets the count.
    /// </summary>
    /// <value>The count.</value>
    public int Count
    {
      // Count includes dead entries; call CleanUp first for the number of live items.
      get { return storage.Count; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is read only.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
    /// </value>
    public bool IsReadOnly
    {
      get { return false; }
    }

    /// <summary>
    /// Removes the specified item.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns><c>true</c> if the item was removed; otherwise, <c>false</c>.</returns>
    public bool Remove(T item)
    {
      int index = IndexOf(item);
      if (index == -1)
      {
        return false;
      }
      int oldCount = Count;
      RemoveAt(index);

      // RemoveAt removes exactly one entry, so this is true whenever an index was found.
      return (Count == oldCount - 1);
    }

    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    /// <returns>An enumerator over the targets.</returns>
    public IEnumerator<T> GetEnumerator()
    {
      // The enumerator walks the List, so changing the collection during enumeration makes
      // MoveNext throw.
      return new WeakRefEnumerator<T>(storage.GetEnumerator());
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return new WeakRefEnumerator<T>(storage.GetEnumerator());
    }
  }

  /// <summary>
  /// WeakRefEnumerator.
  /// </summary>
  public sealed class WeakRefEnumerator<T> : IEnumerator<T> where T : class
  {
    private readonly IEnumerator<WeakReference> wrEnumerator;

    /// <summary>
    /// Initializes a new instance of the WeakRefEnumerator class.
    /// </summary>
    /// <param name="weakRefEnumerator">The weak ref enumerator.</param>
    public WeakRefEnumerator(IEnumerator<WeakReference> weakRefEnumerator)
    {
      wrEnumerator = weakRefEnumerator;
    }

    /// <summary>
    /// Gets the current.
    /// </summary>
    public T Current
    {
      get
      {
        // Current of a List enumerator is null before the first MoveNext and after the end, so
        // this yields null rather than reading Target.
        if (wrEnumerator.Current != null)
        {
          return wrEnumerator.Current.Target as T;
        }
        return default(T);
      }
    }

    /// <summary>
    /// Disposes the enumerator object.
    /// </summary>
    public void Dispose()
    {
      wrEnumerator.Dispose();
    }

    #region IEnumerator Members

    object IEnumerator.Current
    {
      get
      {
        if (wrEnumerator.Current != null)
        {
          return wrEnumerator.Current.Target;
        }
        return null;
      }
    }

    /// <summary>
    /// Advances the enumerator to the next element in the collection.
    /// </summary>
    /// <returns><c>true</c> if the enumerator was advanced; otherwise, <c>false</c>.</returns>
    public bool MoveNext()
    {
      // Dead entries are not skipped; the caller sees null for them.
      return wrEnumerator.MoveNext();
    }

    /// <summary>
    /// Resets this instance.
    /// </summary>
    public void Reset()
    {
      wrEnumerator.Reset();
    }

    #endregion
  }
}
