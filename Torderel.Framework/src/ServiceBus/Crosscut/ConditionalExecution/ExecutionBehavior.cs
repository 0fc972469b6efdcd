namespace Torderel.Framework.ServiceBus.Crosscut.ConditionalExecution
{
    /// <summary>
    /// Defines how often a registered operation is executed.
    /// </summary>
    public enum ExecutionBehavior
    {
        /// <summary>
        /// No execution.
        /// </summary>
        None,

        /// <summary>
        /// Executed once.
        /// </summary>
        Once,

        /// <summary>
        /// Executed every time.
        /// </summary>
        Always
    }
}
