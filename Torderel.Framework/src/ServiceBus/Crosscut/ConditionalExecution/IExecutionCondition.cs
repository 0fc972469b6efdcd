using System;

namespace Torderel.Framework.ServiceBus.Crosscut.ConditionalExecution
{
    /// <summary>
    /// Defines a condition that triggers the execution of operations.
    /// </summary>
    public interface IExecutionCondition
    {
        /// <summary>
        /// Raised when the condition is fired.
        /// </summary>
        event EventHandler Fired;
    }
}
