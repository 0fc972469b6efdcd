/*
 * Finds, fetches and evaluates the transfer protocols of the current client's sent packages.
 * GetProtocol walks the client's packages that have a send time and builds one view per package
 * through Read, which looks for a stored blob of type PTK and derives a status from its Antrag
 * elements. DownloadProtocol and DeleteProtokollFromBzstServer both take the server file name from
 * the package's XML blob and the account from the package's representative via Account, then call
 * Elma5Client. UpdateReferenceNumbers works only on a protocol that DownloadProtocol has already
 * stored.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// The BZSt protocols of the client's sent packages: downloaded from the BZSt server (account
    /// of the package's representative) and stored with the package as blob of type "PTK", listed
    /// (all, downloaded, not yet downloaded), their reference numbers written to the package's
    /// applications, and deleted on the server.
    /// </summary>
    [Service(typeof(IUebermittlungsProtokollVerwaltung))]
    public class UebermittlungsProtokollVerwaltung : IUebermittlungsProtokollVerwaltung
    {
        /// <summary>
        /// Blob type that marks a stored protocol. DownloadProtocol skips a package holding any
        /// blob of this type, and UpdateReferenceNumbers and Read look it up.
        /// </summary>
        public const string ProtocolFileType = "PTK";
        /// <summary>
        /// Blob type of the sent package file. Its file name without extension, plus ".mrp", names
        /// the protocol on the server.
        /// </summary>
        public const string PackageFileType = "XML";

        private readonly WorkItem workItem;

        [InjectionConstructor]
        public UebermittlungsProtokollVerwaltung([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Looked up from the work item's services on each access instead of being kept in a field.
        /// </summary>
        private IDataManager Data => this.workItem.Services.Get<IDataManager>(true);

        /// <summary>
        /// Lazy: packages are read only while the result is enumerated, and each yielded view makes
        /// its own blob and representative reads. Packages that were never sent are left out.
        /// </summary>
        public IEnumerable<IUebermittlungsProtokoll> GetProtocol(ProtokollFilter filter)
        {
            var data = this.Data;
            int idMandant = this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            foreach (var paket in data.ReadPaketeFuerMandant(idMandant).Where(p => p.SentDateTime.HasValue))
            {
                var protocol = this.Read(paket);
                bool downloaded = protocol.ProtocollIdInDatabase.HasValue;
                // Filter trace: All yields every sent package, and StateDownloaded yields those
                // with a stored protocol blob. Any other value makes the comparison true only for
                // packages without one.
                if (filter == ProtokollFilter.All || (filter == ProtokollFilter.StateDownloaded) == downloaded)
                {
                    yield return protocol;
                }
            }
        }

        /// <summary>Downloads the protocols of the sent packages from the BZSt server into the database (a package already holding one is skipped).</summary>
        public void DownloadProtocol(IEnumerable<int> idVatRefundApplicationPackageId)
        {
            var data = this.Data;
            // Created at the first package that really needs a download and then shared by the
            // rest of the loop. It stays null when every package is skipped.
            Elma5Client client = null;
            foreach (int id in idVatRefundApplicationPackageId)
            {
                var paket = data.ReadSingleVATRefundApplicationPackage(id);
                var blobs = data.ReadPaketBlobFuerPaket(id);
                var xml = blobs.FirstOrDefault(b => b.FileTyp == PackageFileType);
                // Skips unknown, unsent or file-less packages and those already holding a
                // protocol, so a repeated call downloads only what is still missing.
                if (paket == null || !paket.SentDateTime.HasValue || xml == null || blobs.Any(b => b.FileTyp == ProtocolFileType))
                {
                    continue;
                }

                client = client ?? new Elma5Client(this.workItem.Services.Get<IVVproEinstellungenManager>());
                // Throws InvalidOperationException when the representative has no account. That
                // ends the whole loop, while blobs already written for earlier ids stay stored.
                string account = this.Account(paket);
                // Example: the package file "Paket_17.xml" gives "Paket_17.mrp".
                string name = Path.GetFileNameWithoutExtension(xml.FileName) + ".mrp";
                byte[] content = client.DownloadProtocol(account, name);
                // When the server returns no content, the package stays without a protocol, so a
                // later call tries it again.
                if (content == null)
                {
                    continue;
                }

                var blob = data.CreateInstance<IVATRefundApplicationPackageBlob>();
                blob.IdVatRefundApplicationPackage = id;
                blob.FileName = name;
                blob.FileTyp = ProtocolFileType;
                blob.FileBinary = content;
                data.WriteVATRefundApplicationPackageBlob(blob);
            }
        }

        /// <summary>Writes the reference numbers of the package's stored protocol to its applications (by sent position); false without protocol.</summary>
        public bool UpdateReferenceNumbers(int idVatRefundApplicationPackageId)
        {
            var data = this.Data;
            var protocol = data.ReadPaketBlobFuerPaket(idVatRefundApplicationPackageId).FirstOrDefault(b => b.FileTyp == ProtocolFileType);
            if (protocol == null)
            {
                return false;
            }

            // Only Antrag elements with Status OK and a reference number count, keyed by their
            // Position. A missing Position attribute or a repeated Position throws, and so does
            // unparsable XML, because nothing here catches XmlException.
            var numbers = XDocument.Load(new MemoryStream((byte[])protocol.FileBinary)).Descendants("Antrag")
                .Where(a => (string)a.Attribute("Status") == "OK" && a.Attribute("Referenznummer") != null)
                .ToDictionary(a => (int)a.Attribute("Position"), a => (string)a.Attribute("Referenznummer"));
            foreach (var antrag in data.ReadAntraegeFuerPaket(idVatRefundApplicationPackageId))
            {
                string number;
                // Example: an application sent at position 3 receives the number of the Antrag
                // with Position 3. Applications without a position, without a match, or already
                // holding that number are not written.
                if (antrag.SentPosition.HasValue && numbers.TryGetValue(antrag.SentPosition.Value, out number) && antrag.ReferenceNumber != number)
                {
                    antrag.ReferenceNumber = number;
                    data.WriteVATRefundApplication(antrag, antrag.SentDateTime);
                }
            }

            // True means a protocol was found and applied, even when no application changed.
            return true;
        }

        /// <summary>
        /// Returns false when the package or its XML blob is missing, otherwise the result of the
        /// server call. The protocol blob stored in the database is not touched.
        /// </summary>
        public bool DeleteProtokollFromBzstServer(int idVatRefundApplicationPackageId)
        {
            var data = this.Data;
            var paket = data.ReadSingleVATRefundApplicationPackage(idVatRefundApplicationPackageId);
            var xml = data.ReadPaketBlobFuerPaket(idVatRefundApplicationPackageId).FirstOrDefault(b => b.FileTyp == PackageFileType);
            if (paket == null || xml == null)
            {
                return false;
            }

            return new Elma5Client(this.workItem.Services.Get<IVVproEinstellungenManager>()).DeleteProtocol(this.Account(paket), Path.GetFileNameWithoutExtension(xml.FileName) + ".mrp");
        }

        /// <summary>
        /// Throws instead of returning an empty account, so no caller reaches the server without
        /// one.
        /// </summary>
        private string Account(IVATRefundApplicationPackage paket)
        {
            var representative = paket.IdRepresentative.HasValue ? this.Data.ReadSingleRepresentative(paket.IdRepresentative.Value) : null;
            if (string.IsNullOrEmpty(representative?.BZStAccountId))
            {
                throw new InvalidOperationException("The package's representative has no BZSt account.");
            }

            return representative.BZStAccountId;
        }

        private Protokoll Read(IVATRefundApplicationPackage paket)
        {
            var data = this.Data;
            var blob = data.ReadPaketBlobFuerPaket(paket.IdVatRefundApplicationPackage).FirstOrDefault(b => b.FileTyp == ProtocolFileType);
            var representative = paket.IdRepresentative.HasValue ? data.ReadSingleRepresentative(paket.IdRepresentative.Value) : null;
            // Stays NotDownloaded when no blob of type PTK is stored.
            ProtokollStatus status = ProtokollStatus.NotDownloaded;
            if (blob != null)
            {
                try
                {
                    var lines = XDocument.Load(new MemoryStream((byte[])blob.FileBinary)).Descendants("Antrag").ToList();
                    // Ok only when every Antrag has Status OK, and Error as soon as one differs. A
                    // protocol with no Antrag element at all counts as Ok.
                    status = lines.All(a => (string)a.Attribute("Status") == "OK") ? ProtokollStatus.Ok : ProtokollStatus.Error;
                }
                catch (System.Xml.XmlException)
                {
                    // Unparsable protocol content is reported as Unkown instead of failing the
                    // whole listing.
                    status = ProtokollStatus.Unkown;
                }
            }

            // ProtocollIdInDatabase is the blob id and drives the downloaded test in GetProtocol.
            // ProtocolStream is null when no blob exists or when its content is not a byte array.
            return new Protokoll
            {
                Status = status,
                PaketName = paket.PaketName,
                ZustellvertreterName = representative?.NameFree,
                Datum = paket.SentDateTime,
                Dateiname = blob?.FileName,
                ProtocollIdInDatabase = blob?.IdVatRefundApplicationPackageBlob,
                IdReferredApplicationPackageId = paket.IdVatRefundApplicationPackage,
                IdReferredRepresentativeId = paket.IdRepresentative,
                ProtocolStream = blob?.FileBinary as byte[]
            };
        }

        /// <summary>
        /// A plain property holder, handed out only through IUebermittlungsProtokoll.
        /// </summary>
        private sealed class Protokoll : IUebermittlungsProtokoll
        {
            public ProtokollStatus? Status { get; set; }

            public string PaketName { get; set; }

            public string ZustellvertreterName { get; set; }

            public DateTime? Datum { get; set; }

            public string Dateiname { get; set; }

            public int? ProtocollIdInDatabase { get; set; }

            public int? IdReferredApplicationPackageId { get; set; }

            public int? IdReferredRepresentativeId { get; set; }

            public byte[] ProtocolStream { get; set; }
        }
    }
}
