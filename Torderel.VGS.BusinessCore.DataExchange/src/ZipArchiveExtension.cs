using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Torderel.Framework.Diagnostics;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Helpers to create, open, write and read ZIP packages with text entries.
    /// </summary>
    public static class ZipArchiveExtension
    {
        public static ZipArchive CreateArchive(string filePath)
        {
            Guard.ArgumentNotNullOrEmptyString(filePath, "filePath");

            // An existing file is deleted, so Create always starts from an empty archive.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            return ZipFile.Open(filePath, ZipArchiveMode.Create);
        }

        public static ZipArchive OpenArchive(string filePath)
        {
            return ZipFile.Open(filePath, ZipArchiveMode.Read);
        }

        //Write
        public static void WriteContent(this ZipArchive zipArchive, string contentName, string contentValue)
        {
            zipArchive.WriteContent(contentName, contentValue, CompressionLevel.Optimal);
        }

        public static void WriteContent(this ZipArchive zipArchive, string contentName, string contentValue, CompressionLevel compressionLevel)
        {
            Guard.ArgumentNotNull(zipArchive, "zipArchive");
            Guard.ArgumentNotNull(contentName, "contentName");
            Guard.ArgumentNotNull(contentValue, "contentValue");

            // CreateEntry does not replace an entry of the same name, so writing a name twice
            // leaves two entries.
            var contentFile = zipArchive.CreateEntry(contentName, compressionLevel);
            // StreamWriter writes UTF-8 without a byte order mark, while reading with default
            // encoding uses the system ANSI code page. Text written here and read back with
            // default encoding only matches for ASCII.
            using (var writer = new StreamWriter(contentFile.Open()))
            {
                writer.Write(contentValue);
            }
        }

        //Read
        public static string ReadContent(this ZipArchive zipArchive, string contentName, bool useDefaultEncoding)
        {
            Guard.ArgumentNotNull(zipArchive, "zipArchive");
            Guard.ArgumentNotNull(contentName, "contentName");

            var zipContentFile = zipArchive.GetEntryExtended(contentName);

            string content;
            if (zipContentFile != null)
            {
                if (useDefaultEncoding)
                {
                    using (var reader = new StreamReader(zipContentFile.Open(), System.Text.Encoding.Default))
                    {
                        content = reader.ReadToEnd();
                    }
                }
                else
                {
                    using (var reader = new StreamReader(zipContentFile.Open()))
                    {
                        content = reader.ReadToEnd();
                    }
                }
            }
            else
            {
                return null;
            }

            return content;
        }

        public static string ReadContent(this ZipArchive zipArchive, string contentName)
        {
            return zipArchive.ReadContent(contentName, false);
        }

        public static ZipArchiveEntry GetEntryExtended(this ZipArchive zipArchive, string entryName)
        {
            var zipEntry = zipArchive.GetEntry(entryName);
            if (zipEntry != null)
            {
                return zipEntry;
            }

            // Entry names use "/", so a Windows path such as "a\b.ini" is retried as "a/b.ini".
            // Lookup stays case sensitive.
            if (entryName.Contains("\\"))
            {
                string check = entryName.Replace("\\", "/");
                zipEntry = zipArchive.GetEntry(check);
            }

            return zipEntry;
        }

        public static ZipArchiveEntry FindEntry(this ZipArchive zipArchive, string containingString)
        {
            // Only the file name part of each entry is searched, without case. The first match in
            // archive order is returned.
            return zipArchive.Entries.FirstOrDefault(x => x.Name.IndexOf(containingString, StringComparison.InvariantCultureIgnoreCase) > -1);
        }
    }
}
