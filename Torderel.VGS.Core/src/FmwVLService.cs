namespace Torderel.VGS.Core
{
    /// <summary>
    /// Values of the VL (Vorlagen) service, as the stored instance state uses them
    /// (same numbers as <see cref="VGSInstanceState"/>).
    /// </summary>
    public static class FmwVLService
    {
        public enum InstanceState
        {
            Open = 0,
            InProgress = 1,
            Done = 2
        }
    }
}
