namespace Torderel.VGS.BusinessCore.DataExchange.Interfaces
{
    public interface IOpenProcesses
    {
        /// <summary>
        /// Takes a process unique ID and reports whether that process is currently open.
        /// </summary>
        bool IsProcessOpen(string processUniqueId);
    }
}
