namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.Collections;
    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// Base implementation of <see cref="IActionAdapter"/>.
    /// </summary>
    public abstract class ActionAdapter : IActionAdapter, IKeyedObject
    {
        /// <summary>
        /// Used by <see cref="Key"/>.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// Used by <see cref="Action"/>.
        /// </summary>
        private readonly IAction action;

        /// <summary>
        /// Used by <see cref="Element"/>.
        /// </summary>
        private readonly object element;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">The adapter's key.</param>
        /// <param name="element">The specific target element.</param>
        /// <param name="action">The action assigned.</param>
        protected ActionAdapter(string key, object element, IAction action)
        {
            // The key is stored as given, with no null or empty check, so IKeyedObject.Key can be
            // null if the subclass passes null.
            this.key = key;
            this.action = action;
            this.element = element;
        }

        /// <summary>
        /// The action being executed through this adapter.
        /// </summary>
        protected IAction Action
        {
            // Subclasses reach the action only through this property; the explicit
            // IActionAdapter.Action below forwards to it.
            get { return this.action; }
        }

        /// <summary>
        /// Allows to instantly cast this adapter to <see cref="IActionAdapter"/>.
        /// </summary>
        public IActionAdapter AsActionAdapter
        {
            // Returns this same instance, so callers can use the explicit interface members
            // without writing a cast.
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this; }
        }

        /// <summary>
        /// Returns the specific target element.
        /// </summary>
        protected object Element
        {
            get { return this.element; }
        }

        /// <summary>
        /// Executes the action.
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// The adapter's key.
        /// </summary>
        protected string Key
        {
            get { return this.key; }
        }

        /// <summary>
        /// Returns the action being executed through this adapter.
        /// </summary>
        IAction IActionAdapter.Action
        {
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.Action; }
        }

        /// <summary>
        /// Returns the specific target element.
        /// </summary>
        object IActionAdapter.Element
        {
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.Element; }
        }

        /// <summary>
        /// Executes the action.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerHidden]
        void IActionAdapter.Execute()
        {
            // The explicit interface call forwards to the abstract Execute, so every subclass
            // override is reached through both paths.
            this.Execute();
        }

        /// <summary>
        /// The adapter's key.
        /// </summary>
        string IKeyedObject.Key
        {
            // The key is exposed to keyed collections only through IKeyedObject; inside the class
            // it stays protected.
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.Key; }
        }
    }
}
