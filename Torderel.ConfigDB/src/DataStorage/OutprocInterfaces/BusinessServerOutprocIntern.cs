/*
 * Answers two questions for callers by choosing the source per call: whether a machine is trusted
 * by the central configuration server, and what the domain security level is. When the configured
 * central configuration server is another machine, the answer is read from that central
 * configuration object. When it is this machine, the answer comes from the local inventory or from
 * DomainSecurityLevel. One lazily created instance serves all calls.
 */
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.BusinessLogic.CentralConfiguration;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.Helpers;
using System;


namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{

  internal class BusinessServerOutprocIntern
  {
    /// <summary>
    /// Volatile, so a thread that sees a non-null value outside the lock also sees a fully
    /// constructed instance.
    /// </summary>
    private static volatile BusinessServerOutprocIntern _businessServerOutprocIntern;
    private static readonly object _businessServerOutprocLock = new object();

    public static BusinessServerOutprocIntern Instance
    {
      get
      {
        // Double-checked locking: the outer test avoids taking the lock on every call, and the
        // inner test stops two threads that both passed the outer test from creating two
        // instances.
        if (_businessServerOutprocIntern == null)
        {
          lock (_businessServerOutprocLock)
          {
            if (_businessServerOutprocIntern == null)
            {
              _businessServerOutprocIntern = new BusinessServerOutprocIntern();
            }
          }
        }

        return _businessServerOutprocIntern;
      }
    }

    public Boolean IsCcsTrustedMachine(String machineNameToCheck)
    {
      Boolean res = false;
      string theCcs = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
      // Comparing the central configuration server name with this machine decides whether the
      // question goes to the central configuration or to local data.
      if (SystemHelpers.IsOwnMachine(theCcs) == false)
      {
        res = ConfigDBFactory.CreateConfigDBInstance().GetCentralConfiguration().IsCcsTrustedMachine(machineNameToCheck);
      }
      else
      {
        CentralConfiguration.IConfigInventoryMachineConfigurationCentral ccsMc = ConfigDBFactory.CreateConfigDBInstance().GetCentralConfiguration().Inventory.GetMachine(machineNameToCheck);
        // A machine absent from the inventory yields null, so the result stays false.
        if (ccsMc != null)
        {
          Boolean isInRole = ccsMc.IsInRole(ConfigInventoryMachineRole.rolCcsTrusted);
          res = isInRole;
        }
      }

      return res;
    }

    public int GetDomainSecurityLevel()
    {
      int res;
      string theCcs = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
      if (SystemHelpers.IsOwnMachine(theCcs) == false)
      {
        res = ConfigDBFactory.CreateConfigDBInstance().GetCentralConfiguration().DomainSecurityLevel;
      }
      else
      {
        res = DomainSecurityLevel.GetDomainSecurityLevel();
      }

      return res;
    }
  }
}
