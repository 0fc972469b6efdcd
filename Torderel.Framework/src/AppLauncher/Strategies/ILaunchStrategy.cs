using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus;

namespace Torderel.Framework.AppLauncher.Strategies
{
    /// <summary>
    /// Each strategy is responsible to create a given criteria based search to look for running programms. The service bus provides
    /// search results.
    /// </summary>
    public interface ILaunchStrategy
    {
        /// <summary>
        /// Contains customer parameters of an command line from the caller. Any querys will add/fillup some parameters in this dictonary
        /// </summary>
        IDictionary<string, string> CustomParameters { get; set; }

        /// <summary>
        /// It's possible to chain strategies. If one is finished the next strategy will be started. This way it's possible to have e.g. a
        /// DefaultHttp - Wcf ectended - Http strategy running.
        /// </summary>
        ILaunchStrategy Next { get; set; }

        /// <summary>
        /// Contract for a search strategy. The given repository communicates with service bus.
        /// </summary>
        /// <param name="repository">Search results provider.</param>
        [ContractAnnotation("repository:null => halt")]
        void ExamineRunningObjects([NotNull] IRepository repository);
    }
}
