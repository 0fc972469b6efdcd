namespace Torderel.Framework.Collections
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using Diagnostics;

  /// <summary>
  /// A collection of items specialized for <see cref="IKeyedObject"/>s and their keys.
  /// Thus the collection operates like a dictionary but does not provide a dictionary looking interface.
  /// </summary>
  /// <remarks>
  /// <para>
  /// By implementing the <see cref="IKeyedObjectCollection{T}"/> interface and being an enumerable itself, this collection
  /// can be used for all kind of tasks where keys and objects are bound to each other and a collection of such
  /// elements needs to be iterated.
  /// </para>
  /// <para>
  /// Actual elements of the collection are basically unordered.
  /// </para>
  /// </remarks>
  /// <threadsafety>This implementation is not thread-safe.</threadsafety>
  /// <seealso cref="IKeyedObjectCollection{T}"/>
  /// <seealso cref="IKeyedObject"/>
  /// <example>
  /// The following example defines an <see cref="IKeyedObject"/> implementing type which can be
  /// used with a <see cref="KeyedObjectCollection{T}"/> instance.
  /// <code>
  /// <![CDATA[
  /// class Product : IKeyedObject
  /// {
  ///   public Product(string key, string displayName)
  ///   {
  ///     this.key = key;
  ///     this.displayName = displayName;
  ///   }
  /// 
  ///   public string Key
  ///   {
  ///     get { return key; }
  ///   }
  /// 
  ///   public string DisplayName
  ///   {
  ///     get { return displayName; }
  ///   }
  /// 
  ///   readonly string key;
  ///   readonly string displayName;
  /// }
  /// ]]>
  /// </code>
  /// </example>
  [DebuggerDisplay("KeyedObjectCollection: Count = {Count}")]
  public class KeyedObjectCollection<T> : IKeyedObjectCollection<T>
    where T : IKeyedObject
  {
    /// <summary>
    /// Raised after each Add, Remove or Clear. The reason matches the
    /// KeyedObjectCollectionEventArgs constants.
    /// </summary>
    public event EventHandler<KeyedObjectCollectionEventArgs> KeyedObjectCollectionChanged;

    /// <summary>
    /// Gets the inner dictionary.
    /// </summary>
    /// <value>The inner dictionary.</value>
    [NotNull]
    protected IDictionary<string, T> InnerDictionary
    {
      get { return innerDictionary; }
    }

    /// <summary>
    /// Performs the <see cref="KeyedObjectCollectionChanged"/> event.
    /// </summary>
    /// <param name="reason">A reason string.</param>
    /// <param name="key">The key string.</param>
    protected virtual void PerformChangedEvent(string reason, string key)
    {
      // The local copy keeps a handler removed between the check and the call from causing a null
      // invocation.
      var handler = KeyedObjectCollectionChanged;
      if (handler != null)
        handler(this, new KeyedObjectCollectionEventArgs(reason, key));
    }

    /// <summary>
    /// Provides a read-only indexer method for accessing elements by key.
    /// </summary>
    /// <param name="key">A string containing the <see cref="IKeyedObject.Key"/>.</param>
    /// <exception cref="KeyNotFoundException"><paramref name="key"/> is not present in
    /// this collection.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="key"/> is a
    /// true <see langword="null"/> reference.</exception>
    /// <value>The element at <paramref name="key"/> position.</value>
    public T this[string key]
    {
      // A missing key throws KeyNotFoundException instead of returning a default value.
      get { return innerDictionary[key]; }
    }

    /// <summary>
    /// Determines whether this collection contains an element with the specified key.
    /// </summary>
    /// <param name="key">The element key to locate in the collection.</param>
    /// <returns>
    ///   <see langword="true"/> if the collection contains an element with the key; otherwise, <see langword="false"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="key"/> is a true
    /// <see langword="null"/> reference.</exception>
    public bool Contains(string key)
    {
      return innerDictionary.ContainsKey(key);
    }

    /// <summary>
    /// Adds an item to this collection.
    /// </summary>
    /// <param name="item">The object to add to this collection.</param>
    public void Add(T item)
    {
      Guard.ArgumentNotNull(item, "item");

      // Duplicate keys throw ArgumentException before any event is raised. The item is stored
      // under its key at add time, so a key changed afterwards no longer finds it.
      innerDictionary.Add(item.Key, item);
      PerformChangedEvent("Add", item.Key);
    }

    /// <summary>
    /// Removes all elements from this collection.
    /// </summary>
    public void Clear()
    {
      innerDictionary.Clear();
      // Raised with an empty key, even when the collection was already empty.
      PerformChangedEvent("Clear", string.Empty);
    }

    /// <summary>
    /// Determines whether this collection contains a specified value.
    /// </summary>
    /// <param name="item">The object to locate in this collection.</param>
    /// <returns>
    ///   <see langword="true"/> if this collection contains a specific value; otherwise, <see langword="false"/>.
    /// </returns>
    public bool Contains(T item)
    {
      // Linear scan of the values using default equality, unlike the key lookup.
      return innerDictionary.ContainsValue(item);
    }

    /// <summary>
    /// Copies the elements of this collection to an array, starting at a particular index.
    /// </summary>
    /// <param name="array">The one-dimensional array that is the destination of the elements copied from
    /// this collection. The array must have zero-based indexing.</param>
    /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
    public void CopyTo(T[] array, int arrayIndex)
    {
      // Elements come out in the dictionary's value order, which is not guaranteed to be insertion
      // order.
      innerDictionary.Values.CopyTo(array, arrayIndex);
    }

    /// <summary>
    /// Gets the number of elements contained in this collection.
    /// </summary>
    /// <value>The number of elements contained in this collection.</value>
    public int Count
    {
      get { return innerDictionary.Count; }
    }

    /// <summary>
    /// Gets a value indicating whether this collection is read-only.
    /// </summary>
    public bool IsReadOnly
    {
      get { return false; }
    }

    /// <summary>
    /// Removes the element with the key of a specific object from this collection.
    /// </summary>
    /// <param name="item">The object to remove from this collection.</param>
    /// <returns>
    /// <para><see langword="true"/> if the element is successfully removed otherwise, <see langword="false"/>. 
    /// This method also returns <see langword="false"/> if <paramref name="item"/> was not found in this
    /// collection.</para>
    /// </returns>
    public bool Remove(T item)
    {
      Guard.ArgumentNotNull(item, "item");

      // Removal is by key, so any item with the same key removes the stored element. The event
      // fires even when nothing was removed.
      var r =  innerDictionary.Remove(item.Key);
      PerformChangedEvent("Remove", item.Key);
      return r;
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns>
    /// An <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.
    /// </returns>
    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
      // Adding or removing during enumeration makes the enumerator throw
      // InvalidOperationException.
      return innerDictionary.Values.GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns>
    /// An <see cref="IEnumerator"/> object that can be used to iterate through the collection.
    /// </returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return innerDictionary.Values.GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns>
    /// An <see cref="IEnumerator"/> object that can be used to iterate through the collection.
    /// </returns>
    protected IEnumerator GetEnumerator()
    {
      // A non-interface helper for derived classes. It returns the same value enumerator as the
      // explicit implementations.
      return innerDictionary.Values.GetEnumerator();
    }

    [NotNull]
    readonly Dictionary<string, T> innerDictionary = new Dictionary<string, T>();
  }
}
