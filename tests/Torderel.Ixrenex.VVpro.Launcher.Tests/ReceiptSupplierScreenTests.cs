/*
 * Covers the supplier section of the receipt screen when suppliers already exist for the mandant.
 * Suppliers are inserted directly into the database, and a new receipt is opened through
 * ReceiptScreenTests.NewReceipt. "Neuer Lieferant" and "Lieferant speichern/ändern" are then used,
 * and the results are checked in the fields, the supplier combo and the u_vsa_Supplier rows of
 * that mandant.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The supplier part of the receipt screen (opened from the receipts overview) with a supplier stored before.</summary>
    public class ReceiptSupplierScreenTests
    {
        [Fact]
        public void NewSupplierOverThePreselectedOneIsSavedAndShownInTheSuppliersCombo()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                VVproDatabase.Mysql("INSERT INTO u_vsa_Supplier (IdMandant, NameFree, City, CountryCode, IsActive, IsFavorite) VALUES (" + id + ", 'Alt " + mandant + "', 'Graz', 'AT', 1, 0)");
                ReceiptScreenTests.NewReceipt(program, "N-" + mandant);
                // With one supplier stored, the new receipt must preselect it.
                Assert.Equal("Alt " + mandant, program.Text("BelegNeuView", "txtName"));

                // "Neuer Lieferant" empties the supplier's fields for a new one.
                program.Click("BelegNeuView", "btnLieferantNeu");
                Assert.True(program.Usable("BelegNeuView", "txtName"));
                Assert.Equal(string.Empty, program.Text("BelegNeuView", "txtName"));
                program.Type("BelegNeuView", "txtName", "Neu " + mandant);
                program.Type("BelegNeuView", "txtCity", "Wien");
                program.Leave("BelegNeuView", "txtCity");
                program.Click("BelegNeuView", "btnLieferantSpeichernAendern");
                // The new supplier must be stored with the city typed.
                Assert.Equal("Wien", VVproDatabase.Awaited("SELECT City FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND NameFree = 'Neu " + mandant + "'"));

                // The suppliers' combo shows the new one and offers both.
                Assert.Equal("Neu " + mandant + " | Wien | ", program.Text("BelegNeuView", "gridcomboLieferanten"));
                // The old supplier must still be offered, and choosing it must fill its name back
                // in.
                program.Choose("BelegNeuView", "gridcomboLieferanten", "Alt " + mandant + " | Graz | AT");
                Assert.Equal("Alt " + mandant, program.Text("BelegNeuView", "txtName"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void NewSupplierAfterChoosingAnotherThanThePreselectedOneIsSavedAsANewRow()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                VVproDatabase.Mysql("INSERT INTO u_vsa_Supplier (IdMandant, NameFree, City, CountryCode, IsActive, IsFavorite) VALUES (" + id + ", 'Alpen " + mandant + "', 'Graz', 'AT', 1, 0), (" + id + ", 'Roma " + mandant + "', 'Roma', 'IT', 1, 0)");
                ReceiptScreenTests.NewReceipt(program, "L-" + mandant);
                // Whichever supplier is preselected, the other one is chosen, so the test does not
                // depend on which comes first.
                string other = program.Text("BelegNeuView", "txtName") == "Roma " + mandant ? "Alpen " + mandant + " | Graz | AT" : "Roma " + mandant + " | Roma | IT";
                program.Choose("BelegNeuView", "gridcomboLieferanten", other);

                // "Neuer Lieferant" empties the fields whichever supplier was chosen; saving adds a row.
                program.Click("BelegNeuView", "btnLieferantNeu");
                Assert.Equal(string.Empty, program.Text("BelegNeuView", "txtName"));
                program.Type("BelegNeuView", "txtName", "Milano " + mandant);
                program.Type("BelegNeuView", "txtCity", "Milano");
                program.Leave("BelegNeuView", "txtCity");
                program.Click("BelegNeuView", "btnLieferantSpeichernAendern");
                Assert.Equal("Milano", VVproDatabase.Awaited("SELECT City FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND NameFree = 'Milano " + mandant + "'"));
                // Both earlier suppliers must be unchanged. Rows are ordered by NameFree, with
                // columns split by tabs and rows by newlines, so "Alpen" comes before "Roma".
                Assert.Equal("Alpen " + mandant + "\tGraz\nRoma " + mandant + "\tRoma", VVproDatabase.Mysql("SELECT NameFree, City FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND NameFree <> 'Milano " + mandant + "' ORDER BY NameFree"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void PickedSupplierShowsTheRefundStatesPrefixAndItsUntickedFavoriteStaysUntickedWhenSaved()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // Austria (the first refund state): its VAT id prefix from the country data (05_countries.sql)
                VVproDatabase.Mysql("INSERT INTO u_vsa_Supplier (IdMandant, NameFree, City, CountryCode, VATIdentificationNumber, IsActive, IsFavorite) VALUES (" + id + ", 'Fav " + mandant + "', 'Wien', 'AT', 'U12345678', 1, 1)");
                program.Resize(1280, 1000);
                ReceiptScreenTests.NewReceipt(program, "F-" + mandant);
                // This is the only supplier of the mandant and is stored as a favorite.
                program.Choose("BelegNeuView", "gridcomboLieferanten", "Fav " + mandant + " | Wien | AT");
                // The prefix field shows the refund state's code and the number field shows the
                // stored VAT id.
                Assert.Equal("AT|U12345678", program.Text("BelegNeuView", "txtUstIdIssuedBy") + "|" + program.Text("BelegNeuView", "txtVATIdentificationNumber"));
                Assert.True(program.Checked("BelegNeuView", "cbFavorit"));

                // "Lieferant ändern", the tick taken off, "Lieferant speichern".
                program.Click("BelegNeuView", "btnLieferantSpeichernAendern");
                program.MouseClick("BelegNeuView", "cbFavorit");
                program.Click("BelegNeuView", "btnLieferantSpeichernAendern");
                // The query returns a row only once the supplier's IsFavorite is 0. It is the
                // mandant's only supplier.
                Assert.Equal("0", VVproDatabase.Awaited("SELECT IsFavorite FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND IsFavorite = 0"));
                // After saving, the checkbox must stay unticked.
                Assert.False(program.Checked("BelegNeuView", "cbFavorit"));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}
