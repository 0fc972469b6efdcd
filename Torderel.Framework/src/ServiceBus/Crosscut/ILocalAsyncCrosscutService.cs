using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Defines a local crosscut service executing operations asynchronously and reporting via callback.
    /// </summary>
    public interface ILocalAsyncCrosscutService
    {
        /// <summary>
        /// Executes the given operation asynchronously.
        /// </summary>
        /// <param name="toBeExecuted">The operation which is to be executed.</param>
        /// <param name="callback">Called with the result of the operation.</param>
        [ContractAnnotation("toBeExecuted:null => halt")]
        void ExecuteAsync([NotNull] Operation toBeExecuted, Action<OperationResult> callback);
    }
}
