using System;
using Torderel.Framework.AppLauncher.Model;

namespace Torderel.Framework.AppLauncher.Services
{
    /// <summary>
    /// Raised by the <see cref="IRunningObjectsManager"/> for a running application whose state
    /// changed.
    /// </summary>
    public class AppLauncherEventArgs : EventArgs
    {
        public AppLauncherEventArgs(ApplicationInfo applicationInfo)
        {
            ApplicationInfo = applicationInfo;
        }

        public ApplicationInfo ApplicationInfo { get; private set; }
    }
}
