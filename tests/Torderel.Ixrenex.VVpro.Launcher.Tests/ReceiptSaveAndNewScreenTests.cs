/*
 * Checks the receipt screen's "save and new, keep values" button. The first receipt must be stored
 * once, the same screen must stay open with the reference and amount kept, and saving again must
 * store a second receipt with the same values.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The receipt screen's "save and new (keep values)", as a (German) user reaches it from the receipts overview.</summary>
    public class ReceiptSaveAndNewScreenTests
    {
        [Fact]
        public void SaveAndNewKeepingTheValuesOpensANewReceiptWithTheSavedValuesThatIsStoredAsSecondReceipt()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // Fills the mandatory fields with the reference "W-" plus the mandant number.
                ReceiptScreenTests.NewReceipt(program, "W-" + mandant);
                program.Type("BelegNeuView", "txtTaxableAmountDocument", "100,00");
                program.Click("BelegNeuView", "btnSpeichernNeuWerte");
                // HAVING COUNT(*) > 0 returns no row until the first receipt is stored.
                Assert.Equal("1", VVproDatabase.Awaited("SELECT COUNT(*) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'W-" + mandant + "' HAVING COUNT(*) > 0"));

                Assert.Equal("BelegNeuView", program.Shown("BelegNeuView"));
                // Both fields are joined with "|" so that one assertion checks that both values
                // were kept.
                Assert.Equal("W-" + mandant + "|100,00", program.Text("BelegNeuView", "txtReferenceNumber") + "|" + program.Text("BelegNeuView", "txtTaxableAmountDocument"));
                program.Click("BelegNeuView", "btnSpeichern");
                // The German "100,00" is stored as 100. HAVING COUNT(*) > 1 returns no row until
                // the second receipt with the same reference exists.
                Assert.Equal("2", VVproDatabase.Awaited("SELECT COUNT(*) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'W-" + mandant + "' AND TaxableAmount = 100 HAVING COUNT(*) > 1"));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}
