namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// An implementation of ActionTargetAdapter using event mapping.
    /// </summary>
    public sealed class ActionTargetAdapterWithEventMapping : ActionTargetAdapter
    {
        private readonly string eventName;

        /// <summary>
        /// This stays null until OnConnect runs, so Disconnect before Connect does nothing.
        /// </summary>
        private Delegate handler;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="eventName"></param>
        public ActionTargetAdapterWithEventMapping(IActionManager actionManager, string actionKey, object adaptee, string eventName) : this(null, actionManager, actionKey, adaptee, eventName)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionTargetAdapterKey"></param>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="eventName"></param>
        public ActionTargetAdapterWithEventMapping(string actionTargetAdapterKey, IActionManager actionManager, string actionKey, object adaptee, string eventName) : this(actionTargetAdapterKey, actionManager, actionKey, adaptee, null, eventName)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="actionParameterProvider"></param>
        /// <param name="eventName"></param>
        public ActionTargetAdapterWithEventMapping(IActionManager actionManager, string actionKey, object adaptee, IActionParameterProvider actionParameterProvider, string eventName) : this (null, actionManager, actionKey, adaptee, actionParameterProvider, eventName)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionTargetAdapterKey"></param>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="actionParameterProvider"></param>
        /// <param name="eventName"></param>
        public ActionTargetAdapterWithEventMapping(string actionTargetAdapterKey, IActionManager actionManager, string actionKey, object adaptee, IActionParameterProvider actionParameterProvider, [NotNull] string eventName) : base(actionTargetAdapterKey, actionManager, actionKey, adaptee, actionParameterProvider)
        {
            Guard.ArgumentNotNullOrEmptyString(eventName, "eventName");

            this.eventName = eventName;
        }

        /// <summary>
        /// Return the name of the adapee's event.
        /// </summary>
        public string EventName
        {
            get { return this.eventName; }
        }

        /// <summary>
        /// Connect the adapter.
        /// </summary>
        protected override void OnConnect()
        {
            // The event is looked up by name on the runtime type of the adaptee. An unknown name
            // fails with the name "eventName".
            EventInfo eventInfo = this.Adaptee.GetType().GetEvent(this.eventName);
            Guard.ArgumentNotNull(eventInfo, "eventName");

            // get the method handler
            MethodInfo methodInfo = this.GetType().GetMethod("OnMappingEventHandler", BindingFlags.NonPublic | BindingFlags.Instance);

            // create the typed delegate for the method handler
            this.handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, methodInfo);

            // add the typed handler for the event
            eventInfo.AddEventHandler(this.Adaptee, this.handler);
        }

        /// <summary>
        /// Disconnect the adapter.
        /// </summary>
        protected override void OnDisconnect()
        {
            // The delegate stored at connect time is the one removed, because RemoveEventHandler
            // needs the same delegate instance that was added.
            if (this.handler != null)
            {
                Guard.ArgumentNotNullOrEmptyString(this.eventName, "eventName");

                EventInfo eventInfo = this.Adaptee.GetType().GetEvent(this.eventName);
                Guard.ArgumentNotNull(eventInfo, "eventName");

                // remove the typed handler from the event
                eventInfo.RemoveEventHandler(this.Adaptee, this.handler);
            }
        }
    }
}
