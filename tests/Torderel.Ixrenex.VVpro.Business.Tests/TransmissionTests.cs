/*
 * Runs packages through transmission using the program's screen state and data layer.
 * NewValidPackage builds one saved application with a bank account and NACE code and links it to a
 * saved package. The tests then create the package XML and try an upload the licence refuses,
 * import a protocol from a local Elma5Server on a free port, and finish the certificate wizard.
 * Sent marks, protocols and certificates are read back through the data layer and the protocol
 * manager to see what was or was not stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Stubs.BZSt;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Business.Tests
{
    /// <summary>
    /// The package file and transmission data (and the wizard's certificate), the upload
    /// behind the licence (refused), and the BZSt protocol of a sent package imported back from
    /// the ELMA5 stand-in, listed and its reference numbers taken over.
    /// </summary>
    public class TransmissionTests
    {
        private const string Key = VVproBusinessLogic.KeyPrefix;

        [Fact]
        public void PackageFileAndSize_ThenUploadRefusedByTheLicence_AndNothingIsSent()
        {
            using (var program = new VVproProgram())
            {
                program.StartForNewClient(3001);
                int paket = NewValidPackage(program, "AT");

                // Creating the XML stores an XML blob for the package and reports its id and a
                // non-zero transfer volume.
                program.Screen.State["Torderel.Ixrenex.VVpro.Events.Antragspaket.XMLErstellen"] = paket;
                var infos = (structUebertragungsInfos)program.Screen.State[VVproBusinessLogic.UebertragungsInfosKey];
                Assert.Equal(paket, infos.IdVATRefundApplicationPackage);
                Assert.True(infos.Uebertragungsvolumen > 0m);
                Assert.Equal("XML", program.Data.ReadPaketBlobFuerPaket(paket).Single().FileTyp);

                // The licence refuses the upload: the end text and EVV00202 are shown, and neither
                // the package nor its applications get a sent time.
                program.Screen.State[Key + "Uebertragung.StarteUebertragung"] = new structLoginInfos { IdVATRefundApplicationPackage = paket, Passwort = "geheim" };
                Assert.Equal("Übermittlung nicht erlaubt. Übertragung abgebrochen.", program.Screen.State[VVproBusinessLogic.UebertragungBeendetKey]);
                Assert.Contains("EVV00202", program.Messages.Modal);
                Assert.Null(program.Data.ReadSingleVATRefundApplicationPackage(paket).SentDateTime);
                Assert.All(program.Data.ReadAntraegeFuerPaket(paket), a => Assert.Null(a.SentDateTime));
            }
        }

        [Fact]
        public void ProtocolOfASentPackage_IsImportedFromTheBZSt_ListedAndGivesTheReferenceNumbers()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vvpro-bzst-" + Guid.NewGuid().ToString("N"));
            int port = FreePort();
            // The program is disposed before the server, and the folder is deleted only after
            // both.
            using (var server = new Elma5Server(port, folder))
            using (var program = new VVproProgram())
            {
                server.Start();
                // The BZSt host setting points at the local server before the client starts.
                program.Get<IVVproEinstellungenManager>().WriteEinstellung(EinstellungenScope.Global, Einstellungen.BZStHost, server.Url);
                program.StartForNewClient(3002);
                int paket = NewValidPackage(program, "DK");
                var zv = program.Data.CreateInstance<IRepresentative>();
                zv.NameFree = "Kanzlei";
                zv.BZStAccountId = "1234567";
                zv.IsActive = true;
                zv = program.Data.WriteRepresentative(zv);
                var blob = program.Logic.ErstellePaketDatei(paket);

                // The package went to the BZSt earlier (its file is at the stand-in, the package and
                // its application are marked sent at position 1).
                using (var web = new WebClient())
                {
                    // The account in the query matches the representative's BZStAccountId, and the
                    // package is linked to that representative below.
                    web.UploadData(server.Url + "upload?account=1234567&file=" + blob.FileName, "POST", (byte[])blob.FileBinary);
                }

                var stored = program.Data.ReadSingleVATRefundApplicationPackage(paket);
                stored.IdRepresentative = zv.IdRepresentative;
                program.Data.WriteVATRefundApplicationPackage(stored, new DateTime(2019, 9, 1));
                var antrag = program.Data.ReadAntraegeFuerPaket(paket).Single();
                antrag.SentPosition = 1;
                program.Data.WriteVATRefundApplication(antrag, new DateTime(2019, 9, 1));

                var verwaltung = program.Get<IUebermittlungsProtokollVerwaltung>();
                // Before the import there is exactly one protocol, not yet downloaded.
                Assert.Equal(ProtokollStatus.NotDownloaded, verwaltung.GetProtocol(ProtokollFilter.StateNotDownloaded).Single().Status);

                program.Screen.State[Key + "Protokoll.UebernehmeProtokollInhalt"] = paket;

                var protocol = verwaltung.GetProtocol(ProtokollFilter.StateDownloaded).Single();
                Assert.Equal(ProtokollStatus.Ok, protocol.Status);
                // The protocol name is the package file name with .mrp in place of its extension,
                // so p.xml gives p.mrp.
                Assert.Equal(Path.GetFileNameWithoutExtension(blob.FileName) + ".mrp", protocol.Dateiname);
                Assert.Empty(verwaltung.GetProtocol(ProtokollFilter.StateNotDownloaded));
                // The import writes the reference number onto the application; it starts with the
                // refund country and appears in the UTF-8 protocol text.
                string reference = program.Data.ReadSingleVATRefundApplication(antrag.IdVatRefundApplication).ReferenceNumber;
                Assert.StartsWith("DK", reference);
                Assert.Contains(reference, Encoding.UTF8.GetString(protocol.ProtocolStream));

                program.Screen.State[Key + "Protokoll.RunProtokollAufruf"] = paket;
                // Showing the protocol gives the same file name.
                Assert.Equal(protocol.Dateiname, ((BZStProtokollAbruf)program.Screen.State[Key + "Protokoll.ShowProtokoll"]).fileName);

                Assert.True(verwaltung.DeleteProtokollFromBzstServer(paket));
                // The first delete succeeds, and a second one for the same package returns false.
                Assert.False(verwaltung.DeleteProtokollFromBzstServer(paket));
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void CertificateOfTheWizard_IsNotStoredWhileTheLicenceRefuses()
        {
            using (var program = new VVproProgram())
            {
                program.StartForNewClient(3003);
                int before = program.Data.ReadAllZertifikatBlob().Count;
                // The wizard mask holds a PEM and a PPK file, both marked changed.
                program.Screen.State[Key + "GUIAnbindung.ZertifikatMaske"] = new structZertifikatWizardMaske
                {
                    ZertifikatNameFree = "ELMA5",
                    PEMDateiname = "/tmp/elma5.pem",
                    PEMBlob = Encoding.ASCII.GetBytes("-----BEGIN CERTIFICATE-----"),
                    PEMChanged = true,
                    PPKDateiname = "/tmp/elma5.ppk",
                    PPKBlob = Encoding.ASCII.GetBytes("PuTTY-User-Key-File-3: ssh-rsa"),
                    PPKChanged = true
                };

                // Finishing the wizard while the licence refuses shows EVV00201 and leaves the
                // certificate count as it was before.
                program.Screen.State[Key + "ZertifikatWizard.WizardFertigstellen"] = true;

                Assert.False(program.Torderel.IstZertifikatHinzuAendernErlaubt(true));
                Assert.Contains("EVV00201", program.Messages.Modal);
                Assert.Equal(before, program.Data.ReadAllZertifikatBlob().Count);
            }
        }

        /// <summary>
        /// Writes a bank account, saves an application for the country over a half-year period with
        /// one NACE code, then saves a package and links the application to it; paket.Id is read
        /// only after SavePaket.
        /// </summary>
        private static int NewValidPackage(VVproProgram program, string country)
        {
            var konto = program.Data.CreateInstance<IDetailedBankAccount>();
            konto.OwnerName = "Muster GmbH";
            konto.Iban = "DE89370400440532013000";
            konto.Bic = "COBADEFFXXX";
            konto.Currency = "EUR";
            konto = program.Data.WriteDetailedBankAccount(konto);
            var antrag = program.Data.GetNewAntragMaske();
            antrag.RefundCountry = country;
            antrag.RefundPeriodStart = new DateTime(2019, 1, 1);
            antrag.RefundPeriodEnd = new DateTime(2019, 6, 30);
            antrag.IdDetailedBankAccount = konto.IdDetailedBankAccount;
            var nace = program.Data.GetNewNaceCode();
            nace.Code = "62.01";
            antrag.NaceCodes = new System.Collections.Generic.List<Torderel.Ixrenex.VVpro.Interface.States.INaceCode> { nace };
            // SaveAntrag returns the stored application, whose id is linked to the package.
            var saved = program.Logic.SaveAntrag(antrag);
            var paket = program.Data.GetNewAntragsPaketMaske();
            paket.Name = "Paket " + country;
            program.Logic.SavePaket(paket);
            program.Logic.SetPaketAntraege(paket.Id, new System.Collections.Generic.List<int> { saved.IdVatRefundApplication });
            return paket.Id;
        }

        /// <summary>
        /// Binding port 0 lets the system pick a free loopback port, and the listener is stopped so
        /// the server can bind that port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
