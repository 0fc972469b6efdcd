namespace Torderel.VGS.Core
{
    /// <summary>
    /// The values 0 to 2 run in processing order, open, in progress and done.
    /// </summary>
    public enum BearbeitungsStand
    {
        Offen = 0,
        InArbeit = 1,
        Erledigt = 2
    }
}
