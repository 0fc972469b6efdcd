using System.Windows;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Interfaces
{
    /// <summary>
    /// IExpandable
    /// </summary>
    public interface IExpandable
    {
        /// <summary>
        /// Sets the cursor position.
        /// </summary>
        /// <param name="position">The position.</param>
        void SetCursorPosition(Point position);

        /// <summary>
        /// Sets the disable selecting.
        /// </summary>
        /// <value>
        /// The disable selecting.
        /// </value>
        bool DisableSelecting { set; }
    }
}
