using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    [DataContract(Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public class StreamsAndVersionInfosOutproc
    {
        [DataMember]
        public string DatabaseInfoAsString { get; set; }
        [DataMember]
        public Dictionary<string, byte[]> Streams { get; set; }

        public override string ToString()
        {
            try
            {
                string result = "Streams: ";
                if (Streams != null)
                {
                    if (Streams.Count > 0)
                    {
                        foreach (var stream in Streams)
                        {
                            result += stream.Key + "|";
                        }
                    }
                    else
                    {
                        result += "<keine Daten>";
                    }
                }
                return result;
            }
            catch
            {
                return base.ToString();
            }
        }
    }
}
