using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.Datatypes;


namespace Torderel.ConfigDB.BusinessLogic
{
#pragma warning disable 1591

   /// <summary>
   /// Handle for a remote directory: either empty, or a proxy wrapping a
   /// ConfigAvailableDirectoryClientSide built from host, component, category and index.
   /// </summary>
   internal class ClientSideRemoteDataPath 
   {
         /// <summary>
         /// Returns an empty instance with IsProxy false and availDirProxy null. Callers must check
         /// IsProxy before using availDirProxy.
         /// </summary>
         public static ClientSideRemoteDataPath ClientSideRemoteDataPathNullObject()
         { 
             return new ClientSideRemoteDataPath(); 
         }
         
         public bool IsProxy { get; }

         //== extern ================================================================
         public   ConfigAvailableDirectoryClientSide         availDirProxy  {get; private set;}  


         #region == Ctor ==========================================================
         //== ctor ==================================================================
         public  ClientSideRemoteDataPath ()
         {
            this.IsProxy = false;
         }

         //== ctor ==================================================================
         public ClientSideRemoteDataPath(BusinessServerDataPathInfo businessServerDatapathInfo,
                                         string componentId,
                                         string dataCategory)
         {
             availDirProxy = new ConfigAvailableDirectoryClientSide(businessServerDatapathInfo,
                                                                    componentId,
                                                                    dataCategory);
             // Every proxy constructor sets IsProxy only after availDirProxy is assigned, so
             // IsProxy true means availDirProxy is set.
             this.IsProxy = true;
         }
         
         public ClientSideRemoteDataPath(string machineName,
                                         DatatypeComponentId componentId,
                                         string dataCategory,
                                         DatatypeDirPathInternalIndex internalIndex)
         {
             BusinessServerDataPathInfo _serverInfo = new BusinessServerDataPathInfo();
             // ValueAsShort narrows the internal index to a short; all index-based overloads go
             // through this same conversion.
             _serverInfo.ReferenceIndex = internalIndex.ValueAsShort;
             _serverInfo.ReferenceHost = machineName;
             // Each field set on the info object is paired with a flag in ValidInfoLevels, so the
             // receiver can tell a set field from an unset one. Setting a field without its flag
             // leaves it counted as absent.
             _serverInfo.ValidInfoLevels |= DatapathInfoLevel.DatapathReference;

             availDirProxy = new ConfigAvailableDirectoryClientSide(_serverInfo,
                                                                    componentId.Value,
                                                                    dataCategory);
             this.IsProxy = true;
         }

         public ClientSideRemoteDataPath(string dataPathId,
                                         string machineName,
                                         DatatypeComponentId componentId,
                                         string dataCategory,
                                         DatatypeDirPathInternalIndex internalIndex)
         {
             BusinessServerDataPathInfo _serverInfo = new BusinessServerDataPathInfo();
             _serverInfo.ReferenceIndex = internalIndex.ValueAsShort;
             _serverInfo.ReferenceHost = machineName;
             _serverInfo.ValidInfoLevels |= DatapathInfoLevel.DatapathReference;

             // A null id leaves both Dpid and its Dpid flag unset, so the result matches what the
             // machine-name overload builds from the same host, component and index.
             if (dataPathId != null)
             {
                 _serverInfo.Dpid = dataPathId;
                 _serverInfo.ValidInfoLevels |= DatapathInfoLevel.Dpid;
             }

             availDirProxy = new ConfigAvailableDirectoryClientSide(_serverInfo,
                                                                    componentId.Value,
                                                                    dataCategory);
             this.IsProxy = true;
         }

         /// <summary>
         /// The host, component and category name all come from the category context, so it must
         /// not be null.
         /// </summary>
         public ClientSideRemoteDataPath(ConfigDataCategory categoryContext, DatatypeDirPathInternalIndex internalIndex)
         {
             BusinessServerDataPathInfo _serverInfo = new BusinessServerDataPathInfo();
             _serverInfo.ReferenceIndex = internalIndex.ValueAsShort;
             _serverInfo.ReferenceHost = categoryContext.MachineName;
             _serverInfo.ValidInfoLevels |= DatapathInfoLevel.DatapathReference;

             availDirProxy = new ConfigAvailableDirectoryClientSide(_serverInfo,
                                                                    categoryContext.ComponentId,
                                                                    categoryContext.Name);
             this.IsProxy = true;
         }

         public ClientSideRemoteDataPath(ConfigDataCategory categoryContext,
                                         DatatypeDirPath newPath,
                                         string description,
                                         DatatypeDirPathInternalIndex internalIndex)
         {
             BusinessServerDataPathInfo _serverInfo = new BusinessServerDataPathInfo();
             _serverInfo.ReferenceIndex = internalIndex.ValueAsShort;
             _serverInfo.ReferenceHost = categoryContext.MachineName;
             _serverInfo.ValidInfoLevels |= DatapathInfoLevel.DatapathReference;
             
             // Description and Unc are always flagged as valid here, even when description is
             // null, so an empty value is sent as present rather than as absent.
             _serverInfo.Description = description;
             _serverInfo.ValidInfoLevels |= DatapathInfoLevel.Description;

             // GetUncOrMap yields the UNC form when the path has one, or its mapped form
             // otherwise; whichever is returned is what the Unc flag marks as valid.
             _serverInfo.Unc = newPath.GetUncOrMap();
             _serverInfo.ValidInfoLevels |= DatapathInfoLevel.Unc;

             availDirProxy = new ConfigAvailableDirectoryClientSide(_serverInfo,
                                                                    categoryContext.ComponentId,
                                                                    categoryContext.Name);
             this.IsProxy = true;
         }

         #endregion

       
   } // class ClientSideRemoteDataPath
#pragma warning restore 1591
} // namespace Torderel.ConfigDB.BusinessLogic
