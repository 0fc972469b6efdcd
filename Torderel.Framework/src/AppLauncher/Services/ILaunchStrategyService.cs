using Torderel.Framework.AppLauncher.Strategies;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus;

namespace Torderel.Framework.AppLauncher.Services
{
    /// <summary>
    /// Service contract for class LaunchStrategyService.
    /// </summary>
    public interface ILaunchStrategyService
    {
        /// <summary>
        /// First strategy which is used for all cases.
        /// </summary>
        ILaunchStrategy First { get; set; }

        /// <summary>
        /// Goes through the specific strategy chain and uses the given repository to gather necessary information.
        /// </summary>
        /// <param name="repository">Provides search results.</param>
        [ContractAnnotation("repository:null => halt")]
        void ExamineRunningObjects([NotNull] IRepository repository);
    }
}
