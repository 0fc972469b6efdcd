using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal class DpUniqness
    {
        private readonly DatatypeDirPath newDataPath;
        private readonly List<IConfigAvailableDirectory> availDirs;

        public static DpUniqness Check(
            DatatypeDirPath datapathToCreate,
            IConfigAvailableDirectory[] currentAvailableDirectories)
        {
            var u = new DpUniqness(datapathToCreate, currentAvailableDirectories);
            u.CheckUniqueness();
            return u;
        }

        private DpUniqness(DatatypeDirPath datapathToCreate, IConfigAvailableDirectory[] currentAvailableDirectories)
        {
            this.newDataPath = datapathToCreate;
            this.availDirs = new List<IConfigAvailableDirectory>();
            this.availDirs.AddRange(currentAvailableDirectories);
        }

        public IConfigAvailableDirectory SameAvailDirInList { get; private set; }

        public bool IsAllreadyInList => this.SameAvailDirInList != null;

        /// <summary>
        /// Returns -1 when no matching directory was found.
        /// </summary>
        public short IndexOfDatapathAlreadyInList
        {
            get
            {
                if (!this.IsAllreadyInList)
                {
                    return -1;
                }

                return this.SameAvailDirInList.InternalIndex;
            }
        }

        public string UncPathToCreateAfterCheck { get; private set; }

        /// <summary>
        /// Order matters: an exact path match wins, and only then are IP or FQDN forms mapped onto
        /// a known server.
        /// </summary>
        private void CheckUniqueness()
        {
            //(1) ToUpper-beachten
            this.SameAvailDirInList = this.GetSamePathByStringCompare(this.newDataPath);

            if (this.SameAvailDirInList == null)
            {
                this.SameAvailDirInList = this.CheckForNetbiosOrIPDublicates();
            }

            if (this.SameAvailDirInList == null)
            {   //Wirklich neues Verzeichnis

                // The path to create is uppercased, so callers always get an uppercase UNC path.
                this.UncPathToCreateAfterCheck = this.newDataPath.GetUncOrMap().ToUpper();
                return; 
            }

            // For a duplicate, the stored path is returned instead of the requested spelling.
            this.UncPathToCreateAfterCheck = this.SameAvailDirInList.PathDnc.ToUpper();
        }

        /// <summary>
        /// Only an IP or FQDN in the new path is rewritten, and only when the first stored entry
        /// uses a plain name.
        /// </summary>
        public IConfigAvailableDirectory CheckForNetbiosOrIPDublicates()
        {
            //Der neunen Servernamen können auch IP-Adressen und FQDN sein (Netbios-Namen werden hier ignoriert)

            if (this.availDirs.Count > 0 && IsNameIPAddressOrFqdn(this.newDataPath.GetMachine()))
            {
                //Server der allerersten Config-Zeile verwenden
                var firstEntry = new DatatypeDirPath(this.availDirs[0].PathDnc);
                string firstServer = firstEntry.GetMachine();
                //Prüfen ob der ERSTE Eintrag keine IP oder ip ist
                if (!IsNameIPAddressOrFqdn(firstServer))
                {   //Nimm auf den neuen Serverpfad um und vergleiche. 
                    var newDataPath = this.newDataPath.ChangeServerName(firstServer);
                    return this.GetSamePathByStringCompare(newDataPath);
                }
            }

            return null;
        }


        public IConfigAvailableDirectory GetSamePathByStringCompare(DatatypeDirPath newPath)
        {
            foreach (IConfigAvailableDirectory av in this.availDirs)
            {
                bool eq = string.Compare(newPath.GetUncOrMap(), av.PathDnc, StringComparison.OrdinalIgnoreCase) == 0;
                if (eq)
                {
                    return av;
                }
            }

            return null;
        }

        private static bool IsNameIPAddressOrFqdn(string serverName)
        {
            if (string.IsNullOrWhiteSpace(serverName))
            {
                return false;
            }

            return serverName.Contains(".");
        }

        public void ThrowExceptionIfAllreadyInList()
        {
            if (this.IsAllreadyInList)
            {
                var e = new CdbErrorPathAlreadyInList(
                    this,
                    this.SameAvailDirInList.PathDnc,
                    this.SameAvailDirInList.InternalIndex.ToString(CultureInfo.InvariantCulture));

                throw new ConfigException(e);
            }
        }
    }
}
