/*
 * Forwards data path operations from this client to a business server's remote
 * IBusinessServerDataPathManagement endpoint. Each call first picks the host: the requested server
 * name, or the GtmRemoteProxyOmniscientWasteDumpName setting whenever that setting is non-empty,
 * which then replaces every target. GetOrCreateTargetEndpoint supplies the endpoint and keeps one
 * cached proxy per upper-cased host name in the singleton's dictionary. The remote side reports
 * failure inside the returned BusinessServerDataPathInfo. Each method therefore checks HasError,
 * rebuilds the server exception from its bytes, logs it and throws it; otherwise the info object
 * is returned as received.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ServiceModel;

using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Collections.Concurrent;

using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.Framework.WorkItemModel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.ErrorHandling;

namespace Torderel.ConfigDB.DataStorage {
  /// <summary>
  /// MEF-Proxy, das die Remote-Kommunikation erhält.
  /// </summary>
  internal class BusinessServerDataPathManagementProxy {

    /// <summary>
    /// Zurückzugebende statische Factory. Wird beim ersten Aufruf instanziert.
    /// </summary>
    private static BusinessServerDataPathManagementProxy m_staticBusinessFactory;

    /// <summary>
    /// Die Singletoninstanz des BusinessServerDataPathManagementProxy-Proxy.
    /// </summary>
    /// <value>Die Instanz des Proxies.</value>
    public static BusinessServerDataPathManagementProxy Instance {
      [SuppressMessage(
        "Microsoft.Design",
        "CA1065:DoNotRaiseExceptionsInUnexpectedLocations",
        Justification = "Getter",
        MessageId = "<Pending>")]
      get {
        // Created on the first read of Instance and reused afterwards, so all callers share the
        // one endpoint cache held by that instance.
        if (m_staticBusinessFactory == null) {
          m_staticBusinessFactory = new BusinessServerDataPathManagementProxy();
        }

        return m_staticBusinessFactory;
      }
    }

    /// <summary>
    /// Cache für Endpoints. Wird mit hostname gefüllt.
    /// </summary>
    private readonly ConcurrentDictionary<string, IBusinessServerDataPathManagement> m_BusinessServerEndpoints =
        new ConcurrentDictionary<string, IBusinessServerDataPathManagement>();

    /// <summary>
    /// Initializes instance of class.
    /// </summary>
    protected BusinessServerDataPathManagementProxy() {
      // Protected constructor as singleton instance
    }

    /// <summary>
    /// Creates the datapath.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="unc">The unc.</param>
    /// <param name="description">The description.</param>
    /// <param name="infoLevelRequired">The info level required.</param>
    /// <param name="compContext">The component context.</param>
    /// <returns></returns>
    public BusinessServerDataPathInfo CreateDatapath(string targetServerName, string compId, string dataCat, string unc, string description, DatapathInfoLevel infoLevelRequired, Dictionary<string, string> compContext) {
      // The caller's name is the default target; it is still used for the debug output below even
      // when the setting overrides it.
      string servername = targetServerName;
      // A non-empty GtmRemoteProxyOmniscientWasteDumpName redirects the call: with the setting
      // "X", a request for server "SRV01" goes to "X" instead. The setting is read twice, once for
      // the test and once for the value.
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }
      // Logs the requested name, not the chosen one, and flattens compContext into
      // "{key=value,...}", for example {a=1,b=2}. Because Select runs on compContext here, a null
      // dictionary fails with ArgumentNullException before any remote call is made.
      OutputDebugStr.OutputVarArg("CSDP:", "CLIENTSIDE: BusinessServerDataPathManagementProxy::CreateDatapath-{0},{1},{2},{3},{4},{5},{6}", targetServerName, compId, dataCat, unc, description, infoLevelRequired, "{" + String.Join(",", compContext.Select(kv => kv.Key + "=" + kv.Value).ToArray()) + "}");

      // On the first call for this host the endpoint lookup asks the remote services layer; later
      // calls reuse the cached proxy.
      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      var creationState = remoteInstance.CreateDatapath(compId, dataCat, unc, description, infoLevelRequired, compContext);
      // The server does not throw across the wire; an error comes back as HasError, with the
      // serialized exception in ServerExceptionInBytes.
      if (creationState.HasError) {
        // Rebuilds an Exception object from the transported bytes.
        var exception = ObjectTransformer.Transform<Exception>(creationState.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        // Passes the rebuilt exception and the fixed server-error message to
        // ToSameExceptionWithNewMessage; its result, not the raw exception, is what gets logged
        // and thrown.
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      // On success the remote result is handed back as received; the client checks or merges no
      // fields.
      return creationState;
    }

    /// <summary>
    /// Gets the datapath info.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="infoProvided">The info provided.</param>
    /// <param name="infoLevelRequired">The info level required.</param>
    /// <returns></returns>
    public BusinessServerDataPathInfo GetDatapathInfo(string targetServerName, string compId, string dataCat, BusinessServerDataPathInfo infoProvided, DatapathInfoLevel infoLevelRequired) {
      // Same host choice as CreateDatapath, but nothing is logged before the call.
      string servername = targetServerName;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      // infoProvided and infoLevelRequired go to the server as given; the client adds nothing to
      // them.
      var dataPathInfo = remoteInstance.GetDatapathInfo(compId, dataCat, infoProvided, infoLevelRequired);
      if (dataPathInfo.HasError) {
        var exception = ObjectTransformer.Transform<Exception>(dataPathInfo.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      return dataPathInfo;
    }

    /// <summary>
    /// Deletes the datapath.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="infoProvided">The info provided.</param>
    /// <returns></returns>
    public BusinessServerDataPathInfo DeleteDatapath(string targetServerName, string compId, string dataCat, BusinessServerDataPathInfo infoProvided) {
      // This overload and the two internal ones below differ only in which remote DeleteDatapath
      // overload they call; host choice, endpoint lookup and error handling are identical.
      string servername = targetServerName;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      // Calls the remote overload that takes only compId, dataCat and infoProvided.
      var result = remoteInstance.DeleteDatapath(compId, dataCat, infoProvided);
      if (result.HasError) {
        var exception = ObjectTransformer.Transform<Exception>(result.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      return result;
    }

    /// <summary>
    /// Deletes the datapath.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="removeFiles">if set to <c>true</c> [remove files].</param>
    /// <param name="infoProvided">The info provided.</param>
    /// <returns></returns>
    internal BusinessServerDataPathInfo DeleteDatapath(string targetServerName, string compId, string dataCat, bool removeFiles, BusinessServerDataPathInfo infoProvided) {
      string servername = targetServerName;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      // removeFiles is forwarded to the remote overload that takes it; the public overload above
      // never passes it.
      var result = remoteInstance.DeleteDatapath(compId, dataCat, removeFiles, infoProvided);
      if (result.HasError) {
        var exception = ObjectTransformer.Transform<Exception>(result.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      return result;
    }

    /// <summary>
    /// Deletes the datapath.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="removeFiles">if set to <c>true</c> [remove files].</param>
    /// <param name="physAction">The phys action.</param>
    /// <param name="changeConfigDB">if set to <c>true</c> [change configuration database].</param>
    /// <param name="infoProvided">The info provided.</param>
    /// <returns></returns>
    internal BusinessServerDataPathInfo DeleteDatapath(string targetServerName, string compId, string dataCat, bool removeFiles, ConfigAvailDirRemovePhysAction physAction, bool changeConfigDB, BusinessServerDataPathInfo infoProvided) {
      string servername = targetServerName;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      // Widest delete overload: removeFiles, physAction and changeConfigDB are all forwarded
      // unchanged to the server.
      var result = remoteInstance.DeleteDatapath(compId, dataCat, removeFiles, physAction, changeConfigDB, infoProvided);
      if (result.HasError) {
        var exception = ObjectTransformer.Transform<Exception>(result.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      return result;
    }

    /// <summary>
    /// Clears the high level caches.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    internal void ClearHighLevelCaches(string targetServerName) {
      // Best-effort call with no result. The try block covers the setting lookup, endpoint
      // creation and the remote call, so any failure in them, not just an unreachable host, is
      // swallowed and the method returns normally.
      try {
        string servername = targetServerName;
        if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
          servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
        }

        var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
        // This remote call has no result to inspect, so unlike the other methods no HasError check
        // follows.
        remoteInstance.ClearHighLevelCaches();
      } catch {
        // Remote client is unreachable => ignore
      }
    }

    /// <summary>
    /// Sets the datapath info.
    /// </summary>
    /// <param name="servername">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="newBusinessServerDataPathInfo">The new business server data path information.</param>
    /// <param name="infoLevelToSet">The information level to set.</param>
    /// <returns></returns>
    public BusinessServerDataPathInfo SetDatapathInfo(string servername, string compId, string dataCat, BusinessServerDataPathInfo newBusinessServerDataPathInfo, DatapathInfoLevel infoLevelToSet) {
      // Here the parameter is servername and the chosen host is kept in targetServer; the override
      // rule is the same as in the other methods.
      var targetServer = servername;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        targetServer = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(targetServer);
      // The new info and the level to apply go to the server; the returned info, not
      // newBusinessServerDataPathInfo, carries what the server reports back.
      var dataPathInfo = remoteInstance.SetDatapathInfo(compId, dataCat, newBusinessServerDataPathInfo, infoLevelToSet);
      if (dataPathInfo.HasError) {
        var exception = ObjectTransformer.Transform<Exception>(dataPathInfo.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      return dataPathInfo;
    }

    /// <summary>
    /// Renames the datapath.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="newDirName">New name of the dir.</param>
    /// <param name="infoProvided">Gibt an ob Openserver einen Konflikt auflöst (wenn von CC[]-&gt; darf CC auf anderen Konflikt achten)!</param>
    /// <returns></returns>
    /// <exception cref="System.ServiceModel.FaultException">BusinessServerError wird von diese Wrapper-Methode geworfen, wenn OpenServer EEE am ClientProxy auslöst</exception>
    [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Torderel.ConfigDB.ErrorHandling.ExceptionUtilities.ToSameExceptionWithNewMessage(System.Exception,System.String)")]
    public BusinessServerDataPathInfo RenameDatapath(string targetServerName, string compId, string dataCat, string newDirName, BusinessServerDataPathInfo infoProvided) {
      // Debug trace of the requested rename before the host is chosen, so the log shows the
      // caller's server name.
      OutputDebugStr.OutputVarArg("[RC] Clientseite", "BusinessErverDatapathManagementProxy.RenameDatapath Server:{0} CompId:{1} DataCat:{2} NewDirName:{3}", targetServerName, compId, dataCat, newDirName);

      var servername = targetServerName;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;

        // Traced only when the override applies, so the log also shows which host actually
        // receives the rename.
        OutputDebugStr.OutputVarArg("[RC] Clientseite", "BusinessErverDatapathManagementProxy.RenameDatapath GtmRemoteProxyOmniscientWasteDumpName={0}", servername);
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      // The returned info is the server's answer to the rename; on error its HasError flag is set
      // instead.
      var dataPathInfo = remoteInstance.RenameDatapath(compId, dataCat, newDirName, infoProvided);
      if (dataPathInfo.HasError) {
        var exception = ObjectTransformer.Transform<Exception>(dataPathInfo.ServerExceptionInBytes);
        var message = "Auf dem Server ist ein Fehler aufgetreten.";
        var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
        ExceptionUtilities.Log(exceptionToLog);
        throw exceptionToLog;
      }
      return dataPathInfo;
    }

    /// <summary>
    /// Gets the or create target endpoint.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <returns></returns>
    private IBusinessServerDataPathManagement GetOrCreateTargetEndpoint(string targetServerName) {
      // Host names become cache keys in invariant upper case, so "srv01" and "SRV01" share one
      // endpoint and the key does not depend on the current culture. A null name fails here with
      // NullReferenceException.
      targetServerName = targetServerName.ToUpper(CultureInfo.InvariantCulture);
      IBusinessServerDataPathManagement result;
      // Fast path: an endpoint already created for this host is returned without touching the work
      // item.
      if (!m_BusinessServerEndpoints.TryGetValue(targetServerName, out result)) {
        IDictionary<string, string> properties = new Dictionary<string, string>();
        // The upper-cased name goes into the property bag under remoteService.endpoint.hostName
        // and is also the first argument of RemoteServices.Get below.
        properties.Add("remoteService.endpoint.hostName", targetServerName);
        WorkItem workItem = ConfigDBFactory.GetTheWorkItem();
        result = workItem.RemoteServices.Get<IBusinessServerDataPathManagement>(targetServerName, "remoteService.endpoint.hostName", properties);
        // A null endpoint is not cached, so the next call for this host asks RemoteServices again.
        // If TryAdd fails, another thread stored an endpoint for the same key in the meantime. The
        // recursive call then finds that stored one on its fast path, so every caller ends up with
        // the same cached proxy and the one just created is dropped.
        if ((result != null) &&
          (!m_BusinessServerEndpoints.TryAdd(targetServerName, result))) {
          result = GetOrCreateTargetEndpoint(targetServerName);
        }
      }
      return result;
    }

    /// <summary>
    /// Changes the datapath.
    /// </summary>
    /// <param name="targetServerName">Name of the target server.</param>
    /// <param name="compId">The comp id.</param>
    /// <param name="dataCat">The data cat.</param>
    /// <param name="infoProvided">The information provided.</param>
    /// <param name="newPath">The new path.</param>
    /// <param name="filesToIgnore">The files to ignore.</param>
    /// <param name="physAction">The phys action.</param>
    /// <param name="changeConfigDB">if set to <c>true</c> [change configuration database].</param>
    /// <returns></returns>
    public BusinessServerDataPathInfo ChangeDatapath(string targetServerName, string compId, string dataCat, BusinessServerDataPathInfo infoProvided, string newPath, string[] filesToIgnore, ConfigAvailDirCopyPhysAction physAction, bool changeConfigDB) {
      // Same host choice as the other calls; no trace is written here.
      string servername = targetServerName;
      if (!string.IsNullOrEmpty(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName)) {
        servername = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyOmniscientWasteDumpName;
      }

      var remoteInstance = this.GetOrCreateTargetEndpoint(servername);
      // newPath, filesToIgnore, physAction and changeConfigDB are forwarded as given, with no
      // client-side checks.
      var dataPathInfo = remoteInstance.ChangeDatapath(compId, dataCat, infoProvided, newPath, filesToIgnore, physAction, changeConfigDB);
      if (dataPathInfo.HasError) {
       var exception = ObjectTransformer.Transform<Exception>(dataPathInfo.ServerExceptionInBytes);
       var message = "Auf dem Server ist ein Fehler aufgetreten.";
       var exceptionToLog = ExceptionUtilities.ToSameExceptionWithNewMessage(exception, message);
       ExceptionUtilities.Log(exceptionToLog);
       throw exceptionToLog;
      }
      return dataPathInfo;
    }
  }
}
