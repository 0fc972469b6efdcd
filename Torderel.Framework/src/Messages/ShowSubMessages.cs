namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Describes the the automatic message hierarchy generation for a <see cref="Torderel.Framework.Messages.Message"/>.
    /// </summary>
    [System.Obsolete("Use IMessageObject.SupportsSubMessages instead.")]
    public enum ShowSubMessages
    {
        /// <summary>
        /// Hierarchy is the first member and so the default value of an unset field of this
        /// obsolete enum.
        /// </summary>
        Hierarchy,
        Flat,
        None
    }
}
