/*
 * Writes a supplier with a receipt and a bank account with an application straight into the
 * database for a new client. It then tries to remove them through the row menus of the settings
 * pages. Each removal is refused with a message that Answer confirms, and the entry stays listed;
 * changing a supplier in use asks first.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The settings pages' entries in use (a receipt's supplier, an application's bank account) removed as a (German) user does.</summary>
    public class LinkedEntriesScreenTests
    {
        [Fact]
        public void SupplierOfAReceiptIsNotRemovedAndThePageSaysWhy()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // Both statements go in one call, so LAST_INSERT_ID() gives the receipt the id of
                // the supplier inserted just before.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Supplier (IdMandant, NameFree, City, CountryCode, IsActive, IsFavorite) VALUES (" + id + ", 'Belegt " + mandant + "', 'Graz', 'AT', 1, 0);" +
                    "INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate, IdSupplier) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01', LAST_INSERT_ID())");
                program.ShowSettingsPage("Lieferanten");
                program.Texts("EinstellungenLieferantenView", "Belegt " + mandant);

                program.ContextMenu("EinstellungenLieferantenView", "gridLieferanten", "Belegt " + mandant, "VVpro.Lieferant.Remove");
                // Answer clicks OK on the message and returns its texts, or null when none came,
                // which the empty array turns into a plain failure.
                Assert.Contains("Der Lieferant ist mit Belegen verknüpft und kann nicht gelöscht werden.", program.Answer(DialogResult.OK) ?? new string[0]);
                Assert.Contains("Belegt " + mandant, program.Texts("EinstellungenLieferantenView", "Belegt " + mandant));

                // "Ändern" asks first.
                program.Click("EinstellungenLieferantenView", "btnAendernSpeichern");
                // Answering No leaves the supplier as it was.
                Assert.Contains("Der Lieferant ist mit Belegen verknüpft. Soll er trotzdem geändert werden?", program.Answer(DialogResult.No) ?? new string[0]);
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void BankAccountOfAnApplicationIsNotRemovedAndThePageSaysWhy()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // As with the supplier, one call inserts the account and an application whose
                // LAST_INSERT_ID() refers to that account.
                VVproDatabase.Mysql("INSERT INTO u_vsa_DetailedBankAccount (IdMandant, OwnerName, IBAN, BIC, Currency, IsActive) VALUES (" + id + ", 'Konto " + mandant + "', 'DE89370400440532013000', 'COBADEFFXXX', 'EUR', 1);" +
                    "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber, IdDetailedBankAccount) VALUES (" + id + ", 'AT', 'Erstantrag', 'A-" + mandant + "', LAST_INSERT_ID())");
                program.ShowSettingsPage("Bankkonten (Antragsteller)");
                program.Texts("EinstellungenBankkontenView", "Konto " + mandant);

                program.ContextMenu("EinstellungenBankkontenView", "gridBankkonten", "Konto " + mandant, "VVpro.Bankkonto.Delete");
                Assert.Contains("Das Bankkonto ist mit einem Antrag verknüpft und kann nicht gelöscht werden.", program.Answer(DialogResult.OK) ?? new string[0]);
                Assert.Contains("Konto " + mandant, program.Texts("EinstellungenBankkontenView", "Konto " + mandant));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}
