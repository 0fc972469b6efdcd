using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Torderel.Framework.ObjectBuilder
{
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	internal sealed class WeakRefDictionaryForLocator
	{
		/// <summary>
		/// Read only.  Gets the value stored for the specified key.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		/// <exception cref="KeyNotFoundException">The property is retrieved and key does not exist in the collection.</exception>
		[NotNull]
		public object this[[NotNull] object key]
		{
			get
			{
				object result;
				if (TryGet(key, out result))
					return result;
				throw new KeyNotFoundException();
			}
		}

		/// <summary>
		/// Gets the number of items contained in the locator.
		/// </summary>
		public int Count
		{
			get
			{
				// Collected entries are purged first, so the count reflects only live values.
				CleanAbandonedItems();
				return inner.Count;
			}
		}

		/// <summary>
		/// Adds an item to the locator.
		/// </summary>
		/// <param name="key">The thing to use as a key.</param>
		/// <param name="value">The object.</param>
		/// <exception cref="ArgumentException">An element with the same key already exists in the locator.</exception>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		[ContractAnnotation("key:null => halt")]
		public void Add([NotNull] object key, object value)
		{
			object test;
			// A key whose value was collected counts as absent here, because TryGet removes it, so
			// that key can be re-added.
			if (TryGet(key, out test))
				throw new ArgumentException(Resources.KeyAlreadyPresentInDictionary);
			inner.Add(key, new WeakReference(value));
		}

		[ContractAnnotation("key:null => halt")]
		public bool ContainsKey([NotNull] object key)
		{
			object test;
			return TryGet(key, out test);
		}

		[Pure]
		public IEnumerator<KeyValuePair<object, object>> GetEnumerator()
		{
			// Skips dead entries without removing them, since changing the dictionary during
			// enumeration would throw.
			foreach (var entry in inner)
			{
				object value = entry.Value.Target;
				if (value != null)
				{
					yield return new KeyValuePair<object, object>(entry.Key, value);
				}
			}
		}

		[ContractAnnotation("key:null => halt")]
		public bool Remove([NotNull] object key)
		{
			return inner.Remove(key);
		}

		/// <exception cref="ArgumentNullException"><c>key</c> is null.</exception>
		[ContractAnnotation("key:null => halt; key:notNull => false, value:notNull; key:notNull => true, value:null")]
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public bool TryGet([NotNull] object key, out object value)
		{
			value = null;
			WeakReference reference;
			if (inner.TryGetValue(key, out reference))
			{
				value = reference.Target;
				// no longer exists
				if (value == null)
				{
					inner.Remove(key);
					return false;
				}

				return true;
			}
			return false;
		}

		private void CleanAbandonedItems()
		{
			// Keys are copied into an array first, because removing while iterating the dictionary
			// would throw.
			foreach (var key in inner.Where(kvp => kvp.Value.Target == null).Select(kvp => kvp.Key).ToArray())
			{
				inner.Remove(key);
			}
		}

		private readonly Dictionary<object, WeakReference> inner = new Dictionary<object, WeakReference>();
	}
}
