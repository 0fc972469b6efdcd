namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Reads the accounting product's (IRW) data of a client: fiscal years, accounts, supplier
    /// accounts, the postings of an account in a period and the length of the extended account
    /// numbers. The IRW data folder is the data path given (else appSetting
    /// "Torderel.Ixrenex.VVpro.IRWDataPath"); IRW keeps its data there as XML data sets
    /// (Wirtschaftsjahre.xml; per fiscal year Mandant.xml, Kontoblatt.xml, Lieferanten.xml,
    /// Buchungen.xml).
    /// </summary>
    [Service(typeof(IImportIRWManager))]
    public class ImportIRWManager : IImportIRWManager
    {
        /// <summary>
        /// The fiscal years as the import screens list them: key (Wj, the begin as yyyyMMdd), the
        /// year shown (begin - end) and the IRW data folder, in this order.
        /// </summary>
        public DataSet GetWirtschaftsjahre()
        {
            string folder = Folder(null);
            var years = Read(Path.Combine(folder, "Wirtschaftsjahre.xml"));
            var table = new DataTable("DataTable");
            table.Columns.Add("Wj");
            table.Columns.Add("Wirtschaftsjahr");
            table.Columns.Add("DataPath");
            foreach (DataRow year in years.Tables[0].Rows)
            {
                table.Rows.Add(year["Wj"], Shown(year["Beginn"]) + " - " + Shown(year["Ende"]), folder);
            }

            var set = new DataSet("IRW");
            set.Tables.Add(table);
            return set;
        }

        private static string Shown(object date)
        {
            DateTime value;
            return DateTime.TryParse(Convert.ToString(date, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) : Convert.ToString(date, CultureInfo.InvariantCulture);
        }

        public DataSet GetKontoblatt(string wj, string dataPath) => Read(Path.Combine(Folder(dataPath), wj ?? string.Empty, "Kontoblatt.xml"));

        public DataSet GetLieferanten(string wj, string dataPath) => Read(Path.Combine(Folder(dataPath), wj ?? string.Empty, "Lieferanten.xml"));

        /// <summary>The postings of the account sheet between its from and to dates.</summary>
        public DataSet GetKontobuchungen(structAuslesenIRW kontoblatt)
        {
            var all = Read(Path.Combine(Folder(kontoblatt.DataPath), kontoblatt.Wj ?? string.Empty, "Buchungen.xml"));
            var result = all.Clone();

            // The screen notes per posting why its digital receipt cannot be taken (none yet).
            if (!result.Tables[0].Columns.Contains("DigiBelegError"))
            {
                result.Tables[0].Columns.Add("DigiBelegError", typeof(int)).DefaultValue = 0;
            }

            foreach (DataRow row in all.Tables[0].Rows)
            {
                DateTime date;
                bool inPeriod = DateTime.TryParse(Convert.ToString(row["Belegdatum"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    && (kontoblatt.Von == DateTime.MinValue || date >= kontoblatt.Von.Date)
                    && (kontoblatt.Bis == DateTime.MinValue || date <= kontoblatt.Bis.Date);
                if (inPeriod && (string.IsNullOrEmpty(kontoblatt.Kontoblatt) || Convert.ToString(row["KontoNr"], CultureInfo.InvariantCulture) == kontoblatt.Kontoblatt))
                {
                    result.Tables[0].ImportRow(row);
                }
            }

            return result;
        }

        public int GetSachkontenExtendedLaengeFromSP(string wj, string dataPath)
        {
            var mandant = Read(Path.Combine(Folder(dataPath), wj ?? string.Empty, "Mandant.xml"));
            int length;
            return mandant.Tables[0].Rows.Count > 0 && int.TryParse(Convert.ToString(mandant.Tables[0].Rows[0]["SachkontenExtendedLaenge"], CultureInfo.InvariantCulture), out length) ? length : 0;
        }

        private static string Folder(string dataPath)
        {
            string folder = string.IsNullOrEmpty(dataPath) ? ConfigurationManager.AppSettings["Torderel.Ixrenex.VVpro.IRWDataPath"] : dataPath;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("No IRW data folder: " + folder);
            }

            return folder;
        }

        private static DataSet Read(string file)
        {
            var set = new DataSet("IRW");
            if (File.Exists(file))
            {
                set.ReadXml(file, XmlReadMode.ReadSchema);
            }

            if (set.Tables.Count == 0)
            {
                set.Tables.Add("DataTable");
            }

            return set;
        }
    }
}
