using System;
using System.IO;
using System.IO.Compression;
using System.Threading;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    ///     Defines several helper methods for dealing with files.
    /// </summary>
    public static class FileHandlingHelper
    {
        /// <summary>
        /// Each retriever receives the file name and the compression flag and returns the open
        /// stream, or null when nothing can be read.
        /// </summary>
        private delegate Stream StreamRetriever(string fileName, bool compressed);

        /// <summary>
        /// Up to ten retries with a 200 ms pause between them, so a locked file holds a caller for
        /// roughly two seconds before the final failure is thrown.
        /// </summary>
        private const int MaxNumberOfRetries = 10;

        /// <summary>
        ///     Gets an open read stream for the file given by <paramref name="fileName" />.
        /// </summary>
        /// <param name="fileName">Name of the file to be used.</param>
        /// <param name="compressed">If <c>true</c> the stream is uncompressed.</param>
        /// <returns>An open stream or <c>null</c> if the file identified by <paramref name="fileName" /> doesn't exist.</returns>
        [CanBeNull]
        public static Stream GetOpenStreamForReading(string fileName, bool compressed)
        {
            return SafeGetOpenStream(fileName, compressed, GetReadableStream);
        }

        /// <summary>
        ///     Gets an open write stream for the file given by <paramref name="fileName" />. If the target does not exist, it will
        ///     be created.
        /// </summary>
        /// <param name="fileName">Name of the file to be used.</param>
        /// <param name="compressed">If <c>true</c> the stream is compressed.</param>
        /// <returns>An open stream. Never <c>null</c>.</returns>
        [NotNull]
        public static Stream GetOpenStreamForWriting(string fileName, bool compressed)
        {
            // The file has to exist first, because SafeGetOpenStream returns null for a missing
            // file and the writer would then never open.
            EnsureFileAndPathExists(fileName);
            return SafeGetOpenStream(fileName, compressed, GetWriteableStream);
        }

        /// <summary>
        ///     Replaces an existing file with a new one.
        /// </summary>
        /// <param name="sourceFileName">Source file name.</param>
        /// <param name="destinationFileName">Destination file name.</param>
        public static void ReplaceFile(string sourceFileName, string destinationFileName)
        {
            var retries = FileHandlingHelper.MaxNumberOfRetries;

            // The loop leaves either by the break after a successful replace or by the IOException
            // thrown once the retry count reaches zero.
            while (true)
            {
                try
                {
                    TryOsIndependentFileReplace(sourceFileName, destinationFileName);
                    break;
                }
                catch (IOException exception)
                {
                    RethrowExceptionWhenMaxNumberOfRetriesReached(retries, sourceFileName, exception);
                }
                catch (UnauthorizedAccessException exception)
                {
                    RethrowExceptionWhenMaxNumberOfRetriesReached(retries, sourceFileName, exception);
                }
                
                // The wait and the decrement only run after a caught failure. With 10 retries the
                // eleventh failure is the one that gets rethrown.
                Thread.Sleep(200);
                retries--;
            }
        }

        /// <summary>
        ///     Generates a temporary file name based on <paramref name="fileName" />. The path is taken from the original file name. An
        ///     additional file attribute is set to flag the file as temporary.
        /// </summary>
        /// <param name="fileName">Original file name.</param>
        /// <returns>Temporary file name.</returns>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Skript-Objekte nicht mehrmals verwerfen", Justification = "Cause of exception is Trace the Exception. If the Exception is not delivered, this warning will eliminated")]
        public static string GenerateTempFileNameForFile(string fileName)
        {
            var path = Path.GetDirectoryName(fileName);
            
            // A bare file name has no directory part, so the temporary file is placed in the
            // current directory.
            if (string.IsNullOrEmpty(path))
            {
                path = ".";
            }

            // A GUID with its dashes removed gives 32 hex characters, so concurrent writers do not
            // collide on the temporary name.
            var result = Guid.NewGuid().ToString().Replace("-", string.Empty);
            result = Path.ChangeExtension(result, "tmp");
            result = Path.Combine(path, result);
            
            try
            {
                // The temporary file is created empty right away, so File.GetAttributes below
                // finds it.
                EnsureFileAndPathExists(result);
            }
            catch (UnauthorizedAccessException exception)
            {
                // The message is wrapped so that it names the base file as well as the generated
                // temporary name.
                throw new UnauthorizedAccessException(exception.Message + "\r\nBase file: " + fileName, exception);
            }

            var attributes = File.GetAttributes(result);
            File.SetAttributes(result, attributes | FileAttributes.Temporary);

            return result;
        }

        private static void EnsureFileAndPathExists(string fileName)
        {
            Tracer.Verbose(Namespace.TraceCategory, "EnsureFileAndPathExists(\"{0}\")", fileName);
            
            if (!File.Exists(fileName))
            {
                var path = Path.GetDirectoryName(fileName);

                if (!string.IsNullOrEmpty(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Close is called at once so no handle stays open that would block the stream
                // opened later.
                File.Create(fileName).Close();
            }
        }
        
        [CanBeNull]
        private static Stream SafeGetOpenStream(string fileName, bool compressed, StreamRetriever streamRetriever)
        {
            var retries = FileHandlingHelper.MaxNumberOfRetries;
            while (true)
            {
                try
                {
                    // A missing file is not an error here. The caller receives null and no retry
                    // happens.
                    if (File.Exists(fileName) == false)
                    {
                        return null;
                    }
                        
                    return streamRetriever.Invoke(fileName, compressed);
                }
                catch (IOException exception)
                {
                    RethrowExceptionWhenMaxNumberOfRetriesReached(retries, fileName, exception);
                }
                catch (UnauthorizedAccessException exception)
                {
                    RethrowExceptionWhenMaxNumberOfRetriesReached(retries, fileName, exception);
                }
                catch (NotSupportedException exception)
                {
                    RethrowExceptionWhenMaxNumberOfRetriesReached(retries, fileName, exception);
                }
                
                Thread.Sleep(200);
                retries--;
            }
        }

        private static void TryOsIndependentFileReplace(string sourceFileName, string destinationFileName)
        {
            try
            {
                EnsureFileAndPathExists(destinationFileName);
                // The destination was created empty just before, because File.Replace needs an
                // existing destination. No backup file is kept, and merge errors are ignored.
                File.Replace(sourceFileName, destinationFileName, null, true);
            }
            catch(UnauthorizedAccessException)
            {
                // When File.Replace is refused or unsupported, a delete followed by a move is used
                // instead. This is not atomic, so for a moment the destination is absent.
                ExplicitFileReplace(sourceFileName, destinationFileName);
            }
            catch (PlatformNotSupportedException)
            {
                ExplicitFileReplace(sourceFileName, destinationFileName);
            }
        }

        private static void ExplicitFileReplace(string sourceFileName, string destinationFileName)
        {
            if (File.Exists(destinationFileName))
            {
                File.Delete(destinationFileName);
            }

            File.Move(sourceFileName, destinationFileName);
        }

        private static void RethrowExceptionWhenMaxNumberOfRetriesReached(
            int currentNumberOfRetries,
            string  fileName,
            Exception ex)
        {
            // A count of zero means the retry budget is spent, and the cause is thrown wrapped
            // inside an IOException.
            if (currentNumberOfRetries <= 0)
            {
                throw new IOException("Opening file " + fileName + " failed.", ex);
            }
            
            Tracer.Warning(Namespace.TraceCategory, "Opening file '{0}' failed (error: {1}) -> retry", fileName, ex.Message);
        }

        [CanBeNull]
        private static Stream GetReadableStream(string fileName, bool compressed)
        {
            Stream stream = null;
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // An empty file yields null instead of a stream, so callers treat it the same as a
                // missing file.
                if (fileStream.Length == 0)
                {
                    fileStream.Close();
                }
                else
                {
                    if (compressed)
                    {
                        stream = new GZipStream(fileStream, CompressionMode.Decompress);
                    }
                    else
                    {
                        stream = fileStream;
                    }
                }
            }
            catch
            {
                // Once a stream has been created, ownership of the file stream passes to it. The
                // file stream is disposed here only on failure.
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }

                throw;
            }
            
            return stream;
        }

        [NotNull]
        private static Stream GetWriteableStream(string fileName, bool compressed)
        {
            Stream stream;
            FileStream fileStream = null;
            
            try
            {
                // FileMode.Create truncates any existing content. FileShare.Read lets readers open
                // the file while the write is in progress.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                
                if (compressed)
                {
                    stream = new GZipStream(fileStream, CompressionMode.Compress);
                }
                else
                {
                    stream = fileStream;
                }
            }
            catch
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
                throw;
            }

            return stream;
        }
    }
}
