/*
 * Checks the copy entries of two overviews' context menus. For each, a sent record is seeded
 * directly in the database and the overview is opened. The test then picks the entry on the
 * record's row and waits for an unsent copy in the database. The overview must then list the
 * record twice under the same name.
 */
using System;
using System.Linq;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>Copying from the overviews' context menus, as a (German) user would.</summary>
    public class CopyScreenTests
    {
        [Fact]
        public void ReceiptsOverviewsCopyStoresTheSentReceiptAgainAsANewOneOfNoApplicationAndListsIt()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // Three chained inserts: LAST_INSERT_ID passes the application id to the receipt
                // and then the receipt id to its goods description. The receipt is seeded as sent
                // and bound to the application.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ) VALUES (" + id + ", 'AT', 'Erstantrag');" +
                    "INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate, VATAmount, IdVATRefundApplication, SentDateTime) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01', 20, LAST_INSERT_ID(), '2019-04-02 10:00:00');" +
                    "INSERT INTO u_vsa_GoodsDescription (IdVVBeleg, Code, SortPosition) VALUES (LAST_INSERT_ID(), '03.7', 0)");
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "RE-" + mandant);
                program.ContextMenu("BelegDarstellungView", "gridBelegUebersicht", "RE-" + mandant, "VVpro.Beleg.Copy");

                // The copy must have no application and no sent time but keep amount and goods
                // code. The amount 20 reads back as 20.000000 in the column's stored form.
                Assert.Equal("20.000000|03.7", VVproDatabase.Awaited("SELECT CONCAT_WS('|', b.VATAmount, g.Code) FROM u_vsa_VVBeleg b JOIN u_vsa_GoodsDescription g ON g.IdVVBeleg = b.IdVVBeleg WHERE b.IdMandant = " + id + " AND b.IdVATRefundApplication IS NULL AND b.SentDateTime IS NULL"));
                // Original and copy carry the same number, so it appears twice in the overview.
                Assert.Equal(2, program.Texts("BelegDarstellungView", "RE-" + mandant).Count(t => t == "RE-" + mandant));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void PackagesOverviewsDuplicateStoresANewUnsentPackageWithACopyOfItsApplicationAndListsIt()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // The package is seeded as sent, and its application is linked to it through
                // LAST_INSERT_ID.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VATRefundApplicationPackage (IdMandant, PaketName, SentDateTime) VALUES (" + id + ", 'Paket " + mandant + "', '2019-04-02 10:00:00');" +
                    "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, Gueltig_ab, IdApplicant, IdRepresentative, IdVATRefundApplicationPackage, SentDateTime) VALUES (" + id + ", 'AT', 'Erstantrag', '2019-01-01', 0, 0, LAST_INSERT_ID(), '2019-04-02 10:00:00')");
                program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Paket " + mandant);
                program.ContextMenu("AntragspaketDarstellungView", "gridPaketUebersicht", "Paket " + mandant, "VVpro.Antragspaket.Duplizieren");

                // Only a package copy that is unsent, holding an unsent AT application, matches,
                // joined through the package id.
                Assert.Equal("Paket " + mandant + "|AT", VVproDatabase.Awaited("SELECT CONCAT_WS('|', p.PaketName, a.IdCountryISOCode) FROM u_vsa_VATRefundApplicationPackage p JOIN u_vsa_VATRefundApplication a ON a.IdVATRefundApplicationPackage = p.IdVATRefundApplicationPackage WHERE p.IdMandant = " + id + " AND p.SentDateTime IS NULL AND a.SentDateTime IS NULL"));
                // Original and duplicate share the name, so the overview lists it twice.
                Assert.Equal(2, program.Texts("AntragspaketDarstellungView", "Paket " + mandant).Count(t => t == "Paket " + mandant));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}
