using System;
using System.Collections.Generic;

namespace Torderel.Framework.Integration
{
    /// <summary>
    /// Event args for proposed changes in a context
    /// </summary>
    public class IntegrationContextChangingEventArgs : EventArgs
    {
		private readonly object original;
		private readonly object proposed;
		private readonly IntegrationContextType contextType;
		private readonly string key;
		/// <summary>
		/// Always created, so ContextKeys is never null even if none are passed.
		/// </summary>
		private readonly Dictionary<string, object> contextKeys = new Dictionary<string, object>();

        /// <summary>
        /// Sets up a new instance
        /// </summary>
        /// <param name="contextType">The context type that changes.</param>
        /// <param name="key">The key of the item that changes.</param>
        /// <param name="original">The original value.</param>
        /// <param name="prop">The proposed value.</param>
        public IntegrationContextChangingEventArgs(IntegrationContextType contextType, string key, object original, object prop)
        {
            // A change is allowed by default; a handler must set CanChange to false to veto it.
            this.CanChange = true;
            this.contextType = contextType;
            this.key = key;
            this.original = original;
            this.proposed = prop;
        }

		/// <summary>
		/// Sets up a new instance
		/// </summary>
		/// <param name="contextType">The context type that changes.</param>
		/// <param name="key">The key of the item that changes.</param>
		/// <param name="original">The original value.</param>
		/// <param name="prop">The proposed value.</param>
		/// <param name="contextKeys">The context keys and their values, copied into this instance.</param>
		public IntegrationContextChangingEventArgs(IntegrationContextType contextType, string key, object original, object prop, Dictionary<string, object> contextKeys)
		{
			this.CanChange = true;
			this.contextType = contextType;
			this.key = key;
			this.original = original;
			this.proposed = prop;
			// A null dictionary leaves ContextKeys empty.
			if (contextKeys != null)
			{
				foreach(var item in contextKeys)
				{
					// The entries are copied, so later changes to the caller's dictionary do not
					// show here. The values themselves are shared, not cloned.
					this.contextKeys.Add(item.Key, item.Value);
				}
			}
		}

        /// <summary>
        /// Can this change be made?
        /// </summary>
        public bool CanChange { get; set; }
        /// <summary>
        /// Gets the original value
        /// </summary>
        public object Original
        {
            get
            {
                return this.original;
            }
        }
        /// <summary>
        /// Gets the proposed
        /// </summary>
        public object Proposed
        {
            get
            {
                return this.proposed;
            }
        }
        /// <summary>
        /// Gets the context type that changed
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
				// This returns the live internal dictionary, so a handler's edits are seen by
				// later handlers of the same event.
				return this.contextKeys;
			}
		}
    }
}
