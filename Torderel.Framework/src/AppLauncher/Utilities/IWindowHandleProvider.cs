using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.AppLauncher.Utilities
{
    /// <summary>
    /// Providers a method which gives the chance to get a windows handle.
    /// </summary>
    public interface IWindowHandleProvider
    {
        /// <summary>
        /// Returns the windows handle
        /// </summary>
        /// <remarks>
        /// The framework must bring its main window to the foreground
        /// </remarks>
        [Pure]
        IntPtr GetWindowHandle();
    }
}
