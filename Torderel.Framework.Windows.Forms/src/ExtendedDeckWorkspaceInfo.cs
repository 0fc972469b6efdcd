using System.Drawing;
using System.Security.Permissions;

using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Class holding all configuration information for smart part workspace.
	/// </summary>
	[ToolboxBitmap(typeof (ExtendedDeckWorkspaceInfo), "ExtendedDeckWorkspaceInfo")]
	public class ExtendedDeckWorkspaceInfo : SmartPartInfo
	{
        /// <summary>
        /// Gets or sets the size of the Workspace.
        /// </summary>
        /// <value>
        /// The size of the workspace.
        /// </value>
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Category("Layout")]
        public Size? Size
        {
            // Null means no explicit size. DefaultValue(null) lets the designer skip writing it
            // and offer a reset when a size is set.
            get;
            set;
        }
	}
}
