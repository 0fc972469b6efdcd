using System.Collections;
using System.Collections.Generic;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Defines a collection of filter contexts.
	/// </summary>
	public sealed class FilterContextCollection : CollectionBase, IEnumerable<IFilterContext>
	{
		/// <summary>
		/// Key lookup index that runs beside List; each member must update both so they stay in
		/// step.
		/// </summary>
		readonly Hashtable key2Context = new Hashtable();

		/// <summary>
		/// The <see cref="IFilterContext">type item</see> of this collection with a given <paramref name="index">index</paramref>.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		public IFilterContext this[int index]
		{
			get { return (IFilterContext)List[index]; }
			set
			{
				Guard.ArgumentNotNull(value, "value");

				// The key is checked before List is changed, and the old item's key is dropped.
				IFilterContext old = (IFilterContext)List[index];
				if (!Equals(old.Key, value.Key) && key2Context.ContainsKey(value.Key))
				{
					throw new System.ArgumentException("An item with the same key has already been added.", "value");
				}
				List[index] = value;
				key2Context.Remove(old.Key);
				key2Context[value.Key] = value;
			}
		}

		/// <summary>
		/// The <see cref="IFilterContext">type item</see> of this collection with a given <paramref name="key">key</paramref>.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		public IFilterContext this[[NotNull]string key]
		{
			// Hashtable returns null for a missing key instead of throwing.
			get { return (IFilterContext)key2Context[key]; }
			set
			{
				IFilterContext context = value;
				// When the key already exists, its item is replaced at the same position, so the
				// order is kept.
				if (key2Context.ContainsKey(key))
				{
					// "Überschreiben" des Items
					int i = IndexOf(key2Context[key] as IFilterContext);
					List[i] = context;
				}
				else
				{
					// Items hinzufügen
					List.Add(context);
				}
				// The indexer assignment adds or overwrites the key, so unlike Add it never throws
				// on a duplicate.
				key2Context[key] = context;
			}
		}

		/// <summary>
		/// Adds a <see cref="IFilterContext">type item</see> to this collection.
		/// </summary>
		/// <param name="context"><see cref="IFilterContext">Filter context</see> to add.</param>
		[ContractAnnotation("context:null => halt")]
		public int Add([NotNull]IFilterContext context)
		{
			Guard.ArgumentNotNull(context, "context");

			// The item is added to List first; a duplicate key then throws in Hashtable.Add with
			// the item already in List.
			int result = List.Add(context);
			key2Context.Add(context.Key, context);
			return result;
		}

		/// <summary>
		/// Determines if a <see cref="IFilterContext">filter context</see> with a given <paramref name="key">key</paramref> is contained in this collection.
		/// </summary>
		/// <param name="key">Key of a <see cref="IFilterContext">filter context</see>.</param>
		/// <returns>True/False.</returns>
		[Pure]
		[ContractAnnotation("key:null => halt")]
		public bool Contains([NotNull]string key)
		{
			return key2Context.ContainsKey(key);
		}

		/// <summary>
		/// Determines if a <see cref="IFilterContext">filter context</see> is contained in this collection.
		/// </summary>
		/// <param name="context"><see cref="IFilterContext">Filter context</see>.</param>
		/// <returns>True/False.</returns>
		[Pure]
		[ContractAnnotation("context:null => halt")]
		public bool Contains([NotNull]IFilterContext context)
		{
			Guard.ArgumentNotNull(context, "context");

			return key2Context.ContainsKey(context.Key);
		}

		/// <summary>
		/// Copies all <see cref="IFilterContext">filter context</see> of this collection
		/// to a one-dimensional array of <see cref="IFilterContext">filter contexts</see>,
		/// starting at the given <paramref name="index">index</paramref> of the target array.
		/// </summary>
		/// <param name="contexts"><see cref="IFilterContext">Filter contexts</see>.</param>
		/// <param name="index">Index to start.</param>
		[ContractAnnotation("contexts:null => halt")]
		public void CopyTo([NotNull]IFilterContext[] contexts, int index)
		{
			// Copies from List, so the order matches the indexes and not the hashtable.
			List.CopyTo(contexts, index);
		}

		/// <summary>
		/// Searches for <see cref="IFilterContext">filter context</see> in this collection and returns
		/// the index of its position - otherwise a negativ value (-1).
		/// </summary>
		/// <param name="context"><see cref="IFilterContext">Type item</see> to search for.</param>
		/// <returns>Index of <see cref="IFilterContext">type item</see> in this collection.</returns>
		[Pure]
		public int IndexOf(IFilterContext context)
		{
			return List.IndexOf(context);
		}

		/// <summary>
		/// Inserts a <see cref="IFilterContext">filter context</see> to this collection.
		/// </summary>
		/// <param name="index">Index where the <see cref="IFilterContext">filter context</see> should be inserted.</param>
		/// <param name="context"><see cref="IFilterContext">Filter context</see> to insert.</param>
		[ContractAnnotation("context:null => halt")]
		public void Insert(int index, [NotNull]IFilterContext context)
		{
			Guard.ArgumentNotNull(context, "context");

			List.Insert(index, context);
			// A duplicate key throws here after the insert into List has already happened.
			key2Context.Add(context.Key, context);
		}

		/// <summary>
		/// Removes the passed <see cref="IFilterContext">type item</see>.
		/// </summary>
		/// <param name="context"><see cref="IFilterContext">Type item</see>.</param>
		public void Remove([NotNull]IFilterContext context)
		{
			Guard.ArgumentNotNull(context, "context");

			// The list and the key index are cleared separately, so removal still works when only
			// one of them holds the entry.
			if (List.Contains(context))
			{
				List.Remove(context);
			}
			if (key2Context.ContainsKey(context.Key))
			{
				key2Context.Remove(context.Key);
			}
		}

		/// <summary>
		/// Keeps the key index in step when the inherited Clear is used.
		/// </summary>
		protected override void OnClearComplete()
		{
			key2Context.Clear();
		}

		/// <summary>
		/// Keeps the key index in step when an item leaves List, including the inherited RemoveAt.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			IFilterContext context = value as IFilterContext;
			if (context != null && key2Context[context.Key] == context)
			{
				key2Context.Remove(context.Key);
			}
		}

		/// <summary>
		/// Yields null for any entry that is not an IFilterContext.
		/// </summary>
		IEnumerator<IFilterContext> IEnumerable<IFilterContext>.GetEnumerator()
		{
			foreach (object item in List)
			{
				yield return item as IFilterContext;
			}
		}

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return List.GetEnumerator();
		}
		#endregion
	}
}
