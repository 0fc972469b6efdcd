using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataStorage
{
  /// <summary>
  /// Represents a version of a certain stream
  /// </summary>
  public class StreamInfo
  {
    public string Name
    {
      get;
      private set;
    }

    public string FileName
    {
      get
      {
        // The write counter is part of the file name, so each stream version has its own file. For
        // example, RSN 42007 gives "Name.007".
        return Name + "." + this.FileExtension;
      }
    }

    public int RSN
    {
      get;
      set;
    }

    public string FileExtension
    {
      get
      {
        // Only the last three digits are used, so counters 1000 apart share a file name.
        var writeCounter = this.RSN % 1000;
        var ret = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:000}", writeCounter);
        return ret;
      }
    }

    public StreamInfo(string streamName, int rsn)
    {
      Name = streamName;
      RSN = rsn;
    }

    public override string ToString()
    {
      return "Name={0} / RSN={1}".FormatInvariant(Name, RSN);
    }

    internal int WriteCounter
    {
      get
      {
        return this.RSN % 1000;
      }
    }

    /// <summary>
    /// Keeps the write counter plus one (wrapping from 999 to 1000 in the value itself) and puts a
    /// fresh database RSN in the thousands. For example, a counter of 7 and CreateRSN 42 give
    /// 42008.
    /// </summary>
    internal void Increment()
    {
      var ws = WriteCounter;
      ws++;
      var actDbRsn = DatabaseInfo.CreateRSN();
      var rsnTemp = actDbRsn * 1000;
      rsnTemp += ws;
      this.RSN = rsnTemp;
    }

    /// <summary>
    /// Incremented right away so the RSN is never 0, which would mean "newly created".
    /// </summary>
    public static StreamInfo CreateNew(string streamName)
    {
      StreamInfo ret = new StreamInfo(streamName, 0);
      ret.Increment();
      return ret;
    }

    /// <summary>
    /// Returns a StreamInfo object which is marked as newly created and cannot be used for real use (write/push to client) This is for internal use only (equal room for missing stream on client)
    /// </summary>
    /// <param name="streamName"></param>
    /// <returns></returns>
    public static StreamInfo CreateAsNewlyCreated(string streamName)
    {
      return new StreamInfo(streamName, 0);
    }

    //StreamInfo is newly created and does not exist on client
    public bool IsNewlyCreated
    {
      get
      {
        return this.RSN == 0;
      }
    }
  }
}
