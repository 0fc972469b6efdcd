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
}
