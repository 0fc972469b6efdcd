using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.ConfigDBComFileIo
{
    /// <summary>
    /// The Guid is the COM interface identity; changing it or the member order breaks existing COM
    /// clients.
    /// </summary>
    [ComVisible(true)]
    [Guid("87D64FFE-FD13-47C4-8837-9A96E3149C5D")]
    public interface ICdbComFileIoAx
    {
        void CreateSecureDirectory(string directory2Create);
    }
}
