/*
 * Drives data path management through the in-process DataPathManagementBridge. The bridge methods
 * return string arrays: the first element holds the status, where "0" means success, and the last
 * holds the new index or id. Tests parse those indexes to chain calls (create, map to an id, add a
 * selection entry, delete), and each test that creates a path also deletes it together with its
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.ConfigDB.BusinessLogic;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>Data path management in process (DataPathManagementBridge).</summary>
    public class DataPathTests
    {
        private const string ComponentId = "K0000127";

        /// <summary>
        /// Removes any existing K0000127 and re-adds it as a standalone component with the single
        /// data category "Data".
        /// </summary>
        private static IConfigComponent PrepareComponent()
        {
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            if (db.GetComponents().Any(c => c.ComponentId == ComponentId))
            {
                db.RemoveComponent(ComponentId);
            }
            IConfigComponent component = db.AddComponent(ComponentId, "01.00");
            component.SetInstallType(ConfigInstallType.Standalone, string.Empty);
            component.AddDataCategory("Data", "Daten");
            return component;
        }

        [Fact]
        public void CreatedDataPathGetsAnIdThatMapsBackToThePath()
        {
            TestEnvironment.Init();
            PrepareComponent();
            string dir = Path.Combine(Path.GetTempPath(), "cdbtest_data_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var bridge = new DataPathManagementBridge();

            string description = "Testdaten " + Path.GetFileName(dir).Substring(13, 8);
            // The last element of the result is the new path's internal index as text.
            string[] created = bridge.CreateAvailDir(string.Empty, ComponentId, "Data", dir, description);
            // Converts that index into a data path id, again in the last element; the public API
            // then resolves this id back to the path.
            string[] dpId = bridge.GetDpId(string.Empty, ComponentId, "Data", long.Parse(created.Last()), false);

            try
            {
                IConfigAvailableDirectory found = ConfigDBFactory.CreateConfigDBInstance().GetAvailableDirectory(dpId.Last());
                Assert.Equal(dir, found.Path);
                Assert.Equal(description, found.Description);
            }
            finally
            {
                // RemoveComponent keeps a component's data paths: the test removes its own
                bridge.DeleteAvailDirByDirEntryEx(string.Empty, ComponentId, "Data", long.Parse(created.Last()), true, (long)ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles, 1);
            }
        }
    

        [Fact]
        public void DeletedDataPathIsRemovedFromDiskAndList()
        {
            TestEnvironment.Init();
            PrepareComponent();
            string dir = Path.Combine(Path.GetTempPath(), "cdbtest_data_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var bridge = new DataPathManagementBridge();
            // The index is taken from the end of the CreateAvailDir result, as in the test above.
            long index = long.Parse(bridge.CreateAvailDir(string.Empty, ComponentId, "Data", dir, "Wegwerf " + Path.GetFileName(dir).Substring(13, 8)).Last());
            // The files make the folder non-empty, so the delete has to remove files as well as
            // the folder.
            File.WriteAllText(Path.Combine(dir, "MANDANT.DAT"), "x");
            File.WriteAllText(Path.Combine(dir, "Kasse.mdf"), "db");

            // DeletePhysFolderAndFiles deletes the folder from disk as well as the list entry.
            string[] result = bridge.DeleteAvailDirByDirEntryEx(string.Empty, ComponentId, "Data", index, true, (long)ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles, 1);
            Assert.Equal("0", result[0]);

            Assert.False(Directory.Exists(dir));
            // The first two elements of the listing are skipped, so only the listed directories
            // are searched for the index.
            Assert.DoesNotContain(index.ToString(), bridge.GetAvailableDirectories(string.Empty, ComponentId, "Data").Skip(2));
        }

        [Fact]
        public void DataPathDeletedBySelectionEntryIsRemovedFromDisk()
        {
            TestEnvironment.Init();
            PrepareComponent();
            string dir = Path.Combine(Path.GetTempPath(), "cdbtest_data_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var bridge = new DataPathManagementBridge();
            long index = long.Parse(bridge.CreateAvailDir(string.Empty, ComponentId, "Data", dir, "Auswahl " + Path.GetFileName(dir).Substring(13, 8)).Last());
            // Registers the path as a selection entry for version 01.00; its number is the last
            // element of the result.
            long selEntry = long.Parse(bridge.AddNewSelDir(ComponentId, "Data", "01.00", ComponentId, string.Empty, index).Last());
            File.WriteAllText(Path.Combine(dir, "MANDANT.DAT"), "x");

            // Deletes through the selection entry rather than the index, with the same action that
            // removes the folder from disk.
            string[] result = bridge.DeleteAvailDirBySelEntry(ComponentId, "Data", "01.00", selEntry, true, (long)ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles, 1);
            Assert.Equal("0", result[0]);

            Assert.False(Directory.Exists(dir));
        }

        [Fact]
        public void MissingDataDirIsReportedAsTheMissingEntry()
        {
            TestEnvironment.Init();
            PrepareComponent();

            // The freshly prepared category has no data directory set.
            string[] result = new DataPathManagementBridge().GetDataCatListInfo(DataCatListInfo.DataDir, string.Empty, ComponentId);

            // The first element is the status, here 17, not a path.
            Assert.Equal("17", result[0]);
        }

        [Fact]
        public void UnknownDataPathIdIsAnError()
        {
            TestEnvironment.Init();
            // A random GUID in upper case names no path; reading Path forces the lookup that
            // throws.
            Assert.Throws<ConfigException>(() => ConfigDBFactory.CreateConfigDBInstance().GetAvailableDirectory(Guid.NewGuid().ToString().ToUpperInvariant()).Path.ToString());
        }
    }
}
