using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Torderel.Framework.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// What the workspace controls (<see cref="DeckWorkspace"/>, <see cref="ZoneWorkspace"/>) share: the key, the
	/// injected work item and workspace manager, registration at the manager, the composer and the events.
	/// The layout is done by the derived control in the On* callbacks.
	/// </summary>
	[DesignerCategory("Code")]
	public abstract class WorkspaceControlBase<TSmartPartInfo> : Control, IBuilderAware, IComposableWorkspace<Control, TSmartPartInfo>, IWorkspace, IKeyedObject
		where TSmartPartInfo : ISmartPartInfo, new()
	{
		private readonly WorkspaceComposer<Control, TSmartPartInfo> composer;

		protected WorkspaceControlBase()
		{
			Key = GetType().Name + "_" + Guid.NewGuid().ToString("N");
			this.composer = new WorkspaceComposer<Control, TSmartPartInfo>(this);
		}

		/// <summary>The workspace's key: the builder id once built up.</summary>
		[Browsable(false)]
		public string Key { get; private set; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ServiceDependency]
		public UIWorkItem WorkItem
		{
			get { return this.composer.WorkItem; }
			set { this.composer.WorkItem = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ServiceDependency(Required = false)]
		public IWorkspaceManager WorkspaceManager { get; set; }

		protected WorkspaceComposer<Control, TSmartPartInfo> Composer
		{
			get { return this.composer; }
		}

		#region IBuilderAware

		public void OnBuiltUp(string id)
		{
			if (!string.IsNullOrEmpty(id))
			{
				Key = id;
			}

			if (WorkspaceManager != null && WorkItem != null)
			{
				WorkspaceManager.AddWorkspace(this, WorkItem);
			}
		}

		public void OnTearingDown()
		{
			if (WorkspaceManager != null && WorkItem != null)
			{
				WorkspaceManager.RemoveWorkspace(this, WorkItem);
			}
		}

		#endregion

		#region IComposableWorkspace

		public virtual TSmartPartInfo ConvertFrom(ISmartPartInfo source)
		{
			return SmartPartInfo.ConvertTo<TSmartPartInfo>(source);
		}

		public abstract void OnActivate(Control smartPart);

		public abstract void OnApplySmartPartInfo(Control smartPart, TSmartPartInfo smartPartInfo);

		public abstract void OnShow(Control smartPart, TSmartPartInfo smartPartInfo);

		public abstract void OnHide(Control smartPart);

		public abstract void OnClose(Control smartPart);

		public virtual void OnDeactivate(Control smartPart)
		{
		}

		public void RaiseSmartPartActivated(WorkspaceEventArgs e)
		{
			SmartPartActivated?.Invoke(this, e);
		}

		public void RaiseSmartPartDeactivated(WorkspaceEventArgs e)
		{
			SmartPartDeactivated?.Invoke(this, e);
		}

		public void RaiseSmartPartClosed(WorkspaceEventArgs e)
		{
			SmartPartClosed?.Invoke(this, e);
		}

		public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
		{
			SmartPartClosing?.Invoke(this, e);
		}

		#endregion

		#region IWorkspace

		public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

		public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

		public event EventHandler<WorkspaceEventArgs> SmartPartClosed;

		public event EventHandler<WorkspaceEventArgs> SmartPartDeactivated;

		[Browsable(false)]
		public ReadOnlyCollection<object> SmartParts
		{
			get { return this.composer.SmartParts; }
		}

		[Browsable(false)]
		public object ActiveSmartPart
		{
			get { return this.composer.ActiveSmartPart; }
		}

		public void Activate(object smartPart)
		{
			this.composer.Activate(smartPart);
		}

		public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
		{
			this.composer.ApplySmartPartInfo(smartPart, smartPartInfo);
		}

		public void Close(object smartPart)
		{
			this.composer.Close(smartPart);
		}

		public void Hide(object smartPart)
		{
			this.composer.Hide(smartPart);
		}

		public void Show(object smartPart, ISmartPartInfo smartPartInfo)
		{
			this.composer.Show(smartPart, smartPartInfo);
		}

		public void Show(object smartPart)
		{
			this.composer.Show(smartPart);
		}

		#endregion

		/// <summary>
		/// A smart part disposed from outside is closed without asking.
		/// </summary>
		protected void OnSmartPartDisposed(object sender, EventArgs e)
		{
			if (sender is Control smartPart && this.composer.SmartParts.Contains(smartPart))
			{
				this.composer.ForceClose(smartPart);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (object smartPart in this.composer.SmartParts)
				{
					if (smartPart is Control control)
					{
						control.Disposed -= OnSmartPartDisposed;
					}
				}
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Shows one smart part at a time, filling the workspace, like a deck of cards: the active one lies on top,
	/// closing or hiding it brings up the one shown before.
	/// </summary>
	[DesignerCategory("Code")]
	[ToolboxBitmap(typeof(DeckWorkspace), "DeckWorkspace")]
	[TypeOptimizer]
	public class DeckWorkspace : WorkspaceControlBase<SmartPartInfo>
	{
		public override void OnActivate(Control smartPart)
		{
			smartPart.Visible = true;
			smartPart.BringToFront();
		}

		public override void OnApplySmartPartInfo(Control smartPart, SmartPartInfo smartPartInfo)
		{
			// A deck has nothing to show of title or description.
		}

		public override void OnShow(Control smartPart, SmartPartInfo smartPartInfo)
		{
			smartPart.Dock = DockStyle.Fill;
			if (!Controls.Contains(smartPart))
			{
				Controls.Add(smartPart);
				smartPart.Disposed += OnSmartPartDisposed;
			}

			OnActivate(smartPart);
		}

		public override void OnHide(Control smartPart)
		{
			smartPart.SendToBack();
			smartPart.Visible = false;
			ActivateTopmost(smartPart);
		}

		public override void OnClose(Control smartPart)
		{
			smartPart.Disposed -= OnSmartPartDisposed;
			Controls.Remove(smartPart);
			ActivateTopmost(smartPart);
		}

		/// <summary>
		/// Activates the top visible smart part other than <paramref name="except"/> (Controls[0] is the top of the deck).
		/// </summary>
		private void ActivateTopmost(Control except)
		{
			if (Disposing || IsDisposed)
			{
				return;
			}

			foreach (Control control in Controls)
			{
				if (!ReferenceEquals(control, except) && control.Visible && SmartParts.Contains(control))
				{
					Activate(control);

					// the smart part gone took the focus with it: the window gets it back (Mono leaves that to a window manager:
					// without one no control of the program took the keys any more)
					if (!Application.OpenForms.Cast<Form>().Any(f => f.ContainsFocus))
					{
						FindForm()?.Focus();
					}

					return;
				}
			}
		}
	}
}
