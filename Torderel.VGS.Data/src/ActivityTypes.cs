namespace Torderel.VGS.Data
{
    /// <summary>
    /// Values of <see cref="IActivityBase.ActivityType"/> (punkttyp): 0 is the header of a process
    /// (process information), 1 an ordinary process point (container of the work steps), 2 a work
    /// step (Tätigkeit). Kept as short constants so they compare directly with the property.
    /// </summary>
    public static class ActivityType
    {
        public const short Document = 0;
        public const short ProcessInformation = 0;
        public const short Vorgangsarten = 0;
        public const short Container = 1;
        public const short Tätigkeit = 2;
    }

    /// <summary>
    /// The same punkttyp values under the names the change tracking uses; EmptyActivity marks the
    /// placeholder rows of a process comparison, which are never stored.
    /// </summary>
    public enum ActivityTypeEnum : short
    {
        EmptyActivity = -1,
        Header = 0,
        Summary = 0,
        Activity = 1,
        Task = 2
    }

    /// <summary>
    /// punkttyp as the import sees it: Unknown (0, the header) is never inserted or renumbered.
    /// </summary>
    public enum VGSActivityTypes
    {
        Unknown = 0,
        Activity = 1,
        Task = 2
    }
}
