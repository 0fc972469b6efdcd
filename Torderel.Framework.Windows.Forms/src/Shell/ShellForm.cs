/*
 * Makes a Windows Forms form the main window of a shell application. Its whole client area is one
 * DeckWorkspace, and every IWorkspace member (show, hide, activate, close, smart part lists) is
 * forwarded to that deck. The deck's smart part events are raised again with the form as sender.
 * After construction, AttachHosts must be called with the work item: it gives the deck that work
 * item and creates one host for each registered manager, each keyed from the shell's Key. The
 * form's lifecycle overrides raise the shell workspace events, which are published under their
 * topics, and a closing handler can cancel the form's close.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torderel.Framework.ActionModel;
using EventTopics = Torderel.Framework.PresentationModel.EventTopics;
using Torderel.Framework.Collections;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.StatusBars;
using Torderel.Framework.PresentationModel.ToolWindows;
using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// The main window of a shell application. Smart parts shown in the shell fill its client area one at a time
	/// (<see cref="ContentWorkspace"/>, a <see cref="DeckWorkspace"/>); its command bars, status bars, tool windows
	/// and action sources are hosts of the work item's managers, attached to this form.
	/// </summary>
	[DesignerCategory("Code")]
	public class ShellForm : Form, IShellWorkspace
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so the forwarded IWorkspace calls
		/// and the event bridges always reach the same deck.
		/// </summary>
		private readonly DeckWorkspace contentWorkspace;
		private TaskbarState taskbarState = TaskbarState.NoProgress;

		public ShellForm()
			: this(PresentationModelConstants.ShellWorkspace)
		{
		}

		/// <summary>
		/// The key prefixes every host key created in AttachHosts: with key "Main", the command bar
		/// host is keyed "Main.CommandBarHost".
		/// </summary>
		public ShellForm(string key)
		{
			Key = key;
			this.contentWorkspace = new DeckWorkspace { Dock = DockStyle.Fill, Name = "contentWorkspace" };

			// Layout is suspended while size, scaling and the docked deck are set, so they take
			// effect together rather than each causing its own layout pass.
			SuspendLayout();
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1024, 700);
			StartPosition = FormStartPosition.CenterScreen;
			Name = "ShellForm";
			Controls.Add(this.contentWorkspace);
			ResumeLayout(false);

			// The deck's events are raised again with the form as sender, so subscribers of the
			// shell's IWorkspace events see the shell, not the inner deck; the same args object
			// passes through, so a Cancel set by a SmartPartClosing handler is seen in the deck's
			// own args.
			this.contentWorkspace.SmartPartActivated += (sender, e) => SmartPartActivated?.Invoke(this, e);
			this.contentWorkspace.SmartPartDeactivated += (sender, e) => SmartPartDeactivated?.Invoke(this, e);
			this.contentWorkspace.SmartPartClosing += (sender, e) => SmartPartClosing?.Invoke(this, e);
			this.contentWorkspace.SmartPartClosed += (sender, e) => SmartPartClosed?.Invoke(this, e);
		}

		/// <summary>The shell's key in the work item (<see cref="PresentationModelConstants.ShellWorkspace"/>).</summary>
		public string Key { get; private set; }

		/// <summary>The workspace filling the client area; the shell's IWorkspace calls go to it.</summary>
		public DeckWorkspace ContentWorkspace
		{
			get { return this.contentWorkspace; }
		}

		/// <summary>
		/// Takes the hosts of the work item's managers that are registered (action, command bar, status bar and
		/// tool window manager) and attaches them to this form; a manager that is not registered leaves its host null.
		/// </summary>
		public void AttachHosts(UIWorkItem workItem)
		{
			Diagnostics.Guard.ArgumentNotNull(workItem, "workItem");

			// The deck gets the work item first, whether or not any manager is registered.
			this.contentWorkspace.WorkItem = workItem;

			var actionManager = workItem.Services.Get<IActionManager>(false);
			if (actionManager != null)
			{
				// Unlike the other hosts, the action source host is attached to MainWindow, an
				// IWindow adapter around this form, not to the form itself.
				ActionSourceHost = actionManager.AddNewActionSourceHost(Key + ".ActionSourceHost", workItem);
				ActionSourceHost.Attach(MainWindow);
			}

			var commandBarManager = workItem.Services.Get<ICommandBarManager>(false);
			if (commandBarManager != null)
			{
				CommandbarHost = commandBarManager.AddNewHost(Key + ".CommandBarHost", workItem);
				CommandbarHost.Attach(this);
			}

			var statusBarManager = workItem.Services.Get<IStatusBarManager>(false);
			if (statusBarManager != null)
			{
				StatusBarHost = statusBarManager.AddNewHost(Key + ".StatusBarHost", workItem);
				StatusBarHost.Attach(this);
			}

			var toolWindowManager = workItem.Services.Get<IToolWindowManager>(false);
			if (toolWindowManager != null)
			{
				ToolWindowHost = toolWindowManager.AddNewHost(Key + ".ToolWindowHost", workItem);
				ToolWindowHost.Attach(this);
			}
		}

		#region IShellWorkspace

		[Browsable(false)]
		public IActionSourceHost ActionSourceHost { get; private set; }

		[Browsable(false)]
		public IStatusBarHost StatusBarHost { get; private set; }

		[Browsable(false)]
		public IToolWindowHost ToolWindowHost { get; private set; }

		[Browsable(false)]
		public ICommandBarHost CommandbarHost { get; private set; }

		[Browsable(false)]
		public IWindow MainWindow
		{
			// Each read builds a new adapter, so two reads never return the same object.
			get { return new WindowAdapter(this); }
		}

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// The progress state shown on the task bar button. Kept here; this shell draws no task bar progress.
		/// </summary>
		[Browsable(false)]
		public TaskbarState TaskbarState
		{
			get { return this.taskbarState; }
			set { this.taskbarState = value; }
		}

		/// <summary>
		/// PublicationScope.Global publishes each of these events to the topic's subscribers beyond
		/// this shell's own work item.
		/// </summary>
		[EventPublication(EventTopics.ShellWorkspaceShown, PublicationScope.Global)]
		public event EventHandler<WorkspaceEventArgs> ShellWorkspaceShown;

		[EventPublication(EventTopics.ShellWorkspaceActivated, PublicationScope.Global)]
		public event EventHandler<WorkspaceEventArgs> ShellWorkspaceActivated;

		[EventPublication(EventTopics.ShellWorkspaceClosed, PublicationScope.Global)]
		public event EventHandler<WorkspaceEventArgs> ShellWorkspaceClosed;

		[EventPublication(EventTopics.ShellWorkspaceClosing, PublicationScope.Global)]
		public event EventHandler<WorkspaceCancelEventArgs> ShellWorkspaceClosing;

		[EventPublication(EventTopics.ShellWorkspaceCreated, PublicationScope.Global)]
		public event EventHandler<WorkspaceEventArgs> ShellWorkspaceCreated;

		[EventPublication(EventTopics.ShellWorkspaceDeactivated, PublicationScope.Global)]
		public event EventHandler<WorkspaceEventArgs> ShellWorkspaceDeactivated;

		#endregion

		#region IWorkspace (the content workspace)

		public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

		public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

		public event EventHandler<WorkspaceEventArgs> SmartPartClosed;

		public event EventHandler<WorkspaceEventArgs> SmartPartDeactivated;

		[Browsable(false)]
		public ReadOnlyCollection<object> SmartParts
		{
			get { return this.contentWorkspace.SmartParts; }
		}

		[Browsable(false)]
		public object ActiveSmartPart
		{
			get { return this.contentWorkspace.ActiveSmartPart; }
		}

		public void Activate(object smartPart)
		{
			this.contentWorkspace.Activate(smartPart);
		}

		public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
		{
			this.contentWorkspace.ApplySmartPartInfo(smartPart, smartPartInfo);
		}

		public void Close(object smartPart)
		{
			this.contentWorkspace.Close(smartPart);
		}

		public void Hide(object smartPart)
		{
			this.contentWorkspace.Hide(smartPart);
		}

		public void Show(object smartPart, ISmartPartInfo smartPartInfo)
		{
			this.contentWorkspace.Show(smartPart, smartPartInfo);
		}

		public void Show(object smartPart)
		{
			this.contentWorkspace.Show(smartPart);
		}

		#endregion

		#region Form events -> shell events

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Raised after the base handler, so the native window exists when subscribers run; it
			// fires again whenever Windows Forms recreates the handle.
			ShellWorkspaceCreated?.Invoke(this, new WorkspaceEventArgs(this));
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			ShellWorkspaceShown?.Invoke(this, new WorkspaceEventArgs(this));
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			ShellWorkspaceActivated?.Invoke(this, new WorkspaceEventArgs(this));
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			ShellWorkspaceDeactivated?.Invoke(this, new WorkspaceEventArgs(this));
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// The base call raises the form's own FormClosing event first; if a handler there has
			// already canceled, the shell event is skipped. Otherwise the Cancel from the shell
			// handlers is copied back, so any of them can keep the form open.
			if (!e.Cancel)
			{
				var args = new WorkspaceCancelEventArgs(this);
				ShellWorkspaceClosing?.Invoke(this, args);
				e.Cancel = args.Cancel;
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			// Raised only after the form has closed, when the close can no longer be canceled.
			ShellWorkspaceClosed?.Invoke(this, new WorkspaceEventArgs(this));
		}

		#endregion
	}
}
