using Torderel.Framework.Collections;
using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// A specialized <see cref="IWorkItem"/> with Shell specific members.
    /// Here you can find members, which are exclusively for the UI root items like the Windows main window.
    /// Examples for such elements are: Toolbar, MenuBar, Ribbon, Statusbar, TaskPane, ...
    /// The <see cref="IShellWorkItem"/> can be run by the a <see cref="IPresentationManager"/>.
    /// The root <see cref="UIWorkItem"/> of the application is typically a <see cref="StandardShellWorkItem"/> element,
    /// which can be run by an <see cref="IPresentationManager"/>.
    /// Other <see cref="IShellWorkItem">ShellWorkItems</see> desrcibe additional Shells or even separate Applications within the root application.
    /// To close it again and free the resources the shell workitem refuges to, you don't have to restart your entire application.
    /// The shell will be started the next time any working code demands its reusage.
    /// </summary>
    public interface IShellWorkItem
    {
        /// <summary>
        /// Runs the <see cref="ShellWorkItem"/> e.g. to open a shell or open a shell and start a workflow or a smart part.<br/>
        /// If the <see cref="IShellWorkspace"/> had not been assigned to the shell work item (via <see cref="AddShellWorkspace"/>) 
        /// before, it will be assigned with the passed <see cref="shell"/>.
        /// </summary>
        /// <param name="shell">
        /// The <see cref="IShellWorkspace"/> to be assigned to the shell workitem. Despite being run when <see cref="Run"/> is called, 
        /// the <see cref="IShellWorkspace"/> might not be displayed yet, until <see cref="IShellWorkspace.Show()"/> is called.
        /// This behavior depends on the specific <see cref="IShellWorkspace"/> implementation.
        /// </param>
        void Run(IShellWorkspace shell);

        /// <summary>
        /// Gets the one and only <see cref="IShellWorkspace"/> instance assigned to this <see cref="IShellWorkItem"/>.
        /// </summary>
        IShellWorkspace Shell { get; }

        /// <summary>
        /// Activates the shell work item.
        /// </summary>
        void Activate();
    }
}
