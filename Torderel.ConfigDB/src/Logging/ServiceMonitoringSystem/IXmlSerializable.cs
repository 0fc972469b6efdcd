using System.Xml.Linq;

namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    internal interface IXmlSerializable
    {
        XElement ToXml();
    }
}
