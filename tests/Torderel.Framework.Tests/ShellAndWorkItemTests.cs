/*
 * Tests for the shell application and the UIWorkItem base. One test runs a ShellApplication
 * against a fake presentation manager and checks the order of its calls, and that Run fails
 * without one. Another sets the process-wide exception info service and checks that a worker
 * thread uses it, restoring the old services afterwards. The rest build work item trees with Root
 * and check how controllers, smart-part infos, workspaces and smart parts are seen from parent and
 * child work items.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>The shell application and the MVC base (UIWorkItem, Controller).</summary>
    public class ShellAndWorkItemTests
    {
        public class ViewInfo : ISmartPartInfo
        {
            public string Description { get; set; }

            public string Title { get; set; }
        }

        public class OtherInfo : ISmartPartInfo
        {
            public string Description { get; set; }

            public string Title { get; set; }
        }

        public class ViewController : Controller
        {
        }

        /// <summary>
        /// Records the name of every method called on its fake IPresentationManager in Calls.
        /// BuildShell returns a fake workspace, and RunShell asserts it receives that same object.
        /// </summary>
        private sealed class Shell : ShellApplication<UIWorkItem>
        {
            public readonly List<string> Calls = new List<string>();
            private readonly bool withPresentationManager;

            public Shell(bool withPresentationManager)
            {
                this.withPresentationManager = withPresentationManager;
            }

            protected override void AddServices()
            {
                base.AddServices();
                // Base services are added either way; only the presentation manager depends on the
                // flag, so Shell(false) runs without one.
                if (!withPresentationManager)
                {
                    return;
                }
                // Every call on this workspace fake returns null; only its identity matters.
                var shellWorkspace = Fake<IShellWorkspace>.Create((method, args) => null);
                RootWorkItem.Services.Add<IPresentationManager>(Fake<IPresentationManager>.Create((method, args) =>
                {
                    Calls.Add(method.Name);
                    if (method.Name == "BuildShell")
                    {
                        return shellWorkspace;
                    }
                    if (method.Name == "RunShell")
                    {
                        Assert.Same(shellWorkspace, args[0]);
                    }
                    return null;
                }));
            }
        }

        /// <summary>
        /// Unlike the root in the streaming tests, this one also runs FinishInitialization before
        /// children are added.
        /// </summary>
        private static UIWorkItem Root()
        {
            var root = new UIWorkItem();
            root.InitializeRootWorkItem(new Builder());
            root.FinishInitialization();
            return root;
        }

        [Fact]
        public void TheShellApplicationBuildsAndRunsTheShellOfItsPresentationManager()
        {
            var shell = new Shell(true);

            shell.Run();

            // Exactly these three calls in this order: the shell is built, the thread exception
            // handler registered, then the shell run.
            Assert.Equal(new[] { "BuildShell", "RegisterThreadUnhandledExceptionHandler", "RunShell" }, shell.Calls.ToArray());
            // Without a presentation manager Run throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new Shell(false).Run());
        }

        [Fact]
        public void TheExceptionInfoServiceSetOnceIsUsedOnWorkerThreads()
        {
            // Both services are static and process-wide, so they are saved here and restored in
            // finally for the other tests.
            IExceptionInfoService previous = ExceptionInfo.ExceptionInfoService;
            IExceptionNotifier previousNotifier = ExceptionNotification.Notifier;
            var shown = new List<string>();
            ExceptionInfo.ExceptionInfoService = Fake<IExceptionInfoService>.Create((method, args) =>
            {
                shown.Add((string)args[0]);
                return null;
            });
            // The notifier records "fallback". A result of only "worker" shows that the service
            // set above handled the exception on the worker thread, and that the notifier was not
            // called.
            ExceptionNotification.Notifier = Fake<IExceptionNotifier>.Create((method, args) =>
            {
                shown.Add("fallback");
                return null;
            });
            try
            {
                // The first argument of ShowException reaches the service as args[0].
                var worker = new Thread(() => ExceptionInfo.ShowException("worker", new InvalidOperationException("failed")));
                worker.Start();
                worker.Join();

                Assert.Equal(new[] { "worker" }, shown.ToArray());
            }
            finally
            {
                ExceptionInfo.ExceptionInfoService = previous;
                ExceptionNotification.Notifier = previousNotifier;
            }
        }

        [Fact]
        public void ControllersGetTheirWorkItemAndState()
        {
            var root = Root();
            var child = root.WorkItems.AddNew<UIWorkItem>();

            // Adding through child.Items gives the controller the child as its work item and the
            // child's State.
            var controller = child.Items.AddNew<ViewController>();

            Assert.Same(child, controller.WorkItem);
            Assert.Same(child.State, controller.StateOrFail);
            // A controller made with new belongs to no work item, so WorkItemOrFail throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new ViewController().WorkItemOrFail);
        }

        [Fact]
        public void SmartPartInfosAreFoundFromAnyWorkItemAndReplacedPerType()
        {
            var root = Root();
            var first = root.WorkItems.AddNew<UIWorkItem>();
            var second = root.WorkItems.AddNew<UIWorkItem>();
            var smartPart = new object();

            // Registering a second ViewInfo for the same smart part replaces the first. The
            // OtherInfo is kept beside it, one info per type.
            first.RegisterSmartPartInfo(smartPart, new ViewInfo { Title = "old" });
            first.RegisterSmartPartInfo(smartPart, new ViewInfo { Title = "new" });
            first.RegisterSmartPartInfo(smartPart, new OtherInfo { Title = "other" });

            // Infos registered on the first child are found from its sibling and from the root; an
            // unknown smart part gives null.
            Assert.Equal("new", second.GetSmartPartInfo<ViewInfo>(smartPart).Title);
            Assert.Equal("other", root.GetSmartPartInfo<OtherInfo>(smartPart).Title);
            Assert.Null(second.GetSmartPartInfo<ViewInfo>(new object()));
        }

        [Fact]
        public void WorkspacesAreSharedWithChildWorkItemsButSmartPartsAreNot()
        {
            var root = Root();
            // The workspace fake answers its Key getter with "main" and every other call with
            // null.
            var workspace = Fake<IWorkspace>.Create((method, args) => method.Name == "get_Key" ? "main" : null);
            var smartPart = Fake<ISmartPart>.Create((method, args) => null);
            root.Workspaces.Add(workspace, "main");
            root.SmartParts.Add(smartPart, "view");
            var child = root.WorkItems.AddNew<UIWorkItem>();

            // The child sees the root's workspace under "main", but not the root's smart part
            // "view", which the root still holds.
            Assert.Same(workspace, child.Workspaces["main"]);
            Assert.Null(child.SmartParts["view"]);
            Assert.Same(smartPart, root.SmartParts["view"]);
        }
    }
}
