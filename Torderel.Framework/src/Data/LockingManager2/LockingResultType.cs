namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// The member order sets the underlying values (Conflict 0, Success 1, ValidationFailed 2), so
    /// a default-initialized result reads as Conflict.
    /// </summary>
    public enum LockingResultType
    {
        /// <summary>
        /// the locking operation returned a conflict
        /// </summary>
        Conflict,

        /// <summary>
        /// the locking operation was successfull
        /// </summary>
        Success,

        /// <summary>
        /// the op is invalid
        /// </summary>
        ValidationFailed
    }
}
