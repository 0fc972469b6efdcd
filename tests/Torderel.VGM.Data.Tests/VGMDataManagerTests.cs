/*
 * Integration tests that drive a VgmProgram's VGM data manager against the shared test database.
 * They cover consultation cases and their numbering, calculations that are written, overwritten,
 * listed and deleted, and the contract-lock probe and lock-id lookups on the lock table. Each test
 * creates its own program, and the case test uses a fresh client GUID, so its rows do not mix with
 * other runs' rows. Raw SQL through VgmDatabase.Mysql checks stored values and sets up lock rows
 * directly. Being in one xUnit collection keeps these tests from running in parallel against the
 * database.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Data;
using Torderel.IXRENEX.Data;
using Xunit;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>VGMDataManager — consultation cases, calculations and locks on MariaDB.</summary>
    [Collection(VgmDatabaseCollection.Name)]
    public class VGMDataManagerTests
    {
        [Fact]
        public void NewConsultationCase_TakesCalculations_ThatAreWrittenOverwrittenAndDeleted()
        {
            using (var program = new VgmProgram())
            {
                IVGMDataManager manager = program.VgmDataManager;
                Guid client = Guid.NewGuid();
                // The program context and the manager both carry the client. The reads and writes
                // below select by it, so both get the same fresh GUID.
                program.Context.ClientGuid = client;
                manager.MdtGuid = client;
                manager.AnwSpezMdtNummer = 4711;
                Assert.Equal(0, manager.GetAnzahlBeratungsanlaesseZuMdtGuid());
                // With no cases stored yet, the next case number is 1.
                Assert.Equal(1L, manager.GetIdBeratungsanlassZuMdtGuid());

                // Case numbers 7 and then 3 are written out of order, which shows how the next
                // number is derived.
                manager.WriteAngabenBeratungsanlassNeu(CaseRow(7));
                manager.WriteAngabenBeratungsanlassNeu(CaseRow(3));
                Assert.Equal(2, manager.GetAnzahlBeratungsanlaesseZuMdtGuid());
                // max + 1, not count + 1
                Assert.Equal(8L, manager.GetIdBeratungsanlassZuMdtGuid());
                // The case is read back through the general data manager. It starts with status
                // angelegt, and its internal id becomes the context's current case, which the
                // calculation calls below attach to.
                IBeratungsanlass fall = program.DataManager.ReadAngabenBeratungsanlassBySddMandantGuid(client).Single(b => b.IdBeratungsanlass == 7);
                Assert.Equal("angelegt", fall.BeratungsanlassStatus);
                program.Context.IdBeratungsanlassIntern = fall.IdBeratungsanlassIntern;

                // An id of -1 asks for a new calculation, and the returned key is positive. The
                // XML string is the stored input value set that GetBerechnungZuBeratungsanlass
                // returns.
                int id = manager.WriteBerechnungZuMdt(-1, "VGM", "Übertragung Hof", "Notiz", null, "Erika", "Muster", "<werte a=\"1\"/>", 2024);
                Assert.True(id > 0);
                Assert.Equal("<werte a=\"1\"/>", manager.GetBerechnungZuBeratungsanlass(id));
                // An unknown id such as 0 yields an empty string, not null.
                Assert.Equal(string.Empty, manager.GetBerechnungZuBeratungsanlass(0));
                IDokumenteBerechnungenZuBeratungsanlass listed = program.DataManager.ReadDokumenteBerechnungenBySddMandantGuidIdBeratungsanlass(client, fall.IdBeratungsanlassIntern).Single();
                Assert.Equal("Übertragung Hof", listed.Bezeichnung);
                Assert.Equal((short)2024, listed.Kalenderjahr);
                // A new calculation is listed with status IA and is stored with MdtNummer -1,
                // which is checked in the table itself.
                Assert.Equal("IA", listed.BerechnungenStatus);
                Assert.Equal("-1", VgmDatabase.Mysql(VgmDatabase.Database, "SELECT MdtNummer FROM Berechnungen WHERE IdAblage = " + id));

                // The views of the screens: the client's cases and the case's calculations.
                DataTable faelle = manager.GetAngabenBeratungsanlaesseNeuDS().Tables["BeratungsanlassNeu"];
                // The case list keeps the order 7, 3, so it is not sorted by number. Every row
                // carries the case name Fall1.
                Assert.Equal(new[] { 7, 3 }, faelle.Rows.Cast<DataRow>().Select(r => (int)r["IdBeratungsanlass"]));
                Assert.All(faelle.Rows.Cast<DataRow>(), r => Assert.Equal("Fall1", r["FallBezeichnung"]));
                // Column 3 of the single-case view holds the next case number, 8 here.
                Assert.All(manager.GetAngabenBeratungsanlassNeuDS().Tables["BeratungsanlassNeu"].Rows.Cast<DataRow>(), r => Assert.Equal(8L, r[3]));
                DataRow berechnung = manager.GetDokumenteBerechnungenDS().Tables["VBXAblage"].Rows.Cast<DataRow>().Single();
                Assert.Equal(id, berechnung["IdAblage"]);
                Assert.Equal("Notiz", berechnung["Notiz"]);
                var gelesen = new DataSet();
                // The XML carries its own schema, so ReadSchema restores typed columns and
                // Kalenderjahr reads back as a short.
                gelesen.ReadXml(new System.IO.StringReader(manager.GetDokumenteBerechnungenXml()), XmlReadMode.ReadSchema);
                DataRow ausXml = gelesen.Tables["VBXAblage"].Rows.Cast<DataRow>().Single();
                Assert.Equal("Übertragung Hof", ausXml["Bezeichnung"]);
                Assert.Equal((short)2024, ausXml["Kalenderjahr"]);
                Assert.Equal("VGM", ausXml["DokTyp"]);

                // Overwriting keeps the key and the name, replaces the input values.
                Assert.Equal(id, manager.WriteBerechnungZuMdt(id, "VGM", "anderer Name", "n", "12", "a", "b", "<werte a=\"2\"/>", 2025));
                Assert.Equal("<werte a=\"2\"/>", manager.GetBerechnungZuBeratungsanlass(id));
                Assert.Equal("Übertragung Hof", program.DataManager.ReadSingleAblage(id).Bezeichnung);

                // Another client's case does not see the calculation.
                program.Context.ClientGuid = Guid.NewGuid();
                // The same case and calculation under a different client GUID give null, so the
                // lookup is scoped by client. The original client is restored afterwards.
                Assert.Null(program.DataManager.ReadBerechnungFuerBeratungsanlass(program.Context.ClientGuid, fall.IdBeratungsanlassIntern, id));
                program.Context.ClientGuid = client;

                // After deletion, both the stored row and the case-scoped lookup return null.
                manager.DeleteBerechnung(id);
                Assert.Null(program.DataManager.ReadSingleAblage(id));
                Assert.Null(program.DataManager.ReadBerechnungFuerBeratungsanlass(client, fall.IdBeratungsanlassIntern, id));
            }
        }

        [Fact]
        public void ContractLock_IsReportedOnlyWhileSomeoneElseHoldsIt()
        {
            // two programs on one database: the lock table shows one program's lock to the other
            using (var program = new VgmProgram())
            using (var other = new VgmProgram())
            {
                program.Context.ClientGuid = Guid.NewGuid();
                IVGMDataManager manager = program.VgmDataManager;

                // Application part 12 and contract 500 end up in the lock columns AnwendTeilID and
                // Begriff1, as the row check further down shows.
                Assert.False(manager.IsVertragAccessLocked(12, 500));
                // The probe released its own lock again.
                Assert.False(manager.IsVertragAccessLocked(12, 500));

                var locking = other.Root.Services.Get<ILockingManager<ITorderelSqlConnection>>();
                var constraints = new LockingConstraints { ApplicationPartId = 12 };
                // Begriff1 carries the contract number and Begriff4 carries the probing program's
                // client GUID.
                constraints.AdditionalConstraints.Add("Begriff1", 500);
                constraints.AdditionalConstraints.Add("Begriff4", program.Context.ClientGuid.ToString());
                ILockingResult held = locking.AddLock("LOck", constraints);
                Assert.Equal(LockingResultType.Success, held.ResultType);
                // The stored row records user, workstation, part and contract, joined with | by
                // CONCAT_WS.
                Assert.Equal(Environment.UserName + "|" + Environment.MachineName + "|12|500", VgmDatabase.Mysql(null,
                    "SELECT CONCAT_WS('|', Benutzer, Arbeitsplatz, AnwendTeilID, Begriff1) FROM TORDEREL.u_LOCK_Sperren WHERE SperrID = " + held.AssignedLock.LockId));

                // Only the exact part and contract pair is reported as locked. Contract 501, or
                // part 13 with contract 500, is free.
                Assert.True(manager.IsVertragAccessLocked(12, 500));
                Assert.False(manager.IsVertragAccessLocked(12, 501));
                Assert.False(manager.IsVertragAccessLocked(13, 500));
                // Asking for the same lock from the first program conflicts with exactly the other
                // program's lock, identified by its id and workstation name.
                ILock conflict = Assert.Single(program.Root.Services.Get<ILockingManager<ITorderelSqlConnection>>().AddLock("LOck", constraints).ConflictingLocks);
                Assert.Equal(held.AssignedLock.LockId, conflict.LockId);
                Assert.Equal(Environment.MachineName, conflict.WorkStationName);

                // RemoveLock returns the number of locks removed, which is 1 here.
                Assert.Equal(1, locking.RemoveLock("LOck", held.AssignedLock));
                Assert.False(manager.IsVertragAccessLocked(12, 500));
                // the locks still held end with the other program (its root work item)
                Assert.Equal(LockingResultType.Success, locking.AddLock("LOck", constraints).ResultType);
                // Disposing the other program's root releases the lock just taken, so the probe
                // reports false again without an explicit RemoveLock.
                other.Root.Dispose();
                Assert.False(manager.IsVertragAccessLocked(12, 500));
            }
        }

        [Fact]
        public void LockIds_AreReadFromTheLockTable()
        {
            using (var program = new VgmProgram())
            {
                // The random id falls in 900000 to 989999, which keeps the inserted row apart from
                // the lock ids the other tests receive.
                int sperrId = 900000 + new Random().Next(90000);
                VgmDatabase.Mysql(null, "INSERT INTO TORDEREL.u_LOCK_Sperren (SperrID, AnwendTeilID, Komponente) VALUES (" + sperrId + ", 42, 'LOck')");
                try
                {
                    // The next lock id is the table's current maximum plus one. The maximum is
                    // therefore read after the test's own insert.
                    int max = int.Parse(VgmDatabase.Mysql(null, "SELECT MAX(SperrID) FROM TORDEREL.u_LOCK_Sperren"), CultureInfo.InvariantCulture);
                    Assert.Equal(max + 1, program.VgmDataManager.GetNextSperrId());
                    Assert.Equal((int?)42, program.VgmDataManager.GetAnwendTeilId(sperrId));
                    // An id with no row yields null rather than an exception.
                    Assert.Null(program.VgmDataManager.GetAnwendTeilId(-5));
                }
                finally
                {
                    // The row is removed even when an assertion fails, because the lock table is
                    // shared by all tests of the run.
                    VgmDatabase.Mysql(null, "DELETE FROM TORDEREL.u_LOCK_Sperren WHERE SperrID = " + sperrId);
                }
            }
        }

        /// <summary>
        /// Builds a one-row table shaped like the new-case input: internal id 0, client number 4711
        /// (matching the manager's setting), a client name and the given case number, stored as a
        /// long.
        /// </summary>
        private static DataRow CaseRow(int caseNumber)
        {
            var table = new DataTable("BeratungsanlassNeu") { Locale = CultureInfo.InvariantCulture };
            table.Columns.Add("IdBeratungsanlassIntern", typeof(int));
            table.Columns.Add("AnwSpezMdtNummer", typeof(int));
            table.Columns.Add("MdtName", typeof(string));
            table.Columns.Add("IdBeratungsanlass", typeof(long));
            return table.Rows.Add(0, 4711, "Muster", caseNumber);
        }
    }
}
