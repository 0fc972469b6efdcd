/*
 * Service call data classes. Each declares in and out properties through the parameter attributes
 * and copies them into and out of a RemoteServiceCallDataPackage after the base fields, by field
 * name, with defaults on load. The names used in Save and Load must match.
 * ScGetDatabaseStorageInformation collects stage descriptions through AddStageInfo and can strip a
 * path from them before they go to a client. ScClearAllBusinessObjectCaches clears and counts the
 * subscribers that offer cache control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Collects, stage by stage, where the data of a database (server) is held: each stream server
    /// stage the call passes adds its description (cache folder, share, proxy ...).
    /// </summary>
    [ServiceCall("Ermittelt für die angegebene Datenhaltung (Servername) alle Zugriffsstufen und deren Ablageorte.")]
    internal class ScGetDatabaseStorageInformation : ScBaseDatabaseBasedCommand
    {
        public ScGetDatabaseStorageInformation()
        {
            // Starts empty so AddStageInfo can add at once; LoadFromRemotePackage replaces the
            // dictionary.
            StagesAndInfo = new Dictionary<string, string>();
        }

        [ServiceCallOutParam("OUT: Zugriffsstufen (Nummer und Typ) mit ihrem Ablageort.")]
        public Dictionary<string, string> StagesAndInfo { get; set; }

        [ServiceCallOutParam("OUT: Ablageort der letzten (eigentlichen) Datenhaltung der Kette.")]
        public string MasterTargetDirectory { get; set; }

        [ServiceCallOutParam("OUT: True, wenn die eigentliche Datenhaltung (Master) erreicht wurde.")]
        public bool MasterIsOnline { get; set; }

        [ServiceCallOutParam("OUT: Anzahl der Remote-Proxy-Stufen der Kette.")]
        public int RemoteProxyCount { get; set; }

        public void AddStageInfo(object stage, string info)
        {
            var streamServer = stage as DataStorage.IStreamServer;
            // An endpoint stage sets the master directory and marks it online, and with several
            // endpoints the last one wins. Without an endpoint MasterIsOnline stays false.
            if (streamServer != null && streamServer.IsEndpoint())
            {
                MasterTargetDirectory = info;
                MasterIsOnline = true;
            }
            if (stage is DataStorage.StreamServerRemoteProxy)
            {
                RemoteProxyCount++;
            }

            // The number is the count before adding, so stages are numbered from 0 in call order
            // and a repeated stage type still gets a unique key. A third stage of type
            // StreamServerRemoteProxy gets "2: StreamServerRemoteProxy". A null info is stored as
            // empty.
            string key = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1}", StagesAndInfo.Count, stage == null ? "<null>" : stage.GetType().Name);
            StagesAndInfo.Add(key, info ?? string.Empty);
        }

        /// <summary>Removes a server-side path from every stage description sent to a client.</summary>
        public void AnonymizeContent(string pathToHide)
        {
            // A null or empty path means there is nothing to hide.
            if (string.IsNullOrEmpty(pathToHide))
            {
                return;
            }

            if (MasterTargetDirectory != null && MasterTargetDirectory.IndexOf(pathToHide, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                MasterTargetDirectory = MasterTargetDirectory.Replace(pathToHide, "<...>");
            }

            // Iterates a copy of the keys, because assigning through the indexer while enumerating
            // the dictionary would make the enumerator throw.
            foreach (string key in StagesAndInfo.Keys.ToList())
            {
                string value = StagesAndInfo[key];
                int pos;
                // Replaces every occurrence regardless of case. With "D:\Cfg", the value "cache
                // d:\cfg\x" becomes "cache <...>\x".
                while (value != null && (pos = value.IndexOf(pathToHide, StringComparison.OrdinalIgnoreCase)) >= 0)
                {
                    value = value.Remove(pos, pathToHide.Length).Insert(pos, "<...>");
                }
                StagesAndInfo[key] = value;
            }
        }

        public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
        {
            // Base fields first, then the call's own fields, under the names LoadFromRemotePackage
            // reads.
            base.SaveToRemotePackage(p);
            p.AddGenericField("StagesAndInfo", StagesAndInfo);
            p.AddStringField("MasterTargetDirectory", MasterTargetDirectory);
            p.AddGenericField("MasterIsOnline", MasterIsOnline);
            p.AddGenericField("RemoteProxyCount", RemoteProxyCount);
        }

        public override void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
        {
            base.LoadFromRemotePackage(p);
            // A package that lacks a field leaves the given default: an empty dictionary, null,
            // false or 0.
            StagesAndInfo = p.TryGetGenericField("StagesAndInfo", new Dictionary<string, string>());
            MasterTargetDirectory = p.TryGetStringField("MasterTargetDirectory", null);
            MasterIsOnline = p.TryGetGenericField("MasterIsOnline", false);
            RemoteProxyCount = p.TryGetGenericField("RemoteProxyCount", 0);
        }
    }

    /// <summary>Empties the caches of the stream server stages (with ClearPersistentCaches also on disk).</summary>
    [ServiceCall("Leert die Caches der Datenhaltung; mit ClearPersistentCaches auch die persistenten Caches.")]
    internal class ScClearDataStorageCaches : ScBaseDatabaseBasedCommand
    {
        [ServiceCallInParam("Gibt an, ob auch die persistenten Caches (auf der Platte) geleert werden.")]
        public bool ClearPersistentCaches { get; set; }

        [ServiceCallInParam("Gibt an, ob ausstehende Änderungen vor dem Leeren geschrieben werden.")]
        public bool CommitPendingChanges { get; set; }

        [ServiceCallInParam("Gibt an, ob nur die Datenhaltungen des aktuellen Threads geleert werden.")]
        public bool ClearCurrentThreadStoragesOnly { get; set; }

        public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
        {
            base.SaveToRemotePackage(p);
            // Only the flags travel; the clearing itself is not done in this class.
            p.AddGenericField("ClearPersistentCaches", ClearPersistentCaches);
            p.AddGenericField("CommitPendingChanges", CommitPendingChanges);
            p.AddGenericField("ClearCurrentThreadStoragesOnly", ClearCurrentThreadStoragesOnly);
        }

        public override void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
        {
            base.LoadFromRemotePackage(p);
            ClearPersistentCaches = p.TryGetGenericField("ClearPersistentCaches", false);
            CommitPendingChanges = p.TryGetGenericField("CommitPendingChanges", false);
            ClearCurrentThreadStoragesOnly = p.TryGetGenericField("ClearCurrentThreadStoragesOnly", false);
        }
    }

    /// <summary>Asks the server whether its central configuration server setting matches the client's.</summary>
    [ServiceCall("Prüft am Server, ob dessen Einstellung des zentralen Konfigurationsservers der angegebenen entspricht.")]
    internal class ScValidateServerCcsSetting : ScBaseDatabaseBasedCommand
    {
        [ServiceCallInParam("Der zu prüfende Name des zentralen Konfigurationsservers.")]
        public string CcsToCheckOnServer { get; set; }

        [ServiceCallOutParam("OUT: True, wenn der Server denselben zentralen Konfigurationsserver eingestellt hat.")]
        public bool ServerCheckResult { get; set; }

        [ServiceCallOutParam("OUT: True, wenn die Prüfung am Server ausgeführt wurde.")]
        public bool ServerCheckCompleted { get; set; }

        [ServiceCallOutParam("OUT: True, wenn bei der Prüfung ein Fehler auftrat.")]
        public bool ServerCheckErrorOccoured { get; set; }

        public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
        {
            base.SaveToRemotePackage(p);
            // Out values are saved as well, so the results come back in the same package.
            p.AddStringField("CcsToCheckOnServer", CcsToCheckOnServer);
            p.AddGenericField("ServerCheckResult", ServerCheckResult);
            p.AddGenericField("ServerCheckCompleted", ServerCheckCompleted);
            p.AddGenericField("ServerCheckErrorOccoured", ServerCheckErrorOccoured);
        }

        public override void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
        {
            base.LoadFromRemotePackage(p);
            CcsToCheckOnServer = p.TryGetStringField("CcsToCheckOnServer", null);
            ServerCheckResult = p.TryGetGenericField("ServerCheckResult", false);
            ServerCheckCompleted = p.TryGetGenericField("ServerCheckCompleted", false);
            ServerCheckErrorOccoured = p.TryGetGenericField("ServerCheckErrorOccoured", false);
        }
    }

    /// <summary>Clears the caches of every business object that registered for service calls.</summary>
    [ServiceCall("Leert die Caches aller Business-Objekte.")]
    internal class ScClearAllBusinessObjectCaches : ServiceCallBase, IServiceCallAll
    {
        public void ExecuteForSubscriber(object subscriber)
        {
            // Subscribers without IConfigCacheControl are skipped, so HandlerRespondedCounter
            // counts only the caches actually cleared.
            var cacheControl = subscriber as IConfigCacheControl;
            if (cacheControl != null)
            {
                cacheControl.ClearCache();
                HandlerRespondedCounter++;
            }
        }
    }

    /// <summary>Lists the open transactions of every thread.</summary>
    [ServiceCall("Liefert die offenen Transaktionen aller Threads.")]
    internal class ScGetTransactionManagerState : ServiceCallBase, IServiceCall
    {
        public ScGetTransactionManagerState()
        {
            // Starts empty so readers never see null; the private setter keeps the instance under
            // this class's control.
            ListOfCurrentTransactionScops = new Dictionary<string, List<string>>();
        }

        [ServiceCallOutParam("OUT: Je Transaktionsmanager die offenen externen und internen Transaktionen.")]
        public Dictionary<string, List<string>> ListOfCurrentTransactionScops { get; private set; }
    }
}
