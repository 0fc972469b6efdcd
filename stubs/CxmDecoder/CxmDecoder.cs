// Stand-in for Torderel_VGS_CLR.CxmDecoder, the encoder/decoder of the old process archive format
// (.cxm) that lived in a native C++/CLI assembly whose source is not here (Torderel_VGS_CLR holds only its
// C runtime glue). Written from what its callers need: ProcessExporter writes the archive XML with
// Encode, ProcessImporter and ImporterOldFormat read it back as XML text with Decode, and
// ImporterOldFormat.IsSupported recognises an archive by its first ten bytes.
// The original scrambled the payload with its own block cipher and key, which are not here, so this
// replacement cannot read files the original wrote. It writes its own container instead:
//   10 bytes   signature (the current one that IsSupported accepts)
//    4 bytes   length of the UTF-8 XML text, little endian
//    rest      the UTF-8 XML text, deflate-compressed
// Decode accepts both signatures that IsSupported knows.
namespace Torderel_VGS_CLR
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;

    public class CxmDecoder
    {
        private static readonly byte[] Signature = { 0x37, 0xd7, 0x15, 0xb6, 0x46, 0x94, 0x26, 0xe7, 0xc4, 0x48 };

        private static readonly byte[] OldSignature = { 0x25, 0x45, 0xf9, 0x75, 0xac, 0x8d, 0x4d, 0x86, 0x6f, 0xaf };

        /// <summary>
        /// Writes the XML text as a .cxm archive to the file. False when the file cannot be written.
        /// </summary>
        public bool Encode(string filePath, string xml)
        {
            if (string.IsNullOrEmpty(filePath) || xml == null)
            {
                return false;
            }

            try
            {
                var text = Encoding.UTF8.GetBytes(xml);
                using (var file = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    file.Write(Signature, 0, Signature.Length);
                    file.Write(BitConverter.IsLittleEndian ? BitConverter.GetBytes(text.Length) : BitConverter.GetBytes(text.Length).Reverse().ToArray(), 0, 4);
                    using (var deflate = new DeflateStream(file, CompressionMode.Compress, true))
                    {
                        deflate.Write(text, 0, text.Length);
                    }
                }

                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a .cxm archive and returns its XML text; null when the file is missing, is no
        /// archive or is damaged.
        /// </summary>
        public string Decode(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return null;
            }

            try
            {
                using (var file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var head = new byte[Signature.Length + 4];
                    if (ReadFully(file, head) != head.Length)
                    {
                        return null;
                    }

                    var signature = head.Take(Signature.Length).ToArray();
                    if (!signature.SequenceEqual(Signature) && !signature.SequenceEqual(OldSignature))
                    {
                        return null;
                    }

                    var lengthBytes = head.Skip(Signature.Length).Take(4).ToArray();
                    if (!BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(lengthBytes);
                    }

                    var length = BitConverter.ToInt32(lengthBytes, 0);
                    if (length < 0)
                    {
                        return null;
                    }

                    var text = new byte[length];
                    using (var deflate = new DeflateStream(file, CompressionMode.Decompress, true))
                    {
                        if (ReadFully(deflate, text) != length)
                        {
                            return null;
                        }
                    }

                    return Encoding.UTF8.GetString(text);
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        private static int ReadFully(Stream stream, byte[] buffer)
        {
            var read = 0;
            while (read < buffer.Length)
            {
                var count = stream.Read(buffer, read, buffer.Length - read);
                if (count == 0)
                {
                    break;
                }

                read += count;
            }

            return read;
        }
    }
}
