/*
 * Exercises two paths of the configuration database's business logic. The first test puts a
 * database server into the shared business-logic type catalog. It then asks the data-path bridge
 * to delete a directory together with its files. That server keeps its databases attached, so the
 * delete has to report failure and leave the database file in place. The other tests rebuild the
 * machine-specific views, check which migration-state entries survive, and expect an unsupported
 * location to be refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>The business logic's seams, filled through IInjectedDefinitions.</summary>
    public class SeamTests
    {
        /// <summary>
        /// GetDefinition&lt;T&gt; returns the held object when it is a T, and default(T) otherwise
        /// (null for interfaces). This lets one object that implements several seam interfaces fill
        /// all of them.
        /// </summary>
        private sealed class Injected : IInjectedDefinitions
        {
            private readonly object definition;

            public Injected(object definition)
            {
                this.definition = definition;
            }

            public T GetDefinition<T>()
            {
                return definition is T ? (T)definition : default(T);
            }
        }

        /// <summary>A database server that keeps its databases (they stay attached).</summary>
        private sealed class RefusingDatabaseServer : IDetachAndDeleteDbs, IDeleteDbsResult, IDetachDbsResult
        {
            /// <summary>
            /// Records every root path passed to Detach or Delete, in call order; the test needs it
            /// non-empty as proof that the seam was used. Both methods return this object, so the
            /// properties below act as the detach and delete results.
            /// </summary>
            public List<string> Calls = new List<string>();

            public IDetachDbsResult Detach(string rootPath) { Calls.Add(rootPath); return this; }

            public IDeleteDbsResult Delete(string rootPath) { Calls.Add(rootPath); return this; }

            /// <summary>
            /// Finds the .mdf file the test writes. Every other answer is fixed: one database
            /// found, none detached, and the same database reported as neither detached nor
            /// deleted.
            /// </summary>
            public IReadOnlyCollection<string> FindAllDatabase(string rootPath) { return Directory.GetFiles(rootPath, "*.mdf"); }

            public int NumberOfFoundDatabase { get { return 1; } }

            public IReadOnlyCollection<string> DatabaseNotDeleted { get { return new[] { "Kasse" }; } }

            public int NumberOfDetachedDatabase { get { return 0; } }

            public IReadOnlyCollection<string> DatabaseNotDetached { get { return new[] { "Kasse" }; } }

            public bool WasSuccessful { get { return false; } }
        }

        [Fact]
        public void DataPathStaysWhenTheDatabaseServerKeepsItsDatabases()
        {
            TestEnvironment.Init();
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            // The component may already be present, so it is added with its data category only
            // when missing.
            if (!db.GetComponents().Any(c => c.ComponentId == "K0000128"))
            {
                IConfigComponent component = db.AddComponent("K0000128", "01.00");
                component.SetInstallType(ConfigInstallType.Standalone, string.Empty);
                component.AddDataCategory("Data", "Daten");
            }
            string dir = Path.Combine(Path.GetTempPath(), "cdbtest_data_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Kasse.mdf"), "db");
            var bridge = new DataPathManagementBridge();
            // The prefix cdbtest_data_ has 13 characters, so Substring(13, 8) takes the first
            // eight hex digits of the GUID and gives each run its own description. The last string
            // that CreateAvailDir returns is parsed as the new entry's index.
            long index = long.Parse(bridge.CreateAvailDir(string.Empty, "K0000128", "Data", dir, "Seam " + Path.GetFileName(dir).Substring(13, 8)).Last());

            var server = new RefusingDatabaseServer();
            BusinessLogicTypeCatalog.AddOrInitializeCatalog(new Injected(server));
            try
            {
                string[] result = bridge.DeleteAvailDirByDirEntryEx(string.Empty, "K0000128", "Data", index, true, (long)ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles, 1);

                Assert.NotEqual("0", result[0]);
                Assert.NotEmpty(server.Calls);
                Assert.True(File.Exists(Path.Combine(dir, "Kasse.mdf")));
            }
            finally
            {
                // The catalog is shared, so it is reinitialized before the cleanup delete below,
                // which then no longer runs through the refusing server.
                BusinessLogicTypeCatalog.InitializeInstance();
                // RemoveComponent keeps a component's data paths: the test removes its own
                bridge.DeleteAvailDirByDirEntryEx(string.Empty, "K0000128", "Data", index, true, (long)ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles, 1);
            }
        }
    

        [Fact]
        public void RebuildingTheMachineViewsResetsTheMigrationState()
        {
            TestEnvironment.Init();
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            IConfigKey state = intern.GetRootLocal().GetKey(@"AdditionalInfos\ConfigDB");
            state.GetEntry("DbVersion").Value = "Kdb.pro V5";
            state.GetEntry("Stale").Value = "alt";

            intern.RebuildViews(MigrationSource.MachineSpecificLocation, null);

            // A fresh intern instance reads the key again after the rebuild instead of reusing the
            // object changed above.
            IConfigKey after = ConfigDBFactory.CreateConfigDBInternInstance().GetRootLocal().GetKey(@"AdditionalInfos\ConfigDB");
            Assert.False(after.ExistsEntry("Stale"));
            Assert.Equal("Kdb.pro V5", after.GetEntry("DbVersion").Value);
            Assert.True(after.ExistsEntry("MigrationDateTimeEnd"));
        }

        [Fact]
        public void ViewsOfAnUnsupportedLocationAreRefused()
        {
            TestEnvironment.Init();
            Assert.Throws<ConfigException>(() => ConfigDBFactory.CreateConfigDBInternInstance().RebuildViews(MigrationSource.PublicLocation, null));
        }
    }
}
