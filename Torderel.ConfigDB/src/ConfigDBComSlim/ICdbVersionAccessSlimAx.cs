using System;
using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
    [ComVisible(true)]
    [Guid("26BE3585-8DDA-4952-8BA8-EAC6849EF493")]
    public interface ICdbVersionAccessSlimAx
    {
        string GetInstallDataServer(string componentId, string dataCategoryName);
        /// <summary>
        /// index receives the index of the install directory found.
        /// </summary>
        string GetInstallDirectory(string componentId, string dataCategoryName, out short index);
    }
}
