/*
 * Checks the action manager from three sides. The first is routes found by reflection on a
 * controller's marked methods, bound to a plain button's event and property. The second is context
 * levels whose active contexts decide which command runs. The third is undoable state carried by a
 * target's commands. Each test builds its own ActionManager, so no state is shared between them.
 * In every test the routes, contexts and bindings are set up first, and only then do QueryStatus,
 * Execute or a click drive them.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ActionModel;
using Torderel.Framework.UndoRedoModel;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>The action manager dispatching actions to [ActionTarget]/[ActionStatus] methods and contexts.</summary>
    public class ActionManagerTests
    {
        /// <summary>
        /// Plain control whose event and property the bindings in the first test refer to by the
        /// strings Click and Enabled, so renaming either breaks those bindings.
        /// </summary>
        public class Button
        {
            public event EventHandler Click;

            /// <summary>
            /// Starts true, so the first assertion shows that QueryStatus actively wrote false into
            /// it.
            /// </summary>
            public bool Enabled { get; set; } = true;

            public void PerformClick()
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        public class DocumentController
        {
            public int Saved;
            public bool CanSave;

            /// <summary>
            /// Save is private, yet the click reaches it, so the attribute routing must include
            /// non-public methods.
            /// </summary>
            [ActionTarget("File.Save", "File")]
            private void Save()
            {
                Saved++;
            }

            [ActionStatus("File.Save")]
            public void SaveStatus(CommandStatusQueryResult result)
            {
                // The result follows CanSave at the moment QueryStatus runs, not when the route
                // was registered.
                result.Executable = CanSave;
            }
        }

        /// <summary>
        /// Every command in the undo test returns a new Counter instead of changing one, so the
        /// value seen after Undo can be compared with the earlier one.
        /// </summary>
        private sealed class Counter : IUndoableState
        {
            public int Value;
        }

        [Fact]
        public void ActionsReachTheMarkedMethodsAndTheirStatusDrivesTheBoundElements()
        {
            var manager = new ActionManager();
            var controller = new DocumentController();
            // Both route kinds are needed: target routes let the click reach Save, and status
            // routes let QueryStatus reach SaveStatus.
            manager.UpdateActionTargetRoutes(controller);
            manager.UpdateActionStatusRoutes(controller);
            var button = new Button();
            // The source hangs under a host named toolbar and refers to the action only by its
            // key, File.Save.
            IActionSource source = manager.AddNewActionSourceHost("toolbar", new WorkItemModel.WorkItem()).AddNewActionSource("File.Save");
            source.AddNewActionTargetBinding(button, "Click");
            // Maps the button's Enabled property to the Executable field of the status result.
            source.AddNewActionStatusBinding(button, "Enabled", "Executable");

            // CanSave is still false here, so Enabled turns false.
            manager.QueryStatus();
            Assert.False(button.Enabled);

            controller.CanSave = true;
            // Status is queried again before clicking, so the button's state reflects the new
            // CanSave.
            manager.QueryStatus();
            button.PerformClick();

            Assert.True(button.Enabled);
            Assert.Equal(1, controller.Saved);
            // The category given as the attribute's second argument becomes the action's category
            // key.
            Assert.Equal("File", manager.GetAction("File.Save").ActionCategory.Key);

            // Once the bindings are gone the click no longer reaches the action, so Saved stays at
            // 1.
            source.RemoveAllActionBindings();
            button.PerformClick();
            Assert.Equal(1, controller.Saved);
        }

        [Fact]
        public void TheActiveContextOfTheMostSpecificLevelAnswersForTheAction()
        {
            var manager = new ActionManager();
            var calls = new List<string>();
            manager.AddNewAction("Edit.Copy");
            IActionContextLevel application = manager.AddNewActionContextLevel("Application");
            IActionContextLevel view = manager.AddNewActionContextLevel("View");
            IActionContext shell = application.AddNewActionContext("shell");
            shell.AddNewActionTarget("Edit.Copy").AddNewCommand(() => calls.Add("shell"));
            IActionContext first = view.AddNewActionContext("first");
            first.AddNewActionTarget("Edit.Copy").AddNewCommand(() => calls.Add("first"));
            IActionContext second = view.AddNewActionContext("second");
            second.AddNewActionTarget("Edit.Copy").AddNewCommand(() => calls.Add("second"));
            IAction copy = manager.GetAction("Edit.Copy");

            // No context is active yet, and the expected list has four entries for five calls, so
            // this first Execute runs no command.
            copy.Execute();
            shell.Activate();
            copy.Execute();
            first.Activate();
            copy.Execute();
            // Activating second leaves first inactive, as the IsActive check below confirms:
            // within a level only one context answers.
            second.Activate();
            copy.Execute();
            // With no context active on View, the less specific Application level's shell answers
            // again.
            second.Deactivate();
            copy.Execute();

            Assert.Equal(new[] { "shell", "first", "second", "shell" }, calls.ToArray());
            Assert.False(first.IsActive);
            // Action keys are unique, so adding Edit.Copy a second time throws.
            Assert.Throws<ArgumentException>(() => manager.AddNewAction("Edit.Copy"));
        }

        [Fact]
        public void StateCommandsCarryTheUndoableStateAndCanBeUndone()
        {
            var manager = new ActionManager();
            manager.AddNewAction("Counter.Increment");
            IActionContext context = manager.AddNewActionContextLevel("View").AddNewActionContext("counter");
            IActionTarget target = context.AddNewActionTarget("Counter.Increment");
            // The command receives the previous state, null on the first run, and returns the new
            // one: null gives 1, then 1 gives 2.
            ICommand command = target.AddNewCommand(state => new Counter { Value = ((Counter)state)?.Value + 1 ?? 1 });
            // The undo executer returns a Counter holding the value of the state it gets, or 0 for
            // null; after Undo the target holds 1, the value from before the second increment.
            command.UndoExecuter = new StateExecuter(state => new Counter { Value = ((Counter)state)?.Value ?? 0 });
            // Execute only reaches targets of active contexts, as the first Execute in the
            // previous test shows.
            context.Activate();

            manager.GetAction("Counter.Increment").Execute();
            manager.GetAction("Counter.Increment").Execute();
            Assert.Equal(2, ((Counter)target.UndoableState).Value);

            Assert.True(target.CanUndo);
            target.Undo();
            Assert.Equal(1, ((Counter)target.UndoableState).Value);
            Assert.True(target.CanRedo);
        }

        [Fact]
        public void ParametersAreKeptPerActionUntilTheirOwnerRemovesThem()
        {
            var manager = new ActionManager();
            // One action can carry several parameters, one per owner; here menu and toolbar, both
            // without a target.
            ActionParameter first = manager.AddNewActionParameter("File.Open", "menu", null, "a.txt");
            ActionParameter second = manager.AddNewActionParameter("File.Open", "toolbar", null, "b.txt");

            // Removing the first parameter leaves the second one current; removing that too leaves
            // none, so the lookup returns null.
            manager.RemoveActionParameter(first);
            Assert.Same(second, manager.GetActionParameter("File.Open"));
            manager.RemoveActionParameter(second);
            Assert.Null(manager.GetActionParameter("File.Open"));
        }
    }
}
