using System;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Repräsentant des Datenspeichers
    /// Wegen der Connection auf den Server und der Unterscheidung von CLient-Server ist hier mehr Logik enthalten als in Infrastruktur-Descriptions.
    /// Einige der von MS World aus genutzen Datenstrukturen enthalten reine Informationen und ergeben überhaupt erst Sinn in der Verwaltung. Z.b. CLient connect, server browsing .. es sollten nur jeweils die vom Datenspeicherzugriff wirklich benötigen Infos genutzt werden .. dieser soll auf die anderen Ebenenen reagieren können und auch notfalls in Recovery wieder eine anständige Initialisierung vornehmen können
    /// </summary>
    internal class DaStorageDescriptor : DatabaseDescriptor
    {

        /// <summary>
        /// Every factory goes through this constructor, so IsStream starts false and no factory
        /// here ever sets it to true.
        /// </summary>
        private DaStorageDescriptor()
        {
            // immer initialisieren
            IsStream = false;
        }

        /// <summary>
        /// KDB-Kompatible API-Interface für den von uns direkt verwalteten Speicher
        /// </summary>
        public bool IsRegistryMachine
        {
            get;
            private set;
        }

        /// <summary>
        /// Datenspeicherung über die Ereignisse hinweg (NetSrv / ConfigDB bietet nur die Strukturen in Memory an, ist nicht Service)
        /// </summary>
        public bool IsStream
        {
            get;
            private set;
        }

        /// <summary>
        /// User-Registry - als Standard-Interface den sich der KDB-Worker üblicherweise spiegelt
        /// </summary>
        public bool IsRegistryUser
        {
            get;
            private set;
        }
        /// <summary>
        /// nächster Meilenstein ..
        /// </summary>
        public bool IsRegistryMachine64BitHive
        {
            get;
            private set;
        }
        /// <summary>
        /// Nativ von .NET unterstützte Hives
        /// HKLM\SOFTWARE\Classes für Registry@Classes - COM Components werden hier registriert, Bedeutung für ConfigDB aber nicht relevant
        /// </summary>
        public bool IsRegistryClassesRoot
        {
            get;
            private set;
        }

        /// <summary>
        /// Für die TestDB .. diese HIVE laufen mit einem invaliden Namen .. daher kein Namen für den Descriptor!
        /// HKEY_USERS\\DEFAULT for the local machine\system\services\local system account
        /// HKEY_USERS\\.DEFAULT for the local machine\accounts\administrator
        /// </summary>
        public bool IsRegistryUsers
        {
            get;
            private set;
        }

        /// <summary>
        /// For Test purposes we need a special implementation
        /// </summary>
        public bool IsAnyRegistryHive
        {
            // True for any plain registry target. The CDB machine, user, server and central
            // configuration kinds are excluded.
            get
            {
                return IsRegistryMachine || IsRegistryClassesRoot || IsRegistryMachine64BitHive || IsRegistryUser || IsRegistryUsers;
            }
        }

        /// <summary>
        /// <see cref="DatabaseDescriptor"/>
        /// </summary>
        public static DaStorageDescriptor CreateCdbMachineOrServerDescriptor(string ServerNameOrLocal)
        {
            DaStorageDescriptor result;
            if (string.IsNullOrEmpty(ServerNameOrLocal))
            {
                result = new DaStorageDescriptor();
                result.m_cdbMachine = true;
                result.m_Name = SystemHelpers.MachineNameCached;
            }
            else
            {
                result = CreateCdbServerDescriptor(ServerNameOrLocal);
            }
            return result;
        }

        /// <summary>
        /// <see cref="DatabaseDescriptor"/>
        /// </summary>
        public static DaStorageDescriptor CreateCdbMachineDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.m_cdbMachine = true;
            result.m_Name = SystemHelpers.MachineNameCached;
            return result;
        }

        /// <summary>
        /// <see cref="DatabaseDescriptor"/>
        /// </summary>
        public static DaStorageDescriptor CreateCdbUserDescriptor()
        {
            // The user name comes from the process environment and is used as the descriptor name.
            string username = Environment.UserName;     // .. CurrentUser.UserName geht nicht -> aktuellen User aus .NET Betrieb ziehen und vor allem auch an den Server durchreichen
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.m_cdbUser = true;
            result.m_Name = username;
            return result;
        }

        /// <summary>
        /// SPECIAL registry users
        /// </summary>
        public static DaStorageDescriptor CreateUsersDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.IsRegistryUsers = true;
            return result;
        }

        /// <summary>
        /// <see cref="DatabaseDescriptor"/>
        /// </summary>
        public static DaStorageDescriptor CreateCdbServerDescriptor(string sServerName)
        {
            DaStorageDescriptor result;
            // A name matching the virtual central configuration server name, in any case, is
            // redirected to the central configuration descriptor. A null name throws on Equals
            // unless it matches by reference first.
            if (sServerName == InternalVirtualCentralConfigurationServerName || sServerName.Equals(InternalVirtualCentralConfigurationServerName, StringComparison.OrdinalIgnoreCase))
            {
                result = CreateCdbCentralConfigurationDescriptor();
            }
            else
            {
                result = new DaStorageDescriptor();
                result.m_cdbServer = true;
                // Server names are stored in upper case. Equals also compares them ignoring case,
                // so "srv1" and "SRV1" are equal.
                result.m_Name = sServerName.ToUpperInvariant();
            }
            return result;
        }

        /// <summary>
        /// <see cref="DatabaseDescriptor"/>
        /// </summary>
        public static DaStorageDescriptor CreateCdbCentralConfigurationDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            FillInCdbCentralConfigurationDescriptor(result);
            // n.b. die ServerNamensgleichheit sollte immer gewährleistet werden .. daher InternalVirtualCentralConfigurationServerName
            return result;
        }

        /// <summary>
        /// Gateway Descriptor
        /// </summary>
        public static DaStorageDescriptor CreateRegistryUserDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.IsRegistryUser = true;
            return result;
        }

        /// <summary>
        /// access for native Classes Root in Registry (needed for AccessOriented Properties like ProgID or COM PP Bookkeeping only ::Registry::HKEY_CLASSES_ROOT)
        /// </summary>
        public static DaStorageDescriptor CreateRegistryClassesRootDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.IsRegistryClassesRoot = true;
            return result;
        }

        public static DaStorageDescriptor CreateRegistryUsers()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.IsRegistryUsers = true;
            return result;
        }

        /// <summary>
        /// <see cref="DatabaseDescriptor"/>
        /// </summary>
        /// <returns></returns>
        public static DaStorageDescriptor CreateRegistryMachineDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.IsRegistryMachine = true;
            return result;
        }

        public static DaStorageDescriptor CreateRegistryMachine64BitHiveDescriptor()
        {
            DaStorageDescriptor result = new DaStorageDescriptor();
            result.IsRegistryMachine64BitHive = true;
            return result;
        }

        #region Object Methods
        /// <summary>
        /// Adds the hash of every kind flag, plus the name hash when a name is set. Equal
        /// descriptors give equal hashes only where their names also match; Equals ignores the name
        /// outside server and stream kinds.
        /// </summary>
        public override int GetHashCode()
        {
            // braucht man für RegClassesRootHandling
            int hashcode = IsCdbMachine.GetHashCode() + IsCdbUser.GetHashCode() + IsRegistryClassesRoot.GetHashCode() + IsRegistryUsers.GetHashCode() + IsRegistryMachine.GetHashCode() + IsRegistryMachine64BitHive.GetHashCode() + IsRegistryUser.GetHashCode() + IsCdbCentralConfiguration.GetHashCode() + IsStream.GetHashCode();
            // PUBLIC-Hack für testing-coverage mit InternalTestCdbEntryConfiguration
            if (m_Name != null) { hashcode = hashcode + m_Name.GetHashCode(); }  // das ganze NULL-Handling ist hier in Summe wackelich ... aber eher Schwächen der Tests
            return hashcode;
        }

        public override string ToString()
        {
            // The order of checks decides the text when several flags are set; the first match
            // wins.
            if (IsCdbMachine)
            {
                return @"CDB_MACHINE";
            }
            else if (IsCdbUser)
            {
                return @"CDB_USER";
            }
            else if (IsRegistryUsers)
            {
                return @"REG_HkUSERS";
            }
            else if (IsRegistryClassesRoot)
            {
                return @"REG_CLASSES_ROOT";
            }
            else if (IsRegistryMachine)
            {
                return @"REG_MACHINE";
            }
            else if (IsRegistryMachine64BitHive)
            {
                return @"REG_MACHINE_64BIT";
            }
            else if (IsRegistryUser)
            {
                return @"REG_USER";
            }
            else if (IsCdbServer)
            {
                return "CDB_SERVER({0})".FormatInvariant(Name);
            }
            else if (IsCdbCentralConfiguration)
            {
                return InternalVirtualCentralConfigurationServerName;
            }
            else if (IsStream)
            {
                return "STREAM({0})".FormatInvariant(Name);
            }
            return "??? UNKNOWN ???";
        }

        /// <summary>
        /// Equal means the same set of kind flags. The name is compared, ignoring case, only for
        /// server and stream descriptors.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DaStorageDescriptor cast = obj as DaStorageDescriptor;
            if (cast == null)
            {
                // eigentlich unnütze Absicherung via Typensystem. Dies ist das einzige Objekt, das wir kennen
                return false;
            }

            if (IsCdbMachine != cast.IsCdbMachine)
            {
                return false;
            }
            if (IsCdbUser != cast.IsCdbUser)
            {
                return false;
            }
            if (IsRegistryUsers != cast.IsRegistryUsers)
            {
                return false;
            }
            if (IsRegistryClassesRoot != cast.IsRegistryClassesRoot)
            {
                return false;
            }
            if (IsRegistryMachine != cast.IsRegistryMachine)
            {
                return false;
            }
            if (IsRegistryMachine64BitHive != cast.IsRegistryMachine64BitHive)
            {
                return false;
            }
            if (IsRegistryUser != cast.IsRegistryUser)
            {
                return false;
            }
            if (IsStream != cast.IsStream)
            {
                return false;
            }
            if (IsCdbCentralConfiguration != cast.IsCdbCentralConfiguration)
            {
                return false;
            }

            // zweiter unschöner fall.. wg. leere Names bzw Fallabhängige Angabe des Namens im Descriptor
            if (IsCdbServer || IsStream)
            {
                // Name is expected to be non-null for server and stream descriptors; a null here
                // throws.
                if (Name.Equals(cast.Name, StringComparison.OrdinalIgnoreCase) == false)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }  // class DaStorageDescriptor
}
