namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using Torderel.Framework.Collections;
    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// A mechanism to execute actions without action sources.
    /// </summary>
    public abstract class ActionTargetAdapter : IActionTargetAdapter, IKeyedObject
    {
        /// <summary>
        /// The manager also serves as the lock object that serializes swapping the action parameter
        /// while an action runs.
        /// </summary>
        private readonly IActionManager actionManager;

        private string actionKey;
        private readonly IAction action;

        private readonly object adaptee;

        private readonly string key;

        private readonly IActionParameterProvider actionParameterProvider;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        protected ActionTargetAdapter(IActionManager actionManager, string actionKey, object adaptee) : this(null, actionManager, actionKey, adaptee)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionTargetAdapterKey"></param>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        protected ActionTargetAdapter(string actionTargetAdapterKey, IActionManager actionManager, string actionKey, object adaptee) : this(actionTargetAdapterKey, actionManager, actionKey, adaptee, null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="actionManager"></param>
        /// <param name="actionKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="actionParameterProvider"></param>
        protected ActionTargetAdapter(IActionManager actionManager, string actionKey, object adaptee, IActionParameterProvider actionParameterProvider) : this(null, actionManager, actionKey, adaptee, actionParameterProvider)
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
        protected ActionTargetAdapter(string actionTargetAdapterKey, [NotNull] IActionManager actionManager, string actionKey, object adaptee, IActionParameterProvider actionParameterProvider)
        {
            Guard.ArgumentNotNull(actionManager, "actionManager");

            // initialize the key
            if (string.IsNullOrEmpty(actionTargetAdapterKey))
            {
                // When no key is given, a unique key is generated from the type name and a new
                // Guid, for example "ActionTargetAdapterWithEventMapping_<guid>".
                this.key = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", this.GetType().Name, Guid.NewGuid().ToString());
            }
            else
            {
                this.key = actionTargetAdapterKey;
            }

            this.actionManager = actionManager;
            this.actionKey = actionKey;
            this.adaptee = adaptee;
            this.actionParameterProvider = actionParameterProvider;

            // The action is resolved once, here. If the key is unknown, construction fails with
            // the name "action".
            this.action = this.actionManager.GetAction(this.actionKey);
            Guard.ArgumentNotNull(this.action, "action");
        }

        /// <summary>
        /// Connect the adapter.
        /// </summary>
        public void Connect()
        {
            // Connect and Disconnect only delegate to the subclass hooks; they keep no connected
            // state of their own.
            this.OnConnect();
        }

        /// <summary>
        /// Disconnect the adapter.
        /// </summary>
        public void Disconnect()
        {
            this.OnDisconnect();
        }

        /// <summary>
        /// Callback for event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnMappingEventHandler(object sender, EventArgs e)
        {
            // checks out if there is a target set
            if (this.action.Target == null)
            {
                // With no target the event is ignored, and no parameter is added or removed.
                return;
            }

            if (this.actionParameterProvider == null)
            {
                // just execute the action
                this.action.Execute();
            }
            else
            {
                // execute the action with a new action parameter and restore former action parameters afterwards
                lock (this.actionManager)
                {
                    // save an recent action parameter corresponding to the action- key if it exists
                    ActionParameter recentActionParameter = this.actionManager.GetActionParameter(this.action.Key);
                    // An existing parameter for the same action key is removed first, so only the
                    // new one is visible during Execute.
                    if (recentActionParameter != null)
                    {
                        this.actionManager.RemoveActionParameter(recentActionParameter);
                    }

                    // create a new action parameter
                    ActionParameter currentActionParameter = this.actionManager.AddNewActionParameter(this.action.Key, sender, this.action.Target.BoundTarget, this.actionParameterProvider.ParameterValue);

                    // The finally block removes the temporary parameter even if Execute throws.
                    try
                    {
                        // execute Action
                        this.action.Execute();
                    }
                    finally
                    {
                        this.actionManager.RemoveActionParameter(currentActionParameter);
                        // The earlier parameter is re-added only if nothing else registered one
                        // under its key during execution, so a newer parameter is never
                        // overwritten.
                        if (recentActionParameter != null && this.actionManager.GetActionParameter(recentActionParameter.Key) == null)
                        {
                            // recover the recent parameter
                            this.actionManager.AddNewActionParameter(recentActionParameter.Key, recentActionParameter.Source, recentActionParameter.Target, recentActionParameter.Data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return the action being targeted.
        /// </summary>
        public IAction Action
        {
            get { return this.action; }
        }

        /// <summary>
        /// Return the context adaptee.
        /// </summary>
        public object Adaptee
        {
            get { return this.adaptee; }
        }

        /// <summary>
        /// Executes the method configured as an callback for the elements event (e.g. click event on a button).
        /// This allows for other callers to make use of configured element callbacks.
        /// </summary>
        public void Execute()
        {
            // The adapter itself is passed as the sender, so the parameter records the adapter as
            // its source rather than the adaptee.
            this.OnMappingEventHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Return a unique key for the target adapter instance.
        /// </summary>
        public string Key
        {
            get { return this.key; }
        }

        /// <summary>
        /// Connect the adapter.
        /// </summary>
        protected abstract void OnConnect();

        /// <summary>
        /// Disconnect the adapter.
        /// </summary>
        protected abstract void OnDisconnect();
    }
}
