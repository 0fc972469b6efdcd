/*
 * Exercises the archive side of the data layer against the real databases. One test round-trips
 * records through the archive data manager. Two exercise the repair service, which finds clients
 * marked as archived in the main database that still hold data there and clears them. Each test
 * opens a VVproProgram and builds rows in both databases, either through the data managers or with
 * raw SQL via ArchiveInsert. Results are checked through the services and again with
 * VVproDatabase.Mysql queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;
using Torderel.Ixrenex.VVpro.ArchivRepair.Interface;
using Torderel.Ixrenex.VVpro.Interface;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Data.Tests
{
    /// <summary>
    /// The archive database through DataManagerTarget, and ArchivRepair finding archived
    /// clients whose data is still in the main database and repairing them.
    /// </summary>
    public class ArchiveTests
    {
        private const string ArchiveKey = "Torderel.Ixrenex.VVproArchiv";
        /// <summary>
        /// Relative to the program's active data path; the archive connection is registered with
        /// the combination, and the archived client in the main database stores this same relative
        /// path.
        /// </summary>
        private const string ArchivePath = "ArchivDatenbanken/" + VVproDatabase.ArchiveDatabase + ".mdf";

        [Fact]
        public void DataManagerTarget_WritesReadsAndDeletesInTheArchiveDatabase()
        {
            using (var program = new VVproProgram())
            {
                // The archive connection is registered the way ArchivRepair does it: by the
                // archive database's file path.
                var connections = program.Root.Services.Get<IConnectionManager>();
                connections.AddNew(ArchiveKey, "WV001500", "DATA", System.IO.Path.Combine(program.ActiveDataPath, ArchivePath), "D_VVPRO_USER");
                var archive = program.Root.Services.Get<IDataManagerArchivTarget>();

                var mandant = archive.CreateInstance<IMandant>();
                mandant.SddMandantGuId = Guid.NewGuid().ToString();
                mandant.Veranlagungsjahr = "2018";
                archive.WriteMandant(mandant);
                var application = archive.CreateInstance<IVATRefundApplication>();
                application.IdCountryIsoCode = "BE";
                // The archive manager's overload takes the client id explicitly, where the main
                // DataManager fills it from the current context.
                archive.WriteVATRefundApplication(application, new DateTime(2018, 5, 1), mandant.IdMandant);

                Assert.Equal(mandant.IdMandant, archive.ReadSingleVATRefundApplication(application.IdVatRefundApplication).IdMandant);
                Assert.Single(archive.ReadAntraegeFuerMandant(mandant.IdMandant));
                // The raw count in the archive database shows the row landed there and not in the
                // main database.
                Assert.Equal("1", VVproDatabase.Mysql(VVproDatabase.ArchiveDatabase,
                    "SELECT COUNT(*) FROM u_vsa_VATRefundApplication WHERE IdVATRefundApplication = " + application.IdVatRefundApplication));

                // The application is deleted before the client it refers to; the client read
                // afterwards must be null.
                archive.DeleteSingleVATRefundApplication(application);
                archive.DeleteSingleMandant(mandant);
                Assert.Null(archive.ReadSingleMandant(mandant.IdMandant));
            }
        }

        [Fact]
        public void ArchivRepair_FindsArchivedClientsLeftInTheMainDatabase_AndRepairsThem()
        {
            using (var program = new VVproProgram())
            {
                IDataManager main = program.DataManager;
                var repair = program.Root.Services.Get<IArchivRepair>();
                // A fresh Guid per run keeps this client's archive link unique, so rows left in
                // the shared databases by earlier runs cannot match it.
                string archiveGuid = Guid.NewGuid().ToString();

                // Main database: a client archived (archive Guid and path set) whose package,
                // application and receipt are still there.
                IMandant mandant = program.NewCurrentClient(401);
                mandant.ArchivConstraintGuId = archiveGuid;
                mandant.ArchivDatenbankRelativPfad = ArchivePath;
                main.WriteMandant(mandant);
                var package = main.CreateInstance<IVATRefundApplicationPackage>();
                main.WriteVATRefundApplicationPackage(package, new DateTime(2019, 6, 1));
                var application = main.CreateInstance<IVATRefundApplication>();
                application.IdCountryIsoCode = "NL";
                application.IdVatRefundApplicationPackage = package.IdVatRefundApplicationPackage;
                main.WriteVATRefundApplication(application, new DateTime(2019, 6, 1));
                var receipt = main.CreateInstance<IVVBeleg>();
                receipt.IdVatRefundApplication = application.IdVatRefundApplication;
                // The receipt hangs off the application, which hangs off the package, giving the
                // repair a full chain of rows to remove.
                main.WriteVVBeleg(receipt, null);
                // A client that is not archived is not reported.
                IMandant notArchived = program.NewCurrentClient(402);
                var otherApplication = main.CreateInstance<IVATRefundApplication>();
                main.WriteVATRefundApplication(otherApplication, null);

                // Archive database: the same client (same archive Guid) with a first application and
                // a correction that was sent with the first one's reference number in its package.
                int archiveClient = ArchiveInsert("INSERT INTO u_vsa_Mandant (SddMandantGuid, Veranlagungsjahr, ArchivConstraintGuid) VALUES ('" + mandant.SddMandantGuId + "', '2019', '" + archiveGuid + "')");
                // Parent and correction share the country, the reference number NL-REF-77, the
                // refund period and the initial Typ 'EA'. Only the later sent date and the package
                // link set the correction apart.
                int parent = ArchiveInsert("INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, ReferenceNumber, Typ, SentDateTime, RefundPeriod_Start, RefundPeriod_End) VALUES (" + archiveClient + ", 'NL', 'NL-REF-77', 'EA', '2019-02-01', '2019-01-01', '2019-03-31')");
                int correctionPackage = ArchiveInsert("INSERT INTO u_vsa_VATRefundApplicationPackage (IdMandant, PaketName, SentDateTime) VALUES (" + archiveClient + ", 'Korrektur', '2019-08-01')");
                // The package's XML blob contains the parent's reference number. Its bytes are
                // written as a 0x hex literal so the binary column receives them without string
                // quoting.
                ArchiveInsert("INSERT INTO u_vsa_VATRefundApplicationPackageBlob (IdVATRefundApplicationPackage, FileTyp, FileName, FileBinary) VALUES (" + correctionPackage + ", 'XML', 'k.xml', 0x" + Hex(Encoding.GetEncoding(28605).GetBytes("<Antrag><Ref>NL-REF-77</Ref></Antrag>")) + ")");
                int correction = ArchiveInsert("INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, ReferenceNumber, Typ, SentDateTime, RefundPeriod_Start, RefundPeriod_End, IdVATRefundApplicationPackage) VALUES (" + archiveClient + ", 'NL', 'NL-REF-77', 'EA', '2019-08-01', '2019-01-01', '2019-03-31', " + correctionPackage + ")");

                List<int> corrupt;
                // The list holds every reported client id; Contains is used rather than equality
                // because clients of other tests may also be reported.
                Assert.True(repair.CorruptArchiveInDatabes(main, out corrupt));
                Assert.Contains(mandant.IdMandant, corrupt);
                Assert.DoesNotContain(notArchived.IdMandant, corrupt);

                // NewCurrentClient(402) made the other client current, so the context is switched
                // back to the archived client before the repair.
                program.CurrentContext = new Context { InternalMandantId = mandant.IdMandant, SddMandantGuid = mandant.SddMandantGuId };
                Assert.True(repair.RepairCurruptArchive(main, mandant.IdMandant));

                // The archive's correction is marked as such and linked to its parent; the version
                // of the archive database was checked under the archive key.
                Assert.Equal("KA\t" + parent, VVproDatabase.Mysql(VVproDatabase.ArchiveDatabase,
                    "SELECT Typ, IdVATRefundApplicationParent FROM u_vsa_VATRefundApplication WHERE IdVATRefundApplication = " + correction));
                Assert.Contains(ArchiveKey, program.VersionChecks);

                // The main database holds nothing more of the client (the other client keeps its
                // data), and the repair's steps are logged there.
                Assert.Empty(main.ReadPaketeFuerMandant(mandant.IdMandant));
                Assert.Empty(main.ReadAntraegeFuerMandant(mandant.IdMandant));
                Assert.Empty(main.ReadBelegeFuerMandant(mandant.IdMandant));
                Assert.Single(main.ReadAntraegeFuerMandant(notArchived.IdMandant));
                // All three fields must match in one entry, so an unrelated log row of the same
                // client or the same kind does not satisfy the check.
                Assert.Contains(main.ReadAllLogs(), log => log.Ordnungsbegriff1 == "ArchivReparatur" && log.SddMandantGuId == mandant.SddMandantGuId && log.Beschreibung == "Hauptdatenbank bereinigt.");
                List<int> after;
                // The return value is ignored because other clients in the shared database may
                // still be reported; only this client must be gone.
                repair.CorruptArchiveInDatabes(main, out after);
                Assert.DoesNotContain(mandant.IdMandant, after);
            }
        }

        [Fact]
        public void ArchivRepair_CleansAPackageHoldingAnApplicationAndItsCorrection()
        {
            // A failing repair shows its exception: a double takes it, so that the test fails
            // instead of waiting on the dialog.
            IExceptionInfoService previous = ExceptionInfo.ExceptionInfoService;
            // Only ShowException is answered, returning null; any other member called on the
            // service throws NotSupportedException.
            ExceptionInfo.ExceptionInfoService = InterfaceDouble<IExceptionInfoService>.Create(new Dictionary<string, Func<object[], object>> { { "ShowException", args => null } });
            try
            {
                using (var program = new VVproProgram())
                {
                    IDataManager main = program.DataManager;
                    var repair = program.Root.Services.Get<IArchivRepair>();
                    string archiveGuid = Guid.NewGuid().ToString();

                    // Main database: an archived client whose package holds a first application and
                    // its correction; the archive database holds the client.
                    IMandant mandant = program.NewCurrentClient(403);
                    mandant.ArchivConstraintGuId = archiveGuid;
                    mandant.ArchivDatenbankRelativPfad = ArchivePath;
                    main.WriteMandant(mandant);
                    var package = main.CreateInstance<IVATRefundApplicationPackage>();
                    main.WriteVATRefundApplicationPackage(package, new DateTime(2019, 6, 1));
                    var parent = main.CreateInstance<IVATRefundApplication>();
                    parent.IdVatRefundApplicationPackage = package.IdVatRefundApplicationPackage;
                    main.WriteVATRefundApplication(parent, new DateTime(2019, 6, 1));
                    var correction = main.CreateInstance<IVATRefundApplication>();
                    correction.IdVatRefundApplicationPackage = package.IdVatRefundApplicationPackage;
                    // The correction points at the parent and both sit in the same package, so the
                    // cleanup must remove both applications and then the package.
                    correction.IdVatRefundApplicationParent = parent.IdVatRefundApplication;
                    main.WriteVATRefundApplication(correction, new DateTime(2019, 6, 1));
                    // The connection must be registered before the archive manager writes the
                    // client with the same SddMandantGuid and archive Guid.
                    program.Root.Services.Get<IConnectionManager>().AddNew(ArchiveKey, "WV001500", "DATA", System.IO.Path.Combine(program.ActiveDataPath, ArchivePath), "D_VVPRO_USER");
                    var archive = program.Root.Services.Get<IDataManagerArchivTarget>();
                    var archiveClient = archive.CreateInstance<IMandant>();
                    archiveClient.SddMandantGuId = mandant.SddMandantGuId;
                    archiveClient.Veranlagungsjahr = "2019";
                    archiveClient.ArchivConstraintGuId = archiveGuid;
                    archive.WriteMandant(archiveClient);

                    // No context switch here: the client created by NewCurrentClient(403) is still
                    // the current one.
                    Assert.True(repair.RepairCurruptArchive(main, mandant.IdMandant));
                    Assert.Empty(main.ReadAntraegeFuerMandant(mandant.IdMandant));
                    Assert.Empty(main.ReadPaketeFuerMandant(mandant.IdMandant));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see the original service
                // again.
                ExceptionInfo.ExceptionInfoService = previous;
            }
        }

        private static int ArchiveInsert(string insert)
        {
            // LAST_INSERT_ID runs in the same client session, so it returns this insert's id. It
            // is the only output row, because an INSERT prints nothing in batch mode. A failing
            // insert throws from Mysql before parsing.
            return int.Parse(VVproDatabase.Mysql(VVproDatabase.ArchiveDatabase, insert + "; SELECT LAST_INSERT_ID();"));
        }

        private static string Hex(byte[] bytes)
        {
            // Two uppercase digits per byte, so bytes 10 and 255 give "0AFF", which follows the 0x
            // prefix in the SQL literal.
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }
    }
}
