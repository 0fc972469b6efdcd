using System;
using System.Collections.ObjectModel;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// A <see cref="Collection{T}"/> that raises <see cref="CollectionChanged"/> after every insert, remove,
	/// replace and clear.
	/// </summary>
	/// <typeparam name="T">Type of the items.</typeparam>
	public class EventPublishingCollection<T> : Collection<T>
	{
		/// <summary>
		/// Occurs after the collection's content has changed.
		/// </summary>
		public event EventHandler CollectionChanged;

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			OnCollectionChanged(EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnCollectionChanged(EventArgs.Empty);
		}

		protected override void SetItem(int index, T item)
		{
			base.SetItem(index, item);
			OnCollectionChanged(EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnCollectionChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Tells whether the object is an item of the collection; an object that is no <typeparamref name="T"/> never is.
		/// </summary>
		public bool Contains(object value)
		{
			return value is T item && Contains(item);
		}

		/// <summary>
		/// Raises <see cref="CollectionChanged"/>.
		/// </summary>
		protected virtual void OnCollectionChanged(EventArgs e)
		{
			CollectionChanged?.Invoke(this, e);
		}
	}
}
