namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// Workspace names must match the names under which the shell registers its workspaces.
    /// </summary>
    public static class Workspaces
    {
        /// <summary>Stellt das Torderel.Framework.Windows.Shell.ToolWindows-Workspace für Navigation zur Verfügung.</summary>
        public const string NavigationToolWindow = "Torderel.Ixrenex.VVpro.ToolWindow.Navigation";

        /// <summary>Stellt das Torderel.Framework.Windows.Shell.ToolWindows-Workspace für die Meldungen zur Verfügung.</summary>
        public const string MeldungenToolWindow = "Torderel.Ixrenex.VVpro.ToolWindow.Meldungen";

        /// <summary>
        /// Stellt das Torderel.Framework.Windows.Shell.ToolWindows-Workspace für das Nutzungshinweis zur Verfügung.
        /// </summary>
        public const string Nutzungshinweis = "Torderel.Ixrenex.VVpro.Nutzungshinweis.View";

        /// <summary>
        /// Torderel.Framework.Windows.Shell.ToolWindows - workspace for Shell tool window host
        /// </summary>
        public const string ShellToolWindowHost = "Torderel.Ixrenex.VVpro.ShellToolWindowHost";

        /// <summary>
        /// Torderel.Framework.Windows.Shell.Theme.Office2010.CommandBar - workspace for Shell command bar host
        /// </summary>
        public const string ShellCommandBarHost = "Torderel.Ixrenex.VVpro.ShellCommandBarHost";
    }
}
