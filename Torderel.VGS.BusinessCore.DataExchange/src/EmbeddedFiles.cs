using Torderel.Framework.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Manages archive-embedded files.
    /// Creates temporary local copies of archive entries.
    /// </summary>
    public class EmbeddedFiles
    {
        private readonly ZipArchive zipArchive;
        /// <summary>
        /// Maps each entry name to its generated temp path, so ExtractToTempFile can find the entry
        /// from the path alone.
        /// </summary>
        private readonly IDictionary<string, string> tempPathes = new Dictionary<string, string>();

        /// <summary>
        /// Created a new instance of the EmbeddedFiles class.
        /// </summary>
        /// <param name="zipArchive">
        /// Archive containing the files to be processed.
        /// </param>
        public EmbeddedFiles(ZipArchive zipArchive)
        {
            this.zipArchive = zipArchive;
        }

        /// <summary>
        /// Gets a temporary file path for an archive entry.
        /// </summary>
        /// <remarks>
        /// Includes the entry name for better debugging experience.
        /// </remarks>
        public string GetTempFilePath(string fileName)
        {
            Guard.ArgumentNotNullOrEmptyString(fileName, nameof(fileName));

            string tempFilePath;

            // Asking again for the same name returns the same path for the life of this instance.
            if (tempPathes.TryGetValue(fileName, out tempFilePath))
            {
                return tempFilePath;
            }

            try
            {
                // The random part keeps temp files apart when the same entry name is used more
                // than once in the temp folder.
                string RandomID = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                // Example: "report.xlsx" becomes "<temp>\report_tmp<random>.xlsx"; a name without
                // an extension gets no extension.
                tempFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(fileName)) + "_tmp" + RandomID + Path.GetExtension(fileName);

                tempPathes[fileName] = tempFilePath;
                tempFilePath = tempFilePath.TrimEnd('.');

                return tempFilePath;
            }
            catch (ArgumentException)
            {
                // Invalid characters in the name or a failing temp folder lookup give null instead
                // of an exception.
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// Checks if a file name matches any archive entry.
        /// </summary>
        /// <param name="fileName">
        /// File name to check.
        /// </param>
        /// <returns>
        /// True if an archive entry name equals <paramref name="fileName"/>.
        /// </returns>
        public bool FileEmbedded(string fileName)
        {
            Guard.ArgumentNotNullOrEmptyString(fileName, nameof(fileName));

            // Entry names store '?' where the caller uses ':', so the name is mapped the same way
            // as in Extract.
            string fileNameEntityFrameworkOmitted = fileName.Replace(':', '?');

            return this.zipArchive.GetEntryExtended(fileNameEntityFrameworkOmitted) != null;
        }

        public DateTime GetFileDateTime(string fileName)
        {
            Guard.ArgumentNotNullOrEmptyString(fileName, nameof(fileName));

            string fileNameEntityFrameworkOmitted = fileName.Replace(':', '?');
            var zipEntryToCheck = this.zipArchive.GetEntryExtended(fileNameEntityFrameworkOmitted);
            if (zipEntryToCheck != null)
            {
                return zipEntryToCheck.LastWriteTime.LocalDateTime;
            }

            // DateTime.MinValue means the name matches no entry.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Extracts an archive entry to a temporary file.
        /// </summary>
        /// <param name="tempFileName">
        /// Full output file name.
        /// </param>
        public void ExtractToTempFile(string tempFileName)
        {
            Guard.ArgumentNotNullOrEmptyString(tempFileName, nameof(tempFileName));

            // An existing non-empty file counts as already extracted; an empty one is extracted
            // again.
            if (File.Exists(tempFileName))
            {
                FileInfo fi = new FileInfo(tempFileName);
                if (fi.Length > 0)
                {
                    return;
                }
            }

            // Reverse lookup from temp path to entry name; a path not issued by GetTempFilePath
            // does nothing.
            var fileName = this.tempPathes.FirstOrDefault(x => x.Value == tempFileName).Key;

            if (!string.IsNullOrEmpty(fileName))
            {
                this.Extract(fileName, tempFileName, true);
            }
        }

        /// <summary>
        /// Extracts an archive entry to a specified file.
        /// </summary>
        /// <param name="file">
        /// Name of archive entry.
        /// </param>
        /// <param name="targetFile">
        /// Target file name for extraction.
        /// </param>
        /// <param name="overwrite">
        /// Indicates if target file is overwritten.
        /// </param>
        /// <remarks>
        /// CXF files are created on other platforms (e.g. collection of Excel files). On those platforms some special
        /// characters are replaced (mainly because of NTFS restrictions). They're back-replaced here to make archive
        /// access work.
        /// </remarks>
        public void Extract(string file, string targetFile, bool overwrite)
        {
            Guard.ArgumentNotNullOrEmptyString(file, nameof(file));
            Guard.ArgumentNotNullOrEmptyString(targetFile, nameof(targetFile));

            string fileNameEntityFrameworkOmitted = file.Replace(':', '?');

            var targetDir = Path.GetDirectoryName(targetFile);
            // The directory is created before the entry lookup, so it exists even when the entry
            // is missing.
            if (!string.IsNullOrEmpty(targetDir) && !Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }

            ZipArchiveEntry entry = this.zipArchive.GetEntryExtended(fileNameEntityFrameworkOmitted);
            if (entry == null)
            {
                // A missing entry is ignored without an error, and no file is written.
                return;
            }

            // With overwrite false, an existing target file makes ExtractToFile throw an
            // IOException.
            entry.ExtractToFile(targetFile, overwrite);
        }
    }
}
