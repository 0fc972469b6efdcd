using System.Drawing;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.PresentationModel.ToolWindows
{
    /// <summary>Contains and manages a single dockable window (which either hosts a smart part or has its own controls)</summary>
    public interface IToolWindow : IWindow, IKeyedObject
    {
        #region Constants, Elements, Enums, Properties
        /// <summary>IToolWindow is currently active within the container (get only)</summary>
        bool Active
        {
            // Read-only for callers; the active state changes only through the container, for
            // example by calling Show, never by assignment here.
            get;
        }

        /// <summary>Defines if the toolwindow can be docked as a tab in the container</summary>
        bool AllowDockAsTab
        {
            get;
            // The five AllowDock flags are separate, so any mix is allowed, including all false,
            // which leaves floating as the only choice if AllowFloating is set.
            set;
        }

        /// <summary>Defines if the toolwindow can be docked at the bottom of the container</summary>
        bool AllowDockBottom
        {
            get;
            set;
        }

        /// <summary>Defines if the toolwindow can be docked at the left side of the container</summary>
        bool AllowDockLeft
        {
            get;
            set;
        }

        /// <summary>Defines if the toolwindow can be docked at the right side of the container</summary>
        bool AllowDockRight
        {
            get;
            set;
        }

        /// <summary>Defines if the toolwindow can be docked at the top of the container</summary>
        bool AllowDockTop
        {
            get;
            set;
        }

        /// <summary>Defines if the toolwindow can be dragged</summary>
        bool AllowDragging
        {
            get;
            set;
        }

        /// <summary>Defines if the toolwindow can floated outside of the region of the container and moved to anywhere within the screen</summary>
        bool AllowFloating
        {
            get;
            set;
        }

        /// <summary>Defines if the toolwindow can be unpinned, this will add an "unpin" button to the windows titlebar</summary>
        bool AllowUnpinning
        {
            get;
            // Setting this adds or removes the unpin button in the title bar; the Pinned value
            // itself is a separate property.
            set;
        }

        /// <summary>Enables/Disables the button to allow the use to close the toolwindow</summary>
        bool EnableCloseCmd
        {
            get;
            // Only enables or disables the close button for the user; code can still hide the
            // window through Visible.
            set;
        }

        /// <summary>Container reference</summary>
        IWindow ControlContainer
        {
            // May differ from Group and its Zone; it is the container the window is laid out in.
            get;
        }

        /// <summary>Description that is seen by the user when starting the drag operation</summary>
        string Description
        {
            get;
            set;
        }

        /// <summary>Enables/disables the toolwindow</summary>
        bool Enabled
        {
            get;
            set;
        }

        /// <summary>Heitht in pixels of the toolwindow</summary>
        int Height
        {
            get;
            // Height and Width apply to the docked layout; the flyout state keeps its own size in
            // FlyoutHeight and FlyoutWidth, so changing one pair leaves the other unchanged.
            set;
        }

        /// <summary>Width in pixels of the toolwindow</summary>
        int Width
        {
            get;
            set;
        }

        /// <summary>Height when the toolwindow is in flyout state</summary>
        int FlyoutHeight
        {
            get;
            // Kept apart from Height so an unpinned window can fly out at a different size without
            // changing its docked size.
            set;
        }


        /// <summary>Width when the toolwindow is in flyout state</summary>
        int FlyoutWidth
        {
            get;
            set;
        }

        /// <summary>Reference to the toolwindow-group that contains the instance</summary>
        IToolWindowGroup Group
        {
            // Read-only; a window changes group only through the group and zone methods, not by
            // assignment here.
            get;
        }

        /// <summary>Image that is shown within the border or header depending on the container style</summary>
        Image Image
        {
            get;
            set;
        }

        /// <summary>Indicates if the toolwindow is active within the container and from a layout perspective</summary>
        bool InView
        {
            // Unlike Active, this also takes the layout into account, so a window can be active
            // yet not in view.
            get;
        }

        /// <summary>Name of the toolwindow</summary>
        string Name
        {
            // Read-only after creation; it is the name passed to IToolWindowGroup.AddNewWindow,
            // while lookups by GetWindow use the key.
            get;
        }

        /// <summary>Indicates if the toolwindow is pinned within the container</summary>
        bool Pinned
        {
            get;
            // Changing this raises PinningChanged on the window, and the host raises its own
            // PinningChanged for any child.
            set;
        }

        /// <summary>Caption text of the toolwindow shown within the zone headers or as a tab within the zone</summary>
        string Text
        {
            get;
            set;
        }

        /// <summary>Indicates if the toolwindow is visible within the container</summary>
        bool Visible
        {
            get;
            // Changes raise VisibleChanged here; the host first raises ToolWindowVisibleChanging,
            // which can cancel the change.
            set;
        }

        /// <summary>Custom data object</summary>
        object CustomData
        {
            get;
            // Not read by the contract; callers may store anything here.
            set;
        }
        #endregion


        #region Methods

        /// <summary>Shows the smart part injected in a tool window. The supplied UI element of the smart part will be used as content presenter. Other UI elements will continue to attach as usual.</summary>
        /// <param name="smartPart">The smart part that will be shown.</param>
        /// <exception cref="System.InvalidOperationException">Thrown if:
        ///   - the corresponding tool window is unknown or not attached to this tool window
        ///   - the specified SmartPart is still attached to another presentation
        ///   - the workspace/tool window can not be found in the object store
        /// </exception>
        [ContractAnnotation("smartPart:null => halt")]
        void Show([NotNull] ISmartPart smartPart);

        /// <summary>Shows the toolwindow within its container</summary>
        void Show();
        #endregion

        #region Events
        /// <summary>Raised when the docking location of the toolwindow changes</summary>
        event System.EventHandler DockLocationChanged;

        /// <summary>Raised when the pinned state of the toolwindow within its container has changed</summary>
        event System.EventHandler PinningChanged;

        /// <summary>Raised when the visibility state of the toolwindow within its container has changed</summary>
        event System.EventHandler VisibleChanged;

        /// <summary>Raised when the Enabled value has changed</summary>
        event System.EventHandler EnabledChanged;
        #endregion
    }
}
