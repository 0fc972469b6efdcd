using System;

using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Registry;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Klasse zum Verarbeiten ConfigDB-URIs.
    /// 
    /// Unterstützt handwerklich einfache URIs:
    /// cdb://server/CurrentUser\Produkt\Common
    /// cdb://local/Current_User\Produkt\Common
    /// cdb://user/Produkt\Test\Pk_CdbClientReplication
    /// ded://c:/test.dxi/Produkt\secondmachine
    /// reg://user/HKCU\Software\Produkt\Programmverzeichnis
    /// reg://local/HKLM\Software\Produkt\Einstellungen
    /// 
    /// Sonderzeichen in der URI müssen URI-konform escaped werden.
    /// 
    /// Aufbau:
    /// scheme://[username:password@]DomainName|MachineName[:TCP Port]/Bereichsdaten
    /// Handwerklich ein vereinfachte URI. In den Bereichsdaten darf kein Query und kein Fragment enthalten sein.
    /// Für die KonfigDB implementierte Eigenheiten:
    /// Statt User@ oder User:Password@ erkennt das Parsing user als reservierten Host-Namen. Das Passwort bleibt
    /// unberücksichtigt.
    /// Die ConfigDB nutzt die Ports, um die StorageHandlerTypen zu übergeben. (10: Stream, 20: Interop, 30: NativeNetAPI,
    /// 40: Fake-Interop; die letzte Ziffer bestimmt die View)
    /// </summary>
    internal class UriToConfigKey
    {
        private const string localToken = "local";
        private const string userToken = "user";
        private const string cdbScheme = "cdb";
        private const string regScheme = "reg";
        private const string dedScheme = "ded";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="uriAsString">zu parsende URI als String</param>
        /// <exception cref="System.ArgumentException">Die URI ist ungültig.</exception>
        public UriToConfigKey(string uriAsString)
        {
            Path = string.Empty;
            // -1 means no port was given; System.Uri reports -1 for unknown schemes without a
            // port.
            StorageHandlerPort = -1;
            Host = string.Empty;
            Storage = string.Empty;

            int index = uriAsString.IndexOf("$$CCS", StringComparison.OrdinalIgnoreCase);

            if(6 == index)
            {
                string modified = uriAsString.Substring(0, index) + "CCS-CCS-CCS" + uriAsString.Substring(index + 5);

                uriAsString = modified;
            }

            // Quotes are removed so quoted paths from command lines or settings still parse.
            string uriToParse = uriAsString.Replace("\"", string.Empty);
            Uri newUri = new Uri(uriToParse);
            Host = newUri.Host.ToLowerInvariant();
            Storage = newUri.Scheme.ToLowerInvariant();
            // Unescaping turns %20 and the like back into characters before the path is
            // normalized, e.g. "/Produkt%20A/Common/" becomes "Produkt A\Common".
            string unescapedPathAndQuery = Uri.UnescapeDataString(newUri.PathAndQuery);
            Path = Normalize(unescapedPathAndQuery);
            StorageHandlerPort = newUri.Port;
            // Checked last, so an unsupported scheme throws ArgumentException only after parsing
            // succeeded.
            ValidateScheme();
        }

        /// <summary>
        /// Wandelt eine URI, die bereits im Konstruktor geladen wurde, in ein ConfigKey um.
        /// </summary>
        /// <returns>ConfigKey, das aus dieser URI erstellt wurde.</returns>
        /// <exception cref="System.ArgumentException">Die URI ist ungültig, die Schemas/Bereiche "ded", "cdb" oder "reg" werden nicht unterstützt, auf Server wird keine Registry unterstützt</exception>
        public IConfigKey Convert()
        {
            // A URI with a port selects an explicit storage handler; only without a port is the
            // default lookup used.
            return CreateConfigKeyByPort() ?? CreateConfigKey();
        }

        private void ValidateScheme()
        {
            bool isValidScheme = false;

            isValidScheme |= IsRegScheme;
            isValidScheme |= IsCdbScheme;
            isValidScheme |= IsDedScheme;

            if(!isValidScheme)
            {
                throw new ArgumentException("Es werden nur die Schemas/KonfigDB-Bereiche reg, ded oder cdb unterstützt. Übergebener Bereich: " + Storage);
            }
        }

        /// <summary>
        /// Erzeugt ein ConfigKey aus einer ConfigDB-URI.
        /// </summary>
        /// <returns>ConfigKey, das aus dieser URI erstellt wurde.</returns>
        /// <exception cref="System.ArgumentException">Die URI ist ungültig, die Schemas/Bereiche "ded", "cdb" oder "reg" werden nicht unterstützt, auf Server wird keine Registry unterstützt</exception>
        private IConfigKey CreateConfigKey()
        {
            // Rules out reg with any host other than local or user.
            if(IsRegScheme && IsServerHost)
            {
                throw new ArgumentException("Registry-Zugriffe auf Server werden nicht unterstützt.");
            }

            if(IsDedScheme)
            {
                throw new ArgumentException("Import/Export-Dateien werden nicht unterstützt.");
            }

            // Gültige URI
            string host = Host;

            // local and user are reserved tokens, not machine names, so they mean local access
            // with an empty host.
            if(IsLocalHost || IsUserHost)
            {
                // Das bezeichnet einen lokalen Zugriff
                host = string.Empty;
            }

            IConfigKey configKeyFromURI = null;

            // Spezielle Abbildung für die zentrale Konfiguration
            if(host.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "CCS-CCS-CCS")
            {
                configKeyFromURI = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration();
            }
            else
            {
                if(IsCdbScheme)
                {
                    // Die Konfigurationsdatenbank ist gemeint.
                    if(IsUserHost)
                    {
                        configKeyFromURI = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCurrentUser();
                    }
                    else if(IsLocalHost)
                    {
                        configKeyFromURI = ConfigDBFactory.CreateConfigDBInternInstance().GetRootLocal();
                    }
                    else if(IsServerHost)
                    {
                        configKeyFromURI = ConfigDBFactory.CreateConfigDBInternInstance().GetRootServer(host);
                    }
                }

                if(IsRegScheme)
                {
                    if(IsUserHost)
                    {
                        configKeyFromURI = ConfigDBFactory.CreateRegistryInstance().GetKey(RegistrySection.CurrentUser);
                    }
                    else
                    {
                        configKeyFromURI = ConfigDBFactory.CreateRegistryInstance().GetKey(RegistrySection.LocalMachine);
                    }
                }

                // Reached for a cdb URI with an empty host; a custom storage is created for it.
                if(null == configKeyFromURI)
                {
                    ConfigKeyLocation configKeyLocation = ConfigKeyLocation.FromMachine;
                    if(IsLocalHost)
                    {
                        configKeyLocation = ConfigKeyLocation.Local;
                    }

                    if(IsUserHost)
                    {
                        configKeyLocation = ConfigKeyLocation.CurrentUser;
                    }

                    ILowLevelAccess lowLevelAccess = DaStorageFactoryUniversal.GetManagedStorage(host, IsCdbScheme, IsUserHost, DataAccess.StorageType.WriteStorage);
                    configKeyFromURI = ConfigKey.InternalCreateConfigKeyCustomStorage(lowLevelAccess, configKeyLocation, host);
                }
            }

            // Das Weiterreichen des Keys
            if(null != configKeyFromURI)
            {
                // An empty path returns the root key itself.
                if(Path.Length > 0)
                {
                    configKeyFromURI = configKeyFromURI.GetKey(Path);
                }
            }

            return configKeyFromURI;
        }

        /// <summary>
        /// Setzt die View für den entsprechenden DaStorageHandler.
        /// </summary>
        /// <param name="viewBehavour">viewBehavour</param>
        /// <param name="currentDaStorageHandler">currentDaStorageHandler</param>
        private static void SetViewBehaviour(int viewBehavour, DaStorageHandlerSetingsBase currentDaStorageHandler)
        {
            // Digits 0 and 5 to 9 leave the view unchanged.
            switch(viewBehavour)
            {
                case 1: // None
                    currentDaStorageHandler.UseViewNone = true;
                    break;

                case 2: // Local
                    currentDaStorageHandler.UseViewLocal = true;
                    break;

                case 3: // User
                    currentDaStorageHandler.UseViewUser = true;
                    break;

                case 4: // Server
                    currentDaStorageHandler.UseViewServer = true;
                    break;
            } // switch
        }

        /// <summary>
        /// Erzeugt ein ConfigKey aus einer ConfigDB-URI.
        /// </summary>
        /// <returns>ConfigKey oder <c>null</c>, falls die URI keinen Port enthält</returns>
        /// <exception cref="System.ArgumentException">Der über den Port angegebene StorageHandler wird nicht unterstützt</exception>
        private IConfigKey CreateConfigKeyByPort()
        {
            IConfigKey configKeyFromURI = null;

            if(!IsStorageHandlerPort)
            {
                return configKeyFromURI;
            }

            // Works on a clone, so the port-based settings affect only this key, not the shared
            // descriptor.
            DaStorageHandlerDescriptor daStorageHandlerDescriptor = DaStorageHandlerDescriptor.GetACloneFromTheOneAndOnly();

            // Der View wird durch die letzte Ziffer ausgedrückt
            int viewBehavour = StorageHandlerPort % 10;

            // Der Zahlenwert wird ohne die letze Ziffer ausgedrückt
            int useStorageBehavour = StorageHandlerPort - viewBehavour;

            // Ports below 10 or 50 and above, e.g. 5 or 55, throw; a valid tens digit with an
            // unsupported host/scheme combination changes nothing and falls through.
            switch(useStorageBehavour)
            {
                // Spezielle Storage Handler erzwingen durch Endung von Stream = 10, Interop Api = 20, Native Net API = 30 oder Fake Interop Api = 40.
                case 10: // Stream

                    // Von der Klassenstruktur her ist das Sauberer zu implementieren. Aber einzelne Storage Handler per Konstruktor mit Parameter reinzudrücken führt
                    // in das Henne-Ei-Problem für ein Config-Objekt.
                    if(IsServerHost)
                    {
                        daStorageHandlerDescriptor.cdbServerDaStorageHandle.UseStream = true;
                        SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbServerDaStorageHandle);
                    }

                    if(IsLocalHost)
                    {
                        daStorageHandlerDescriptor.cdbMachineDaStorageHandler.UseStream = true;
                        SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbMachineDaStorageHandler);
                    }

                    if(IsUserHost)
                    {
                        daStorageHandlerDescriptor.cdbUserDaStorageHandler.UseStream = true;
                        SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbUserDaStorageHandler);
                    }

                    break;
                case 20: // Interop Api
                    if(IsServerHost)
                    {
                        daStorageHandlerDescriptor.cdbServerDaStorageHandle.UseInterop = true;
                        SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbServerDaStorageHandle);
                    }

                    if(IsLocalHost)
                    {
                        if(IsCdbScheme)
                        {
                            daStorageHandlerDescriptor.cdbMachineDaStorageHandler.UseInterop = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbMachineDaStorageHandler);
                        }

                        if(IsRegScheme)
                        {
                            daStorageHandlerDescriptor.registryMachineDaStorageHandler.UseInterop = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.registryMachineDaStorageHandler);
                        }
                    }

                    if(IsUserHost)
                    {
                        if(IsCdbScheme)
                        {
                            daStorageHandlerDescriptor.cdbUserDaStorageHandler.UseInterop = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbUserDaStorageHandler);
                        }

                        if(IsRegScheme)
                        {
                            daStorageHandlerDescriptor.registryUserDaStorageHandler.UseInterop = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.registryUserDaStorageHandler);
                        }
                    }

                    break;
                case 30: // Native Net API
                    if(IsLocalHost)
                    {
                        if(IsCdbScheme)
                        {
                            daStorageHandlerDescriptor.cdbMachineDaStorageHandler.UseNativeNetApi = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbMachineDaStorageHandler);
                        }

                        if(IsRegScheme)
                        {
                            daStorageHandlerDescriptor.registryMachineDaStorageHandler.UseNativeNetApi = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.registryMachineDaStorageHandler);
                        }
                    }

                    if(IsUserHost)
                    {
                        if(IsCdbScheme)
                        {
                            daStorageHandlerDescriptor.cdbUserDaStorageHandler.UseNativeNetApi = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbUserDaStorageHandler);
                        }

                        if(IsRegScheme)
                        {
                            daStorageHandlerDescriptor.registryUserDaStorageHandler.UseNativeNetApi = true;
                            SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.registryUserDaStorageHandler);
                        }
                    }

                    break;
                case 40: // Fake Interop Api
                    if(IsLocalHost && IsCdbScheme)
                    {
                        daStorageHandlerDescriptor.cdbMachineDaStorageHandler.UseInteropFake = true;
                        SetViewBehaviour(viewBehavour, daStorageHandlerDescriptor.cdbMachineDaStorageHandler);
                    }
                    // Andere Kombinationen werden hier nicht unterstützt.

                    break;
                default:
                    throw new ArgumentException("StorageHandler " + StorageHandlerPort.ToString() + " wird nicht unterstützt.");
            }

            // Stays null for a reg URI on a server host or for ded; that null is passed on to the
            // factory.
            DaStorageDescriptor daStorageDescriptor = null;

            if(IsCdbScheme)
            {
                if(IsServerHost)
                {
                    daStorageDescriptor = DaStorageDescriptor.CreateCdbServerDescriptor(Host);
                }

                if(IsLocalHost)
                {
                    daStorageDescriptor = DaStorageDescriptor.CreateCdbMachineDescriptor();
                }

                if(IsUserHost)
                {
                    daStorageDescriptor = DaStorageDescriptor.CreateCdbUserDescriptor();
                }
            }

            if(IsRegScheme)
            {
                if(IsLocalHost)
                {
                    daStorageDescriptor = DaStorageDescriptor.CreateRegistryMachineDescriptor();
                }

                if(IsUserHost)
                {
                    daStorageDescriptor = DaStorageDescriptor.CreateRegistryUserDescriptor();
                }
            }

            LowLevelDualAccess lowLevelDualAccess = DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.GetLowLevelAccessDataTyped(daStorageDescriptor, daStorageHandlerDescriptor, DataAccess.StorageType.WriteStorage);

            ConfigKeyLocation configKeyLocation = ConfigKeyLocation.FromMachine;
            if(IsLocalHost)
            {
                configKeyLocation = ConfigKeyLocation.Local;
            }

            if(IsUserHost)
            {
                configKeyLocation = ConfigKeyLocation.CurrentUser;
            }

            // Unlike the portless path, Host is passed unchanged here, so local and user stay as
            // the literal tokens.
            configKeyFromURI = ConfigKey.InternalCreateConfigKeyCustomStorage(lowLevelDualAccess, configKeyLocation, Host);

            // Das Weiterreichen des Keys
            if(null != configKeyFromURI)
            {
                // "*" stands for the root key, the same as an empty path.
                if((Path.Length > 0) && (string.Compare(Path, "*", StringComparison.Ordinal) != 0))
                {
                    configKeyFromURI = configKeyFromURI.GetKey(Path);
                }
            }

            return configKeyFromURI;
        }

        private static string Normalize(string path)
        {
            // Trailing slashes are removed first so a path made only of slashes becomes empty, the
            // root key.
            string trimmedLastSlash = path.TrimEnd('\\', '/');

            if(trimmedLastSlash.StartsWith("/", StringComparison.Ordinal))
            {
                return trimmedLastSlash.Substring(1).Replace("/", @"\");
            }

            if(trimmedLastSlash.StartsWith(@"\", StringComparison.Ordinal))
            {
                return trimmedLastSlash.Substring(1).Replace("/", @"\");
            }

            return trimmedLastSlash.Replace("/", @"\");
        }

        /// <summary>
        /// Unterstützt diese URI die Angabe eines Ports, in welchem der Storage Handler kodiert ist.
        /// </summary>
        private bool IsStorageHandlerPort
        {
            get { return !(-1 == StorageHandlerPort); }
        }

        #pragma warning disable 1591

        private bool IsLocalHost
        {
            get
            {
                if(string.IsNullOrEmpty(Host))
                {
                    return false;
                }

                return string.Compare(Host, localToken, StringComparison.Ordinal) == 0;
            }
        }

        private bool IsUserHost
        {
            get
            {
                if(string.IsNullOrEmpty(Host))
                {
                    return false;
                }

                return string.Compare(Host, userToken, StringComparison.Ordinal) == 0;
            }
        }

        private bool IsServerHost
        {
            get
            {
                if(string.IsNullOrEmpty(Host))
                {
                    return false;
                }

                return !((string.Compare(Host, userToken, StringComparison.Ordinal) == 0) || (string.Compare(Host, localToken, StringComparison.Ordinal) == 0));
            }
        }

        private bool IsDedScheme
        {
            get { return Storage == dedScheme; }
        }

        private bool IsCdbScheme
        {
            get { return Storage == cdbScheme; }
        }

        private bool IsRegScheme
        {
            get { return Storage == regScheme; }
        }

        private string Storage { get; set; }

        private string Host { get; set; }

        private int StorageHandlerPort { get; set; }

        private string Path { get; set; }

        #pragma warning restore 1591
    }
}
