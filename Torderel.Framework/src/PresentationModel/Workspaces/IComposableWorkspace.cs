using System;

using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>Represents a composable workspace</summary>
    /// <typeparam name="TSmartPart">The smart part type.</typeparam>
    /// <typeparam name="TSmartPartInfo">The smart part info type.</typeparam>
    public interface IComposableWorkspace<TSmartPart, TSmartPartInfo> : IWorkspace
       where TSmartPartInfo : ISmartPartInfo, new()
    {
        /// <summary>Is called when [activate].</summary>
        /// <param name="smartPart">The smart part.</param>
        void OnActivate(TSmartPart smartPart);

        /// <summary>Is called when [deactivate].</summary>
        /// <param name="smartPart">The smart part.</param>
        void OnDeactivate(TSmartPart smartPart);

        /// <summary>Is called when [apply smart part info].</summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The smart part info.</param>
        void OnApplySmartPartInfo(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        /// <summary>Is called when [show].</summary>
        /// <param name="smartPart">The smart part.</param>
        /// <param name="smartPartInfo">The smart part info.</param>
        void OnShow(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        /// <summary>Is called when [hide].</summary>
        /// <param name="smartPart">The smart part.</param>
        void OnHide(TSmartPart smartPart);

        /// <summary>Is called when [close].</summary>
        /// <param name="smartPart">The smart part.</param>
        void OnClose(TSmartPart smartPart);

        /// <summary>Raises the SmartPartActivated event.</summary>
        /// <param name="e">A <see cref="WorkspaceEventArgs"/> instance that contains the event data.</param>
        void RaiseSmartPartActivated(WorkspaceEventArgs e);

        /// <summary>Raises the SmartPartDeactivated event.</summary>
        /// <param name="e">A <see cref="WorkspaceEventArgs"/> instance that contains the event data.</param>
        void RaiseSmartPartDeactivated(WorkspaceEventArgs e);

        /// <summary>Raises the SmartPartClosed event.</summary>
        /// <param name="e">A <see cref="WorkspaceEventArgs"/> instance that contains the event data.</param>
        void RaiseSmartPartClosed(WorkspaceEventArgs e);

        /// <summary>Raises the SmartPartClosing event.</summary>
        /// <param name="e">A <see cref="WorkspaceCancelEventArgs"/> instance that contains the event data.</param>
        void RaiseSmartPartClosing(WorkspaceCancelEventArgs e);

        /// <summary>Converst the given <see cref="ISmartPartInfo"/> object to the correcsponding type.</summary>
        /// <param name="source">The source smartPartInfo.</param>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> is <see langword="null"/></exception>
        TSmartPartInfo ConvertFrom(ISmartPartInfo source);
    }
}
