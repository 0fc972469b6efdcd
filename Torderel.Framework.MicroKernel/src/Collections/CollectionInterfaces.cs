using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Collections
{
	/// <summary>
	/// An object identified by a key.
	/// </summary>
	public interface IKeyedObject
	{
		[NotNull]
		string Key { get; }
	}

	/// <summary>
	/// A collection of keyed objects.
	/// </summary>
	public interface IKeyedObjectCollection<T> : ICollection<T>
		where T : IKeyedObject
	{
		event EventHandler<KeyedObjectCollectionEventArgs> KeyedObjectCollectionChanged;

		T this[[NotNull] string key] { get; }

		[Pure]
		bool Contains([NotNull] string key);
	}

	/// <summary>
	/// A dictionary that reports its changes.
	/// </summary>
	public interface IKeyValueDictionary<TKey, TValue> : IDictionary<TKey, TValue>
	{
		event EventHandler<KeyValueDictionaryEventArgs<TKey, TValue>> KeyValueDictionaryChanged;
	}

	/// <summary>
	/// A dictionary that raises <see cref="KeyValueDictionaryChanged"/> on every change.
	/// </summary>
	[Serializable]
	public class KeyValueDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IKeyValueDictionary<TKey, TValue>
	{
		public KeyValueDictionary()
		{
		}

		public KeyValueDictionary([NotNull] IDictionary<TKey, TValue> dictionary)
			: base(dictionary)
		{
		}

		public KeyValueDictionary([CanBeNull] IEqualityComparer<TKey> comparer)
			: base(comparer)
		{
		}

		protected KeyValueDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		[field: NonSerialized]
		public event EventHandler<KeyValueDictionaryEventArgs<TKey, TValue>> KeyValueDictionaryChanged;

		public new TValue this[TKey key]
		{
			get { return base[key]; }
			set
			{
				base[key] = value;
				OnChanged("Set", key, value);
			}
		}

		public new void Add(TKey key, TValue value)
		{
			base.Add(key, value);
			OnChanged("Add", key, value);
		}

		public new bool Remove(TKey key)
		{
			TValue value;
			if (!TryGetValue(key, out value))
				return false;
			base.Remove(key);
			OnChanged("Remove", key, value);
			return true;
		}

		public new void Clear()
		{
			base.Clear();
			OnChanged("Clear", default(TKey), default(TValue));
		}

		void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
		{
			Add(item.Key, item.Value);
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
		{
			TValue value;
			if (TryGetValue(item.Key, out value) && EqualityComparer<TValue>.Default.Equals(value, item.Value))
				return Remove(item.Key);
			return false;
		}

		void ICollection<KeyValuePair<TKey, TValue>>.Clear()
		{
			Clear();
		}

		void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
		{
			Add(key, value);
		}

		bool IDictionary<TKey, TValue>.Remove(TKey key)
		{
			return Remove(key);
		}

		TValue IDictionary<TKey, TValue>.this[TKey key]
		{
			get { return base[key]; }
			set { this[key] = value; }
		}

		protected virtual void OnChanged(string reason, TKey key, TValue value)
		{
			KeyValueDictionaryChanged?.Invoke(this, new KeyValueDictionaryEventArgs<TKey, TValue>(reason, key));
		}
	}

	/// <summary>
	/// A read-only view of a dictionary.
	/// </summary>
	public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
	{
		public ReadOnlyDictionary([NotNull] IDictionary<TKey, TValue> dictionary)
			: base(dictionary)
		{
		}

		/// <summary>
		/// With <paramref name="copy"/> the view is over a copy, so later changes of
		/// <paramref name="dictionary"/> do not show.
		/// </summary>
		public ReadOnlyDictionary([NotNull] IDictionary<TKey, TValue> dictionary, bool copy)
			: base(copy ? new Dictionary<TKey, TValue>(dictionary) : dictionary)
		{
		}
	}

	/// <summary>
	/// Decides whether a type registered under a key in the type catalog matches.
	/// </summary>
	public delegate bool TypeCatalogPredicate([NotNull] string key, [CanBeNull] Type type);
}
