using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Collections;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Smart part arranging deck workspace
    /// </summary>
    [DesignerCategory("Code")]
    [ToolboxBitmap(typeof(ExtendedDeckWorkspace), "ExtendedDeckWorkspace")]
    [Designer("Torderel.Framework.Windows.Controls.Designer.ExtendedDeckWorkspaceDesigner, Torderel.Framework.Windows.Designer, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cbc631f1c682336b", typeof(IDesigner))]
    [Docking(DockingBehavior.Ask)]
    [TypeOptimizer]
    public class ExtendedDeckWorkspace : Control, IBuilderAware, IComposableWorkspace<Control, ExtendedDeckWorkspaceInfo>, IWorkspace, IKeyedObject
    {
        private readonly WorkspaceComposer<Control, ExtendedDeckWorkspaceInfo> _composer ;
        
        /// <summary>
        /// Initialize a new instance of the <see cref="ExtendedDeckWorkspace"/> class.
        /// </summary>
        public ExtendedDeckWorkspace()
        {
            // Every instance gets a distinct key from a new GUID, such as "AutoSizeDeckWorkspace_"
            // followed by 32 hex digits, so it can be told apart before build-up. OnBuiltUp
            // replaces this key with the builder's id.
            Key = String.Format(CultureInfo.CurrentCulture, "AutoSizeDeckWorkspace_{0}", Guid.NewGuid());
            // All public workspace operations go to this composer, and the composer calls back
            // into the On* methods below.
            _composer = new WorkspaceComposer<Control, ExtendedDeckWorkspaceInfo>(this);
        }

        /// <summary>
        /// Gets or sets the key of the current object.
        /// </summary>
        public string Key { get; private set; }

        [ServiceDependency]
        public UIWorkItem WorkItem
        {
            // The work item lives in the composer rather than in this control, so the composer
            // always sees the injected value.
            get => _composer.WorkItem;
            set => _composer.WorkItem = value;
        }
        
        /// <summary>
        /// This dependency is optional. Without a manager, the workspace is built normally but
        /// never registered.
        /// </summary>
        [ServiceDependency(Required = false)]
        public IWorkspaceManager WorkspaceManager { get; set; }

        /// <summary>
        /// Called if the object is set up.
        /// </summary>
        /// <param name="id">The ID of the object.</param>
        public void OnBuiltUp(string id)
        {
            // The key is assigned before registration so the manager records the workspace under
            // the builder's id, not the GUID key.
            Key = id;

            if (WorkspaceManager != null)
            {
                WorkspaceManager.AddWorkspace(this, WorkItem);
            }
        }

        /// <summary>
        /// Called if the object is torn down.
        /// </summary>
        public void OnTearingDown()
        {
            if (WorkspaceManager != null)
            {
                // This mirrors AddWorkspace in OnBuiltUp with the same work item, so the manager
                // can drop the same registration.
                WorkspaceManager.RemoveWorkspace(this, WorkItem);
            }
        }

        // defines how one workspace type should convert from another workspace type
        /// <summary>
        /// Converts the specified <see cref="ISmartPartInfo"/> from the other workspace type
        /// to the current one.
        /// </summary>
        /// <param name="source">Source <see cref="ISmartPartInfo"/></param>
        /// <returns><see cref="ExtendedDeckWorkspaceInfo"/></returns>
        public ExtendedDeckWorkspaceInfo ConvertFrom(ISmartPartInfo source)
        {
            // Info written for another workspace type is converted here so callers can pass any
            // ISmartPartInfo to Show.
            return SmartPartInfo.ConvertTo<ExtendedDeckWorkspaceInfo>(source);
        }

        /// <summary>
        /// Called by the <see cref="Workspace{TSmartPart,TSmartPartInfo}"/> when a smartPart
        /// should be activated.
        /// </summary>
        /// <param name="smartPart">The smart part that should be activated.</param>
        public void OnActivate(Control smartPart)
        {
            Guard.ArgumentNotNull(smartPart, "smartPart");

            if (smartPart == null)
            {
                return;
            }

            // Only panels already in Controls can be activated. OnShow adds a panel before it
            // calls Activate.
            bool condition = Controls.Contains(smartPart);
            Guard.OperationIsValid(condition);

            if (!condition)
            {
                return;
            }
            
            // hide the currently active content
            if (ActiveSmartPart is Control)
            {
                // The previous panel is disabled as well as hidden so it cannot take focus or
                // input behind the new one. If it is the same panel being activated, the steps
                // below enable and show it again.
                Control control = ActiveSmartPart as Control;
                if (control != null)
                {
                    control.Enabled = false;
                    control.Visible = false;
                }
            }

            if (!smartPart.Visible)
            {
                smartPart.Visible = true;
            }

            if (!smartPart.Enabled)
            {
                smartPart.Enabled = true;
            }

            // BringToFront moves the panel to index 0 of Controls. OnClose and OnHide therefore
            // treat Controls[0] as the most recently activated panel.
            smartPart.BringToFront();
            
            // The workspace takes the size of the active panel. For example, a 300×200 panel gives
            // a 300×200 client area, and any border adds to the outer size.
            ClientSize = new Size(smartPart.Width, smartPart.Height);
        }
        /// <summary>
        /// Applies the info for the specified smart part.
        /// </summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The requested settings for this smart part.</param>
        public void OnApplySmartPartInfo(Control smartPart, ExtendedDeckWorkspaceInfo smartPartInfo)
        {
            Guard.ArgumentNotNull(smartPartInfo, "smartPartInfo");

            if (smartPartInfo == null)
            {
                return;
            }

            // Size is optional. When it is null, the size set by OnActivate stays as it is.
            if (smartPartInfo.Size != null)
            {
                // OnShow applies the info after activation, so this size wins. For example, a
                // 300×200 panel with info size 400×250 ends with a 400×250 client area.
                ClientSize = new Size(smartPartInfo.Size.Value.Width, smartPartInfo.Size.Value.Height);
            }
        }

        /// <summary>
        /// Called by the <see cref="Workspace{TSmartPart,TSmartPartInfo}"/> when the smartPart has been closed.
        /// </summary>
        /// <param name="smartPart">The closed smart part.</param>
        public void OnClose(Control smartPart)
        {
            if (smartPart == null)
            {
                return;
            }

            if (!Controls.Contains(smartPart))
            {
                return;
            }

            // The handler is unhooked before removal so a later dispose of this panel does not
            // call ForceClose again for a panel that is already closed.
            smartPart.Disposed -= OnControlDisposed;

            // Once removed, the panel is no longer in Controls, so OnActivate and OnHide reject it
            // from here on.
            Controls.Remove(smartPart);

            // After the removal, Controls[0] is the most recently brought-to-front panel that
            // remains. Nothing is activated while this control is being disposed, and nothing is
            // activated when no panels are left.
            if (Controls.Count > 0 && !Disposing)
            {
                // select the first control
                Activate(Controls[0]);
            }
        }

        /// <summary>
        /// Called by the <see cref="Workspace{TSmartPart,TSmartPartInfo}"/> when a smart part
        /// should be deactivated.
        /// </summary>
        /// <param name="smartPart">The smart part that should be deactivated.</param>
        public void OnDeactivate(Control smartPart)
        {
            // Nothing is needed here, because OnActivate already hides and disables the previously
            // active panel.
            return;
        }

        /// <summary>
        /// Called by the <see cref="Workspace{TSmartPart,TSmartPartInfo}"/> when the smartPart
        /// should be hidden.
        /// </summary>
        /// <param name="smartPart">The smart part that should be hidden.</param>
        public void OnHide(Control smartPart)
        {
            Guard.ArgumentNotNull(smartPart, "smartPart");

            if (smartPart == null)
            {
                return;
            }

            bool condition = Controls.Contains(smartPart);
            Guard.OperationIsValid(condition);

            if (!condition)
            {
                return;
            }

            // SendToBack moves the hidden panel to the last index, so Controls[0] refers to
            // another panel whenever there are at least two.
            smartPart.SendToBack();
            smartPart.Enabled = false;
            smartPart.Visible = false;

            // With a single panel, Controls[0] would be the panel just hidden, so nothing is
            // activated and the workspace shows nothing.
            if (Controls.Count > 1)
            {
                Activate(Controls[0]);
            }
        }

        /// <summary>
        /// Called by the <see cref="Workspace{TSmartPart,TSmartPartInfo}"/> when the smartPart
        /// should be shown.
        /// </summary>
        /// <param name="smartPart">The smart part that should be shown.</param>
        /// <param name="smartPartInfo">The requested settings for this client smartpart.</param>
        public void OnShow(Control smartPart, ExtendedDeckWorkspaceInfo smartPartInfo)
        {
            Guard.ArgumentNotNull(smartPart, "smartPart");

            if (smartPart == null)
            {
                return;
            }
            // A disposed control cannot be added or shown, so the method stops before it touches
            // Controls.
            Guard.OperationIsValid(!smartPart.IsDisposed);

            if (smartPart.IsDisposed)
            {
                return;
            }

            // The panel is added and hooked only once. Showing the same panel again only
            // reactivates it, which avoids a second Disposed subscription.
            if (!Controls.Contains(smartPart))
            {
                // Add control if it is not visible yet
                Controls.Add(smartPart);

                // Hook up dispose event for smartPart
                smartPart.Disposed += OnControlDisposed;
            }

            // Activate smartPart
            Activate(smartPart);

            // Apply smartpart info if any is given
            if (smartPartInfo != null)
            {
                // This must follow Activate, because OnActivate resizes to the panel and the
                // info's size has to override that.
                ApplySmartPartInfo(smartPart, smartPartInfo);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartActivated"/> event.
        /// </summary>
        /// <param name="e">Workspace event args</param>
        private void InvokeSmartPartActivated(WorkspaceEventArgs e)
        {
            EventHandler<WorkspaceEventArgs> handler = SmartPartActivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartClosed"/> event.
        /// </summary>
        /// <param name="e">Workspace event args</param>
        private void InvokeSmartPartClosed(WorkspaceEventArgs e)
        {
            EventHandler<WorkspaceEventArgs> handler = SmartPartClosed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartClosing"/> event.
        /// </summary>
        /// <param name="e">Workspace cancel event args</param>
        private void InvokeSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            EventHandler<WorkspaceCancelEventArgs> handler = SmartPartClosing;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartDeactivated"/> event.
        /// </summary>
        /// <param name="e">Workspace event args</param>
        private void InvokeSmartPartDeactivated(WorkspaceEventArgs e)
        {
            EventHandler<WorkspaceEventArgs> handler = SmartPartDeactivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Called when a control has been disposed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance containing event data.</param>
        private void OnControlDisposed(object sender, EventArgs e)
        {
            // A panel disposed from outside is force-closed so the composer does not keep a dead
            // control in SmartParts.
            Control smartPart = sender as Control;
            if (smartPart != null && _composer != null)
            {
                // Only panels the composer still tracks are closed, so a dispose event for an
                // unknown control does nothing.
                if (_composer.SmartParts.Contains(smartPart))
                {
                    // If a smartpart should be disposed force it to close
                    _composer.ForceClose(smartPart);
                }
            }
        }
        
        /// <summary>
        /// Activates the topmost smart part.
        /// </summary>
        private void ActivateTopmost()
        {
            if (Controls.Count > 0)
            {
                Activate(Controls[0]);
            }
        }
        
        /// <summary>
        /// Event, that fires when the <see cref="Workspaces.Workspace"/> activates a new smart part.
        /// </summary>
        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        /// <summary>
        /// Event, that fires when the <see cref="Workspaces.Workspace"/> has closed a smart part.
        /// </summary>
        public event EventHandler<WorkspaceEventArgs> SmartPartClosed;

        /// <summary>
        /// Event, that fires when the <see cref="Workspaces.Workspace"/> is about to close a smart part.
        /// </summary>
        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        /// <summary>
        /// Event, that fires when the <see cref="Workspaces.Workspace"/> deactivated a new smart part.
        /// </summary>
        public event EventHandler<WorkspaceEventArgs> SmartPartDeactivated;

        /// <summary>
        /// Raises the <see cref="SmartPartActivated"/> event.
        /// </summary>
        /// <param name="e">Workspace event args</param>
        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            EventHandler<WorkspaceEventArgs> handler = SmartPartActivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartClosed"/> event.
        /// </summary>
        /// <param name="e">Workspace event args</param>
        public void RaiseSmartPartClosed(WorkspaceEventArgs e)
        {
            EventHandler<WorkspaceEventArgs> handler = SmartPartClosed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartClosing"/> event.
        /// </summary>
        /// <param name="e">Workspace cancel event args</param>
        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            EventHandler<WorkspaceCancelEventArgs> handler = SmartPartClosing;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SmartPartDeactivated"/> event.
        /// </summary>
        /// <param name="e">Workspace event args</param>
        public void RaiseSmartPartDeactivated(WorkspaceEventArgs e)
        {
            EventHandler<WorkspaceEventArgs> handler = SmartPartDeactivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Activates the specified smart part.
        /// </summary>
        /// <param name="smartPart">The smart part.</param>
        public void Activate(object smartPart)
        {
            if (_composer != null)
            {
                _composer.Activate(smartPart);
            }
        }

        /// <summary>
        /// Gets the active smart part.
        /// </summary>
        /// <value>The active smart part.</value>
        public object ActiveSmartPart
        {
            get
            {
                if (_composer != null)
                {
                    return _composer.ActiveSmartPart;
                }
                return null;
            }
        }

        /// <summary>
        /// Applies the info for the specified smart part.
        /// </summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The requested settings for this smart part.</param>
        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            if ( _composer != null)
                _composer.ApplySmartPartInfo(smartPart, smartPartInfo);
        }

        /// <summary>
        /// Closes the smart part in this workspace.
        /// </summary>
        /// <param name="smartPart">The smart part.</param>
        public void Close(object smartPart)
        {
            if ( _composer != null)
                _composer.Close(smartPart);
        }

        /// <summary>
        /// Hides the smart part in this workspace.
        /// </summary>
        /// <param name="smartPart">The smart part that should be hidden.</param>
        public void Hide(object smartPart)
        {
            if ( _composer != null)
                _composer.Hide(smartPart);
        }

        /// <summary>
        /// Shows the specified smart part.
        /// </summary>
        /// <param name="smartPart">The smart part.</param>
        public void Show(object smartPart)
        {
            if ( _composer != null)
                _composer.Show(smartPart);
        }

        /// <summary>
        /// Shows the specified smart part.
        /// </summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The requested settings for this client smartpart.</param>
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            if ( _composer != null)
                _composer.Show(smartPart, smartPartInfo);
        }

        /// <summary>
        /// A readonly collection of all smart parts.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<object> SmartParts => _composer.SmartParts;
    }
}
