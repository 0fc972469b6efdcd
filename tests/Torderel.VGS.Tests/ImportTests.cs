using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.DataExchange.Data;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// Job 2: an archive is imported into the database through TreeUpdater, ProcessUpdater and
    /// LinkUpdater: its folder and process become tree entries, its process a released process.
    /// </summary>
    public class ImportTests : IDisposable
    {
        private readonly string archive = Path.Combine(Path.GetTempPath(), "vgs-import-" + Guid.NewGuid().ToString("N") + ".zip");

        public void Dispose()
        {
            File.Delete(this.archive);
        }

        [Fact]
        public void ArchiveIsImportedAsNewTreeEntriesAndReleasedProcess()
        {
            var program = new VgsProgram();
            var uniqueId = "imp-" + Guid.NewGuid().ToString("N");
            var tree = ExchangeData.StoreReleasedProcess(program, uniqueId, "Umsatzsteuer");
            using (var exporter = new Exporter(this.archive, program.BusinessController))
            {
                exporter.Export(tree, false);
            }

            // The archive comes from another installation: its process is not in this database.
            VgsDatabase.Mysql(VgsDatabase.Database, "DELETE FROM vorlage WHERE UniqueID = '" + uniqueId + "';");

            using (var importer = new Importer(this.archive, program.BusinessController, true))
            {
                var items = new ImporterItems(importer);
                Assert.True(items.All(i => i.NewlyCreated && i.Importable));
                items.Single(i => i.UniqueID == uniqueId).Release = true;

                Assert.True(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
            }

            var stored = program.BusinessController.DataController.GetProcessDescriptors(new List<string> { uniqueId });
            Assert.Equal(1, stored.Max(d => d.Status));
            var process = program.BusinessController.DataController.GetProcess(stored.First().ProcessID, 0, false);
            Assert.Equal(
                new[] { "Belege anfordern", "Kontoauszuege pruefen", "Abschluss erstellen" },
                process.ActivitiesBase.Where(a => a.ActivityType == ActivityType.Container).Select(a => a.ActivityName));

            var dbTree = program.BusinessController.DataController.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>());
            var processEntry = dbTree.Single(t => t.ProcessUniqueID == uniqueId);
            Assert.Equal(process.Version, processEntry.ProcessVersionReleased);
            Assert.Equal("Ordner", dbTree.GetParent(processEntry).TreeEntryName);
        }
    }
}
