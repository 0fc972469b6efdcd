using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Torderel.CC.Interfaces;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The upload of a wizard's XBRL data to the data centre. The wizards hand over the order as
    /// "&lt;AnseRzData&gt;&lt;Header&gt;&lt;Title/&gt;&lt;Berater/&gt;&lt;Mandant/&gt;&lt;Version/&gt;&lt;/Header&gt;&lt;AnseRzOrder&gt;&lt;OrderName/&gt;&lt;Year/&gt;
    /// &lt;AnseRzOrderData&gt;&lt;Rpc/&gt;&lt;File/&gt;&lt;Binary/&gt;&lt;/AnseRzOrderData&gt;&lt;/AnseRzOrder&gt;&lt;/AnseRzData&gt;"; the file (a relative name: in the
    /// analysis' output folder) goes with the header fields and the year to the data centre's program (Rpc) through
    /// the communication manager. A file without Binary=1 is sent as UTF-8 text.
    /// </summary>
    [Service(typeof(IAnseRzKommService))]
    public class AnseRzKommService : IAnseRzKommService
    {
        public int SendRzRequest(ICCManager ccManager, string rzData)
        {
            if (ccManager == null || string.IsNullOrEmpty(rzData))
            {
                return -1;
            }

            XElement data = XElement.Parse(rzData);
            XElement header = data.Element("Header");
            XElement order = data.Element("AnseRzOrder");
            XElement orderData = order?.Element("AnseRzOrderData");
            string file = (string)orderData?.Element("File");
            if (header == null || orderData == null || string.IsNullOrEmpty(file))
            {
                throw new InvalidDataException("Unvollständiger Auftrag an das Rechenzentrum.");
            }

            if (!Path.IsPathRooted(file))
            {
                file = Path.Combine(AnseCaseStore.DataPath, "Ausgabe", file);
            }

            byte[] content = (string)orderData.Element("Binary") == "1"
                ? File.ReadAllBytes(file)
                : System.Text.Encoding.UTF8.GetBytes(File.ReadAllText(file));
            var fields = new Dictionary<string, string>();
            foreach (XElement field in header.Elements())
            {
                fields[field.Name.LocalName] = field.Value;
            }
            fields["Year"] = (string)order.Element("Year") ?? string.Empty;
            fields["File"] = Path.GetFileName(file);

            return ccManager.SendOrder((string)order.Element("OrderName"), (string)orderData.Element("Rpc"), fields, content);
        }
    }
}
