using System;
using System.Collections.Generic;

using Torderel.ConfigDB.DataStorage.OutprocInterfaces;

namespace Torderel.ConfigDB.DataStorage
{
  ///<summary>
  ///  Hilfsklasse für die Übergabe an den Client in-proc und für die Serialisierung
  ///</summary>
  internal class StreamsAndVersionInfos
  {
    /// <summary>
    /// Version information for the streams; replaced as a whole when converting from the outproc
    /// form.
    /// </summary>
    internal DatabaseInfo DatabaseInfo { get; set; }
    /// <summary>
    /// Keyed by stream name with ordinal case, while lookups here compare ignoring case, so two
    /// keys differing only in case make lookup return the first one enumerated.
    /// </summary>
    internal Dictionary<string /*StreamName*/, byte[] /*Content*/> Streams { get; set; }

    public StreamsAndVersionInfos(DatabaseInfo existingInfo)
    {
      DatabaseInfo = existingInfo;
      Streams = new Dictionary<string, byte[]>();
    }

    public StreamsAndVersionInfos()
        : this(DatabaseInfo.CreateNew())
    {
    }

    ///<summary>
    ///  Verteilt und konvertiert die Infos (Semantik von GetStreams siehe rem)
    ///  <para />
    ///  preserve order to preserve test! There is no special reason to keep this order here
    ///</summary>
    public Dictionary<StreamInfo, byte[]> ExtractRequestedStreams(List<string> streams2Get)
    {
      Dictionary<StreamInfo, byte[]> streamInfo2StreamContent = new Dictionary<StreamInfo, byte[]>();
      // Result follows the order of streams2Get; names with no matching content are left out
      // rather than mapped to null.
      foreach (var stream2Get in streams2Get)
      {
        StreamInfo streamInfo = DatabaseInfo.GetStreamInfo(stream2Get);
        foreach (var streamNameContent in Streams)
        {
          if (streamNameContent.Key.Equals(streamInfo.Name, StringComparison.OrdinalIgnoreCase))
          {
            // Two requested names resolving to the same StreamInfo make Add throw a duplicate key
            // exception.
            streamInfo2StreamContent.Add(streamInfo, streamNameContent.Value);
            break;
          }
        }
      }

      return streamInfo2StreamContent;
    }

    public StreamsAndVersionInfosOutproc ToStreamsAndVersionInfosOutproc()
    {
      StreamsAndVersionInfosOutproc siovo = new StreamsAndVersionInfosOutproc();
      siovo.DatabaseInfoAsString = DatabaseInfo.Convert2RemoteVersionFVTContentString();
      // The dictionary is shared, not copied, so later changes on either side show in both
      // objects.
      siovo.Streams = Streams;
      return siovo;
    }

    public static StreamsAndVersionInfos CreateFromStreamsAndVersionInfosOutproc(
        StreamsAndVersionInfosOutproc isavio)
    {
      var databaseInfo = DatabaseInfo.CreateFromRemoteString(isavio.DatabaseInfoAsString);
      var streamsAndVersionInfos = new StreamsAndVersionInfos(databaseInfo);
      foreach (KeyValuePair<string /*StreamName*/, byte[] /*Content*/> nameData in isavio.Streams)
      {
        // Add throws if the outproc data carries a stream name twice.
        streamsAndVersionInfos.Streams.Add(nameData.Key, nameData.Value);
      }

      return streamsAndVersionInfos;
    }

    ///<summary>
    ///  Methode wird hauptsächlich im Serializer clientseitig benötigt
    ///  weil die Schnittstelle IConfigDBReaderApi die Streams unspezifisch
    ///  als byte[] überläd. Die Info geht also verloren. Daher wird hier
    ///  "geraten", welcher Inhalt für welchen Stream überliefert ist
    ///</summary>
    internal byte[] GetStreamByNameIgnoreCase(string stream2get)
    {
      byte[] result = null;
      foreach (KeyValuePair<string, byte[]> nameData in Streams)
      {
        // First case-insensitive match wins; null is returned when nothing matches.
        if (nameData.Key.Equals(stream2get, StringComparison.OrdinalIgnoreCase))
        {
          return nameData.Value;
        }
      }

      return result;
    }
  }
}
