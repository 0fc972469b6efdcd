using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The BWA master data of the client's accounting (IRW data folder, Bwa.xml: Form, Nummer, Bezeichnung): the
    /// BWAs of each form as the BWA settings list them ("number name").
    /// </summary>
    [Service(typeof(IIrwBwaService))]
    public class IrwBwaService : IIrwBwaService
    {
        public RaltevanServiceResultValueBase<IBwaStammdaten> GetBwaStammdaten(IBwaStammdaten settings)
        {
            string path = IrwPeriodDataService.IrwDataPath;
            DataTable bwas = path == null ? null : IrwPeriodDataService.ReadTable(Path.Combine(path, "Bwa.xml"));
            if (bwas == null)
            {
                return new RaltevanServiceResultValueBase<IBwaStammdaten>(null);
            }

            var read = (settings?.Clone() as BwaStammdaten) ?? new BwaStammdaten();
            foreach (KeyValuePair<string, IList<string>> content in read.Contents())
            {
                content.Value.Clear();
                foreach (DataRow bwa in bwas.Rows.Cast<DataRow>().Where(row => (string)row["Form"] == content.Key))
                {
                    content.Value.Add(((string)bwa["Nummer"] + " " + (bwa["Bezeichnung"] as string)).Trim());
                }
            }
            return new RaltevanServiceResultValueBase<IBwaStammdaten>(read);
        }
    }
}
