namespace Torderel.VGS.Core
{
    public static class VGSDataBaseLock
    {
        /// <summary>
        /// Lock mode flag passed as plain text, either "Lock" or "NoLock".
        /// </summary>
        public const string Lock              = "Lock";
        public const string NoLock            = "NoLock";
    }
}
