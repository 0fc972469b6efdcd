using System;
using System.ComponentModel;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// The event arguments for a <see cref="State"/> change event. 
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        #region Variables & Properties
        object newValue;
        /// <summary>
        /// The new value of the changed <see cref="State"/> entry.
        /// </summary>
        [CanBeNull]
        [DefaultValue((string)null)]
        public object NewValue
        {
            get => newValue;
            set => newValue = value;
        }

        /// <summary>
        /// The two-argument constructor leaves this null, so a null OldValue cannot tell "no
        /// previous value" from "previous value was null".
        /// </summary>
        object oldValue;
        /// <summary>
        /// The old value of the changed <see cref="State"/> entry. 
        /// </summary>
        [CanBeNull]
        [DefaultValue((string)null)]
        public object OldValue
        {
            get => oldValue;
            set => oldValue = value;
        }

        string key;
        /// <summary>
        /// The <see cref="State"/> key of the changed value.
        /// </summary>
        [NotNull]
        public string Key
        {
            // Declared not-null, but nothing here enforces it, so callers must supply a key.
            get => key;
            set => key = value;
        }
        #endregion
       
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="StateChangedEventArgs"/> with state key and the new value.
        /// </summary>
        /// <param name="key">The key of the state.</param>
        /// <param name="newValue">The new state value.</param>
        public StateChangedEventArgs([NotNull]string key, [CanBeNull]object newValue)
        {
            this.key = key;
            this.newValue = newValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateChangedEventArgs"/> with state key, the new value
        /// and the previous value.
        /// </summary>
        /// <param name="key">The key of the state.</param>
        /// <param name="newValue">The new state value.</param>
        /// <param name="oldValue">The previous state value.</param>
        public StateChangedEventArgs([NotNull]string key, [CanBeNull]object newValue, [CanBeNull]object oldValue)
        {
            this.key = key;
            this.newValue = newValue;
            this.oldValue = oldValue;
        }
        #endregion
    }
}
