using System;
using System.Collections.Generic;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Raltevan.Kernel
{
	/// <summary>
	/// Base of every Raltevan work item: reaches the framework managers through the work item's
	/// services, opens dialog (SDI) workspaces and ends the work item when its responsible smart
	/// part is closed.
	/// </summary>
	public class RaltevanWorkItemBase : UIWorkItem
	{
		private readonly List<KeyValuePair<IWorkspace, object>> terminatingResponsibleItems = new List<KeyValuePair<IWorkspace, object>>();
		private bool terminatingByClose;

		/// <summary>Key of the action that started this work item (set by the starter).</summary>
		public string ActionKey { get; set; }

		/// <summary>Key of the workspace views are shown in when no dialog workspace is made.</summary>
		public virtual string DefaultWorkspaceKey
		{
			get { return PresentationModelConstants.ShellWorkspace; }
		}

		public ISmartPartManager SmartPartManager
		{
			get { return Services?.Get<ISmartPartManager>(); }
		}

		public IMessageManager MessageManager
		{
			get { return Services?.Get<IMessageManager>(); }
		}

		public IActionManager ActionManager
		{
			get { return Services?.Get<IActionManager>(); }
		}

		public IWorkItemManager WorkItemManager
		{
			get { return Services?.Get<IWorkItemManager>(); }
		}

		/// <summary>
		/// Creates a window workspace of its own for this work item (a dialog shown apart from
		/// the shell). Null when no workspace type is registered.
		/// </summary>
		protected IWorkspace CreateSdiWorkspace()
		{
			return Workspaces?.AddNew<Torderel.Framework.Windows.Forms.WindowWorkspace>();
		}

		/// <summary>
		/// Closing <paramref name="smartPart"/> in <paramref name="workspace"/> terminates this
		/// work item.
		/// </summary>
		protected void RegisterTerminatingResponsibleItems(IWorkspace workspace, object smartPart)
		{
			if (workspace == null || smartPart == null)
			{
				return;
			}

			terminatingResponsibleItems.Add(new KeyValuePair<IWorkspace, object>(workspace, smartPart));
			workspace.SmartPartClosing += OnWorkspaceSmartPartClosing;
			workspace.SmartPartClosed += OnWorkspaceSmartPartClosed;
		}

		private bool IsResponsible(object sender, object smartPart)
		{
			foreach (var item in terminatingResponsibleItems)
			{
				if (ReferenceEquals(item.Key, sender) && ReferenceEquals(item.Value, smartPart))
				{
					return true;
				}
			}
			return false;
		}

		private void OnWorkspaceSmartPartClosing(object sender, WorkspaceCancelEventArgs e)
		{
			if (IsResponsible(sender, e.SmartPart))
			{
				// The work items know their closing view by its platform object (the control).
				var viewArgs = new WorkspaceCancelEventArgs((e.SmartPart as IWindow)?.PlatformObject ?? e.SmartPart) { Cancel = e.Cancel };
				OnTerminatingResponsibleSmartPartClosing(sender, viewArgs);
				e.Cancel = viewArgs.Cancel;
			}
		}

		private void OnWorkspaceSmartPartClosed(object sender, WorkspaceEventArgs e)
		{
			if (IsResponsible(sender, e.SmartPart))
			{
				OnTerminatingResponsibleSmartPartClosed(sender, e);
			}
		}

		/// <summary>A responsible smart part is about to close; set Cancel to keep it.</summary>
		protected virtual void OnTerminatingResponsibleSmartPartClosing(object sender, WorkspaceCancelEventArgs e)
		{
		}

		/// <summary>A responsible smart part was closed: the work item ends.</summary>
		protected virtual void OnTerminatingResponsibleSmartPartClosed(object sender, WorkspaceEventArgs e)
		{
			if (!terminatingByClose && Status != WorkItemStatus.Terminated && !IsDisposed)
			{
				terminatingByClose = true;
				Terminate();
			}
		}

		/// <summary>True once the work item has been run.</summary>
		protected bool IsRunStarted { get; private set; }

		protected override void OnRunStarted()
		{
			IsRunStarted = true;
			// A work item declared as action context ([ActionContext]) handles the actions of its
			// [ActionTarget]/[ActionStatus] methods while it runs.
			if (Attribute.IsDefined(GetType(), typeof(ActionContextAttribute), false))
			{
				var actionManager = ActionManager;
				if (actionManager != null)
				{
					actionManager.UpdateActionTargetRoutes(this);
					actionManager.UpdateActionStatusRoutes(this);
				}
			}
			base.OnRunStarted();
		}

		protected override void OnTerminated()
		{
			foreach (var item in terminatingResponsibleItems)
			{
				item.Key.SmartPartClosing -= OnWorkspaceSmartPartClosing;
				item.Key.SmartPartClosed -= OnWorkspaceSmartPartClosed;
			}
			terminatingResponsibleItems.Clear();
			base.OnTerminated();
		}
	}
}
