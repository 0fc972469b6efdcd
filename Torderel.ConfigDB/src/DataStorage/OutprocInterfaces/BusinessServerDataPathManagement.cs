namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces {

    using Torderel.ConfigDB.BusinessLogic;
    using static Torderel.ConfigDB.BusinessLogic.DataPathMapping;
    using Torderel.ConfigDB.ConfigDBPrivate;
    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
    using Torderel.ConfigDB.DataAccess;
    using Torderel.ConfigDB.Datatypes;
    using Torderel.ConfigDB.Error;
    using Torderel.ConfigDB.ErrorHandling;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
    using Torderel.ConfigDB.Helpers;
    using Torderel.ConfigDB.Intern;
    using Torderel.ConfigDB.InternalSettings;
    using Torderel.ConfigDB.Logging;
    using Torderel.ConfigDB.Logging.ServiceMonitoringSystem;
    using Torderel.ConfigDB.OfflineSupport.Checker;
    using Torderel.ConfigDB.ServiceCallSystem;
    using Torderel.Framework.RemoteServiceModel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;

    [RemoteService(typeof(IBusinessServerDataPathManagement))]
    public class BusinessServerDataPathManagement : IBusinessServerDataPathManagement {
        #region public methods

        /// <summary>
        /// Marks the settings as running in CaS context before any request is handled. The pipe
        /// service is started only when this machine is the configuration database server.
        /// </summary>
        public BusinessServerDataPathManagement() {
            InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext = true;
            ConfigServerConfiguration configServerConfiguration = new ConfigServerConfiguration();
            if (configServerConfiguration.IsConfigDBServer) {
                ServiceCallPipe.Instance.ForceStartPipeService();
            }
        }

        /// <summary>
        /// Nothing needs to happen on host shutdown. The attribute only registers the handler.
        /// </summary>
        [OnHostApplicationClosing()]
        public void OnHostApplicationClosing(object sender, CancelEventArgs e) {
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public BusinessServerDataPathInfo CreateDatapath(string compId, string dataCat, string unc, string description, DatapathInfoLevel infoLevelRequired, Dictionary<string, string> compContext) {
            // Forwarding is decided by the host in the UNC, so a path naming another machine is
            // created there through the proxy and never touches the local database.
            string unc_ = UncTool.GetHostFromUnc(unc);
            if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(unc_)) {
                OutputDebugStr.OutputVarArg("CSDP:", "CLIENTSIDE: IBusinessServerDataPathManagement::CreateDatapath-{0},{1},{2},{3},{4},{5}", unc_, compId, dataCat, unc, description, infoLevelRequired);
                return BusinessServerDataPathManagementProxy.Instance.CreateDatapath(unc_, compId, dataCat, unc, description, infoLevelRequired, compContext);
            }
            OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: IBusinessServerDataPathManagement::CreateDatapath-{0},{1},{2},{3},{4},{5}", unc_, compId, dataCat, unc, description, infoLevelRequired);

            try {
                //Im IIS Implementierung wird die Unc als Remote betrachtet, losgelöst davon,
                //bei welcher Instanz der Webapp diese ankommt.
                //Das bedeutet im wesentlichen, dass der SidExtractor im DataAccess.HostingSidExtracter ein SandardSID als Rückgabewert
                //gewählt wird. Das hat zur Folge, dass der anonyme NT-Account als Usertoken genommen wird.
                //Der anonyme Account hat außerder Funktionalitäten keinen Zugriff gestattet und kann projektoptionenschreibend
                //nicht als Scaniodner eingelesen werden.

                //Bei der Ablagepfadanlage auf der IIS-Seite bemerkt man das insofern, als dass die ganze Ablage als Remote-Ablage scheint und somit
                //nicht registriert werden kann. Sollte der Pfad aus seinem Kontext rausgelöst werden, so kann über den IIS debuggt werden, wie der Pfad
                //ausschaut und dann wieder eingebettet werden. ´Danach erkennen wir, dass wir auf einem OwnMachine sind und der Pfad wird registriert.
                //Für das Webinterface starten wir einen neuen Request und in diesem wird über die OwnMachine registriert.

                //Lösung: Gehosteter Fall - umbauen der UNC in eindeutig auf OwnMachine verweisende UNC ohne Alias und IP.
                string reUnc = unc;
                // When the client sends an IP instead of a host name, the host is rebuilt to this
                // machine's cached name, so registration sees a UNC that points at the own
                // machine. The original unc is still used for logging and for error data.
                System.Net.IPAddress ignoredIpAddress;
                if(System.Net.IPAddress.TryParse(unc_, out ignoredIpAddress)) {
                    //in unc steht die IP statt des Hostnamens - Logging.
                    reUnc = UncTool.RebuildUncPath(unc, unc_, SystemHelpers.MachineNameCached);
                    OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: IBusinessServerDataPathManagement::CreateDatapath-New UNC for registration{0}->{1}", unc, reUnc);
                }
                OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: PrepareCompContext-{0}", "{" + string.Join(",", compContext.Select(kv => kv.Key + "=" + kv.Value).ToArray()) + "}");
                // This runs before the path is validated and still uses the host exactly as the
                // client sent it, even when that is an IP address. Missing component or category
                // settings are written first, so the new directory has a category to attach to.
                PrepareCompContext(unc_, compId, dataCat, compContext);

                // Every path is validated as a remote path. A ConfigException from that check
                // comes back wrapped as an unknown-path-type error.
                DatatypeDirPath datatypeDirPath = ValidateDirPath(reUnc, true);

                ConfigDBAccess dbAcc = new ConfigDBAccess();
                ConfigDBIntern dbIntern = new ConfigDBIntern();

                OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: ConfigDbIntern.CreateAvailableDirectory-{0} PathWasTransmittedFromClient={1}", datatypeDirPath, datatypeDirPath.PathWasTransmittedFromClient);

                IConfigAvailableDirectory availableDirectory = dbIntern.CreateAvailableDirectory(dbAcc, compId, dataCat, datatypeDirPath, description);

                BusinessServerDataPathInfo newBusinessServerDataPathInfo = GetServerDataPathInfoByRequest(infoLevelRequired, availableDirectory);
                OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: RETURN BusinessServerDatapathInfo-{0}", BusinessServerDataPathInfo.ToLogString(newBusinessServerDataPathInfo));
                return newBusinessServerDataPathInfo;
            } catch (ConfigException ex) {
                BusinessServerDataPathInfo errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                // Request context is attached before logging, so the logged exception and the
                // serialized one carry the same data.
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, description, infoLevelRequired, compContext);
                ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: RETURN BusinessServerDatapathInfo-{0}", BusinessServerDataPathInfo.ToLogString(errorBusinessServerDataPathInfo));
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                BusinessServerDataPathInfo errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, description, infoLevelRequired, compContext);
                ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                OutputDebugStr.OutputVarArg("CSDP:", "SERVERSIDE: RETURN BusinessServerDatapathInfo-{0}", BusinessServerDataPathInfo.ToLogString(errorBusinessServerDataPathInfo));
                return errorBusinessServerDataPathInfo;
            }
        }

        public BusinessServerDataPathInfo GetDatapathInfo(string compId, string dataCat, BusinessServerDataPathInfo infoProvided, DatapathInfoLevel infoLevelRequired) {
            // The monitoring scope covers both the forwarded and the local path, so forwarded
            // calls are measured too.
            using (ServiceMonitor.Logger.EnterScope("GetDatapathInfo", infoLevelRequired)) {
                // A trailing backslash is removed before the host is extracted. A null Unc stays
                // null and then counts as "no host".
                string unc = infoProvided.Unc?.TrimEnd('\\');

                //Für DpidRead = Reference ohne Unc
                string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
                // A reference without a UNC is routed by the TORDERELOwnServerNameAlias
                // environment variable. ExpandEnvironmentVariables leaves an undefined variable
                // unexpanded, so any remaining "%" means the alias is not set.
                if (string.IsNullOrEmpty(hostnameOverUnc)) {
                    try {
                        string dataPathRedirectToHost = Environment.ExpandEnvironmentVariables("%TORDERELOwnServerNameAlias%");
                        if (!dataPathRedirectToHost.Contains("%")) {
                            hostnameOverUnc = dataPathRedirectToHost;
                        }
                    } catch {
                        hostnameOverUnc = string.Empty;
                    }
                }

                // With neither a UNC host nor an alias, the request is handled locally under
                // Environment.MachineName.
                hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;
                if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc)) {
                    return BusinessServerDataPathManagementProxy.Instance.GetDatapathInfo(hostnameOverUnc, compId, dataCat, infoProvided, infoLevelRequired);
                }

                try {
                    ConfigDataCategory dataCategory = null;

                    ConfigDBAccess dbAcc = new ConfigDBAccess();

                    ConfigServerDB serverDB = (ConfigServerDB)dbAcc.GetServerDB(hostnameOverUnc);
                    dataCategory = serverDB.GetComponentAsConfigComponent(compId).GetDataCategoryAsConfigDataCategory(dataCat);
                    // The directory is found only by the reference index from the request. The Unc
                    // sent by the client is used only for routing.
                    IConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dataCategory, new DatatypeDirPathInternalIndex(infoProvided.ReferenceIndex));

                    return GetServerDataPathInfoByRequest(infoLevelRequired, availableDirectory);
                } catch (ConfigException ex) {
                    BusinessServerDataPathInfo errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                    // No component context exists here, so an empty dictionary is passed. The
                    // Description is replaced with an empty string when it is null.
                    AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoLevelRequired, new Dictionary<string, string>());
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    ServiceMonitor.Logger.Write(ex);
                    errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                    return errorBusinessServerDataPathInfo;
                } catch (Exception ex) {
                    BusinessServerDataPathInfo errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                    AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoLevelRequired, new Dictionary<string, string>());
                    ConfigLogToEasyLogAndTrace.LogExceptionMiniRemoteClientInfo(ex);
                    ServiceMonitor.Logger.Write(ex);
                    errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                    return errorBusinessServerDataPathInfo;
                }
            }
        }

        /// <summary>
        /// This overload uses the default delete behaviour. On success it returns a copy of the
        /// client's own info, not values read back from the store.
        /// </summary>
        public BusinessServerDataPathInfo DeleteDatapath(string compId, string dataCat, BusinessServerDataPathInfo infoProvided) {
            string unc = infoProvided.Unc?.TrimEnd('\\');
            string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
            hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;
            if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc)) {
                return BusinessServerDataPathManagementProxy.Instance.DeleteDatapath(hostnameOverUnc, compId, dataCat, infoProvided);
            }

            try {
                ConfigDBAccess dbAcc = new ConfigDBAccess();
                IConfigServerDB serverDB = dbAcc.GetServerDB(hostnameOverUnc);
                IConfigComponent component = serverDB.GetComponent(compId);
                IConfigDataCategory dataCategory = component.GetDataCategory(dataCat);
                DatatypeComponentId componentId = new DatatypeComponentId(compId);
                DatatypeDirPathInternalIndex referenceIndex = new DatatypeDirPathInternalIndex(infoProvided.ReferenceIndex);
                ConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dbAcc, hostnameOverUnc, componentId, dataCat, referenceIndex);
                dataCategory.DeleteAvailableDirectory(availableDirectory);
                return infoProvided.Clone();
            } catch (ConfigException ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                // The error data records the info levels the client marked as valid, because no
                // level was requested.
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                return errorBusinessServerDataPathInfo;
            }
        }

        /// <summary>
        /// Same as the overload above, except that the choice to remove files is passed on.
        /// </summary>
        public BusinessServerDataPathInfo DeleteDatapath(string compId, string dataCat, bool removeFiles, BusinessServerDataPathInfo infoProvided) {
            string unc = infoProvided.Unc?.TrimEnd('\\');
            string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
            hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;
            if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc)) {
                return BusinessServerDataPathManagementProxy.Instance.DeleteDatapath(hostnameOverUnc, compId, dataCat, removeFiles, infoProvided);
            }

            try {
                ConfigDBAccess dbAcc = new ConfigDBAccess();
                IConfigServerDB serverDB = dbAcc.GetServerDB(hostnameOverUnc);
                IConfigComponent component = serverDB.GetComponent(compId);
                IConfigDataCategory dataCategory = component.GetDataCategory(dataCat);
                DatatypeComponentId componentId = new DatatypeComponentId(compId);
                DatatypeDirPathInternalIndex referenceIndex = new DatatypeDirPathInternalIndex(infoProvided.ReferenceIndex);
                ConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dbAcc, hostnameOverUnc, componentId, dataCat, referenceIndex);
                dataCategory.DeleteAvailableDirectory(availableDirectory, removeFiles);
                return infoProvided.Clone();
            } catch (ConfigException ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                return errorBusinessServerDataPathInfo;
            }
        }

        /// <summary>
        /// The physical action and whether the configuration database is changed are passed on
        /// unchanged. Their effect is decided inside the data category.
        /// </summary>
        public BusinessServerDataPathInfo DeleteDatapath(string compId, string dataCat, bool removeFiles, ConfigAvailDirRemovePhysAction physAction, bool changeConfigDB, BusinessServerDataPathInfo infoProvided) {
            string unc = infoProvided.Unc?.TrimEnd('\\');
            string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
            hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;
            if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc)) {
                return BusinessServerDataPathManagementProxy.Instance.DeleteDatapath(hostnameOverUnc, compId, dataCat, removeFiles, physAction, changeConfigDB, infoProvided);
            }

            try {
                ConfigDBAccess dbAcc = new ConfigDBAccess();
                IConfigServerDB serverDB = dbAcc.GetServerDB(hostnameOverUnc);
                IConfigComponent component = serverDB.GetComponent(compId);
                IConfigDataCategory dataCategory = component.GetDataCategory(dataCat);
                DatatypeComponentId componentId = new DatatypeComponentId(compId);
                DatatypeDirPathInternalIndex referenceIndex = new DatatypeDirPathInternalIndex(infoProvided.ReferenceIndex);
                ConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dbAcc, hostnameOverUnc, componentId, dataCat, referenceIndex);
                dataCategory.DeleteAvailableDirectory(availableDirectory, removeFiles, physAction, changeConfigDB);
                return infoProvided.Clone();
            } catch (ConfigException ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                return errorBusinessServerDataPathInfo;
            }
        }

        public BusinessServerDataPathInfo RenameDatapath(string compId, string dataCat, string newDirName, BusinessServerDataPathInfo infoProvided) {
            string unc = infoProvided.Unc?.TrimEnd('\\');
            string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
            hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;

            // The check result is kept in a variable so the same value is logged and used for
            // routing.
            bool isOwnMachine = OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc);
            OutputDebugStr.OutputVarArg("[RC] Clientseite", "BusinessErverDatapathManagement.RenameDatapath IsOwnMachine({0}) Result:{1}", hostnameOverUnc, isOwnMachine);

            if (!isOwnMachine) {
                return BusinessServerDataPathManagementProxy.Instance.RenameDatapath(hostnameOverUnc, compId, dataCat, newDirName, infoProvided);
            }

            OutputDebugStr.OutputVarArg("[RC] Serverseite", "BusinessErverDatapathManagement.RenameDatapath (Lokale Aufruf)");
            try {
                ConfigDBAccess dbAcc = new ConfigDBAccess();
                DatatypeComponentId componentId = new DatatypeComponentId(compId);
                DatatypeDirPathInternalIndex referenceIndex = new DatatypeDirPathInternalIndex(infoProvided.ReferenceIndex);
                ConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dbAcc, hostnameOverUnc, componentId, dataCat, referenceIndex);
                // The rename goes through the directory object. The returned UNC is read back from
                // it afterwards, so the client gets the path as actually stored.
                availableDirectory.RenamePath(newDirName);
                //Sende neuen UNC zurück an den Client
                var returnInfo = new BusinessServerDataPathInfo();
                returnInfo.Unc = availableDirectory.PathDnc;
                // Only the Unc level is valid in the reply. The reference index and other fields
                // stay at their defaults.
                returnInfo.ValidInfoLevels = DatapathInfoLevel.Unc;

                OutputDebugStr.OutputVarArg("[RC] Serverseite", "BusinessErverDatapathManagement.RenameDatapath Pfad wurde umbenannt zu {0}", returnInfo.Unc);

                return returnInfo;
            } catch (ConfigException ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                return errorBusinessServerDataPathInfo;
            }
        }

        /// <summary>
        /// Routing uses the Unc in the new info, so the caller has to send the current UNC as well
        /// as the reference index.
        /// </summary>
        public BusinessServerDataPathInfo SetDatapathInfo(string compId, string dataCat, BusinessServerDataPathInfo newBusinessServerDataPathInfo, DatapathInfoLevel infoLevelToSet) {
            string unc = newBusinessServerDataPathInfo.Unc?.TrimEnd('\\');
            string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
            hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;
            if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc)) {
                return BusinessServerDataPathManagementProxy.Instance.SetDatapathInfo(hostnameOverUnc, compId, dataCat, newBusinessServerDataPathInfo, infoLevelToSet);
            }

            try {
                ConfigDBAccess dbAcc = new ConfigDBAccess();
                DatatypeComponentId componentId = new DatatypeComponentId(compId);
                DatatypeDirPathInternalIndex referenceIndex = new DatatypeDirPathInternalIndex(newBusinessServerDataPathInfo.ReferenceIndex);
                ConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dbAcc, hostnameOverUnc, componentId, dataCat, referenceIndex);

                // Set Values for this object based on given infoLevel
                if (BusinessServerDataPathInfo.CheckInfoLevel(infoLevelToSet, DatapathInfoLevel.Description)) {
                    availableDirectory.Description = newBusinessServerDataPathInfo.Description;
                }

                // Return info about set values field by field
                var returnInfo = new BusinessServerDataPathInfo();
                // The reply always reports the stored description after the optional write,
                // whether or not it was changed.
                returnInfo.Description = availableDirectory.Description;
                returnInfo.ValidInfoLevels = DatapathInfoLevel.Description;

                return returnInfo;
            } catch (ConfigException ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, newBusinessServerDataPathInfo.Description ?? string.Empty, newBusinessServerDataPathInfo.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, newBusinessServerDataPathInfo.Description ?? string.Empty, newBusinessServerDataPathInfo.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                return errorBusinessServerDataPathInfo;
            }
        }

        public BusinessServerDataPathInfo ChangeDatapath(string compId, string dataCat, BusinessServerDataPathInfo infoProvided, string newPath, string[] filesToIgnore, ConfigAvailDirCopyPhysAction physAction, bool changeConfigDB) {
            string unc = infoProvided.Unc?.TrimEnd('\\');
            string hostnameOverUnc = UncTool.GetHostFromUnc(unc);
            hostnameOverUnc = !string.IsNullOrEmpty(hostnameOverUnc) ? hostnameOverUnc : Environment.MachineName;
            if (!OwnMachineHelper.OwnMachineCheckerFactory.Instance.IsOwnMachine(hostnameOverUnc)) {
                return BusinessServerDataPathManagementProxy.Instance.ChangeDatapath(hostnameOverUnc, compId, dataCat, infoProvided, newPath, filesToIgnore, physAction, changeConfigDB);
            }
            try {
                ConfigDBAccess dbAcc = new ConfigDBAccess();
                IConfigServerDB serverDB = dbAcc.GetServerDB(hostnameOverUnc);
                IConfigComponent component = serverDB.GetComponent(compId);
                IConfigDataCategory dataCategory = component.GetDataCategory(dataCat);

                DatatypeComponentId componentId = new DatatypeComponentId(compId);
                DatatypeDirPathInternalIndex referenceIndex = new DatatypeDirPathInternalIndex(infoProvided.ReferenceIndex);
                ConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(dbAcc, hostnameOverUnc, componentId, dataCat, referenceIndex);

                // The change can return a different directory object. The reply's Unc comes from
                // that object, not from newPath.
                IConfigAvailableDirectory n_availableDirectory = dataCategory.ChangeAvailableDirectory(availableDirectory, newPath, filesToIgnore, physAction, changeConfigDB);

                // Every other field the client sent is kept. The Unc flag is added to the valid
                // levels with OR, so existing flags stay set.
                var returnBusinessServerDataPathInfo = infoProvided.Clone();
                returnBusinessServerDataPathInfo.Unc = n_availableDirectory.PathDnc;
                returnBusinessServerDataPathInfo.ValidInfoLevels |= DatapathInfoLevel.Unc;
                return returnBusinessServerDataPathInfo;
            } catch (ConfigException ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex.ToSecureException());
                return errorBusinessServerDataPathInfo;
            } catch (Exception ex) {
                var errorBusinessServerDataPathInfo = new BusinessServerDataPathInfo();
                AddAdditionalInfoToRemoteError(ex, compId, dataCat, unc, infoProvided.Description ?? string.Empty, infoProvided.ValidInfoLevels, new Dictionary<string, string>());
                errorBusinessServerDataPathInfo.ServerExceptionInBytes = ObjectTransformer.ToByteArray(ex);
                return errorBusinessServerDataPathInfo;
            }
        }

        /// <summary>
        /// Only the fields whose flag is in infoLevelRequired are filled, and each filled field
        /// sets its own flag in ValidInfoLevels. The caller reads ValidInfoLevels to tell real
        /// values from defaults. For example, asking for Unc|Description gives ValidInfoLevels =
        /// Unc|Description.
        /// </summary>
        private static BusinessServerDataPathInfo GetServerDataPathInfoByRequest(DatapathInfoLevel infoLevelRequired, IConfigAvailableDirectory availableDirectory) {
            var newBusinessServerDataPathInfo = new BusinessServerDataPathInfo();

            if ((infoLevelRequired & DatapathInfoLevel.DatapathReference) == DatapathInfoLevel.DatapathReference) {
                newBusinessServerDataPathInfo.ReferenceIndex = availableDirectory.InternalIndex;
                newBusinessServerDataPathInfo.ReferenceHost = availableDirectory.MachineName;
                newBusinessServerDataPathInfo.ValidInfoLevels |= DatapathInfoLevel.DatapathReference;
            }

            if ((infoLevelRequired & DatapathInfoLevel.Dpid) == DatapathInfoLevel.Dpid ||
                (infoLevelRequired & DatapathInfoLevel.DpidRecover) == DatapathInfoLevel.DpidRecover ||
                (infoLevelRequired & DatapathInfoLevel.DpidOverride) == DatapathInfoLevel.DpidOverride) {
                try {
                    // If more than one Dpid flag is set, DpidRecover wins over DpidOverride, which
                    // wins over plain Dpid. Each picks a different fallback for GetId.
                    if ((infoLevelRequired & DatapathInfoLevel.DpidRecover) == DatapathInfoLevel.DpidRecover) {
                        newBusinessServerDataPathInfo.Dpid = availableDirectory.GetId(CdbInfoFallback.FixToPersistentAvailableLocal);
                    } else if ((infoLevelRequired & DatapathInfoLevel.DpidOverride) == DatapathInfoLevel.DpidOverride) {
                        newBusinessServerDataPathInfo.Dpid = availableDirectory.GetId(CdbInfoFallback.ReplaceWithPersistIdLocal);
                    } else {
                        newBusinessServerDataPathInfo.Dpid = availableDirectory.GetId(CdbInfoFallback.None);
                    }
                    newBusinessServerDataPathInfo.ValidInfoLevels |= DatapathInfoLevel.Dpid;
                } catch {
                    //Edge Case: For not available path ignore Dpid
                }
            }
            if ((infoLevelRequired & DatapathInfoLevel.Description) == DatapathInfoLevel.Description) {
                newBusinessServerDataPathInfo.Description = availableDirectory.Description;
                newBusinessServerDataPathInfo.ValidInfoLevels |= DatapathInfoLevel.Description;
            }
            if ((infoLevelRequired & DatapathInfoLevel.Unc) == DatapathInfoLevel.Unc) {
                newBusinessServerDataPathInfo.Unc = availableDirectory.PathDnc;
                newBusinessServerDataPathInfo.ValidInfoLevels |= DatapathInfoLevel.Unc;
            }
            if ((infoLevelRequired & DatapathInfoLevel.IsAvailable) == DatapathInfoLevel.IsAvailable) {
                // IsAvailable is checked at the time of the request. It is not cached in the
                // reply's other fields.
                newBusinessServerDataPathInfo.IsAvailable = availableDirectory.IsAvailable();
                newBusinessServerDataPathInfo.ValidInfoLevels |= DatapathInfoLevel.IsAvailable;
            }

            return newBusinessServerDataPathInfo;
        }

        /// <summary>
        /// Keys that are already present are kept. Context added by an earlier layer is not
        /// overwritten, and a compContext key with the same name as a fixed key is skipped.
        /// </summary>
        private static void AddAdditionalInfoToRemoteError(Exception ex, string compId, string dataCat, string unc, string description, DatapathInfoLevel infoLevelRequired, Dictionary<string, string> compContext) {
            IDictionary exData = ex.Data;
            if (!exData.Contains("ComponentId")) {
                ex.Data.Add("ComponentId", compId);
            }
            if (!exData.Contains("DataCategory")) {
                exData.Add("DataCategory", dataCat);
            }
            if (!exData.Contains("unc")) {
                exData.Add("unc", unc);
            }
            if (!exData.Contains("description")) {
                exData.Add("description", description);
            }
            if (!exData.Contains("DatapathInfoLevel")) {
                exData.Add("DatapathInfoLevel", infoLevelRequired);
            }
            foreach (var kv in compContext) {
                if (!exData.Contains(kv.Key)) {
                    exData.Add(kv.Key, kv.Value);
                }
            }
            // The SID that the hosting layer extracted from the current request is recorded with
            // the error.
            exData.Add("Remote-Client-Sid-Transmitted", HostingSidExtracter.ExtractSidFromRequest());
        }

        /// <summary>
        /// Only the remote path type is accepted. The IsRemote argument does not affect the result.
        /// </summary>
        private DatatypeDirPath ValidateDirPath(string unc, bool IsRemote) {
            using (ConfigLog.StartMethodTracing(this, unc)) {
                DatatypeDirPath dirPathValidated;
                try {
                    dirPathValidated = new DatatypeDirPathRemote(unc);
                } catch (ConfigException ex) {
                    // The original ConfigException is kept as a sub-error, so its detail reaches
                    // the client.
                    CdbErrorUnknownPathType nested = new CdbErrorUnknownPathType(this, unc);
                    nested.AddSubError(new CdbErrorFromException(this, ex));
                    throw new ConfigException(nested);
                }
                return dirPathValidated;
            }
        }

        /// <summary>
        /// Wenn es immernoch möglich ist CompInfo/DataCategory-Info zu schreiben, dann bedeutet das, dass
        /// es immernoch keine Componentinfo-Datei angelegt wurde bzw. keine Datacategory-Info angelegt wurde.
        /// Ist dies der Fall, wird versucht aus den compContext fehlende Daten aufzugreifen, um die
        /// notwenige Konfigdateien anzulegen.
        /// </summary>
        private void PrepareCompContext(string hostname, string compId, string dataCat, Dictionary<string, string> compContext) {
            ConfigDBAccess dbAcc = new ConfigDBAccess();
            IConfigServerDB serverDB = dbAcc.GetServerDB(hostname);
            IConfigComponent componenet = serverDB.GetComponent(compId);
            IConfigDataCategory dataCategory = componenet.GetDataCategory(dataCat);
            // This is measured before any property is written, so it says whether the category had
            // no directories when the request arrived. The catch below depends on that state, not
            // on the state after the writes.
            var isNewDataCategory = dataCategory.GetAvailableDirectories().Length == 0;
            try {
                string value;
                if (compContext.TryGetValue("DataDir", out value)) {
                    componenet.DataDir = value;
                }
                if (compContext.TryGetValue("DataName", out value)) {
                    componenet.DataName = value;
                }

                // Description, FixedPathPart, SubPathPart and Attributes are required keys. Values
                // read before a missing key have already been written when the exception is
                // thrown.
                if (compContext.TryGetValue("Description", out value)) {
                    dataCategory.Description = value;
                } else {
                    // The key path in the message looks like \\host\compId\dataCat, for example
                    // \\srv01\C1\Cat.
                    var errorParam = string.Format(CultureInfo.InvariantCulture, @"\\{0}\{1}\{2}", hostname, compId, dataCat);
                    var msg = string.Format(CultureInfo.InvariantCulture, "Die Componenten-Context auf der Serverseite kann nicht vorbereitet werden, weil die von Client zugesendeten Daten nicht vollständig sind.\r\nSchlüsselpfad: {0}\r\nBetroffene ConfigKey: {1}", errorParam, "Description");
                    var e = new CdbErrorGeneralError(this, msg);
                    var ex = new ConfigException(e);
                    throw ex;
                }
                if (compContext.TryGetValue("FixedPathPart", out value)) {
                    dataCategory.FixedPathPart = value;
                } else {
                    var errorParam = string.Format(CultureInfo.InvariantCulture, @"\\{0}\{1}\{2}", hostname, compId, dataCat);
                    var msg = string.Format(CultureInfo.InvariantCulture, "Die Componenten-Context auf der Serverseite kann nicht vorbereitet werden, weil die von Client zugesendeten Daten nicht vollständig sind.\r\nSchlüsselpfad: {0}\r\nBetroffene ConfigKey: {1}", errorParam, "FixedPathPart");
                    var e = new CdbErrorGeneralError(this, msg);
                    var ex = new ConfigException(e);
                    throw ex;
                }
                if (compContext.TryGetValue("SubPathPart", out value)) {
                    dataCategory.SubPathPart = value;
                } else {
                    var errorParam = string.Format(CultureInfo.InvariantCulture, @"\\{0}\{1}\{2}", hostname, compId, dataCat);
                    var msg = string.Format(CultureInfo.InvariantCulture, "Die Componenten-Context auf der Serverseite kann nicht vorbereitet werden, weil die von Client zugesendeten Daten nicht vollständig sind.\r\nSchlüsselpfad: {0}\r\nBetroffene ConfigKey: {1}", errorParam, "SubPathPart");
                    var e = new CdbErrorGeneralError(this, msg);
                    var ex = new ConfigException(e);
                    throw ex;
                }
                if (compContext.TryGetValue("Attributes", out value)) {
                    ConfigDataCategoryAttributes attr;
                    // Parsing ignores case, so "readonly" and "ReadOnly" give the same value.
                    // Enum.TryParse also accepts numeric strings and comma-separated flag names.
                    var convertOk = Enum.TryParse(value, true, out attr);
                    if (!convertOk) {
                        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Attributes {0} kann nicht konvertiert werden", value));
                    }
                    dataCategory.Attributes = attr;
                } else {
                    var errorParam = string.Format(CultureInfo.InvariantCulture, @"\\{0}\{1}\{2}", hostname, compId, dataCat);
                    var msg = string.Format(CultureInfo.InvariantCulture, "Die Componenten-Context auf der Serverseite kann nicht vorbereitet werden, weil die von Client zugesendeten Daten nicht vollständig sind.\r\nSchlüsselpfad: {0}\r\nBetroffene ConfigKey: {1}", errorParam, "Attributes");
                    var e = new CdbErrorGeneralError(this, msg);
                    var ex = new ConfigException(e);
                    throw ex;
                }

                // The two Max values are optional. Their text must be an invariant-culture
                // integer, for example "260", or int.Parse throws.
                if (compContext.TryGetValue("MaxDescription", out value)) {
                    dataCategory.MaxDescription = int.Parse(value, CultureInfo.InvariantCulture);
                }
                if (compContext.TryGetValue("MaxDataPathLength", out value)) {
                    dataCategory.MaxDataPathLength = int.Parse(value, CultureInfo.InvariantCulture);
                }
            } catch (ConfigException ex) {
                if (isNewDataCategory) {
                    var wrapper = new CdbErrorFromException(this, ex);
                    // The error names the category's complete path and keeps the original error as
                    // a sub-error.
                    var e = new CdbErrorWriteCompInfoFailed(this, dataCategory.CompletePath);
                    e.AddSubError(wrapper);
                    throw new ConfigException(e);
                }
            }
        }
        #endregion public methods

        /// <summary>
        /// Clears the Dpid cache, the blacklist and the offline/online cache together, so none of
        /// them keeps entries that the others have dropped.
        /// </summary>
        public void ClearHighLevelCaches() {
            Cache.ClearDpIdCacheList();
            Cache.ClearBlackList();
            OfflineOnlineCache.Instance.ResetCache();
        }
    }
}
