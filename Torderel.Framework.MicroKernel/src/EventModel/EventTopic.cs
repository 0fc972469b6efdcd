/*
 * Connects .NET events of publishers to handler methods of subscribers through one named topic. A
 * Publication uses reflection to hook a delegate onto the publisher's event, so each raise calls
 * Fire with the work item and scope fixed when the publication was added. Fire copies the
 * subscriptions in scope under the lock, then calls them outside it and gathers their failures
 * into one EventTopicException. Publishers, subscribers and work items are all held through weak
 * references, and Clean drops dead entries before most reads and adds. Every access to the two
 * lists goes through lockObject.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.EventModel
{
	/// <summary>
	/// An event topic: publishers' events are hooked to it and every firing is passed on to the
	/// subscribers within the publication scope.
	/// </summary>
	public class EventTopic : IBuilderAware, IDisposable
	{
		/// <summary>
		/// Each entry owns a delegate attached to a publisher's event, so an entry must be disposed
		/// when it is dropped, or that delegate stays attached.
		/// </summary>
		private readonly List<Publication> publications = new List<Publication>();
		private readonly List<Subscription> subscriptions = new List<Subscription>();
		/// <summary>
		/// Guards both lists. Fire holds it only while copying its receivers, so handlers never run
		/// under it and may add or remove subscriptions.
		/// </summary>
		private readonly object lockObject = new object();
		/// <summary>
		/// Set by the constructor or by OnBuiltUp; null after the parameterless constructor until
		/// the topic is built up.
		/// </summary>
		private string name;
		/// <summary>
		/// Read once at the start of Fire, so a firing that is already past that check still
		/// reaches every receiver.
		/// </summary>
		private bool enabled = true;

		public EventTopic()
		{
		}

		public EventTopic([NotNull] string name)
		{
			this.name = name;
		}

		/// <summary>
		/// The topic name (the id under which the topic was added).
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// A disabled topic swallows every firing.
		/// </summary>
		public virtual bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// Counts only live entries, because Clean runs first; reading a count can therefore shrink
		/// the lists.
		/// </summary>
		public int PublicationCount
		{
			get
			{
				lock (lockObject)
				{
					Clean();
					return publications.Count;
				}
			}
		}

		public int SubscriptionCount
		{
			get
			{
				lock (lockObject)
				{
					Clean();
					return subscriptions.Count;
				}
			}
		}

		#region Publications

		/// <summary>
		/// Finds the event by name on the publisher's runtime type, including non-public instance
		/// events, then hands the EventInfo to the other overload.
		/// </summary>
		public virtual void AddPublication([NotNull] object publisher, [NotNull] string eventName, [NotNull] WorkItem workItem, PublicationScope scope)
		{
			Guard.ArgumentNotNull(publisher, "publisher");
			Guard.ArgumentNotNullOrEmptyString(eventName, "eventName");
			EventInfo eventInfo = publisher.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (eventInfo == null)
				throw new EventBrokerException(string.Format(CultureInfo.CurrentCulture, "The publisher {0} has no event {1}.", publisher.GetType(), eventName));
			AddPublication(publisher, eventInfo, workItem, scope);
		}

		public virtual void AddPublication([NotNull] object publisher, [NotNull] EventInfo eventInfo, [NotNull] WorkItem workItem, PublicationScope scope)
		{
			Guard.ArgumentNotNull(publisher, "publisher");
			Guard.ArgumentNotNull(eventInfo, "eventInfo");
			Guard.ArgumentNotNull(workItem, "workItem");

			// The duplicate check and the add happen under one lock, so two concurrent calls for
			// the same publisher and event cannot both succeed. A duplicate publication throws,
			// whereas a duplicate subscription is ignored.
			lock (lockObject)
			{
				Clean();
				if (publications.Any(p => p.Is(publisher, eventInfo.Name)))
					throw new EventBrokerException(string.Format(CultureInfo.CurrentCulture, "The event {0} of {1} is already published on topic {2}.", eventInfo.Name, publisher.GetType(), name));
				// The Publication constructor attaches to the event at once. If the event does not
				// have the (object, EventArgs) shape it throws, and nothing is added.
				publications.Add(new Publication(this, publisher, eventInfo, workItem, scope));
			}
		}

		/// <summary>
		/// Matches by publisher reference and event name and detaches each match before dropping
		/// it; when nothing matches, the call does nothing.
		/// </summary>
		public virtual void RemovePublication([NotNull] object publisher, [NotNull] string eventName)
		{
			Guard.ArgumentNotNull(publisher, "publisher");
			lock (lockObject)
			{
				// ToList copies the matches first, because removing from the list while Where is
				// still enumerating it would throw InvalidOperationException.
				foreach (Publication publication in publications.Where(p => p.Is(publisher, eventName)).ToList())
				{
					publication.Dispose();
					publications.Remove(publication);
				}
			}
		}

		[Pure]
		public virtual bool ContainsPublication([NotNull] object publisher, [NotNull] string eventName)
		{
			lock (lockObject)
			{
				return publications.Any(p => p.Is(publisher, eventName));
			}
		}

		#endregion

		#region Subscriptions

		/// <summary>
		/// Looks the handler up by name alone. If the name is overloaded, reflection's GetMethod
		/// throws AmbiguousMatchException; the overload that takes parameterTypes avoids this.
		/// </summary>
		public virtual void AddSubscription([NotNull] object subscriber, [NotNull] string handlerMethodName, [CanBeNull] WorkItem workItem, ThreadOption threadOption)
		{
			AddSubscription(subscriber, handlerMethodName, null, workItem, threadOption);
		}

		public virtual void AddSubscription([NotNull] object subscriber, [NotNull] string handlerMethodName, [CanBeNull] Type[] parameterTypes, [CanBeNull] WorkItem workItem, ThreadOption threadOption)
		{
			Guard.ArgumentNotNull(subscriber, "subscriber");
			Guard.ArgumentNotNullOrEmptyString(handlerMethodName, "handlerMethodName");
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			// With parameterTypes such as { typeof(object), typeof(EventArgs) }, exactly that
			// overload is chosen.
			MethodInfo method = parameterTypes == null
				? subscriber.GetType().GetMethod(handlerMethodName, flags)
				: subscriber.GetType().GetMethod(handlerMethodName, flags, null, parameterTypes, null);
			if (method == null)
				throw new EventBrokerException(string.Format(CultureInfo.CurrentCulture, "The subscriber {0} has no method {1}.", subscriber.GetType(), handlerMethodName));
			AddSubscription(subscriber, method, workItem, threadOption);
		}

		public virtual void AddSubscription([NotNull] object subscriber, [NotNull] MethodInfo handlerMethod, [CanBeNull] WorkItem workItem, ThreadOption threadOption)
		{
			Guard.ArgumentNotNull(subscriber, "subscriber");
			Guard.ArgumentNotNull(handlerMethod, "handlerMethod");

			ParameterInfo[] parameters = handlerMethod.GetParameters();
			// The second parameter must be EventArgs or a type derived from it; the first
			// parameter's type is not checked. For example, (object s, CancelEventArgs e) passes,
			// while a method with one parameter throws.
			if (parameters.Length != 2 || !typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType))
				throw new EventBrokerException(string.Format(CultureInfo.CurrentCulture, "The method {0} of {1} does not have the signature of an event handler (object, EventArgs).", handlerMethod.Name, subscriber.GetType()));

			lock (lockObject)
			{
				Clean();
				// A repeat for the same subscriber and method name returns quietly, and the first
				// entry keeps its work item and thread option.
				if (subscriptions.Any(s => s.Is(subscriber, handlerMethod.Name)))
					return;
				subscriptions.Add(new Subscription(subscriber, handlerMethod, workItem, threadOption));
			}
		}

		/// <summary>
		/// Matching compares the subscriber reference and the method name only. AddSubscription
		/// ignores repeats, so there is at most one entry per subscriber and name.
		/// </summary>
		public virtual void RemoveSubscription([NotNull] object subscriber, [NotNull] string handlerMethodName)
		{
			Guard.ArgumentNotNull(subscriber, "subscriber");
			lock (lockObject)
			{
				subscriptions.RemoveAll(s => s.Is(subscriber, handlerMethodName));
			}
		}

		[Pure]
		public virtual bool ContainsSubscription([NotNull] object subscriber, [NotNull] string handlerMethodName)
		{
			lock (lockObject)
			{
				return subscriptions.Any(s => s.Is(subscriber, handlerMethodName));
			}
		}

		#endregion

		/// <summary>
		/// Fires the topic: every subscriber within the scope (seen from <paramref name="workItem"/>)
		/// is called. Exceptions of the subscribers are collected and thrown together afterwards
		/// as an <see cref="EventTopicException"/>.
		/// </summary>
		public virtual void Fire([CanBeNull] object sender, [CanBeNull] EventArgs e, [CanBeNull] WorkItem workItem, PublicationScope scope)
		{
			// A disabled topic returns before the work item check, so it never throws.
			if (!Enabled)
				return;

			// Only a global firing may come without a work item, because the WorkItem and
			// Descendants scopes compare against it.
			if (scope != PublicationScope.Global && workItem == null)
				throw new ArgumentException("A work item is needed for the publication scope " + scope, nameof(workItem));

			List<Subscription> receivers;
			lock (lockObject)
			{
				Clean();
				// The receiver list is a snapshot, so subscriptions added during this firing are
				// not called by it.
				receivers = subscriptions.Where(s => s.IsInScope(workItem, scope)).ToList();
			}

			Tracer.Verbose(Namespace.TraceCategory, "Fire topic {0} to {1} subscriber(s)", name, receivers.Count);

			var exceptions = new List<Exception>();
			foreach (Subscription subscription in receivers)
			{
				// Null when the subscriber was collected after the snapshot. Otherwise the
				// delegate holds the target strongly, so the subscriber stays alive through the
				// call.
				EventTopicFireDelegate handler = subscription.GetHandler();
				if (handler != null)
					handler(sender, e ?? EventArgs.Empty, exceptions, Namespace.TraceCategory);
			}

			// Thrown only after every receiver has run, so one failing handler does not stop the
			// others. Background handlers never add to this list.
			if (exceptions.Count > 0)
				throw new EventTopicException(this, new ReadOnlyCollection<Exception>(exceptions));
		}

		/// <summary>
		/// Runs after the builder has built the topic; the build id becomes the name and overwrites
		/// any name passed to the constructor.
		/// </summary>
		void IBuilderAware.OnBuiltUp(string id)
		{
			name = id;
		}

		void IBuilderAware.OnTearingDown()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Detaches every publication's delegate so publishers stop calling this topic.
		/// Subscriptions attach nothing, so clearing them is enough.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;
			lock (lockObject)
			{
				foreach (Publication publication in publications)
					publication.Dispose();
				publications.Clear();
				subscriptions.Clear();
			}
		}

		/// <summary>
		/// Must be called with lockObject held. Drops publications whose publisher was collected,
		/// and subscriptions whose subscriber was collected or whose work item is disposed.
		/// </summary>
		private void Clean()
		{
			publications.RemoveAll(p => !p.IsAlive);
			subscriptions.RemoveAll(s => !s.IsAlive);
		}

		/// <summary>
		/// An event of a publisher hooked to the topic.
		/// </summary>
		private sealed class Publication : IDisposable
		{
			/// <summary>
			/// The private OnPublisherEvent method, looked up once and bound to each Publication
			/// instance as the event's delegate.
			/// </summary>
			private static readonly MethodInfo HandlerMethod = typeof(Publication).GetMethod(nameof(OnPublisherEvent), BindingFlags.Instance | BindingFlags.NonPublic);
			/// <summary>
			/// A strong reference back to the topic. The publisher's event holds the delegate,
			/// which holds this publication, so a live publisher keeps the topic reachable.
			/// </summary>
			private readonly EventTopic topic;
			/// <summary>
			/// Held weakly so that the topic alone does not keep the publisher alive.
			/// </summary>
			private readonly WeakReference publisher;
			private readonly EventInfo eventInfo;
			/// <summary>
			/// If the work item is collected, OnPublisherEvent passes null, and Fire then throws
			/// for every scope except Global.
			/// </summary>
			private readonly WeakReference workItem;
			private readonly PublicationScope scope;
			/// <summary>
			/// Kept so that Dispose removes the same delegate that the constructor added.
			/// </summary>
			private readonly Delegate handler;

			public Publication(EventTopic topic, object publisher, EventInfo eventInfo, WorkItem workItem, PublicationScope scope)
			{
				this.topic = topic;
				this.publisher = new WeakReference(publisher);
				this.eventInfo = eventInfo;
				this.workItem = new WeakReference(workItem);
				this.scope = scope;

				Type handlerType = eventInfo.EventHandlerType;
				MethodInfo invoke = handlerType.GetMethod("Invoke");
				ParameterInfo[] parameters = invoke.GetParameters();
				// Checks the Invoke signature of the event's delegate type, because
				// OnPublisherEvent can only be bound to a delegate taking (object, EventArgs) or a
				// derived argument type.
				if (parameters.Length != 2 || !typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType))
					throw new EventBrokerException(string.Format(CultureInfo.CurrentCulture, "The event {0} of {1} is not an event handler (object, EventArgs).", eventInfo.Name, publisher.GetType()));

				// Binds OnPublisherEvent on this instance to the event's own delegate type. For
				// example, an EventHandler<CancelEventArgs> event works, because a method taking
				// EventArgs accepts the more specific argument.
				handler = Delegate.CreateDelegate(handlerType, this, HandlerMethod);
				// GetAddMethod(true) also returns a non-public add accessor, so such events are
				// hooked as well.
				MethodInfo addMethod = eventInfo.GetAddMethod(true);
				addMethod.Invoke(publisher, new object[] { handler });
			}

			public bool IsAlive
			{
				get { return publisher.IsAlive; }
			}

			public bool Is(object otherPublisher, string eventName)
			{
				// A collected publisher has a null Target, so its entry matches no non-null
				// publisher.
				return ReferenceEquals(publisher.Target, otherPublisher) && eventInfo.Name == eventName;
			}

			/// <summary>
			/// Forwards every raise using the work item and scope fixed at registration. Exceptions
			/// from Fire, including EventTopicException, propagate to the code that raised the
			/// event.
			/// </summary>
			private void OnPublisherEvent(object sender, EventArgs e)
			{
				topic.Fire(sender, e, workItem.Target as WorkItem, scope);
			}

			public void Dispose()
			{
				// A collected publisher has nothing left attached, so there is nothing to remove.
				object target = publisher.Target;
				if (target != null)
					eventInfo.GetRemoveMethod(true).Invoke(target, new object[] { handler });
			}
		}

		/// <summary>
		/// A handler method of a subscriber.
		/// </summary>
		private sealed class Subscription
		{
			private readonly WeakReference subscriber;
			private readonly MethodInfo method;
			private readonly WeakReference workItem;
			private readonly ThreadOption threadOption;
			/// <summary>
			/// Captured at construction, and only for the UserInterface option; null otherwise.
			/// </summary>
			private readonly SynchronizationContext synchronizationContext;

			public Subscription(object subscriber, MethodInfo method, WorkItem workItem, ThreadOption threadOption)
			{
				this.subscriber = new WeakReference(subscriber);
				this.method = method;
				this.workItem = new WeakReference(workItem);
				this.threadOption = threadOption;
				// The user interface thread is the one that subscribes.
				this.synchronizationContext = threadOption == ThreadOption.UserInterface ? SynchronizationContext.Current : null;
			}

			/// <summary>A subscriber of a disposed work item has left the topic.</summary>
			public bool IsAlive
			{
				// A subscription added with a null work item stays alive as long as its subscriber
				// does, because the pattern match fails on null.
				get { return subscriber.IsAlive && !(workItem.Target is WorkItem owner && owner.IsDisposed); }
			}

			public bool Is(object otherSubscriber, string methodName)
			{
				return ReferenceEquals(subscriber.Target, otherSubscriber) && method.Name == methodName;
			}

			/// <summary>
			/// Global firings reach everyone, and WorkItem firings reach only the same work item.
			/// Otherwise the subscriber's work item must be the firing one or lie below it: for a
			/// firing from A and a subscriber in C, where C's Parent is B and B's Parent is A, the
			/// walk C, B, A reaches A and returns true.
			/// </summary>
			public bool IsInScope(WorkItem firingWorkItem, PublicationScope scope)
			{
				if (scope == PublicationScope.Global)
					return true;

				var subscriberWorkItem = workItem.Target as WorkItem;
				// A subscriber whose work item is null or collected receives only global firings.
				if (subscriberWorkItem == null)
					return false;

				if (scope == PublicationScope.WorkItem)
					return ReferenceEquals(subscriberWorkItem, firingWorkItem);

				// Descendants: the firing work item and every work item below it.
				for (WorkItem current = subscriberWorkItem; current != null; current = current.Parent)
				{
					if (ReferenceEquals(current, firingWorkItem))
						return true;
				}
				return false;
			}

			[CanBeNull]
			public EventTopicFireDelegate GetHandler()
			{
				// The target is read once here and captured strongly by every delegate returned
				// below.
				object target = subscriber.Target;
				if (target == null)
					return null;

				switch (threadOption)
				{
					case ThreadOption.Background:
						// Queued to the thread pool and returned at once; Fire does not wait, and
						// the handler thread uses the same sender and e.
						return (sender, e, exceptions, traceCategory) =>
							ThreadPool.QueueUserWorkItem(state =>
							{
								try
								{
									Invoke(target, sender, e);
								}
								catch (Exception ex)
								{
									// Nobody waits for a background handler, so its failure is traced only.
									Tracer.Error(traceCategory, ex);
								}
							});

					case ThreadOption.UserInterface:
						// Marshals only when a context was captured and the firing thread is not
						// in it. With no captured context, or when already in it, the handler runs
						// inline through default.
						if (synchronizationContext != null && synchronizationContext != SynchronizationContext.Current)
						{
							return (sender, e, exceptions, traceCategory) =>
							{
								try
								{
									// Send waits until the handler has finished on the captured
									// context, so firing order is kept and failures are collected
									// like inline ones.
									synchronizationContext.Send(state => Invoke(target, sender, e), null);
								}
								catch (Exception ex)
								{
									// Unwrap is needed because MethodInfo.Invoke wraps exceptions
									// thrown by the handler in TargetInvocationException.
									exceptions.Add(Unwrap(ex));
								}
							};
						}
						goto default;

					default:
						return (sender, e, exceptions, traceCategory) =>
						{
							try
							{
								Invoke(target, sender, e);
							}
							catch (Exception ex)
							{
								exceptions.Add(Unwrap(ex));
							}
						};
				}
			}

			private void Invoke(object target, object sender, EventArgs e)
			{
				// A reflection call; an exception thrown by the handler arrives wrapped in
				// TargetInvocationException.
				method.Invoke(target, new[] { sender, e });
			}

			private static Exception Unwrap(Exception ex)
			{
				// Returns the handler's own exception when it was wrapped. Otherwise returns the
				// exception as it is, such as the ArgumentException Invoke throws when sender does
				// not fit the first parameter's type.
				return ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
			}
		}
	}

	/// <summary>
	/// Thrown by <see cref="EventTopic.Fire"/> when one or more subscribers failed.
	/// </summary>
	[Serializable]
	public class EventTopicException : Exception, IExceptionCollectionContainer
	{
		/// <summary>
		/// Not serialized, so Topic is null after deserialization.
		/// </summary>
		[NonSerialized]
		private readonly EventTopic topic;
		/// <summary>
		/// Set only by the topic constructor; null after every other constructor, including the
		/// deserializing one.
		/// </summary>
		private readonly ReadOnlyCollection<Exception> exceptions;

		public EventTopicException()
		{
		}

		public EventTopicException([NotNull] string message)
			: base(message)
		{
		}

		public EventTopicException([NotNull] string message, [NotNull] Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// The first exception becomes InnerException. For example, failures "a" and "b" on topic
		/// Saved give the message "2 subscriber(s) of the event topic Saved failed: a | b".
		/// </summary>
		public EventTopicException([NotNull] EventTopic topic, [NotNull] ReadOnlyCollection<Exception> exceptions)
			: base(BuildMessage(topic, exceptions), exceptions.Count > 0 ? exceptions[0] : null)
		{
			this.topic = topic;
			this.exceptions = exceptions;
		}

		protected EventTopicException([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[CanBeNull]
		public EventTopic Topic
		{
			get { return topic; }
		}

		[CanBeNull]
		public ReadOnlyCollection<Exception> Exceptions
		{
			get { return exceptions; }
		}

		ICollection<Exception> IExceptionCollectionContainer.Exceptions
		{
			get { return exceptions; }
		}

		/// <summary>
		/// A null topic prints as an empty name, because string.Format renders a null argument as
		/// empty.
		/// </summary>
		private static string BuildMessage(EventTopic topic, ICollection<Exception> exceptions)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} subscriber(s) of the event topic {1} failed: {2}",
				exceptions.Count, topic == null ? null : topic.Name, string.Join(" | ", exceptions.Select(ex => ex.Message).ToArray()));
		}
	}
}
