/*
 * Checks the adapter that turns a control's event into an action execution. The adapter subscribes
 * to the event on Connect and unsubscribes on Disconnect. While the action runs, the current
 * parameter is one built from the provider's value, the event source and the context's target.
 * Afterwards the parameter that was current before is put back.
 */
using System;
using Torderel.Framework.ActionModel;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>Command routing from a UI event through the action target adapter.</summary>
    public class ActionRoutingTests
    {
        public class Button
        {
            public event EventHandler Click;

            public void PerformClick()
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Its ParameterValue becomes the Data of the parameter the command sees.
        /// </summary>
        private sealed class ParameterProvider : IActionParameterProvider
        {
            public object ParameterValue { get; set; }
        }

        [Fact]
        public void TheMappedEventExecutesTheActionWithItsParameterAndRestoresTheFormerOne()
        {
            var manager = new ActionManager();
            var document = new object();
            ActionParameter seen = null;
            manager.AddNewAction("File.Save");
            IActionContext context = manager.AddNewActionContextLevel("View").AddNewActionContext("document");
            // The command records whichever parameter is current while it runs; document is
            // registered as the target object.
            context.AddNewActionTarget("File.Save", document).AddNewCommand(() => seen = manager.GetActionParameter("File.Save"));
            context.Activate();
            // Registered before the click so the test can check that it is current again
            // afterwards.
            manager.AddNewActionParameter("File.Save", "menu", document, "former");
            var button = new Button();
            var adapter = new ActionTargetAdapterWithEventMapping(manager, "File.Save", button,
                new ParameterProvider { ParameterValue = "document-7" }, "Click");

            adapter.Connect();
            button.PerformClick();

            Assert.Equal("document-7", seen.Data);
            Assert.Same(button, seen.Source);
            Assert.Same(document, seen.Target);
            // The former parameter is current again once the execution has ended.
            Assert.Equal("former", manager.GetActionParameter("File.Save").Data);

            // After Disconnect the click leaves seen null, so the handler is no longer attached.
            adapter.Disconnect();
            seen = null;
            button.PerformClick();
            Assert.Null(seen);
        }

        [Fact]
        public void AnActionWithoutTargetIgnoresTheEventAndUnknownActionsAreRejected()
        {
            var manager = new ActionManager();
            manager.AddNewAction("Edit.Copy");
            var button = new Button();
            var adapter = new ActionTargetAdapterWithEventMapping(manager, "Edit.Copy", button, "Click");
            adapter.Connect();

            button.PerformClick();

            // No context offers a target for Edit.Copy, so the click above runs nothing and throws
            // nothing.
            Assert.Null(manager.GetAction("Edit.Copy").Target);
            // A key the manager does not know is rejected already in the constructor, with
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new ActionTargetAdapterWithEventMapping(manager, "Edit.Missing", button, "Click"));
        }
    }
}
