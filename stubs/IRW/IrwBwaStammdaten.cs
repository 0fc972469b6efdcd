// Stand-in for the accounting product (IRW): the client's BWA master data (the business evaluations set up in
// the accounting), kept beside the fiscal years in the client's IRW data folder:
//   Bwa.xml                         BWAs (Form: 01, 04, 07 or Manuell; Nummer; Bezeichnung)
// The company analysis' BWA settings offer these BWAs per form.
namespace Torderel.Stubs.IRW
{
    using System.Data;
    using System.IO;

    public sealed class IrwBwaStammdaten
    {
        private readonly string file;

        public IrwBwaStammdaten(string dataPath)
        {
            Directory.CreateDirectory(dataPath);
            this.file = Path.Combine(dataPath, "Bwa.xml");
        }

        /// <summary>Sets a BWA of the form up (its number and name).</summary>
        public void Bwa(string form, string nummer, string bezeichnung)
        {
            var set = new DataSet("IRW");
            if (File.Exists(this.file))
            {
                set.ReadXml(this.file, XmlReadMode.ReadSchema);
            }
            else
            {
                var table = set.Tables.Add("DataTable");
                table.Columns.Add("Form", typeof(string));
                table.Columns.Add("Nummer", typeof(string));
                table.Columns.Add("Bezeichnung", typeof(string));
            }

            set.Tables[0].Rows.Add(form, nummer, bezeichnung);
            set.WriteXml(this.file, XmlWriteMode.WriteSchema);
        }
    }
}
