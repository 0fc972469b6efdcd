using System;
using System.IO;
using System.Runtime.InteropServices;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBComFileIo
{
    /// <summary>
    /// Die Klasse stellt Funktionen für den schreibenden Zugriff auf
    /// Verzeichnisse zur Verfügung.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("594605CC-2F3D-480C-81D7-96AFAEC1939E")]
    public class CdbComFileIoAx: ICdbComFileIoAx
    {
        /// <summary>Legt einen abgesicherten Pfad an</summary>
        /// <remarks>Eine <see cref="UnauthorizedAccessException"/> wird unverändert weitergereicht,
        /// andere Fehler als Ausnahme mit erweiterter Meldung.</remarks>
        /// <param name="directory2Create">Das anzulegende Verzeichnis.</param>
        public void CreateSecureDirectory(String directory2Create)
        {
            try
            {
                TorderelSecureDirectory.Create(directory2Create);
            }
            catch (ConfigException e)
            {
                // An access-denied error is rethrown as the original inner exception, so COM
                // callers can tell it apart from other failures.
                if (e.InnerException is UnauthorizedAccessException)
                {
                    throw e.InnerException;
                }
                throw e.ToExceptionWithExpandedMessage();
            }
        }
    }
}
