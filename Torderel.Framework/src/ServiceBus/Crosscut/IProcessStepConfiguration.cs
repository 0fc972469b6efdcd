using System.Collections.Generic;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Provides the configured process steps.
    /// </summary>
    public interface IProcessStepConfiguration
    {
        /// <summary>
        /// Gets the names of the configured process steps.
        /// </summary>
        /// <returns>The names of the process steps.</returns>
        IEnumerable<string> GetProcessStepNames();
    }
}
