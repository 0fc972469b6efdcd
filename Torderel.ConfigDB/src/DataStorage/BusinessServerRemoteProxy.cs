/*
 * Answers two domain-wide security questions: the domain security level, and whether a machine is
 * trusted by this central configuration server (CCS). When the code runs in the CaS context on the
 * machine that is itself the configured CCS, calls go directly to
 * BusinessServerOutprocIntern.Instance. Otherwise they go to the CCS named in the ConfigDB
 * instance, through an IBusinessServerOutprocGlobal endpoint cached per upper-cased host name in
 * the singleton. Remote failures propagate from GetDomainSecurityLevel but make the trust check
 * return false.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.ServiceModel;
using Torderel.Framework.Diagnostics;

using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Torderel.Framework.WorkItemModel;

namespace Torderel.ConfigDB.DataStorage {
  /// <summary>
  /// MEF-Proxy, das die Remote-Kommunikation erhält.
  /// </summary>
  internal class BusinessServerRemoteProxy {

    /// <summary>
    /// Zurückzugebende statische Factory. Wird beim ersten Aufruf instanziert.
    /// </summary>
    private static BusinessServerRemoteProxy m_staticBusinessFactory;

    /// <summary>
    /// Die Singletoninstanz des BusinessServerRemoteProxy-Proxy.
    /// </summary>
    /// <value>Die Instanz des Proxies.</value>
    public static BusinessServerRemoteProxy Instance {
      [SuppressMessage(
        "Microsoft.Design",
        "CA1065:DoNotRaiseExceptionsInUnexpectedLocations",
        Justification = "Getter",
        MessageId = "<Pending>")]
      get {
        // Created on the first read and reused, so all callers share one endpoint cache.
        if (m_staticBusinessFactory == null) {
          m_staticBusinessFactory = new BusinessServerRemoteProxy();
        }

        return m_staticBusinessFactory;
      }
    }

    /// <summary>
    /// Cache für Endpoints. Wird mit hostname gefüllt.
    /// </summary>
    private readonly ConcurrentDictionary<string, IBusinessServerOutprocGlobal> m_BusinessServerEndpoints =
        new ConcurrentDictionary<string, IBusinessServerOutprocGlobal>();

    /// <summary>
    /// Initializes instance of class.
    /// </summary>
    protected BusinessServerRemoteProxy() {
    }


    /// <summary>
    /// Gets the or create target endpoint.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <returns>the endpoint</returns>
    private IBusinessServerOutprocGlobal GetOrCreateTargetEndpoint(string targetServerName) {          
      // Invariant upper case makes host names case-insensitive cache keys.
      targetServerName = targetServerName.ToUpper(CultureInfo.InvariantCulture);
      
      IBusinessServerOutprocGlobal result;
      if (!m_BusinessServerEndpoints.TryGetValue(targetServerName, out result)) {
        IDictionary<string, string> properties = new Dictionary<string, string>();
        properties.Add("remoteService.endpoint.hostName", targetServerName);     
        WorkItem workItem = ConfigDBFactory.GetTheWorkItem();
        result = workItem.RemoteServices.Get<IBusinessServerOutprocGlobal>(targetServerName, "remoteService.endpoint.hostName", properties);
        // Unlike the data path proxy, the result is stored even when null, so a failed lookup is
        // remembered for that host and later calls return null without asking RemoteServices
        // again. A failed TryAdd means another thread stored an endpoint first; the recursive call
        // returns that one.
        if (!m_BusinessServerEndpoints.TryAdd(targetServerName, result)) {
          result = GetOrCreateTargetEndpoint(targetServerName);
        }
      }
      return result;
    }
    
    /// <summary>
    /// Ist der Zielserver eine CCS Vertrauensstellung der eigenen CCS?
    /// </summary>
    /// <param name="machineNameToCheck">Name of the machine to check.</param>
    /// <returns>
    /// true if trust
    /// </returns>
    private bool RemoteIsCcsTrustedMachine(string machineNameToCheck) {
      var result = false;
      try {
        // The question always goes to this machine's own configured CCS, which answers for
        // machineNameToCheck.
        var ccs = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
        var remoteInstance = this.GetOrCreateTargetEndpoint(ccs);
        if (remoteInstance != null) {
          // The caller's environment and parameters travel with the request as a dictionary built
          // by SerializeToOutprocDictionary.
          var environment = new EnvironmentAndParameters();
          var envDictionary = environment.SerializeToOutprocDictionary();
          result = remoteInstance.IsCcsTrustedMachine(envDictionary, machineNameToCheck);
        } 
      } catch {
        // Remote client is unreachable => ignore
      }

      // Stays false when the CCS endpoint is null or when anything in the try block throws,
      // including reading the CCS name.
      return result;
    }

    /// <summary>
    /// Is this CCS service context?
    /// </summary>
    /// <returns>true - if this is my CCS</returns>
    private static bool IsThisCcsServiceContext() {
      // Both conditions are needed: the CaS-context setting must be true and the configured CCS
      // must name this machine. Being the CCS machine outside that context still goes remote.
      if (InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext == true) {
        var myCcs = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
        if (SystemHelpers.IsOwnMachine(myCcs)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Gets the domain security level.
    /// </summary>
    /// <returns></returns>
    /// <exception cref="System.ServiceModel.FaultException">
    /// Torderel.ConfigDB.DataStorage.OutprocInterfaces.BusinessServerError wird von diese Wrapper-Methode geworfen, wenn OpenServer EEE am ClientProxy auslöst
    /// </exception>
    public int GetDomainSecurityLevel() {
      // In process on the CCS itself, so no endpoint is created.
      if (IsThisCcsServiceContext()) {
        return BusinessServerOutprocIntern.Instance.GetDomainSecurityLevel();
      } else {
        var myCcs = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
        var remoteInstance = this.GetOrCreateTargetEndpoint(myCcs);
        // remoteInstance can be null because the endpoint cache keeps null results, so it is
        // checked before use; exceptions from the remote call are not caught here.
        Guard.MemberNotNull(remoteInstance, "remoteInstance");
        return remoteInstance.GetDomainSecurityLevel();
      }
    }

    /// <summary>
    /// Ist der Zielserver eine CCS Vertrauensstellung der eigenen CCS?
    /// </summary>
    /// <param name="machineNameToCheck">The machine name to check.</param>
    /// <returns>
    ///   <c>true</c> if [is CCS trusted machine] [the specified machine name to check]; otherwise, <c>false</c>.
    /// </returns>
    public bool IsCcsTrustedMachine(string machineNameToCheck) {
      if (IsThisCcsServiceContext()) {
        return BusinessServerOutprocIntern.Instance.IsCcsTrustedMachine(machineNameToCheck);
      } else {
        // The remote path never throws; any failure reads as not trusted.
        return RemoteIsCcsTrustedMachine(machineNameToCheck);
      }
    }
  }
}
