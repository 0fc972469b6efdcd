namespace Torderel.ConfigDB.InternalSettings
{
  using System;
  using System.Linq;

  using Torderel.ConfigDB.Datatypes;
  using Torderel.ConfigDB.DataAccess;
  using Torderel.ConfigDB.Helpers.SidHelpers;
  using DataStorage;
  using Torderel.ConfigDB.Logging;
  using Torderel.ConfigDB.ServiceCalls;
  using Torderel.ConfigDB.ServiceCallSystem;
  using System.Collections.Generic;
  using System.Security.Principal;
  using System.Diagnostics.CodeAnalysis;

  using Torderel.ConfigDB.BusinessLogic;

  internal partial class InternalSettingsTyped : InternalSettings, IServiceCallTarget
  {
    #region A Const readonly -> No Settings
    #endregion A
    #region B Properties
    #region BStorageHandler
    //##REGION InternalSettingsTypedBStorageHandler
    #region StorageHandler
    #region TYPED --> ABSTRACT AREA -> "Settings are implemented here!"
    [ConfigSettingInfo("CdbLocalStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi, "StorageHandler", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandler der maschinenspezifische KonfigDB. Gültige Werte sind UseNone = 0, UseStream = 1, UseInterop = 2, UseNativeDotnetRegApi = 3, UseInteropFake = 4")]
    public DaStorageHandleEnum CdbLocalStorageHandler
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("CdbLocalStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi);

        // The stored number is cast without a range check. A value outside the enum passes through
        // as an undefined enum value.
        return (DaStorageHandleEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("CdbUserStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi, "StorageHandler", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandler der userspezifische KonfigDB. Gültige Werte sind UseNone = 0, UseStream = 1, UseInterop = 2, UseNativeDotnetRegApi = 3, UseInteropFake = 4")]
    public DaStorageHandleEnum CdbUserStorageHandler
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("CdbUserStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi);

        // The stored number is cast without a range check, as for the local handler.
        return (DaStorageHandleEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("CdbServerStorageHandler", (uint)DaStorageHandleEnum.UseStream, "StorageHandler", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandler der Server-KonfigDB. Gültige Werte sind UseNone = 0, UseStream = 1, UseInterop = 2, UseNativeDotnetRegApi = 3, UseInteropFake = 4")]
    public DaStorageHandleEnum CdbServerStorageHandler
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("CdbServerStorageHandler", (uint)DaStorageHandleEnum.UseStream);

        // The default here is UseStream, unlike the local and user handlers. The cast does no
        // range check.
        return (DaStorageHandleEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("RegistryLocalStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi, "StorageHandler", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandler der maschinenspezifischen Windows-Registry außerhalb KonfigDB. Gültige Werte sind UseNone = 0, UseStream = 1, UseInterop = 2, UseNativeDotnetRegApi = 3, UseInteropFake = 4")]
    public DaStorageHandleEnum RegistryLocalStorageHandler
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("RegistryLocalStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi);

        return (DaStorageHandleEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("RegistryUserStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi, "StorageHandler", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandler der userspezifischen Windows-Registry außerhalb KonfigDB. Gültige Werte sind UseNone = 0, UseStream = 1, UseInterop = 2, UseNativeDotnetRegApi = 3, UseInteropFake = 4")]
    public DaStorageHandleEnum RegistryUserStorageHandler
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("RegistryUserStorageHandler", (uint)DaStorageHandleEnum.UseNativeDotnetRegApi);

        return (DaStorageHandleEnum)settingValueUint;
      }
    }
    #endregion TYPED --> ABSTRACT AREA -> "
    #endregion StorageHandler
    //##ENDREGION InternalSettingsTypedBStorageHandler
    #endregion BStorageHandler
    #region DDu
    //##REGION InternalSettingsTypedDDu
    /// <summary>
    /// Gibt den Ausgangswert für die Vorhaltezeit in ms an,
    /// wenn nur ein Server unterwegs ist.
    /// Im konkreten Fall wird ein Offset addiert, wie viele Server angesprochen werden.
    /// </summary>
    [ConfigSettingInfo("DuSerializedHoldbackTimeOnServer", 30000, "Datenumgebung", "Ermittelt die Vorhaltezeit für eine serverseitige serialisierte Datenumgebung. Die Zeit wird angegeben in Millisekunden.")]
    public int DuSerializedHoldbackTimeOnServer
    {
      get
      {
        return GetSettingOrDefault("DuSerializedHoldbackTimeOnServer", 30000);
      }
    }
 
    //##ENDREGION InternalSettingsTypedDDu
    #endregion DDu
    #region G GtmRemoteProxy and DepotManager
    //##REGION InternalSettingsTypedDGtmRemoteProxyAndDepotManager
    // Dieses Feld wird bei der Erzeugung der Verbindung gesetzt
    public bool IsInCaSContext { get; set; }
    #region GTM
    #region Typed
    //##REGION InternalSettingsTypedDGtmRemoteProxyGtmRemoteProxyTyped


    #region Graufstläche- Remoteproxy-Nutzung

    /// <summary>
    /// Ermittelt, ob anhand der Konfiguration der Remoteproxy für den entsprechenden Server genutzt werden soll.
    /// </summary>
    public bool UseRemoteProxyForThisServerDueToSettings(string serverName)
    {
      // The decision is built up in this order: the global flag, then the per-server list, then
      // running as a Windows service. Any one of them switches the remote proxy on.
      bool onRemoteEverywayWishedByUser = GetTypedInternalSettings().GtmRemoteProxyUseForForeignServers;

      if (!onRemoteEverywayWishedByUser)
      {
        // Server names are compared case-insensitively. Servers that also appear in the force-no
        // list are already left out of this set.
        HashSet<string> wrappedServerlist = GetRemoteProxyServerList();
        onRemoteEverywayWishedByUser = wrappedServerlist.Contains(serverName);
      }

      if (!onRemoteEverywayWishedByUser)
      {
        IConfigDataStorageConfiguration configStorageConfiguration = new ConfigDataStorageConfiguration();
        //IMPORTANT.ALWAYS USE RPROXY ON DAEMON! 
        onRemoteEverywayWishedByUser = configStorageConfiguration.IsInWindowsServiceContext;
      }

      // GtmRemoteProxyForceNoUse overrides every reason above, including the service context.
      if (onRemoteEverywayWishedByUser && GetTypedInternalSettings().GtmRemoteProxyForceNoUse)
      {
        onRemoteEverywayWishedByUser = false;
      }

      return onRemoteEverywayWishedByUser;
    }

    private HashSet<string> GetRemoteProxyServerList()
    {
      // The parsed list is cached on the instance. Changes to the setting take effect only after
      // Reset or a new instance.
      if (m_RemoteProxyServerList == null)
      {
        m_RemoteProxyServerList = new HashSet<string>(new EqualityComparerIgnoreCase());

        var settingsRaw = GetTypedInternalSettings().GtmRemoteProxyUseForThisServers;
        // Empty segments are dropped, so an empty setting or stray ';' characters give an empty
        // set rather than an empty server name.
        var settingList = settingsRaw.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var item in settingList)
        {
          // Exclusion wins. A server named in both GtmRemoteProxyUseForThisServers and the
          // force-no list is never added here.
          if (GetForceNoRemoteProxyServerList().Contains(item))
          {
            continue;
          }
          m_RemoteProxyServerList.Add(item.ToUpper(System.Globalization.CultureInfo.InvariantCulture));
        }
      }
      return m_RemoteProxyServerList;
    }

    internal HashSet<string> GetForceNoRemoteProxyServerList()
    {
      // Parsed once and cached on the instance, like the other server lists.
      if (m_ForceNoRemoteProxyServerList == null)
      {
        m_ForceNoRemoteProxyServerList = new HashSet<string>(new EqualityComparerIgnoreCase());

        var settingsRaw = GetTypedInternalSettings().GtmRemoteProxyForceNoUseForThisServers;
        var settingList = settingsRaw.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var item in settingList)
        {
          m_ForceNoRemoteProxyServerList.Add(item.ToUpper(System.Globalization.CultureInfo.InvariantCulture));
        }
      }
      return m_ForceNoRemoteProxyServerList;
    }

    internal HashSet<string> GetForceRemoteProxyImmediateErrorLoopbackServerList()
    {
      // Parsed once and cached on the instance. An empty setting gives an empty set.
      if (m_ForceErrorLoopbackServerList == null)
      {
        m_ForceErrorLoopbackServerList = new HashSet<string>(new EqualityComparerIgnoreCase());

        var settingsRaw = GetTypedInternalSettings().GtmRemoteProxyImmediateErrorLoopback;
        var settingList = settingsRaw.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var item in settingList)
        {
          m_ForceErrorLoopbackServerList.Add(item.ToUpper(System.Globalization.CultureInfo.InvariantCulture));
        }
      }
      return m_ForceErrorLoopbackServerList;
    }
    #endregion Graufstläche- Remoteproxy-Nutzung
    #region GTM-StreamManager
    [ConfigSettingInfo("GtmMaxTransferStreamsCount", 7, "GTM-StreamManager", "Liefert die Anzahl der maximal pro Push/Pull-aktion zu übertragenden Dateien zurück.")]
    public int GtmMaxTransferStreamsCount
    {
      get
      {
        return GetSettingOrDefault("GtmMaxTransferStreamsCount", 7);
      }
    }

    [ConfigSettingInfo("GtmTransferUnrequestedStreams", true, "GTM-StreamManager", "Gibt an, ob neben den angefragten Streams zusätzliche Streams mit übertragen werden sollen. Diese Einstellung betrifft ALLE Streamserver dieser Maschine.")]
    public bool GtmTransferUnrequestedStreams
    {
      get
      {
        return GetSettingOrDefault("GtmTransferUnrequestedStreams", true);
      }
    }
    #endregion GTM-StreamManager
    #region KDBRemote.ClientSettings
    /// <summary>Message-GTM000026 -->GtmRemoteProxyUseServiceForCentralConfiguration</summary>
    [ConfigSettingInfo("GtmRemoteProxyUseServiceForCentralConfiguration", true, "KDBRemote.ClientSettings", "Gibt an, ob der Client über den Service auf den CentralConfiguration zugreifen soll. Default: true.")]
    public bool GtmRemoteProxyUseServiceForCentralConfiguration
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyUseServiceForCentralConfiguration", true);
      }
      set
      {
        SetSetting("GtmRemoteProxyUseServiceForCentralConfiguration", value);
      }
    }
    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteProxyUseForForeignServers", true, "KDBRemote.ClientSettings", "Gibt an, dass bei Zugriffen auf beliebige Server über einen Remoteproxy gearbeitet werden soll.")]
    public bool GtmRemoteProxyUseForForeignServers
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyUseForForeignServers", true);
      }
      set
      {
        SetSetting("GtmRemoteProxyUseForForeignServers", value);
      }
    }

    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteProxyForceNoUse", false, "KDBRemote.ClientSettings", "Gibt an, dass bei Zugriffen auf beliebige Server NICHT über einen Remoteproxy, sondern über den Legacy-Zugriff erfolgen sollen, selbst wenn dies via API festgelegt wurde.")]
    public bool GtmRemoteProxyForceNoUse
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyForceNoUse", false);
      }
    }

    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteProxyUseForThisServers", "", "KDBRemote.ClientSettings", "Gibt an, dass bei Zugriffen auf die angegebenen Server über einen Remoteproxy gearbeitet werden soll. (SemicolonSeperated)")]
    public string GtmRemoteProxyUseForThisServers
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyUseForThisServers", string.Empty);
      }
    }

    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteProxyForceNoUseForThisServers", ForceNoDefaults, "KDBRemote.ClientSettings", "Gibt an, dass bei Zugriffen auf die angegebenen Server NICHT über einen Remoteproxy gearbeitet werden soll. (SemicolonSeperated)")]
    public string GtmRemoteProxyForceNoUseForThisServers
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyForceNoUseForThisServers", ForceNoDefaults);
      }
    }

    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteProxyImmediateErrorLoopback", "", "KDBRemote.ClientSettings", @"Auf alle hier angegebenen Server (durch Semikolon getrennt) wird in der ConfigDB nicht zugegriffen! 
Beim jeden Versuch auf einen solchen Server zuzugreifen, bekommt der Client eine #KD00044-Fehlermeldung auch wenn der Server physisch erreichbar ist.")]
    public string GtmRemoteProxyImmediateErrorLoopback
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyImmediateErrorLoopback", "");
      }
    }

    /// <summary>
    /// Ermittelt die Lese-Zugriffsberechtigten des SECURITY-Baum-Knotens am Central Configuration Share für den ConfigurationDb-Fileserver.
    /// Zusatzlich wird für die Well-known-sids(lokale Admin; lokale User, lokaleSystem, NetworkService) immer Lesenzugriff im Filesystem
    /// berücksichtigt.
    /// </summary>
    public ICollection<string> GetGtmRemoteServiceReadAccessibleAccountsOfCentralConfiguration()
    {
      // The result is cached on the first call, and later calls return that same list instance.
      if (m_AllReadAccountSids != null)
      {
        return m_AllReadAccountSids;
      }

      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        m_AllReadAccountSids = new List<string>();

        string fullAccessibleAccountsText = GtmRemoteServiceCentralConfigurationFullControlAccessAccounts;
        ConfigLog.TraceParam(methodTrace, "fullAccessibleAccountsText from Setting", fullAccessibleAccountsText);

        string readAccessibleAccountsText = GtmRemoteServiceCentralConfigurationReadAccessAccounts;
        ConfigLog.TraceParam(methodTrace, "readAccessibleAccountsText from Setting", readAccessibleAccountsText);

        bool readAccessibleAccountsTextExisting = !readAccessibleAccountsText.IsNullOrEmpty();
        bool fullAccessibleAccountsTextExisting = !fullAccessibleAccountsText.IsNullOrEmpty();

        var fqdnUserNames = new List<string>();

        // Accounts from both the read setting and the full-control setting get read access. Full
        // control implies read.
        if (readAccessibleAccountsTextExisting)
        {
          var readAccountList = readAccessibleAccountsText.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
          fqdnUserNames.AddRange(readAccountList);
        }

        if (fullAccessibleAccountsTextExisting)
        {
          var fullAccountList = fullAccessibleAccountsText.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
          fqdnUserNames.AddRange(fullAccountList);
        }

        foreach (var item in fqdnUserNames)
        {
          ConfigLog.TraceParam(methodTrace, "ReadAccounts: Translating to SecurityIdentifier", item);
          string sid = ConfigDB.Helpers.SidHelpers.SidConverter.ConvertSidFactory.GetInstance().GetSidByNtAccountText(item);

          // Names that cannot be turned into a SID are skipped silently, so an unknown account
          // narrows the list instead of failing the call.
          if (!string.IsNullOrEmpty(sid))
          {
            m_AllReadAccountSids.Add(sid);
          }
        }

        // The well-known local groups are always appended after the configured accounts, even when
        // both settings are empty.
        AppendWellKnownSidsInAccountGroups(WellKnownSidType.BuiltinAdministratorsSid, m_AllReadAccountSids, "Appending wellKnown local admin sid");
        AppendWellKnownSidsInAccountGroups(WellKnownSidType.BuiltinUsersSid, m_AllReadAccountSids, "Appending wellKnown local user sid");
        AppendWellKnownSidsInAccountGroups(WellKnownSidType.LocalSystemSid, m_AllReadAccountSids, "Appending wellKnown local system sid");
        AppendWellKnownSidsInAccountGroups(WellKnownSidType.NetworkServiceSid, m_AllReadAccountSids, "Appending wellKnown network Service sid");
        return m_AllReadAccountSids;
      }
    }

    private void AppendWellKnownSidsInAccountGroups(WellKnownSidType wellKnownSidType, List<string> accountGroups, string logMessage)
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, wellKnownSidType, accountGroups, logMessage))
      {
        ConfigLog.TraceMessage(methodTrace, logMessage);
        var accountSid = ConfigDB.Helpers.SidHelpers.SidConverter.ConvertSidFactory.GetInstance().GetSecurityIdentifier(this, wellKnownSidType);

        // Adds the SID only if it resolved and is not already in the list, so a configured account
        // equal to a well-known group is not duplicated.
        if (accountSid != null && !accountGroups.Contains(accountSid))
        {
          accountGroups.Add(accountSid);
        }
      }
    }

    /// <summary>
    /// Ermittelt die Vollzugriffsberechtigten des SECURITY-Baum-Knotens am Central Configuration Share für den ConfigurationDb-Fileserver.
    /// Zusätzlich wird für die Local-Administrators-well-known-sid immer Vollzugriff berücksichtigt.
    /// </summary>
    public ICollection<string> GetGtmRemoteServiceWriteAccessibleAccountsOfCentralConfiguration()
    {
      if (m_AllWriteAccountSids != null)
      {
        return m_AllWriteAccountSids;
      }

      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
      {
        // The list is assigned to the cache before it is filled, so later calls return whatever
        // this call produced.
        m_AllWriteAccountSids = new List<string>();

        string fullAccessibleAccountsText = GtmRemoteServiceCentralConfigurationFullControlAccessAccounts;
        ConfigLog.TraceParam(methodTrace, "fullAccessibleAccountsText from Setting", fullAccessibleAccountsText);

        // The variable is true when the setting is empty. In that case an empty list is returned
        // and cached, and the local administrators SID is not added.
        bool fullAccessibleAccountsTextExisting = fullAccessibleAccountsText.IsNullOrEmpty();

        if (fullAccessibleAccountsTextExisting)
        {
          return m_AllWriteAccountSids;
        }

        var fqdnUserNames = fullAccessibleAccountsText.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var item in fqdnUserNames)
        {
          ConfigLog.TraceParam(methodTrace, "FullAccessAccounts: Translating to SecurityIdentifier", item);
          string sid = ConfigDB.Helpers.SidHelpers.SidConverter.ConvertSidFactory.GetInstance().GetSidByNtAccountText(item);
          if (!string.IsNullOrEmpty(sid))
          {
            m_AllWriteAccountSids.Add(sid);
          }
        }

        ConfigLog.TraceMessage(methodTrace, "Appending wellKnown local admin sid");
        string localAdminSid = ConfigDB.Helpers.SidHelpers.SidConverter.ConvertSidFactory.GetInstance().GetSecurityIdentifier(this, WellKnownSidType.BuiltinAdministratorsSid);

        // The local administrators SID is added after the configured accounts whenever it
        // resolves.
        if (localAdminSid != null)
        {
          m_AllWriteAccountSids.Add(localAdminSid);
        }

        return m_AllWriteAccountSids;
      }
    }
    #endregion KDBRemote.ClientSettings
    #region KDBRemote.ServerSettings
    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteServiceForceUseDomain", false, "KDBRemote.ServerSettings", "Gibt an, dass bei dem Server zwingend Rechteprüfung in Domain stattfindet.")]
    public bool GtmRemoteServiceForceUseDomain
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceForceUseDomain", false);
      }
    }

    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteServiceUseHiddenServerConfigDB", true, "KDBRemote.ServerSettings", "Gibt an, ob das KonfigDB verstecken soll. Default: false.")]
    public bool GtmRemoteServiceUseHiddenServerConfigDB
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceUseHiddenServerConfigDB", true);
      }
    }

    /// <summary>Message-GTM000026</summary>
    [ConfigSettingInfo("GtmRemoteServiceUseParallelGroupCheck", false, "KDBRemote.ServerSettings", "Gibt an, ob das Multithreading User-Group-Prüfung verwendet werden soll. Default: false.")]
    public bool GtmRemoteServiceUseParallelGroupCheck
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceUseParallelGroupCheck", false);
      }
    }

    /// <summary>
    /// Gibt an, ob das CentralConfiguration verstecken soll. Default: true.
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceUseHiddenCentralConfiguration", true, "KDBRemote.ServerSettings", "Gibt an, ob das CentralConfiguration verstecken soll. Default: true.")]
    public bool GtmRemoteServiceUseHiddenCentralConfiguration
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceUseHiddenCentralConfiguration", true);
      }
    }

    /// <summary>
    /// Gibt den Konten an, die volle Zugriffrechte auf den CentralConfiguration haben.
    /// Zusätzlich hat auch folgende Gruppe den Vollzugriffsrecht: Lokale Administratoren des File Servers
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceCentralConfigurationFullControlAccessAccounts", "TorderelCCAdmins;DATEVADMIN", "KDBRemote.ServerSettings", "Gibt den Konten an, die volle Zugriffrechte auf den CentralConfiguration haben. Zusätzlich hat auch folgende Gruppe den Vollzugriffsrecht: Lokale Administratoren des File Servers")]
    public string GtmRemoteServiceCentralConfigurationFullControlAccessAccounts
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceCentralConfigurationFullControlAccessAccounts", "TorderelCCAdmins;DATEVADMIN");
      }
    }


    /// <summary>
    /// Gibt den Konten an, die Lese-Zugriffrechte auf den CentralConfiguration haben.
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceCentralConfigurationReadAccessAccounts", "TorderelCCReaders", "KDBRemote.ServerSettings", "Gibt den Konten an, die Lese-Zugriffrechte auf den CentralConfiguration haben. Zusätzlich haben auch folgende Gruppen den Lesen-Recht: Lokale Administratoren, Lokale Benutzer, Lokale System und Netzwerkdienste des File Servers")]
    public string GtmRemoteServiceCentralConfigurationReadAccessAccounts
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceCentralConfigurationReadAccessAccounts", "TorderelCCReaders");
      }
    }

    /// <summary>
    /// Get the Server-Zugriffsr-Setting
    /// </summary> 
    [ConfigSettingInfo("BlRemoteProxyUseForServerDatapath", false, "KDBRemote.ClientSettings", "Gibt an, dass alle relevanten clientseitige Zugriffe auf Netzdatenpfade serverseitig ausgeführt werden.")]
    public bool BlRemoteProxyUseForServerDatapath
    {
      get
      {
        return GetSettingOrDefault("BlRemoteProxyUseForServerDatapath", false);
      }
    }

    /// <summary>
    /// Gibt den Basispfad für eine Ersatzort für ConfigDB an.
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceHiddenServerConfigDBFallBackPath", "%ALLUSERSPROFILE%\\TORDEREL\\DATEN\\B0001502\\Data\\Standard", "KDBRemote.ServerSettings", "Gibt den Basispfad für eine Ersatzort für ConfigDB an.")]
    public string GtmRemoteServiceHiddenServerConfigDBFallBackPath
    {
      get
      {
        // The path is expanded on every read. An empty stored value is returned as it is, without
        // expansion.
        var path = GetSettingOrDefault("GtmRemoteServiceHiddenServerConfigDBFallBackPath", "%ALLUSERSPROFILE%\\TORDEREL\\DATEN\\B0001502\\Data\\Standard");

        if (!string.IsNullOrEmpty(path))
        {
          path = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(path);
        }

        return path;
      }
    }
    /// <summary>
    /// Gibt den Basispfad für eine Ersatzort für CentralConfiguration an.
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceHiddenCentralConfigurationFallBackPath", "%ALLUSERSPROFILE%\\TORDEREL\\DATEN\\B0001502\\Data\\Standard", "KDBRemote.ServerSettings", "Gibt den Basispfad für eine Ersatzort für CentralConfiguration an.")]
    public string GtmRemoteServiceHiddenCentralConfigurationFallBackPath
    {
      get
      {
        var path = GetSettingOrDefault("GtmRemoteServiceHiddenCentralConfigurationFallBackPath", "%ALLUSERSPROFILE%\\TORDEREL\\DATEN\\B0001502\\Data\\Standard");

        if (!string.IsNullOrEmpty(path))
        {
          path = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(path);
        }

        return path;
      }
    }

    /// <summary>
    /// Wenn angegeben, wird dieses Verzeichnis als BasisAblage der KonfigDB-Daten (configDd-VZ) benutzt, wenn die KonfigDB als Service arbeitet.
    /// Wenn leer, wird das freigegebenen ConfigDB-Verzeichnis als Datenablage benutzt.
    /// Message-163a8f4f-4d51-4e52-8237-c43754a95a97
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceBackstorageBaseDirectory", "", "KDBRemote.ServerSettings", "Wenn angegeben, wird dieses Verzeichnis als BasisAblage der KonfigDB-Daten (configDd-VZ) benutzt, wenn die KonfigDB als Service arbeitet. Wenn leer, wird das freigegebenen ConfigDB-Verzeichnis als Datenablage benutzt.")]
    public string GtmRemoteServiceBackstorageBaseDirectory
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceBackstorageBaseDirectory", string.Empty);
      }
    }

    /// <summary>
    /// Legt fest, ob die ServerService-Zugriffsinstanzen auf 'ferne' ClearCache-Aufforderungen vom Client reagieren reagieren soll.  
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceAllowClearCacheRequestsFromClient", false, "KDBRemote.ServerSettings", "Legt fest, ob die ServerService-Zugriffsinstanzen auf 'ferne' ClearCache-Aufforderungen vom Client reagieren reagieren soll.")]
    public bool GtmRemoteServiceAllowClearCacheRequestsFromClient
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceAllowClearCacheRequestsFromClient", false);
      }
    }

    /// <summary>
    /// Legt fest, ob Serverfehler für den Client versteckt werden.  DEFAULT: true.
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceHideExceptionsFromClient", true, "KDBRemote.ServerSettings", "Legt fest, ob Serverfehler für den Client versteckt werden.  DEFAULT: true.")]
    public bool GtmRemoteServiceHideExceptionsFromClient
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceHideExceptionsFromClient", true);
      }
    }

    /// <summary>
    /// Legt fest, ob ein SID-Check durchgeführt werden soll, wenn nur eine ConfigDB-Datenpartiton am Server existiert.  DEFAULT: false.
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceNoSidCheckOnSinglePartitionServers", false, "KDBRemote.ServerSettings", "Legt fest, ob ein SID-Check durchgeführt werden soll, wenn nur eine ConfigDB-Datenpartiton am Server existiert.  DEFAULT: false.")]
    public bool GtmRemoteServiceNoSidCheckOnSinglePartitionServers
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceNoSidCheckOnSinglePartitionServers", false);
      }
    }

    /// <summary>
    /// Legt fest, dass die SID-Validierung als Fallback auch gegen Benutzernamen arbeitet, um Peer2Peer-Netze besser zu unterstützen.  
    /// DEFAULT: false: Die Validierung erfolgt ausschließlich gegen SIDs.       
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceSidToUsernameDowngradeCheckOnPeerConnections", false, "KDBRemote.ServerSettings", "Legt fest, dass die SID-Validierung als Fallback auch gegen Benutzernamen arbeitet, um Peer2Peer-Netze besser zu unterstützen.  DEFAULT: false: Die Validierung erfolgt ausschließlich gegen SIDs.")]
    public bool GtmRemoteServiceSidToUsernameDowngradeCheckOnPeerConnections
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceSidToUsernameDowngradeCheckOnPeerConnections", false);
      }
    }

    /// <summary>
    /// Liefert einen Provider um Freigaben zu ermitteln.
    /// 0: WMI-Methode, 1: NetShare-NativeMethode
    /// DEFAULT:1.    
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceShareInfoProvider", ShareInfos.UseNetApi_Value1, "KDBRemote.ServerSettings", "Liefert einen Provider um Freigaben zu ermitteln. 0: WMI-Methode, 1: NetShare-NativeMethode DEFAULT:1")]
    public int GtmRemoteServiceShareInfoProvider
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceShareInfoProvider", ShareInfos.UseNetApi_Value1);
      }
    }


    /// <summary>
    /// Legt fest, was der Access Check Provider ist.
    /// 1:ShareAcl       3:NtfsAcl_Value         5:Kombination
    /// DEFAULT: 1.      
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceAccessCheckProvider",
      (int)SecurityAccessCheckProviders.ShareAcl_Value1,
      "KDBRemote.ServerSettings",
      "Legt fest, was der Access Check Provider ist. 1:ShareAcl 3:NtfsAcl_Value 5:Kombination DEFAULT: 1")]
    public SecurityAccessCheckProviders GtmRemoteServiceAccessCheckProvider
    {
      get
      {
        var currentValue = SecurityAccessCheckProviders.ShareAcl_Value1;
        // The stored int is cast directly. Values other than 1, 3 or 5 are not rejected here.
        int settingValue = GetSettingOrDefault("GtmRemoteServiceAccessCheckProvider", (int)currentValue);
        currentValue = (SecurityAccessCheckProviders)settingValue;
        return currentValue;
      }
    }

    /// <summary>
    /// Legt fest, was der Role Checker Provider ist.
    /// 0: GroupSid In UserPrinciple, 1: UserSid In GroupPrinciple   2: UserPrincipal isMemberOf GroupPrincipal 3: WindowsIdentity Checker 99:Fallback Checker  199: Parallel Checker
    /// DEFAULT: 99.      
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceRoleCheckerProvider",
      99,
      "KDBRemote.ServerSettings",
      "Legt fest, was der Role Checker Provider ist. 0: GroupSid In UserPrinciple, 1: UserSid In GroupPrinciple 2: UserPrincipal isMemberOf GroupPrincipal 3: WindowsIdentity Checker 99:Fallback Checker  199: Parallel Checker DEFAULT: 99")]
    public int GtmRemoteServiceRoleCheckerProvider
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceRoleCheckerProvider", 99);
      }
    }

    [ConfigSettingInfo("GtmRemoteServiceCacheCheckIntervalInMs", 60000, "KDBRemote.ServerSettings", "Legt fest, wie oft das Cache aktualisiert. Der Standardwert ist 1000=1s. Diese Setting funktioniert nur, wenn 'GtmRemoteServiceAccessCheckProvider' 2 gesetzt wird.")]
    public int GtmRemoteServiceCacheCheckIntervalInMs
    {
      get
      {
        var settingValue = GetSettingOrDefault("GtmRemoteServiceCacheCheckIntervalInMs", 60000);

        return settingValue;
      }
    }

    [ConfigSettingInfo("OfflineSupportCacheHoldBackTime", 10, "OfflineHandling.Settings", "Legt für das Caching-Feature der Offline-Prüfung eine Vorhaltezeit fest (in Sekunden) (Voraussetzung: OfflineCacheSupportActive ist aktiv). DEFAULT: 10 (Sekunden)")]
    public int OfflineSupportCacheHoldBackTime
    {
      get
      {
        return GetSettingOrDefault("OfflineSupportCacheHoldBackTime", 10);
      }
    }

    [ConfigSettingInfo("OfflineSupportPreFileIoActive", false, "OfflineHandling.FeatureToggle", "Gibt an, ob das FileIo(Shares)-Feature für die Live-Offline-Prüfung aktiv ist. Default: false")]
    public bool OfflineSupportPreFileIoActive
    {
      get
      {
        return GetSettingOrDefault("OfflineSupportPreFileIoActive", false);
      }
    }

    [ConfigSettingInfo("OfflineSupportPrePingActive", false, "OfflineHandling.FeatureToggle", "Gibt an, ob das Ping-Feature für die Live-Offline-Prüfung aktiv ist. Default: false")]
    public bool OfflineSupportPrePingActive
    {
      get
      {
        return GetSettingOrDefault("OfflineSupportPrePingActive", false);
      }
    }

    [ConfigSettingInfo("OfflineSupportCacheActive", true, "OfflineHandling.FeatureToggle", "Gibt an, ob für das Feature Offline-Prüfung eine Cache eingesetzt werden soll. Alle Prüfungs-Ergebnisse werden in einem Cache zwischengespeichert.  Default: true")]
    public bool OfflineSupportCacheActive
    {
      get
      {
        return GetSettingOrDefault("OfflineSupportCacheActive", true);
      }
    }

    [ConfigSettingInfo("GtmRemoteServiceCacheDefalutLifeTimeInMs", 600000, "KDBRemote.ServerSettings", "Legt fest, wie lange die Life-Time eines im Cache liegenden Zugriffrecht-Eintrag ist. Der Standardwert ist 1000x60x10=600000=10min. Dieses Setting funktioniert nur, wenn 'GtmRemoteServiceAccessCheckProvider' 2 gesetzt wird.")]
    public int GtmRemoteServiceCacheDefalutLifeTimeInMs
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceCacheDefalutLifeTimeInMs", 600000);
      }
    }

    /// <summary>
    /// A value of 0 means no wait, but the service state is still determined, and -1 skips the
    /// state check entirely.
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceStartupWaitForLanManServerServiceSeconds", 0, "KDBRemote.ServerSettings", "Legt fest, wie lange beim Start des KonfigDB-Dienstes auf den Start des ServerDienstes (LanManServer) gewartet wird. Default: 0sec. Bei 0 wird nicht gewartet, aber ServiceState-Informationen ermittelt. Bei -1 findet keinerlei State-Ermittlung statt.")]
    public int GtmRemoteServiceStartupWaitForLanManServerServiceSeconds
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceStartupWaitForLanManServerServiceSeconds", 0);
      }
    }

    [ConfigSettingInfo("GtmRemoteServiceUseOldFashendCaSDetection", false, "KDBRemote.ServerSettings", "Legt fest, ob die Serviceerkennung über die Commandline erfolgen soll.  DEFAULT: false.")]
    public bool GtmRemoteServiceUseOldFashendCaSDetection
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceUseOldFashendCaSDetection", false);
      }
    }

    /// <summary>
    /// Gibt an, dass Anfragen zu beliebigen Remote-Systemen stets über den hier eingetragenen
    /// Server durchgeführt werden. Dieser gibt die Anfragen dann an den entsprechenden Zielserver weiter.
    /// Message-GTM000026
    /// </summary>
    [ConfigSettingInfo("GtmRemoteProxyOmniscientWasteDumpName", "", "KDBRemote.ClientSettings", "Gibt an, dass Anfragen zu beliebigen Remote-Systemen stets über den hier eingetragenen Server durchgeführt werden. Dieser gibt die Anfragen dann an den entsprechenden Zielserver weiter.")]
    public string GtmRemoteProxyOmniscientWasteDumpName
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteProxyOmniscientWasteDumpName", string.Empty);
      }
    }

    /// <summary>
    /// Gibt bei häufigen Lesezugriffen die Zeit in [ms] an, bei der Anfragen nicht zum Server weitergeleitet werden.
    /// Default: 2000ms
    /// Message-GTM000027
    /// </summary>
    [ConfigSettingInfo("GtmBabbelBlockerBabbelBlockTime", "2000", "DataStorage.BabbelBlocker", "Gibt bei häufigen Lesezugriffen die Zeit in Millisekunden [ms] an, bei der Anfragen nicht zum Server weitergeleitet werden. DEFAULT: 2000 ms")]
    public int GtmBabbelBlockerBabbelBlockTime
    {
      get
      {
        return GetSettingOrDefault("GtmBabbelBlockerBabbelBlockTime", 2000); // Millisekunden, sprich 2Sekunden.
      }
    }

    /// <summary>
    /// Gibt bei Lesezugriffen  eine Zeit in Millisekunden [ms] an, für die Fehler bei der Weiterleitung zum Server ignoriert werden.
    /// Default: 10 000ms
    /// Message-GTM000027
    /// </summary>
    [ConfigSettingInfo("GtmBabbelBlockerNetworkFlickerGraceTime", "10000", "DataStorage.BabbelBlocker", "Gibt bei Lesezugriffen eine Zeit in Millisekunden [ms] an, für die Fehler bei der Weiterleitung zum Server ignoriert werden. DEFAULT: 10000 ms")]
    public int GtmBabbelBlockerNetworkFlickerGraceTime
    {
      get
      {
        return GetSettingOrDefault("GtmBabbelBlockerNetworkFlickerGraceTime", 10000); // Millisekunden, sprich 10Sekunden.
      }
    }

    /// <summary>
    /// GGibt an, ob Fehler bei der bei der Weiterleitung zum Server in das Windows-Eventlog protokolliert werden.
    /// Default: True
    /// Message-GTM000027
    /// </summary>
    [ConfigSettingInfo("GtmBabbelBlockerNetworkFlickerLogFlickersToEventLog", true, "DataStorage.BabbelBlocker", "Gibt an, ob Fehler bei der bei der Weiterleitung zum Server in das Windows-Eventlog protokolliert werden. DEFAULT: true")]
    public bool GtmBabbelBlockerNetworkFlickerLogFlickersToEventLog
    {
      get
      {
        return GetSettingOrDefault("GtmBabbelBlockerNetworkFlickerLogFlickersToEventLog", true);
      }
    }

    public int GtmAquireReadWriteFileAccessTimeout { get; set; }

    #endregion KDBRemote.ServerSettings
    #region GTM-StreamManager
    /// <summary>Message-163a8f4f-4d51-4e52-8237-c43754a95a97  StreamManager : Cache</summary>
    [ConfigSettingInfo("GtmLocalPersistentCacheBasePath", "%LOCALAPPDATA%\\Torderel\\Log\\%KDBSUBDIR%\\StreamCache", "GTM-StreamManager", "Gibt an, wo der lokale Cache für Streams abgelegt wird. Der Wert wird über das Environment expandiert.")]
    public string GtmLocalPersistentCacheBasePath
    {
      get
      {
        string localCacheDefaultPath = GetSettingOrDefault("GtmLocalPersistentCacheBasePath", "%LOCALAPPDATA%\\Torderel\\Log\\%KDBSUBDIR%\\StreamCache");

        // The path is expanded even when empty. %KDBSUBDIR% becomes "kdb.pro", giving "<local app
        // data folder>\\Torderel\\Log\\kdb.pro\\StreamCache" by default.
        localCacheDefaultPath = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(localCacheDefaultPath);

        return localCacheDefaultPath;
      }
    }

    [ConfigSettingInfo("GtmProcessesForAutoCreateVersionFvt", "indac;setup;cdbtool;CdbExplorerPro;Torderel.Installation.Installer;QTAgent32;CdbConsolePro;Torderel.Framework.RemoteServiceModel.GenericService2010;JetBrains.ReSharper.TaskRunner.CLR4;vstest.executionengine.x86;QTAgent32_40;te.processhost.managed;testhost.x86", "GTM-StreamManager", @"Gibt an, welche treibenden Prozesse ein Anlegen der Initial-Version.fvt auf dem Server erlauben. Namen werden durch das ';' getrennt und beinhalten kein '.exe' am Ende.
Ist die Liste der Prozesse leer, darf KEIN Prozess anlegen! Ein einziges ';' erlaubt alle Prozesse.")]
    public string GtmProcessesForAutoCreateVersionFvt
    {
      get
      {
        // Process names are separated by ';' and have no ".exe". An empty list allows no process,
        // and a single ';' allows all.
        string processNamesForStringOrFvtCreatiensOnServer = GetSettingOrDefault("GtmProcessesForAutoCreateVersionFvt", "indac;setup;cdbtool;CdbExplorerPro;Torderel.Installation.Installer;QTAgent32;CdbConsolePro;Torderel.Framework.RemoteServiceModel.GenericService2010;JetBrains.ReSharper.TaskRunner.CLR4;vstest.executionengine.x86;QTAgent32_40;te.processhost.managed;testhost.x86");

        return processNamesForStringOrFvtCreatiensOnServer;
      }
    }


    #endregion GTM-StreamManager
    #region UnittestAndInternal

    [ConfigSettingInfo("InternalTestConfigDbRegistryTargetNodeName", "DATEVeG", "InternalTest", @"Mit diesem Schalter kann der Ablageort der lokalen KonfigDB manipuliert werden. Alle Zugriffe erfolgen ab diesem Zeitpunkt in diesen Node.")]
    public string InternalTestConfigDbRegistryTargetNodeName
    {
      get
      {
        return GetSettingOrDefault("InternalTestConfigDbRegistryTargetNodeName", "DATEVeG");
      }
    }
    #endregion UnittestAndInternal
    #region DevProxy
    [ConfigSettingInfo("InternalTestDevProxyTargetAssemblyPath", "", "DevProxy", @"----")]
    public string InternalTestDevProxyTargetAssemblyPath
    {
      get
      {
        var dllPath = GetSettingOrDefault("InternalTestDevProxyTargetAssemblyPath", "");

        return dllPath;
      }
    }
    #endregion DevProxy
    //##ENDREGION InternalSettingsTypedDGtmRemoteProxyGtmRemoteProxyTyped
    #endregion Typed
    //##ENDREGION InternalSettingsTypedDGtmRemoteProxyAndDepotManager
    #endregion GTM
    #endregion G
    #region R Areas RegionDataMigration
    #region Runtime Migration 
    [ConfigSettingInfo("RtmNoAutomaticMigration", false, "Migration", "Gibt an, dass keine automatische Migration (RuntimeMigration) stattfinden soll.Diese Einstellung bezieht sich auf ALLE Teile der KonfigDB. D.h. User, Local und Server.")]
    public bool RtmNoAutomaticMigration
    {
      get
      {
        return GetSettingOrDefault("RtmNoAutomaticMigration", false);
      }
    }
    #endregion
    #endregion R
    #region S ServiceCallSystem
    //##REGION InternalSettingsTypedSServiceCallSystem
    /// <summary>
    /// Ermittelt ob Subscriber-EventHandler NICHT bei der Instanzierung von Endobjekten (DSOSingleAttributeValue, DSOSingleObductTable und DSODuObject) hinzugefügt werden sollen.
    /// db: ServiceCallSystem-Debugging
    /// </summary>
    [ConfigSettingInfo("ScsNoTrackObjectSubscribers", false, "ServiceCallSystem", "Deaktiviert das weitere Hinzufügen von Subscribern jeglicher Art im SerivceCallSystem.")]
    public bool ScsNoTrackObjectSubscribers
    {
      get
      {
        return GetSettingOrDefault("ScsNoTrackObjectSubscribers", false);
      }
    }

    /// <summary>
    /// Ermittelt ob Subscriber-EventHandler NICHT bei der Instanzierung von HighLevel-Objekten (DSOSingleAttributeValue, DSOSingleObductTable,DSODuObject und DSODu) hinzugefügt werden sollen.
    /// db: ServiceCallSystem-Debugging
    /// </summary>
    [ConfigSettingInfo("ScsNoTrackHighLevelObjectSubscribers", true, "ServiceCallSystem", "Deaktiviert das weitere Hinzufügen von Subscribern aus HighLevel-Bereich (ConfigKey, ConfigComponent, etc.) im SerivceCallSystem.")]
    public bool ScsNoTrackHighLevelObjectSubscribers
    {
      get
      {
        return GetSettingOrDefault("ScsNoTrackHighLevelObjectSubscribers", true);
      }
    }

    /// <summary>
    /// Legt fest, dass DEBUG-Zielprozesse oder in setting bestimmte Zielprozesse am ScsObservable anmelden sollen.
    /// Es wird dabei eine Uri erzeugt, mit der das ServiceCall-System von außen über Pipes gesteuert bzw.  ausgelesen werden kann.
    /// db: ServiceCallSystem-Debugging
    /// </summary>
    [ConfigSettingInfo("ScEnableBackgroundServiceCallPipe", false, "ServiceCallSystem", "Lässt die ConfigDB mit der ServiceCallPipe starten, um prozessübergreifende Analysen zu ermöglichen.")]
    public bool ScEnableBackgroundServiceCallPipe
    {
      get
      {
        return GetSettingOrDefault("ScEnableBackgroundServiceCallPipe", false);
      }
    }
    //##ENDREGION InternalSettingsTypedSServiceCallSystem
    #endregion S ServiceCallSystem
    #region T Transactions
    [ConfigSettingInfo("BoUseGlobalAttributePrefetching", false, "Business-Layer", "Gibt an, ob Prefetching in den Business-Objects per Default genutzt wird oder nicht. " +
    "Diese Einstellung wird einmalig gelesen und kann durch eine konkrete Implementierung abgeleiteter Business-Objects überschrieben werden")]
    public bool BoUseGlobalAttributePrefetching
    {
      get
      {
        return GetSettingOrDefault("BoUseGlobalAttributePrefetching", false);
      }
    }

    [ConfigSettingInfo("TaTrackTransactionCallerInformation", false, "ServiceCallSystem", "Sammelt für Fehleranalysezwecke zusätzliche Stacktraces des Callers bei Transaktionen ein. Diese Setting beeinflußt die Laufzeit negativ.")]
    public bool TaTrackTransactionCallerInformation
    {
      get
      {
        return GetSettingOrDefault("TaTrackTransactionCallerInformation", false);
      }
    }
    #endregion Transactions
    #region T Tracing
    #region TracingTyped
    //##REGION InternalSettingsTypedTTracingTracingTyped
    internal bool EasyTracingActiveForPartitionManager
    {
      set
      {
        // Updates the cached value used by TracingActive and also writes the setting, so both
        // agree.
        this._easyTracingActive = value;
        this.SetSetting("TracingActive", value);
      }
    }

    /// <summary>
    /// Ermittelt ob ein generelles Tracing bei der verwaltung der KonfigDB oder seinen Komponenten durchgeführt
    /// werden soll. 
    /// </summary>
    [ConfigSettingInfo("TracingActive", false, "Tracing-Logging", "Gibt an, ob die ConfigDB ihren Tracing aktivieren soll.")]
    public bool TracingActive
    {
      get
      {
        // Once a value is cached, whether from the setting, the service call or the partition
        // manager setter, an active dynamic trace also switches tracing on.
        if (this._easyTracingActive.HasValue)
        {
          return this._easyTracingActive.Value || this.IsDynamicTraceOn;
        }

        // The first read caches the plain setting value. It does not consult the dynamic trace.
        this._easyTracingActive = GetSettingOrDefault("TracingActive", false);

        return this._easyTracingActive.Value;
      }
    }

    /// <summary>
    /// Ermittelt, ob die Mutexe zur Prüfung des dynamischen Tracings erzeugt werden.
    /// </summary>
    [ConfigSettingInfo("TracingEnableDynamicTracing", true, "Tracing-Logging", "Gibt an, ob die Mutexe zur Prüfung des dynamischen Tracings (delayedTracing) erzeugt werden.")]
    public bool TracingEnableDynamicTracing
    {
      get
      {
        return GetSettingOrDefault("TracingEnableDynamicTracing", true);
      }
    }

    /// <summary>
    /// Ermittelt, ob die fachliche Protokollierung aktiviert ist
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [ConfigSettingInfo("LoggingDpvdProActive", false, "Tracing-Logging", "Gibt an, ob die fachliche Protokollierung des Datenpfadverwaltungsdialoges Pro aktiviert ist")]
    public bool LoggingDpvdProActive
    {
      get
      {
        return GetSettingOrDefault("LoggingDpvdProActive", false);
      }
    }

    /// <summary>
    /// Liefert den Zielpfad für das Tracing der KonfigDB zurück.
    /// </summary>
    [ConfigSettingInfo("TracingPath", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%", "Tracing-Logging", "Liefert den Zielpfad für das Tracing der KonfigDB zurück.")]
    public string TracingPath
    {
      get
      {
        var path = GetSettingOrDefault("TracingPath", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%");

        if (!string.IsNullOrEmpty(path))
        {
          path = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(path);
        }

        return path;
      }
    }

    /// <summary>
    /// Liefert den Zielpfad für das Logging der Errors zurück. Benutzerspezifisch NonRoaming.
    /// </summary>
    [ConfigSettingInfo("ErrorLoggingPath", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%", "Tracing-Logging", "Liefert den Zielpfad für das Logging der Errors. Benutzerspezifisch NonRoaming.")]
    public string ErrorLoggingPath
    {
      get
      {
        var path = GetSettingOrDefault("ErrorLoggingPath", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%");

        if (!string.IsNullOrEmpty(path))
        {
          path = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(path);
        }

        return path;
      }
    }

    /// <summary>
    /// Ermittelt, ob das Logging der Errors aktiviert ist Default: true
    /// </summary>
    [ConfigSettingInfo("ErrorLoggingActive", true, "Tracing-Logging", "Gibt an, ob über das ErrorLogging Fehler protokolliert werden sollen.")]
    public bool ErrorLoggingActive
    {
      get
      {
        return GetSettingOrDefault("ErrorLoggingActive", true);
      }
    }

    /// <summary>
    /// Liefert die Maximalgröße der Errorlogdatei zurück. Wenn ein GC-Zyklus für die Logdatei ausgelöst wird, wird diese
    /// auf die angegebene Größe in Byte abgeschnitten. Default: 200000 Byte. 0 bedeutet KEIN Abschneiden.
    /// </summary>
    [ConfigSettingInfo("ErrorLoggingMaxLogFileLength", 200000, "Tracing-Logging", "Gibt die Maximalgröße der Errorlogdatei an. Wenn ein GC-Zyklus für die Logdatei ausgelöst wird, wird diese auf die angegebene Größe in Byte abgeschnitten. Default: 200000 Byte. 0 bedeutet KEIN Abschneiden.")]
    public int ErrorLoggingMaxLogFileLength
    {
      get
      {
        // Size is in bytes and 0 disables truncation. The default of 200000 is about 195 KB.
        return GetSettingOrDefault("ErrorLoggingMaxLogFileLength", 200000);
      }
    }

    /// <summary>
    /// Liefert die Maximalgröße der Errorlogdatei zurück, die zwischen zwei GC.Zyklen tolerierbar ist.
    /// Default: 10000000 Byte. 0 bedeutet KEINE Begrenzung.
    /// </summary>
    [ConfigSettingInfo("ErrorLoggingMaxFileLengthForBiggestTolerableLength", 10000000, "Tracing-Logging", "Gibt die Maximalgröße der Errorlogdatei an die tolerierbar ist zwischen zwei GC.Zyklen. Default: 10000000 Byte. 0 bedeutet KEINE Begrenzung.")]
    public int ErrorLoggingMaxFileLengthForBiggestTolerableLength
    {
      get
      {
        return GetSettingOrDefault("ErrorLoggingMaxFileLengthForBiggestTolerableLength", 10000000);
      }
    }

    /// <summary>
    /// Liefert die Zeit in Stunden zurück, nach der im Fehlerfall die ErrorLog-Datei auf ihre Größe 
    /// hin überprüft wird und eine GC durchgeführt wird. Default: 24 (alle 24 Stunden eine Prüfung auf die Dateigröße). 
    /// Wenn 0: Es wird bei jedem Schreibzugriff eine Größenprüfung durchgeführt.
    /// </summary>
    [ConfigSettingInfo("ErrorLoggingGcTimeSpan", 24, "Tracing-Logging", "Gibt eine Zeit in Stunden an, nach der im Fehlerfall die ErrorLog-Datei auf ihre Größe hin überprüft wird und eine GC durchgeführt wird. Default: 24 (alle 24 Stunden eine Prüfung auf die Dateigröße). Wenn 0: Es wird bei jedem Schreibzugriff eine Größenprüfung durchgeführt.")]
    public int ErrorLoggingGcTimeSpan
    {
      get
      {
        // Time is in hours. 0 checks the file size on every write.
        return GetSettingOrDefault("ErrorLoggingGcTimeSpan", 24);
      }
    }

    /// <summary>
    /// Gibt an, ob die letzten Methodentraces bei Fehlern mit an die Exception angehängt werden soll.
    /// </summary>
    [ConfigSettingInfo("MemoryTraceOnError", false, "Tracing-Logging", "Gibt an, ob die letzten Methodentraces bei Fehlern mit an die Exception angehängt werden soll.")]
    public bool MemoryTraceOnError
    {
      get
      {
        return GetSettingOrDefault("MemoryTraceOnError", false);
      }
    }

    /// <summary>
    /// Gibt an, ob ORPEA-Logging aktiviert ist oder nicht.
    /// </summary>
    [ConfigSettingInfo("OrpeaTrace", false, "Tracing-Logging", "Gibt an, ob ORPEA-Logging aktiviert ist oder nicht.")]
    public bool OrpeaTrace
    {
      get
      {
        return GetSettingOrDefault("OrpeaTrace", false);
      }
    }
    #endregion TracingTyped
    //##ENDREGION InternalSettingsTypedTTracingTracingTyped
    #endregion T Tracing
    #region G DataStorage 
    //##REGION InternalSettingsTypedGStorage
    #region Caching
    [ConfigSettingInfo("GcCollectorTimeInterval", 10000, "DataStorage", "Gibt an, im welchen Zeitabschnitt (in Milisekunden), die internen Storages durch den TimedGarbageCollector abgeräumt werden.")]
    public int GcCollectorTimeInterval
    {
      get
      {
        return GetSettingOrDefault("GcCollectorTimeInterval", 10000);
      }
    }

    [ConfigSettingInfo("GcCollectorTimeIntervalForPartitionConfigurations", 3600000, "DataStorage", "Gibt an, im welchen Zeitabschnitt (in Milisekunden), die internen Storages durch den TimedGarbageCollector für Multidatentopf abgeräumt werden.")]
    public int GcCollectorTimeIntervalForPartitionConfigurations
    {
      get
      {
        return GetSettingOrDefault("GcCollectorTimeIntervalForPartitionConfigurations", 3600000);
      }
    }

    [ConfigSettingInfo("GcEnableBackgroundCollection", true, "DataStorage", "Schaltet den Background-Timer zum Entfernen nicht mehr benötigter DataStroages an oder aus. Default: true/an")]
    public bool GcEnableBackgroundCollection
    {
      get
      {
        return GetSettingOrDefault("GcEnableBackgroundCollection", true);
      }
    }
    #endregion Caching
    //##ENDREGION InternalSettingsTypedGStorage
    #endregion G DataStorage
    #region T Additional
    public bool EasyFormatTraceOutput
    {
      get
      {
        // Formatted trace output is wanted when tracing is on or when memory traces are attached
        // to errors.
        if (this.TracingActive)
        {
          return true;
        }

        if (this.MemoryTraceOnError)
        {
          return true;
        }

        return false;
      }
    }

    private bool IsDynamicTraceOn
    {
      get
      {
        // The possibility flag is fixed at construction, so this check asks DynamicTrace only when
        // it was available then.
        if (!this.isDynamicTracePossible)
        {
          return false;
        }

        return DynamicTrace.Instance.IsActive();
      }
    }
    #endregion T Additional
    #endregion B Properties
    #region C Methods
    #region CStorageHandlerViews
    //##REGION InternalSettingsTypedCStorageHandlerViews
    #region TYPED --> ABSTRACT AREA -> "Settings are implemented here!"
    [ConfigSettingInfo("CdbLocalStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseDirect, "StorageHandlerView", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandlerView der maschinenspezifischen KonfigDB.")]
    public DaStorageHandleViewsEnum CdbLocalStorageHandlerView
    {
      get
      {
        // The stored number is cast without a range check. Unknown values stay as undefined enum
        // values.
        var settingValueUint = GetSettingOrDefault("CdbLocalStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseDirect);

        return (DaStorageHandleViewsEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("CdbUserStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseDirect, "StorageHandlerView", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandlerView der userspezifischen KonfigDB.")]
    public DaStorageHandleViewsEnum CdbUserStorageHandlerView
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("CdbUserStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseDirect);

        return (DaStorageHandleViewsEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("CdbServerStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseFixedAsNeg1, "StorageHandlerView", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandlerView der Server-KonfigDB.")]
    public DaStorageHandleViewsEnum CdbServerStorageHandlerView
    {
      get
      {
        // The default for the server view is UseFixedAsNeg1, unlike the local and user views,
        // which use UseDirect.
        var settingValueUint = GetSettingOrDefault("CdbServerStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseFixedAsNeg1);

        return (DaStorageHandleViewsEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("RegistryLocalStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseFixedAsNeg1, "StorageHandlerView", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandlerView der maschinenspezifischen Windows-Registry außerhalb KonfigDB.")]
    public DaStorageHandleViewsEnum RegistryLocalStorageHandlerView
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("RegistryLocalStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseFixedAsNeg1);

        return (DaStorageHandleViewsEnum)settingValueUint;
      }
    }
    [ConfigSettingInfo("RegistryUserStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseFixedAsNeg1, "StorageHandlerView", "Liest aus den Einstellungen (Settings) den Wert (ID) für den StorageHandlerView der userspezifischen Windows-Registry außerhalb KonfigDB.")]
    public DaStorageHandleViewsEnum RegistryUserStorageHandlerView
    {
      get
      {
        var settingValueUint = GetSettingOrDefault("RegistryUserStorageHandlerView", (uint)DaStorageHandleViewsEnum.UseFixedAsNeg1);

        return (DaStorageHandleViewsEnum)settingValueUint;
      }
    }
    #endregion TYPED --> ABSTRACT AREA -> "
    //##ENDREGION InternalSettingsTypedCStorageHandlerViews
    #endregion CStorageHandlerViews
    #region DServiceCallSystem 
    /// <summary>
    /// Beantwortet Service-Calls zum Auslesen der Settings und zum Ein-/Ausschalten des Tracings.
    /// </summary>
    /// <param name="serviceCall">Dieser ServiceCall ist gleichzeitig auch der Container, 
    /// der mit den Daten bestückt wird.</param>
    public void OnServiceCall(IServiceCallBase serviceCall)
    {
      // The two service-call kinds are checked independently. Each handled call increments
      // HandlerRespondedCounter so the sender can see that a handler answered.
      if (serviceCall is ServiceCallKdbSettings)
      {
        serviceCall.HandlerRespondedCounter++;

        var theOutContainer = (ServiceCallKdbSettings)serviceCall;
        // Tells the caller which settings source this instance reads from, in addition to the
        // values.
        theOutContainer.CurrentSettingsFilePath = this.SettingsSource;

        ReflectMe(theOutContainer);
      }

      if (serviceCall is ServiceCallTracingOnOff)
      {
        serviceCall.HandlerRespondedCounter++;

        var theOutContainer = (ServiceCallTracingOnOff)serviceCall;
        // Switches tracing at runtime through the cached value only. The stored setting is not
        // written.
        this._easyTracingActive = theOutContainer.TracingActive;

        // The static runtime check flag follows the requested state, so it can be turned off again
        // here.
        MustTracingBeCheckedDuringRuntime = theOutContainer.TracingActive;
      }
    }

    private void ReflectMe(ServiceCalls.ServiceCallKdbSettings theOutContainer)
    {
      var selfType = this.GetType();
      var propertyInfos = selfType.GetProperties();

      // Only properties carrying ConfigSettingInfo are reported. Plain members such as
      // IsInCaSContext or GtmAquireReadWriteFileAccessTimeout are left out.
      foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfos)
      {
        object[] zeroParameterPropertyAttributes = propertyInfo.GetCustomAttributes(false);

        foreach (object propertyAttribute in zeroParameterPropertyAttributes)
        {
          var configSettingInfo = propertyAttribute as ConfigSettingInfoAttribute;

          if (configSettingInfo is ConfigSettingInfoAttribute)
          {
            var genericSettingInfo = new ServiceCallKdbSettings.GenericSettingInfo();

            genericSettingInfo.PropDescription = configSettingInfo.Description;
            genericSettingInfo.PropType = propertyInfo.PropertyType.Name;
            // The value comes from the live getter, so defaults and expanded paths are reported as
            // the code sees them, not as raw stored text.
            genericSettingInfo.PropValue = propertyInfo.GetValue(this, null).ToString();
            genericSettingInfo.PropName = propertyInfo.Name;

            theOutContainer.GenericProperties.Add(genericSettingInfo);
          }
        }
      }
    }

    public Dictionary<string, string> GetShortListOfSettings()
    {
      var dummyDic = new Dictionary<string, string>();

      var selfType = this.GetType();
      var propertyInfos = selfType.GetProperties();

      // Covers every public property, with or without the attribute.
      foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfos)
      {
        try
        {
          // A getter that throws is skipped by the empty catch, so its name is simply missing from
          // the result.
          string themesparked = propertyInfo.GetValue(this, null).ToString();
          dummyDic.Add(propertyInfo.Name, themesparked);
        }
        catch (Exception)
        {
        }
      }
      return dummyDic;
    }
    //##ENDREGION InternalSettingsTypedDServiceCallSystem
    #endregion D 
    #region E ConfigDbDirectorySearcher
    [ConfigSettingInfo("CdbSearchDepthOfSearch", 3, "ConfigDbDirectorySearcher", "Liefert die Suchtiefe wie weit die Shares und deren Subdirectories nach dem ConfigDb-Verzeichnis durchsucht werden sollen.")]
    public int CdbSearchDepthOfSearch
    {
      get
      {
        return GetSettingOrDefault("CdbSearchDepthOfSearch", 3);
      }
    }

    [ConfigSettingInfo("CdbSearchConversionToLocalConfigDbPath", false, "ConfigDbDirectorySearcher", "Schaltet die lokale Suche nach dem ConfigDb-Verzeichnis an oder aus.")]
    public bool CdbSearchConversionToLocalConfigDbPath
    {
      get
      {
        return GetSettingOrDefault("CdbSearchConversionToLocalConfigDbPath", false);
      }
    }
    #endregion E
    #region F LoggingRedirection
    [ConfigSettingInfo("LoggingRedirectionActive", true, "LoggingRedirection", "Gibt an, ob das LogVerzeichnis für Anwendungen an andere Orte verlegbar sein soll.")]
    public bool LoggingRedirectionActive
    {
      get
      {
        return GetSettingOrDefault("LoggingRedirectionActive", true);
      }
    }

    [ConfigSettingInfo("GetDpIdFromServerOnly", true, "BusinessLogic", "Lässt die DpId eines Datenpfades ausschließlich vom Server generieren und holen.")]
    public bool GetDpIdFromServerOnly
    {
      get
      {
        return GetSettingOrDefault("GetDpIdFromServerOnly", true);
      }
    }

    [ConfigSettingInfo("DpIdBabbleBlocker", true, "BusinessLogic", "Schaltet den DpId-BabbleBlocker-Cache für das Holen der DatenpfadIds am Server ein oder aus.")]
    public bool DpIdBabbleBlocker
    {
      get
      {
        return GetSettingOrDefault("DpIdBabbleBlocker", true);
      }
    }

    [ConfigSettingInfo("DpIdBabbleBlockerTime", 2000, "BusinessLogic", "Schaltet die Gültigkeitszeit des DpId-BabbleBlocker-Caches in Millisekunden.")]
    public int DpIdBabbleBlockerTime
    {
      get
      {
        return GetSettingOrDefault("DpIdBabbleBlockerTime", 2000);
      }
    }


    /// <summary>
    /// Liefert den neuen Zielort für das Logverzeichnis der Anwendungen zurück.
    /// </summary>
    [ConfigSettingInfo("LoggingRedirectionTarget", "%LOCALAPPDATA%", "LoggingRedirection", "Wenn LoggingRedirectionActive is True: Lesen des neuen Zielortes für das Logverzeichnis der Anwendungen.")]
    public string LoggingRedirectionTarget
    {
      get
      {
        // The redirected log target is expanded like the other paths. An empty value is returned
        // unexpanded.
        string dummyTarget = GetSettingOrDefault("LoggingRedirectionTarget", "%LOCALAPPDATA%");

        if (!string.IsNullOrEmpty(dummyTarget))
        {
          dummyTarget = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(dummyTarget);
        }

        return dummyTarget;
      }
    }
    #endregion F
    #region C IsOwnMachine
    /// <summary>
    /// Ermittelungs-Methode  zur KonfigDB-Settings / Reg
    /// </summary>
    [ConfigSettingInfo("GtmRemoteServiceUseAliasResolution", true, "KDBRemote.ServerSettings", "Liefert, ob man das IsOwnMachine mit Aliasprüfung verwendet. False bedeutet, dass man das alte Verfahren ohne Alias Check verwendet. Default: True")]
    public bool GtmRemoteServiceUseAliasResolution
    {
      get
      {
        return GetSettingOrDefault("GtmRemoteServiceUseAliasResolution", true);
      }
    }
    #endregion
    #region D ServerHandling
    [ConfigSettingInfo("ServerCacheHoldBackTime", 3600, "InternalServerCache", "Stellt die Vorhaltezeit des internen Servercaches in Sekunden. Solange wird gewartet bis intern nochmals der Status der Erreichbarkeit der KonfigDB-Servers geprüft wird. Default: 3600")]
    public int ServerCacheHoldBackTime
    {
      get
      {
        return GetSettingOrDefault("ServerCacheHoldBackTime", 3600);
      }
    }

    [ConfigSettingInfo("ServerCacheAutoInitEnabled", false, "InternalServerCache", "Gibt an, ob der ServerCache beim Instantiieren der ConfigDB geladen werden soll. Default: false")]
    public bool ServerCacheAutoInitEnabled
    {
      get
      {
        return GetSettingOrDefault("ServerCacheAutoInitEnabled", false);
      }
    }
    #endregion
    #region Z TokenProvider
    [ConfigSettingInfo("TokenProviderLoggingActive", false, "Tracing-Logging", "Gibt an, ob das TokenProviderLogging eingeschaltet ist.")]
    public bool TokenProviderLoggingActive
    {
      get
      {
        return GetSettingOrDefault("TokenProviderLoggingActive", false);
      }
    }

    [ConfigSettingInfo("TokenProviderLoggingPath", "%LOCALAPPDATA%", "Tracing-Logging", "Wenn TokenProviderLoggingActive is True: Lesen des neuen Zielortes für das Logverzeichnis des TokenProviders.")]
    public string TokenProviderLoggingPath
    {
      get
      {
        // The path is expanded unless empty. By default this resolves to "<local app data
        // folder>\\TORDEREL\\LOG\\kdb.pro".
        var path = GetSettingOrDefault("TokenProviderLoggingPath", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%");

        if (!string.IsNullOrEmpty(path))
        {
          path = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(path);
        }

        return path;
      }
    }
    #endregion Z TokenProvider
    #region Y ServiceMonitoringSystem
    /// <summary>
    /// Liefert den Pfad auf das Output-Verzeichnis des Monitoring-Systems. Benutzerspezifisch NonRoaming.
    /// </summary>
    [ConfigSettingInfo("SmsBufferDirectory", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%\\SMS-Buffer", "Tracing-Logging-Sms", "Liefert den Pfad auf das Output-Verzeichnis des Monitoring-Systems. Benutzerspezifisch NonRoaming.")]
    public string SmsBufferDirectory
    {
      get
      {
        // The default resolves to "<local app data folder>\\TORDEREL\\LOG\\kdb.pro\\SMS-Buffer".
        var path = GetSettingOrDefault("SmsBufferDirectory", "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%\\SMS-Buffer");

        if (!string.IsNullOrEmpty(path))
        {
          path = ExpandEnvironmentVariablesIncludingWindowsXpSpecials(path);
        }

        return path;
      }
    }

    /// <summary>
    /// Bestimmt die maximale Ringpuffergröße des SMS-Output-Verzeichnisses in MB. Wird diese Puffergröße überschritten, werden die älteren SMS-Files gelöscht, bis der Puffer wieder passt.
    /// </summary>
    [ConfigSettingInfo("SmsBufferDirectoryMaxSize", "10", "Tracing-Logging-Sms", "Bestimmt die maximale Ringpuffergröße des SMS-Output-Verzeichnisses in MB. Wird diese Puffergröße überschritten, werden die älteren SMS-Files gelöscht, bis der Puffer wieder passt.")]
    public long SmsBufferDirectoryMaxSize
    {
      get
      {
        // Size is in MB. Older SMS files are deleted once the buffer exceeds it.
        return GetSettingOrDefault("SmsBufferDirectoryMaxSize", 10);
      }
    }

    /// <summary>
    /// Liefert die maximale Puffergröße des Prozesses zurück, ab welcher sämtlicher Puffernhalt in das Output-Verzeichnis gekippt wird. Eine Einheit entspricht einem einzigen SmsLogItem im Puffer.
    /// </summary>
    [ConfigSettingInfo("SmsMaxBufferSize", "1000", "Tracing-Logging-Sms", "Liefert die maximale Puffergröße des Prozesses zurück, ab welcher sämtlicher Puffernhalt in das Output-Verzeichnis gekippt wird. Eine Einheit entspricht einem einzigen SmsLogItem im Puffer.")]
    public int SmsMaxBufferSize
    {
      get
      {
        return GetSettingOrDefault("SmsMaxBufferSize", 1000);
      }
    }

    /// <summary>
    /// Gibt an, ob das Service-Monitoring-System aktiviert ist oder nicht. Pro Prozesslauf max. 2 Monate gültig!
    /// </summary>
    [ConfigSettingInfo("SmsActive", true, "Tracing-Logging-Sms", "Gibt an, ob das Service-Monitoring-System aktiviert ist oder nicht. Pro Prozesslauf max. 2 Monate gültig!")]
    public bool SmsActive
    {
      get
      {
        return GetSettingOrDefault("SmsActive", true);
      }
    }

    /// <summary>
    /// Gibt an, ob das Service-Monitoring-System bei jedem Schreiben den Methodennamen automatisch Protokollieren soll.
    /// </summary>
    [ConfigSettingInfo("SmsAllowMethodNameLogging", false, "Tracing-Logging-Sms", " Gibt an, ob das Service-Monitoring-System bei jedem Schreiben den Methodennamen automatisch Protokollieren soll.")]
    public bool SmsAllowMethodNameLogging
    {
      get
      {
        return GetSettingOrDefault("SmsAllowMethodNameLogging", false);
      }
    }
    #endregion Y ServiceMonitoringSystem
    #region X IDA
    [ConfigSettingInfo("DuPublishInstallEnvironmentIntelligent", true, "Datenumgebung", "Gibt an, ob beim Setzen von Installationsdatenpfaden automatisch ein asynchroner publish von Datenumgebungen stattfinden soll. DEFAULT: true")]
    public bool DuPublishInstallEnvironmentIntelligent
    {
      get
      {
        return GetSettingOrDefault("DuPublishInstallEnvironmentIntelligent", true);
      }
    }
    #endregion C
    #endregion C
  }

  partial class InternalSettingsTyped
  {
    #region Static static instance access
    /// <summary>
    /// Process-wide flag shared by all instances, including overlays. Every writer overwrites it.
    /// </summary>
    public static bool MustTracingBeCheckedDuringRuntime;

    #region GetterMethods
    /// <summary>
    /// Liefert die zentrale InternalSettings typisierte Instanz zurück. 
    /// </summary>
    public static InternalSettingsTyped GetTypedInternalSettings()
    {
      // Creates the shared instance lazily on first access. ResetInternalSettings clears it, so
      // the next call builds a new instance and reloads.
      return InternalSettingsTyped.singeltonInstance ?? (InternalSettingsTyped.singeltonInstance = new InternalSettingsTyped());
    }

    public static void ResetInternalSettings()
    {
      InternalSettingsTyped.singeltonInstance = null;
    }

    /// <summary>
    /// Übergibt die settings angepasst mit StandardWerten um einzelne setting auszutauschen. Die settings behalten immer den letztenStand der File bzw. Instanz.
    /// </summary>
    public static InternalSettingsTyped GetOverlayTypedInternalSettings(Dictionary<string, string> settings)
    {
      // Builds an overlay. Entries the caller passes win, and every key they omit is taken from
      // the shared instance's current database. Example: passing only {"TracingActive":"true"}
      // yields all current settings with TracingActive overridden.
      var norm = new Dictionary<string, string>(settings);

      foreach (var keyValue in InternalSettingsTyped.GetTypedInternalSettings().InternalSettingsDataBase)
      {
        if (!norm.ContainsKey(keyValue.Key))
        {
          norm.Add(keyValue.Key, keyValue.Value);
        }
      }

      // The new instance is separate from the shared one and is not stored as the singleton.
      return new InternalSettingsTyped(norm);
    }

    /// <summary>
    /// Übergibt die settings angepasst mit StandardWerten um einzelne setting auszutauschen. Die settings behalten immer den letztenStand der File bzw. Instanz.
    /// </summary>
    public static InternalSettingsTyped GetDictionaryAsTypedInternalSettings(Dictionary<string, string> settings)
    {
      return new InternalSettingsTyped(settings);
    }
    #endregion GetterMethods

    private static InternalSettingsTyped singeltonInstance;
    #endregion Static static instance access
    #region InstanceMembers
    private readonly bool isDynamicTracePossible;

    private HashSet<string> m_RemoteProxyServerList;
    private HashSet<string> m_ForceNoRemoteProxyServerList;
    /// <summary>
    /// Internal rather than private, so code outside this class can read or replace the cached
    /// loopback list directly.
    /// </summary>
    internal HashSet<string> m_ForceErrorLoopbackServerList;

    private List<string> m_AllReadAccountSids;
    private List<string> m_AllWriteAccountSids;
    #endregion InstanceMembers
    #region Construction

    /// <summary>
    /// Expands placeholders in a settings path in a fixed order. %LOCALAPPDATA% is replaced first
    /// with the native folder helper, before the general environment expansion runs. Example:
    /// "%LOCALAPPDATA%\\TORDEREL\\LOG\\%KDBSUBDIR%" becomes "&lt;local app data
    /// folder&gt;\\TORDEREL\\LOG\\kdb.pro".
    /// </summary>
    public static string ExpandEnvironmentVariablesIncludingWindowsXpSpecials(
      [Torderel.Framework.Diagnostics.NotNull]string sIn)
    {
      string resultvariante = sIn;

      // L">LocalAppData" ggf. scheitern daher vorher expliziet ersetzen
      if (resultvariante.Contains("%LOCALAPPDATA%"))
      {
        resultvariante = resultvariante.Replace("%LOCALAPPDATA%", Torderel.EnvironmentNativeFolderPath.NativeEnvironment.GetFolderLocalApplicationData());
      }

      // Resolves every variable the process environment knows. Anything it cannot resolve stays as
      // literal "%NAME%" text and is handled by the replacements below.
      resultvariante = System.Environment.ExpandEnvironmentVariables(resultvariante);

      // %KDBSUBDIR% is not an environment variable, so it is only replaced here, after the
      // environment pass, with KDBSubDirName.
      if (resultvariante.Contains("%"))
      {
        resultvariante = resultvariante.Replace("%KDBSUBDIR%", KDBSubDirName);
      }

      // Fallback for variables the environment did not supply: they are mapped to the matching
      // SpecialFolder paths. This block runs only while a '%' is still left in the text.
      if (resultvariante.Contains("%"))
      {
        resultvariante = resultvariante.Replace("%ALLUSERSPROFILE%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData));
        resultvariante = resultvariante.Replace("%APPDATA%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
        resultvariante = resultvariante.Replace("%LOCALAPPDATA%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData));
      }
      return resultvariante;
    }

    private InternalSettingsTyped()
    {
      // Initial value for the non-persisted timeout property. It is not read from the settings
      // store.
      this.GtmAquireReadWriteFileAccessTimeout = 5;

      // isDynamicTracePossible is fixed here for the instance's lifetime. When
      // TracingEnableDynamicTracing is off, IsDynamicTraceOn always reports false.
      if (this.TracingEnableDynamicTracing)
      {
        // Initialize dynamic trace, if needed.
        this.isDynamicTracePossible = DynamicTrace.Instance.IsPossible();
      }
      else
      {
        this.isDynamicTracePossible = false;
      }

      // Registers this instance as a service-call subscriber, so OnServiceCall receives settings
      // and tracing on/off calls. Every constructed instance registers, overlays included.
      ServiceCallSubscriberList.GetOneAndOnlySubscriberList().AddServiceCallSubscriberForced(this);

      // The static flag is only ever set to true in this constructor. An instance created with
      // tracing off never clears a true value left by an earlier one.
      if (this.isDynamicTracePossible)
      {
        InternalSettingsTyped.MustTracingBeCheckedDuringRuntime = true;
      }

      if (this.TracingActive)
      {
        InternalSettingsTyped.MustTracingBeCheckedDuringRuntime = true;
      }
    }

    /// <summary>
    /// this() runs first, so the reads in the parameterless constructor
    /// (TracingEnableDynamicTracing, TracingActive) happen before the passed dictionary is
    /// assigned.
    /// </summary>
    private InternalSettingsTyped(Dictionary<string, string> settings)
      : this()
    {
      this.InternalSettingsDataBase = settings;
    }
    #endregion Construction

    #region Resetter

    public void Reset()
    {
      this.Init();

      // Clears the cached account SID lists and the remote proxy server list, so they are rebuilt
      // from the reinitialised settings on the next call.
      this.m_AllReadAccountSids = null;
      this.m_AllWriteAccountSids = null;
      this.m_RemoteProxyServerList = null;
    }
    #endregion Resetter

    /// <summary>
    /// Exposes the settings database this instance reads from, the same one the overlay builder
    /// copies from.
    /// </summary>
    public Dictionary<string, string> GetInternalDictionary()
    {
      return this.InternalSettingsDataBase;
    }
    #region Classes

    private class EqualityComparerIgnoreCase : IEqualityComparer<string>
    {
      #region IEqualityComparer Members

      /// <summary>
      /// Two nulls count as equal, and null never equals a non-null string. Everything else
      /// compares ordinally and ignores case.
      /// </summary>
      public bool Equals(string x, string y)
      {
        if (x == null && y == null)
        {
          return true;
        }

        if (x == null)
        {
          return false;
        }

        return x.Equals(y, StringComparison.OrdinalIgnoreCase);
      }

      public int GetHashCode(string obj)
      {
        return 42;
      }

      #endregion
    }
    #endregion Classes
    #region AdditionalInformation
    public enum SecurityAccessCheckProviders
    {
      ShareAcl_Value1 = 1,
      NtfsAcl_Value3 = 3,
      NtfsAclShareAcl_Value5 = 5
    }

    private const string ForceNoDefaults = "FILESRV01.example;FILESRV02.example;FILESRV03.example;FILESRV04.example;VMSRV01.example";
    private const string KDBSubDirName = "kdb.pro";

    private Nullable<bool> _easyTracingActive;

    #endregion AdditionalInformation
  }
}
