/*
 * Checks the service-bus process engine running a chain of steps built by a process work item. A
 * recording messenger and session store sit in the root's services. The static Log collects every
 * run, rollback and dispose in order, so StartProcess clears it and the tests rely on running one
 * at a time. Steps run from the initiator through the listed steps to the terminator. A failure
 * rolls back the steps that ran in reverse order and stores the failed request instead of
 * reporting Done.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceBus;
using BaseProcessStep = Torderel.Framework.ServiceBus2.BaseProcessStep;
using BaseProcessWorkItem = Torderel.Framework.ServiceBus2.BaseProcessWorkItem;
using IProcessStep = Torderel.Framework.ServiceBus2.IProcessStep;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>The service-bus process engine running a chain of steps.</summary>
    public class ProcessEngineTests
    {
        /// <summary>
        /// Static so that steps created from the type catalog and those built in AddProcessSteps
        /// write to the same list.
        /// </summary>
        private static readonly List<string> Log = new List<string>();

        public sealed class Messenger : IMessenger
        {
            /// <summary>
            /// Keeps only the type of each queued notification, in the order queued.
            /// </summary>
            public readonly List<NotificationType> Notifications = new List<NotificationType>();

            public void Subscribe(IServiceBusStatusSubscriber subscriber)
            {
            }

            public void Unsubscribe(IServiceBusStatusSubscriber subscriber)
            {
            }

            public void EnqueueNotification(Notification ticket)
            {
                Notifications.Add(ticket.MessageType);
            }
        }

        public sealed class Sessions : ISessionManagement
        {
            /// <summary>
            /// Holds the last request passed to StoreResult; RequestData returns it whatever the
            /// ticket.
            /// </summary>
            public Request Stored;

            public void StoreResult(Acknowledgement ticket, Request request)
            {
                Stored = request;
            }

            public Request RequestData(Notification ticket)
            {
                return Stored;
            }
        }

        public class Step : BaseProcessStep, IDisposable
        {
            public Step(string name, WorkItem container, IRepository repository)
                : base(name, container, repository)
            {
            }

            protected override void ExecuteInternal(Acknowledgement ticket)
            {
                Log.Add("run " + StepName);
                // The step named fail throws, which drives the rollback test.
                if (StepName == "fail")
                {
                    throw new InvalidOperationException("step failed");
                }
            }

            protected override void RollbackInternal(Acknowledgement ticket)
            {
                Log.Add("rollback " + StepName);
            }

            /// <summary>
            /// Every step is disposed whether it ran or not; the tests expect disposal in chain
            /// order when the process ends.
            /// </summary>
            public void Dispose()
            {
                Log.Add("dispose " + StepName);
            }
        }

        public class Process : BaseProcessWorkItem
        {
            /// <summary>
            /// Static because the process is created through AddNew with no arguments; StartProcess
            /// sets it before each process is created.
            /// </summary>
            public static string[] Steps = new string[0];

            protected override IProcessStep AddProcessSteps(IProcessStep firstStep)
            {
                IProcessStep last = firstStep;
                foreach (string name in Steps)
                {
                    // AppendStep returns the step just appended, so the chain grows in the order
                    // of Steps, between the initiator and the terminator seen in the log.
                    last = AppendStep(last, new Step(name, this, Repository));
                }
                return last;
            }
        }

        private static Process StartProcess(Messenger messenger, Sessions sessions, params string[] steps)
        {
            Log.Clear();
            Process.Steps = steps;
            var root = new WorkItem();
            root.InitializeRootWorkItem(new Builder());
            var typeCatalog = new TypeCatalog(root);
            // Registering Step under these two names is what makes the log show ProcessInitiator
            // and ProcessTerminator running around the listed steps.
            typeCatalog.Add("ProcessInitiator", typeof(Step));
            typeCatalog.Add("ProcessTerminator", typeof(Step));
            root.Services.Add<ITypeCatalog>(typeCatalog);
            root.Services.Add<IMessenger>(messenger);
            root.Services.Add<ISessionManagement>(sessions);
            var process = root.WorkItems.AddNew<Process>();
            // Stores a Request before WireUp; the removal test reads it back as the single Request
            // in the repository.
            process.Repository.Store(new Request());
            // Called only after the services and the request are in place.
            process.WireUp();
            return process;
        }

        [Fact]
        public void AProcessRunsItsStepsInOrderAndTearsThemDownWhenTerminated()
        {
            var messenger = new Messenger();
            var process = StartProcess(messenger, new Sessions(), "load", "save");

            process.ExecuteProcess(new Acknowledgement("t1", "s1", "Process"));

            Assert.Equal(new[]
            {
                "run ProcessInitiator", "run load", "run save", "run ProcessTerminator",
                "dispose ProcessInitiator", "dispose load", "dispose save", "dispose ProcessTerminator",
            }, Log.ToArray());
            // A successful run reports Processing and then Done, and the process ends Terminated.
            Assert.Equal(new[] { NotificationType.Processing, NotificationType.Done }, messenger.Notifications.ToArray());
            Assert.Equal(WorkItemStatus.Terminated, process.Status);
        }

        [Fact]
        public void AnObjectRemovedTwiceFromTheProcessRepositoryStaysRemoved()
        {
            var process = StartProcess(new Messenger(), new Sessions());
            var request = process.Repository.GetSingularContent<Request>();

            // A second Remove of an object that is already gone neither throws nor brings it back.
            process.Repository.Remove(request);
            process.Repository.Remove(request);

            Assert.False(process.Repository.TryGetSingularContent(out request));
        }

        [Fact]
        public void AFailingStepRollsBackTheChainAndStoresTheFailedRequest()
        {
            var messenger = new Messenger();
            var sessions = new Sessions();
            var process = StartProcess(messenger, sessions, "load", "fail", "save");

            process.ExecuteProcess(new Acknowledgement("t2", "s2", "Process"));

            // Rollback covers only the steps that ran, newest first, the failing step included;
            // save and the terminator never run but are still disposed.
            Assert.Equal(new[]
            {
                "run ProcessInitiator", "run load", "run fail",
                "rollback fail", "rollback load", "rollback ProcessInitiator",
                "dispose ProcessInitiator", "dispose load", "dispose fail", "dispose save", "dispose ProcessTerminator",
            }, Log.ToArray());
            // The stored request is marked erroneous and keeps the step's exception.
            Assert.True(sessions.Stored.IsErroneous());
            Assert.Equal("step failed", sessions.Stored.ReceivedException.Message);
            Assert.Equal(NotificationType.Processing, messenger.Notifications[0]);
            // Processing is reported first, but Done never is.
            Assert.DoesNotContain(NotificationType.Done, messenger.Notifications);
        }
    }
}
