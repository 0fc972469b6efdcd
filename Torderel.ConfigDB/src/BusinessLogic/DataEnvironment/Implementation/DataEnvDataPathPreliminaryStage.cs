using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
  /// <summary>
  /// Resolves a single serialized directory id into its mapping, turning every failure into a
  /// stored ConfigException instead of throwing.
  /// </summary>
  internal class DataEnvDataPathPreliminaryStage : IDataEnvDataPathPreliminaryStage
  {


    public DataEnvDataPathPreliminaryStage()
    {
     
    }

    /// <summary>
    /// Stateful: Create stores the mapping and last exception in fields, so one instance must not
    /// be shared between concurrent calls.
    /// </summary>
    public DataEnvDataPath Create(IDataPathAccess dataPathAccess, string dpId)
    {
      return ExistsDataPathMapping(dataPathAccess, dpId)
        ? new DataEnvDataPath()
                {
                    Exception = null, 
                    DataPathId = dpId, 
                    DataPathMapping = DataPathMapping, 
                    AvailDir = null
                }
        : new DataEnvDataPath
            {
                Exception =  AccessMappingException, 
                DataPathId = dpId
            };
    }


    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private bool ExistsDataPathMapping(IDataPathAccess dataPathAccess, string dpId)
    {
      bool existsDataPathMapping = false;

      try
      {
        DataPathMapping = dataPathAccess.GetDataPathMappingByDpId(dpId);

        // A null mapping is turned into a ConfigException so it takes the same catch path as
        // lookup errors below.
        if (DataPathMapping == null)
        {
          CdbErrorNoMappingForDataPathId errNoMappingforDataPathId = CreateErrorNoMappingForDataPathId(dpId);
          throw new ConfigException(errNoMappingforDataPathId);
        }

        existsDataPathMapping = true;
      }
      catch (ConfigException cdbEx)
      {
        CdbErrorErrorMappingForDataPathId error = CreateErrorErrorMappingForDataPathId(dpId);

        AccessMappingException = new ConfigException(error, cdbEx);
      }
      catch (Exception anyException)
      {
        CdbErrorErrorMappingForDataPathId error = CreateErrorErrorMappingForDataPathId(dpId);

        AccessMappingException = new ConfigException(error, anyException);
      }

      return existsDataPathMapping;
    }

    private CdbErrorErrorMappingForDataPathId CreateErrorErrorMappingForDataPathId(string dpId)
    {
      return new CdbErrorErrorMappingForDataPathId(this, dpId, Environment.UserDomainName, SystemHelpers.MachineNameCached, Environment.CommandLine);
    }

    private CdbErrorNoMappingForDataPathId CreateErrorNoMappingForDataPathId(string dpId)
    {
      return new CdbErrorNoMappingForDataPathId(this, dpId, Environment.UserDomainName, SystemHelpers.MachineNameCached, Environment.CommandLine);
    }

    private Exception AccessMappingException { get; set; }
    private IDataPathMapping DataPathMapping { get; set; }
  }
}
