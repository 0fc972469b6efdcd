namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
    /// <summary>
    /// Defines how input is passed.
    /// </summary>
    public enum InputMode
    {
        /// <summary>
        /// Input is copied.
        /// </summary>
        Copy,

        /// <summary>
        /// Input is moved.
        /// </summary>
        Move
    }
}
