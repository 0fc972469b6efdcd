using System;
using System.Collections.Generic;
using System.Threading;
using Torderel.Framework.Progress;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Defines the contract of a process step implementation running a long lasting operation asynchronously.
    /// </summary>
    public interface IAsyncStepImplementation
    {
        /// <summary>
        /// Executes the given long running operation asynchronously.
        /// </summary>
        /// <param name="theLongRunningOperation">The operation to execute, reporting progress and observing cancellation.</param>
        /// <param name="context">The process step the operation is executed for.</param>
        void ExecuteAsync(
            Func<IProgress<ProgressEvent>, CancellationToken, IEnumerable<Result>> theLongRunningOperation,
            BaseProcessStep context);
    }
}
