namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using Diagnostics;
    using Diagnostics.Exceptions;
    using Properties;

    /// <summary>
    /// Represents a configuration storage object entry for the <see cref="XmlDocumentRepository"/>.
    /// </summary>
    internal sealed class XmlDocumentRepositoryEntry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlDocumentRepositoryEntry"/> class.
        /// </summary>
        public XmlDocumentRepositoryEntry()
        {
            // The entry starts with one user, the creator; RefCounter is only a settable number,
            // and no counting or release logic is shown in this class.
            this.RefCounter = 1;
        }

        /// <summary>
        /// Gets or sets the object instance in question.
        /// </summary>
        public object Document { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the accompanying <see cref="Document"/> instance is to be locked.
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the accompanying <see cref="Document"/> instance is modified.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Gets or sets the file system watcher for the accompanying <see cref="Document"/> instance.
        /// </summary>
        public FileSystemWatcher FileSystemWatcher { get; set; }

        /// <summary>
        /// Gets or sets the file system event handler for the accompanying <see cref="Document"/> instance.
        /// </summary>
        public FileSystemEventHandler FileSystemEventHandler { get; set; }

        /// <summary>
        /// Gets or sets the document writer for the accompanying <see cref="Document"/> instance.
        /// </summary>
        public Action<object> DocumentWriter { get; set; }

        /// <summary>
        /// Gets or sets the number of usages of the <see cref="Document"/> instance.
        /// </summary>
        public int RefCounter { get; set; }
    }
}
