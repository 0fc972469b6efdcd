using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.Collections
{
	/// <summary>
	/// Implementation of IDictionary which does NOT dispatch by hash lookup mechanism but by sequential processing. 
	/// Therefore the implementation is with restriction only suitable for dictionaries with a small number of items.
	/// </summary>
	/// <typeparam name="TKey">The type of the t key.</typeparam>
	/// <typeparam name="TValue">The type of the t value.</typeparam>
	public class ListBasedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
	{
		#region Members

		/// <summary>
		/// ListDictionary searches its entries one by one, so every lookup, add and remove costs
		/// time linear in the count; it also stores keys and values as object, so value types are
		/// boxed.
		/// </summary>
		private readonly ListDictionary innerDictionary = new ListDictionary();

		#endregion

		#region IDictionary<TKey,TValue> Members

		/// <summary>
		/// Indexer for getting or setting a value for a specific key.
		/// </summary>
		/// <param name="key">The key for which the value is wanted.</param>
		/// <returns>
		/// The value for the specified key.
		/// </returns>
		public TValue this[TKey key]
		{
			get
			{
				// A missing key throws KeyNotFoundException; use TryGetValue when the key may be
				// absent.
				if (!innerDictionary.Contains(key))
				{
					throw new KeyNotFoundException();
				}
				return (TValue)innerDictionary[key];
			}
			set
			{
				// Setting an existing key replaces its value in place; setting a new key appends
				// it, so no duplicate is ever stored.
				innerDictionary[key] = value;
			}
		}

		/// <summary>
		/// Gets a <see cref="Keys"/> collection containing the keys in the <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <value>Keys.</value>
		/// <returns>An <see cref="Keys"/> 
		/// collection containing the keys in the <see cref="Dictionary{TKey,TValue}"/>.</returns>
		public ICollection<TKey> Keys
		{
			get
			{
				// Each call builds a new snapshot list, so later changes to the dictionary do not
				// show up in it, and adding to it does not add keys.
				List<TKey> keys = new List<TKey>();
				foreach (DictionaryEntry de in innerDictionary)
				{
					keys.Add((TKey)de.Key);
				}
				return keys;
			}
		}

		/// <summary>
		/// Gets a <see cref="Dictionary{TKey,TValue}.ValuesCollection"/> containing the values in the <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <value>Values.</value>
		/// <returns>An <see cref="Dictionary{TKey,TValue}.ValuesCollection"/> 
		/// containing the values in the <see cref="Dictionary{TKey,TValue}"/>.</returns>
		public ICollection<TValue> Values
		{
			get
			{
				// This is a snapshot like Keys, in the same entry order, so Keys and Values taken
				// together line up by position.
				List<TValue> values = new List<TValue>();
				foreach (DictionaryEntry de in innerDictionary)
				{
					values.Add((TValue)de.Value);
				}
				return values;
			}
		}

		/// <summary>
		/// Adds the specified key and value to the dictionary.
		/// </summary>
		/// <param name="key">The key of the element to add. The value can be a null reference.</param>
		/// <param name="value">The value of the element to add. The value can be a null reference.</param>
		public void Add(TKey key, TValue value)
		{
			// ListDictionary throws on a duplicate key and on a null key, so Add never overwrites,
			// unlike the indexer.
			innerDictionary.Add(key, value);
		}

		/// <summary>
		/// Determines whether the <see cref="Dictionary{TKey,TValue}"/> contains a specific key.
		/// </summary>
		/// <param name="key">The key to locate in the <see cref="Dictionary{TKey,TValue}"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="Dictionary{TKey,TValue}"/> contains an element with the specified key; otherwise, <see langword="false"/>.
		/// </returns>
		public bool ContainsKey(TKey key)
		{
			// Key equality uses the keys' Equals, since ListDictionary is created here without a
			// comparer.
			return innerDictionary.Contains(key);
		}

		/// <summary>
		/// Removes the value with the specified key from the <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="key">The key of the element to remove.</param>
		/// <returns>True if the key was found and removed; otherwise, false.</returns>
		public bool Remove(TKey key)
		{
			if (innerDictionary.Contains(key))
			{
				// Contains is checked first so the method can report whether anything was removed;
				// ListDictionary.Remove itself is silent on a missing key.
				innerDictionary.Remove(key);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the value associated with the specified key.
		/// </summary>
		/// <param name="key">The key whose value to get.</param>
		/// <param name="value">When this method returns, the value associated with the specified key, if the key is found; otherwise, the default value for the type of the <paramref name="value"/> parameter. This parameter is passed uninitialized.</param>
		/// <returns><see langword="true"/> if the <see cref="Dictionary{TKey,TValue}"/> contains an element with the specified key; otherwise, <see langword="false"/>.</returns>
		public bool TryGetValue(TKey key, out TValue value)
		{
			// This looks the key up twice, which for a list means two linear scans.
			if (innerDictionary.Contains(key))
			{
				value = (TValue)innerDictionary[key];
				return true;
			}
			value = default(TValue);
			return false;
		}
		#endregion

		#region ICollection<KeyValuePair<TKey,TValue>> Members

		/// <summary>
		/// Gets the number of key/value pairs contained in the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.
		/// </summary>
		/// <returns>
		/// The number of key/value pairs contained in the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.
		/// </returns>
		public int Count
		{
			get
			{
				return innerDictionary.Count;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/> is read-only.
		/// </summary>
		/// <returns>Always false.</returns>
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Adds an item to the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.
		/// </summary>
		/// <param name="item">The object to add to the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.</param>
		public void Add(KeyValuePair<TKey, TValue> item)
		{
			innerDictionary.Add(item.Key, item.Value);
		}

		/// <summary>
		/// Removes all items from the <see cref="ICollection{TValue}"/>.
		/// </summary>
		public void Clear()
		{
			innerDictionary.Clear();
		}

		/// <summary>
		/// Determines whether the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/> contains a specific value.
		/// </summary>
		/// <param name="item">The object to locate in the collection.</param>
		/// <returns>
		/// true if <paramref name="item"/> is found in the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>; otherwise, false.
		/// </returns>
		public bool Contains(KeyValuePair<TKey, TValue> item)
		{
			// Only the key is compared and the value of item is ignored, so a pair with the right
			// key and any value reports true.
			return innerDictionary.Contains(item.Key);
		}

		/// <summary>
		/// Copies the elements of the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/> to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the elements copied from <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>. The <see cref="Array"/> must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			Guard.ArgumentNotNull(array, "array");
			if (arrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException("arrayIndex", "Index must be greater or equal 0.");
			}
			// Array must be one-dimensional, index must fit into array, array must be big enough
			if (array.Rank > 1 || arrayIndex >= array.Length || innerDictionary.Count > array.Length - arrayIndex)
			{
				throw new ArgumentException("array has wrong dimensions", "array");
			}
			int i = arrayIndex;
			// Copy all values
			foreach (DictionaryEntry de in innerDictionary)
			{
				array[i] = new KeyValuePair<TKey, TValue>((TKey)de.Key, (TValue)de.Value);
				i++;
			}
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.
		/// </summary>
		/// <param name="item">The object to remove from the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.</param>
		/// <returns>
		/// true if <paramref name="item"/> was successfully removed from the <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>; otherwise, false. This method also returns false if <paramref name="item"/> is not found in the original <see cref="ICollection{KeyValuePair{TKey,TValue}}"/>.
		/// </returns>
		public bool Remove(KeyValuePair<TKey, TValue> item)
		{
			// The entry is removed only when both the key and the stored value match the pair.
			if (innerDictionary.Contains(item.Key) && EqualityComparer<TValue>.Default.Equals((TValue)innerDictionary[item.Key], item.Value))
			{
				innerDictionary.Remove(item.Key);
				return true;
			}
			return false;
		}

		#endregion

		#region IEnumerable<KeyValuePair<TKey,TValue>> Members

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="KeyValuePairEnumerator"/> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator GetEnumerator()
		{
			// The enumerator yields boxed KeyValuePair objects, not DictionaryEntry, so
			// non-generic callers must cast to KeyValuePair<TKey, TValue>.
			return new KeyValuePairEnumerator(innerDictionary);
		}

		#endregion

		#region IEnumerable<KeyValuePair<TKey,TValue>> Members

		IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
		{
			// The cast holds because GetEnumerator always returns a KeyValuePairEnumerator.
			return (IEnumerator<KeyValuePair<TKey, TValue>>)GetEnumerator();
		}
		#endregion

		/// <summary>
		/// Copys one-dimensional <see cref="Array"/> to a particular <see cref="T:System.Collections.ICollection"/> at a particular <see cref="T:System.Collections.ICollection"/> index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the elements copied from <see cref="ICollection"/>. The <see cref="Array"/> must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(TValue[] array, int arrayIndex)
		{
			// This copies values only, in entry order, and the bounds checks are left to
			// ListDictionary's value collection.
			innerDictionary.Values.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Simple <see cref="IEnumerator{KeyValuePair{TKey,TValue}}"/> for use in a <see cref="IDictionary{TKey,TValue}"/>.
		/// </summary>
		private class KeyValuePairEnumerator : IEnumerator<KeyValuePair<TKey, TValue>>
		{
			/// <summary>
			/// Adapts ListDictionary's non-generic enumerator; it shares the inner enumerator's
			/// rule that changing the dictionary invalidates enumeration.
			/// </summary>
			IDictionaryEnumerator enumerator;

			/// <summary>
			/// Initializes a new instance of the <see cref="KeyValuePairEnumerator"/> class.
			/// </summary>
			/// <param name="listDict">The list dict.</param>
			public KeyValuePairEnumerator(ListDictionary listDict)
			{
				enumerator = listDict.GetEnumerator();
			}

			#region IEnumerator Members

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <returns>
			/// The current element in the collection.
			/// </returns>
			public object Current
			{
				get
				{
					DictionaryEntry de = enumerator.Entry;
					// A new pair is built on every read of Current, so reading it before MoveNext
					// or after the end fails as the inner enumerator does.
					return new KeyValuePair<TKey, TValue>((TKey)de.Key, (TValue)de.Value);
				}
			}

			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns>
			/// true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
			/// </returns>
			/// <exception cref="T:System.InvalidOperationException">
			/// The collection was modified after the enumerator was created.
			/// </exception>
			public bool MoveNext()
			{
				return enumerator.MoveNext();
			}

			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			/// <exception cref="T:System.InvalidOperationException">
			/// The collection was modified after the enumerator was created.
			/// </exception>
			public void Reset()
			{
				enumerator.Reset();
			}

			#endregion

			#region IEnumerator<KeyValuePair<TKey,TValue>> Members

			KeyValuePair<TKey, TValue> IEnumerator<KeyValuePair<TKey, TValue>>.Current
			{
				get
				{
					return (KeyValuePair<TKey, TValue>)Current;
				}
			}
			#endregion

			#region IDisposable Members

			/// <summary>
			/// Executes application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Releases unmanaged and - optionally - managed resources
			/// </summary>
			/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					// dispose-only, i.e. non-finalizable logic

					// this is not an IDisposable thing, but helps the garbage collector
					enumerator = null;
				}
			}

			#endregion
		}
	}
}
