using System;
using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
    /// <summary>
    /// Die Typbibliothek für den Zugriff auf die Versionsinformationen in der ConfigDB, welche in zwei EXE
    /// für ArcOffice jeweils im Setup und im Update verwendet wird.
    /// <p>Diese Klasse ist als COM-Schnittstelle exponiert.</p>
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DC03B63D-0A34-4F16-B91D-78BB2E7DDB39")]
    public class CdbVersionAccessSlimAx : ICdbVersionAccessSlimAx
    {
        /// <summary>
        /// Liefert in einem gegebenen Component- und Bereichsnamen den Servernamen.
        /// </summary>
        /// <param name="componentId">Der gesuchte Component.</param>
        /// <param name="dataCategoryName">Der gesuchte Bereichsnamen.</param>
        /// <returns>Der Servernamen des INSTALL-Verzeichnisses im angegebene Component.</returns>
        public string GetInstallDataServer(string componentId, string dataCategoryName)
        {
            // A missing component, data category or install directory raises whatever the chained
            // calls throw. No null check is made.
            return ConfigDBFactory.CreateConfigDBInstance()
                .GetComponent(componentId)
                .GetDataCategory(dataCategoryName)
                .GetInstallDirectory()
                .MachineName;
        }

        /// <summary>
        /// Liefert in einem gegebenen Component- und Bereichsnamen das INSTALL-Verzeichnis nach UNC bzw Laufwerkbuchstabe).
        /// </summary>
        /// <param name="index">[out] Der Index des Instalationsverzeichnisses in der DB.</param>
        /// <param name="componentId">Der gesuchte Component.</param>
        /// <param name="dataCategoryName">Der gesuchte Bereichsnamen..</param>
        /// <returns>Das Software-Install-Basis nach UNC bzw Laufwerkbuchstabe).</returns>
        public string GetInstallDirectory(string componentId, string dataCategoryName, out short index)
        {
            var installDirectory = ConfigDBFactory.CreateConfigDBInstance()
                .GetComponent(componentId)
                .GetDataCategory(dataCategoryName)
                .GetInstallDirectory();

            var directoryValue = installDirectory.Path;
            // The index is narrowed to short for the COM signature.
            index = installDirectory.InternalIndex;
            return directoryValue;
        }
    }
}
