#region Using directives

using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Torderel.ConfigDB.DataStorage;
using JetBrains.Annotations;
using System.Resources;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

#endregion

namespace Torderel.ConfigDB.DataAccess
{
    #region class DaStorageFactoryStream

    /// <summary>
    /// Holds the decoded root streams of one storage, per identity, and loads them from or saves
    /// them to the stream server, with version checks.
    /// </summary>
    internal class DaStorageFactoryStream
    {
        #region public properties

        public string DbgObjectTypeCreationRsn { get; private set; }

        public DaStorageDescriptor TargetStorage { get; private set; }

        #endregion

        #region fields

        readonly private int m_staticObjectId;
        private readonly object LockObj = new object();
        private IStreamServer m_StreamServerOrNull;
        // speichert die aktuell gueltigen StreamInfos fuer den lokalen Auftraggeber
        private readonly MdtDataContainerCollection m_mdtTargetPartitions = new MdtDataContainerCollection();
        #endregion

        #region constructor

        public DaStorageFactoryStream([NotNull] DaStorageDescriptor targetStorage)
        {
            TargetStorage = targetStorage;

            // Used only as a diagnostic label. The counter starts at 0, so the first label ends in
            // "#1".
            DbgObjectTypeCreationRsn = "DaStorageFactoryStream#" + Interlocked.Increment(ref m_staticObjectId);
        }
        #endregion

        #region Test Only Interface
        internal MdtDataContainerCollection MdtTargetPartitionsForTest
        {
            get { return m_mdtTargetPartitions; }
        }
        #endregion

        #region Implementation

        #region Server-Communication

        // liefert die gueltige StreamServerInstanz, die beim ersten Aufruf erzeugt wird
        private IStreamServer GetMyValidStreamServer()
        {
            // Created on the first call and reused afterwards for every pull and push of this
            // instance.
            if (m_StreamServerOrNull == null)
            {
                m_StreamServerOrNull = StreamFactoryInproc.Instance.GetOrCreateStreamServer(new EnvironmentAndParameters(), TargetStorage);
            }
            return m_StreamServerOrNull;
        }
        #endregion

        #region Self-Tests
        /// <summary>
        /// Bietet die Anzahl der aktuell angeforderten Streams an
        /// </summary>
        public int CountAlreadyPresentNodes()
        {
            return m_mdtTargetPartitions.GetMdtDataContainerForCurrentIdentity().AlreadyPresentNodes.Count;
        }

        #endregion

        #region Multiple Stream Getters

        [NotNull]
        public Dictionary<string, ILowLevelAccessDataTyped> GetStreamsMultiple([NotNull] List<string> streamsNames2Get)
        {
            // Serializes access to the cache. The recursive calls below re-enter this lock on the
            // same thread, which Monitor allows.
            lock (LockObj)
            {
                using (IConfigMethodTrace _ = ConfigLog.StartMethodTracing(this, streamsNames2Get))
                {
                    MdtDataContainer mdtCurrent = m_mdtTargetPartitions.GetMdtDataContainerForCurrentIdentity();

                    List<string> streamsNotPresent = new List<string>();
                    // liefert AUSSCHLIESSLICH die angeforderten Streams!!!
                    // wichtig: Inhalt -streamsNames2Get- wird NICHT veraendert & NICHT in den Cache uebernommen!
                    Dictionary<string, ILowLevelAccessDataTyped> streamsRetReadOnly =
                        new Dictionary<string, ILowLevelAccessDataTyped>();

                    ConfigLog.TraceParam(_, "TID", Thread.CurrentThread.ManagedThreadId);
                    ConfigLog.TraceParam(_, "CurrentlyPresentNodes", mdtCurrent.AlreadyPresentNodes.Count);
                    // Names must be unique in the list, or Dictionary.Add throws. Lookups go only
                    // to the cache of the current identity.
                    foreach (var name in streamsNames2Get)
                    {
                        string status = "already present";
                        var foundNode = mdtCurrent.AlreadyPresentNodes.TryGetInstanceByName(name);
                        if (foundNode != null)
                        {
                            // ... und -streamsRetReadOnly- enthaelt nur was der Client wirklich angefordert hat!
                            // wir drehen die Reihenfolge um: wenn der anfordernde Stream schon im Cache vorhanden ist, dann wird er
                            // ueber { mdtCurrent.AlreadyPresentNodes.GetInstanceByName() } aus dem bestehenden Cache zurueckgeliefert,
                            // ansonsten muss man nachladen!
                            streamsRetReadOnly.Add(name, foundNode);
                        }
                        else
                        {
                            // es kann sein, daß EIN Stream vorhanden ist der andere nicht.
                            // das Paket wird aber in der Order angeboten,
                            // SO daß KEIN Abgleich zwischen DatabaseInfo und Eigentlichem Cache mehr erfolgen muss.
                            streamsNotPresent.Add(name);
                            status = "need2beRetrieved";
                        }
                        ConfigLog.TraceParam(_, name, status);
                    }

                    // Missing streams are downloaded and then the whole lookup runs again while the
                    // download brings in new streams; names the server does not return are left out.
                    if (streamsNotPresent.Count > 0)
                    {
                        // falls es tatsaechlich Streams gab, die man nicht direkt in mdtCurrent.AlreadyPresentNodes gefunden hatte:
                        // um alles einzusammeln nehmen wir den Umweg ueber "erneutes Vorholen!"
                        DownloadAndIntegrateStreamsToDictionary(streamsNotPresent);
                        // und warten auf Rekursion
                        if (streamsNotPresent.Any(n => mdtCurrent.AlreadyPresentNodes.TryGetInstanceByName(n) != null))
                            streamsRetReadOnly = GetStreamsMultiple(streamsNames2Get);
                    }
                    return streamsRetReadOnly;
                }
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public DictIgnoreCaseILowLevelAccessDataTyped GetStreamsMultipleUnitTestOnly([NotNull] List<string> streamsNames2Get)
        {
            Dictionary<string, ILowLevelAccessDataTyped> dictSource = GetStreamsMultiple(streamsNames2Get);
            // Wraps the result in a case-insensitive dictionary for callers of this helper.
            return new DictIgnoreCaseILowLevelAccessDataTyped(dictSource);
        }
        #endregion

        #region Single Stream Getters

        public bool IsDirty
        {
            get
            {
                return m_mdtTargetPartitions.IsMdtDirty;
            }
        }

        [NotNull]
        public ILowLevelAccessDataTyped GetStream([NotNull] string streamName)
        {
            lock (LockObj)
            {
                // The container is fetched before loading, so the lookup below reads the same
                // identity's cache that the load filled.
                MdtDataContainer mdtCurrent = m_mdtTargetPartitions.GetMdtDataContainerForCurrentIdentity();

                List<string> streamsInfo = new List<string>();
                streamsInfo.Add(streamName);
                // The return value is not used; this call only makes sure the stream is present in
                // the cache.
                GetStreamsMultiple(streamsInfo);
                return mdtCurrent.AlreadyPresentNodes.GetInstanceByName(streamName);
            }
        }
        #endregion


        #region Commit Changes to GTM
        public void CommitChangesToGTM()
        {
            lock (LockObj)
            {
            MdtDataContainer mdtCurrent = m_mdtTargetPartitions.GetMdtDataContainerForCurrentIdentity();

            DatabaseInfo dbInfo = mdtCurrent.MyDatabaseInfo;

            // Sammeln von Dirty-Streams
            StreamsAndVersionInfos _svi = new StreamsAndVersionInfos();
            _svi.DatabaseInfo = dbInfo;

            // Only dirty root streams are serialized and sent; clean ones keep their cached state.
            foreach (KeyValuePair<string, DbNodeRootStream> kvp in mdtCurrent.AlreadyPresentNodes)
            {
                if (kvp.Value.IsDirty)
                {
                    var bytesOfStream = (kvp.Value).SerializeToStream();
                    _svi.Streams.Add(kvp.Key, bytesOfStream);
                }
            }

            // Nothing dirty means no server round trip.
            if (_svi.Streams.Count == 0)
            {
                return;
                // keine Arbeit notwendig
            }

            var envParam = new EnvironmentAndParameters();
            StreamsAndVersionInfos sviRet = GetMyValidStreamServer().PushStreams(envParam, _svi);

            /* cache-invalidation if another one has committed in the meantime */
            /* invalidate what other already has changed (not for comparison with -sviRet.DatabaseInfo- because
             * in the worst case this DatabaseInfo object contains the FORCED update values which were NOT really committed yet!!!
             * so we compare with the one which we have BEFORE pushing our values:*/
            bool isOk = GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(sviRet.DatabaseInfo, dbInfo, false);

            // On a version mismatch the whole cache is dropped, including the local dirty streams.
            // The headers are then taken from the server.
            if (!isOk)
            {
                mdtCurrent.AlreadyPresentNodes.Clear();
                dbInfo.ReinitializeHeaderInformationFrom(sviRet.DatabaseInfo);
                ++mdtCurrent.QoSCallStatistics.ClearCacheCount;
                // otherwise (in Retry-Case) the back-side information would remain the same (because we have not integrated the returned ones)
                return;
            }

            // integration der neu eingegangenen streams
            foreach (string strName in _svi.Streams.Keys)
            {
                // auf diese Weise integriert man die vom Server zurueck erhaltene RSN
                var streamInfoJustInSaved = sviRet.DatabaseInfo.GetStreamInfo(strName);
                dbInfo.SetOrOverwriteStreamInfo(streamInfoJustInSaved);

                mdtCurrent.AlreadyPresentNodes.GetInstanceByName(strName).IsDirty = false;
            }
            }
        }
        #endregion

        #region internals
        private void DownloadAndIntegrateStreamsToDictionary(List<string> Streams2Retrieve)
        {
            MdtDataContainer mdtCurrent = m_mdtTargetPartitions.GetMdtDataContainerForCurrentIdentity();

            #region initialization
            EnvironmentAndParameters envParam = new EnvironmentAndParameters();

            // eine DBInfo-Kopie im akutellen StreamServer Kontex erstellen
            DatabaseInfo dbInfo = DatabaseInfo.CreateNewWithHeaderInformationFrom(mdtCurrent.MyDatabaseInfo);

            GtmHelpers.PriorizeRequestedStreamsInDatabaseInfo(dbInfo, Streams2Retrieve);
            #endregion

            #region server communication
            StreamsAndVersionInfos sviRecieved = GetMyValidStreamServer().PullStreams(envParam, dbInfo);
            #endregion

            #region cache invalidation if necessary
            // A mismatch empties the cache before the received streams are added, so stale nodes
            // never mix with new ones.
            if (!GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(sviRecieved.DatabaseInfo, dbInfo, false))
            {
                mdtCurrent.AlreadyPresentNodes.Clear();
                mdtCurrent.MyDatabaseInfo.ReinitializeHeaderInformationFrom(sviRecieved.DatabaseInfo);
                ++mdtCurrent.QoSCallStatistics.ClearCacheCount;
            }
            #endregion

            #region integration into cache
            // Hole die vom letzten Aufruf evtl. noch fehlenden Streams, integriere Streams und StreamInfos in lokalen Cache
            var streamsNotRetrieved = 0;
            foreach (var strStream2GetName in Streams2Retrieve)
            {
                // Looked up ignoring case. A missing stream is counted and may trigger another pass.
                var streamBytes = sviRecieved.GetStreamByNameIgnoreCase(strStream2GetName);
                if (streamBytes == null)
                {
                    streamsNotRetrieved++;
                    continue; // nothing found. steps to do afterward when exit loop
                }

                DbNodeRootStream dbnRootStream = new DbNodeRootStream(strStream2GetName, streamBytes, TargetStorage.Name);

                // auf diese Weise integriert man die vom Server zurueck erhaltene RSN
                var streamInfo = sviRecieved.DatabaseInfo.GetStreamInfo(strStream2GetName);
                // The server's info overwrites the local one. The node is stored under the
                // server's name, which may differ in case from the requested name.
                mdtCurrent.MyDatabaseInfo.SetOrOverwriteStreamInfo(streamInfo);

                // integration Stream --> Iteriertes Element kann direkt uebernommen werden (womoeglich ohne vorherige lokale Modifikation)
                mdtCurrent.AlreadyPresentNodes.AddInstance(streamInfo.Name, dbnRootStream);
            }

            // If anything is still missing and this pass received some streams, it is fetched again
            // through GetStreamsMultiple. Cleanup is skipped on this path and runs in the inner call.
            if (streamsNotRetrieved > 0 && streamsNotRetrieved < Streams2Retrieve.Count)
            {
                // der RECURSIVE AUFRUF ... danach erst kann die aufrufende Funktion terminieren!

                // Man hat DatabaseInfo durch Integration einschlaegiger Informationen von der Gegenseite aktualisiert
                // => ReBuild um die noch nicht eingesammelten Streams zu besorgen!
                GetStreamsMultiple(Streams2Retrieve);
                return;
            }
            #endregion

            // After all streams requested are present (and no further during the reading is new available) 
            // we can cleanup the leftovers:
            CleanupObsoleteStreamNodes(sviRecieved.DatabaseInfo);
        }

        /// <summary>
        /// From time to time, there are cached root-streams which are not up-to-date or have been deleted by other users. They need to be removed.
        /// Call occurs after each cache-refresh.
        /// </summary>
        /// <param name="dbiMaster">Current information about streams on server side.</param>
        private void CleanupObsoleteStreamNodes(DatabaseInfo dbiMaster)
        {
            MdtDataContainer mdtCurrent = m_mdtTargetPartitions.GetMdtDataContainerForCurrentIdentity();
            // Locks the StreamInfos collection while it is scanned and pruned.
            lock (mdtCurrent.MyDatabaseInfo.StreamInfos)
            {
                // iteration of whole cache-stream collection (->"clean(up)")
                List<StreamInfo> deleteMe = new List<StreamInfo>();
                foreach (StreamInfo localStreamInfo in mdtCurrent.MyDatabaseInfo.StreamInfos)
                {
                    DbNodeRootStream instanceOrNull = mdtCurrent.AlreadyPresentNodes.TryGetInstanceByName(localStreamInfo.Name);
                    bool bRequiresRemoval = true;
                    // A dirty node is always kept. Any other node is kept only if the server lists
                    // it with the same RSN.
                    if ((instanceOrNull != null) && (instanceOrNull.IsDirty))
                    {
                        // never remove a dirty entry (container will be result of written <--> just read operation)
                        bRequiresRemoval = false;
                    }
                    else
                    {
                        // Is it corresponding to current server information -> keep it!
                        StreamInfo streamInfoCurrent4Server = dbiMaster.GetStreamInfo(localStreamInfo.Name);
                        if ((streamInfoCurrent4Server != null) && (streamInfoCurrent4Server.RSN == localStreamInfo.RSN))
                        {
                            bRequiresRemoval = false;
                        }
                    }

                    if (bRequiresRemoval)
                    {
                        // no deleting structures while iterating through them (deadlock danger) -> first collect and then delete
                        deleteMe.Add(localStreamInfo);
                    }
                }

                // Removed after the scan, because changing a collection during foreach throws.
                foreach (StreamInfo removable in deleteMe)
                {
                    mdtCurrent.AlreadyPresentNodes.Remove(removable.Name);
                    mdtCurrent.MyDatabaseInfo.StreamInfos.Remove(removable);
                }
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
