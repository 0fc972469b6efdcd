using System;
using Torderel.Framework.AppLauncher.Model;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Service contract of class AppLauncherWorkItem.
    /// </summary>
    public interface IAppLauncherWorkItem
    {
        /// <summary>
        /// This instance's TorderelAppId.
        /// </summary>
        Guid AppId { get; }

        /// <summary>
        /// This instance's ApplicationInfo.
        /// </summary>
        ApplicationInfo ApplicationInfo { get; }

        /// <summary>
        /// Updates the ApplicationInfo.
        /// </summary>
        /// <param name="applicationInfo">The new ApplicationInfo.</param>
        void UpdateApplicationInfo(ApplicationInfo applicationInfo);
    }
}
