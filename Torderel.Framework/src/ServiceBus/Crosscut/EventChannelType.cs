namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Defines the kinds of channels events are delivered through.
    /// </summary>
    public enum EventChannelType
    {
        /// <summary>
        /// Events are delivered by the message service.
        /// </summary>
        MessageSvc,

        /// <summary>
        /// Events are obtained by polling.
        /// </summary>
        Polling,

        /// <summary>
        /// Events are delivered by the Tobacco channel.
        /// </summary>
        Tobacco
    }
}
