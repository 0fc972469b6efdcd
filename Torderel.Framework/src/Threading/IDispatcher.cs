using Torderel.Framework.Diagnostics;
using System;

namespace Torderel.Framework.Threading
{
    /// <summary>
    /// This interface provides cross thread invocation 
    /// regarding methods returning void or a value.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Dispatches the given action(method returning void) 
        /// on the thread the Object is aligned to.
        /// </summary>
        /// <param name="actionToInvoke">The method to dispatch.</param>
        /// <remarks>The method blocks until invocation is complete.</remarks>
        [ContractAnnotation("actionToInvoke:null => halt")]
        void Dispatch([NotNull] Action actionToInvoke);

        /// <summary>
        /// Dispatches the given function(method returning a value) 
        /// on the thread the Object is aligned to.
        /// </summary>
        /// <typeparam name="TResult">The result of the dispatched method.</typeparam>
        /// <param name="methodToInvoke">The method to dispatch.</param>
        /// <returns>The result of the dispached method</returns>
        /// <remarks>The method blocks until invocation is complete.</remarks>
        [ContractAnnotation("methodToInvoke:null => halt")]
        TResult Dispatch<TResult>([NotNull] Func<TResult> methodToInvoke);

        /// <summary>
        /// Dispatches the given function(method returning a value) 
        /// on the thread the Object is aligned to.
        /// </summary>
        /// <typeparam name="TParameter1">The type of the first parameter of the dispatched method.</typeparam>
        /// <typeparam name="TParameter2">The type of the second parameter of the dispatched method.</typeparam>
        /// <typeparam name="TResult">The result of the dispatched method.</typeparam>
        /// <param name="methodToInvoke">The method to dispatch.</param>
        /// <param name="parameter1">The first parameter of the dispatched method.</param>
        /// <param name="parameter2">The second parameter of the dispatched method.</param>
        /// <returns>The result of the dispached method</returns>
        /// <remarks>The method blocks until invocation is complete.</remarks>
        [ContractAnnotation("methodToInvoke:null => halt")]
        TResult Dispatch<TParameter1, TParameter2, TResult>(
            [NotNull] Func<TParameter1, TParameter2, TResult> methodToInvoke,
            TParameter1 parameter1,
            TParameter2 parameter2);

        /// <summary>
        /// Checks whether a dispatch is requred.
        /// </summary>
        /// <returns>true if dispatch is required, false otherwise.</returns>
        /// <remarks>Each invocation of method Dispatch would cross into the current thread
        /// even if this thread owns the dispatcher.
        /// If this method returns true then methods needs not to be invoked using Dispatch.
        /// </remarks>
        bool DispatchRequired();
    }
}
