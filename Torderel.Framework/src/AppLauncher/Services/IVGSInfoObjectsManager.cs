using Torderel.Framework.AppLauncher.Model;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.AppLauncher.Services
{
    /// <summary>
    /// Generic interface for handling of VGSInfo in AppLauncher.
    /// </summary>
    public interface IVGSInfoObjectsManager
    {
        /// <summary>
        /// Add a new VgsInfo to the collection and refreshes the AppLauncher views based on the VgsInfo
        /// </summary>
        /// <param name="VGSInfo">Vgsinfo to add</param>
        /// <returns>true if the VgsInfo was added / false if not</returns>
        [ContractAnnotation("VGSInfo:null => halt")]
        bool AddVGSInfo([NotNull] VGSInfo VGSInfo);

        /// <summary>
        /// Remove a new VgsInfo to the collection and refreshes the AppLauncher views based on the VgsInfo
        /// </summary>
        /// <param name="VGSInfo">Vgsinfo to remove</param>
        /// <returns>true if the VgsInfo was removed / false if not</returns>
        [ContractAnnotation("VGSInfo:null => halt")]
        bool RemoveVGSInfo([NotNull] VGSInfo VGSInfo);

        /// <summary>
        /// The method looks for a VgsInfo to a given ApplicationInfo.
        /// </summary>
        /// <param name="applicationInfo">ApplicationInfo to look a VGSInfo for.</param>
        /// <returns>VgsInfo if found. Otherwise, null.</returns>
        [CanBeNull]
        [ContractAnnotation("applicationInfo:null => halt")]
        VGSInfo FindVgsInfoByApplicationInfo([NotNull] ApplicationInfo applicationInfo);
    }
}
