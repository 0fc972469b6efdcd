using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Key under which the builder registers and looks up an object: its type and id.
	/// </summary>
	public class DependencyResolutionLocatorKey : IEquatable<DependencyResolutionLocatorKey>
	{
		private readonly Type type;
		private readonly string id;

		public DependencyResolutionLocatorKey()
			: this(null, null)
		{
		}

		public DependencyResolutionLocatorKey([CanBeNull] Type type, [CanBeNull] string id)
		{
			this.type = type;
			this.id = id;
		}

		[CanBeNull]
		public string ID
		{
			get { return id; }
		}

		[CanBeNull]
		public Type Type
		{
			get { return type; }
		}

		public bool Equals(DependencyResolutionLocatorKey other)
		{
			// A key of a derived kind (remote services) never equals a plain key.
			if (ReferenceEquals(other, null) || other.GetType() != GetType())
				return false;
			return type == other.type && string.Equals(id, other.id, StringComparison.Ordinal);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as DependencyResolutionLocatorKey);
		}

		public override int GetHashCode()
		{
			int hashForType = type == null ? 0 : type.GetHashCode();
			int hashForId = id == null ? 0 : id.GetHashCode();
			return hashForType ^ hashForId;
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} ({1})", type, id ?? "null");
		}
	}

	/// <summary>
	/// Base class of the read-only locators: lookups with an optional search of the parent locators.
	/// </summary>
	public abstract class ReadableLocator : IReadableLocator
	{
		private IReadableLocator parentLocator;

		public abstract int Count { get; }

		public IReadableLocator ParentLocator
		{
			get { return parentLocator; }
		}

		public abstract bool ReadOnly { get; }

		public bool Contains(object key)
		{
			return Contains(key, SearchMode.Up);
		}

		public abstract bool Contains(object key, SearchMode options);

		public IReadableLocator FindBy(Predicate<KeyValuePair<object, object>> predicate)
		{
			return FindBy(SearchMode.Up, predicate);
		}

		public IReadableLocator FindBy(SearchMode options, Predicate<KeyValuePair<object, object>> predicate)
		{
			Guard.ArgumentNotNull(predicate, "predicate");

			var results = new Locator();
			IReadableLocator currentLocator = this;
			while (currentLocator != null)
			{
				foreach (KeyValuePair<object, object> kvp in currentLocator)
				{
					if (!results.Contains(kvp.Key, SearchMode.Local) && predicate(kvp))
						results.Add(kvp.Key, kvp.Value);
				}
				// Only the Up search walks on to the parent locators.
				currentLocator = options == SearchMode.Local ? null : currentLocator.ParentLocator;
			}
			return new ReadOnlyLocator(results);
		}

		public TItem Get<TItem>()
		{
			return Get<TItem>(typeof(TItem));
		}

		public TItem Get<TItem>(object key)
		{
			return Get<TItem>(key, SearchMode.Up);
		}

		public TItem Get<TItem>(object key, SearchMode options)
		{
			object value = Get(key, options);
			return value == null ? default(TItem) : (TItem)value;
		}

		public object Get(object key)
		{
			return Get(key, SearchMode.Up);
		}

		public abstract object Get(object key, SearchMode options);

		public abstract IEnumerator<KeyValuePair<object, object>> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		protected void SetParentLocator([CanBeNull] IReadableLocator parent)
		{
			parentLocator = parent;
		}
	}

	/// <summary>
	/// Base class of the locators that can be written.
	/// </summary>
	public abstract class ReadWriteLocator : ReadableLocator, IReadWriteLocator
	{
		public override bool ReadOnly
		{
			get { return false; }
		}

		public abstract void Add(object key, object value);

		public abstract bool Remove(object key);
	}

	/// <summary>
	/// Wraps a locator so it can only be read.
	/// </summary>
	public class ReadOnlyLocator : ReadableLocator
	{
		private readonly IReadableLocator innerLocator;

		public ReadOnlyLocator([NotNull] IReadableLocator innerLocator)
		{
			Guard.ArgumentNotNull(innerLocator, "innerLocator");
			this.innerLocator = innerLocator;
			if (innerLocator.ParentLocator != null)
				SetParentLocator(new ReadOnlyLocator(innerLocator.ParentLocator));
		}

		public override int Count
		{
			get { return innerLocator.Count; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		public override bool Contains(object key, SearchMode options)
		{
			return innerLocator.Contains(key, options);
		}

		public override object Get(object key, SearchMode options)
		{
			return innerLocator.Get(key, options);
		}

		public override IEnumerator<KeyValuePair<object, object>> GetEnumerator()
		{
			return innerLocator.GetEnumerator();
		}
	}

	/// <summary>
	/// The locator of the builder. Objects are held by weak references, so the locator alone keeps
	/// nothing alive (the lifetime container does that). A lookup not found here goes on to the
	/// parent locator unless the search is local.
	/// </summary>
	public class Locator : ReadWriteLocator
	{
		private readonly WeakRefDictionaryForLocator references = new WeakRefDictionaryForLocator();

		public Locator()
			: this(null)
		{
		}

		public Locator([CanBeNull] IReadableLocator parentLocator)
		{
			SetParentLocator(parentLocator);
		}

		public override int Count
		{
			get { return references.Count; }
		}

		public override void Add(object key, object value)
		{
			Guard.ArgumentNotNull(key, "key");
			Guard.ArgumentNotNull(value, "value");
			references.Add(key, value);
		}

		public override bool Contains(object key, SearchMode options)
		{
			Guard.ArgumentNotNull(key, "key");
			if (references.ContainsKey(key))
				return true;
			if (options != SearchMode.Local && ParentLocator != null)
				return ParentLocator.Contains(key, options);
			return false;
		}

		public override object Get(object key, SearchMode options)
		{
			Guard.ArgumentNotNull(key, "key");
			object result;
			if (references.TryGet(key, out result))
				return result;
			if (options != SearchMode.Local && ParentLocator != null)
				return ParentLocator.Get(key, options);
			return null;
		}

		public override IEnumerator<KeyValuePair<object, object>> GetEnumerator()
		{
			return references.GetEnumerator();
		}

		public override bool Remove(object key)
		{
			Guard.ArgumentNotNull(key, "key");
			return references.Remove(key);
		}
	}

	/// <summary>
	/// Keeps the built objects alive and disposes the disposable ones when it is disposed itself.
	/// </summary>
	public class LifetimeContainer : ILifetimeContainer
	{
		private readonly List<object> items = new List<object>();

		public int Count
		{
			get
			{
				lock (items)
				{
					return items.Count;
				}
			}
		}

		public void Add(object item)
		{
			lock (items)
			{
				if (!items.Contains(item))
					items.Add(item);
			}
		}

		public bool Contains(object item)
		{
			lock (items)
			{
				return items.Contains(item);
			}
		}

		public void Remove(object item)
		{
			lock (items)
			{
				items.Remove(item);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;

			object[] copy;
			lock (items)
			{
				copy = items.ToArray();
				items.Clear();
			}

			// Disposed in reverse order of addition, so later objects go before the ones they
			// may depend on.
			for (int idx = copy.Length - 1; idx >= 0; idx--)
			{
				(copy[idx] as IDisposable)?.Dispose();
			}
		}

		public IEnumerator<object> GetEnumerator()
		{
			object[] copy;
			lock (items)
			{
				copy = items.ToArray();
			}
			return ((IEnumerable<object>)copy).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
