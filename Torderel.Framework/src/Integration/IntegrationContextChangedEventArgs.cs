using System;
using System.Collections.Generic;

namespace Torderel.Framework.Integration
{
    /// <summary>
    /// Event args for all changes in the manager
    /// </summary>
    public class IntegrationContextChangedEventArgs : EventArgs
    {
		private readonly object previous;
		private readonly object current;
		private readonly IntegrationContextType contextType;
		private readonly string key;
		/// <summary>
		/// Always created, so ContextKeys is never null.
		/// </summary>
		private readonly Dictionary<string, object> contextKeys = new Dictionary<string, object>();

        /// <summary>
        /// Sets up a new instance
        /// </summary>
        /// <param name="contextType">The context type the change belongs to.</param>
        /// <param name="key">The key of the item that changed.</param>
        /// <param name="previous">The previous value.</param>
        /// <param name="current">The current value.</param>
        public IntegrationContextChangedEventArgs(IntegrationContextType contextType, string key, object previous, object current)
        {
            this.contextType = contextType;
            this.key = key;
            // There is no veto flag here; the change has already happened.
            this.current = current;
            this.previous = previous;
        }

		/// <summary>
		/// Sets up a new instance
		/// </summary>
		/// <param name="contextType">The context type the change belongs to.</param>
		/// <param name="key">The key of the item that changed.</param>
		/// <param name="previous">The previous value.</param>
		/// <param name="current">The current value.</param>
		/// <param name="contextKeys">The context keys and their values, copied into this instance.</param>
		public IntegrationContextChangedEventArgs(IntegrationContextType contextType, string key, object previous, object current, Dictionary<string, object> contextKeys)
		{
			this.contextType = contextType;
			this.key = key;
			this.current = current;
			this.previous = previous;
			// A null dictionary leaves ContextKeys empty; otherwise the entries are copied, and
			// the values are shared references.
			if (contextKeys != null)
			{
				foreach(var item in contextKeys)
				{
					this.contextKeys.Add(item.Key, item.Value);
				}
			}
		}

        /// <summary>
        /// Gets the item that was removed
        /// </summary>
        public object Previous
        {
            get
            {
                return this.previous;
            }
        }
        /// <summary>
        /// Gets the item that was added
        /// </summary>
        public object Current
        {
            get
            {
                return this.current;
            }
        }
        /// <summary>
        /// Get the context type the changes belong to
        /// </summary>
        public IntegrationContextType ContextType
        {
            get
            {
                return this.contextType;
            }
        }
        /// <summary>
        /// Gets the key of the item that changed
        /// </summary>
        public string Key
        {
            get
            {
                return this.key;
            }
        }
		/// <summary>
		/// Gets keys and values of context keys
		/// </summary>
		public Dictionary<string, object> ContextKeys
		{
			get
			{
				// This returns the internal dictionary itself, and receivers can change it.
				return this.contextKeys;
			}
		}
    }
}
