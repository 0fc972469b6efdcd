using System;
using System.Runtime.InteropServices;
using Torderel.ConfigDB;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
    /// <summary>
    /// Basis-Funktionen für Zugriffe auf die ConfigDB. Diese Klasse ersetzt zusammen mit der Klasse CdbFacade, 
    /// sowie CdbFacadeVersion, die bereits in der CdbLowLevelAccessAx verwendeten Zugriffsfunktionen auf
    /// die ConfigDB. Während die drei anderen Klassen auf der Arbeitsplatzstation verwendet werden, liegt die Benutzung 
    /// von <see cref="CdbLowLevelAccessSlimAx"/> auf der .NET40-Plattform.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EAE47C05-12D1-45E8-B37E-F18E8390E369")]
    public class CdbLowLevelAccessSlimAx : ICdbLowLevelAccessSlimAx
    {
        #region Properties

        /// <summary>
        /// This is null before any Init method and after Close. Every access method checks it
        /// through CheckInitialized.
        /// </summary>
        private IConfigKey SectionKey { get; set; }
        private int SubRegion { get; set; }
        private bool IsInitialized
        {
            get { return null != SectionKey; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Schnapschuss von ComponentId + Subregions auf einmal.
        /// Methode die Verwendung der nächsten CdbLowLevelAccess-Methode initializiert.
        /// </summary>
        /// <param name="serverName">Name des Computers, auf dem der Zugriff erfolgt; ein <see langword="null"/> oder 
        /// leerer String steht für den lokalen Computer.</param>
        /// <param name="componentId">Der Product, auf welche zugriffen stehen soll.</param>
        /// <param name="subRegion">Die ungültige Codierung der Subregion (z.B. 2 für Win-Subkey).</param>
        public void InitAll(string serverName, string componentId, int subRegion)
        {
            // SubRegion is stored before the lookup, so a failed lookup still leaves the new value
            // visible in GetState.
            SubRegion = subRegion;

            IConfigComponent cCdbComponent;
            if (string.IsNullOrEmpty(serverName))
            {
                cCdbComponent = ConfigDBFactory.CreateConfigDBInstance().GetComponent(componentId);
            }
            else
            {
                cCdbComponent = ConfigDBFactory.CreateConfigDBInstance().GetServerDB(serverName).GetComponent(componentId);
            }

            // The legacy subregion number is mapped to a section, which is read at machine level
            // on the component.
            var sectionToRetrive = ConfigKeySectionMappings.GetSectionFromLegacySubregion(subRegion);
            SectionKey = cCdbComponent.GetAppSectionMachine(sectionToRetrive);
        }

        /// <summary>
        /// Schnapschuss von Subregions.
        /// Methode die Verwendung der nächsten CdbLowLevelAccess-Methode initializiert.
        /// </summary>
        /// <param name="serverName">Name des Computers, auf dem der Zugriff erfolgt; ein <see langword="null"/> oder 
        /// leerer String steht für den lokalen Computer.</param>
        /// <param name="subRegion">Die ungültige Codierung der Subregion (z.B. 2 für Win-Subkey).</param>
        public void InitSubRegion(string serverName, int subRegion)
        {
            SubRegion = subRegion;

            var sectionToRetrive = ConfigKeySectionMappings.GetSectionFromLegacySubregion(subRegion);
            // This reads the machine section of the whole database, without scoping it to a
            // component.
            if (string.IsNullOrEmpty(serverName))
            {
                SectionKey = ConfigDBFactory.CreateConfigDBInstance().GetAppSectionMachine(sectionToRetrive);
            }
            else
            {
                SectionKey = ConfigDBFactory.CreateConfigDBInstance().GetServerDB(serverName).GetAppSectionServer(sectionToRetrive);
            }
        }

        /// <summary>
        /// Schnapschuss von ComponentId + Subregions auf einmal.
        /// Methode die Verwendung der nächsten CdbLowLevelAccess-Methode initializiert.
        /// </summary>
        /// <param name="serverName">Name des Computers, auf dem der Zugriff erfolgt; ein <see langword="null"/> oder 
        /// leerer String steht für den lokalen Computer.</param>
        /// <param name="componentId">Der Product, auf welche zugriffen stehen soll.</param>
        /// <param name="subRegion">Die ungültige Codierung der Subregion (z.B. 2 für Win-Subkey).</param>
        public void InitComponentAndSubRegion(string serverName, string componentId, int subRegion)
        {
            SubRegion = subRegion;

            IConfigKey rootKey;

            if (string.IsNullOrEmpty(serverName))
            {
                rootKey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootLocal();
            }
            else
            {
                rootKey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootServer(serverName);
            }

            // This builds a path such as "Components\<componentId>\<sectionName>" below the local
            // or server root.
            var sectionToRetrive = ConfigKeySectionMappings.GetSectionNameFromLegacySubregion(subRegion);
            var completePath = string.Format("Components\\{0}\\{1}", componentId, sectionToRetrive);

            SectionKey = rootKey.GetKey(completePath);

            //Wegen des unterschiedlichen CI-Träger-Konzepts muss geguckt werden, ob unter dem Prod und Applogic-Section der Teilschlüssel vorhanden ist.
            // Falls nicht wird es auf die Component-Level, also wie bei Applogic-Section der Fall, -fallbacked.
            if (!SectionKey.ExistsKey(string.Empty))
            {
                // InitAll replaces SectionKey and sets SubRegion again to the same value.
                InitAll(serverName, componentId, subRegion);
            }
        }

        /// <summary>
        /// Entfernt einen Entry (Wert) unter dem ersten Teilschlüssel, der im ersten Schritt geöffnet wird.
        /// </summary>
        /// <param name="subKeyPath">Der Unter-Schlüsselpfad, in dem der Entry gelöscht werden soll.</param>
        /// <param name="entryName">Der Name des Eintrags, das gelöscht werden soll.</param>
        /// <param name="ignoreNotExistence">Wenn <see langword="true"/>, dann wird bei nicht-exisitierenden Einträgen
        /// keine Ausnahme geworfen.</param>
        public void DeleteEntry(string subKeyPath, string entryName, bool ignoreNotExistence)
        {
            CheckInitialized();
            var subKey = SectionKey.GetKey(subKeyPath);
            // With ignoreNotExistence false, the entry is always removed and any missing key or
            // entry surfaces as the store's own error. With true, removal happens only if both the
            // key and the entry exist.
            var throwNotExistence = !ignoreNotExistence || subKey.ExistsKey(string.Empty);
            if (throwNotExistence)
            {
                throwNotExistence = !ignoreNotExistence || subKey.ExistsEntry(entryName);
                if (throwNotExistence)
                {
                    subKey.RemoveEntry(entryName);
                }
            }
        }

        /// <summary>Entfernt eine gesamte Schlüsselstruktur.</summary>
        /// <param name="subKeyPath">Der Pfad, einschließlich der Unterschlüssel, der entsprechend entfernt wird.</param>
        /// <param name="ignoreNotExistence">Wenn <see langword="true"/>, dann wird bei nicht-exisitierenden Einträgen
        /// keine Ausnahme geworfen.</param>
        public void DeleteKey(string subKeyPath, bool ignoreNotExistence)
        {
            CheckInitialized();
            // The same rule applies as in DeleteEntry. Only an ignored, missing key skips the
            // removal.
            var throwNotExistence = !ignoreNotExistence || SectionKey.ExistsKey(subKeyPath);
            if (throwNotExistence)
            {
                SectionKey.RemoveKey(subKeyPath);
            }
        }

        /// <summary>
        /// Liest eine Stringeintrag aus der ConfigDB.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <returns>Der Wert, bzw. <see langword="null"/> wenn der Wert leer ist.</returns>
        public string GetStringEntry(string subKeyPath, string entryName)
        {
            CheckInitialized();

            var subkey = SectionKey.GetKey(subKeyPath);
            var entry = subkey.GetEntry(entryName);
            // A missing or empty value comes back as null, and no type check is made.
            if (null == entry.Value)
            {
                return null;
            }

            if (entry.Value is string)
            {
                return entry.Value as string;
            }

            // Bei Stringtypen Mismatches.
            var specializedException = new CdbErrorTypeMismatchString(this);
            throw new ConfigException(specializedException);
        }

        /// <summary>
        /// Liest ein Dword-Eintrag aus der ConfigDB
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <returns>Der Wert.</returns>
        public uint GetDwordEntry(string subKeyPath, string entryName)
        {
            CheckInitialized();

            var subkey = SectionKey.GetKey(subKeyPath);
            var entry = subkey.GetEntry(entryName);
            // A null value also fails this test, so a missing DWORD throws a type mismatch instead
            // of returning 0.
            if (entry.Value is uint)
            {
                return (uint)entry.Value;
            }

            // Bei Dwordtypen Mismatches.
            var specializedException = new CdbErrorTypeMismatchDword(this);
            throw new ConfigException(specializedException);
        }

        /// <summary>
        /// Liest ein Binary-Eintrag aus der ConfigDB
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <returns>Der Wert.</returns>
        public object GetBinaryEntry(string subKeyPath, string entryName)
        {
            CheckInitialized();

            var subkey = SectionKey.GetKey(subKeyPath);
            var entry = subkey.GetEntry(entryName);

            // No type check is made here. The caller receives whatever object is stored, including
            // null.
            return entry.Value;
        }

        /// <summary>
        /// Schreibt eine Stringeintrag in der ConfigDB.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param> 
        /// <param name="entryValue">Der zu schreibende Wert.</param> 
        public void SetStringEntry(string subKeyPath, string entryName, string entryValue)
        {
            // All three setters share SetEntry, so the stored type is the runtime type of the
            // value passed in.
            SetEntry(subKeyPath, entryName, entryValue);
        }

        /// <summary>
        /// Schreibt einen Dword-Eintrag in der ConfigDB.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <param name="entryValue">Der zu schreibende Wert.</param>
        public void SetDwordEntry(string subKeyPath, string entryName, uint entryValue)
        {
            SetEntry(subKeyPath, entryName, entryValue);
        }

        /// <summary>
        /// Schreibt einen binären (System.Byte[]) Eintrag in der ConfigDB.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <param name="entryValue">Der zu schreibende Wert.</param>
        public void SetBinaryEntry(string subKeyPath, string entryName, object entryValue)
        {
            SetEntry(subKeyPath, entryName, entryValue);
        }

        /// <summary>
        /// Ermittelt, ob unter angegebenem relativen Pfad ein Schlüssel existiert.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des testenden Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        public bool ExistsKey(string subKeyPath)
        {
            CheckInitialized();

            return SectionKey.ExistsKey(subKeyPath);
        }

        /// <summary>
        /// Ermittelt, ob unter angegebenem relativen Pfad ein Schlüssel mit dem angegebenen Entry existiert.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des testenden Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der zu überprüfende Entry-Key.</param>
        public bool ExistsEntry(string subKeyPath, string entryName)
        {
            // Checking first keeps GetKey from being called on a missing key. An uninitialized
            // accessor still throws through ExistsKey.
            if (ExistsKey(subKeyPath))
            {
                var subkey = SectionKey.GetKey(subKeyPath);
                return subkey.ExistsEntry(entryName);
            }

            return false;
        }

        /// <summary>
        /// Liefert die Anzahl der direkt untergeordneten Schlüssel unter dem ersten 
        /// Teilschlüssel, der im ersten Schritte geöffnet worden ist.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des testenden Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        public int GetKeyCount(string subKeyPath)
        {
            CheckInitialized();

            // The cast assumes the concrete ConfigKey type, because the counting members are used
            // on that class and not on the interface.
            var subKey = (ConfigKey)SectionKey.GetKey(subKeyPath);
            return subKey.GetKeyNames().Length;
        }

        /// <summary>
        /// Liefert die Anzahl der direkt untergeordneten Entries unter dem ersten 
        /// Teilschlüssel, der im ersten Schritte geöffnet worden ist.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des testenden Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        public int GetEntryCount(string subKeyPath)
        {
            CheckInitialized();

            var subKey = (ConfigKey)SectionKey.GetKey(subKeyPath);
            return subKey.GetEntrieNames().Length;
        }

        /// <summary>
        /// Liest eine Stringeintrag aus der ConfigDB.
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <param name="entryValue">Der Wert.</param>
        public bool TryGetStringEntry(string subKeyPath, string entryName, out string entryValue)
        {
            CheckInitialized();

            var subKey = SectionKey.GetKey(subKeyPath);
            var entry = subKey.GetEntry(entryName);

            object tmpEntryValue;
            // retValue comes from the store, while a non-null value of the wrong type always
            // throws whatever retValue is.
            var retValue = entry.TryGetValue(out tmpEntryValue);

            if (null == tmpEntryValue)
            {
                entryValue = null;
            }
            else
            {
                if (tmpEntryValue is string)
                {
                    entryValue = tmpEntryValue as string;
                }
                else
                {
                    // Bei Stringtypen Mismatches.
                    var specializedException = new CdbErrorTypeMismatchString(this);
                    throw new ConfigException(specializedException);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Liest ein Dword-Eintrag aus der ConfigDB
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <param name="entryValue">Der Wert.</param>
        /// <returns>Der Wert.</returns>
        public bool TryGetDwordEntry(string subKeyPath, string entryName, out uint entryValue)
        {
            CheckInitialized();

            var subkey = SectionKey.GetKey(subKeyPath);
            var entry = subkey.GetEntry(entryName);

            var hasValue = entry.TryGetValue(out var tmpEntryValue);
            // Unlike the string variant, a null value throws here too, so a true return always
            // comes with a value.
            if (null != tmpEntryValue && tmpEntryValue is uint)
            {
                entryValue = (uint)tmpEntryValue;
            }
            else
            {
                // Bei Dwordtypen Mismatches.
                var specializedException = new CdbErrorTypeMismatchDword(this);
                throw new ConfigException(specializedException);
            }
            return hasValue;
        }

        /// <summary>
        /// Liest ein Binary-Eintrag aus der ConfigDB
        /// </summary>
        /// <param name="subKeyPath">Der Pfad des Schlüssels, ausgehend vom initialisierten Schlüssel.</param>
        /// <param name="entryName">Der Name des zu liefernden Schlüssels.</param>
        /// <param name="entryValue">Der Wert.</param>
        /// <returns></returns>
        public bool TryGetBinaryEntry(string subKeyPath, string entryName, out byte[] entryValue)
        {
            CheckInitialized();

            var subkey = SectionKey.GetKey(subKeyPath);
            var entry = subkey.GetEntry(entryName);

            var hasValue = entry.TryGetValue(out var tmpEntryValue);
            // This is the same rule as for DWORDs: a null value or a value that is not a byte
            // array throws a binary mismatch.
            if (null != tmpEntryValue && tmpEntryValue is byte[])
            {
                entryValue = (byte[])tmpEntryValue;
            }
            else
            {
                // Bei Binärtypen Mismatches.
                var specializedException = new CdbErrorTypeMismatchBinary(this);
                throw new ConfigException(specializedException);
            }
            return hasValue;
        }

        /// <summary>
        /// Liefert die letzte angewendete Argumentation des Zugriffobjektes via Initilize-Funktionen.
        /// </summary>
        /// <param name="baseKey">[out] Der Schlüssel, unter was gesucht wird.</param>
        /// <param name="serverName">[out] Der Computername, in wessen Geltungsbereich der Schlüssel liegt.</param>
        /// <param name="subRegion">[out] Die Subregion.</param>
        public void GetState(out string baseKey, out string serverName, out int subRegion)
        {
            // After Close, or before any Init, this reports empty strings and SubRegion 0.
            baseKey = IsInitialized ? ((ConfigKey)SectionKey).CompleteKeyPath : string.Empty;
            serverName = IsInitialized ? SectionKey.MachineName : string.Empty;
            subRegion = SubRegion;
        }

        /// <summary>
        /// Schließt den Zugriff.
        /// Wenn nach einer Initialisierungsmethode diese Methode aufgerufen und ein lesender/schreibender Zugriff zu machen versucht wird, dann wird danach eine Ausnahme geworfen.
        /// </summary>
        public void Close()
        {
            // After this, every access method throws until an Init method is called again.
            SubRegion = 0;
            SectionKey = null;
        }

        #endregion Methodes

        #region Helpers 

        private void SetEntry(string subKeyPath, string entryName, object entryValue)
        {
            CheckInitialized();

            var subkey = SectionKey.GetKey(subKeyPath);
            IConfigEntry entry = subkey.GetEntry(entryName);
            entry.Value = entryValue;
        }

        private void CheckInitialized()
        {
            if (!IsInitialized)
            {
                // This is thrown as a ConfigException, so COM callers see it like any other
                // database error.
                var specializedException = new CdbErrorGeneralError(this,
                    "Die Schnittstele ist nicht initialisiert! Bitte eine der Init-Methoden (InitAll, InitSubRegion" +
                    " oder InitComponentAndSubRegion) aufrufen, bevor man eine der Methoden aufgerufen wird.");
                throw new ConfigException(specializedException);
            }
        }
        #endregion
    }
}
