using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>Represents a container that will host a smart part. This container can host a smart part in different ways.</summary>
    public interface IWorkspace : IKeyedObject
    {
        #region Constants, Elements, Enums, Properties
        /// <summary>Occurs when a smart part has been activated between the SmartPartDeactivated and the SmartPartClosed events.</summary>
        event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        /// <summary>Occurs before a smart part is about to be closed (before an on close command on an MDI child).</summary>
        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        /// <summary>Occurs when a smart part has been closed.</summary>
        event EventHandler<WorkspaceEventArgs> SmartPartClosed;

        /// <summary>Occurs when a smart part has been deactivated and before the smart part has been closed.</summary>
        event EventHandler<WorkspaceEventArgs> SmartPartDeactivated;

        /// <summary>Gets a read-only collection of references to all SmartParts that have been added to this workspace.</summary>
        [NotNull]
        ReadOnlyCollection<object> SmartParts
        {
            // Read-only view of the added smart parts; Activate, Hide, Close and
            // ApplySmartPartInfo require the part to be in it, or they throw
            // InvalidOperationException.
            get;
        }

        /// <summary>Gets the currently active smart part.</summary>
        /// <value>The smart part that has the focus within this workspace at the moment.</value>
        object ActiveSmartPart
        {
            // Can be null when no smart part has focus, for example when the workspace is empty.
            get;
        }
        #endregion

        #region Methods
        /// <summary>Activates the specified smart part within the workspace.</summary>
        /// <param name="smartPart">The smart part to activate.</param>
        /// <exception cref="System.InvalidOperationException">The specified smart part is not yet added to this workspace.</exception>
        /// <exception cref="System.ArgumentNullException">smartPart must not be null.</exception>
        void Activate([NotNull]object smartPart);

        /// <summary>Applies the smart part info.</summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The SmartPart info.</param>
        /// <exception cref="System.InvalidOperationException">The specified smart part is not yet added to this workspace.</exception>
        /// <exception cref="System.ArgumentNullException">SmartPart or SmartPartInfo must not be null.</exception>
        void ApplySmartPartInfo(object smartPart, [NotNull]ISmartPartInfo smartPartInfo);

        /// <summary>Closes the specified smart part from the workspace.</summary>
        /// <param name="smartPart">The smart part to close.</param>
        /// <exception cref="System.InvalidOperationException">The specified smart part is not yet added to this workspace.</exception>
        /// <exception cref="System.ArgumentNullException">smartPart must not be null.</exception>
        void Close([NotNull]object smartPart);

        /// <summary>Hides the specified smart part.</summary>
        /// <param name="smartPart">The smart part.</param>
        /// <exception cref="System.InvalidOperationException">The specified smart part is not yet added to this workspace.</exception>
        /// <exception cref="System.ArgumentNullException">smartPart must not be null.</exception>
        void Hide([NotNull]object smartPart);

        /// <summary>Shows the specified smart part.</summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The smart part info.</param>
        /// <exception cref="System.InvalidOperationException">Thrown when the specified smart part is not yet added to this workspace.</exception>
        /// <exception cref="System.ArgumentNullException">smartPart must not be null.</exception>
        void Show([NotNull]object smartPart, [NotNull]ISmartPartInfo smartPartInfo);

        /// <summary>Shows the specified smart part.</summary>
        /// <param name="smartPart">The smart part.</param>
        /// <exception cref="System.ArgumentNullException">smartPart must not be null.</exception>
        void Show([NotNull]object smartPart);

        #endregion
    }
}
