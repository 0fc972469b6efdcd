using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;


namespace Torderel.ConfigDB.DataStorage
{
  /// <summary>
  /// Helpers for syncing streams between a local stage and the next stage, plus file save and load
  /// with retries.
  /// </summary>
  internal static class GtmHelpers
  {
    /// <summary>
    /// Merges server streams into our own set: a stream is taken only when we lack its info or its
    /// RSN differs. Add throws if the key is already in our Streams.
    /// </summary>
    public static void SortInServerResponse(StreamsAndVersionInfos myOwnStreamsAndVersions, StreamsAndVersionInfos responseFromServer)
    {
      // A reply without streams changes nothing.
      if (responseFromServer.Streams == null) return;
      foreach (var item in responseFromServer.Streams)
      {
        var key = item.Key;
        // The server info is looked up by the same key, so the reply must carry an info for every
        // stream it sends.
        var serverStreamInfo = responseFromServer.DatabaseInfo.GetStreamInfo(key);
        var ownStreamInfo = myOwnStreamsAndVersions.DatabaseInfo.GetStreamInfo(key);
        if (ownStreamInfo == null)
        {
          myOwnStreamsAndVersions.Streams.Add(item.Key, item.Value);
          myOwnStreamsAndVersions.DatabaseInfo.SetOrOverwriteStreamInfo(serverStreamInfo);
        }
        else if (ownStreamInfo.RSN != serverStreamInfo.RSN)
        {
          myOwnStreamsAndVersions.Streams.Add(item.Key, item.Value);
          myOwnStreamsAndVersions.DatabaseInfo.SetOrOverwriteStreamInfo(serverStreamInfo);
        }
      }
    }

    //hier wird das masterInformationModel validiert
    public static void ValidateOwnStreamsAndVersionsAgainstNextStageDatabaseInfo(DatabaseInfo remoteMasterInfo, StreamsAndVersionInfos ownStreamsAndVersions)
    {
      //wenn das datenbankinformationsobjekt in beiden Stages nicht stimmig ist
      if (!ValidateOwnDatabaseInfoAgainstNextStage(remoteMasterInfo, ownStreamsAndVersions.DatabaseInfo, true))
      {
        //dann alle eingelieferten streams verwerfen
        //denn sie sind veraltet, da sie von einer ander Datenbank sind
        ownStreamsAndVersions.Streams.Clear();
      }
    }

    /// <summary>
    /// Throws when the database GUIDs differ; the slave info is never reinitialized here.
    /// </summary>
    public static void ValidateOwnDatabaseInfoAgainstNextStageAndThrow(bool bThrowOnError, DatabaseInfo remoteMasterInfo, DatabaseInfo ownSlaveInfo)
    {
      //if database infos of the two different stages are different throw an exception
      if (!ValidateOwnDatabaseInfoAgainstNextStage(remoteMasterInfo, ownSlaveInfo, false))
      {
        var e = new ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError(null, string.Format(CultureInfo.InvariantCulture, "Die Datenbankheader-Informationen unterscheiden sich zwischen Master- und Slave-Datenbank." +
                                                                                           "Master:{0}, Slave:{1}", remoteMasterInfo, ownSlaveInfo));
        throw new ConfigException(e);
      }
    }


    /// <summary>
    /// Returns true only when both infos carry the same database GUID, compared ordinally (case
    /// matters).
    /// </summary>
    public static bool ValidateOwnDatabaseInfoAgainstNextStage(DatabaseInfo remoteMasterInfo, DatabaseInfo ownSlaveInfo, bool reinitialzeSlaveOnFailure)
    {
      try
      {
        // A null info or null GUID throws NullReferenceException, which yields false below.
        bool bFailure = !remoteMasterInfo.FvtDatabaseGuid.Equals(ownSlaveInfo.FvtDatabaseGuid, StringComparison.Ordinal);

        if (bFailure)
        {
          //if a different master database is recognized, then initialize the database information  
          if (reinitialzeSlaveOnFailure)
            ownSlaveInfo.ReinitializeHeaderInformationFrom(remoteMasterInfo);

          return false;
        }

        return true;
      }

      catch (NullReferenceException)
      {
        //seldom case of a client not yet connected with the master server
      }
      // Reached only after the caught NullReferenceException, so an unconnected client counts as a
      // mismatch.
      return false;
    }


    /// <summary>
    /// Priorizes each requested stream in list order.
    /// </summary>
    public static void PriorizeRequestedStreamsInDatabaseInfo(DatabaseInfo myOwnSlaveInfo, System.Collections.Generic.List<string> RequestedStreams)
    {
      foreach (var StreamName in RequestedStreams)
      {
        myOwnSlaveInfo.PriorizeStream(StreamName);
      }
    }

    /// <summary>
    /// Copies the stream info of every delivered stream into our database info, overwriting
    /// existing entries.
    /// </summary>
    internal static void AddForeignStreamInfos(DatabaseInfo myOwnSlaveInfo, StreamsAndVersionInfos Streams2Set)
    {
      foreach (var item in Streams2Set.Streams)
      {
        var ServerStreamInfo = Streams2Set.DatabaseInfo.GetStreamInfo(item.Key);
        myOwnSlaveInfo.SetOrOverwriteStreamInfo(ServerStreamInfo);
      }
    }

    /// <summary>
    /// Priorizes the first howMany streams in the client's order; howMany of zero or less priorizes
    /// none.
    /// </summary>
    internal static void PriorizeStreamsInDatabaseInfo(DatabaseInfo myDatabaseInfo, DatabaseInfo clientDatabaseInfo, int howMany)
    {
      using (IConfigMethodTrace traceHandle = ConfigLog.StartMethodTracing(null))
      {
        // Locks the client's list so it cannot change while being enumerated.
        lock (clientDatabaseInfo.StreamInfos)
        {
          int counter = 1;
          foreach (StreamInfo si in clientDatabaseInfo.StreamInfos)
          {
            if (counter > howMany)
              break;

            ConfigLog.TraceParam(traceHandle, "Priorizing", si.Name);
            myDatabaseInfo.PriorizeStream(si.Name);
            counter++;
          }
        }
      }
    }


    /// <summary>
    /// False if any requested stream exists on one side only or differs in RSN; a stream newly
    /// created locally and unknown to the server is skipped.
    /// </summary>
    public static bool CheckRequestedStreamsAreUp2Date(DatabaseInfo myOwnSlaveInfo, DatabaseInfo remoteMasterInfo, List<string> RequestedStreams)
    {
      foreach (var item in RequestedStreams)
      {
        StreamInfo myOwnStreamInfo = myOwnSlaveInfo.GetStreamInfo(item);
        StreamInfo remoteStreamInfo = remoteMasterInfo.GetStreamInfo(item);
        // && binds tighter than ||: checked when the server knows the stream, or we have it and it
        // is not newly created.
        if (remoteStreamInfo != null || myOwnStreamInfo != null && !myOwnStreamInfo.IsNewlyCreated)
        {
          if (myOwnStreamInfo == null || remoteStreamInfo == null || remoteStreamInfo.RSN != myOwnStreamInfo.RSN)
            return false;
        }
      }
      // An empty request list is up to date.
      return true;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
    public static void StreamSaveToFile(string sFullFilePath, byte[] stream2Write)
    {
      //ggf. das Readonly Attribut entfernen
      FileHelpers.ReadOnlyAttributeSet(sFullFilePath, false);

      // Five attempts in total.
      StreamSaveToFileWithRetries(sFullFilePath, stream2Write, 5);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
    private static void StreamSaveToFileWithRetries(string sFullFilePath, byte[] stream2Write, int iRetryCount)
    {
      bool bRetryNeeded = false;
      // Counts the attempts left after this one; zero means this is the last.
      int iRetryCountLocal = iRetryCount - 1;
      try
      {
        // OpenOrCreate keeps old bytes, so SetLength below truncates content from a longer
        // previous file.
        using (FileStream fsFileHandle = new FileStream(sFullFilePath, FileMode.OpenOrCreate))
        using (var bwBinWriter = new BinaryWriter(fsFileHandle))
        {
          bwBinWriter.Write(stream2Write);
          fsFileHandle.SetLength(stream2Write.Length);
        }
      }

      catch (Exception e)
      {
        int win32Win32ErrorCode = ReaderWriterLockWrapperVersionFvt.ExceptionToDetailWin32Error(e);
        // Win32 32 and 33 are the sharing and lock violations raised while another process holds
        // the file; only these wait 100 ms before retrying.
        if (win32Win32ErrorCode == 32 || win32Win32ErrorCode == 33)
        {
          if (iRetryCountLocal > 0)
            Thread.Sleep(100);
        }
        // The last attempt rethrows the original exception.
        if (iRetryCountLocal == 0)
          throw;
        // Any other error is retried too, just without the pause.
        bRetryNeeded = true;
      }

      if (bRetryNeeded && (iRetryCountLocal > 0))
        StreamSaveToFileWithRetries(sFullFilePath, stream2Write, iRetryCountLocal);
    }

    public static byte[] StreamLoadFromFile(string sFullFilePath)
    {
      // Five attempts in total, as with saving.
      return StreamLoadFromFileWithRetrails(sFullFilePath, 5);
    }

    private static byte[] StreamLoadFromFileWithRetrails(string sFullFilePath, int iRetryCount)
    {
      bool bRetryNeeded = false;
      int iRetryCountLocal = iRetryCount - 1;
      byte[] bDataBlock = new byte[0];
      //Return empty filestream after failure
      FileInfo fInfo = new FileInfo(sFullFilePath);

      try
      {
        // Reads in 32 KB chunks until Read returns zero, so the file length need not be known up
        // front.
        byte[] buffer = new byte[32768];
        using (FileStream fs = fInfo.OpenRead())
        {
          using (MemoryStream ms = new MemoryStream())
          {
            while (true)
            {
              int read = fs.Read(buffer, 0, buffer.Length);
              if (read <= 0)
              {
                bDataBlock = ms.ToArray();
                break;
              }
              ms.Write(buffer, 0, read);
            }
          }
        }
      }
      catch (Exception e)
      {
        int win32Win32ErrorCode = ReaderWriterLockWrapperVersionFvt.ExceptionToDetailWin32Error(e);
        if (win32Win32ErrorCode == 32 || win32Win32ErrorCode == 33)
        {
          if (iRetryCountLocal > 0)
            Thread.Sleep(100);
        }
        if (iRetryCountLocal == 0)
          throw;
        bRetryNeeded = true;
      }

      // With five attempts the recursion is at most five deep; the last failure rethrows instead
      // of returning the empty array.
      if (bRetryNeeded && (iRetryCountLocal > 0))
        bDataBlock = StreamLoadFromFileWithRetrails(sFullFilePath, iRetryCountLocal);
      return bDataBlock;
    }

    /// <summary>
    /// Printable ASCII 32 to 126 stays as is; other bytes become two lowercase hex digits, e.g.
    /// byte 10 gives "0a". A null array throws.
    /// </summary>
    internal static string ToPseudoString(this byte[] byteStream)
    {
      StringBuilder sb = new StringBuilder(byteStream.Length + 100);
      for (int i = 0; i < byteStream.Length; i++)
      {
        byte nextChar = byteStream[i];
        if (nextChar > 31 && nextChar < 127)
        {
          char c = System.Convert.ToChar(nextChar);
          sb.Append(c);
        }
        else
        {
          string c = Datatypes.Extensions.FormatInvariant("{0:x2}", nextChar);
          sb.Append(c);
        }
      }
      return sb.ToString();
    }

    internal static bool StreamsAreEqual(byte[] stream1, byte[] stream2)
    {
      // Arrays of different length are never equal; either array being null throws.
      if (stream1.Length != stream2.Length)
        return false;

      for (int i = 0; i < stream1.Length; i++)
      {
        if (stream1[i] != stream2[i])
          return false;
      }
      return true;
    }

    /// <summary>
    /// False when the GUIDs differ, when a client stream is missing on the server, or when an RSN
    /// differs.
    /// </summary>
    internal static bool ClientStreamsAreUpToDate(DatabaseInfo serverInfo, DatabaseInfo clientInfo, int maxStreamInfoValidCounter)
    {
      using (IConfigMethodTrace traceHandle = ConfigLog.StartMethodTracing(null, serverInfo, clientInfo, maxStreamInfoValidCounter))
      {
        if (!GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(serverInfo, clientInfo, false))
          return false;
        lock (clientInfo.StreamInfos)
        {
          // Starts at 1 and is incremented before the test, so at most maxStreamInfoValidCounter
          // infos are checked, e.g. 3 checks the first three; with 1 or less only the first is
          // checked.
          int iLoopCounter = 1;
          foreach (StreamInfo StreamInfoClient in clientInfo.StreamInfos)
          {
            StreamInfo StreamInfoServer = serverInfo.GetStreamInfo(StreamInfoClient.Name, true);
            if (StreamInfoServer == null)
            {
              //es darf nie passieren, dass es eine ClientStreamInfo gibt, die nicht am Server existiert
              ConfigLog.TraceMessage(traceHandle, "Streaminfo am Server existiert nicht: " + StreamInfoClient);
              return false;
            }
            else
            {
              if (StreamInfoClient.RSN != StreamInfoServer.RSN)
              {
                //die Streaminformation am Client, entspricht nicht der Auskunft dieser StreamInfo am Server
                //somit ist der Client nicht up2date
                ConfigLog.TraceMessage(traceHandle, "Client hat andere RSN, wie im Cache: " + StreamInfoClient);
                return false;
              }
            }
            //aus Performancegründen wird nur ein Subset der StreamInfos geprüft
            if (++iLoopCounter > maxStreamInfoValidCounter)
              break;
          }
        }
        return true;
      }
    }
  }
}
