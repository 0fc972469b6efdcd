using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Implements a repository for xml documents.
	/// </summary>
	/// <seealso cref="System.IDisposable" />
	public sealed class XmlDocumentRepository : IDisposable
	{
		#region Public Constants

		/// <summary>
		///   The key for accessing Documents contained in the repository.
		/// </summary>
		public const string DocumentRepositoryId = "xmlfilestorage://xmldocumentrepository";

		#endregion

		#region Private Fields

		/// <summary>
		///   The collection of documents in the repository.
		/// </summary>
		private readonly Dictionary<string, XmlDocumentRepositoryEntry> repository =
			new Dictionary<string, XmlDocumentRepositoryEntry>(StringComparer.OrdinalIgnoreCase);

		#endregion

		#region Public Properties

		/// <summary>
		///   Gets the <c>SyncRoot</c> for this repository.
		/// </summary>
		[NotNull]
		public object SyncRoot
		{
			// The dictionary itself is the lock object, so callers such as XmlFileStorageManager
			// that lock SyncRoot are serialized with every method here. Monitor locks are
			// reentrant, so a caller already holding SyncRoot can still call these methods.
			get { return repository; }
		}

		#endregion

		#region Public Methods

		#region IDisposable implementation

		/// <summary>
		///   Disposes instances related to this class (Calls Dispose(true)).
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///   Frees both managed and unmanaged resources used by this Object.
		/// </summary>
		/// <param name="disposing">
		///   A value that is <see langword="true" /> when invoked by
		///   an explicitly call of <see langword="Dispose()" />.
		/// </param>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				lock (SyncRoot)
				{
					// Each entry gives up its writer callback and its watcher before the map is
					// emptied, so after disposal no entry can write a file or raise OnFileChanged.
					foreach (KeyValuePair<string, XmlDocumentRepositoryEntry> xdr in repository)
					{
						//break circular dependency
						xdr.Value.DocumentWriter = null;

						// Dispose FileSystemWatcher
						if (xdr.Value.FileSystemWatcher != null)
						{
							// Disposing the watcher stops change events that would otherwise call
							// back into a cleared repository.
							xdr.Value.FileSystemWatcher.Dispose();
						}
					}

					repository.Clear();
				}
			}
		}

		#endregion IDisposable

		/// <summary>
		///   Add a new document to the repository. 
		/// </summary>
		/// <param name="key">   
		///   The key, which is used to identify one document in the repository. 
		/// </param>
		/// <param name="document">
		///   The <see cref="XPathNavigator"/> to the document data.
		/// </param>        
		public void AddXmlDocument(string key, XPathNavigator document)
		{
			// A key holds only one kind of document. If an entry already holds an
			// IndexedXmlDocument, adding a navigator for the same key throws. An entry whose
			// Document is null, such as one created by AddDataChangedListener, LockXmlDocument or
			// a file-change invalidation, accepts either kind.
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				if (repository.TryGetValue(key, out xdr))
				{
					if (xdr.Document is IndexedXmlDocument)
					{
						throw Tracer.ErrorException(Namespace.TraceCategory,
						                            new ConfigurationException(
						                                	"Reading '" + key + "' with different storage providers.")
							);
					}
					// Only the document is replaced. RefCounter, Locked, Modified, the watcher and
					// the listeners of the entry stay as they are.
					xdr.Document = document; // update document
				}
				else
				{
					// A new entry starts with RefCounter 0, unlocked and unmodified.
					xdr = new XmlDocumentRepositoryEntry {Document = document}; // initialize entry
					repository.Add(key, xdr);
				}
			}
		}

		/// <summary>
		///   Add a new document to the repository. 
		/// </summary>
		/// <param name="key">
		///   The key, which is used to identify one document in the repository. 
		/// </param>
		/// <param name="document">
		///   The <see cref="IndexedXmlDocument"/> to the document data.
		/// </param>        
		public void AddXmlDocument(string key, IndexedXmlDocument document)
		{
			// This is the mirror of the navigator overload: an entry that already holds an
			// XPathNavigator cannot switch to an IndexedXmlDocument.
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				if (repository.TryGetValue(key, out xdr))
				{
					if (xdr.Document is XPathNavigator)
					{
						throw Tracer.ErrorException(Namespace.TraceCategory,
						                            new ConfigurationException(
						                                	"Reading '" + key + "' with different storage providers.")
							);
					}

					// update document
					xdr.Document = document;
				}
				else
				{
					// initialize entry
					xdr = new XmlDocumentRepositoryEntry {Document = document};
					repository.Add(key, xdr);
				}
			}
		}

		/// <summary>
		///   Gets the XmlDocument for the given key if repository contains the key.
		/// </summary>
		/// <param name="key">
		///   The key, which is used to identify the document in the repository. 
		/// </param>
		/// <param name="incrementRefCounter">
		///   If true increments the reference counter by 1.
		/// </param>
		/// <returns>
		///   null if document not found, otherwise data item (XmlDocument or XPathDocument) representing the document.
		/// </returns> 
		public T GetXmlDocument<T>(string key, bool incrementRefCounter)
			where T : class
		{
			// Returns null when the key is missing, when the stored document is not a T, or when a
			// file change has set it to null. The counter is still incremented in the last two
			// cases.
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				bool found = repository.TryGetValue(key, out xdr);

				if (found)
				{
					if (incrementRefCounter)
					{
						xdr.RefCounter++;
					}

					return xdr.Document as T;
				}
			}

			return null;
		}

		/// <summary>
		///   Releases a XmlDocument and writes data she changed. Whether
		///   file will be closed depends on lock state.
		/// </summary>
		/// <param name="key">
		///   The key, which is used to identify the document in the repository. 
		/// </param>
		public void ReleaseXmlDocument(string key)
		{
			ReleaseXmlDocument(key, false);
		}

		/// <summary>
		///   Releases a XmlDocument and writes data she changed. Whether
		///   file will be closed depends on lock state.
		/// </summary>
		/// <param name="key">
		///   The key, which is used to identify the document in the repository. 
		/// </param>
		/// <param name="forceRemove">
		///   The XmlDocument will be removed from the repository.
		/// </param>
		internal void ReleaseXmlDocument(string key, bool forceRemove)
		{
			// Dictionary lookups throw on a null key, so a null key is ignored instead.
			if (key == null)
			{
				return;
			}
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				bool found = repository.TryGetValue(key, out xdr);
				if (found)
				{
					//Reference counter decrement
					xdr.RefCounter = xdr.RefCounter - 1;
					// The entry is removed only when the count reaches exactly zero, or when the
					// caller forces removal. A count below zero keeps the entry.
					if ((forceRemove) || (xdr.RefCounter == 0))
					{
						// Remove the entry
						xdr.Locked = false;

						// Locked is cleared first so the flush writes any pending changes before
						// the entry and its writer are dropped.
						FlushDataToFile(xdr);

						if (xdr.FileSystemWatcher != null)
						{
							xdr.FileSystemWatcher.Dispose();
							xdr.FileSystemWatcher = null;
						}

						repository.Remove(key);
					}
				}
			}
		}

		/// <summary>
		///   Marks the XmlDocument as modified.
		/// </summary>
		/// <param name="key">
		///   The key, which is used to identify the document in the repository. 
		/// </param>
		/// <param name="action">
		///   The callback function.
		/// </param>
		internal void MarkXmlDocumentAsModified(string key, Action<object> action)
		{
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				bool found = repository.TryGetValue(key, out xdr);
				if (found)
				{
					// When the entry is unlocked the change is written at once. When it is locked,
					// the write waits for LockXmlDocument(key, false) or for a release that
					// removes the entry.
					xdr.Modified = true;
					xdr.DocumentWriter = action;

					FlushDataToFile(xdr);
				}
			}
		}

		/// <summary>
		///   Adds the specified listener to the specified file.
		/// </summary>
		/// <param name="fileName">
		///   The file to add the listener for.
		///   If the specified file doesn't already exist in the repository an new file system watcher is instantiated.
		/// </param>
		/// <param name="listener">
		///   The <see cref="FileSystemEventHandler">FileSystemEventHandler</see> to add.
		/// </param>
		internal void AddDataChangedListener(string fileName, FileSystemEventHandler listener)
		{
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				bool found = repository.TryGetValue(fileName, out xdr);
				if (!found)
				{
					xdr = new XmlDocumentRepositoryEntry();
					repository.Add(fileName, xdr);
				}

				//only register the FileSystemWatcher if we have a win32 process
				if (Environment.OSVersion.Platform == PlatformID.Win32NT && xdr.FileSystemWatcher == null)
				{
					// A watcher is created only once per entry. Later listeners for the same file
					// share it.
					FileSystemWatcher newWatcher = null;
					try
					{
						// This constructor throws if the directory part is empty or does not
						// exist. The catch then disposes the half-built watcher and clears the
						// entry's reference before rethrowing.
						newWatcher = new FileSystemWatcher(Path.GetDirectoryName(fileName), Path.GetFileName(fileName));
						newWatcher.Changed += OnFileChanged;
						xdr.FileSystemWatcher = newWatcher;

						//subscribe only for file name and last change/access modifications 
						newWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.LastAccess;
						// Events start only after the handler and the filter are in place, so no
						// event arrives through a partly configured watcher.
						newWatcher.EnableRaisingEvents = true;
					}
					catch
					{
						if (newWatcher != null)
						{
							newWatcher.Dispose();
							xdr.FileSystemWatcher = null;
						}
						throw;
					}
				}

				// Delegate.Combine accepts a null first argument. The listener is stored even when
				// no watcher exists, for example off Win32NT; in that case no change event ever
				// invokes it.
				xdr.FileSystemEventHandler = (FileSystemEventHandler) Delegate.Combine(xdr.FileSystemEventHandler, listener);
			}
		}

		/// <summary>
		///   Removes the specified listener from the specified file.
		/// </summary>
		/// <param name="fileName">
		///   The file to remove the listener from.
		/// </param>
		/// <param name="listener">
		///   The <see cref="FileSystemEventHandler">FileSystemEventHandler</see> to remove.
		/// </param>
		internal void RemoveDataChangedListener(string fileName, FileSystemEventHandler listener)
		{
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				bool found = repository.TryGetValue(fileName, out xdr);
				if (found && xdr.FileSystemEventHandler != null)
				{
					// Delegate.Remove returns null once the last listener is removed. Removing a
					// listener that was never added leaves the list unchanged.
					xdr.FileSystemEventHandler = (FileSystemEventHandler) Delegate.Remove(xdr.FileSystemEventHandler, listener);
				}
			}
		}

		/// <summary>
		///   Locks or unlocks a xml document in the repository.
		/// </summary>
		/// <param name="key">
		///   The key, which is used to identify the document in the repository. 
		/// </param>
		/// <param name="locked">
		///   A value indicating if the file has to be locked.
		/// </param>
		/// <remarks>
		///   If changes to the repository were locked, all changes are written to the resource 
		///   when releasing the lock (when XmlDocument is locked both flags TRUE).
		///   If the Locked flag is FALSE and the modified flag is positive, changes are written
		///   at once regardless of how often they occur.
		/// </remarks>
		public void LockXmlDocument(string key, bool locked)
		{
			lock (SyncRoot)
			{
				XmlDocumentRepositoryEntry xdr;
				bool found = repository.TryGetValue(key, out xdr);

				if (found)
				{
					// Unlocking writes any changes that were marked while the entry was locked.
					xdr.Locked = locked;
					FlushDataToFile(xdr);
				}
				else if (locked)
				{
					// Locking a key that is not in the repository creates a placeholder entry, so
					// a document added later starts out locked. Unlocking an unknown key does
					// nothing.
					xdr = new XmlDocumentRepositoryEntry {Locked = true};
					repository.Add(key, xdr);
				}
			}
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Writes only when the entry is unlocked and modified. The watcher is muted during the
		/// write so the repository's own write is not reported as an outside change that would
		/// discard the document. If the writer throws, Modified stays true and events stay
		/// disabled.
		/// </summary>
		private static void FlushDataToFile(XmlDocumentRepositoryEntry entry)
		{
			if (!entry.Locked && entry.Modified)
			{
				// Disable notifications while writing
				if (entry.FileSystemWatcher != null)
				{
					entry.FileSystemWatcher.EnableRaisingEvents = false;
				}

				if (entry.DocumentWriter != null)
				{
					entry.DocumentWriter(entry.Document);
				}
				// Modified is cleared even when no writer is set, so those changes are never
				// written.
				entry.Modified = false;

				// Enable file notifications again
				if (entry.FileSystemWatcher != null)
				{
					entry.FileSystemWatcher.EnableRaisingEvents = true;
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// FileSystemWatcher raises this on a thread-pool thread. e.FullPath matches a key only
		/// because the keys are full paths, as produced by GetStorageFileName, compared
		/// case-insensitively.
		/// </summary>
		private void OnFileChanged(object sender, FileSystemEventArgs e)
		{
			string key = e.FullPath;

			Tracer.Write(Level.Information, Namespace.TraceCategory, "File '{0}' has changed ({1})", key, e.ChangeType.ToString());

			// Note: We are only interested in changes. We don't register for "Created", "Deleted is handled in storage manager.
			if (e.ChangeType == WatcherChangeTypes.Changed)
			{
				XmlDocumentRepositoryEntry xdr = null;
				lock (SyncRoot)
				{
					// Invalidate document if not locked. It'll be reloaded upon release.
					if (repository.TryGetValue(key, out xdr) && !xdr.Locked)
					{
						// A locked document is kept, so edits made inside a lock are not thrown
						// away by an outside change.
						xdr.Document = null;
					}
				}
				// Listeners run outside the lock, so slow handlers do not block the repository.
				// They are called for locked entries too.
				if (xdr != null && xdr.FileSystemEventHandler != null)
				{
					xdr.FileSystemEventHandler(this, e);
				}
			}
		}

		#endregion
	}
}
