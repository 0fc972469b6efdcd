using System;

using Torderel.Framework.Collections;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// Internal, so only this assembly can manage shells through it; each shell is addressed by a
    /// Guid key.
    /// </summary>
    internal interface IShellWorkspaceManager
    {
        /// <summary>
        /// Returns the shell for the key, and the template key selects which shell template is
        /// used.
        /// </summary>
        Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace GetShell(Guid key, string shellTemplateKey);
        /// <summary>
        /// Run and close take only the key, so the shell must already be known under that key.
        /// </summary>
        void RunShell(Guid key);
        void CloseShell(Guid key);
    }
}
