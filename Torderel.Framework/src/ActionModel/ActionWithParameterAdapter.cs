namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.Collections;
    using Torderel.Framework.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// A mechanism to execute actions with parameters without action sources.
    /// </summary>
    public sealed class ActionWithParameterAdapter : IActionAdapter, IKeyedObject
    {
        private readonly object eventSender;

        private readonly IAction action;

        private readonly IActionParameterProvider actionParameterProvider;
        private readonly IActionManager actionManager;

        /// <summary>
        /// Each instance gets a new Guid string as its key; callers cannot choose it.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="eventSender"></param>
        /// <param name="eventName"></param>
        /// <param name="actionParameterProvider"></param>
        public ActionWithParameterAdapter(IActionManager actionManager, string actionKey, object eventSender, string eventName, IActionParameterProvider actionParameterProvider)
        {
            Guard.ArgumentNotNull(actionManager, "actionManager");
            Guard.ArgumentNotNull(eventSender, "eventSender");

            this.eventSender = eventSender;
            this.actionParameterProvider = actionParameterProvider;
            this.actionManager = actionManager;
            this.action = actionManager.GetAction(actionKey);
            Guard.ArgumentNotNull(this.action, "action");

            // The handler is attached here in the constructor, and this class has no method that
            // detaches it.
            EventInfo eventInfo = this.eventSender.GetType().GetEvent(eventName);
            Guard.ArgumentNotNull(eventInfo, "eventName");

            MethodInfo methodInfo = this.GetType().GetMethod("OnMappingEventHandler", BindingFlags.NonPublic | BindingFlags.Instance);

            // CreateDelegate binds OnMappingEventHandler to the event's own handler type. It fails
            // if that type's signature is incompatible with (object, EventArgs).
            Delegate handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, methodInfo);

            eventInfo.AddEventHandler(eventSender, handler);
        }
        
        /// <summary>
        /// Allows to instantly cast this adapter to <see cref="IActionAdapter"/>.
        /// </summary>
        public IActionAdapter AsActionAdapter
        {
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this; }
        }

        /// <summary>
        /// Unlike ActionTargetAdapter, any existing parameter for the action key is not saved or
        /// restored around execution.
        /// </summary>
        private void OnMappingEventHandler(object sender, EventArgs e)
        {
            if (this.action.Target != null)
            {
                if (this.actionParameterProvider != null)
                {
                    lock (this.actionManager)
                    {
                        ActionParameter currentActionParameter = this.actionManager.AddNewActionParameter(this.action.Key, sender, this.action.Target.BoundTarget, this.actionParameterProvider.ParameterValue);

                        try
                        {
                            // execute Action
                            this.action.Execute();
                            // Returning here skips the plain Execute below, so the action runs
                            // exactly once per event.
                            return;
                        }
                        finally
                        {
                            this.actionManager.RemoveActionParameter(currentActionParameter);
                        }
                    }
                }

                this.action.Execute();
            }
        }

        IAction IActionAdapter.Action
        {
            get { return this.action; }
        }

        object IActionAdapter.Element
        {
            get { return this.eventSender; }
        }

        void IActionAdapter.Execute()
        {
            // The adapter itself is passed as the sender, so a parameter added in that path
            // records the adapter as its source.
            this.OnMappingEventHandler(this, EventArgs.Empty);
        }

        string IKeyedObject.Key
        {
            get { return this.key; }
        }
    }
}
