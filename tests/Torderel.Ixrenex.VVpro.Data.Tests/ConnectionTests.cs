using System;
using System.Data.SqlClient;
using System.IO;
using Torderel.Framework.Data;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Data.Tests
{
    /// <summary>
    /// The connections the data layer rests on: connections by key (the TORDEREL connection from
    /// the configuration, the archive added by file path), and the personal data export,
    /// whose given FOR XML queries run over the SqlClient connection only.
    /// </summary>
    public class ConnectionTests
    {
        [Fact]
        public void ArchiveConnection_MustBeRemovedBeforeItIsAddedAgain_AndNamesTheDatabaseAfterTheFile()
        {
            var connections = new ConnectionManager();
            connections.AddNew("archive", "WV001500", "DATA", "/data/ArchivDatenbanken/vvpro_archiv_4711.mdf", "D_VVPRO_USER");

            Assert.Throws<ArgumentException>(() => connections.AddNew("archive", "WV001500", "DATA", "/data/other.mdf", "D_VVPRO_USER"));
            using (ITorderelSqlConnection archive = connections.Get("archive"))
            {
                var connection = (ITorderelDbConnection)archive;
                Assert.Equal("MySqlConnector", connection.ProviderName);
                Assert.Contains("Database=vvpro_archiv_4711", connection.ConnectionString, StringComparison.OrdinalIgnoreCase);
            }

            connections.Remove("archive");
            Assert.False(connections.ContainsKey("archive"));
            connections.AddNew("archive", "WV001500", "DATA", "/data/other.mdf", "D_VVPRO_USER");
            Assert.True(connections.ContainsKey("archive"));
        }

        [Fact]
        public void ConnectionWithoutProvider_IsASqlClientConnection()
        {
            var connections = new ConnectionManager();
            connections.AddNew(new ConnectionConfiguration { Key = "sql", DatabasePathName = "Data Source=127.0.0.1,1;Initial Catalog=VVPRO;User ID=u;Password=p" });

            using (ITorderelSqlConnection connection = connections.Get("sql"))
            {
                Assert.IsType<SqlConnection>(connection.Connection);
                Assert.Equal("VVPRO", connection.Connection.Database);
            }
        }

        [Fact]
        public void PersonalDataExport_RunsItsForXmlQueriesOnlyOverSqlClient()
        {
            using (var program = new VVproProgram())
            {
                program.NewCurrentClient(201);
                string file = Path.Combine(Path.GetTempPath(), "vvpro-persdata-" + Guid.NewGuid() + ".xml");

                // The TORDEREL connection of the tests is MariaDB: the export stops before it
                // writes anything, instead of sending SQL Server's FOR XML to another server.
                Assert.Throws<NotSupportedException>(() => program.DataManager.WritePersDataToXmlFile(file, "201", "2019"));
                Assert.False(File.Exists(file));
            }
        }
    }
}
