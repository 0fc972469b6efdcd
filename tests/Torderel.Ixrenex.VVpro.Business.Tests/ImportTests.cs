/*
 * Imports suppliers, account sheets and receipts from a temporary IRW data set by writing request
 * values into the screen state and reading the results from other state keys. An IrwDatenbestand
 * fills a fresh folder with one fiscal year, one account, one supplier and two bookings. The
 * program then loads the supplier list, adds the supplier twice, lists the account sheets, reads
 * the bookings for the year and imports one receipt twice. Each second request checks that nothing
 * is stored twice, and the folder is removed at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Stubs.IRW;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Business.Tests
{
    /// <summary>Suppliers, account sheets and receipts imported from the accounting product (IRW stand-in).</summary>
    public class ImportTests
    {
        private const string Key = VVproBusinessLogic.KeyPrefix;

        [Fact]
        public void SuppliersAndReceipts_AreImportedFromIRW_OnceEach()
        {
            // A new Guid in "N" format gives each run its own folder, so runs never share an IRW
            // data set.
            string irw = Path.Combine(Path.GetTempPath(), "vvpro-irw-" + Guid.NewGuid().ToString("N"));
            var buchhaltung = new IrwDatenbestand(irw);
            buchhaltung.Wirtschaftsjahr("2019", new DateTime(2019, 1, 1), new DateTime(2019, 12, 31), 1);
            buchhaltung.Konto("2019", "15760", "Vorsteuer EU");
            buchhaltung.Lieferant("2019", "700010", "Hotel Lisboa", "Rua Augusta 12", "1100-053", "Lisboa", "PT", "PT501964843");
            buchhaltung.Buchung("2019", "15760", new DateTime(2019, 3, 5), "R-77", "EUR", "700010", 123m, "S", "PT");
            // This booking falls after the fiscal year, so the year's Von–Bis query must leave
            // only R-77.
            buchhaltung.Buchung("2019", "15760", new DateTime(2020, 1, 5), "R-99", "EUR", "700010", 50m, "S", "PT");

            using (var program = new VVproProgram())
            {
                int mandant = program.StartForNewClient(4001);

                // Assigning a request key starts the action, and the loaded supplier list then
                // sits under the Show key.
                program.Screen.State[Key + "ImportIRW.LoadImportLieferantIRW"] = new structAuslesenIRW { Wj = "2019", DataPath = irw };
                var loaded = (structLoadImportLieferantIRW)program.Screen.State[Key + "ImportIRW.ShowImportLieferantIRW"];
                DataRow row = loaded.Lieferanten.Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("Hotel Lisboa", row["KontoBezeichnungKurz"]);
                Assert.Equal(1, program.Get<IImportIRWManager>().GetSachkontenExtendedLaengeFromSP("2019", irw));

                var lieferant = program.Data.GetNewMaskeSupplierList();
                lieferant.NameFree = (string)row["KontoBezeichnungKurz"];
                lieferant.Street = "Rua Augusta";
                lieferant.BuildingIdentifier = "12";
                lieferant.CountryCode = (string)row["Nation"];
                lieferant.UstID = (string)row["UStIdNr"];
                program.Screen.State[Key + "ImportIRW.AddLieferant"] = new List<IMaskeSupplierList> { lieferant };
                // The same supplier is sent again, and the Single() check below fails if it was
                // stored twice.
                program.Screen.State[Key + "ImportIRW.AddLieferant"] = new List<IMaskeSupplierList> { lieferant };
                Assert.Equal("PT501964843", program.Data.ReadLieferantenFuerMandant(mandant).Single().VatIdentificationNumber);

                program.Screen.State[Key + "AuslesenKontoblatt"] = new Hashtable { { "WJ", "2019" }, { "DATAPATH", irw } };
                Assert.Equal("15760", ((DataSet)program.Screen.State[Key + "KontoblattListe"]).Tables[0].Rows[0]["KontoNr"]);

                program.Screen.State[Key + "AuslesenIRW"] = new structAuslesenIRW { Kontoblatt = "15760", Wj = "2019", DataPath = irw, Von = new DateTime(2019, 1, 1), Bis = new DateTime(2019, 12, 31) };
                var buchungen = (DataSet)program.Screen.State[Key + "GUIAnbindung.ImportIRWBelege"];
                Assert.Equal("R-77", buchungen.Tables[0].Rows.Cast<DataRow>().Single()["BelegNr"]);

                var beleg = program.Data.GetNewImportIRWBelege();
                beleg.IssuingDate = new DateTime(2019, 3, 5);
                beleg.ReferenceNumber = "R-77";
                beleg.Currency = "EUR";
                beleg.Country = "PT";
                // Net 100 plus VAT 23 gives the gross 123 booked for R-77.
                beleg.TaxableAmount = 100m;
                beleg.VATAmount = 23m;
                beleg.IRWBruttobetrag = 123m;
                program.Screen.State[Key + "SelectedIRWBelege"] = new List<IImportIRWBelege> { beleg };
                Assert.Equal(true, program.Screen.State[Key + "BelegeImportiertJaNein"]);
                // Importing the same receipt again reports false, and the client still has only
                // one receipt.
                program.Screen.State[Key + "SelectedIRWBelege"] = new List<IImportIRWBelege> { beleg };
                Assert.Equal(false, program.Screen.State[Key + "BelegeImportiertJaNein"]);
                var imported = program.Data.ReadBelegeFuerMandant(mandant).Single();
                Assert.Equal("IRW", imported.Herkunft);
                Assert.Equal(23m, imported.VatAmount);
            }

            // Runs only after the using block has disposed the program.
            Directory.Delete(irw, true);
        }
    }
}
