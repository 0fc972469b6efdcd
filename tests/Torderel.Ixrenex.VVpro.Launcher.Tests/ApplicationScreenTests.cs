using System;
using System.IO;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The application screen, opened from the main screen and saved, as a (German) user would.</summary>
    public class ApplicationScreenTests
    {
        [Fact]
        public void MainScreensNewApplicationLinkOpensTheApplicationScreenThatSavesTheApplication()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
            string representative = VVproDatabase.Mysql("SELECT IdRepresentative FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                Assert.Contains("Erstattungsstaat:", program.Texts("AntragNeuView", "Erstattungsstaat:"));

                program.Choose("AntragNeuView", "comboRefundCountry", 0);
                program.Type("AntragNeuView", "datetimeRefundPeriodStart", "01.01.2019");
                program.Type("AntragNeuView", "datetimeRefundPeriodEnd", "31.12.2019");
                program.Choose("AntragNeuView", "gridcomboZustellvertreter", 0);
                program.Click("AntragNeuView", "btnSpeichern");

                string saved = null;
                for (int i = 0; i < 25 && string.IsNullOrEmpty(saved); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    saved = VVproDatabase.Mysql("SELECT CONCAT_WS('|', IdCountryISOCode, DATE(RefundPeriod_Start), DATE(RefundPeriod_End), IdRepresentative) FROM u_vsa_VATRefundApplication WHERE IdMandant = " + id);
                }

                Assert.Equal("AT|2019-01-01|2019-12-31|" + representative, saved);
            }
            finally
            {
                program.Stop();
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE IdRepresentative = " + representative);
            }
        }
    }
}
