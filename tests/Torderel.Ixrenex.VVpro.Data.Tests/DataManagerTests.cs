/*
 * Round-trips every record kind through the DataManager against the test database. Each test opens
 * a VVproProgram, creates a fresh current client, and writes records in dependency order. Packages
 * and suppliers come before applications and applications before receipts, each generated id being
 * copied into its dependants after the write. Reads by id, by client, by parent and by raw filter
 * must then find exactly these records. Deletes run in reverse order so no referenced row goes
 * first.
 */
using System;
using System.Linq;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Data.Tests
{
    /// <summary>
    /// Records of each kind written, read by id and by filter, changed and deleted through
    /// the DataManager, on the MariaDB database.
    /// </summary>
    public class DataManagerTests
    {
        [Fact]
        public void PackagesApplicationsReceiptsAndSuppliers_AreWrittenReadByIdAndFilter_ChangedAndDeleted()
        {
            using (var program = new VVproProgram())
            {
                IDataManager dm = program.DataManager;
                IMandant mandant = program.NewCurrentClient(101);
                // A positive id shows the client was stored and given a generated key.
                Assert.True(mandant.IdMandant > 0);

                var package = dm.CreateInstance<IVATRefundApplicationPackage>();
                package.PaketName = "Paket 1";
                // The write assigns IdVatRefundApplicationPackage, which is only then copied into
                // the application; copying it earlier would carry an unset id.
                dm.WriteVATRefundApplicationPackage(package, null);

                var supplier = dm.CreateInstance<ISupplier>();
                supplier.NameFree = "Lieferant Wien";
                supplier.CountryCode = "AT";
                dm.WriteSupplier(supplier);

                var application = dm.CreateInstance<IVATRefundApplication>();
                application.IdCountryIsoCode = "AT";
                application.RefundPeriodStart = new DateTime(2019, 1, 1);
                application.RefundPeriodEnd = new DateTime(2019, 6, 30);
                application.IdVatRefundApplicationPackage = package.IdVatRefundApplicationPackage;
                dm.WriteVATRefundApplication(application, null);

                var receipt = dm.CreateInstance<IVVBeleg>();
                receipt.IdVatRefundApplication = application.IdVatRefundApplication;
                receipt.IdSupplier = supplier.IdSupplier;
                // A value with two fractional digits checks that the decimal column keeps its
                // scale: 100.25 must come back exactly.
                receipt.TaxableAmount = 100.25m;
                receipt.ExchangeRateDocumentToRefundCountry = 1.5m;
                receipt.IssuingDate = new DateTime(2019, 3, 4);
                receipt.ReferenceNumber = "R-1";
                // A new Guid each run makes the comparison meaningful, as no leftover row can
                // carry it.
                receipt.ReferenzIdIrwBuchung = Guid.NewGuid();
                dm.WriteVVBeleg(receipt, null);

                // By id: the values come back with their types (decimal, date, Guid, the client id
                // the DataManager set from the current context).
                IVVBeleg read = dm.ReadSingleVVBeleg(receipt.IdVVBeleg);
                Assert.Equal(100.25m, read.TaxableAmount);
                Assert.Equal(new DateTime(2019, 3, 4), read.IssuingDate);
                Assert.Equal(receipt.ReferenzIdIrwBuchung, read.ReferenzIdIrwBuchung);
                // IdMandant was never set on the receipt; it must come back as the current
                // client's id.
                Assert.Equal(mandant.IdMandant, read.IdMandant);
                Assert.Equal("AT", dm.ReadSingleVATRefundApplication(application.IdVatRefundApplication).IdCountryIsoCode);
                Assert.Equal("Paket 1", dm.GetPaketName(package.IdVatRefundApplicationPackage));

                // By client, package, application and by filter.
                Assert.Single(dm.ReadBelegeFuerMandant(mandant.IdMandant));
                Assert.Single(dm.ReadBelegeFuerAntrag(application.IdVatRefundApplication));
                Assert.Single(dm.ReadAntraegeFuerPaket(package.IdVatRefundApplicationPackage));
                Assert.Single(dm.ReadAntraegeFuerMandant(mandant.IdMandant));
                Assert.Single(dm.ReadPaketeFuerMandant(mandant.IdMandant));
                Assert.Equal("Lieferant Wien", dm.ReadLieferantenFuerMandant(mandant.IdMandant).Single().NameFree);
                // The filter is a raw WHERE condition. Single also fails if the supplier is linked
                // to more than one receipt, which holds because the supplier is new.
                Assert.Equal(receipt.IdVVBeleg, dm.ReadBelegeFilter("IdSupplier = " + supplier.IdSupplier).Single().IdVVBeleg);
                Assert.Single(dm.ReadAntraegeFilter("IdMandant = " + mandant.IdMandant + " AND IdCountryISOCode = 'AT'"));
                Assert.Single(dm.ReadPaketeFilter("IdMandant = " + mandant.IdMandant));

                // Changed object read back.
                read.ReferenceNumber = "R-2";
                // The object read back already has an id, so writing it must update that row; the
                // read by the original id then sees R-2.
                dm.WriteVVBeleg(read, null);
                Assert.Equal("R-2", dm.ReadSingleVVBeleg(receipt.IdVVBeleg).ReferenceNumber);

                // Deleted in dependency order; afterwards nothing of the client is found.
                dm.DeleteSingleVVBeleg(read);
                dm.DeleteSingleVATRefundApplication(application);
                dm.DeleteSingleVATRefundApplicationPackage(package);
                dm.DeleteSingleSupplier(supplier);
                Assert.Null(dm.ReadSingleVVBeleg(receipt.IdVVBeleg));
                Assert.Empty(dm.ReadAntraegeFuerMandant(mandant.IdMandant));
                Assert.Empty(dm.ReadPaketeFuerMandant(mandant.IdMandant));
                Assert.Empty(dm.ReadLieferantenFuerMandant(mandant.IdMandant));
            }
        }

        [Fact]
        public void ApplicantsRepresentativesCertificatesBankAccountsAndSettings_AreWrittenReadAndDeleted()
        {
            using (var program = new VVproProgram())
            {
                IDataManager dm = program.DataManager;
                IMandant mandant = program.NewCurrentClient(102);

                var applicant = dm.CreateInstance<IApplicant>();
                applicant.NameFree = "Muster GmbH";
                applicant.CountryCode = "AT";
                applicant.DefaultProRataValue = 50m;
                dm.WriteApplicant(applicant);

                var certificate = dm.CreateInstance<IZertifikatBlob>();
                certificate.ZertifikatNameFree = "Zertifikat";
                // Including a byte above 127 checks that the blob comes back byte for byte.
                certificate.PemFileBinary = new byte[] { 1, 2, 3, 250 };
                dm.WriteZertifikatBlob(certificate);

                var representative = dm.CreateInstance<IRepresentative>();
                representative.NameFree = "Vertreter";
                representative.BZStNr = "BZST-ABC";
                representative.IdZertifikatBlob = certificate.IdZertifikatBlob;
                representative.IsActive = true;
                dm.WriteRepresentative(representative);

                var bankAccount = dm.CreateInstance<IDetailedBankAccount>();
                bankAccount.Iban = "DE02120300000000202051";
                bankAccount.IsFavorite = true;
                dm.WriteDetailedBankAccount(bankAccount);

                var setting = dm.CreateInstance<IEinstellungenMandant>();
                setting.Art = "Sprache";
                setting.Wert = "DE";
                // Unlike the other records here, the setting gets its client id set explicitly.
                setting.IdMandant = mandant.IdMandant;
                dm.WriteEinstellungenMandant(setting);

                // The applicant belongs to the current client; ReadSingleApplicant gives the
                // country code as "DE" (the DataManager's rule for a stored code).
                IApplicant readApplicant = dm.ReadSingleApplicant(applicant.IdApplicant);
                Assert.Equal(mandant.IdMandant, readApplicant.IdMandant);
                Assert.Equal("DE", readApplicant.CountryCode);
                Assert.Equal(50m, readApplicant.DefaultProRataValue);
                Assert.Equal(new byte[] { 1, 2, 3, 250 }, (byte[])dm.ReadSingleZertifikatBlob(certificate.IdZertifikatBlob).PemFileBinary);
                Assert.Equal(certificate.IdZertifikatBlob, dm.ReadSingleRepresentative(representative.IdRepresentative).IdZertifikatBlob);
                // Written as "BZST-ABC", the tax number is expected in lower case when read
                // through ReadAllRepresentative.
                Assert.Contains(dm.ReadAllRepresentative(), r => r.IdRepresentative == representative.IdRepresentative && r.BZStNr == "bzst-abc");
                Assert.Equal(mandant.IdMandant, dm.ReadBankverbindungFuerMandant(mandant.IdMandant).Single().IdMandant);
                Assert.Contains(dm.ReadAllEinstellungenMandant(), s => s.IdEinstellungenMandant == setting.IdEinstellungenMandant && s.Wert == "DE");

                // The representative is deleted before the certificate it references through
                // IdZertifikatBlob.
                dm.DeleteSingleApplicant(readApplicant);
                dm.DeleteSingleRepresentative(representative);
                dm.DeleteSingleZertifikatBlob(certificate);
                dm.DeleteSingleDetailedBankAccount(bankAccount);
                // The check is by id because the shared database keeps other clients' applicants.
                Assert.DoesNotContain(dm.ReadAllApplicant(), a => a.IdApplicant == applicant.IdApplicant);
                Assert.Null(dm.ReadSingleRepresentative(representative.IdRepresentative));
                Assert.Null(dm.ReadSingleZertifikatBlob(certificate.IdZertifikatBlob));
                Assert.Empty(dm.ReadBankverbindungFuerMandant(mandant.IdMandant));
            }
        }
    }
}
