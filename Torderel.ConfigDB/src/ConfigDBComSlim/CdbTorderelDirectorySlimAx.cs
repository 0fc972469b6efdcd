using System;
using System.Runtime.InteropServices;
using Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
    /// <summary>
    /// ConfigDB-Dienste für Installationen von ArcOffice.  
    /// <p>
    /// Diese Klasse ist als COM-Schnittstelle exponiert.
    /// Über die Fehlbehandlung wird diese Klasse gut informiert.
    /// </p>
    /// <p>
    /// Für elementare Dienste wird die interne Klasse CdbConsoleForDpvd verwendet, welcher die ConfigDBConsolePro
    /// für ArcOffice implementiert.
    /// </p>
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C1F2A4D5-42A3-412C-B6C8-7A1D51729972")]
    public class CdbTorderelDirectorySlimAx : ICdbTorderelDirectorySlimAx
    {
        #region ConfigDB Schnittstelle

        /// <summary>Legt in der ConfigDB ein neues Datenverzeichnis an.</summary>
        /// <param name="componentId">Die ID der Products, wo das Datenverzeichnis angelegt werden soll.</param>
        /// <param name="dataCatName">Der Bereichsname des Datenverzeichnisses.</param>
        /// <param name="machine">Der Rechnername, wo die Datenverzeichnis angelegt werden soll.
        /// Bei <see langword="null"/> wird die lokale Maschine verwendet.</param>
        /// <param name="path">Der zu speichernde Pfad in der ConfigDB.
        /// UNC-Pfade sind auf lokaler Maschine wegen das UAC nicht erlaubt.</param>
        /// <param name="description">Die Beschreibung.</param>
        /// <returns>Der internIndex des angelegte Datenverzeichnis.</returns>
        public int CreateAvailableDirectoryWithUAC(string componentId, string dataCatName, string machine, string path,
                                                   string description)
        {
            // Only ConfigException is converted to an expanded message. Other exceptions reach the
            // COM caller unchanged.
            try
            {
                IConfigDBBase cdb = ConfigDBFactory.CreateConfigDBInstance();

                // This path checks IsNullOrWhiteSpace, while the delete and lookup methods use
                // IsNullOrEmpty, so a blank machine name counts as local only here.
                if (string.IsNullOrWhiteSpace(machine))
                {
                    // Es wird direkt die Konsole eingesetzt, weil der Aufruf der Konfigobjekte ausreicht, Rechte des Administrators zu haben.
                    // Der Aufruf der ConfigDBConsolePro erfordert zwingend das Rootaccess-Recht, welches sowieso den Admin - Rechte abdeckt.
                    CdbConsoleForDpvd.Instance.CreateAvailableDirectory(componentId, dataCatName, path, string.Empty, description);

                    // den lokalen Index zu finden, geht nur in der ConfigDB zurück.
                    IConfigDataCategory cDataCat = cdb.GetComponent(componentId).GetDataCategory(dataCatName);
                    // The console call returns no index, so the new entry is found again by a
                    // case-insensitive path match. If no entry matches, the method falls through
                    // and returns 0.
                    IConfigAvailableDirectory[] cAvailableDirecories = cDataCat.GetAvailableDirectories();
                    foreach (IConfigAvailableDirectory cAvailableDirecory in cAvailableDirecories)
                    {
                        if (0 == string.Compare(cAvailableDirecory.Path, path, StringComparison.OrdinalIgnoreCase))
                        {
                            return cAvailableDirecory.InternalIndex;
                        }
                    }
                }
                else
                {
                    // A remote database is written directly through the configuration objects, not
                    // through the console.
                    cdb = ((IConfigDB)cdb).GetServerDB(machine);

                    IConfigDataCategory cDataCat = cdb.GetComponent(componentId).GetDataCategory(dataCatName);
                    IConfigAvailableDirectory cDatenpfad = cDataCat.CreateAvailableDirectory(path, description);
                    return cDatenpfad.InternalIndex;
                }
            }
            catch (ConfigException e)
            {
                //Konvertieren Exception damit der wahre Text der inner Exceptions als einziger Text an Excel geleitet wird
                throw e.ToExceptionWithExpandedMessage();
            }

            // Reached only if the local create succeeded but its path could not be found again.
            return 0;
        }

        /// <summary>
        /// Entfernt einen verfügbaren Datenpfad.
        /// </summary>
        /// <param name="componentId">Die ID der Products, wo das Datenverzeichnis angelegt werden soll.</param>
        /// <param name="dataCatName">Der Bereichsname des Datenverzeichnisses.</param>
        /// <param name="machine">Der Rechnername, wo die Datenverzeichnis angelegt werden soll.
        /// Bei <see langword="null"/> wird die lokale Maschine verwendet.</param>
        /// <param name="internalIndex">Der interne Index des zu löschenden Datenpfades.</param>
        public void DeleteAvailableDirectoryWithUAC(string componentId, string dataCatName, string machine, int internalIndex)
        {
            // If no directory has the given internal index, the method does nothing and does not
            // throw.
            try
            {
                IConfigDBBase cdb = ConfigDBFactory.CreateConfigDBInstance();
                if (!string.IsNullOrEmpty(machine))
                {
                    cdb = ((IConfigDB)cdb).GetServerDB(machine);
                }

                var cDataCat = cdb.GetComponent(componentId).GetDataCategory(dataCatName);
                IConfigAvailableDirectory verfügbarerDatenpfad = null;
                var cAvailableDirecories = cDataCat.GetAvailableDirectories();
                foreach (var cAvailableDirecory in cAvailableDirecories)
                {
                    if (cAvailableDirecory.InternalIndex == internalIndex)
                    {
                        verfügbarerDatenpfad = cAvailableDirecory;
                        break;
                    }
                }

                if (null != verfügbarerDatenpfad)
                {
                    // A remote deletion is done directly, with the second argument true. A local
                    // deletion goes through the console.
                    if (!string.IsNullOrEmpty(machine))
                    {
                        cDataCat.DeleteAvailableDirectory(verfügbarerDatenpfad, true);
                    }
                    else
                    {
                        //Suche vorher den selektierten Datenpfad, wenn verfügbar
                        var selected = GetSelectedBeforeDelete(cDataCat, verfügbarerDatenpfad);

                        // Auch diese Operation kann als Administrator durchgeführt werden, aber es muss sowieso der Caller akt. werden.
                        CdbConsoleForDpvd.Instance.DeleteAvailableDirectory(
                            componentId, dataCatName, verfügbarerDatenpfad.Path, verfügbarerDatenpfad.MachineName);

                        //und jetzt den vorher selektierten deselektieren
                        if (null != selected)
                        {
                            // The selection is cleared only after the console deletion has
                            // succeeded. If the console throws, the selection stays.
                            cDataCat.Deselect(selected);
                        }
                    }
                }
            }
            catch (ConfigException e)
            {
                var specializedException = e.ToExceptionWithExpandedMessage();
                throw specializedException;
            }
        }

        /// <summary>
        /// Zu einer gegebenen Laufwerksbezeichnung wird ein Pfad zurückgeliefert, der der aktuell anzuwendenden
        /// Regeln des MS-PK für Anwendungsprogramme entspricht. Das heißt, ob der Pfad unter ApplicationData
        /// oder unter CommonApplicationData liegt, hängt davon ab ...
        /// <ul> 
        ///     <li>... ob das übergebene Laufwerk ein lokales Laufwerk ist, für UNC-Pfade wird hier immer 'false' 
        ///         zurückgegeben</li>
        ///     <li>... ob der Infosatz in der ConfigDB 'MsPathsComformity = 1 (true)' gefüllt ist </li>
        /// </ul>
        /// </summary>
        /// <param name="driveLetter">Das gewünschte Laufwerk</param>
        /// <param name="componentId">Die ID der Products, wo das Datenverzeichnis angelegt werden soll.</param>
        /// <param name="dataCatName">Der Bereichsname des Datenverzeichnisses.</param>
        /// <returns>Den kompletten Pfad, welchen es im Geltungsbereich des übergebenen Laufwerks sein sollte.</returns>
        public string GetCompletePathForDrive(string driveLetter, string componentId, string dataCatName)
        {
            return CompletePathForDrive.CompletePath.Create().GetCompletePathForDrive(driveLetter, componentId, dataCatName);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Liefert den um Teile des CommonApplicationData verkürzten Pfad wenn noch das CommonApplicationData drinnen steht.
        /// Typischerweise wird man es als Ausgabe-Helfer für GUI einsetzen.
        /// </summary>
        /// <param name="path">Der zu verkürzende Pfad.</param>
        /// <returns>Der um CommonApplicationData verkürzten Pfad, wenn nötig; sonst derselbe.</returns>
        public string ShortenPathIfRequired(string path)
        {
            // A null or empty path is returned as is.
            var shortenedPath = path;
            if (!string.IsNullOrEmpty(path))
            {
                var commonAppDataPath = CommonApplicationDataPathPart.GetPath();
                // Every occurrence is replaced case-sensitively. For example, "D:\ProgramData\X"
                // becomes "D:\....\X" when the common part is "ProgramData".
                shortenedPath = path.Replace(commonAppDataPath, "....");
            }

            return shortenedPath;
        }

        /// <summary>Liefert die DP-Id eines DPs aus der ConfigDB.</summary>
        /// <param name="componentId">Die ComponentId, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="dataCategory">Der Bereichsname, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="machine">Der zu suchende DP wird von dieser Maschine gesucht. Bei <see langword="null"/> 
        /// wird von der lokalen Maschine ausgegangen.</param>
        /// <param name="internalIndex">Der Index, mit welchem der Data-Path in der ConfigDB steht.</param>
        /// <returns></returns>
        public string GetDpId(string componentId, string dataCategory, string machine, int internalIndex)
        {
            var dpPathInfo = GetAvailableDirectory(componentId, dataCategory, machine, internalIndex);
            if (null != dpPathInfo)
            {
                return dpPathInfo.Id;
            }

            return null;
        }

        /// <summary>
        /// Liefert die DP-Id eines DPs aus der ConfigDB, wenn der Datenpfad unter dem angegebenen Component-Bereich exitiert.
        /// </summary>
        /// <param name="anyPath">Der Pfad eines Datenpfades.</param>
        /// <param name="componentId">Die ComponentId, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="dataCategory">Der Bereichsname, unter welchem der DP in der ConfigDB steht.</param>
        /// <returns></returns>
        public string GetDpIdByPath(string anyPath, string componentId, string dataCategory)
        {
            var cdb = ConfigDBFactory.CreateConfigDBInstance();

            var dpPathInfo = cdb.GetAvailableDirectory(anyPath, componentId, dataCategory);
            if (null != dpPathInfo)
            {
                return dpPathInfo.Id;
            }

            return null;
        }

        /// <summary>
        /// Liefert den Datapath anhand der Datapath-Id.
        /// </summary>
        /// <param name="dpid">Die gesuchte Datapath-ID</param>
        /// <returns></returns>
        public string GetDatapathById(string dpid)
        {
            var ret = ConfigDBFactory.CreateConfigDBInstance();

            var datapath = ret.GetAvailableDirectory(dpid);
            // If no entry has this id, datapath may be null and this line throws.
            return datapath.PathDnc;
        }

        /// <summary>
        /// Ermittelt die DpInfo, so kann diese im GUI persistiert werden.
        /// </summary>
        /// <param name="anyPath">Der provisorische Pfad, der auch unscharf sein kann.</param>
        /// <param name="componentId">Die ComponentId, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="dataCategory">Der Datenkategoriename, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="index">[out] Initializiert mit -1. Der Index, der für diesen Datenpfad ermittelt wurde.</param>
        /// <param name="machineName">[out] Initializiert mit <see langword="null"/>. Der Computername, an der der Datenbankpfad angelegt ist.</param>
        /// <param name="dpid">[out] Initializiert mit <see langword="null"/>. Die DP-ID, unter welcher der Datenpfad in der ConfigDB zu finden ist.</param>
        /// <param name="recoverMode">
        /// Ein spezieller Wert, welcher ermöglichst Werte aus den Sperrdateien auszulesen
        /// während die Datenbasis gesperrt ist. 
        /// </param>
        public void GetDatapathInfos(string anyPath, string componentId, string dataCategory, out int index, out string machineName, out string dpid, bool recoverMode)
        {
            index = -1;
            machineName = null;
            dpid = null;

            var cdb = ConfigDBFactory.CreateConfigDBInstance();

            var dpPathInfo = cdb.GetAvailableDirectory(anyPath, componentId, dataCategory);
            if (null != dpPathInfo)
            {
                index = dpPathInfo.InternalIndex;
                // A missing machine name is reported as an empty string instead of null, so a
                // found path can be told apart from the null initial value.
                machineName = string.IsNullOrEmpty(dpPathInfo.MachineName) ? string.Empty : dpPathInfo.MachineName;
                // Any failure to read the id is swallowed, leaving dpid null while index and
                // machineName are still set.
                try
                {
                    // In recover mode the id is read from the lock file, so it can be obtained
                    // while the database is locked.
                    dpid = recoverMode ? dpPathInfo.GetId(CdbInfoFallback.ReadFromLockFile) : dpPathInfo.Id;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Ermittelt die DpInfo, so kann diese im GUI persistiert werden.
        /// </summary>
        /// <param name="anyPath">Der provisorische Pfad, der auch unscharf sein kann.</param>
        /// <param name="componentId">Die ComponentId, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="dataCategory">Der Datenkategoriename, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="index">[out] Initializiert mit -1. Der Index, der für diesen Datenpfad ermittelt wurde.</param>
        /// <param name="machineName">[out] Initializiert mit <see langword="null"/>. Der Computername, an der der Datenbankpfad angelegt ist.</param>
        /// <param name="dpid">[out] Initializiert mit <see langword="null"/>. Die DP-ID, unter welcher der Datenpfad in der ConfigDB zu finden ist.</param>
        public void GetDatapathInfos(string anyPath, string componentId, string dataCategory, out int index, out string machineName, out string dpid)
        {
            GetDatapathInfos(anyPath, componentId, dataCategory, out index, out machineName, out dpid, false);
        }

        /// <summary>
        /// Ermittelt die DpInfo, so kann diese im GUI persistiert werden.
        /// </summary>
        /// <param name="anyPath">Der provisorische Pfad, der auch unscharf sein kann.</param>
        /// <param name="componentId">Die ComponentId, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="dataCategory">Der Datenkategoriename, unter welchem der DP in der ConfigDB steht.</param>
        /// <param name="index">[out] Initializiert mit -1. Der Index, der für diesen Datenpfad ermittelt wurde.</param>
        /// <param name="machineName">[out] Initializiert mit <see langword="null"/>. Der Computername, an der der Datenbankpfad angelegt ist.</param>
        public void GetDatapathInfosWithoutDpId(string anyPath, string componentId, string dataCategory, out int index, out string machineName)
        {
            index = -1;
            machineName = null;

            var cdb = ConfigDBFactory.CreateConfigDBInstance();

            var dpPathInfo = cdb.GetAvailableDirectory(anyPath, componentId, dataCategory);
            if (null != dpPathInfo)
            {
                index = dpPathInfo.InternalIndex;
                // Like the overload with a dpid: empty string means found but with no machine, and
                // null means not found.
                machineName = string.IsNullOrEmpty(dpPathInfo.MachineName) ? string.Empty : dpPathInfo.MachineName;
            }
        }

        #endregion

        /// <summary>
        /// Ermittelt einen Datenpfad anhand der ComponentId, bereichsname, Maschinename und internalIndex
        /// </summary>
        /// <param name="componentId">Die ID der Products, wo das Datenverzeichnis angelegt werden soll.</param>
        /// <param name="dataCatName">Der Bereichsname des Datenverzeichnisses.</param>
        /// <param name="machine">Der Rechnername, wo die Datenverzeichnis angelegt werden soll.
        /// Bei <see langword="null"/> wird die lokale Maschine verwendet.</param>
        /// <param name="internalIndex">Der interne Index des zu löschenden Datenpfades.</param>
        private static IConfigAvailableDirectory GetAvailableDirectory(string componentId, string dataCatName,
            string machine, int internalIndex)
        {
            // This is the same index search as in the delete method. The first match wins, and
            // null means not found.
            IConfigDBBase cdb = ConfigDBFactory.CreateConfigDBInstance();
            if (!string.IsNullOrEmpty(machine))
            {
                cdb = ((IConfigDB)cdb).GetServerDB(machine);
            }

            var cDataCat = cdb.GetComponent(componentId).GetDataCategory(dataCatName);
            IConfigAvailableDirectory verfügbarerDatenpfad = null;
            var cAvailableDirecories = cDataCat.GetAvailableDirectories();
            foreach (var cAvailableDirecory in cAvailableDirecories)
            {
                if (cAvailableDirecory.InternalIndex == internalIndex)
                {
                    verfügbarerDatenpfad = cAvailableDirecory;
                    break;
                }
            }
            return verfügbarerDatenpfad;
        }

        /// <summary>
        /// Beschafft Data-Information vor dem Löschen.
        /// Dies ist nur als Workaround gefixt.
        /// </summary>
        /// <param name="dataCat">In dieser Datenkategorie wird der Datenpfad erwartet verfügbar zu sein.</param>
        /// <param name="verfügbarerDatenpfad">Der verfügbare Datenpfad.</param>
        /// <returns>Der zu finde selektierter Datenpfad, wenn nicht verfügbar, <see langword="null" />.</returns>
        private static IConfigSelectedDirectory GetSelectedBeforeDelete(IConfigDataCategory dataCat,
            IConfigAvailableDirectory verfügbarerDatenpfad)
        {
            IConfigSelectedDirectory secetectedDirectory = null;
            try
            {
                // If several selections match the path, the last one wins. A failure to enumerate
                // the selections yields null, so nothing is deselected.
                IConfigSelectedDirectory[] cSelectedDirecories = dataCat.GetSelectedDirectories();
                foreach (IConfigSelectedDirectory selectedDirecory in cSelectedDirecories)
                {
                    try
                    {
                        string path1 = selectedDirecory.AvailableDirectory.Path;
                        string path2 = verfügbarerDatenpfad.Path;
                        if (path1 != null && path2 != null && 0 == string.Compare(path1, path2, StringComparison.OrdinalIgnoreCase))
                        {
                            secetectedDirectory = selectedDirecory;
                        }
                    }
                    catch (ConfigException)
                    {
                        //wenn der Benutzer nicht berechtigt ist zu benutzen dann auch nicht zu deselektieren.
                    }
                }
            }
            catch
            {
            }
            return secetectedDirectory;
        }
    }
}
