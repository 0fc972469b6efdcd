using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Torderel.ConfigDB;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.DataAccess.StreamCompare;
using Torderel.ConfigDB.ErrorHandling;






namespace Torderel.ConfigDB.DataStorage
{
  /// <summary>
  /// Last stage of the stream server chain: keeps every stream as a file named after its name and
  /// write counter in one directory, next to a "_version.fvt" file holding the database info.
  /// </summary>
  internal class StreamServerPersistentDirectory : StreamServerBase
  {
    /// <summary>
    /// Uses the target path as the virtual path too, so location checks compare against the real
    /// directory.
    /// </summary>
    public StreamServerPersistentDirectory(string additionalCreationContextInfoString, string targetPath, bool deliverUnrequestedStreams)
      : this(additionalCreationContextInfoString, targetPath, targetPath, deliverUnrequestedStreams)
    {
    }

    public StreamServerPersistentDirectory(string additionalCreationContextInfoString, string targetPath, string virtualPath, bool deliverUnrequestedStreams)
      : base(additionalCreationContextInfoString)
    {
      DatabaseInfoDirectory = targetPath;
      VirtualDatabaseInfoDirectory = virtualPath;
      // The timeout for acquiring the version file lock starts from internal settings and can be
      // replaced later by the set-attribute service call.
      IoDefaultTimeOutSec = Torderel.ConfigDB.InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().GtmAquireReadWriteFileAccessTimeout;
      DelivierUnrequestedStreams = deliverUnrequestedStreams;
    }

    /// <summary>
    /// Gets the virtual database info directory. Used if the virtual path actually pointed to is different from the directory path directly accessed on the system. For example: \\SMB\Files is mapped to D:\ (UNC\Device). $ROOT now refers to \\SMB\Files and needs is converted to D:\. However, for the output we do ant to have the virtual path remain
    /// </summary>
    /// <value>The virtual database info directory.</value>
    public string VirtualDatabaseInfoDirectory { get; private set; }
    public bool DelivierUnrequestedStreams { get; private set; }
    public string DatabaseInfoDirectory { get; private set; }


    /// <summary>
    /// Resolved once and cached; the first read creates the directory if it is missing, so any
    /// access to this path can touch the disk.
    /// </summary>
    protected string DatabaseInfoFilePath
    {
      get
      {
        if (m_DatabaseInfoFilePath == null)
        {
          var targetDirectory = DatabaseInfoDirectory;
          var di = new DirectoryInfo(targetDirectory);
          if (!di.Exists)
          {
            Helpers.TorderelSecureDirectory.Create(di);
          }
          // Built by plain concatenation, so a target path ending in a backslash gives a doubled
          // separator.
          m_DatabaseInfoFilePath = targetDirectory + @"\_version.fvt";
        }
        return m_DatabaseInfoFilePath;
      }
    }

    public int IoDefaultTimeOutSec
    {
      get;
      private set;
    }
    private string m_DatabaseInfoFilePath;





    /// <summary>
    /// Answers a client pull under a read lock. It returns only streams that the client named and
    /// whose RSN differs, or every named stream when the database info itself must be resent.
    /// </summary>
    protected override StreamsAndVersionInfos InternalPullStreams(EnvironmentAndParameters env, DatabaseInfo clientDatabaseVersions)
    {
      using (Torderel.ConfigDB.Logging.ConfigLog.StartMethodTracing(this, env))
      {
        ReaderWriterLockWrapperVersionFvt locker = new ReaderWriterLockWrapperVersionFvt(DatabaseInfoFilePath, IoDefaultTimeOutSec);
        var DatabaseInfoServer = locker.AquireReadDatabaseInfoWithExceptionOnTimeout();
        var serverAnser = new StreamsAndVersionInfos();
        serverAnser.DatabaseInfo = DatabaseInfoServer.Clone();
        serverAnser.DatabaseInfo.FvtDatabaseLocation = DatabaseInfoDirectory;
        var serverSets = Torderel.ConfigDB.InternalSettings.InternalSettingsTyped.GetTypedInternalSettings();
        // If the client's database info does not match ours, every requested stream is sent again,
        // even when its RSN matches.
        var weNeedToPushOwnDatabaseInfoToClient = !GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(serverAnser.DatabaseInfo, clientDatabaseVersions, false);
        var streamsPushedToClientCount = 0;
        foreach (var si in clientDatabaseVersions.StreamInfos)
        {
          // The check is ">" and runs before the add, so up to max + 1 streams can be sent.
          if (streamsPushedToClientCount > serverSets.GtmMaxTransferStreamsCount)
          {
            break;
          }
          var siToPull = DatabaseInfoServer.GetStreamInfo(si.Name);
          // A stream the client asks for but the server lacks is answered with an empty byte array
          // and an RSN of 0. This tells the client the stream does not exist here.
          if (siToPull.IsNewlyCreated)
          {
            var stream = new byte[0];
            serverAnser.Streams.Add(siToPull.Name, stream);
            serverAnser.DatabaseInfo.SetOrOverwriteStreamInfo(siToPull);
            streamsPushedToClientCount++;
          }
          else
          {//Validate, if the RSN is new
            if ((siToPull.RSN == si.RSN) && (!weNeedToPushOwnDatabaseInfoToClient))
            {
              continue;
            } //client stream has equal RSN, no transfer needed
            // Streams read for the reply are not added to the reply's stream infos. The reply uses
            // the cloned server info, which already holds them.
            var streamSingle = RawGetSingleStream(siToPull);
            serverAnser.Streams.Add(siToPull.Name, streamSingle);
            streamsPushedToClientCount++;
          }
        }//for all streams

        if (DelivierUnrequestedStreams)
        {
          AppendAdditionalStreamsToResponse(DatabaseInfoServer, clientDatabaseVersions, serverAnser, serverSets);
        }

        return serverAnser;
      }
    }

    /// <summary>
    /// Fills the reply, up to the transfer limit, with server streams the client did not ask for
    /// but lacks or holds in another version. Streams already in the reply are skipped, which
    /// avoids a duplicate key in the Add below.
    /// </summary>
    private void AppendAdditionalStreamsToResponse(DatabaseInfo DatabaseInfoServer, DatabaseInfo DatabaseInfoClient, StreamsAndVersionInfos inOutServerResponse, Torderel.ConfigDB.InternalSettings.InternalSettingsTyped ServerSets)
    {
      using (var scopeTrace = Torderel.ConfigDB.Logging.ConfigLog.StartMethodTracing(this))
      {
        var countOfStreamsInPackage = inOutServerResponse.Streams.Count;
        var countOfStreamsInPackageOriginal = countOfStreamsInPackage;
        // When the reply already holds the maximum number of streams, no unrequested stream is
        // added.
        if (countOfStreamsInPackage < ServerSets.GtmMaxTransferStreamsCount)
        {
          Torderel.ConfigDB.Logging.ConfigLog.TraceMessage(scopeTrace, "Appending additional streams to response...");
          foreach (var siServer in DatabaseInfoServer.StreamInfos)
          {
            if (countOfStreamsInPackage > ServerSets.GtmMaxTransferStreamsCount)
            {
              break;
            }
            if (inOutServerResponse.Streams.ContainsKey(siServer.Name))
            {
              continue;
            }
            var pushThisStreamToClient = false;
            var siClient = DatabaseInfoClient.GetStreamInfo(siServer.Name);
            if (siClient.IsNewlyCreated)
            {
              pushThisStreamToClient = true;
              Torderel.ConfigDB.Logging.ConfigLog.TraceParam(scopeTrace, siServer.ToString(), "due to not in client database info");
            }
            else if (siClient.RSN != siServer.RSN)
            {
              pushThisStreamToClient = true;
              Torderel.ConfigDB.Logging.ConfigLog.TraceParam(scopeTrace, siServer.ToString(), "due to client version outdated:" + siClient?.ToString());
            }
            else
            {
              //do not push this stream to client
              continue;
            }
            if (pushThisStreamToClient)
            {
              var stream = RawGetSingleStream(siServer);
              inOutServerResponse.Streams.Add(siServer.Name, stream);
              countOfStreamsInPackage++;
            }
          }//foreach server database db info
          Torderel.ConfigDB.Logging.ConfigLog.TraceParam(scopeTrace, "Additional streams appended", countOfStreamsInPackage - countOfStreamsInPackageOriginal);
        }//if max streams in package not reached
      }
    }

    /// <summary>
    /// Compares the location case-insensitively against the virtual path, not the physical one,
    /// because clients see the virtual path.
    /// </summary>
    private bool ValidateOwnLocationAgainstForeignStage(DatabaseInfo foreignDatabaseInfo, bool throwOnError)
    {
      var compareResult = foreignDatabaseInfo.FvtDatabaseLocation.Equals(VirtualDatabaseInfoDirectory, StringComparison.OrdinalIgnoreCase);
      if (!compareResult)
      {
        if (throwOnError)
        {
          var cdbError = new Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(this, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Die Location-Informationen unterscheiden sich zwischen Master- und Slave-Datenbank. Master:{0}, Slave:{1}", VirtualDatabaseInfoDirectory, foreignDatabaseInfo.FvtDatabaseLocation));
          throw new Torderel.ConfigDB.ConfigException(cdbError);
        }
        else
        {
          return false;
        }
      }
      return true;
    }




    /// <summary>
    /// Returns the error instead of throwing it, so the caller can add request details first. When
    /// throwOnError is false a mismatch is ignored and null is returned.
    /// </summary>
    private static Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError ValidateOwnDatabaseGuidAgainstForeignStage(DatabaseInfo myDatabaseInfo, DatabaseInfo foreignDatabaseInfo, bool throwOnError)
    {
      if (!myDatabaseInfo.FvtDatabaseGuid.Equals(foreignDatabaseInfo.FvtDatabaseGuid, StringComparison.OrdinalIgnoreCase))
      {
        if (throwOnError)
        {
          var cdbError = new Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(null, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Die Datenbank-RSN/GUID-Information unterscheiden sich zwischen Master- und Slave-Datenbank. Master:{0}, Slave:{1}", myDatabaseInfo.FvtDatabaseGuid, foreignDatabaseInfo.FvtDatabaseGuid));
          cdbError.AddAdditionalInfo("myDatabaseInfo", myDatabaseInfo.Convert2VersionFVTContentString(false));
          cdbError.AddAdditionalInfo("foreignDatabaseInfo", foreignDatabaseInfo.Convert2VersionFVTContentString(false));
          return cdbError;
        }
      }
      return null;
    }

    /// <summary>
    /// Applies client streams under the write lock. A stream whose RSN equals ours is overwritten.
    /// A stream whose RSN differs is merged, or rejected when the merge fails. Any exception leaves
    /// the lock scope without ReleaseLockAndWrite, so the database info updates made for this
    /// request are not written.
    /// </summary>
    protected override StreamsAndVersionInfos InternalPushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
    {
      using (Torderel.ConfigDB.Logging.ConfigLog.StartMethodTracing(this, env, Streams2Set))
      {
        var streams2pushToClient = new StreamsAndVersionInfos();

        ReaderWriterLockWrapperVersionFvt locker = new ReaderWriterLockWrapperVersionFvt(DatabaseInfoFilePath, IoDefaultTimeOutSec);
        using (var myLocker = locker.AquireWriteWithExceptionOnTimeout())
        {
          var myDi = myLocker.DatabaseInfo;

          // A stream set from another database (GUID mismatch) is rejected before any stream is
          // written.
          var validationError = ValidateOwnDatabaseGuidAgainstForeignStage(myDi, Streams2Set.DatabaseInfo, true);
          if (validationError != null)
          {
            this.ExceptionDatabaseValidationCheck(Streams2Set, validationError);
          }

          var strowTypedSettings = Torderel.ConfigDB.InternalSettings.InternalSettingsTyped.GetTypedInternalSettings();
          foreach (var streamOfClientEntryKvp in Streams2Set.Streams)
          {
            bool WriteClientStreamIntoOwnDatabase = false;
            var clientStreamToSet = streamOfClientEntryKvp.Value;
            var myStreaminfo = myDi.GetStreamInfo(streamOfClientEntryKvp.Key);
            var theirStreamInfo = Streams2Set.DatabaseInfo.GetStreamInfo(streamOfClientEntryKvp.Key);

            if (myStreaminfo.IsNewlyCreated)
            {
              if (theirStreamInfo.IsNewlyCreated)
              {
                WriteClientStreamIntoOwnDatabase = true;
              }
              else
              {
                // Clears all persistent storages before throwing, so a stream the client knows but
                // the server lacks does not leave cached state behind.
                Torderel.ConfigDB.Intern.ConfigDBIntern.ClearAllPersistentDataBaseStorages();

                // this is the case, if the client has streams which we didn't know and they are not "NewlyCreated"
                ExceptionNewlyCreatedKonflikt(streamOfClientEntryKvp, myStreaminfo, theirStreamInfo);
              }

            }
            else if (theirStreamInfo.RSN == myStreaminfo.RSN)
            {
              //client is based on the current version of this stream - take over its content
              WriteClientStreamIntoOwnDatabase = true;
            }
            else
            {
              //versions different - merge
              byte[] OwnStream = RawGetSingleStream(myStreaminfo);
              byte[] StreamFromClient = streamOfClientEntryKvp.Value;
              // When the contents are equal, nothing is written. Only the client's RSN is aligned,
              // so the stream is not counted as a new version.
              bool serverClientStreamsAreEqual = GtmHelpers.StreamsAreEqual(OwnStream, StreamFromClient); //avoid unnecessary stream writes
              if (serverClientStreamsAreEqual)
              {
                //No actual change in both streams - proceed with syncing to client
                // make client RSN equal to server RSN
                theirStreamInfo.RSN = myStreaminfo.RSN;
              }
              else
              {
                string errorTextOfMerge;
                // The client's own RSN selects its previous version on disk, which serves as the
                // merge base.
                var mergedStream = Merge(theirStreamInfo, OwnStream, StreamFromClient, out errorTextOfMerge);

                if (mergedStream == null)
                {
                  //Konflikt besteht, mindestens eine editierbare Einstellung hat sich geändert.
                  ExceptionRsnBasisIstVeraltet(streamOfClientEntryKvp, myStreaminfo, theirStreamInfo, OwnStream, errorTextOfMerge);
                }
                else
                {
                  //no Konflikt, mindestens eine editierbare Einstellung konnte ohne Konflikt mit Server zusammengeführt werden
                  // make client RSN equal to server RSN

                  theirStreamInfo.RSN = myStreaminfo.RSN;
                  // The new RSN is taken before the save because the file name depends on the RSN.
                  // The merged stream is returned so the client gets the merged content.
                  myStreaminfo.Increment();
                  this.RawSaveSingleStream(myStreaminfo, mergedStream);
                  myDi.SetOrOverwriteStreamInfo(myStreaminfo);
                  streams2pushToClient.Streams.Add(myStreaminfo.Name, mergedStream);
                }
              }
              // The merge path never reaches the direct-write block below.
              continue; //At this point, only the correct streams are contained in the outgoing stream list
            }
            if (WriteClientStreamIntoOwnDatabase)
            {
              if (Torderel.ConfigDB.InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().WeldavoTrace)
              {
                string txt = string.Empty;
                foreach (var iter in env)
                {
                  txt += iter.Key + " -> " + iter.Value + "\r\n";
                }
                foreach (var iter in Streams2Set.DatabaseInfo.StreamInfos)
                {
                  txt += string.Format("{0}, RSN: {1}, IsNewly: {2} \r\n", iter.FileName, iter.RSN, iter.IsNewlyCreated);
                }
                txt += Environment.NewLine;
                txt += string.Format("Stream: {0} -> {1} bytes:\r\n", streamOfClientEntryKvp.Key, streamOfClientEntryKvp.Value.Length);
                txt += System.Text.Encoding.Default.GetString(streamOfClientEntryKvp.Value) + "\r\n\r\n";
                string errFilePath = new FileInfo(locker.VersionFvtFilePath).Directory.FullName;
                ReaderWriterLockWrapperVersionFvt.WriteHighPriorityExceptionToSpecialErrorLog(errFilePath, "WELDAVO-SCHREIBVORGANG: " + System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + string.Format(@" + [{0}]", System.Threading.Thread.CurrentThread.ManagedThreadId), txt);
              }

              // The new RSN comes from the client's info, so the file is named after its new write
              // counter. The earlier version file stays on disk and can later serve as a merge
              // base.
              theirStreamInfo.Increment();
              RawSaveSingleStream(theirStreamInfo, clientStreamToSet);
              myDi.SetOrOverwriteStreamInfo(theirStreamInfo);
            }
          }//Foreach stream of client

          // Writes the updated database info before the reply is built, so the reply reflects the
          // saved state.
          myLocker.ReleaseLockAndWrite();

          streams2pushToClient.DatabaseInfo = myDi.Clone();
          streams2pushToClient.DatabaseInfo.FvtDatabaseLocation = this.DatabaseInfoDirectory;

          if (this.DelivierUnrequestedStreams)
          {
            this.AppendAdditionalStreamsToResponse(myDi, Streams2Set.DatabaseInfo, streams2pushToClient, strowTypedSettings);
          }
        }

        return streams2pushToClient;
      }
    }

    private void ExceptionDatabaseValidationCheck(StreamsAndVersionInfos Streams2Set, Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError validationError)
    {
      validationError.AddAdditionalInfo("DatabaseInfoFilePath", DatabaseInfoFilePath);
      string clientIDs = string.Empty;
      foreach (var streamClient in Streams2Set.Streams)
      {
        clientIDs += streamClient.Key + ";";
      }
      validationError.AddAdditionalInfo("ListOfStreamsToSet", clientIDs);
      var cdbException = new Torderel.ConfigDB.ConfigException(validationError);
      throw cdbException;
    }

    private static void ExceptionNewlyCreatedKonflikt(KeyValuePair<string, byte[]> kvp, StreamInfo streamInfoOfServer, StreamInfo streamInfoOfClient)
    {
      var errmsg = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Der Stream ist vom Client NICHT als NewlyCreated markiert. Am Server schon! Der Stream kann nicht integriert werden! Stream:{0}\r\nClientStream={1}\r\nOwnStream={2}", kvp.Key, streamInfoOfClient, streamInfoOfServer);
      var typedErr = new Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(null, errmsg);
      var instEx = new ConfigException(typedErr);
      throw instEx;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "streamServer")]
    private static void ExceptionRsnBasisIstVeraltet(KeyValuePair<string, byte[]> kvp, StreamInfo streamInfoOfServer, StreamInfo streamInfoOfClient, byte[] streamServer, string errorTextOfMerge)
    {
      var errmsg = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Die RSN-Basis am Client ist veraltet. Der Stream kann am Server nicht integriert werden, weil der Stream dort bereits von einem anderen Client/Thread verändert wurde. StreamName:{0}, ClientRsn:{1}, ServerRSN:{2}{3}Merge Errortext : {4}", kvp.Key, streamInfoOfClient.RSN, streamInfoOfServer.RSN, Environment.NewLine, errorTextOfMerge ?? "<null>");
      var typedErr = new Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(null, errmsg);
      var instEx = new ConfigException(typedErr);
      throw instEx;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private byte[] Merge(StreamInfo streamInfoOfClient, byte[] streamServer, byte[] streamClient, out string errorTextOfMerge)
    {
      byte[] ret = null;
      errorTextOfMerge = null;
      try
      {
        byte[] streamClientVorgänger = null;
        if (IsStreamOfClientNotNewlyCreated(streamInfoOfClient))
        {
          streamClientVorgänger = this.RawGetSingleStream(streamInfoOfClient);
        }
        ret = PrivateMergeStreams(streamServer, streamClient, streamClientVorgänger, out errorTextOfMerge);
      }
      catch (Exception ex)
      {
        // Uses the cached field, not the property; it is set because the constructor path always
        // resolves DatabaseInfoFilePath before a merge runs.
        var fi = new FileInfo(this.m_DatabaseInfoFilePath);
        var path = fi.Directory.FullName;
        ReaderWriterLockWrapperVersionFvt.WriteHighPriorityExceptionToSpecialErrorLog(path
          , "Bei dem Mergen zweier Streams trat eine Exception auf, der dazu geführt hat, dass Einstellungen evt. nicht übernommen wurden."
          , ex.Message
          );
      }
      if (!string.IsNullOrEmpty(errorTextOfMerge))
      {
        var fi = new FileInfo(this.m_DatabaseInfoFilePath);
        var path = fi.Directory.FullName;
        ReaderWriterLockWrapperVersionFvt.WriteHighPriorityExceptionToSpecialErrorLog(path
          , "Bei dem Mergen zweier Streams trat mindesten ein Konflikt auf, der dazu geführt hat, dass Einstellungen evt. nicht übernommen wurden."
          , errorTextOfMerge
          );
      }
      return ret;
    }

    /// <summary>
    /// An RSN of 0 means newly created, so there is no earlier version to diff against and the base
    /// stays null.
    /// </summary>
    private static bool IsStreamOfClientNotNewlyCreated(StreamInfo streamInfoOfClient)
    {
      return streamInfoOfClient.RSN != 0;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private static byte[] PrivateMergeStreams(byte[] streamServer, byte[] streamClient, byte[] streamClientVorgänger, out string errorText)
    {
      errorText = null;
      byte[] ret = null;
      try
      {
        // Computes the client's changes against its base, then applies them to the current server
        // stream.
        var itemsClient = CompareTwoStreams.Compare(streamClientVorgänger, streamClient);
        ret = MergeCompareItems.MergeIntoStream(streamServer, itemsClient, out errorText);
      }
      catch (Exception ex)
      {
        StringBuilder travel = new StringBuilder();
        StringBuilder sbException = new StringBuilder();

        //this should not happen - if - put the exception onto the return string
        sbException.AppendLine("Unexpected Exception: ");
        sbException.AppendLine(ex.GetType().FullName);
        sbException.AppendLine(ex.Message);
        sbException.AppendLine(ex.StackTrace);
        // Each level of inner exception is indented by two more spaces.
        for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
        {
          travel.Append("  ");
          sbException.AppendLine(travel + "InnerException = " + inner.GetType().FullName);
          sbException.AppendLine(travel + inner.Message);
          sbException.AppendLine(travel + inner.StackTrace);
        }
        sbException.AppendLine();
        errorText += Environment.NewLine + "Exception in PrivateMergeStreams: " + sbException.ToString();
      }
      return ret;
    }

    protected override bool OnServiceCallScGetDatabaseStorageInformation(EnvironmentAndParameters env, Torderel.ConfigDB.ServiceCalls.ScGetDatabaseStorageInformation theServiceCallInstance)
    {
      theServiceCallInstance.AddStageInfo(this, DatabaseInfoDirectory);
      return true;
    }
    protected override bool OnServiceCallScGetDatabaseStorageStageInformation(EnvironmentAndParameters env, Torderel.ConfigDB.DataStorage.DsServiceCalls.ScGetDatabaseStorageStageInformation theServiceCallInstance)
    {
      ReaderWriterLockWrapperVersionFvt locker = new ReaderWriterLockWrapperVersionFvt(DatabaseInfoFilePath, IoDefaultTimeOutSec);
      //Try to load database info - will throw exception if unable to get DB info
      DatabaseInfo myDatabaseInfoForBackupCreation = locker.AquireReadDatabaseInfoWithExceptionOnTimeout();

      theServiceCallInstance.DatabaseInfo = myDatabaseInfoForBackupCreation;
      theServiceCallInstance.AdditionalStageInformation.Add("PersistentTarget", DatabaseInfoDirectory);

      return true;
    }

    protected override bool OnServiceCallScSetStreamServerAttribute(EnvironmentAndParameters env, Torderel.ConfigDB.ServiceCalls.ScSetStreamServerAttribute theServiceCallInstance)
    {
      IoDefaultTimeOutSec = theServiceCallInstance.FileAccessDefaultTimeout;
      return true;
    }


    public override bool IsEndpoint()
    {
      return true;
    }

    protected byte[] RawGetSingleStream(StreamInfo si)
    {
      var path = GetStreamFilePath(si);
      return GtmHelpers.StreamLoadFromFile(path);
    }

    protected void RawSaveSingleStream(StreamInfo si, byte[] stream2Save)
    {
      var path = GetStreamFilePath(si);
      GtmHelpers.StreamSaveToFile(path, stream2Save);
    }

    /// <summary>
    /// Rejects stream names such as "..\x" whose resolved path leaves the database directory. The
    /// trailing backslash on the base path stops a sibling directory like "DbX" from matching the
    /// prefix "Db".
    /// </summary>
    private string GetStreamFilePath(StreamInfo si)
    {
      var path = DatabaseInfoDirectory + "\\" + si.FileName;
      var baseFullPath = Path.GetFullPath(DatabaseInfoDirectory + "\\");
      var fullPath = Path.GetFullPath(path);
      if (!fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
      {
        var cdbError = new Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(this, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Der Stream-Name verweist auf einen Pfad außerhalb des Datenbankverzeichnisses. Stream:{0}, Verzeichnis:{1}", si.Name, DatabaseInfoDirectory));
        throw new Torderel.ConfigDB.ConfigException(cdbError);
      }
      return path;
    }

    internal bool DatabaseInfoDirectoryCheckExistance()
    {
      return System.IO.Directory.Exists(DatabaseInfoDirectory);
    }

    /// <summary>
    /// Endpoint stage: no stage follows it.
    /// </summary>
    protected override IStreamServer GetNextStreamServerStage()
    {
      return null;
    }

  }  // end of class  StreamServerPersistentDirectory
}//namespace
