/*
 * Keeps a work item's named values in a dictionary, guarded by a lock on that dictionary. Every
 * write or removal is flagged as a change until AcceptChanges clears the flag. After each change,
 * StateChanged is raised outside the lock with the key, the new value and the old value. The state
 * serializes itself as its ID plus parallel key and value arrays and rebuilds the dictionary from
 * them; event handlers are not serialized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.StateModel
{
	/// <summary>
	/// The state of a work item: named values, with change tracking and a change event.
	/// </summary>
	[Serializable]
	public class State : ISerializable
	{
		private readonly Dictionary<string, object> innerState = new Dictionary<string, object>();
		private string id;
		private bool hasChanges;

		[NonSerialized]
		private EventHandler<StateChangedEventArgs> stateChanged;

		/// <summary>
		/// Without an ID, a new GUID string becomes the ID.
		/// </summary>
		public State()
			: this(Guid.NewGuid().ToString())
		{
		}

		public State([NotNull] string id)
		{
			Guard.ArgumentNotNull(id, "id");
			this.id = id;
		}

		protected State([NotNull] SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, "info");
			id = info.GetString("id");
			var keys = (string[])info.GetValue("keys", typeof(string[]));
			// keys[i] pairs with values[i]. GetObjectData writes both arrays from the same
			// dictionary under one lock, so their orders match. A deserialized state starts with
			// no changes and no handlers.
			var values = (object[])info.GetValue("values", typeof(object[]));
			for (int idx = 0; idx < keys.Length; idx++)
				innerState[keys[idx]] = values[idx];
		}

		public event EventHandler<StateChangedEventArgs> StateChanged
		{
			add { stateChanged += value; }
			remove { stateChanged -= value; }
		}

		public string ID
		{
			get { return id; }
		}

		public int Count
		{
			get
			{
				lock (innerState)
				{
					return innerState.Count;
				}
			}
		}

		public bool HasChanges
		{
			get { return hasChanges; }
		}

		[NotNull]
		public ICollection<string> Keys
		{
			get
			{
				lock (innerState)
				{
					// Returns a copy, so callers can enumerate it while other threads write.
					return new List<string>(innerState.Keys);
				}
			}
		}

		/// <summary>
		/// Gets or sets a value; an unknown key reads as <see langword="null"/>.
		/// </summary>
		[CanBeNull]
		public object this[[NotNull] string key]
		{
			get
			{
				Guard.ArgumentNotNull(key, "key");
				lock (innerState)
				{
					object value;
					return innerState.TryGetValue(key, out value) ? value : null;
				}
			}
			set
			{
				Guard.ArgumentNotNull(key, "key");
				object oldValue;
				lock (innerState)
				{
					// An unknown key leaves oldValue null. Writing the same value again still
					// counts as a change and raises the event.
					innerState.TryGetValue(key, out oldValue);
					innerState[key] = value;
					hasChanges = true;
				}
				OnStateChanged(new StateChangedEventArgs(key, value, oldValue));
			}
		}

		[Pure]
		public bool Contains([NotNull] string key)
		{
			lock (innerState)
			{
				return innerState.ContainsKey(key);
			}
		}

		public void Remove([NotNull] string key)
		{
			object oldValue;
			lock (innerState)
			{
				// Removing an absent key changes nothing and raises no event.
				if (!innerState.TryGetValue(key, out oldValue))
					return;
				innerState.Remove(key);
				hasChanges = true;
			}
			// The event reports null as the new value.
			OnStateChanged(new StateChangedEventArgs(key, null, oldValue));
		}

		public void AcceptChanges()
		{
			hasChanges = false;
		}

		protected virtual void OnStateChanged([NotNull] StateChangedEventArgs e)
		{
			stateChanged?.Invoke(this, e);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, "info");
			lock (innerState)
			{
				info.AddValue("id", id);
				info.AddValue("keys", new List<string>(innerState.Keys).ToArray());
				info.AddValue("values", new List<object>(innerState.Values).ToArray());
			}
		}
	}

	/// <summary>
	/// Saves and loads work item states.
	/// </summary>
	public interface IStatePersistenceService
	{
		void Save([NotNull] State state);

		[CanBeNull]
		State Load([NotNull] string id);

		void Remove([NotNull] string id);

		[Pure]
		bool Contains([NotNull] string id);
	}
}
