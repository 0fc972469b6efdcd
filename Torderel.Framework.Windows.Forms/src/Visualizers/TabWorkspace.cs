using System;

namespace Torderel.Framework.Windows.Forms.Visualizers
{
    /// <summary>
    /// The tab workspace of the <see cref="VisualizerForm"/> (one tab per inspected work item part).
    /// </summary>
    internal class TabWorkspace : Torderel.Framework.Windows.Forms.TabWorkspace
    {
    }
}
