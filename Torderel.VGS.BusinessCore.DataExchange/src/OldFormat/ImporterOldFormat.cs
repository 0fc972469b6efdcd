using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Torderel.Framework.WorkItemModel;

namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    internal class ImporterOldFormat : IDisposable
    {
        private readonly string filePath;
        private StringReader stringReader;
        private readonly WorkItem workItem;

        private XmlReader DecodedXmlReader()
        {
            var cxmDecoder = new Torderel_VGS_CLR.CxmDecoder();
            var decodedXml = cxmDecoder.Decode(filePath);

            if (decodedXml == null)
                return null;

            decodedXml = decodedXml.Replace(@"}" + Environment.NewLine, @"}");

            // Only the latest decoded reader is kept, so a repeated call releases the previous one
            // and Dispose frees the current one.
            stringReader?.Dispose();

            stringReader = new StringReader(decodedXml);

            return XmlReader.Create(stringReader, Core.XmlValidation.GetSettings());
        }

        public ImporterOldFormat(string filePath, WorkItem workItem)
        {
            this.filePath = filePath;
            this.workItem = workItem;
        }

        public ZipArchive Convert()
        {
            MemoryStream stream = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (var reader = DecodedXmlReader())
            {
                var serializer = new XmlSerializer(typeof(Check));
                var check = (Check) serializer.Deserialize(reader);
                var converterResult = Converter.Convert(check, workItem);

                archive.WriteContent("tree.xml", DataContracts.DataSerializer.Serialize(converterResult.TreeEntryList),
                    CompressionLevel.Fastest);
                // Each process becomes its own entry, named by its lower-cased UniqueID.
                foreach (var process in converterResult.ProcessList)
                    archive.WriteContent(process.UniqueID.ToLowerInvariant() + ".xml",
                        DataContracts.DataSerializer.Serialize(process), CompressionLevel.Fastest);
            }

            // Opened only after the writing archive is disposed, because disposing it writes the
            // central directory. The writer left the stream open; this reader owns it and closes
            // it on dispose.
            return new ZipArchive(stream, ZipArchiveMode.Read, false);
        }

        public static bool IsSupported(string filePath)
        {
            using (FileStream f = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                var bytes = new byte[10];

                // Files shorter than the signature are rejected without reading.
                if (f.Length >= 10)
                {
                    var count = f.Read(bytes, 0, 10);
                    var oldMagic = new byte[]
                        { 0x25, 0x45, 0xf9, 0x75, 0xac, 0x8d, 0x4d, 0x86, 0x6f, 0xaf };
                    var magic = new byte[]
                        { 0x37, 0xd7, 0x15, 0xb6, 0x46, 0x94, 0x26, 0xe7, 0xc4, 0x48 };

                    // Read may return fewer bytes than requested, so the count is checked too.
                    // Either of the two ten-byte signatures is accepted.
                    return count == 10 && (oldMagic.SequenceEqual(bytes) || magic.SequenceEqual(bytes));
                }

                return false;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// code duplication required for CA1816
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            stringReader?.Dispose();
        }

        /// <summary>
        /// Wir geben einen StringReader heraus, der kein SuppressFinalize mehr hat.
        /// Daher brauchen wir auch einen Finalizer
        /// </summary>
        ~ImporterOldFormat()
        {
            Dispose(false);
        }
    }
}
