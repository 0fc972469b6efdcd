/*
 * Shows each smart part on its own tab page, with the WorkspaceComposer keeping the smart part
 * list and the active part and calling the On* methods here to change the tabs. The pages
 * dictionary links each control to its page; OnShow creates the entry, OnHide only takes the page
 * out of the control, and OnClose removes and disposes it. Whenever this code changes the tabs
 * itself it sets populatingPages, so OnSelectedIndexChanged reports only the user's selections
 * back to the composer. A smart part control that is disposed elsewhere is force-closed through
 * the composer. After being built up the workspace registers with the workspace manager and
 * unregisters when torn down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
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
	/// A tab control as workspace: each smart part gets its own tab page, titled by its smart part information;
	/// selecting a tab activates its smart part.
	/// </summary>
	[DesignerCategory("Code")]
	[ToolboxBitmap(typeof(TabWorkspace), "TabWorkspace")]
	[TypeOptimizer]
	public class TabWorkspace : TabControl, IBuilderAware, IComposableWorkspace<Control, TabSmartPartInfo>, IWorkspace, IKeyedObject
	{
		private readonly WorkspaceComposer<Control, TabSmartPartInfo> composer;
		/// <summary>
		/// An entry survives OnHide, which is why OnHide and OnActivate can still find a hidden
		/// part's page.
		/// </summary>
		private readonly Dictionary<Control, TabPage> pages = new Dictionary<Control, TabPage>();
		/// <summary>
		/// True while this class adds, removes or selects tabs, so that those selection changes do
		/// not activate a smart part in the composer a second time.
		/// </summary>
		private bool populatingPages;

		public TabWorkspace()
		{
			// A unique default key; OnBuiltUp replaces it with a non-empty builder id.
			Key = "TabWorkspace_" + Guid.NewGuid().ToString("N");
			this.composer = new WorkspaceComposer<Control, TabSmartPartInfo>(this);
		}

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

		public void OnBuiltUp(string id)
		{
			if (!string.IsNullOrEmpty(id))
			{
				Key = id;
			}

			// WorkspaceManager is an optional dependency, so registration only happens when both
			// it and the work item were injected.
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

		#region IComposableWorkspace

		public TabSmartPartInfo ConvertFrom(ISmartPartInfo source)
		{
			return SmartPartInfo.ConvertTo<TabSmartPartInfo>(source);
		}

		public void OnActivate(Control smartPart)
		{
			TabPage page;
			// Nothing happens when the part has no page or its page is already selected; the flag
			// stops the selection change from calling back into the composer, which started this
			// activation.
			if (this.pages.TryGetValue(smartPart, out page) && !ReferenceEquals(SelectedTab, page))
			{
				this.populatingPages = true;
				try
				{
					SelectedTab = page;
				}
				finally
				{
					this.populatingPages = false;
				}
			}
		}

		public void OnApplySmartPartInfo(Control smartPart, TabSmartPartInfo smartPartInfo)
		{
			TabPage page;
			if (this.pages.TryGetValue(smartPart, out page))
			{
				// A null title or description becomes an empty string.
				page.Text = smartPartInfo.Title ?? string.Empty;
				page.ToolTipText = smartPartInfo.Description ?? string.Empty;
			}
		}

		public void OnShow(Control smartPart, TabSmartPartInfo smartPartInfo)
		{
			var page = new TabPage();
			smartPart.Dock = DockStyle.Fill;
			page.Controls.Add(smartPart);
			// The page is mapped and watched for disposal before it reaches TabPages; adding the
			// first page to an empty control can select it, and the flag keeps that selection from
			// activating anything.
			this.pages[smartPart] = page;
			smartPart.Disposed += OnSmartPartDisposed;

			this.populatingPages = true;
			try
			{
				// Beginning puts the page at index 0; every other position appends it.
				if (smartPartInfo.Position == TabPosition.Beginning)
				{
					TabPages.Insert(0, page);
				}
				else
				{
					TabPages.Add(page);
				}
			}
			finally
			{
				this.populatingPages = false;
			}

			OnApplySmartPartInfo(smartPart, smartPartInfo);
			if (smartPartInfo.ActivateTab)
			{
				OnActivate(smartPart);
			}
		}

		public void OnHide(Control smartPart)
		{
			TabPage page;
			// The TabPages check makes hiding an already hidden part do nothing.
			if (this.pages.TryGetValue(smartPart, out page) && TabPages.Contains(page))
			{
				this.populatingPages = true;
				try
				{
					TabPages.Remove(page);
				}
				finally
				{
					this.populatingPages = false;
				}

				// Removing a page can move the selection, so the tab now selected becomes the
				// composer's active part.
				ActivateSelectedPage();
			}
		}

		public void OnClose(Control smartPart)
		{
			// Unsubscribed first so that closing does not come back through OnSmartPartDisposed.
			smartPart.Disposed -= OnSmartPartDisposed;
			TabPage page;
			if (this.pages.TryGetValue(smartPart, out page))
			{
				this.pages.Remove(smartPart);
				this.populatingPages = true;
				try
				{
					// The smart part is taken off the page before the page is disposed; disposing
					// a control also disposes its child controls, and the smart part must outlive
					// its page.
					page.Controls.Remove(smartPart);
					TabPages.Remove(page);
					page.Dispose();
				}
				finally
				{
					this.populatingPages = false;
				}

				ActivateSelectedPage();
			}
		}

		public void OnDeactivate(Control smartPart)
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
		/// A tab selected by the user activates its smart part.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			// Only selections not made by this class's own methods activate a smart part.
			if (!this.populatingPages)
			{
				ActivateSelectedPage();
			}
		}

		private void ActivateSelectedPage()
		{
			// Nothing to activate when no tab is selected; a selected page missing from the map is
			// ignored as well.
			if (SelectedTab == null)
			{
				return;
			}

			foreach (KeyValuePair<Control, TabPage> pair in this.pages)
			{
				if (ReferenceEquals(pair.Value, SelectedTab))
				{
					this.composer.SetActiveSmartPart(pair.Key);
					return;
				}
			}
		}

		private void OnSmartPartDisposed(object sender, EventArgs e)
		{
			// A control that the composer no longer holds is ignored, so a part already closed is
			// not closed again.
			if (sender is Control smartPart && this.composer.SmartParts.Contains(smartPart))
			{
				this.composer.ForceClose(smartPart);
			}
		}
	}
}
