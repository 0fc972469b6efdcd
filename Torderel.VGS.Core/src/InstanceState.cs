namespace Torderel.VGS.Core
{
    public static class InstanceState
    {
        /// <summary>
        /// Stored as integers, where 0 means closed and 1 means not closed.
        /// </summary>
        public const int Closed = 0;

        public const int NotClosed = 1;
    }

    /// <summary>
    /// The same closed/not closed values as an enum (name used by the workflow controller).
    /// </summary>
    public enum InstancesStates
    {
        Closed = InstanceState.Closed,

        NotClosed = InstanceState.NotClosed
    }
}
