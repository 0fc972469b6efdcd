using System.Collections.Generic;

namespace Torderel.Framework.ServiceBus.Crosscut.ConditionalExecution
{
    /// <summary>
    /// Executes operations when their conditions are fired.
    /// </summary>
    public interface IOperationExecutor
    {
        /// <summary>
        /// Registers an operation for conditional execution.
        /// </summary>
        /// <param name="toBeExecuted">The operation which is to be executed.</param>
        /// <param name="conditionDescription">The description of the condition.</param>
        /// <param name="executionBehavior">How often the operation is executed.</param>
        void Register(Operation toBeExecuted, ConditionDescription conditionDescription, ExecutionBehavior executionBehavior);

        /// <summary>
        /// Gets the conditions of the given type.
        /// </summary>
        /// <typeparam name="T">The type of the conditions.</typeparam>
        /// <returns>The conditions of the given type.</returns>
        IEnumerable<T> Get<T>() where T : IExecutionCondition;
    }
}
