/*
 * Gives the framework's compression service for zip files on disk only, on SharpZipLib; every
 * memory and stream entry point throws NotSupportedException. A caller opens a DiskArchive, may
 * set a password, then extracts or compresses, passing the handler and filter it got from this
 * same service. Each entry's work runs through DiskArchive.Run, which wraps a failure in
 * ArchiveException and asks ArchiveEvents.Report whether to skip, retry or abort. The password is
 * kept as a plain string on the archive instance and is used both for reading and for writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using Torderel.Framework.Compression;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The framework's compression service for the analysis' zip archives on disk (documents of the file store,
    /// the encrypted industry data branchen.dat), on SharpZipLib. Item errors go to the event handler's ItemException
    /// (Ignore skips the item, Retry tries it once more, Abort stops the run); with no handler they are thrown.
    /// </summary>
    [Service(typeof(ICompressionService))]
    public class CompressionService : ICompressionService
    {
        /// <summary>
        /// Only the path is stored and no file is touched, so a missing archive shows up later:
        /// Exists is false, Files is empty, or extracting fails.
        /// </summary>
        public IArchive OpenDiskArchive(string fileLocation)
        {
            return new DiskArchive(fileLocation);
        }

        /// <summary>
        /// Run only consults a handler of this nested type; any other IArchiveEvents implementation
        /// is treated like no handler, so item errors are thrown.
        /// </summary>
        public IArchiveEvents CreateEventHandler()
        {
            return new ArchiveEvents();
        }

        /// <summary>
        /// NameFilter.Matches only reads filters of this nested type; any other IFilter lets every
        /// name through.
        /// </summary>
        public IFilter CreateFilter()
        {
            return new NameFilter();
        }

        public IArchive OpenMemoryArchive() { throw new NotSupportedException(); }
        public IArchive OpenStreamArchive(Stream ioStream) { throw new NotSupportedException(); }
        public Stream OpenStream(Stream targetStream) { throw new NotSupportedException(); }
        public Stream WriteStream(Stream targetStream, bool leaveOpen) { throw new NotSupportedException(); }
        public Stream WriteStream(Stream targetStream, CompressionFormat format, bool leaveOpen) { throw new NotSupportedException(); }
        public Stream ReadStream(Stream targetStream, bool leaveOpen) { throw new NotSupportedException(); }
        public Stream ReadStream(Stream targetStream, CompressionFormat format, bool leaveOpen) { throw new NotSupportedException(); }
        public Stream WriteStreamSecure(Stream targetStream, SecureString password) { throw new NotSupportedException(); }
        public Stream ReadStreamSecure(Stream sourceStream, SecureString password) { throw new NotSupportedException(); }
        public IArchiveReader GetArchiveReaderForStream(Stream sourceStream) { throw new NotSupportedException(); }

        /// <summary>The handler the archive operations report to.</summary>
        private sealed class ArchiveEvents : IArchiveEvents
        {
            public event EventHandler<ByteProgressionEventArgs> ByteProgress;
            public event EventHandler<ItemExceptionEventArgs> ItemException;
            public event EventHandler<ItemProgressionEventArgs> ItemProgress;

            /// <summary>Asks the subscribers what to do; no subscriber means the error is thrown.</summary>
            public ItemExceptionAction Report(ArchiveException exception)
            {
                // Copying the delegate to a local keeps a subscriber that unsubscribes between the
                // null check and the call from causing a NullReferenceException.
                EventHandler<ItemExceptionEventArgs> handler = ItemException;
                if (handler == null)
                {
                    throw exception;
                }
                // Abort is preset, so a subscriber that leaves Action untouched stops the run. All
                // subscribers share one args object, so the last one to set Action decides.
                var args = new ItemExceptionEventArgs { Action = ItemExceptionAction.Abort, CurrentItem = exception.CurrentItem, Exception = exception, Reason = exception.Reason };
                handler(this, args);
                return args.Action;
            }
        }

        /// <summary>File name patterns (* and ?, any of them matching); recursive unless set otherwise.</summary>
        private sealed class NameFilter : IFilter
        {
            /// <summary>
            /// One anchored regex per added pattern; an empty list matches every name.
            /// </summary>
            private readonly List<Regex> names = new List<Regex>();

            public bool Recursive { get; set; } = true;

            public void AddNameConstraint(string expression)
            {
                // "*.*" takes names without a dot too, as on Windows.
                string pattern = expression == "*.*" ? "*" : expression;
                // Escaping first turns * and ? into \* and \?, which are then replaced by .* and a
                // single dot. For example, "*.pdf" becomes ^.*\.pdf$, which matches "Bericht.PDF"
                // ignoring case but not "a.pdf.bak".
                names.Add(new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase));
            }

            public void AddWriteDateTimeConstraint(DateTime fromDate, DateTime toDate) { throw new NotSupportedException(); }
            public void AddSizeConstraint(long minSize, long maxSize) { throw new NotSupportedException(); }

            /// <summary>
            /// Only the last path segment is tested against the patterns; the folders above it
            /// decide nothing except in the non-recursive check.
            /// </summary>
            public static bool Matches(IFilter filter, string relativeName)
            {
                var own = filter as NameFilter;
                if (own == null)
                {
                    return true;
                }
                // Zip entry names use / while disk paths use \, so both are normalised first. A
                // non-recursive filter then rejects anything inside a subfolder, such as
                // "sub/a.txt".
                string normalized = relativeName.Replace('\\', '/');
                if (!own.Recursive && normalized.IndexOf('/') >= 0)
                {
                    return false;
                }
                // For "sub/a.txt", LastIndexOf gives 3 and name becomes "a.txt". With no slash it
                // gives -1, so the whole string is kept.
                string name = normalized.Substring(normalized.LastIndexOf('/') + 1);
                return own.names.Count == 0 || own.names.Any(n => n.IsMatch(name));
            }
        }

        /// <summary>
        /// Carries the classified reason and the failing item to the subscribers of ItemException.
        /// </summary>
        private sealed class ArchiveException : FrameworkException, IArchiveException
        {
            /// <summary>
            /// The inner exception must not be null; its message becomes this exception's message,
            /// so subscribers see the original zip or I/O text.
            /// </summary>
            public ArchiveException(ExceptionReason reason, IItem item, Exception inner)
                : base(inner.Message, inner)
            {
                Reason = reason;
                CurrentItem = item;
            }

            /// <summary>
            /// This serialization constructor does not restore Reason or CurrentItem.
            /// </summary>
            private ArchiveException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            public ExceptionReason Reason { get; }
            public IItem CurrentItem { get; }
        }

        /// <summary>An item of an archive (a file entry) or a file on disk being packed.</summary>
        private sealed class ArchiveFile : IFile
        {
            /// <summary>
            /// The owning archive serves as both parent and root folder, so entries appear flat
            /// under the archive.
            /// </summary>
            private readonly DiskArchive archive;

            /// <summary>
            /// Size is the uncompressed entry size for items read from a zip and 0 for files being
            /// packed. fullName is the extraction target, the disk path, or the archive path plus /
            /// plus the entry name when listing.
            /// </summary>
            public ArchiveFile(DiskArchive archive, string name, string fullName, long size, DateTime lastWrite, bool encrypted)
            {
                this.archive = archive;
                Name = name;
                FullName = fullName;
                Size = size;
                LastWriteDateTime = lastWrite;
                Encrypted = encrypted;
            }

            public string Name { get; set; }
            public string FullName { get; }
            public long Size { get; }
            public bool Encrypted { get; }
            public DateTime LastWriteDateTime { get; set; }
            /// <summary>
            /// Only name, size, write time and the encryption flag carry data; the remaining
            /// members are fixed values or throw.
            /// </summary>
            public bool Exists => true;
            public bool HasLastWriteDateTime => true;
            public IFolder ParentFolder => archive;
            public IFolder RootFolder => archive;
            public FileAttributes Attributes { get => FileAttributes.Normal; set => throw new NotSupportedException(); }
            public DateTime CreationDateTime { get => LastWriteDateTime; set => throw new NotSupportedException(); }
            public DateTime LastAccessDateTime { get => LastWriteDateTime; set => throw new NotSupportedException(); }
            public bool HasAttributes => false;
            public bool HasCreationDateTime => false;
            public bool HasLastAccessDateTime => false;
            public void Delete() { throw new NotSupportedException(); }
            public void ExtractTo(string folderName) { throw new NotSupportedException(); }
            public void ExtractTo(string folderName, IArchiveEvents eventHandler, IFilter filter) { throw new NotSupportedException(); }
            public void ExtractToFile(string fileLocation) { throw new NotSupportedException(); }
            public Stream OpenRead() { throw new NotSupportedException(); }
            public Stream OpenWrite() { throw new NotSupportedException(); }
            public void ReadFromStream(Stream inputStream) { throw new NotSupportedException(); }
            public void WriteToStream(Stream outputStream) { throw new NotSupportedException(); }
        }

        /// <summary>A zip archive on disk; it is written by the Compress calls (a new file, the given items only).</summary>
        private sealed class DiskArchive : IArchive
        {
            private readonly string location;
            /// <summary>
            /// Null or empty means no password is set on the zip for either direction.
            /// </summary>
            private string password;

            public DiskArchive(string location)
            {
                this.location = location;
            }

            public bool Exists => File.Exists(location);
            public string FullName => location;
            public string Name { get => Path.GetFileName(location); set => throw new NotSupportedException(); }

            /// <summary>
            /// Both setters write the same field, so the last call decides the password for the
            /// next extract or compress.
            /// </summary>
            public void SetDecryptionPassword(SecureString secure)
            {
                password = Plain(secure);
            }

            public void SetEncryptionPassword(SecureString secure)
            {
                password = Plain(secure);
            }

            /// <summary>
            /// After this, Compress calls write unencrypted entries and extracts open the zip
            /// without a password.
            /// </summary>
            public void DisableEncryption()
            {
                password = null;
            }

            /// <summary>The file entries at the archive's top level.</summary>
            public ICollection<IFile> Files => ReadEntries().Where(f => f.Name.IndexOf('/') < 0).ToList();

            /// <summary>All file entries, with their paths inside the archive as names.</summary>
            public ICollection<IFile> AllFiles => ReadEntries().ToList();

            /// <summary>
            /// One ZipFile stays open for the whole loop. Folder entries are skipped, and folders
            /// are recreated from each file's path instead.
            /// </summary>
            public void ExtractTo(string folderName, IArchiveEvents eventHandler, IFilter filter)
            {
                // Created up front, so the destination folder exists even when no entry passes the
                // filter.
                Directory.CreateDirectory(folderName);
                using (var zip = new ZipFile(location))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        zip.Password = password;
                    }
                    foreach (ZipEntry entry in zip)
                    {
                        // The filter receives the entry path with / separators, such as
                        // "docs/a.pdf", so a non-recursive filter keeps top-level entries only.
                        if (!entry.IsFile || (filter != null && !NameFilter.Matches(filter, entry.Name)))
                        {
                            continue;
                        }
                        // The entry name is joined as is under the destination after / is turned
                        // into the platform separator; "docs/a.pdf" goes to folderName\docs\a.pdf.
                        string target = Path.Combine(folderName, entry.Name.Replace('/', Path.DirectorySeparatorChar));
                        IFile item = new ArchiveFile(this, entry.Name, target, entry.Size, entry.DateTime, entry.IsCrypted);
                        Run(eventHandler, item, () =>
                        {
                            // Creating the parent folders inside the work means a failure there is
                            // reported for this item too.
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            using (Stream input = zip.GetInputStream(entry))
                            using (Stream output = File.Create(target))
                            {
                                input.CopyTo(output);
                            }
                            // This is set after the output stream is closed so that later writes
                            // cannot change it; the file on disk carries the entry's zip date.
                            File.SetLastWriteTime(target, entry.DateTime);
                        });
                    }
                }
            }

            /// <summary>Packs the folder's files (the archive itself left out) under their paths relative to it.</summary>
            public void CompressContent(string folderLocation, IArchiveEvents eventHandler, IFilter filter)
            {
                // The trailing separator is removed so that root.Length + 1 skips exactly one
                // separator. With root C:\data, the file C:\data\sub\a.txt reaches the filter as
                // sub\a.txt.
                string root = Path.GetFullPath(folderLocation).TrimEnd(Path.DirectorySeparatorChar);
                // All subfolders are always searched; recursion is applied by Matches instead. The
                // archive's own path is left out, compared ignoring case, so packing into the
                // packed folder does not include the archive.
                var items = Directory.GetFiles(root, "*", SearchOption.AllDirectories)
                    .Where(f => !string.Equals(Path.GetFullPath(f), Path.GetFullPath(location), StringComparison.OrdinalIgnoreCase))
                    .Where(f => filter == null || NameFilter.Matches(filter, f.Substring(root.Length + 1)))
                    .ToList();
                // Absolute paths are passed, so CompressItems makes them relative to the same
                // root.
                CompressItems(items, root, eventHandler);
            }

            /// <summary>Packs the files under their paths relative to the source folder (or their names when outside it).</summary>
            public void CompressItems(ICollection<string> items, string sourceFolder, IArchiveEvents eventHandler)
            {
                // The trailing separator makes StartsWith match whole folder names only: C:\data\
                // is not a prefix of C:\database\x.txt, so that file is stored under its bare
                // name.
                string root = Path.GetFullPath(sourceFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The zip is built in a side file and copied over the target only after every item
                // is written. An exception before the copy leaves the existing archive untouched.
                string temp = location + ".tmp";
                try
                {
                    using (var output = new ZipOutputStream(File.Create(temp)))
                    {
                        if (!string.IsNullOrEmpty(password))
                        {
                            output.Password = password;
                        }
                        foreach (string item in items)
                        {
                            string full = Path.IsPathRooted(item) ? item : Path.Combine(root, item);
                            // With root C:\data\, item sub\a.txt becomes C:\data\sub\a.txt and is
                            // stored as sub/a.txt. Items outside the root lose their folders, so
                            // two of them with the same file name give two entries of that name.
                            string name = full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full.Substring(root.Length) : Path.GetFileName(full);
                            name = name.Replace(Path.DirectorySeparatorChar, '/');
                            // The handler's item carries size 0 and the current time; the zip
                            // entry below gets the file's real write time and length.
                            var file = new ArchiveFile(this, name, full, 0, DateTime.Now, !string.IsNullOrEmpty(password));
                            Run(eventHandler, file, () =>
                            {
                                // The whole file is read before PutNextEntry, so a missing or
                                // locked file fails before anything is written for it, and Ignore
                                // leaves no partial entry.
                                byte[] content = File.ReadAllBytes(full);
                                var entry = new ZipEntry(name) { DateTime = File.GetLastWriteTime(full), Size = content.Length };
                                output.PutNextEntry(entry);
                                output.Write(content, 0, content.Length);
                                output.CloseEntry();
                            });
                        }
                    }
                    // Copying with overwrite replaces any archive already at location; the finally
                    // block then removes the side file.
                    File.Copy(temp, location, true);
                }
                finally
                {
                    // Runs on success and on failure, so no .tmp file is left next to the archive.
                    if (File.Exists(temp))
                    {
                        File.Delete(temp);
                    }
                }
            }

            /// <summary>
            /// Opens the zip anew on every call, so Files, AllFiles, Children and AllChildren each
            /// read the archive again. A missing archive gives an empty list, not an error.
            /// </summary>
            private IEnumerable<IFile> ReadEntries()
            {
                var files = new List<IFile>();
                if (!Exists)
                {
                    return files;
                }
                using (var zip = new ZipFile(location))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        if (entry.IsFile)
                        {
                            // A listed entry's FullName is the archive path, a slash and the entry
                            // name, for example C:\x.zip/docs/a.pdf.
                            files.Add(new ArchiveFile(this, entry.Name, location + "/" + entry.Name, entry.Size, entry.DateTime, entry.IsCrypted));
                        }
                    }
                }
                return files;
            }

            /// <summary>Runs one item's work, reporting its errors to the handler (no handler: thrown).</summary>
            private static void Run(IArchiveEvents eventHandler, IFile item, Action work)
            {
                // attempt counts the failures of this one item; the loop ends only by success, by
                // a return after the handler's answer, or by a throw.
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        work();
                        return;
                    }
                    catch (Exception e) when (!(e is ArchiveException))
                    {
                        // A zip error whose message mentions "password" becomes
                        // InvalidDecryptionPassword, and other zip errors become
                        // InvalidZipStructure. UnauthorizedAccessException becomes FileSystemIO,
                        // other IOExceptions become ZipIO, and anything else becomes Other.
                        ExceptionReason reason = e is ZipException ? (e.Message.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 ? ExceptionReason.InvalidDecryptionPassword : ExceptionReason.InvalidZipStructure)
                            : e is UnauthorizedAccessException ? ExceptionReason.FileSystemIO
                            : e is IOException ? ExceptionReason.ZipIO : ExceptionReason.Other;
                        var exception = new ArchiveException(reason, item, e);
                        // Only a handler created by this service can be asked. Null or any other
                        // implementation makes the wrapped error throw at once.
                        var handler = eventHandler as ArchiveEvents;
                        if (handler == null)
                        {
                            throw exception;
                        }
                        ItemExceptionAction action = handler.Report(exception);
                        // If the first failure (attempt 0) is answered with Retry, the loop runs
                        // work again. If a second failure (attempt 1) is answered with Retry, Run
                        // returns and the item is skipped as with Ignore.
                        if (action == ItemExceptionAction.Ignore || (action == ItemExceptionAction.Retry && attempt > 0))
                        {
                            return;
                        }
                        // The throw leaves Run and ends the whole extract or compress loop. For
                        // compress, the side file is then deleted and the archive stays as it was.
                        if (action == ItemExceptionAction.Abort)
                        {
                            throw exception;
                        }
                    }
                }
            }

            /// <summary>
            /// A null SecureString returns null, which clears the password like DisableEncryption.
            /// </summary>
            private static string Plain(SecureString secure)
            {
                if (secure == null)
                {
                    return null;
                }
                // The secret is copied to unmanaged memory to read it as a string; that copy is
                // zeroed and freed in finally even if reading fails.
                IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
                try
                {
                    return Marshal.PtrToStringUni(pointer);
                }
                finally
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(pointer);
                }
            }

            public string Comment { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public void ExtractTo(Stream outputStream) { throw new NotSupportedException(); }
            /// <summary>
            /// These overloads pass no handler, so any item error is thrown immediately.
            /// </summary>
            public void CompressItems(ICollection<string> items, string sourceFolder) { CompressItems(items, sourceFolder, null); }
            public void ExtractItems(ICollection<string> items, string destinationFolder) { throw new NotSupportedException(); }
            public void ExtractItems(ICollection<string> items, string destinationFolder, IArchiveEvents eventHandler) { throw new NotSupportedException(); }
            /// <summary>
            /// Built from Files, so only top-level entries appear here; AllChildren lists every
            /// file entry.
            /// </summary>
            public ICollection<IItem> Children => Files.Cast<IItem>().ToList();
            public ICollection<IItem> AllChildren => AllFiles.Cast<IItem>().ToList();
            public ICollection<IFolder> Folders => throw new NotSupportedException();
            public ICollection<IFolder> AllFolders => throw new NotSupportedException();
            public void CompressItem(string itemLocation) { throw new NotSupportedException(); }
            public void CompressItem(string itemLocation, IArchiveEvents eventHandler, IFilter filter) { throw new NotSupportedException(); }
            public void CompressContent(string folderLocation) { CompressContent(folderLocation, null, null); }
            public void ExtractContentsTo(string folderLocation) { ExtractTo(folderLocation, null, null); }
            public void ExtractContentsTo(string folderLocation, IArchiveEvents eventHandler, IFilter filter) { ExtractTo(folderLocation, eventHandler, filter); }
            public IFile GetFile(string fileName) { throw new NotSupportedException(); }
            public IFolder GetFolder(string folderName) { throw new NotSupportedException(); }
            public IFile CreateFile(string fileName) { throw new NotSupportedException(); }
            public IFolder CreateFolder(string folderName) { throw new NotSupportedException(); }
            /// <summary>
            /// These read and write the archive file's own metadata on disk, not its entries; the
            /// Has properties below report them only while the file exists.
            /// </summary>
            public FileAttributes Attributes { get => File.GetAttributes(location); set => File.SetAttributes(location, value); }
            public DateTime CreationDateTime { get => File.GetCreationTime(location); set => File.SetCreationTime(location, value); }
            public DateTime LastAccessDateTime { get => File.GetLastAccessTime(location); set => File.SetLastAccessTime(location, value); }
            public DateTime LastWriteDateTime { get => File.GetLastWriteTime(location); set => File.SetLastWriteTime(location, value); }
            public bool HasAttributes => Exists;
            public bool HasCreationDateTime => Exists;
            public bool HasLastAccessDateTime => Exists;
            public bool HasLastWriteDateTime => Exists;
            /// <summary>
            /// The archive is the root of its own tree, so it has no parent and is its own root.
            /// </summary>
            public IFolder ParentFolder => null;
            public IFolder RootFolder => this;
            public void Delete() { File.Delete(location); }
            public void ExtractTo(string folderName) { ExtractTo(folderName, null, null); }
        }
    }
}
