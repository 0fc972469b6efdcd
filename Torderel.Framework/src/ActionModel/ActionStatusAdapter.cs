using System;
using System.Diagnostics.CodeAnalysis;
using D = System.Diagnostics;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// This class provides basic functionality to implement custom <see cref="IActionStatusAdapter"/> objects.
	/// </summary>
	public abstract class ActionStatusAdapter : IActionStatusAdapter, IKeyedObject
	{
		/// <summary>
		/// The action instance
		/// </summary>
		private readonly IAction action;
		/// <summary>
		/// The object whic should be a target of binding
		/// </summary>
		private readonly object bindingTarget;
		/// <summary>
		/// The action status adapter's key
		/// </summary>
		private readonly string key;
		/// <summary>
		/// The <see cref="ActionParameter"/>.
		/// </summary>
		private readonly IActionParameterProvider actionParameterProvider;

		#region ctor
		/// <summary>
		/// Initializes a new instance of <see cref="ActionStatusAdapter"/>.
		/// </summary>
		protected ActionStatusAdapter()
		{

		}
		/// <summary>
		/// Initializes a new instance of <see cref="ActionStatusAdapter"/>.
		/// </summary>
		protected ActionStatusAdapter(string key, object adaptee, IAction action)
		{
			// This constructor leaves the parameter provider null, so Update never publishes a
			// parameter and only copies the action's current status.
			this.key = key;
			this.action = action;
			this.bindingTarget = adaptee;
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ActionStatusAdapter"/>.
		/// </summary>
		/// <param name="actionStatusAdapterKey">actionStatusAdapter key</param>
		/// <param name="adaptee">the source object</param>
		/// <param name="action">the action</param>
		/// <param name="actionParameterProvider"><see cref="ActionParameterProvider{TParameterType}"/></param>
		protected ActionStatusAdapter(string actionStatusAdapterKey, object adaptee, IAction action, IActionParameterProvider actionParameterProvider)
		{
			// With a provider set, every Update publishes the provider's value as the action
			// parameter while the status is queried.
			this.key = actionStatusAdapterKey;
			this.bindingTarget = adaptee;
			this.action = action;
			this.actionParameterProvider = actionParameterProvider;
		}
		#endregion

		#region public properties
		/// <summary>
		/// Gets the optional <see cref="IActionParameterProvider"/>.
		/// </summary>
		public IActionParameterProvider ActionParameterProvider
		{
			get { return actionParameterProvider; }
		}
		/// <summary>
		/// Gets the action on which we observe on changes of the states.
		/// </summary>
		public IAction Action
		{
			get
			{
				return action;
			}
		}
		/// <summary>
		/// Gets the target which should be copied from the action status on refresh.
		/// </summary>
		public object Adaptee
		{
			get
			{
				return bindingTarget;
			}
		}
		#endregion

		// ncrunch: no coverage start
		/// <summary>
		/// Overwrite this to copy the states from <see cref="IActionStatus"/> to your <see cref="Adaptee"/>.
		/// </summary>
		/// <param name="actionStatus">the action's status</param>
		protected abstract void ApplyStatus(IActionStatus actionStatus);
		// ncrunch: no coverage end

		/// <summary>
		/// This makes this <see cref="ActionStatusAdapter"/> refresh its states from the <see cref="Action"/>.
		/// </summary>
		public void Update()
		{
			// When the action has no status object there is nothing to query or copy, so the
			// adaptee keeps whatever it showed before.
			if (action.Status == null)
			{
				//nothing to update
				return;
			}

			// The manager instance itself serves as the lock object, so only callers that also
			// lock on it are serialized with this swap of parameters.
			IActionManager actionManager = action.ActionCategory.ActionManager;
			if (actionParameterProvider != null)
			{
				lock (actionManager)
				{
					// Any parameter already registered under the action key is taken out first, so
					// the query only sees this adapter's parameter.
					ActionParameter oldParameter = actionManager.GetActionParameter(action.Key);
					if (oldParameter != null)
					{
						actionManager.RemoveActionParameter(oldParameter);
					}

					// The adapter is the source, the status target is the target, and the provider
					// value is the data, so status query code can tell which adaptee is asking.
					var currentParameter = actionManager.AddNewActionParameter(action.Key, this, action.Status.Target, this.ActionParameterProvider.ParameterValue);
					try
					{
						// The query runs while the temporary parameter is in place; the finally
						// block restores the previous state even if the query throws.
						action.QueryStatus();
					}
					finally
					{
						// The temporary parameter is always removed, and a displaced parameter is
						// re-added only if nothing else has registered that key meanwhile. The
						// restored parameter is a new object with the same key, source, target and
						// data.
						actionManager.RemoveActionParameter(currentParameter);
						if (oldParameter != null && actionManager.GetActionParameter(oldParameter.Key) == null)
						{
							actionManager.AddNewActionParameter(oldParameter.Key, oldParameter.Source, oldParameter.Target, oldParameter.Data);
						}
					}
				}
			}

			// This runs for both kinds of adapter. Without a provider, the status is whatever the
			// last query left behind.
			ApplyStatus(action.Status);
		}
		/// <summary>
		/// Gets the action status adapter's key
		/// </summary>
		public string Key
		{
			get { return key; }
		}
	}
}
