/*
 * Checks how the package-blob layer and the DataManager find a package's files. A current client
 * gets one package written with a send time and one without. The sent package receives an XML blob
 * and later a blob of type PTK. The layer's look-ups are asked before and after the PTK blob
 * exists, and only the package with a send time may count as sent.
 */
using System;
using System.Linq;
using System.Text;
using Torderel.Ixrenex.VVpro.Interface;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Data.Tests
{
    /// <summary>
    /// The package blobs through EuvvPackageBlobDatanbankLayer: the protocol blob of a
    /// package, the file names and contents of the blobs, the sent packages of a client.
    /// </summary>
    public class PackageBlobTests
    {
        [Fact]
        public void ProtocolBlobAndSentPackages_AreFoundThroughThePackageBlobLayer()
        {
            using (var program = new VVproProgram())
            {
                IDataManager dm = program.DataManager;
                IMandant mandant = program.NewCurrentClient(301);
                var layer = program.Root.Services.Get<IEuvvPackageBlobDatanbankLayer>();

                var sent = dm.CreateInstance<IVATRefundApplicationPackage>();
                sent.PaketName = "gesendet";
                // A send time makes this the sent package; the 'offen' package, written with null,
                // must not be listed among sent packages.
                dm.WriteVATRefundApplicationPackage(sent, new DateTime(2019, 7, 1, 10, 30, 0));
                var open = dm.CreateInstance<IVATRefundApplicationPackage>();
                open.PaketName = "offen";
                dm.WriteVATRefundApplicationPackage(open, null);

                byte[] xml = Encoding.UTF8.GetBytes("<Antrag>REF-1</Antrag>");
                var xmlBlob = dm.CreateInstance<IVATRefundApplicationPackageBlob>();
                xmlBlob.IdVatRefundApplicationPackage = sent.IdVatRefundApplicationPackage;
                xmlBlob.FileName = "antrag.xml";
                xmlBlob.FileTyp = "XML";
                xmlBlob.FileBinary = xml;
                dm.WriteVATRefundApplicationPackageBlob(xmlBlob);

                // With only the XML blob present there is no protocol id yet; a blob of another
                // type does not count.
                Assert.Null(layer.GetProtocolIdForPackage(sent.IdVatRefundApplicationPackage));

                var protocol = dm.CreateInstance<IVATRefundApplicationPackageBlob>();
                protocol.IdVatRefundApplicationPackage = sent.IdVatRefundApplicationPackage;
                protocol.FileName = "antrag.mrp";
                protocol.FileTyp = "PTK";
                protocol.FileBinary = new byte[] { 0, 1, 2 };
                // FileTyp "PTK" is what the protocol look-ups below find this blob by.
                dm.WriteVATRefundApplicationPackageBlob(protocol);

                Assert.Equal(protocol.IdVatRefundApplicationPackageBlob, layer.GetProtocolIdForPackage(sent.IdVatRefundApplicationPackage));
                Assert.Equal("antrag.mrp", layer.GetEstimatedProtocolFileNameFromPackage(sent.IdVatRefundApplicationPackage));
                // A package without blobs yields an empty file name, not null.
                Assert.Equal(string.Empty, layer.GetEstimatedProtocolFileNameFromPackage(open.IdVatRefundApplicationPackage));
                Assert.Equal("PTK", layer.GetFileTypeFromPackageBlob(protocol.IdVatRefundApplicationPackageBlob));
                Assert.Equal("antrag.xml", layer.GetFileNameFromPackageBlob(xmlBlob.IdVatRefundApplicationPackageBlob));
                // The stored bytes must come back exactly.
                Assert.Equal(xml, layer.GetBlobFromPackageBlobId(xmlBlob.IdVatRefundApplicationPackageBlob));
                // ToArray lets Assert.Equal compare element by element; exactly one id means the
                // unsent package is excluded.
                Assert.Equal(new[] { sent.IdVatRefundApplicationPackage }, layer.GetAllSentPackageIdsInDatabaseForMandant(mandant.IdMandant).ToArray());
                // The DataManager finds the same blobs by package id: the XML blob's name as the
                // application file, the PTK blob's name as the protocol file.
                Assert.Equal("antrag.xml", dm.GetVATRefundApplicationFileName(sent.IdVatRefundApplicationPackage));
                Assert.Equal("antrag.mrp", dm.GetVATRefundApplicationProtokollFileName(sent.IdVatRefundApplicationPackage));
            }
        }
    }
}
