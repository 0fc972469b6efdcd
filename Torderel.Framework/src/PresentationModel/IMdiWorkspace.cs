using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// A workspace showing its smart parts as MDI children (sheets or tabs), managed through the
    /// <see cref="IMdiSheetManager"/>.
    /// </summary>
    public interface IMdiWorkspace : IWorkspace
    {
        /// <summary>
        /// One of the <see cref="MdiStyles"/> values.
        /// </summary>
        string MdiStyle { get; }
    }
}
