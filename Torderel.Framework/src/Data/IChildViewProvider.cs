using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Globalization;
using Torderel.Framework.Gui.Topic;
using Torderel.Framework.MicroKernel;
using System.Collections;

namespace Torderel.Framework.Data
{
    /// <summary>
    ///  Provides the collection for the BackupProcess.
    /// </summary>
    [ServiceRegistration]
    public interface IChildViewProvider
    {
        /// <summary>
        /// Gets the children.
        /// </summary>
        IEnumerable GetChildViews();
    }
}
