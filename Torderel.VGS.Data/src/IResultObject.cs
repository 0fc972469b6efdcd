namespace Torderel.VGS.Data
{
    public interface IResultObject
    {
        /// <summary>
        /// Set when the requested program was already running.
        /// </summary>
        bool IsPogramAlreadyStarted { get; set; }
    }
}
