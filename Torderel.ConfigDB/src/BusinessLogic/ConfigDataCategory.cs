#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
#pragma warning disable 1591 // 'Missing XML comment for publicly visible type or member'
#pragma warning disable 1573 // 'Parameter has no matching param tag'
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.IO;
using System.Reflection;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
using Torderel.ConfigDB.ErrorHandling.CdbErrorComp;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3;
using Torderel.ConfigDB.ErrorHandling.CdbErrorSel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.OwnMachineHelper;
using Torderel.ConfigDB.Internal;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.PerformanceCounter;
using static Torderel.ConfigDB.PerformanceCounter.RttConfigDBComponent;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.Transaction;
#pragma warning restore 1591 // 'Missing XML comment for publicly visible type or member'

namespace Torderel.ConfigDB.BusinessLogic
{
	/// <summary>
	/// Data category of a component: manages its available, selected and activated data directories.
	/// </summary>
	internal class ConfigDataCategory : TransactedCachableAutoLoadBusinessObjectBase, IConfigDataCategory, IServiceCallTarget
	{
		#region nested type 'CoDaCaConsts'

		/// <summary>
		/// Registry names.
		/// </summary>
		internal static class CoDaCaConsts
		{
			#region public fields

			/// <summary>
			/// Intermediate key between the root key and the component key.
			/// </summary>
			public const string ComponentsKeyName = "Components";

			/// <summary>
			/// Intermediate key between the component key and the version key.
			/// </summary>
			public const string VersionsKeyName = "Versions";

			/// <summary>
			/// Key holding the selected data directories of a component version.
			/// </summary>
			public const string SelectedDataDirectoriesKeyName = "SelectedDataDirectories";

			/// <summary>
			/// Key holding the available data directories of a component.
			/// </summary>
			public const string AvailableDataDir_SubKeyName = "AvailableDataDirectories";

			/// <summary>
			/// Entry of the data category holding its attributes (DWORD).
			/// </summary>
			public const string Attributes_EntryName = "Attributes";

			/// <summary>
			/// Entry of the data category holding the maximum length of a description.
			/// </summary>
			public const string MaxDescription_EntryName = "MaxDescription";

			/// <summary>
			/// Entry of the data category holding the maximum length of a datapath.
			/// </summary>
			public const string MaxDataPath_EntryName = "MaxPathLength";

			/// <summary>
			/// Entry of the data category holding the fixed part of the path, e.g. "S:".
			/// </summary>
			public const string FixedPartPath_EntryName = "FixedPath";

			/// <summary>
			/// Entry of the data category holding the sub directory, e.g. "PROGRAMM\TEST2".
			/// </summary>
			public const string SubDir_EntryName = "SubDir";

			/// <summary>
			/// Entry of the data category holding its description.
			/// </summary>
			public const string Description_EntryName = "Description";

			/// <summary>
			/// Sub key path below the version key which holds the install data server.
			/// </summary>
			public const string InstallData_SubKeyPath = "\\AdditionalInfos\\InstallDataServer";

			/// <summary>
			/// Entry holding the index of the available directory used as install data.
			/// </summary>
			public const string InstallDataPath_EntryName = "AvailDirEntry";

			#endregion
		}
		#endregion

		#region selecting base key and datatypes

		internal enum CoDaCaKeyBaseSelector
		{
			_undefined = 0,
			dataCategoryBase = 1,
			installDataBase = 2,
			dataCategorySelDirBase = 3
		}

		#endregion

		#region private fields

		/// <summary>
		/// Internal index that marks a special available directory entry: GetDataPathId skips the
		/// mapping lookup for it, and DoDeleteDataDir always deletes its files permanently and
		/// changes the configuration for it, whatever the caller passed.
		/// </summary>
		private const short DELDIR_HANDLE = short.MaxValue;

		private Exception ProxyCreationException;
		private dynamic EoProxy;

		private ConfigComponent contextComponent;
		private string contextMachineName;
		private string contextComponentId;

		private Datatypes.DatatypeStringAutoLoad autoMaxDescriptionLength;
		private Datatypes.DatatypeStringAutoLoad autoMaxDataPathLength;
		private Datatypes.DatatypeStringAutoLoad autoFixedPathPart;
		private Datatypes.DatatypeStringAutoLoad autoSubDir;
		private Datatypes.DatatypeDwordAutoLoad autoAttributes;
		private Datatypes.DatatypeStringAutoLoad autoCategoryDescription;
		private Datatypes.DatatypeRegExAutoLoad autoSelDirActivated;
		private Datatypes.DatatypeMachineNameAutoLoad autoInstallDataServer;
		private Datatypes.DatatypeStringAutoLoad autoInstallDataAvailIndex;

		private readonly string dataCategoryNameBuffer;
		private ConfigDataCategoryAttributes attributesBuffer;
		private string completePathBuffer;

		private string mainVersion;
		private IConfigKey dataCategoryBaseKey;
		private IConfigKey selectedDirectoriesBaseKey;
		private IConfigKey installDataBaseKey;
		#endregion

		#region constructors

		/// <summary>
		/// Creates a data category context for an existing data category.
		/// </summary>
		/// <param name="compContext">the component context</param>
		/// <param name="categoryName">the name of the data category</param>
		public ConfigDataCategory(ConfigComponent compContext, string categoryName)
		{
			ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
			using (ConfigLog.StartMethodTracing(this, compContext, categoryName))
			{
				if (compContext == null)
				{
					ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, "Invalid value for parameter 'compContext': missing component context");
				}

				if (String.IsNullOrEmpty(categoryName))
				{
					ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, "Invalid value for parameter 'categoryName': can't be empty");
				}

				this.SaveComponentContext(compContext);
				this.InitAutoLoadProperties();
				this.dataCategoryNameBuffer = categoryName;
			}
		}

		/// <summary>
		/// Creates a new data category with the given description.
		/// </summary>
		/// <param name="compContext">the component context</param>
		/// <param name="categoryName">the name of the data category</param>
		/// <param name="description">the description of the data category</param>
		public ConfigDataCategory(ConfigComponent compContext, string categoryName, string description)
		{
			ConfigDBBase.RegisterServiceCallSubscriberForHighLevel(this);
			using (ConfigLog.StartMethodTracing(this, compContext, categoryName, description))
			{
				if (compContext == null)
				{
					ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, "Invalid parameter value -> missing component context");
					CdbErrorGeneralError err = new CdbErrorGeneralError(this, "Invalid parameter value -> missing component context");
					throw new ConfigException(err);
				}

				// The category name is required for a new category, and a missing component
				// context also throws here. The other constructor only logs both cases.
				if (String.IsNullOrEmpty(categoryName))
				{
					CdbErrorNoDataCategory err = new CdbErrorNoDataCategory(this, compContext.ComponentId);
					throw new ConfigException(err);
				}

				this.SaveComponentContext(compContext);
				this.InitAutoLoadProperties();
				this.dataCategoryNameBuffer = categoryName;

				// The new category is registered by creating its key under
				// AvailableDataDirectories and setting its description, in one write transaction.
				using (ConfigTaScopeWrite tc = new ConfigTaScopeWrite(this))
				{
					IConfigKey componentKey = this.contextComponent.GetComponentOrPackageBaseKey(false, true);
					IConfigKey availDirsKey = componentKey.GetKey(CoDaCaConsts.AvailableDataDir_SubKeyName);
					IConfigKey categoryKey = availDirsKey.GetKey(categoryName);
					categoryKey.Value = string.Empty;
					categoryKey.GetEntry(CoDaCaConsts.Description_EntryName).Value = description;
					tc.Complete();
				}
			}
		}

		#endregion

		/// <summary>
		/// Creates a new <see cref="IConfigAvailableDirectory"/> with the <paramref name="datapathToCreate"/> as the datapath and with <paramref name="descriptionOfDatapathToCreate"/> as the description.<p/>
		/// If the entry is located on a server the description will be modified automatically until it is
		/// unique over all the available descriptions located on the server side.<p/>
		/// Note: the newly created available directory should be subsequently selected via <see cref="Select"/>
		/// </summary>
		/// <seealso cref="Select"/>
		/// <seealso cref="Deselect"/>
		/// <seealso cref="DeleteAvailableDirectory(IConfigAvailableDirectory)"/>
		/// <param name="datapathToCreate">specifies the datapath of the newly created available directory</param>
		/// <param name="descriptionOfDatapathToCreate">specifies the description of the newly created available directory</param>
		/// <returns>the newly created available directory</returns>
		/// <exception cref="ConfigException">
		/// thrown if no permission or the specified datapath already is included in the datapath list
		/// </exception>
		public IConfigAvailableDirectory CreateAvailableDirectory(string datapathToCreate, string descriptionOfDatapathToCreate)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, datapathToCreate, descriptionOfDatapathToCreate))
			{
				// Ensure the correct path format
				DatatypeDirPath datapath = this.ValidateDataPath(datapathToCreate);
				this.SimpleValidateDescription(descriptionOfDatapathToCreate, datapathToCreate);

				string machineName = datapath.GetMachine();

				IConfigAvailableDirectory ret;
				if (String.IsNullOrEmpty(machineName))
				{
					this.contextMachineName = machineName;
					// Create local
					ret = this.CreateDataDirectory(datapath, descriptionOfDatapathToCreate);
				}
				else
				{
                    // When the proxy is needed, the directory is created by the server side, and
                    // the local category settings are sent along so the server can register the
                    // category there.
                    if ( this.IsRemoteProxyRequired( machineName ) )
                    {
                        // collect the data category settings of the local machine to register them on the target
                        IConfigDBError internalError;
                        Dictionary<string, string> compInfoList = this.CreateCompContextFromLocal(out internalError);
                        if (internalError != null)
                            throw new ConfigException(internalError);

                        // Now create the directory.
                        BusinessServerDataPathInfo spi = BusinessServerDataPathManagementProxy.Instance.CreateDatapath(
                            machineName, this.contextComponentId, this.Name, datapath.GetUncOrMap(), descriptionOfDatapathToCreate,
                            DatapathInfoLevel.All,
                            compInfoList
                        );
                        ret = new ConfigAvailableDirectory(spi, this.contextComponentId, this.dataCategoryNameBuffer);
                    }
                    else
                    {
				    // Create remote:
				    // Instantiate a remote data category context and create the data dir.
				    ConfigDataCategory remoteContext = CreateServerContext(machineName, this.contextComponentId, this.dataCategoryNameBuffer);

				    ret = remoteContext.CreateDataDirectory(datapath, descriptionOfDatapathToCreate);
                    }
				}

				ConfigLog.SetMethodReturnValue(ct, ret);
				return ret;
			}
		}

	    private Dictionary<string, string> CreateCompContextFromLocal( out IConfigDBError error )
	    {
            ConfigDBAccess cdba = new ConfigDBAccess();
            ConfigComponent cc_lokal = cdba.GetComponentAsConfigComponent(this.contextComponentId);
            ConfigDataCategory dc_lokal = cc_lokal.GetDataCategoryAsConfigDataCategory(this.dataCategoryNameBuffer);
            Dictionary<string, string> compInfoList = new Dictionary<string, string>();
            error = null;
            try
            {
                if (cc_lokal.ExistDataDir)
                    compInfoList.Add("DataDir", this.contextComponent.DataDir);
                if (cc_lokal.ExistDataName)
                    compInfoList.Add("DataName", this.contextComponent.DataName);
                compInfoList.Add("Description", dc_lokal.Description);
                compInfoList.Add("FixedPathPart", dc_lokal.FixedPathPart);
                compInfoList.Add("SubPathPart", dc_lokal.SubPathPart);
                ConfigDataCategoryAttributes attribute = dc_lokal.Attributes;
                string attr_retour = attribute.ToString();
                compInfoList.Add("Attributes", attr_retour);
                if (dc_lokal.ExistMaxDescriptionLength)
                    compInfoList.Add("MaxDescription", dc_lokal.MaxDescription.ToString(CultureInfo.InvariantCulture));
                if (dc_lokal.ExistMaxDataPathLength)
                    compInfoList.Add("MaxDataPathLength", dc_lokal.MaxDataPathLength.ToString(CultureInfo.InvariantCulture));
            }
            catch (ConfigException cex)
            {
                // A failure while collecting the settings is reported only when the category has
                // no available directories yet. Otherwise the partly filled list is sent.
                if (this.GetAvailableDirectories().Length == 0)
                {
                    var err = new CdbErrorFromException(this, cex);
                    error = err;
                }
            }

            return compInfoList;
        }

		/// <summary>
		/// Creates a new <see cref="IConfigAvailableDirectory"/> with the <paramref name="datapathToCreate"/> as the datapath and with <paramref name="descriptionOfDatapathToCreate"/> as the description.<p/>
		/// If the entry is located on a server the description will be modified automatically until it is
		/// unique over all the available descriptions located on the server side.<p/>
		/// Note: the newly created available directory should be subsequently selected via <see cref="Select"/>
		/// </summary>
		/// <seealso cref="Select"/>
		/// <seealso cref="Deselect"/>
		/// <seealso cref="DeleteAvailableDirectory(IConfigAvailableDirectory)"/>
		/// <param name="datapathToCreate">specifies the datapath of the newly created available directory</param>
		/// <param name="descriptionOfDatapathToCreate">specifies the description of the newly created available directory</param>
		/// <returns>the newly created available directory</returns>
		/// <exception cref="ConfigException">
		/// thrown if no permission or the specified datapath already is included in the datapath list
		/// </exception>
		/// <overloads>This method has two overloads.</overloads>
		public IConfigAvailableDirectory CreateAvailableDirectory(DatatypeDirPath datapathToCreate, string descriptionOfDatapathToCreate)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, datapathToCreate, descriptionOfDatapathToCreate))
			{
				string machineName = datapathToCreate.GetMachine();
				this.contextMachineName = machineName;
				// This overload always goes through a server context for the path's machine,
				// without the proxy check or the string validation.
				ConfigDataCategory remoteContext = CreateServerContext(machineName, this.contextComponentId, this.dataCategoryNameBuffer);
				IConfigAvailableDirectory ret = remoteContext.CreateDataDirectory(datapathToCreate, descriptionOfDatapathToCreate);

				ConfigLog.SetMethodReturnValue(ct, ret);
				return ret;
			}
		}

		#region helper to get an local or remote data category context

		/// <summary>
		/// Creates a ConfigDataCategory for the specified server.
		/// </summary>
		/// <param name="serverName">name of the server</param>
		/// <param name="componentId">id of the component</param>
		/// <param name="dataCategoryName">name of the data category</param>
		/// <returns>new instance of a ConfigDataCategory context for the datapath on the server </returns>
		private static ConfigDataCategory CreateServerContext(string serverName, string componentId, string dataCategoryName)
		{
			ConfigDBAccess configDB = new ConfigDBAccess();
			ConfigDBBase srvDB = configDB.GetServerDB(serverName) as ConfigDBBase;
			ConfigComponent compContext = ConfigComponent.AttachToExistingComponent(srvDB, componentId);

			return new ConfigDataCategory(compContext, dataCategoryName);
		}

		#endregion

		#region Datapath operations

		/// <summary>
		/// Checks if a description is unique over a list of available directories.
		/// </summary>
		/// <param name="description">description whose uniqueness shall be checked</param>
		/// <param name="availDirToSkip">the reference object to skip during the check or <c>null</c> if all elements shall be checked</param>
		/// <param name="outConfigError"></param>
		public void CheckDescriptionUniqueness(string description, ConfigAvailableDirectory availDirToSkip, out IConfigDBError outConfigError)
		{
			outConfigError = null;
			IConfigAvailableDirectory[] remoteAvailDirs = GetAvailableDirectories();

			IConfigDBError cdbError;
			this.CheckDescriptionInList(description, remoteAvailDirs, availDirToSkip, out cdbError);

			if (cdbError != null)
			{
				// SubError: same description in list
				CdbErrorNonUnique err = new CdbErrorNonUnique(this, description);
				err.AddSubError(cdbError);
				outConfigError = err;
			}
		}

		/// <summary>
		/// Checks the description against the MaxDescription property of the DataCategory.
		/// </summary>
		/// <param name="description">the description</param>
		/// <param name="path">the path</param>
		/// <param name="outConfigError"></param>
		public void CheckMaxDescriptionLength(string description, string path, out IConfigDBError outConfigError)
		{
			outConfigError = null;

			// Default when no limit is stored: 256 characters. A stored value that cannot be read
			// also falls back to 256.
			int maxDescLen = 256;
			if (this.ExistMaxDescriptionLength)
			{
				// Read the property only if it exists
				try
				{
					maxDescLen = this.MaxDescription;
				}
				catch
				{
					maxDescLen = 256;
				}
			}

			if (description.Length > maxDescLen)
			{
				// error : description too long
				outConfigError = new CdbErrorDescriptionDataPathTooLong(this, path, description, maxDescLen.ToString(CultureInfo.InvariantCulture), description.Length.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Checks the datapath against the MaxDataPathLength property of the DataCategory.
		/// </summary>
		/// <param name="path">the path</param>
		/// <param name="outConfigError"></param>
		public void CheckMaxDataPathLength(DatatypeDirPath path, out IConfigDBError outConfigError)
		{
			outConfigError = null;

			// Default when no limit is stored: 259 characters. A stored value that cannot be read
			// also falls back to 259.
			int maxDataPathLen = 259;
			if (this.ExistMaxDataPathLength)
			{
				try
				{
					maxDataPathLen = this.MaxDataPathLength;
				}
				catch
				{
					maxDataPathLen = 259;
				}
			}
			if (path.Value.Length > maxDataPathLen)
			{
				outConfigError = new CdbErrorDataPathTooLong(this, path.Value, maxDataPathLen.ToString(CultureInfo.InvariantCulture), path.Value.Length.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Ensure a description is given
		/// </summary>
		/// <param name="descriptionToValidate">The description to validate</param>
		/// <param name="datapathForPossibleException">The datapath for possible exception</param>
		private void SimpleValidateDescription(string descriptionToValidate, string datapathForPossibleException)
		{
			if (String.IsNullOrEmpty(descriptionToValidate))
			{
				CdbErrorInvalidDirDescription err = new CdbErrorInvalidDirDescription(this, datapathForPossibleException, null);
				throw new ConfigException(err);
			}
		}

		/// <summary>
		/// Ensure the correct path validation
		/// </summary>
		/// <param name="datapathToValidate">The datapath to validate</param>
		/// <returns>the path if it is a valid one, otherwise an exception is raised</returns>
		/// <exception cref="ConfigException">if validation fails</exception>
		private DatatypeDirPath ValidateDataPath(string datapathToValidate)
		{
			try
			{
				return new DatatypeDirPath(datapathToValidate);
			}
			catch (ConfigException cex)
			{
				CdbErrorUnknownPathType err = new CdbErrorUnknownPathType(this, datapathToValidate);
				err.AddSubError(new CdbErrorFromException(this, cex));
				throw new ConfigException(err);
			}
		}

		/// <summary>
		/// Validates and registers the new data directory
		/// </summary>
		/// <param name="datapathToCreate">The datapath to create</param>
		/// <param name="descriptionOfDatapathToCreate">The description of datapath to create</param>
		private IConfigAvailableDirectory CreateDataDirectory(DatatypeDirPath datapathToCreate, string descriptionOfDatapathToCreate)
		{
			this.CheckIfDescriptionIsToLong(descriptionOfDatapathToCreate, datapathToCreate);

			// The caller sets contextMachineName before calling this. The path must be on that
			// same machine (compared case-insensitively), or the creation is refused.
			this.CheckIfCurrentInstanceIsResponsible(datapathToCreate);

			// Clear ALL caches as later calls may be triggered over some interop plane.
			ConfigDBIntern.ClearAllRuntimeDataBaseStorages();

			// Also clear the caches of the other instances as we have modified the DataCategory (This publishes a service call)
			ScClearAllBusinessObjectCaches clCaCmd = new ScClearAllBusinessObjectCaches();
			clCaCmd.PublishThisCommand();

			IConfigAvailableDirectory[] currentAvailableDirectories = this.GetAvailableDirectories();
			DpUniqness dpUni = DpUniqness.Check(datapathToCreate, currentAvailableDirectories);

			DatatypeDirPath localDatapathToCreate = datapathToCreate;  // maybe the value will be recalculated because there is already a path which refers to the same dir resource

			// The length limit is checked only for a new path. An already listed path takes the
			// stored path of the existing entry instead.
			if (!dpUni.IsAllreadyInList)
			{
				string extensionString = string.Empty;
				int extensioncounter = 1;
				// Tries "Data", then "Data_#1", "Data_#2" and so on. Each try replaces the
				// previous suffix instead of adding to it, so the result looks like "Data_#2" and
				// never "Data_#1_#2".
				while (this.CheckIfDescriptionAlreadyInUse(descriptionOfDatapathToCreate + extensionString, currentAvailableDirectories))
				{
					// the description is already in use: add a counter extension until it is unique
					extensionString = String.Format(CultureInfo.InvariantCulture, "_#{0}", extensioncounter);
					extensioncounter++;
				}
				descriptionOfDatapathToCreate += extensionString;  // if the description is unique then extensionString is the empty string in fact

				this.CheckIfDatapathIsTooLong(localDatapathToCreate);
			}
			else // item already in LIST
			{
				// created datapath already in list --> take the path of the entry in the list
				if (dpUni.SameAvailDirInList.PathDnc != null)
				{
					bool transmitted = localDatapathToCreate.PathWasTransmittedFromClient;
					localDatapathToCreate = new DatatypeDirPath(dpUni.SameAvailDirInList.PathDnc);
					// The DatatypeDirPath constructor cannot know whether the path came from a
					// client, so the flag read just before is set again.
					localDatapathToCreate.PathWasTransmittedFromClient = transmitted;  // we do not know from DatatypeDirPath(pathDnc), so we restore the right value from above
				}
			}

			// Only the first directory of a category makes a failure while copying the category
			// settings reportable; see WriteCompInfo.
			bool dirToCreateIsFirstInList = currentAvailableDirectories.Length == 0;

			OutputDebugStr.OutputVarArg("CSDP:", "RegisterAndCreateDataPath:{0} PathWasTransmittedFromClient={1}", localDatapathToCreate.Value, localDatapathToCreate.PathWasTransmittedFromClient);

			// The index of an existing entry is reused when the path is already listed; otherwise
			// a free index is calculated inside the write transaction.
			IConfigAvailableDirectory registeredDir = RegisterAndCreateDataPath(localDatapathToCreate, descriptionOfDatapathToCreate, currentAvailableDirectories, dpUni.IsAllreadyInList, dirToCreateIsFirstInList, dpUni.IndexOfDatapathAlreadyInList);

			return registeredDir;
		}

		/// <summary>
		/// Do the transaction and create the datapath.
		/// </summary>
		/// <param name="datapathToCreate">datapath to create</param>
		/// <param name="descriptionOfDatapathToCreate">description of datapath to create</param>
		/// <param name="currentAvailableDirectories">current list of available dirs</param>
		/// <param name="datapathAlreadyInList">true if the datapath is already in the list</param>
		/// <param name="dirToCreateIsFirstInList">true if the datapath to create is the first datapath in the list</param>
		/// <param name="logicalIndexOfDatapathAlreadyInList">logical index of datapath to create in the already existent list</param>
		/// <returns>a resulting registered IConfigAvailableDirectory</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private IConfigAvailableDirectory RegisterAndCreateDataPath(DatatypeDirPath datapathToCreate, string descriptionOfDatapathToCreate, IConfigAvailableDirectory[] currentAvailableDirectories, bool datapathAlreadyInList, bool dirToCreateIsFirstInList, short logicalIndexOfDatapathAlreadyInList)
		{
			IConfigAvailableDirectory registeredDir;

			using (ConfigTaScopeWrite tc = new ConfigTaScopeWrite(this))
			{
				// If datapath not local and it is not the client transmitted path,
				// we copy the DataCategory settings from the local machine to the target machine.
				if (!datapathToCreate.IsLocal && !datapathToCreate.PathWasTransmittedFromClient)
					this.CopyDataCategoryToServer(datapathToCreate, dirToCreateIsFirstInList);

				short newLogicalIndex;
				if (datapathAlreadyInList)
					newLogicalIndex = logicalIndexOfDatapathAlreadyInList;
				else
				{
					newLogicalIndex = this.GetNewLogicalIndex(currentAvailableDirectories);
				}

				registeredDir = ConfigAvailableDirectory.CreateNewAvailableDirectory(this, datapathToCreate, descriptionOfDatapathToCreate, new DatatypeDirPathInternalIndex(newLogicalIndex), datapathAlreadyInList);

				tc.Complete();
			}

			// This runs after the transaction has committed. GetId checks that the new entry can
			// be resolved, and any failure is ignored, so the entry is still returned.
			try
			{
				registeredDir.GetId(CdbInfoFallback.StrictButRetryInvalidKeyFrameError); // ensure registered path is valid/registered
				ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
			}
			catch
			{
				// do nothing
			}
			return registeredDir;
		}

		/// <summary>
		/// Retrieve new logical index
		/// </summary>
		/// <param name="currentAvailableDirectories">The current available directories (NOT modified upon exit!)</param>
		/// <returns>The new logical index</returns>
		private short GetNewLogicalIndex(IConfigAvailableDirectory[] currentAvailableDirectories)
		{
			short newLogicalIndex = this.GetFreeDirEntry(currentAvailableDirectories);

			return newLogicalIndex;
		}

		/// <summary>
		/// Write comp_dat values to target machine
		/// </summary>
		/// <param name="datapathToCreate">The target datapath of the DC</param>
		/// <param name="dirToCreateIsFirstInList"></param>
		private void CopyDataCategoryToServer(DatatypeDirPath datapathToCreate, bool dirToCreateIsFirstInList)
		{
			IConfigDBError writeCompInfoError;
			this.WriteCompInfo(dirToCreateIsFirstInList, out writeCompInfoError);
		}

		private void CheckIfDatapathIsTooLong(DatatypeDirPath datapathToCreate)
		{
			IConfigDBError length_error;
			this.CheckMaxDataPathLength(datapathToCreate, out length_error);
			if (length_error != null)
			{
				throw new ConfigException(length_error);
			}
		}

		/// <summary>
		/// Check if description is in the currentAvailableDirectories list
		/// </summary>
		/// <param name="descriptionOfDatapathToCreate">The description</param>
		/// <param name="currentAvailableDirectories">The currentAvailableDirectories</param>
		/// <returns>True if dscription is in list, false otherwise</returns>
		private bool CheckIfDescriptionAlreadyInUse(string descriptionOfDatapathToCreate, IConfigAvailableDirectory[] currentAvailableDirectories)
		{
			IConfigDBError description_error;
			this.CheckDescriptionInList(descriptionOfDatapathToCreate, currentAvailableDirectories, null, out description_error);
			return description_error != null;
		}

		/// <summary>
		/// Check if datapath is for current machine
		/// </summary>
		/// <param name="datapathToCreate">The datapath to create</param>
		private void CheckIfCurrentInstanceIsResponsible(DatatypeDirPath datapathToCreate)
		{
			string inputMachineName = datapathToCreate.GetMachine();
			string currentInstanceMachineName = this.contextMachineName;
			if (String.Compare(inputMachineName, currentInstanceMachineName, StringComparison.OrdinalIgnoreCase) != 0)
			{
				CdbErrorInvalidMachineName err = new CdbErrorInvalidMachineName(this, datapathToCreate.Value, currentInstanceMachineName, inputMachineName);
				throw new ConfigException(err);
			}
		}

		/// <summary>
		/// Check if the description is too long
		/// </summary>
		/// <param name="descriptionOfDatapathToCreate">The description</param>
		/// <param name="datapathToCreate">The datapath for possible exception</param>
		private void CheckIfDescriptionIsToLong(string descriptionOfDatapathToCreate, DatatypeDirPath datapathToCreate)
		{
			IConfigDBError desc_error;
			this.CheckMaxDescriptionLength(descriptionOfDatapathToCreate, datapathToCreate.Value, out desc_error);
			if (desc_error != null)
			{
				throw new ConfigException(desc_error);
			}
		}

		/// <summary>
		/// Gets the free entry.
		/// </summary>
		/// <param name="availDirList">The avail dir entry.</param>
		/// <returns></returns>
		private short GetFreeDirEntry(IConfigAvailableDirectory[] availDirList)
		{
			int iAvailDirCount = availDirList.GetLength(0);

			// if no AvailDir entries has been defined
			if (iAvailDirCount == 0)
				return 1;

			short[] availDirIndices = new short[iAvailDirCount];

			// Extract available dir indices
			int i = 0;
			foreach (IConfigAvailableDirectory availDir in availDirList)
			{
				availDirIndices[i] = availDir.InternalIndex;
				i++;
			}

			return this.GetFreeEntry(availDirIndices);
		}

		/// <summary>
		/// Writes the comp_dat-Info to target DB.
		/// A failure during writing the info is indicated to the result parameter if this is the first directory to create.
		/// </summary>
		/// <param name="isDirToCreateFirstInList">Is the dir to create the  first in the list? (if yes then we need to register the data category)</param>
		/// <param name="writeCompInfoError">Internal error occurred while writing compInfo</param>
		internal void WriteCompInfoForTest(bool isDirToCreateFirstInList, out IConfigDBError writeCompInfoError)
		{
			this.WriteCompInfo(isDirToCreateFirstInList, out writeCompInfoError);
		}

		/// <summary>
		/// Writes the comp_dat-Info to target DB.
		/// A failure during writing the info is indicated to the result parameter if this is the first directory to create.
		/// </summary>
		/// <param name="isDirToCreateFirstInList">Is the dir to create the  first in the list? (if yes then we need to register the data category)</param>
		/// <param name="writeCompInfoError">Internal error occurred while writing compInfo</param>
		private void WriteCompInfo(bool isDirToCreateFirstInList, out IConfigDBError writeCompInfoError)
		{
			writeCompInfoError = null;

			// Only valid for a server context. The values come from the category of the database
			// behind the server context and are written into this context.
			ConfigDBBase configDBDest = ((ConfigServerDB)this.Context.Context).Context;
			ConfigComponent ccDest = configDBDest.GetComponentAsConfigComponent(this.contextComponentId);
			ConfigDataCategory dcDest = ccDest.GetDataCategoryAsConfigDataCategory(this.dataCategoryNameBuffer);
			IConfigComponent ccTarget = this.contextComponent;

			try
			{
                if (ccDest.ExistDataDir)
                {
                    string inputData = ccDest.DataDir;
                    ccTarget.DataDir = inputData;
                }
                if (ccDest.ExistDataName)
                {
                    string inputData = ccDest.DataName;
                    ccTarget.DataName = inputData;
                }

                string inputData1 = dcDest.Description;
                this.Description = inputData1;
                string inputData2 = dcDest.FixedPathPart;
                this.FixedPathPart = inputData2;
                string inputData3 = dcDest.SubPathPart;
                this.SubPathPart = inputData3;
                ConfigDataCategoryAttributes inputData4 = dcDest.Attributes;
                this.Attributes = inputData4;
                if (dcDest.ExistMaxDescriptionLength)
                {
                    int inputData5 = dcDest.MaxDescription;
                    this.MaxDescription = inputData5;
                }
                if (dcDest.ExistMaxDataPathLength)
                {
                    int inputData6 = dcDest.MaxDataPathLength;
                    this.MaxDataPathLength = inputData6;
                }
			}
			catch (ConfigException cex)
			{
				// A failure is reported only for the first directory; the caller of
				// CopyDataCategoryToServer ignores it anyway.
				if (isDirToCreateFirstInList)
				{
					var err = new CdbErrorFromException(this, cex);
					writeCompInfoError = err;
				}
			}
		}

		/// <summary>
		/// Ändert das Datenverzeichnis inkl. den Daten
		/// </summary>
		/// <param name="availDir"></param>
		/// <param name="newPath"></param>
		/// <param name="filesToIgnore"></param>
		/// <param name="physAction"></param>
		/// <param name="changeConfigDB"></param>
		/// <returns></returns>
		public IConfigAvailableDirectory ChangeAvailableDirectory(IConfigAvailableDirectory availDir, string newPath, string[] filesToIgnore, ConfigAvailDirCopyPhysAction physAction, bool changeConfigDB)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, availDir, newPath, filesToIgnore, physAction, changeConfigDB))
			{
				if (availDir == null)
				{
					CdbErrorNoAvailDir err = new CdbErrorNoAvailDir(this, this.contextComponentId, this.Name);
					throw new ConfigException(err);
				}

				// Datenpfad kopieren
				if (this.IsRemoteProxyRequired(availDir.MachineName))
				{
					BusinessServerDataPathInfo bsi = new BusinessServerDataPathInfo(availDir.InternalIndex, availDir.MachineName, availDir.PathDnc, availDir.Description);
					BusinessServerDataPathInfo spiNew = BusinessServerDataPathManagementProxy.Instance.ChangeDatapath(availDir.MachineName, availDir.ComponentId, availDir.DataCategory, bsi, newPath, filesToIgnore, physAction, changeConfigDB);
					return new ConfigAvailableDirectory(spiNew, availDir.ComponentId, availDir.DataCategory);
				}

				DatatypeDirPath newDatapath = new DatatypeDirPath(newPath);
				DatatypeDirPathCompose newDatapathCompose = new DatatypeDirPathCompose(newDatapath.ValueNoLastDir);
				// This check of the target's parent folder (cdbinfo.ini present or folder empty)
				// has no effect on what happens next.
				if (newDatapathCompose.Exists)
				{
					if (File.Exists(Path.Combine(newDatapathCompose.Value, "cdbinfo.ini")) || newDatapathCompose.IsEmpty)
					{
					}
				}

				DataDirCopyOperation copyOp = new DataDirCopyOperation(availDir, newDatapath, filesToIgnore, physAction, changeConfigDB);
				copyOp.ExecuteOperation();
				if (copyOp.Error != null)
					throw new ConfigException(copyOp.Error);

				ConfigLog.SetMethodReturnValue(ct, availDir);
				return availDir;
			}
		}

		/// <summary>
		/// Ermittelt den anzupassenden Datenpfad nach einer Änderung des Installationsordners.
		/// </summary>
		/// <param name="availDir">Verfügbarer Datenpfad</param>
		/// <param name="oldInstallDir">Alter Dateninstallationsordner</param>
		/// <param name="newInstallUserDir">Neuer Unterordner</param>
		/// <returns>Anzupassender Datenpfad</returns>
		public string GetCorrectDataPath(IConfigAvailableDirectory availDir, string oldInstallDir, string newInstallUserDir)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, availDir, oldInstallDir, newInstallUserDir))
			{
				this.ValidateIfDataCategoryExistsAndThrow();

				if (availDir == null)
				{
					CdbErrorNoAvailDir err = new CdbErrorNoAvailDir(this, this.contextComponentId, this.Name);
					throw new ConfigException(err);
				}

				DatatypeDirPath currentDataPath = new DatatypeDirPath(availDir.Path);
				DatatypeDirPathCompose oldInstallDirPath = new DatatypeDirPathCompose(currentDataPath.GetDriveOrUncPrefix(), oldInstallDir);

				// If the current path does not match the old install folder, or no new sub folder
				// is given, the last folder of the current path is used.
				if (!currentDataPath.Compare(oldInstallDirPath) || String.IsNullOrEmpty(newInstallUserDir))
				// Aktueller Datenpfad der Datenkategorie stimmt nicht mit dem Installationsordner überein, also wird der letzte Ordner als der Unterordner erkannt
				{
					newInstallUserDir = currentDataPath.LastDirectory;
				}

				DatatypeDirPathCompose correctedDataPath = new DatatypeDirPathCompose(oldInstallDirPath.GetDriveOrUncPrefix(), this.CompletePath, newInstallUserDir);
				ConfigLog.SetMethodReturnValue(ct, correctedDataPath.Value);
				return correctedDataPath.Value;
			}
		}

		/// <summary>
		/// Deletes the available directory, but first deselects the dir.
		/// </summary>
		/// <param name="availDir">the available dir to delete</param>
		/// <param name="removeFiles">if <c>true</c> then also remove the files</param>
		/// <exception cref="ConfigException">
		/// thrown in case:<p/>
		/// no permission -> raised if a CEO-Exception is thrown<p/>
		/// provided available directory was invalid or not exist actually in ConfigDB
		/// </exception>
		/// <overloads>This method has three overloads.</overloads>
		public void DeleteAvailableDirectory(IConfigAvailableDirectory availDir, bool removeFiles)
		{
			this.DeleteAvailableDirectory(availDir, removeFiles, ConfigAvailDirRemovePhysAction.DeleteOrMoveToRecycleBin, true);
		}

		/// <summary>
		/// Detaches and deletes the available directory.
		/// </summary>
		/// <param name="availDir">the available dir to delete</param>
		/// <exception cref="ConfigException">
		/// thrown in case:<p/>
		/// no permission -> raised if a CEO-Exception is thrown<p/>
		/// provided available directory was invalid or not exist actually in ConfigDB
		/// </exception>
		[SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "dirInternalIndex")]
		public void DeleteAvailableDirectory(IConfigAvailableDirectory availDir)
		{
			using (ConfigLog.StartMethodTracing(this, availDir))
			{
				if (availDir == null)
				{
					CdbErrorNoAvailDir err = new CdbErrorNoAvailDir(this, this.contextComponentId, this.Name);
					throw new ConfigException(err);
				}

				if (this.IsRemoteProxyRequired(availDir.MachineName))
				{
					BusinessServerDataPathInfo bsi = new BusinessServerDataPathInfo(availDir.InternalIndex, availDir.MachineName, availDir.PathDnc, availDir.Description);
					BusinessServerDataPathManagementProxy.Instance.DeleteDatapath(availDir.MachineName, availDir.ComponentId, availDir.DataCategory, bsi);
				}
				else
				{
				    var impAvailDir = (ConfigAvailableDirectory)availDir;

				    // Vor dem Löschen wird die Id gelesen, damit sie danach aus allen Zuordnungen entfernt werden kann.
				    string dataPathId = this.GetDataPathId(availDir, impAvailDir);
				    string machineName = availDir.MachineName;

                    var mdfFilesList = new List<string>();

                    // Steps in order: detach the data, clear the cached entry, remove the
                    // configuration keys, then remove the id from the EO database, the mappings
                    // and the published environments.
                    DoDetach( impAvailDir, mdfFilesList );

				    impAvailDir.ClearCache();

                    DoDeleteInConfigDB( impAvailDir );

                    DeleteDpIdFromEverywhere( dataPathId, machineName );
				}
			}
		}

		/// <summary>
		/// Deletes the available directory with the given physical action.
		/// </summary>
		/// <param name="availDir">the available dir to delete</param>
		/// <param name="removeFiles">if <c>true</c> then also remove the files</param>
		/// <param name="physAction">specifies how to remove the files from physical location disk</param>
		/// <param name="changeConfigDB">determines whether ConfigDB has to be changed</param>
		/// <exception cref="ConfigException">
		/// thrown in case:<p/>
		/// no permission -> raised if a CEO-Exception is thrown<p/>
		/// provided available directory was invalid or not exist actually in ConfigDB
		/// </exception>
		public void DeleteAvailableDirectory(IConfigAvailableDirectory availDir, bool removeFiles, ConfigAvailDirRemovePhysAction physAction, bool changeConfigDB)
		{
			using (ConfigLog.StartMethodTracing(this, availDir, removeFiles, physAction, changeConfigDB))
			{
				if (availDir == null)
				{
					CdbErrorNoAvailDir err = new CdbErrorNoAvailDir(this, this.contextComponentId, this.Name);
					throw new ConfigException(err);
				}

				if (this.IsRemoteProxyRequired(availDir.MachineName))
				{
					BusinessServerDataPathInfo bsi = new BusinessServerDataPathInfo(availDir.InternalIndex, availDir.MachineName, availDir.PathDnc, availDir.Description);
					BusinessServerDataPathManagementProxy.Instance.DeleteDatapath(availDir.MachineName, availDir.ComponentId, availDir.DataCategory, removeFiles, physAction, changeConfigDB, bsi);
				}
				else
				{
					var impAvailDir = (ConfigAvailableDirectory)availDir;

					// Here too the id is read before the delete, and removing it everywhere comes
					// last.
					string dataPathId = this.GetDataPathId(availDir, impAvailDir);
					string machineName = availDir.MachineName;
					short dirInternalIndex = availDir.InternalIndex;

					DoDeleteDataDir(removeFiles, physAction, changeConfigDB, dirInternalIndex, impAvailDir);

					impAvailDir.ClearCache();

					this.DeleteDpIdFromEverywhere(dataPathId, machineName);
				}
			}
		}

		/// <summary>
		/// Executes the delete operation of the data directory.
		/// </summary>
		private static void DoDeleteDataDir(bool removeFiles, ConfigAvailDirRemovePhysAction physAction, bool changeConfigDB, short dirInternalIndex, ConfigAvailableDirectory impAvailDir)
		{
			if (dirInternalIndex == DELDIR_HANDLE)
			{
				var deleteOperation = new DataDirDeleteOperation(impAvailDir, removeFiles, ConfigAvailDirRemovePhysAction.DeletePermanently, true);
				deleteOperation.ExecuteOperation();
				if (deleteOperation.Error != null)
					throw new ConfigException(deleteOperation.Error);
			}
			else
			{
				var deleteOperation = new DataDirDeleteOperation(impAvailDir, removeFiles, physAction, changeConfigDB);
				deleteOperation.ExecuteOperation();
				if (deleteOperation.Error != null)
					throw new ConfigException(deleteOperation.Error);
			}
		}

		/// <summary>
		/// Liest die DataPathId zum gegebenen Available Directory aus.
		/// </summary>
		/// <param name="availDir"></param>
		/// <param name="impAvailDir"></param>
		/// <returns></returns>
		private string GetDataPathId(IConfigAvailableDirectory availDir, ConfigAvailableDirectory impAvailDir)
		{
			string dataPathId = null;

            if (impAvailDir.InternalIndex != DELDIR_HANDLE)
			{
				// The data path mappings are always read from the local database, also for a
				// server context.
				ConfigDBAccess localCdbAccess = this.GetLocalContext();
				IDataPathMapping pathMapping = localCdbAccess.DataPathMappingTable.CheckDataPathMapping(availDir.MachineName, availDir.ComponentId, availDir.DataCategory, availDir.InternalIndex);
				if (pathMapping != null)
				{
					dataPathId = pathMapping.DataPathId;
				}
			}

			return dataPathId;
		}

        /// <summary>
        /// Detaches the data directory.
        /// </summary>
        /// <param name="impAvailDir"></param>
        /// <param name="mdfFilesList"></param>
        private static void DoDetach(ConfigAvailableDirectory impAvailDir, List<string> mdfFilesList)
		{
			var dataDirDetach = new DataDirDetachOperation(impAvailDir, mdfFilesList);
			dataDirDetach.ExecuteOperation();
			if (dataDirDetach.Error != null)
				throw new ConfigException(dataDirDetach.Error);
		}

		/// <summary>
		/// Entfernt die DataPathId aus der EO-Datenbank, den Datenpfad-Zuordnungen und den veröffentlichten Datenumgebungen.
		/// </summary>
		private void DeleteDpIdFromEverywhere(string dataPathId, string machineName)
		{
			try
			{
                // Without an id there is nothing to remove. Every failure in this method is
                // swallowed, so a delete that has already happened is never reported as failed.
                if ( !String.IsNullOrEmpty( dataPathId ) )
                {
                    this.RemoveDatapathFromEoDb( dataPathId );

                    ConfigDBBase cdbb = this.contextComponent.Context;
                    ConfigServerDB csdb = cdbb as ConfigServerDB;
                    // The mappings live in the local access object, which for a server context is
                    // reached through the ConfigServerDB.
                    ConfigDBAccess cdba = ( csdb == null ? ( ConfigDBAccess )cdbb : csdb.Context );
                    var machineName1 = machineName;
                    if ( !string.IsNullOrEmpty( machineName1 ) )
                    {
                        // The finally block makes sure the id is removed from the published
                        // environments even when removing the mapping throws.
                        try
                        {
                            cdba.DataPathMappings.RemoveDataPathMapping( machineName1, dataPathId );
                        }
                        finally
                        {
                            this.RemoveDatapathFromInstallDu( dataPathId, cdba.CentralConfigurationServer );
                        }
                    }
                    else
                    {
                        // A local entry's mapping is stored under an empty machine name.
                        cdba.DataPathMappings.RemoveDataPathMapping( String.Empty, dataPathId );
                    }
                }
			}
			catch
			{
			    // do nothing
			}
		}

		/// <summary>
		/// Removes the datapath from the EO database via the COM proxy.
		/// </summary>
		/// <param name="dpid2RemoveFromEoDb">id of the datapath to remove</param>
		private void RemoveDatapathFromEoDb(string dpid2RemoveFromEoDb)
		{
			string errorText;
			try
			{
				dynamic eoProxy = this.GetTheEoProxy();
				if (null != eoProxy)
				{
					dynamic result = eoProxy.EventAction("B0001502", string.Empty, 0, 0, 0, 0, 0, string.Empty, dpid2RemoveFromEoDb, string.Empty, 0, 0, 0, 0, string.Empty, 0, string.Empty, 112, 10000, string.Empty, out errorText, null, null);
					// Only a result of 10000 counts as success. Otherwise the last error string is
					// fetched, but it is not used.
					if (result != 10000)
					{
						MethodInfo getLastErrorString = eoProxy.GetType().GetMethod("GetLastErrorString");
						getLastErrorString.Invoke(eoProxy, null);
					}
				}
			}
			catch
			{
				// do nothing
			}
		}

		/// <summary>
		/// Removes the datapath from all published data environments on the central configuration server.
		/// </summary>
		/// <param name="dpid2Remove">id of the datapath to remove</param>
		/// <param name="ccs">name of the central configuration server</param>
		private void RemoveDatapathFromInstallDu(string dpid2Remove, string ccs)
		{
			try
			{
				if (!String.IsNullOrEmpty(ccs))
				{
					IConfigKey centralRoot = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration();
					IConfigKey publishedEnvironmentsKey = centralRoot.GetKey("Components\\PublishedDataEnvironments");
					if (publishedEnvironmentsKey.ExistsKey(""))
					{
						bool found = false;
						foreach (IConfigKey environmentKey in publishedEnvironmentsKey.GetKeys())
						{
							try
							{
								foreach (IConfigKey datapathKey in environmentKey.GetKeys())
								{
									IConfigKey[] idKeys = datapathKey.GetKeys();
									foreach (IConfigKey idKey in idKeys)
									{
										// Only the first id key below each datapath key is
										// compared. A match removes that datapath key, and at most
										// one datapath key is removed per environment.
										found = String.Compare(idKey.Value, dpid2Remove, StringComparison.OrdinalIgnoreCase) == 0;
										break;
									}

									if (found)
									{
										found = false;
										datapathKey.RemoveKey("");
										break;
									}
								}
							}
							catch
							{
								// do nothing
							}
						}
					}
				}
			}
			catch
			{
				// do nothing
			}
		}

		/// <summary>
		/// Creates the COM proxy to the EO database once. Returns <c>null</c> if the creation failed before.
		/// </summary>
		private object GetTheEoProxy()
		{
			// A failed creation is remembered, so this instance never tries again and always
			// returns null after that.
			if (this.ProxyCreationException != null)
				return null;

			try
			{
				if (this.EoProxy == null)
				{
					Type proxyType = Type.GetTypeFromProgID("Torderel.Arbeitsplatz.Interop.LeistungenServer.Proxy2");
					this.EoProxy = Activator.CreateInstance(proxyType);
				}
			}
			catch (Exception ex)
			{
				this.ProxyCreationException = ex;
			}

			return this.EoProxy;
		}

		/// <summary>
		/// Deselects and deletes the available directory entry; removes the data category if it was the last entry.
		/// </summary>
		/// <param name="impavaildir"></param>
		private static void DoDeleteInConfigDB(ConfigAvailableDirectory impavaildir)
		{
			// Selections pointing to the same path (compared case-insensitively) are removed
			// first. Errors there are ignored so the delete still goes ahead.
			DeselectBeforeDelete(impavaildir.DataCategoryContext, impavaildir);

			// Decided before the entry key is removed, because afterwards the list no longer shows
			// this entry as the last one. Only server entries (non-empty machine name) can lead to
			// the whole data category being removed.
			bool bCheckDataCategoryForExistanceAndDeletion = false;
    		if (impavaildir.MachineName.Length != 0)
			{
				IConfigAvailableDirectory[] availableDirectories = impavaildir.DataCategoryContext.GetAvailableDirectories();
				if ((availableDirectories.GetLength(0) == 1) && (availableDirectories[0].InternalIndex == impavaildir.InternalIndex))
				{
					bCheckDataCategoryForExistanceAndDeletion = true;
				}
			}

			// Löscht die DataCategory, falls nach dem Löschen keine Datenpfade mehr darin vorhanden sind.
			using (ConfigTaScopeWrite tc = new ConfigTaScopeWrite(impavaildir))
			{
				IConfigKey availDirKey = impavaildir.GetAvailableDirectoryKey();
				if (availDirKey.ExistsKey(string.Empty))
					impavaildir.GetAvailableDirectoryKey().RemoveKey(string.Empty);

				if (bCheckDataCategoryForExistanceAndDeletion)
				{
					ConfigComponent context = impavaildir.DataCategoryContext.Context;
					context.RemoveDataCategory(impavaildir.DataCategory);
				}

				tc.Complete();
			}
		}

		private static void DeselectBeforeDelete(IConfigDataCategory dataCat, IConfigAvailableDirectory verfügbarerDatenpfad)
		{
			try
			{
				foreach (IConfigSelectedDirectory selDataPath in dataCat.GetSelectedDirectories())
				{
					try
					{
						string selDataPathDncPath = selDataPath.AvailableDirectory.Path;
						string verfgbarerDatenpfadDncPath = verfügbarerDatenpfad.Path;

						if (selDataPathDncPath != null && verfgbarerDatenpfadDncPath != null && String.Compare(selDataPathDncPath, verfgbarerDatenpfadDncPath, StringComparison.OrdinalIgnoreCase) == 0)
						{
							dataCat.Deselect(selDataPath);
						}
					}
					catch (ConfigException)
					{
					}
				}
			}
			catch
			{
                // do nothing
			}
		}

		/// <summary>
		/// Removes the specified selected directory from the list of selected directories.
		/// If it is the activated directory, it is deactivated first.
		/// </summary>
		/// <seealso cref="Select"/>
		/// <seealso cref="Activate"/>
		/// <seealso cref="DeleteAvailableDirectory(IConfigAvailableDirectory,bool)"/>
		/// <param name="selDir">selected dir to deselect</param>
		/// <exception cref="ConfigException">
		/// thrown in case the selected dir is <c>null</c>
		/// </exception>
		public void Deselect(IConfigSelectedDirectory selDir)
		{
			using (ConfigLog.StartMethodTracing(this, selDir))
			{
				if (selDir == null)
				{
					CdbErrorNoSelDir err = new CdbErrorNoSelDir(this, this.ComponentId, this.Name);
					throw new ConfigException(err);
				}

				if ( IsSelected( selDir ) )
				{
					ConfigSelectedDirectory impSelDir = (ConfigSelectedDirectory)selDir;

					// The activated directory is deactivated before its selected entry is removed,
					// so the activation never points to a deleted selection.
					if (!string.IsNullOrEmpty(SelectedDirectoryActivated))
					{
						if (SelectedDirectoryActivatedInternalIndex == impSelDir.InternalIndex)
						{
							this.Deactivate();
						}
					}

					IConfigKey selDirKey = impSelDir.GetSelectedDirectoryKey();

					using (ConfigTaScopeWrite tc = new ConfigTaScopeWrite(this))
					{
						// RemoveKeyRecursiveUp in order to prevent empty keys
						if (selDirKey.ExistsKey(string.Empty))
							((ConfigKey)selDirKey).RemoveKeyRecursiveUp(true);

						tc.Complete();
					}
				}
			}
		}

		/// <summary>
		/// Resets the internal buffer which hold the activated directory to empty string.
		/// So the next call of method <see cref="GetActiveDirectory"/> falls back to the install directory.
		/// </summary>
		private void Deactivate()
		{
			using (ConfigLog.StartMethodTracing(this))
			{
				using (ConfigTaScopeWrite tc = new ConfigTaScopeWrite(this))
				{
					SelectedDirectoryActivated = string.Empty;
					tc.Complete();
				}
			}
		}

		/// <summary>
		/// Gets the actually selected, activated directory.
		/// </summary>
		/// <seealso cref="GetSelectedDirectories"/>
		/// <seealso cref="Select(IConfigAvailableDirectory)"/>
		/// <seealso cref="Deselect"/>
		/// <seealso cref="Activate"/>
		public IConfigAvailableDirectory GetActiveDirectory()
		{
			using (ConfigPerfCounterScope perfScope = new ConfigPerfCounterScope(RttCdbClientModule.OcBlActiveDatapath, this.ComponentId))
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
				IConfigAvailableDirectory ret_first;
				// Read once at the start, so the value can be written back further down if the
				// fallback did not lead to a directory.
				string selectedDirectoryActivated = SelectedDirectoryActivated;
				if (!string.IsNullOrEmpty(selectedDirectoryActivated))
				{
					try
					{
						ConfigDataCategory catContextInstance = this;
						// Selected directories always live in the local database, so a server
						// context switches to a local one before resolving the activated entry.
						if (!this.IsLocalContext())
						{
							catContextInstance = this.CreateLocalDataCategoryContext();
						}

						IConfigSelectedDirectory retSelectedDirectory;
						retSelectedDirectory = new ConfigSelectedDirectory(catContextInstance, new DatatypeDirPathInternalIndex(SelectedDirectoryActivatedInternalIndex));

						ret_first = retSelectedDirectory.AvailableDirectory;
						if (ret_first != null && !string.IsNullOrEmpty(ret_first.Path))
						{
							ConfigLog.SetMethodReturnValue(ct, ret_first);
							perfScope.Done();
							return ret_first;
						}
					}
					catch (ConfigException)
					{
						// do nothing
					}
					catch
					{
						// do nothing
					}
				}

				// Fallback when there is no activated entry, or it cannot be resolved: the install
				// directory, which may also get selected and activated at the same time.
				this.ValidateIfDataCategoryExistsAndThrow();
				try
				{
					ret_first = this.GetAvailableDirectoryForInstallDirectory();
					if (ret_first != null)
					{
						ConfigLog.SetMethodReturnValue(ct, ret_first);
						perfScope.Done();
						return ret_first;
					}
				}
				catch (ConfigException)
				{
				    // do nothing
				}

				// Writes the value read at the start back to storage, so the earlier activation is
				// kept even though it could not be resolved this time.
				if (!string.IsNullOrEmpty(selectedDirectoryActivated))
				{
					SelectedDirectoryActivated = selectedDirectoryActivated; // not activated, but also not deleted
				}
				ret_first = null;

				ConfigLog.SetMethodReturnValue(ct, ret_first);
				perfScope.Done();
				return ret_first;
			}
		}

	    /// <summary>
		/// Gets or sets buffered selected directory name. Is the internal representation of activated dir.
		/// </summary>
		private string SelectedDirectoryActivated
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					// When user storage has changed, the cache is cleared so the activation is
					// read again from storage.
					if ( UserStorageChangeNotification.Instance.HasChanged(false) )
						this.ClearCache();

					this.PrefetchMembers();

					string selDirActivated = null;
					if (this.autoSelDirActivated.CdbTryLoadIfNotCached() && this.autoSelDirActivated.Valid)
					{
						selDirActivated = this.autoSelDirActivated.ValueValidated;
					}

					ConfigLog.SetMethodReturnValue(ct, selDirActivated);
					return selDirActivated;
				}
			}
			set
			{
				using (ConfigLog.StartMethodTracing(this, value))
				{
					this.autoSelDirActivated.ValueValidated = value;
					this.autoSelDirActivated.CdbSave();
				}
			}
		}

		/// <summary>
		/// Gets the internal index of the selected and activated directory. If <see cref="SelectedDirectoryActivated"/> returns an empty string then this property returns -1.
		/// </summary>
		private short SelectedDirectoryActivatedInternalIndex
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					short selectedDirectoryActivatedInternalIndex = -1;

					if (!string.IsNullOrEmpty(this.SelectedDirectoryActivated))
					{
						// Reads the "logischerIndex" group of the stored value. For "$Sel3$" this
						// gives 3; with no activation the property returns -1.
						string logischerIndex = this.autoSelDirActivated.GetRegEx().GetNamedGroup("logischerIndex");
						selectedDirectoryActivatedInternalIndex = Convert.ToInt16(logischerIndex, CultureInfo.InvariantCulture);
					}

					ConfigLog.SetMethodReturnValue(ct, selectedDirectoryActivatedInternalIndex);
					return selectedDirectoryActivatedInternalIndex;
				}
			}
		}

		/// <summary>
		/// Marks the specified selected directory as activated.
		/// For this purpose the <paramref name="selectedDirectory"/>
		/// must be an element of the list of <see cref="GetSelectedDirectories"/> and the directory must be visible.
		/// Only one selected directory is marked as activated. Thus an previously activated directory is replaced.
		/// Method <see cref="GetActiveDirectory"/> retrieves the activated selected directory.
		/// </summary>
		/// <seealso cref="GetSelectedDirectories"/>
		/// <seealso cref="Select(IConfigAvailableDirectory)"/>
		/// <seealso cref="Deselect"/>
		/// <param name="selectedDirectory">an ConfigSelectedDirectory object to activate and not <c>null</c></param>
		/// <exception cref="ConfigException">
		/// thrown if no permission -> raised if a CEO-Exception is thrown<p/>
		/// specified selected dir is not a member of the list of selected directories<p/>
		/// selected dir is not visible
		/// </exception>
		public void Activate(IConfigSelectedDirectory selectedDirectory)
		{
			using (ConfigLog.StartMethodTracing(this, selectedDirectory))
			{
				if (selectedDirectory == null)
				{
					CdbErrorNoSelDir err = new CdbErrorNoSelDir(this, this.ComponentId, this.Name);
					throw new ConfigException(err);
				}

				ConfigSelectedDirectory impSelectedDirectory = (ConfigSelectedDirectory)selectedDirectory;

				// Only a selected directory that is visible can be activated. A directory that is
				// not selected gets the "no such selected entry" error instead.
				if ( IsSelected( selectedDirectory ) )
				{
					if (!selectedDirectory.AvailableDirectory.IsVisible())
					{
						CdbErrorAvailDirEntryNotVisible err = new CdbErrorAvailDirEntryNotVisible(this, selectedDirectory.AvailableDirectory.PathDnc, selectedDirectory.AvailableDirectory.MachineName, selectedDirectory.AvailableDirectory.ComponentId, selectedDirectory.AvailableDirectory.DataCategory, selectedDirectory.AvailableDirectory.InternalIndex.ToString(CultureInfo.InvariantCulture));

						throw new ConfigException(err);
					}
					// Stored as "$Sel<index>$", for example "$Sel3$". The regex in
					// InitAutoLoadProperties reads the index back out of this string.
					SelectedDirectoryActivated = "$Sel" + Convert.ToString(impSelectedDirectory.InternalIndex, CultureInfo.InvariantCulture) + "$";
				}
				else // the selected dir must be an element of the selected directory list
				{
					CdbErrorNoSuchSelEntry err = new CdbErrorNoSuchSelEntry(
						this,
						selectedDirectory.ComponentId,
						selectedDirectory.DataCategory,
						this.selectedDirectoriesBaseKey.ToString(),
						impSelectedDirectory.InternalIndex.ToString(CultureInfo.InvariantCulture));
					throw new ConfigException(err);
				}
			}
		}

		/// <summary>
		/// Determines if the specified selected directory is member of the list of selected directories.
		/// </summary>
		/// <param name="selDir">the selected directory in question</param>
		/// <returns><c>true</c> if the search succeeds else <c>false</c></returns>
		private bool IsSelected(IConfigSelectedDirectory selDir)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, selDir))
			{
				bool retVal = false;

				ConfigSelectedDirectory impSelDir = (ConfigSelectedDirectory)selDir;
				IConfigSelectedDirectory[] selDirs = this.GetSelectedDirectories();
				foreach (IConfigSelectedDirectory listSelDir in selDirs)
				{
					try
					{
					    var vergleichsSelDir = listSelDir as ConfigSelectedDirectory;

						retVal = impSelDir.SelectedDirectoriesAreEqual(vergleichsSelDir);
						if (retVal)
							break;
					}
					catch (Exception)
					{
						// do nothing
					}
				}

				ConfigLog.SetMethodReturnValue(ct, retVal);
				return retVal;
			}
		}

		/// <summary>
		/// Returns a selected directory which is type of ConfigSelectedDirectory if machine name, datacategory, component and internally assigned
		/// index are identical. Otherwise the return value is null.
		/// </summary>
		/// <param name="availDir">available dir to check</param>
		/// <param name="selDirs">selecte dir list of DataCategory</param>
		/// <returns>the found selected directory or <c>null</c> if not found</returns>
		private IConfigSelectedDirectory GetSelectedDirectoryForAvailableDirectory(IConfigAvailableDirectory availDir, IConfigSelectedDirectory[] selDirs)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, availDir, selDirs))
			{
				IConfigSelectedDirectory retVal = null;

				foreach ( IConfigSelectedDirectory listSelDir in selDirs )
				{
					try
					{
						var configSelectedDirectory = listSelDir as ConfigSelectedDirectory;

						if (   configSelectedDirectory != null
                            && string.Compare( listSelDir.DataCategory, availDir.DataCategory, StringComparison.OrdinalIgnoreCase ) == 0
                            && string.Compare( listSelDir.AvailableDirectoryMachineName, availDir.MachineName, StringComparison.OrdinalIgnoreCase ) == 0
                            && configSelectedDirectory.SelAvailDirInternalIndex == availDir.InternalIndex
                            && string.Compare( listSelDir.ComponentId, availDir.ComponentId, StringComparison.OrdinalIgnoreCase ) == 0 )
						{
							retVal = listSelDir;
							break;
						}
					}
					catch (Exception)
					{
						// ignore this element
					}
				}

				ConfigLog.SetMethodReturnValue(ct, retVal);
				return retVal;
			}
		}

		/// <summary>
		/// Returns the list of all selected directories or an empty list if no element is selected.
		/// </summary>
		/// <seealso cref="Select(IConfigAvailableDirectory)"/>
		/// <seealso cref="Deselect"/>
		/// <seealso cref="Activate"/>
		/// <seealso cref="GetActiveDirectory"/>
		public IConfigSelectedDirectory[] GetSelectedDirectories()
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
				// The selected directories are always read from the local context.
				ConfigDataCategory catContextInstance = this;
				if (!this.IsLocalContext())
				{
					catContextInstance = this.CreateLocalDataCategoryContext();
				}

				IConfigKey selDirBaseKey = catContextInstance.GetBaseKeySelectedDirectories();
				IConfigKey[] selDirKeys = selDirBaseKey.GetKeys();

				int selDirKeyCount = selDirKeys == null ? 0 : selDirKeys.Length;
				ConfigLog.TraceParam(ct, "SelDirsKeyCount", selDirKeyCount);

                var listOfSelectedDirectories = new List<IConfigSelectedDirectory>();
				// An entry that cannot be turned into a selected directory is skipped, so the
				// result may have fewer items than there are keys.
				foreach(IConfigKey selDirKey in selDirKeys)
				{
					try
					{
						ConfigLog.TraceParam(ct, "Generating SelDir", selDirKey.Name);
						string indexOfSelDir = selDirKey.Name;
						// Key names look like "Sel3", which gives index "3". Replace removes every
						// "Sel" in the name, not only a leading one.
						indexOfSelDir = indexOfSelDir.Replace("Sel", string.Empty);
						listOfSelectedDirectories.Add(new ConfigSelectedDirectory(catContextInstance, new DatatypeDirPathInternalIndex(indexOfSelDir)));
					}
					catch(Exception)
					{
						// if all goes wrong, simply ignore this particular list entry.
					}
				}

				IConfigSelectedDirectory[] arayOfSelectedDirectories = listOfSelectedDirectories.ToArray();

				ConfigLog.SetMethodReturnValue(ct, arayOfSelectedDirectories);
				return arayOfSelectedDirectories;
			}
		}

		/// <summary>
		/// Marks the specified available directory as selected into the list of selected
		/// directories.
		/// Subsequent additional calls with the same datapath argument have no effect.
		/// </summary>
		/// <seealso cref="Deselect"/>
		/// <seealso cref="Activate"/>
		/// <seealso cref="GetActiveDirectory"/>
		/// <param name="availDir">the available directory that is to select not <c>null</c></param>
		/// <exception cref="ConfigException">
		/// thrown if<p/>
		/// no write permission -> if a CEO-Exception is thrown<p/>
		/// the available directory belongs to another component or data category<p/>
		/// the available directory is not visible
		/// </exception>
		public IConfigSelectedDirectory Select(IConfigAvailableDirectory availDir)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, availDir))
			{
				if (availDir == null)
				{
					CdbErrorNoAvailDir err = new CdbErrorNoAvailDir(this, this.contextComponentId, this.Name);
					throw new ConfigException(err);
				}

				// The available directory must belong to the same component and data category.
				// Both are compared case-insensitively.
				if (String.Compare(availDir.ComponentId, this.ComponentId, StringComparison.OrdinalIgnoreCase) != 0 || String.Compare(availDir.DataCategory, this.Name, StringComparison.OrdinalIgnoreCase) != 0)
				{
					CdbErrorAvailDirComponentOrDatacategoryMismatch err = new CdbErrorAvailDirComponentOrDatacategoryMismatch(this, availDir.ComponentId, availDir.DataCategory, this.ComponentId, this.Name);
					throw new ConfigException(err);
				}

				// In a Windows service context the visibility check is skipped.
				bool runningInWindowsService = new ConfigDataStorageConfiguration().IsInWindowsServiceContext;

				if (!runningInWindowsService && !availDir.IsVisible())
				{
					CdbErrorAvailDirEntryNotVisible err = new CdbErrorAvailDirEntryNotVisible(this, availDir.PathDnc, availDir.MachineName, availDir.ComponentId, availDir.DataCategory, availDir.InternalIndex.ToString(CultureInfo.InvariantCulture));
					throw new ConfigException(err);
				}

				IConfigSelectedDirectory[] currentSelectedDirectories = this.GetSelectedDirectories();

				// Selecting an already selected directory returns the existing entry, so calling
				// Select twice does not create a second one.
				ConfigSelectedDirectory retVal = (ConfigSelectedDirectory)this.GetSelectedDirectoryForAvailableDirectory(availDir, currentSelectedDirectories);

				if (retVal == null)
				{
					// The new selection index comes from the selections read from the local
					// context, which is also where the new entry is written.
					short indexOfNewlyCreatedSelDirEntry = this.GetFreeSelEntry(currentSelectedDirectories);

					ConfigDataCategory catContextInstance = this;
					if (!this.IsLocalContext())
					{
						catContextInstance = this.CreateLocalDataCategoryContext();
					}

					retVal = new ConfigSelectedDirectory(catContextInstance, new DatatypeDirPathInternalIndex(indexOfNewlyCreatedSelDirEntry), availDir);
				}

				ConfigLog.SetMethodReturnValue(ct, retVal);
				return retVal;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns <code>true</code> if a serverDB or localDB transaction is ongoing.
		/// </summary>
		/// <returns>true if a transaction is running</returns>
		private static bool ExternalOrInternalTransactionActive()
		{
			bool internalTransaction =
				TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().
					InternalTlsTransactionActive;

			bool externalWriteTransation =
				TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().
					ExternalWriteTransactionActive;

			return internalTransaction || externalWriteTransation;
		}

		/// <summary>
		/// Get first free entry in selDirList
		/// </summary>
		/// <param name="selDirList">selDirList to check</param>
		/// <returns>first free entry</returns>
		private short GetFreeSelEntry(IConfigSelectedDirectory[] selDirList)
		{
			using (ConfigLog.StartMethodTracing(this, selDirList))
			{
				// Get dimensioning of array
				int maxEntries = selDirList.GetLength(0);

				if (maxEntries == 0)
					return 1;

				short[] usedEntries = new short[maxEntries];

				int i = 0;
				foreach (IConfigSelectedDirectory selDir in selDirList)
				{
					usedEntries[i] = ((ConfigSelectedDirectory)selDir).InternalIndex;
					i++;
				}
				return this.GetFreeEntry(usedEntries);
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the component context.
		/// </summary>
		public ConfigComponent Context
		{
			get { return this.contextComponent; }
		}

		/// <summary>
		/// Gets the main version of the component.
		/// </summary>
		public string MainVersion
		{
			get
			{
				if (this.mainVersion == null)
				{
					this.mainVersion = this.contextComponent.MainVersion;
					// A main version of "00.00" in a server context is replaced by the local
					// component's version. Otherwise "1.0" is returned without caching it, so the
					// check runs again on the next call.
					if (String.Compare(this.MainVersion, "00.00", StringComparison.OrdinalIgnoreCase) == 0)
					{
						if (this.contextMachineName.Length != 0)
						{
							IConfigComponent localComponent = ((ConfigServerDB)this.contextComponent.Context).Context.GetComponent(this.contextComponentId);
							if (localComponent.IsAvailable())
							{
								this.mainVersion = localComponent.MainVersion;
								return this.mainVersion;
							}
						}

						this.mainVersion = null;
						return "1.0";
					}
				}

				return this.mainVersion;
			}
		}

		/// <summary>
		/// Attributes of the data category.
		/// </summary>
		public ConfigDataCategoryAttributes Attributes
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					this.ValidateIfDataCategoryExistsAndThrow();
					// 0 means "not loaded yet", so a stored value of 0 is read again from storage
					// on every call. OnClearNonAutoLoadMembers resets it to 0.
					if (this.attributesBuffer == 0)
					{
						this.attributesBuffer = (ConfigDataCategoryAttributes)this.PrivateAttributes;
					}

					ConfigLog.SetMethodReturnValue(ct, this.attributesBuffer);
					return this.attributesBuffer;
				}
			}
			set
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, value))
				{
					this.PrivateAttributes = (uint)value;
					this.attributesBuffer = value;
					ConfigLog.SetMethodReturnValue(ct, this.attributesBuffer);
				}
			}
		}

		/// <summary>
		/// Gets the complete path: fixed path part, data directory of the component and sub path part.
		/// </summary>
		public string CompletePath
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					if (this.completePathBuffer == null)
					{
						this.ValidateIfDataCategoryExistsAndThrow();
						this.PrefetchMembers();

						string dataDir;
						try
						{
							dataDir = this.contextComponent.DataDir;
						}
						catch
						{
							dataDir = this.contextComponentId;
						}

						// Example: FixedPath "S:\", DataDir "ABC", SubDir "PROGRAMM\TEST2" gives
						// "S:\ABC\PROGRAMM\TEST2". If the component's DataDir cannot be read, the
						// component id is used in its place.
						string pathWithDataDir = Path.Combine(this.FixedPathPart, dataDir);
						this.completePathBuffer = Path.Combine(pathWithDataDir, this.SubPathPart);
					}

					ConfigLog.SetMethodReturnValue(ct, this.completePathBuffer);
					return this.completePathBuffer;
				}
			}
		}

		/// <summary>
		/// Gets the component id.
		/// </summary>
		public string ComponentId
		{
			get { return this.contextComponent.ComponentId; }
		}

		/// <summary>
		/// Description of the data category.
		/// </summary>
		public string Description
		{
			get
			{
				this.ValidateIfDataCategoryExistsAndThrow();
				return this.GetProperty(this.autoCategoryDescription);
			}
			set
			{
				this.SetProperty(this.autoCategoryDescription, value);
			}
		}

		/// <summary>
		/// Fixed part of the path.
		/// </summary>
		public string FixedPathPart
		{
			get
			{
				this.ValidateIfDataCategoryExistsAndThrow();
				return this.GetProperty(this.autoFixedPathPart);
			}
			set
			{
				this.SetProperty(this.autoFixedPathPart, value);
			}
		}

		/// <summary>
		/// Gets the machine name of the component context.
		/// </summary>
		public string MachineName
		{
			get { return this.contextComponent.MachineName; }
		}

		/// <summary>
		/// Maximum length of a datapath.
		/// </summary>
		public int MaxDataPathLength
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					this.ValidateIfDataCategoryExistsAndThrow();
					string value = this.GetProperty(this.autoMaxDataPathLength);
					int maxLength;
					try
					{
						maxLength = Convert.ToInt32(value, CultureInfo.InvariantCulture);
					}
					catch (Exception)
					{
						CdbErrorMaxDataPathLengthInvalidCharacters err = new CdbErrorMaxDataPathLengthInvalidCharacters(this, value);
						throw new ConfigException(err);
					}

					ConfigLog.SetMethodReturnValue(ct, maxLength);
					return maxLength;
				}
			}
			set
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, value))
				{
					string valueString = Convert.ToString(value, CultureInfo.InvariantCulture);
					if (value < 1 || value > 256)
					{
						CdbErrorMaxDataPathLengthInvalidValue err = new CdbErrorMaxDataPathLengthInvalidValue(this, valueString, 256.ToString(CultureInfo.InvariantCulture), "1");
						throw new ConfigException(err);
					}

					this.SetProperty(this.autoMaxDataPathLength, valueString);
					ConfigLog.SetMethodReturnValue(ct, valueString);
				}
			}
		}

		/// <summary>
		/// Maximum length of a description.
		/// </summary>
		public int MaxDescription
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					this.ValidateIfDataCategoryExistsAndThrow();
					string value = this.GetProperty(this.autoMaxDescriptionLength);
					int maxLength;
					try
					{
						maxLength = Convert.ToInt32(value, CultureInfo.InvariantCulture);
					}
					catch (Exception)
					{
						CdbErrorMaxDescriptionInvalidCharacters err = new CdbErrorMaxDescriptionInvalidCharacters(this, value);
						throw new ConfigException(err);
					}

					ConfigLog.SetMethodReturnValue(ct, maxLength);
					return maxLength;
				}
			}
			set
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, value))
				{
					string valueString = Convert.ToString(value, CultureInfo.InvariantCulture);
					if (value < 1 || value > 256)
					{
						CdbErrorMaxDescriptionInvalidValue err = new CdbErrorMaxDescriptionInvalidValue(this, valueString, 256.ToString(CultureInfo.InvariantCulture), "1");
						throw new ConfigException(err);
					}

					this.SetProperty(this.autoMaxDescriptionLength, valueString);
					ConfigLog.SetMethodReturnValue(ct, value);
				}
			}
		}

		/// <summary>
		/// Gets the name of the data category.
		/// </summary>
		public string Name
		{
			get { return this.dataCategoryNameBuffer; }
		}

		/// <summary>
		/// Sub part of the path.
		/// </summary>
		public string SubPathPart
		{
			get
			{
				this.ValidateIfDataCategoryExistsAndThrow();
				return this.GetProperty(this.autoSubDir);
			}
			set
			{
				this.SetProperty(this.autoSubDir, value);
			}
		}

		#endregion

		/// <summary>
		/// Checks if the data category is registered for the component.
		/// </summary>
		/// <returns><c>true</c> if the data category exists</returns>
		public bool IsAvailable()
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
				IConfigDBIntern iConfigDBUntyped = new ConfigDBIntern();
				IConfigKey componentKey;
				// An empty contextMachineName means the local root; otherwise the server root for
				// that machine is used.
				if (this.contextMachineName.Length == 0)
				{
					componentKey = iConfigDBUntyped.GetRootLocal().GetKey(CoDaCaConsts.ComponentsKeyName).GetKey(this.contextComponentId);
				}
				else
				{
					componentKey = iConfigDBUntyped.GetRootServer(this.contextMachineName).GetKey(CoDaCaConsts.ComponentsKeyName).GetKey(this.contextComponentId);
				}

				bool ret = componentKey.GetKey(CoDaCaConsts.AvailableDataDir_SubKeyName).ExistsKey(this.Name);
				ConfigLog.SetMethodReturnValue(ct, ret);
				return ret;
			}
		}

		/// <summary>
		/// Searches the list of available directories for an entry that refers to the given path.
		/// </summary>
		/// <param name="path">the path to search</param>
		/// <returns>the matching available directory or <c>null</c></returns>
		public IConfigAvailableDirectory CheckAvailableDirectory(string path)
		{
			DatatypeDirPath dirPathToCheck = new DatatypeDirPath(path);
			IConfigAvailableDirectory foundDirInList = null;

            Predicate<IConfigAvailableDirectory> predicateCheckDatapath = delegate(IConfigAvailableDirectory dirInList)
            {
                // dirInList is of type IConfigAvailableDirectory, but we know that it is simply a
                // ConfigAvailableDirectory, so we can cast it to this type without questions
                ConfigAvailableDirectory configAvailDir = dirInList as ConfigAvailableDirectory;

                // The path is compared through DatatypeDirPath, not as a plain string, so
                // different spellings of the same path can still match.
                if ( configAvailDir.PathDncDatatype.Compare( dirPathToCheck ) )
                {
                    foundDirInList = dirInList;
                    return true;
                }

                return false;
            };

			IConfigAvailableDirectory[] currentAvailableDirectories = GetAvailableDirectories();
			FindInAvailList(currentAvailableDirectories, predicateCheckDatapath);

			return foundDirInList;
		}

		/// <summary>
		/// Liefert das Installationsverzeichnis und aktiviert es, falls es sichtbar ist.
		/// </summary>
		private IConfigAvailableDirectory GetAvailableDirectoryForInstallDirectory()
		{
			IConfigAvailableDirectory availDir = null;
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
				try
				{
					availDir = this.GetInstallDirectory();
					// An install directory that is not visible is still returned, but it is not
					// selected or activated.
					if (availDir.IsVisible())
					{
						IConfigSelectedDirectory selDir = this.Select(availDir);
						// Activate is called only when a different entry is active, so repeated
						// calls do not rewrite the stored value.
						if (((ConfigSelectedDirectory)selDir).InternalIndex != this.SelectedDirectoryActivatedInternalIndex)
						{
							this.Activate(selDir);
						}
					}
				}
				catch (ConfigException)
				{
				    // do nothing
				}
				ConfigLog.SetMethodReturnValue(ct, availDir);
				return availDir;
			}
		}

		/// <summary>
		/// Returns the list of existing available directories.
		/// </summary>
		/// <seealso cref="CreateAvailableDirectory(string,string)"/>
		/// <seealso cref="CreateAvailableDirectory(DatatypeDirPath,string)"/>
		public IConfigAvailableDirectory[] GetAvailableDirectories()
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
			    // base key of the data category, not of a datapath
			    IConfigKey baseKeyDatapath = this.GetBaseKeyDataCategory( this.contextMachineName );
				// For a server context the caches are cleared first, so the list comes from the
				// database and not from a cache.
				if (!string.IsNullOrEmpty(MachineName))
				{
					ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
				}

				IConfigKey[] subKeys = baseKeyDatapath.GetKeys();
				ConfigLog.TraceParam(ct, "Anzahl der Schlüssel aller verfügbarer Datenpfade: ", subKeys == null ? 0 : subKeys.Length);

                List<IConfigAvailableDirectory> availListCandidates = null;
                availListCandidates = this.ConvertConfigKeysToValidAvailableDirectories( subKeys );

				ConfigLog.TraceParam(ct, "Anzahl der gültigen verfügbaren Datenpfade: ", availListCandidates == null ? 0 : availListCandidates.Count);

				IConfigAvailableDirectory[] retValue = availListCandidates == null ? null : availListCandidates.ToArray();

				ConfigLog.SetMethodReturnValue(ct, retValue);
				return retValue;
			}
		}

		/// <summary>
		/// Sets the given available directory as install directory (machine name and internal index).
		/// </summary>
		public void SetInstallDirectory(IConfigAvailableDirectory theNewInstallDir)
		{
			using (ConfigLog.StartMethodTracing(this, theNewInstallDir))
			{
				if (theNewInstallDir != null)
				{
					DatatypeMachineName machineNameDatatype = new DatatypeMachineName(theNewInstallDir.MachineName);
					DatatypeDirPathInternalIndex indexDatatype = new DatatypeDirPathInternalIndex(theNewInstallDir.InternalIndex);

					this.SetInstallDataServer(machineNameDatatype, indexDatatype);
				}
			}
		}

		/// <summary>
		/// Returns the available directory for the installation directory.
		/// </summary>
		public IConfigAvailableDirectory GetInstallDirectory()
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
				DatatypeMachineName installDirMN;
				DatatypeDirPathInternalIndex installDirInt;

				// von Install-Dataserver die MN, Index holen.
				GetInstallDataServer(out installDirMN, out installDirInt);

				IConfigAvailableDirectory retAvailDir;
				// The install directory can be on another machine than this context. An empty
				// machine name means the local database, reached through the server context.
				if (String.Compare(installDirMN.Value, this.contextMachineName, StringComparison.OrdinalIgnoreCase) != 0)
				{
					// The install dir is located on another machine than the current context
					IConfigComponent installDirCompCtx;
					if (installDirMN.Value.Length == 0)
						installDirCompCtx = ((ConfigServerDB)this.Context.Context).Context.GetComponentAsConfigComponent(this.contextComponentId);
					else
					{
						IConfigDB peerIConfigDB;

						// A local context is already the peer database; a server context has to go
						// through its ConfigServerDB to get to it.
						if ( this.contextMachineName.Length == 0 )
                            peerIConfigDB = (IConfigDB)this.Context.Context;
                        else
                            peerIConfigDB = ((ConfigServerDB)this.Context.Context).Context;

                        ConfigServerDB ctxInstallDir = (ConfigServerDB)peerIConfigDB.GetServerDB(installDirMN.Value);
						installDirCompCtx = ctxInstallDir.GetComponentAsConfigComponent(this.contextComponentId);
					}
					retAvailDir = new ConfigAvailableDirectory(((ConfigDataCategory)installDirCompCtx.GetDataCategory(this.Name)), installDirInt);
				}
				else
					retAvailDir = new ConfigAvailableDirectory(this, installDirInt); // Use cached object

				ConfigLog.SetMethodReturnValue(ct, retAvailDir);
				return retAvailDir;
			}
		}

		/// <summary>
		/// Liefert das eingetragene Installationsverzeichnis. Ist es nicht verfügbar, wird unter den verfügbaren Datenpfaden
		/// ein verfügbarer gesucht, dessen Pfad mit <paramref name="pathTemplate"/> endet, und als Installationsverzeichnis eingetragen.
		/// Ist kein <paramref name="pathTemplate"/> angegeben und gibt es genau einen Datenpfad, wird dieser geliefert.
		/// </summary>
		/// <returns>IConfigAvailableDirectory</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public IConfigAvailableDirectory GetInstallDirectoryWithRepair(string pathTemplate)
		{
			IConfigAvailableDirectory installDataDirectory = this.GetInstallDirectory();
			if (!installDataDirectory.IsAvailable())
			{
				IConfigAvailableDirectory[] availableDirectories = this.GetAvailableDirectories();

				if (!String.IsNullOrWhiteSpace(pathTemplate))
				{
					// verfügbaren Datenpfad suchen, der mit dem pathTemplate endet
					foreach (IConfigAvailableDirectory ad in availableDirectories)
					{
						if (ad.IsAvailable())
						{
							// A trailing backslash is trimmed from the template. Example: "DATA\"
							// matches a path ending in "...\DATA", case-insensitively.
							bool equals = ad.PathDnc.EndsWith(pathTemplate.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);

							if (equals)
							{
								installDataDirectory = ad;
								try
								{
									// The found directory is returned even if saving it as the
									// install directory fails.
									this.SetInstallDirectory(installDataDirectory); // May throw exception
								}
								catch (Exception) { }
								break;
							}
						}
					}
				}
				else
				{
					// Falls es genau einen Eintrag gibt, diesen benutzen
					if (availableDirectories.Length == 1)
						installDataDirectory = availableDirectories[0];
				}
			}

			return installDataDirectory;
		}

		/// <summary>
		/// Returns the base key of the data category for the given selector.
		/// </summary>
		/// <seealso cref="ConfigKey"/>
		/// <param name="baseKeySelector">The base key selector</param>
		/// <returns>the base key</returns>
		public IConfigKey GetBaseKey(CoDaCaKeyBaseSelector baseKeySelector)
		{
			IConfigDBError outConfigError;
			return this.GetBaseKey(null, baseKeySelector, false, out outConfigError);
		}

		#region implement TransactedCachableAutoLoadBusinessObjectBase

		/// <summary>
		/// Prefetch non autoload memebrs.
		/// </summary>
		protected override void OnPrefetchNonAutoLoadMembers()
		{
			// No code needed.
		}

		/// <summary>
		/// Clear non autoload memebrs.
		/// </summary>
		protected override void OnClearNonAutoLoadMembers()
		{
			this.selectedDirectoriesBaseKey = null;
			this.installDataBaseKey = null;
			// Cached keys and buffers are dropped together with the auto-load values, so they are
			// built again for the current storage.
			this.dataCategoryBaseKey = null;
			this.attributesBuffer = 0;
			this.completePathBuffer = null;
		}

		/// <summary>
		/// Super class implements this method to get requested base key or to determine error
		/// </summary>
		/// <param name="autoLoadProperty">Datatype binded to base key</param>
		/// <param name="userDefinedParam">User defined param is CoDa specified</param>
		/// <param name="bExceptionAsError">Translates exception to sepcified error if exceptions would occur</param>
		/// <param name="outConfigError"></param>
		/// <returns>Requested base key or null on error</returns>
		public override IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty, object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError)
		{
			outConfigError = null;

			switch ((CoDaCaKeyBaseSelector)userDefinedParam)
			{
				case CoDaCaKeyBaseSelector.dataCategoryBase:
					return this.GetBaseKeyDataCategory(this.contextMachineName);
				case CoDaCaKeyBaseSelector.installDataBase:
					return this.GetBaseKeyInstallData();
				case CoDaCaKeyBaseSelector.dataCategorySelDirBase:
					return this.GetBaseKeySelectedDirectories();
				default:
					return null;
			}
		}

		#endregion

		#region public properties
		/// <summary>
		/// Checks PropertyKeys for its existance
		/// </summary>
		public bool ExistMaxDataPathLength
		{
			get
			{
				return this.autoMaxDataPathLength.CdbExist();
			}
		}

		/// <summary>
		/// Checks PropertyKeys for its existance
		/// </summary>
		public bool ExistMaxDescriptionLength
		{
			get
			{
				return this.autoMaxDescriptionLength.CdbExist();
			}
		}

		/// <summary>
		/// Checks the PropertyKeys for its existence
		/// </summary>
		public bool HasInstallDirectorySetting
		{
			get
			{
				// Both the server and the index have to load; a missing server gives false without
				// the index being read.
				if (!this.autoInstallDataServer.CdbTryLoadIfNotCached())
				{
					return false;
				}

				return this.autoInstallDataAvailIndex.CdbTryLoadIfNotCached();
			}
		}

		#endregion

		#region need to remove after replace GUI

		/// <summary>
		/// Gets internal install data machine name / available directory index.
		/// </summary>
		/// <param name="server">gets known machine name</param>
		/// <param name="index"> gets known available directory index</param>
		public void GetInstallDataServer(out DatatypeMachineName server, out DatatypeDirPathInternalIndex index)
		{
			server = InstallDataServer;
			index = InstallDataAvailIndex;
		}

		/// <summary>
		/// Sets internal install data machine name / available directory index.
		/// </summary>
		/// <param name="server">set known machine name</param>
		/// <param name="index">set known available directory index</param>
		public void SetInstallDataServer(DatatypeMachineName server, DatatypeDirPathInternalIndex index)
		{
			InstallDataServer = server;
			InstallDataAvailIndex = index;
			// Both values are saved before publishing starts. Publishing failures are swallowed
			// inside the called method.
			PublishDataEnvironmentIntelligentAndSafe(server.Value);  // Eventually start CdbConsolePro to publish DataEnvironment
		}

		/// <summary>
		/// Publishes the DataEnvironment
		/// </summary>
		/// <param name="targetInstallDataServer">The Install data server name</param>
		[SuppressMessage ("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private static void PublishDataEnvironmentIntelligentAndSafe( string targetInstallDataServer )
		{
			try
			{
				// Ensure data environment published if needed
				var ss = InternalSettingsTyped.GetTypedInternalSettings();

				// Publishing runs only when it is enabled in the internal settings, an install
				// data server is given and a central configuration server is known.
				if ( !ss.DuPublishInstallEnvironmentIntelligent)
					return;

				if (String.IsNullOrWhiteSpace(targetInstallDataServer))
					return;

                var centralConfigurationServer = ConfigDBFactory.CreateConfigDBInternInstance().CentralConfigurationServer;
                if ( string.IsNullOrEmpty( centralConfigurationServer ) )
                    return;

				ConfigKeySection configKeySection =
					ConfigKeySection.UserEnv;

				IConfigKey userEnv = ConfigDBFactory.CreateConfigDBInstance().GetAppSectionCurrentUser(configKeySection);
				IConfigKey tracking = userEnv.GetKey("ConfigDB\\IntelligentDataEnvironmentHandling");
				IConfigEntry entryLastAction = tracking.GetEntry("LastAction");

				// Check if last action was less than 10 seconds ago
				string possibleDate = entryLastAction.GetValueOrDefault<string>(String.Empty);
			    DateTime lastActionTime;
				// Throttle: if the last start was less than 10 seconds ago (time stored as
				// "dd.MM.yyyy HH:mm:ss", invariant culture), nothing is started. A missing or
				// unparsable time does not block.
				if ( !String.IsNullOrEmpty( possibleDate ) &&
                    DateTime.TryParseExact(
						possibleDate,
						"dd.MM.yyyy HH:mm:ss",
						CultureInfo.InvariantCulture,
						DateTimeStyles.AllowWhiteSpaces,
						out lastActionTime
					) && DateTime.Now < lastActionTime.AddSeconds( 10 )
                )
                {
                    return;  // the last publishing was only a short time ago
                }

                // The path is cached in a static field once the component is found installed. If
                // it is not installed, it is looked up again on the next call.
                if ( cdbConsoleProPath == null )     // fill static pathname
                {
                    var cdbComponent = ConfigDBFactory.CreateConfigDBInstance().GetComponent( "B0001502" );
                    if ( cdbComponent.IsSuccessfullyInstalled() )
                        cdbConsoleProPath = System.IO.Path.Combine( cdbComponent.ProgPath, "CdbConsolePro.exe" );
                }
                if ( cdbConsoleProPath != null && File.Exists( cdbConsoleProPath ) )
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                    startInfo.FileName = cdbConsoleProPath;
                    startInfo.Arguments = "dataenvpublished /publish /trackdelay=10";
                    startInfo.UseShellExecute = false;
                    startInfo.CreateNoWindow = true;
                    startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    System.Diagnostics.Process.Start( startInfo );
                }
				// The time is stored even when the executable was not found or not started, so the
				// 10-second throttle applies in that case too.
				entryLastAction.Value = DateTime.Now.ToString( "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				// Just ignore problems here
			}
		}
		static string cdbConsoleProPath = null;

		#endregion

		/// <summary>
		/// Overrides object.ToString()
		/// </summary>
		/// <returns>a string</returns>
		public override string ToString()
		{
			return String.Format(CultureInfo.InvariantCulture, "{0}( compId={1}, name={2}, machine={3})", GetType().Name, (contextComponent != null ? contextComponent.ComponentId : "<undefined value>"), this.dataCategoryNameBuffer, this.contextMachineName ?? "<undefined value>");
		}

		/// <summary>
		/// Sucht in der Liste der verfügbaren Pfade nach dncPath
		/// </summary>
		/// <param name="dncPath"></param>
		/// <returns>Den gefundenen IConfigAvailableDirectory oder wenn nicht gefunden null</returns>
		[SuppressMessage ("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public IConfigAvailableDirectory GetAvailableDirectory(string dncPath)
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, dncPath))
			{
				IConfigAvailableDirectory[] availDirList = this.GetAvailableDirectories();
				foreach (IConfigAvailableDirectory availDir in availDirList)
				{
					try
					{
						// Here the plain DNC path string is compared, case-insensitively.
						if (String.Compare(dncPath, availDir.PathDnc, StringComparison.OrdinalIgnoreCase) == 0)
						{
							ConfigLog.SetMethodReturnValue(ct, availDir);
							return availDir;
						}
					}
					catch (ConfigException)
					{
						// Datapaths which cannot be evaluated are skipped
					}
					catch (Torderel.Network.NetException)
					{
						// Datapaths which cannot be evaluated are skipped
					}
					catch
					{
						// do nothing
					}
				}

				ConfigLog.SetMethodReturnValue(ct, "NotFound: return null");
				return null;
			}
		}

		/// <summary>
		/// Gets the component id of the data category as datatype.
		/// </summary>
		public DatatypeComponentId ComponentIdDatatype
		{
			get { return new DatatypeComponentId(this.contextComponent.ComponentId); }
		}

		/// <summary>
		/// Checks if data category container key exists.
		/// </summary>
		public bool DataCategoryExist
		{
			get
			{
				return this.GetBaseKeyDataCategory(this.contextMachineName).ExistsKey(string.Empty);
			}
		}

		/// <summary>
		/// Checks whether a datapath on the given machine has to be accessed via the remote proxy:
		/// the machine is given, the proxy is enabled in the internal settings and the machine is not the own one.
		/// </summary>
		/// <param name="machine"></param>
		/// <returns></returns>
		public bool IsRemoteProxyRequired(string machine)
		{
			if (!String.IsNullOrEmpty( machine ) )
			{
				// The proxy is used only for a non-empty machine name, when it is enabled in the
				// internal settings, and when the machine is not this one.
				bool useProxyToGetDataFromRemote = InternalSettingsTyped.GetTypedInternalSettings().BlRemoteProxyUseForServerDatapath;

				return useProxyToGetDataFromRemote && !OwnMachineCheckerFactory.Instance.IsOwnMachine(machine);
			}

			return false;
		}

		/// <summary>
		/// Erstellt einen neuen lokalen Datacategory-Kontext
		/// </summary>
		/// <returns></returns>
		private ConfigDataCategory CreateLocalDataCategoryContext()
		{
			ConfigDBAccess configDB = new ConfigDBAccess();
			ConfigComponent compContext = ConfigComponent.AttachToExistingComponent(configDB, this.ComponentId);
			return new ConfigDataCategory(compContext, this.Name);
		}

		/// <summary>
		/// Prüft, ob der Data Category Kontext zum lokale configDB gehört
		/// </summary>
		/// <returns></returns>
		private bool IsLocalContext()
		{
			return String.IsNullOrEmpty(this.contextComponent.MachineName);
		}

		/// <summary>
		/// Gibt explizit den lokalen ConfigDB-Kontext heraus. Geeignet für Zugriffe von remote auf lokale DB.
		/// </summary>
		/// <returns></returns>
		private ConfigDBAccess GetLocalContext()
		{
			if (this.IsLocalContext())
			{
				return (ConfigDBAccess)this.contextComponent.Context;
			}

			ConfigServerDB server = (ConfigServerDB)this.contextComponent.Context;
			return server.Context;
		}

		#region private helpers

		/// <summary>
		/// Sucht den passenden available dir entry in der Liste
		/// </summary>
		/// <param name="dirList"></param>
		/// <param name="predicate"></param>
		/// <returns></returns>
		private static IConfigAvailableDirectory FindInAvailList(IConfigAvailableDirectory[] dirList, Predicate<IConfigAvailableDirectory> predicate)
		{
			foreach (IConfigAvailableDirectory dirInList in dirList)
			{
				try
				{
					// Entries that are not available, or that throw, are skipped. The first match
					// stops the search.
					if (dirInList.IsAvailable() && predicate(dirInList))
						return dirInList;
				}
				catch
				{
				    // Do nothing
				}
			}
			return null; // element not found
		}

		/// <summary>
		/// Get next available num by simple algorithm:
		/// 1. Look for a gap in the sorted indices
		/// 2. Append otherwise.
		/// </summary>
		/// <param name="InternalIndexArray"></param>
		/// <returns>next free available index as short</returns>
		private short GetFreeEntry(short[] InternalIndexArray)
		{
			// Returns the first gap after the lowest used index, or the highest index plus one.
			// Example: {3,1,2,5} sorts to {1,2,3,5} and gives 4; {1,2,3} gives 4; {2,3} also gives
			// 4, because the lowest index itself never counts as a gap. The array must not be
			// empty, so callers handle the empty case by returning 1 first.
			using (ConfigLog.StartMethodTracing(this, InternalIndexArray))
			{
				short lastIndex = -1;

				int arrayLength = InternalIndexArray.GetLength(0);
				// Sorts the caller's array in place. The callers build a fresh array for this
				// call.
				Array.Sort(InternalIndexArray);

				foreach (short i in InternalIndexArray)
				{
					// Hole in der Nummernfolge?
					if (lastIndex != -1 && i - 1 != lastIndex)
						return (short)(lastIndex + 1);

					lastIndex = i;
				}

				// no gap, return last element + 1
				return (short)(InternalIndexArray[arrayLength - 1] + 1);
			}
		}

		/// <summary>
		/// Check a description against a list of already used ones
		/// </summary>
		/// <param name="description"></param>
		/// <param name="dirList"></param>
		/// <param name="availDirToSkip"></param>
		/// <param name="outConfigError"></param>
		private void CheckDescriptionInList(string description, IConfigAvailableDirectory[] dirList, ConfigAvailableDirectory availDirToSkip, out IConfigDBError outConfigError)
		{
			outConfigError = null;
			IConfigDBError error = null;

            Predicate<IConfigAvailableDirectory> predicateCheckDescription = delegate(IConfigAvailableDirectory dirInList)
            {
                // The entry that is being edited can be left out, so a directory does not clash
                // with its own description.
                if (availDirToSkip != null && availDirToSkip.InternalIndex == dirInList.InternalIndex)
                {
                    return false;
                }

                // Descriptions are compared case-insensitively in the current culture, so "Data"
                // and "DATA" count as the same.
                if (String.Compare(dirInList.Description, description, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    error = new CdbErrorDescriptionAlreadyInList(this, description, dirInList.PathDnc, dirInList.InternalIndex.ToString(CultureInfo.InvariantCulture));
                    return true;
                }

                return false;
            };

			FindInAvailList(dirList, predicateCheckDescription);
			outConfigError = error;
		}
		#endregion

		#region initialize

		/// <summary>
		/// Initializes auto load properties.
		/// </summary>
		private void InitAutoLoadProperties()
		{
			this.autoMaxDescriptionLength = new DatatypeStringAutoLoad(this, null, CoDaCaConsts.MaxDescription_EntryName, CoDaCaKeyBaseSelector.dataCategoryBase);
			this.autoMaxDataPathLength = new DatatypeStringAutoLoad(this, null, CoDaCaConsts.MaxDataPath_EntryName, CoDaCaKeyBaseSelector.dataCategoryBase);
			this.autoAttributes = new DatatypeDwordAutoLoad(this, null, CoDaCaConsts.Attributes_EntryName, CoDaCaKeyBaseSelector.dataCategoryBase);
			this.autoFixedPathPart = new DatatypeStringAutoLoad(this, null, CoDaCaConsts.FixedPartPath_EntryName, CoDaCaKeyBaseSelector.dataCategoryBase);
			this.autoSubDir = new DatatypeStringAutoLoad(this, null, CoDaCaConsts.SubDir_EntryName, CoDaCaKeyBaseSelector.dataCategoryBase);
			this.autoCategoryDescription = new DatatypeStringAutoLoad(this, null, CoDaCaConsts.Description_EntryName, CoDaCaKeyBaseSelector.dataCategoryBase);
			// The machine name is stored as the value of the InstallDataServer\<category> key
			// itself, while the index is stored in its AvailDirEntry entry.
			this.autoInstallDataServer = new DatatypeMachineNameAutoLoad(this, null, null, CoDaCaKeyBaseSelector.installDataBase); // no key name because this value is the value of the key itself
			this.autoInstallDataAvailIndex = new DatatypeStringAutoLoad(this, null, CoDaCaConsts.InstallDataPath_EntryName, CoDaCaKeyBaseSelector.installDataBase);
			this.autoSelDirActivated = new DatatypeRegExAutoLoad(this, null, null, CoDaCaKeyBaseSelector.dataCategorySelDirBase, @"\$Sel(?<logischerIndex>\d*)\$"); // activated selected directory
		}

		#endregion

		#region Create base keys

		/// <summary>
		/// Gets the base registry key objekt which contains the entry for the datacategory (e.g. ...\AvailableDataDirectories\YourDataCategory)
		/// </summary>
		private IConfigKey GetBaseKeyDataCategory(string machineName)
		{
			// The key is cached on the first call, so machineName has an effect only then. Whether
			// it is a server or a local key depends on contextMachineName.
			if (this.dataCategoryBaseKey == null)
			{
				IConfigDBIntern iConfigDBUntyped = new ConfigDBIntern();
				if (this.contextMachineName.Length != 0)
				{
					this.dataCategoryBaseKey = iConfigDBUntyped.GetRootServer(machineName).GetKey(CoDaCaConsts.ComponentsKeyName).GetKey(this.contextComponentId + @"\" + CoDaCaConsts.AvailableDataDir_SubKeyName + @"\" + this.dataCategoryNameBuffer);
				}
				else
				{
					this.dataCategoryBaseKey = iConfigDBUntyped.GetRootLocal().GetKey(CoDaCaConsts.ComponentsKeyName).GetKey(this.contextComponentId + @"\" + CoDaCaConsts.AvailableDataDir_SubKeyName + @"\" + this.dataCategoryNameBuffer);
				}
			}
			return this.dataCategoryBaseKey;
		}

		/// <summary>
		/// Gets registry key whose subkeys contain the selected directoris.
		/// </summary>
		/// <returns>base key of selected dirs</returns>
		private IConfigKey GetBaseKeySelectedDirectories()
		{
			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
			{
				if (this.selectedDirectoriesBaseKey == null)
				{
					// Built relative to the component's own database root, under
					// Components\<id>\Versions\<main version>\SelectedDataDirectories\<category>.
					ConfigKey compInstanceKey = new ConfigKey(this.Context.Context, string.Empty, ConfigKeyLocation.CoRoot);

					StringBuilder selDirPath = new StringBuilder("Components");
					selDirPath.Append(@"\");
					selDirPath.Append(this.contextComponentId);
					selDirPath.Append(@"\");
					selDirPath.Append("Versions");
					selDirPath.Append(@"\");
					selDirPath.Append(this.MainVersion);
					selDirPath.Append(@"\");
					selDirPath.Append("SelectedDataDirectories");
					selDirPath.Append(@"\");
					selDirPath.Append(this.dataCategoryNameBuffer);

					this.selectedDirectoriesBaseKey = compInstanceKey.GetKey(selDirPath.ToString());
				}

				ConfigLog.SetMethodReturnValue(ct, this.selectedDirectoriesBaseKey);
				return this.selectedDirectoriesBaseKey;
			}
		}

		/// <summary>
		/// Gets the key which contains the install data info of the data category.
		/// </summary>
		/// <returns>base key of install data dirs</returns>
		private IConfigKey GetBaseKeyInstallData()
		{
			if (this.installDataBaseKey == null)
			{
				IConfigDBIntern iConfigDBUntyped = new ConfigDBIntern();

				// The install data key is always read from the local root, even for a server
				// context.
				IConfigKey installDatenKey = iConfigDBUntyped.GetRootLocal().GetKey(CoDaCaConsts.ComponentsKeyName).
					GetKey(this.contextComponentId).
					GetKey(CoDaCaConsts.VersionsKeyName).GetKey(this.MainVersion+@"\AdditionalInfos\InstallDataServer\" + this.dataCategoryNameBuffer);

				this.installDataBaseKey = installDatenKey;
			}

			return this.installDataBaseKey;
		}

		#endregion

		/// <summary>
		/// Saves component context
		/// </summary>
		/// <param name="componentContext"></param>
		private void SaveComponentContext(ConfigComponent componentContext)
		{
			this.contextComponent = componentContext;
			this.contextMachineName = componentContext.MachineName;
			this.contextComponentId = componentContext.ComponentId;
		}

		#region CdbInstallDataServer

		/// <summary>
		/// Machine name of the install data directory.
		/// </summary>
		private DatatypeMachineName InstallDataServer
		{
			get
			{
				string installDirMN = this.GetProperty(this.autoInstallDataServer);
				return new DatatypeMachineName(installDirMN);
			}
			set
			{
				this.SetProperty(this.autoInstallDataServer, value.Value);
			}
		}

		/// <summary>
		/// Internal index of the install data directory.
		/// </summary>
		private DatatypeDirPathInternalIndex InstallDataAvailIndex
		{
			get
			{
				string installDirInt = this.GetProperty(this.autoInstallDataAvailIndex);
				return new DatatypeDirPathInternalIndex(installDirInt);
			}
			set
			{
				this.SetProperty(this.autoInstallDataAvailIndex, value.Value);
			}
		}
		#endregion

		#region Private Properties

		/// <summary>
		/// Prefetches members, retrieves the value and validates it.
		/// </summary>
		/// <param name="autoVariable"></param>
		/// <returns></returns>
		private string GetProperty<T>(T autoVariable) where T : DatatypeBaseAutoLoad
		{
			string retValue;

			using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this, autoVariable))
			{
				this.PrefetchMembers();
				autoVariable.CdbLoadIfNotCached(false);
				retValue = autoVariable.ValueValidated;

				ConfigLog.SetMethodReturnValue(ct, retValue);
			}

			return retValue;

		}

		/// <summary>
		/// Sets the given value and invokes CdbSave(). Note, that the value is first passed to ValueValidated.
		/// </summary>
		private void SetProperty<T>(T autoVaraiable, string property) where T : DatatypeBaseAutoLoad
		{
			using (ConfigLog.StartMethodTracing(this, autoVaraiable, property))
			{
				autoVaraiable.ValueValidated = property;
				autoVaraiable.CdbSave();
			}
		}

		/// <summary>
		/// Attributes of the data category.
		/// </summary>
		private uint PrivateAttributes
		{
			get
			{
				using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
				{
					this.PrefetchMembers();
					this.autoAttributes.CdbLoadIfNotCached(false);
					uint value = this.autoAttributes.ValueValidated;

					ConfigLog.SetMethodReturnValue(ct, value);
					return value;
				}
			}
			set
			{
				using (ConfigLog.StartMethodTracing(this, value))
				{
					this.autoAttributes.ValueValidated = Convert.ToUInt32(value);
					this.autoAttributes.CdbSave();
				}
			}
		}

		/// <summary>
		/// Validates if current data category exists and throws if not
		/// </summary>
		private void ValidateIfDataCategoryExistsAndThrow()
		{
			if (!this.DataCategoryExist)
			{
				CdbErrorNoSuchDataCategory err = new CdbErrorNoSuchDataCategory(this, this.contextComponentId, this.Name);
				throw new ConfigException(err);
			}
		}
		#endregion

        /// <summary>
        /// Converts ConfigKeys to ConfigAvailableDirectories.
        /// The method ignores every ConfigKey that is not valid (for example InstallData keys).
        /// </summary>
        /// <param name="availDirKeys">Array of ConfigKeys of the availDirs</param>
        /// <returns>List of IConfigAvailableDirectories</returns>
        internal List<IConfigAvailableDirectory> ConvertConfigKeysToValidAvailableDirectories( IConfigKey[] availDirKeys )
        {
            string prefix = @"Dir";
            int prefixLenth = prefix.Length;
            List<IConfigAvailableDirectory> retAvailableDirs = new List<IConfigAvailableDirectory>();

            foreach ( IConfigKey iConfigKey in availDirKeys )
            {
                string value = iConfigKey.Name;
                // Only keys named "Dir<number>" count as available directories, for example
                // "Dir12" gives index 12. Other keys such as "DirX" are skipped.
                if ( value.StartsWith( prefix, StringComparison.OrdinalIgnoreCase ) )
                {
                    // Get index
                    string sub = value.Substring( prefixLenth );

					int intIndex;
                    if ( Int32.TryParse( sub, out intIndex ) )
                    {
                        IConfigAvailableDirectory availDir = new ConfigAvailableDirectory(
                            this, new DatatypeDirPathInternalIndex( intIndex ) );
                        retAvailableDirs.Add( availDir );
                    }
                }
            }

            return retAvailableDirs;
        }

	    #region IServiceCallTarget Members

		/// <summary>
		/// Service call entry/exit cache.
		/// </summary>
		/// <param name="sender"></param>
		public void OnServiceCall(IServiceCallBase sender) { /* do nothing */ }
		#endregion
	}
}
