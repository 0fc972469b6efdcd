namespace Torderel.Framework.PresentationModel.ShellExtensions
{
  using Torderel.Framework.Diagnostics;
  using Torderel.Framework.PresentationModel.Workspaces;

  /// <summary>
  /// IShellExtension defines an extension of the shell.
  /// </summary>
  public interface IShellExtension
  {
    /// <summary>
    /// This method is called by the ModulePresenter to give the shell extender the opportunity to add (or remove) nodes from the shell tree.
    /// </summary>
    /// <param name="shellWorkspace">The shell's workspace.</param>
    /// <remarks>
    /// By definition this should only by called once at application start
    /// </remarks>
    [ContractAnnotation("shellWorkspace:null => halt")]
    void ExtendShell([NotNull]IShellWorkspace shellWorkspace);
  }
}
