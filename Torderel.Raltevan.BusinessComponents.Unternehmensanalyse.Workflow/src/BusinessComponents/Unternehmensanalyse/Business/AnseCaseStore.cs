using System;
using System.Configuration;
using System.Data;
using System.IO;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The cases (Fälle) of the company analysis and their periods, kept as a data set in the
    /// analysis' data folder (appSettings "Torderel.Raltevan.Unternehmensanalyse.DataPath", relative to the
    /// program's folder or rooted; by default the user's local application data).
    /// </summary>
    internal static class AnseCaseStore
    {
        public const string DataPathSetting = "Torderel.Raltevan.Unternehmensanalyse.DataPath";
        private const string FileName = "Faelle.xml";
        private static readonly object Sync = new object();

        public static string DataPath
        {
            get
            {
                string path = ConfigurationManager.AppSettings[DataPathSetting];
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Torderel", "Raltevan", "Unternehmensanalyse");
                }
                else if (!Path.IsPathRooted(path))
                {
                    // A relative setting is taken relative to the program's folder.
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        private static DataSet CreateSchema()
        {
            var data = new DataSet("Unternehmensanalyse");
            DataTable faelle = data.Tables.Add("Faelle");
            faelle.Columns.Add("Fallnummer", typeof(int));
            faelle.Columns.Add("Mandant", typeof(int));
            faelle.Columns.Add("Klient", typeof(int));
            faelle.Columns.Add("KlientName", typeof(string));
            faelle.Columns.Add("Bilanzjahr", typeof(int));
            faelle.PrimaryKey = new[] { faelle.Columns["Fallnummer"] };
            DataTable zeitraeume = data.Tables.Add("Zeitraeume");
            zeitraeume.Columns.Add("Id", typeof(int));
            zeitraeume.Columns.Add("DateFrom", typeof(int));
            zeitraeume.Columns.Add("DateTo", typeof(int));
            zeitraeume.Columns.Add("HiLoKey", typeof(int));
            zeitraeume.Columns.Add("Customizing", typeof(int));
            zeitraeume.Columns.Add("Bezeichnung", typeof(string));
            zeitraeume.Columns.Add("Dialog", typeof(int));
            // for a period taken over from the accounting (IRW): the state of the accounting it shows ("actuality;text")
            zeitraeume.Columns.Add("IrwTimestamp", typeof(string));
            zeitraeume.PrimaryKey = new[] { zeitraeume.Columns["Id"] };
            DataTable einstellungen = data.Tables.Add("Einstellungen");
            einstellungen.Columns.Add("Schluessel", typeof(string));
            einstellungen.Columns.Add("Wert", typeof(string));
            einstellungen.PrimaryKey = new[] { einstellungen.Columns["Schluessel"] };
            return data;
        }

        /// <summary>Reads the store, runs the change on it and writes it back.</summary>
        public static T Change<T>(Func<DataSet, T> change)
        {
            lock (Sync)
            {
                DataSet data = Read();
                T result = change(data);
                data.WriteXml(Path.Combine(DataPath, FileName), XmlWriteMode.WriteSchema);
                return result;
            }
        }

        public static DataSet Read()
        {
            lock (Sync)
            {
                DataSet data = CreateSchema();
                string file = Path.Combine(DataPath, FileName);
                if (File.Exists(file))
                {
                    data.ReadXml(file, XmlReadMode.ReadSchema);
                }
                return data;
            }
        }
    }
}
