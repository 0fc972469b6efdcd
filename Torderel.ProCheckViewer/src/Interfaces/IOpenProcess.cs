namespace Torderel.ProCheckViewer.Interfaces
{
    /// <summary>
    /// Opens a process by its unique ID string, not by the numeric search id.
    /// </summary>
    public interface IOpenProcess
    {
        void Open(string processUniqueId);
    }
}
