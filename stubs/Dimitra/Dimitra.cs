// Stand-in for the data conversion tool "Dimitra" (the native starter DVDtStarter3U.dll and its
// transformation engine, not part of this source tree) behind Torderel.Framework.Data.IDimitra. It does
// the conversion itself: it reads the instructions of XmlFile and runs them against the data path's
// database, step by step from the version in ConditionString up to CompareVersion.
//
// Instruction file (e.g. DimitraData.xml beside the program):
//   <DimitraData versionTable="TORDEREL.u_dgp_verwaltung_komponente" versionName="VVPRO_Version" user="D_VVPRO_USER">
//     <Step from="005" to="006"><Sql>ALTER TABLE ...</Sql></Step> ...
//   </DimitraData>
// ConditionString is "<data version>|<database file name>" (e.g. "005|vvpro.mdf"); the database is the
// file in DatapathName, reached through the connection manager (a file name names a database on the
// configured server). Each step runs its statements in one transaction and then stores its "to"
// version in the version table.
namespace Torderel.Stubs.Dimitra
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Torderel.Framework.Data;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;

    [Service(typeof(IDimitra))]
    public class Dimitra : IDimitra
    {
        private readonly IConnectionManager connectionManager;

        [InjectionConstructor]
        public Dimitra([ServiceDependency] IConnectionManager connectionManager)
        {
            this.connectionManager = connectionManager;
        }

        public string Caption { get; set; }

        public string InfoText { get; set; }

        public string TorderelComponentId { get; set; }

        public string CompareVersion { get; set; }

        public string DataCategory { get; set; }

        public string DatapathName { get; set; }

        public string XmlFile { get; set; }

        public bool DisableCancel { get; set; }

        public string LogPath { get; set; }

        public bool UseVC9Runtime { get; set; }

        public string ConditionString { get; set; }

        /// <summary>The lines of the last run's log.</summary>
        public IList<string> Log { get; } = new List<string>();

        public DimitraErrorCode ExecuteWithLogFileViewer()
        {
            this.Log.Clear();
            DimitraErrorCode result;
            try
            {
                result = this.Run();
            }
            catch (Exception ex) when (ex is DbException || ex is IOException || ex is InvalidOperationException || ex is System.Xml.XmlException)
            {
                this.Write("Error: " + ex.Message);
                result = DimitraErrorCode.Error;
            }

            this.SaveLog();
            return result;
        }

        private DimitraErrorCode Run()
        {
            if (string.IsNullOrEmpty(this.XmlFile) || !File.Exists(this.XmlFile) || string.IsNullOrEmpty(this.ConditionString) || string.IsNullOrEmpty(this.CompareVersion))
            {
                this.Write("Invalid configuration: instruction file " + this.XmlFile + ", condition " + this.ConditionString);
                return DimitraErrorCode.InvalidConfiguration;
            }

            string[] condition = this.ConditionString.Split('|');
            string version = condition[0];
            string databaseFile = condition.Length > 1 ? condition[1] : string.Empty;
            XElement instructions = XDocument.Load(this.XmlFile).Root;
            string versionTable = (string)instructions.Attribute("versionTable");
            string versionName = (string)instructions.Attribute("versionName");
            List<XElement> steps = instructions.Elements("Step").ToList();

            string key = this.connectionManager.AddNewGenerateKey(Path.Combine(this.DatapathName ?? string.Empty, databaseFile), (string)instructions.Attribute("user") ?? string.Empty);
            try
            {
                using (DbConnection connection = ((ITorderelDbConnection)this.connectionManager.Get(key)).CreateDbConnection())
                {
                    connection.Open();
                    while (string.Compare(version, this.CompareVersion, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        string from = version;
                        XElement step = steps.FirstOrDefault(s => string.Equals((string)s.Attribute("from"), from, StringComparison.OrdinalIgnoreCase));
                        if (step == null)
                        {
                            this.Write("No transformation leads from version " + version + " towards " + this.CompareVersion + ".");
                            return DimitraErrorCode.Error;
                        }

                        string to = (string)step.Attribute("to");
                        this.Write("Transformation " + version + " -> " + to);
                        using (DbTransaction transaction = connection.BeginTransaction())
                        {
                            foreach (XElement sql in step.Elements("Sql").Where(s => !string.IsNullOrWhiteSpace(s.Value)))
                            {
                                Execute(connection, transaction, sql.Value, null, null);
                            }

                            Execute(connection, transaction, "UPDATE " + versionTable + " SET version = @version WHERE name = @name", to, versionName);
                            transaction.Commit();
                        }

                        version = to;
                    }
                }
            }
            finally
            {
                this.connectionManager.Remove(key);
            }

            this.Write("Data is at version " + version + ".");
            return DimitraErrorCode.DimitraErrorCodeOk;
        }

        private static void Execute(DbConnection connection, DbTransaction transaction, string sql, string version, string name)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = sql;
                if (version != null)
                {
                    AddParameter(command, "@version", version);
                    AddParameter(command, "@name", name);
                }

                command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(DbCommand command, string name, string value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = DbType.String;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        private void Write(string line)
        {
            this.Log.Add(DateTime.Now.ToString("s") + " " + line);
        }

        private void SaveLog()
        {
            if (!string.IsNullOrEmpty(this.LogPath))
            {
                Directory.CreateDirectory(this.LogPath);
                File.WriteAllLines(Path.Combine(this.LogPath, "Dimitra.log"), this.Log);
            }
        }
    }
}
