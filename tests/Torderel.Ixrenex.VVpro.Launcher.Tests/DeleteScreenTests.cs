/*
 * Drives the launcher's German user interface against the VVpro MySQL database to delete receipts
 * and VAT refund applications from their overviews. Each test makes its rows with a random Mandant
 * number, starts the program and picks delete from a row's context menu. It then answers or closes
 * the confirmation and counts the rows in the database. It waits or polls before counting, because
 * the program may still be at work when the answer returns. The finally blocks stop the program
 * whether or not an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>Deleting from the overviews, as a (German) user would: the question of the message data file, answered.</summary>
    public class DeleteScreenTests
    {
        [Fact]
        public void ReceiptsOverviewsDeleteAsksAndDeletesTheReceiptOnYes()
        {
            VVproDatabase.EnsureCreated();
            // Random number from 1000 to 99998, which keeps one run's Mandant and reference
            // numbers apart from other runs' in the shared database.
            int mandant = new Random().Next(1000, 99999);
            // Uses the built launcher's config, four directories above the test's base directory,
            // instead of StartGerman, so this test does the start and the Mandant lookup itself.
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2024", "Mandant=" + mandant, "Berater=4711");
                // The program registers the Mandant on start; its row is found by the ClientGuid
                // passed in, and its IdMandant ties the receipt below to it.
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                // Inserted after start; the filter click below loads the overview, so the new
                // receipt is listed.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2024-03-01')");
                program.MouseClick("NavigationView", ActionKeys.Filter_Belege_Alle);
                Assert.Contains("RE-" + mandant, program.Texts("BelegDarstellungView", "RE-" + mandant));

                // No keeps the receipt.
                program.ContextMenu("BelegDarstellungView", "gridBelegUebersicht", "RE-" + mandant, "VVpro.Beleg.Delete");
                // No comes first: after half a second the receipt must still be there, with a
                // count of 1.
                Assert.Contains("Belege löschen?", program.Answer(DialogResult.No));
                System.Threading.Thread.Sleep(500);
                Assert.Equal("1", VVproDatabase.Mysql("SELECT COUNT(*) FROM u_vsa_VVBeleg WHERE IdMandant = " + id));

                // Yes deletes it.
                program.ContextMenu("BelegDarstellungView", "gridBelegUebersicht", "RE-" + mandant, "VVpro.Beleg.Delete");
                Assert.Contains("Belege löschen?", program.Answer(DialogResult.Yes));
                string count = null;
                // count starts as null, so at least one query runs; it polls every 200 ms up to 25
                // times, about 5 s, and stops early once the count is 0.
                for (int i = 0; i < 25 && count != "0"; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    count = VVproDatabase.Mysql("SELECT COUNT(*) FROM u_vsa_VVBeleg WHERE IdMandant = " + id);
                }

                Assert.Equal("0", count);
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ReceiptsOverviewsDeleteOfASentAndAnUnsentReceiptStopsWhenTheQuestionIsClosed()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // Two statements in one call: RE has a SentDateTime and counts as sent, RF has
                // none.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate, SentDateTime) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01', '2019-04-02 10:00:00');" +
                    "INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RF-" + mandant + "', 'AT', '2019-03-01')");
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "RF-" + mandant);

                // A sent and an unsent receipt chosen: the question closed deletes neither.
                program.ContextMenu("BelegDarstellungView", "gridBelegUebersicht", "RE-" + mandant, "VVpro.Beleg.Delete", "RF-" + mandant);
                // The question is closed rather than answered; 1.5 s later both receipts must
                // remain.
                Assert.Contains("Unter den gewählten Belegen sind gesendete Belege. Trotzdem löschen?", program.CloseMessage());
                System.Threading.Thread.Sleep(1500);
                Assert.Equal("2", VVproDatabase.Mysql("SELECT COUNT(*) FROM u_vsa_VVBeleg WHERE IdMandant = " + id));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void MainScreensContextMenuNamesItsEntriesAndDeletesTheApplicationOnYes()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            // The Mandant exists before start, with year 2019; LAST_INSERT_ID() in the same call
            // gives the application that Mandant's new IdMandant.
            VVproDatabase.Mysql("INSERT INTO u_vsa_Mandant (SddMandantGuid, Veranlagungsjahr, Beraternummer, Mandantennummer) VALUES ('" + guid + "', '2019', 4711, " + mandant + ");" +
                "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber) VALUES (LAST_INSERT_ID(), 'AT', 'Erstantrag', 'A-" + mandant + "')");
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                // ContextMenu returns the entry's label, which is checked before the delete
                // question is answered with Yes.
                Assert.Equal("Antrag ohne Belege löschen", program.ContextMenu("AntragDarstellungView", "gridAntragsUebersicht", "A-" + mandant, "VVpro.Antrag.Delete.OhneBelege"));
                Assert.Contains("Anträge löschen?", program.Answer(DialogResult.Yes));
                // IF yields NULL while any matching row remains, so the only value that can come
                // back is '0', once the application is gone.
                Assert.Equal("0", VVproDatabase.Awaited("SELECT IF(COUNT(*) = 0, '0', NULL) FROM u_vsa_VATRefundApplication WHERE ReferenceNumber = 'A-" + mandant + "'"));
                // The overview no longer lists the application; its texts are read once "Neuen
                // Antrag erfassen" shows.
                Assert.DoesNotContain("A-" + mandant, program.Texts("AntragDarstellungView", "Neuen Antrag erfassen"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void MainScreensDeleteOfASentApplicationStopsOnCancel()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            // A is sent and B is not; B looks its Mandant up by guid rather than by
            // LAST_INSERT_ID(), which the insert before it can change.
            VVproDatabase.Mysql("INSERT INTO u_vsa_Mandant (SddMandantGuid, Veranlagungsjahr, Beraternummer, Mandantennummer) VALUES ('" + guid + "', '2019', 4711, " + mandant + ");" +
                "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber, SentDateTime) VALUES (LAST_INSERT_ID(), 'AT', 'Erstantrag', 'A-" + mandant + "', '2019-04-02 10:00:00');" +
                "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber) SELECT IdMandant, 'AT', 'Erstantrag', 'B-" + mandant + "' FROM u_vsa_Mandant WHERE SddMandantGuid = '" + guid + "'");
            var program = ScreenTests.StartGerman(guid, mandant, out _);
            try
            {
                // A sent and an unsent application chosen: Cancel deletes neither.
                program.ContextMenu("AntragDarstellungView", "gridAntragsUebersicht", "A-" + mandant, "VVpro.Antrag.Delete.OhneBelege", "B-" + mandant);
                // Cancel on the sent-applications question; 1.5 s later both A and B must still
                // exist.
                Assert.Contains("Unter den gewählten Anträgen sind gesendete Anträge.", program.Answer(DialogResult.Cancel));
                System.Threading.Thread.Sleep(1500);
                Assert.Equal("2", VVproDatabase.Mysql("SELECT COUNT(*) FROM u_vsa_VATRefundApplication WHERE ReferenceNumber IN ('A-" + mandant + "', 'B-" + mandant + "')"));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}
