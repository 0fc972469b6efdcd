using System;
using System.Threading;
using System.Threading.Tasks;
using Torderel.Framework.Progress;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Defines the task based contract for calling the crosscut service asynchronously.
    /// </summary>
    public interface ICrosscutServiceAsync
    {
        /// <summary>
        /// Executes a short synchronous operation that starts a long running one.
        /// </summary>
        /// <param name="shortSynchronousStarterOperation">The starter operation.</param>
        /// <param name="progressEventHandler">Receives the progress events.</param>
        /// <param name="cancel">The cancellation token.</param>
        /// <param name="configuration">The configuration of the asynchronous execution.</param>
        /// <returns>A task delivering the result of the operation.</returns>
        Task<OperationResult> ExecuteAsyncStarter(
            Operation shortSynchronousStarterOperation,
            IProgress<ProgressEvent> progressEventHandler,
            CancellationToken cancel,
            CrosscutServiceAsyncConfiguration configuration);

        /// <summary>
        /// Executes a long running operation asynchronously.
        /// </summary>
        /// <param name="longAsynchronousOperation">The operation to execute.</param>
        /// <param name="progressEventHandler">Receives the progress events.</param>
        /// <param name="cancel">The cancellation token.</param>
        /// <param name="configuration">The configuration of the asynchronous execution.</param>
        /// <returns>A task delivering the result of the operation.</returns>
        Task<OperationResult> ExecuteAsync(
            Operation longAsynchronousOperation,
            IProgress<ProgressEvent> progressEventHandler,
            CancellationToken cancel,
            CrosscutServiceAsyncConfiguration configuration);
    }
}
