using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Hosting;

namespace Torderel.Framework.ActionModel
{
	/// <delegate/>
	/// <summary>
	/// Represents the delegate that is used to run an action (implemented as method of an <see cref="IActionTarget"/> element).
	/// </summary>
	/// <seealso cref="ActionTargetAttribute"/>
	/// <seealso cref="IActionTarget"/>
	public delegate void CommandExecuter();

	/// <delegate/>
	/// <summary>
	/// Represents the delegate that is used to initialize the states of a <see cref="IActionStatus"/> element.
	/// </summary>
	/// <seealso cref="ActionStatusAttribute"/>
	/// <seealso cref="IActionStatus"/>
	/// <seealso cref="CommandStatusQueryResult"/>
	public delegate void CommandStatusQueryExecuter(CommandStatusQueryResult queryResult);

	/// <summary>
	/// Contains the topic names for subscribable action model events.
	/// </summary>
	/// <seealso cref="EventTopics" />
	/// <seealso cref="IEventBroker.Publish"/>
	/// <seealso cref="IEventBroker.Subscribe(EventType)"/>
	/// <seealso cref="EventType.Name"/>
	public static class EventTopics
	{
		/// <summary>
		/// This topic is published when an action context has been activated. 
		/// The argument of this event is of type <see cref="CurrentActionContextActionContextEventData"/>.
		/// </summary>
		public const string ActivateActionContext = "topic://IActionManager/ActivateActionContext";

		/// <summary>
		/// This topic is published when an action context has been deactivated. 
		/// The argument of this event is of type <see cref="CurrentActionContextActionContextEventData"/>.
		/// </summary>
		public const string DeactivateActionContext = "topic://IActionManager/DeactivateActionContext";

		/// <summary>
		/// This topic is published when action context has been removed. 
		/// The argument of this event is of type <see cref="CurrentActionContextActionContextEventData"/>.
		/// </summary>
		public const string RemoveActionContext = "topic://IActionManager/RemoveActionContext";

		/// <summary>
		/// This topic is published when a new action source has been added. 
		/// The argument of this event is of type <see cref="ActionSourceEventData"/>.
		/// </summary>
		public const string ActionSourceAdded = "topic://IActionManager/ActionSourceAdded";

		/// <summary>
		/// This topic is published when an action source has been removed. 
		/// The argument of this event is of type <see cref="ActionSourceEventData"/>.
		/// </summary>
		public const string ActionSourceRemoved = "topic://IActionManager/ActionSourceRemoved";
	}
}
