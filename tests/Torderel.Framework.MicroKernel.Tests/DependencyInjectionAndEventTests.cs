/*
 * Covers how work item collections build objects and wire events. Objects added through
 * Items.AddNew get constructor parameters and properties marked with dependency attributes filled
 * from services and registered dependencies. Their methods and events marked with publication and
 * subscription attributes are joined to topics. Each test gets a fresh booted application from the
 * constructor and shuts it down in Dispose, so registrations from one test do not reach the next.
 */
using System;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	public interface IClock
	{
		DateTime Now { get; }
	}

	public sealed class FixedClock : IClock
	{
		public DateTime Now => new DateTime(2020, 1, 2);
	}

	public sealed class Helper
	{
	}

	public sealed class Consumer
	{
		/// <summary>
		/// The attribute makes the builder pick this constructor over the parameterless one. The
		/// clock comes from the services and the string from the dependency registered under the
		/// name greeting.
		/// </summary>
		[InjectionConstructor]
		public Consumer([ServiceDependency] IClock clock, [Dependency(Name = "greeting")] string greeting)
		{
			Clock = clock;
			Greeting = greeting;
		}

		public Consumer()
		{
		}

		public IClock Clock { get; }

		public string Greeting { get; }

		[Dependency]
		public Helper Helper { get; set; }

		/// <summary>
		/// Not required, so the build leaves the property unset instead of failing when no
		/// IGreetingService is registered.
		/// </summary>
		[ServiceDependency(Required = false)]
		public IGreetingService OptionalService { get; set; }
	}

	public sealed class NeedsMissingService
	{
		/// <summary>
		/// Required by default, so with no IFormatProvider service the build throws
		/// ServiceMissingException.
		/// </summary>
		[ServiceDependency]
		public IFormatProvider Missing { get; set; }
	}

	public sealed class Publisher
	{
		/// <summary>
		/// Global scope, unlike the WorkItem scope used in the last test, which limits delivery to
		/// a single work item.
		/// </summary>
		[EventPublication("topic://tests/Changed", PublicationScope.Global)]
		public event EventHandler<DataEventArgs<string>> Changed;

		/// <summary>
		/// The null check lets Raise run without error when nothing is subscribed.
		/// </summary>
		public void Raise(string value) => Changed?.Invoke(this, new DataEventArgs<string>(value));
	}

	public sealed class Subscriber
	{
		public string Received { get; private set; }

		[EventSubscription("topic://tests/Changed")]
		public void OnChanged(object sender, DataEventArgs<string> e) => Received = e.Data;
	}

	public sealed class FailingSubscriber
	{
		[EventSubscription("topic://tests/Changed")]
		public void OnChanged(object sender, DataEventArgs<string> e) => throw new InvalidOperationException("subscriber failed");
	}

	public sealed class CustomerWatcher
	{
		public string Seen { get; private set; }

		/// <summary>
		/// Receives changes to the customer key in the State of the work item that holds this
		/// object.
		/// </summary>
		[Torderel.Framework.StateModel.StateChanged("customer")]
		public void OnCustomerChanged(object sender, Torderel.Framework.StateModel.StateChangedEventArgs e) => Seen = (string)e.NewValue;
	}

	public class DependencyInjectionAndEventTests : IDisposable
	{
		private readonly TestApplication app = new TestApplication();

		public DependencyInjectionAndEventTests()
		{
			app.Boot();
		}

		public void Dispose() => app.Shutdown();

		[Fact]
		public void BuilderFillsInjectionConstructorServiceDependencyAndDependencies()
		{
			WorkItem root = app.RootWorkItem;
			root.Services.Add<IClock>(new FixedClock());
			// Registered under a name so that it matches the Dependency(Name = "greeting")
			// constructor parameter.
			root.Items.RegisterDependency(typeof(string), "greeting", "hi");

			var consumer = root.Items.AddNew<Consumer>("consumer");

			Assert.IsType<FixedClock>(consumer.Clock);
			Assert.Equal("hi", consumer.Greeting);
			// [Dependency] without a registered object creates one.
			Assert.NotNull(consumer.Helper);
			// An optional service that is there is filled (the plug-in's GreetingService).
			Assert.NotNull(consumer.OptionalService);
			Assert.Same(consumer, root.Items.Get("consumer"));
		}

		[Fact]
		public void RequiredServiceThatIsMissingFailsTheBuild()
		{
			Assert.Throws<ServiceMissingException>(() => app.RootWorkItem.Items.AddNew<NeedsMissingService>());
		}

		[Fact]
		public void PublishedEventReachesSubscribersAndStopsAfterRemoval()
		{
			WorkItem root = app.RootWorkItem;
			var publisher = root.Items.AddNew<Publisher>();
			var subscriber = root.Items.AddNew<Subscriber>();

			publisher.Raise("first");
			Assert.Equal("first", subscriber.Received);

			// Removing the item from the collection also removes its subscription, so the second
			// value is not delivered.
			root.Items.Remove(subscriber);
			publisher.Raise("second");
			Assert.Equal("first", subscriber.Received);
		}

		[Fact]
		public void FailingSubscriberIsReportedAsEventTopicExceptionAfterTheOthersRan()
		{
			WorkItem root = app.RootWorkItem;
			var publisher = root.Items.AddNew<Publisher>();
			root.Items.AddNew<FailingSubscriber>();
			var subscriber = root.Items.AddNew<Subscriber>();

			// The failing subscriber is added before the working one. The EventTopicException
			// collects that single failure, while the later subscriber still receives the value.
			var ex = Assert.Throws<EventTopicException>(() => publisher.Raise("x"));
			Assert.Equal("topic://tests/Changed", ex.Topic.Name);
			Assert.IsType<InvalidOperationException>(Assert.Single(ex.Exceptions));
			Assert.Equal("x", subscriber.Received);
		}

		[Fact]
		public void StateChangeIsPublishedToTheStateChangedSubscribersOfThatWorkItemOnly()
		{
			WorkItem first = app.RootWorkItem.WorkItems.AddNew<WorkItem>();
			WorkItem second = app.RootWorkItem.WorkItems.AddNew<WorkItem>();
			var watcherOfFirst = first.Items.AddNew<CustomerWatcher>();
			var watcherOfSecond = second.Items.AddNew<CustomerWatcher>();

			first.State["customer"] = "Miller";

			Assert.Equal("Miller", watcherOfFirst.Seen);
			Assert.Null(watcherOfSecond.Seen);
		}

		[Fact]
		public void WorkItemScopedTopicReachesOnlySubscribersOfThatWorkItem()
		{
			WorkItem root = app.RootWorkItem;
			WorkItem child = root.WorkItems.AddNew<WorkItem>("child");
			var inRoot = new Subscriber();
			var inChild = new Subscriber();
			EventTopic topic = root.EventTopics["topic://tests/Scoped"];
			// Each subscription is tied to a work item; ThreadOption.Publisher runs the handler on
			// the thread that fires the topic.
			topic.AddSubscription(inRoot, nameof(Subscriber.OnChanged), root, ThreadOption.Publisher);
			topic.AddSubscription(inChild, nameof(Subscriber.OnChanged), child, ThreadOption.Publisher);

			// Fired for the child with WorkItem scope, so only the subscription tied to the child
			// is reached.
			topic.Fire(this, new DataEventArgs<string>("scoped"), child, PublicationScope.WorkItem);

			Assert.Null(inRoot.Received);
			Assert.Equal("scoped", inChild.Received);
			// The child resolves the topic name to the same topic object the root created.
			Assert.Same(topic, child.EventTopics["topic://tests/Scoped"]);
		}
	}
}
