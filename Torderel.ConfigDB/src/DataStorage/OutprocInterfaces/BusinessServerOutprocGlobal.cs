/*
 * Serves the global out-of-process business server calls. The constructor marks the process as
 * running in CaS context and starts the service call pipe when this machine is a configuration
 * database server. The trust check and the domain security level are passed on to the shared
 * BusinessServerOutprocIntern instance, and each call raises a static counter.
 */
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging.ServiceMonitoringSystem;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.RemoteServiceModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;


namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  [RemoteServiceAttribute(typeof(IBusinessServerOutprocGlobal))]
  public class BusinessServerOutprocGlobal : IBusinessServerOutprocGlobal
  {
    /// <summary>
    /// Counts calls to the two service methods of every instance, since the field is static.
    /// </summary>
    internal static int StatisticCount = 0;

    public BusinessServerOutprocGlobal()
    {
      // Set first, before the server configuration is read, so the later steps see the CaS
      // context.
      InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext = true;
      ConfigServerConfiguration sc = new ConfigServerConfiguration();
      // The pipe is forced to start only on a configuration database server; elsewhere the
      // constructor only sets the flag.
      if (sc.IsConfigDBServer == true)
      {
        ServiceCallPipe.Instance.ForceStartPipeService();
      }
    }

    #region "proxy-Extension"
    /// <summary>
    /// An empty handler, so host closing goes on without action or cancellation.
    /// </summary>
    [OnHostApplicationClosing()]
    public void OnHostApplicationClosing(object sender, CancelEventArgs e)
    {
    }
    #endregion "proxy-Extension"

    public Boolean IsCcsTrustedMachine(Dictionary<string, string> envAndParamsOutproc, String machineNameToCheck)
    {
      StatisticCount++;

      // The scope is named after the call and carries the machine name; envAndParamsOutproc is not
      // passed on.
      using (ServiceMonitor.Logger.EnterScope("IsCcsTrustedMachine", machineNameToCheck))
      {
        return BusinessServerOutprocIntern.Instance.IsCcsTrustedMachine(machineNameToCheck);
      }
    }

    public int GetDomainSecurityLevel()
    {
      StatisticCount++;

      return BusinessServerOutprocIntern.Instance.GetDomainSecurityLevel();
    }
  }
}
