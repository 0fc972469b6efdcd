using System;
using System.Collections.Generic;
using System.Globalization;

using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.DataAccess
{
	/// <summary>
	/// Root of a lazily loaded key tree: keys are DbNodes, named values are DbNodeLeafs, and
	/// subclasses supply the late fetch from the backing store. Tree access through FetchNode is
	/// serialized on LockObject.
	/// </summary>
	internal abstract class DbNodeRoot : DbNode, ILowLevelAccessDataTyped
	{
		protected readonly object LockObject = new object();
		protected bool isDirty;
		public bool IsDirty => isDirty;
		public bool IsObsolete { get; set; }

		protected readonly string ServerName;

		protected DbNodeRoot(string name, object value, string serverName, TransactionState transactionSatate,
							 DbNodeLoadState loadState)
				: base(name, value, transactionSatate, loadState)
		{
			ServerName = serverName;
		}

		protected internal abstract DbNode InternalLateFetchKey(DatatypeTokenKeyPath keyFullPath, DbNode dbNodeParentLastExisting, uint tokenIndex);

		protected internal abstract void InternalLateFetchSubKeys(DatatypeTokenKeyPath keyFullPath, ref DbNode node2load);

		protected internal abstract void InternalLateFetchEntries(DatatypeTokenKeyPath keyFullPath, ref DbNode node2load);

		/// <summary>
		/// Idle loads nothing. AllEntriesNotAllSubNodes loads only the node's key value and
		/// entries. AllEntriesAllSubNodes also loads the list of direct sub keys, one level deep.
		/// </summary>
		protected void InternalLateLoad(DbNodeLoadState loadState, DatatypeTokenKeyPath tokenKeyPath, ref DbNode parentNode)
		{
			switch (loadState)
			{
				case DbNodeLoadState.AllEntriesNotAllSubNodes:
					InternalLateFetchEntries(tokenKeyPath, ref parentNode);
					break;

				case DbNodeLoadState.AllEntriesAllSubNodes:
					InternalLateFetchEntries(tokenKeyPath, ref parentNode);
					InternalLateFetchSubKeys(tokenKeyPath, ref parentNode);
					break;
				case DbNodeLoadState.Idle:
					break;
			}
		}

		/// <summary>
		/// Returns the existing stored key if there is one. Otherwise it builds every missing level
		/// from tokenIndex on as an in-memory-only node, so that deleting it before writing issues
		/// no registry delete.
		/// </summary>
		private DbNode InternalLateFetchOrCreateKey(DatatypeTokenKeyPath keyFullPath, DbNode lastExistingNode, uint tokenIndex)
		{
			DbNode foundNode = InternalLateFetchKey(keyFullPath, lastExistingNode, tokenIndex);
			// InternalLateFetchKey returns null when the stored key is missing, so Exists() is
			// assumed to treat null as absent.
			if (foundNode.Exists())
			{
				return foundNode;
			}

			// create sub nodes
			for (uint i = tokenIndex; i < keyFullPath.KeyTokens.Length; i++)
			{
				var node2Create = new DbNode(keyFullPath.KeyTokens[i], null, TransactionState.Clean, DbNodeLoadState.Idle, true);
				lastExistingNode.InsertSubNode(node2Create, false);
				lastExistingNode = node2Create;
			}

			// A new key has nothing in storage, so it is marked fully loaded to stop later loads
			// from querying a key that does not exist yet. Only the deepest node is marked
			// Modified.
			lastExistingNode.SetAsCompletelyLoaded();
			lastExistingNode.MarkAs(TransactionState.Modified);


			return lastExistingNode;
		}

		/// <summary>
		/// Walks the path from this root, one token per level. For Get a missing or deleted key
		/// yields an absent node. For Set it is created. When the cache runs out, the rest of the
		/// path is fetched in one go and the loop stops.
		/// </summary>
		protected DbNode FetchNode(DatatypeTokenKeyPath tokenKeyPath, FetchMode fetchMode, DbNodeLoadState loadState)
		{
			lock (LockObject)
			{
				DbNode currentNode = this;
				for (uint index = 0; index < tokenKeyPath.KeyTokens.Length; index++)
				{
					DbNode subNode = currentNode.GetExistingChildNode(tokenKeyPath.KeyTokens[index]);
					if (subNode.Exists())
					{
						if (subNode.IsMarkedAsDeleted)
						{
							if (fetchMode == FetchMode.Get)
							{
								return null;
							}
							// Re-creating a key that was marked deleted. Its stored children are
							// loaded and then marked deleted, so the write-back removes the old
							// contents before the revived key is written. The loaded path is the
							// sub path from index + 1, not the full path.
							InternalLateLoad(DbNodeLoadState.AllEntriesAllSubNodes, tokenKeyPath.SubTokenKeyPath(index + 1), ref subNode);
							subNode.MarkExistingChildrenAs(TransactionState.Deleted);
							subNode.MarkAs(TransactionState.Modified);
						}

						currentNode = subNode;
						continue;
					}
					// Missing node

					if (fetchMode == FetchMode.Get)
					{
						currentNode = InternalLateFetchKey(tokenKeyPath, currentNode, index);
					}
					else
					{
						currentNode = InternalLateFetchOrCreateKey(tokenKeyPath, currentNode, index);
					}

					// Break either way: the late fetch has already built every remaining level, or
					// it found none.
					break;
				} // for

				// For Get on a missing key currentNode is null here. Both late fetch overrides
				// check Exists() before loading.
				InternalLateLoad(loadState, tokenKeyPath, ref currentNode);
				return currentNode;
			} // lock
		}

		/// <summary>
		/// Copies the full subtree of node2copy under targetNode. Every copied key and value is
		/// marked Modified so that all of it is written at the new location. The source is fully
		/// loaded first so that keys not yet cached are copied too.
		/// </summary>
		private void InternalDeepCopy(DbNode targetNode, DbNode node2copy, DatatypeTokenKeyPath keyPathForLoading)
		{
			// ReSharper disable StyleCop.DocumentationRules
			InternalLateLoad(DbNodeLoadState.AllEntriesAllSubNodes, keyPathForLoading, ref node2copy);
			// ReSharper enable StyleCop.DocumentationRules

			foreach (DbNode dbNode in node2copy.ValidSubNodes)
			{
				var subNode = new DbNode(dbNode.Name, null, TransactionState.Modified, DbNodeLoadState.AllEntriesAllSubNodes);
				targetNode.InsertSubNode(subNode, true);
				DatatypeTokenKeyPath subPath = keyPathForLoading.ExtendKeyPath(dbNode.Name);
				InternalDeepCopy(subNode, dbNode, subPath);
			}

			foreach (DbNodeLeaf leaf in node2copy.ValidLeaves)
			{
				var targetLeaf = new DbNodeLeaf(leaf.Name, leaf.Value, TransactionState.Modified);
				targetNode.InsertLeaf(targetLeaf);
			}
			targetNode.Value = node2copy.Value;
		}

		/// <summary>
		/// Rejects a rename whose source is missing, whose target is empty or already exists, or
		/// whose target is longer than 240 characters or lies inside the source path. Copying a key
		/// into itself would recurse without end.
		/// </summary>
		protected void InternalCheckParamsForRenameKey(DatatypeTokenKeyPath sourceKeyPath, DbNode sourceNode, string newKeyPath)
		{
			if (!sourceNode.Exists())
			{
				var error2Throw = new CdbErrorKeyPathEmpty(this);
				throw new ConfigException(error2Throw);
			}

			if (newKeyPath.IsNullOrEmpty())
			{
				var error2Throw = new CdbErrorSrcEntryNameInvalid(this, newKeyPath);
				throw new ConfigException(error2Throw);
			}

			DbNode dbNodeExisting = FetchNode(new DatatypeTokenKeyPath(newKeyPath), FetchMode.Get, DbNodeLoadState.Idle);
			if (dbNodeExisting.Exists())
			{
				var error2Throw = new CdbErrorKeyNotEmpty(this, ServerName, newKeyPath);
				throw new ConfigException(error2Throw);
			}

			if (newKeyPath.Length > 240 || sourceKeyPath.IsPartOf(newKeyPath))
			{
				var error2Throw = new ErrorHandling.CdbErrorDTKeypath.CdbErrorDTKeypathWrongKeyName(this, newKeyPath, "?", "?");
				throw new ConfigException(error2Throw);
			}
		}

		public bool ExistsKey(DatatypeTokenKeyPath keyPath)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			return foundNode.Exists();
		}

		public string GetKey(DatatypeTokenKeyPath keyPath)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists())
			{
				return foundNode.Value as string;
			}

			var error2Throw = new CdbErrorSrcKeyPathNotValid(this, ServerName, keyPath.Value,
															 "Der gewünschte Schlüssel existiert nicht im internen Cache der Konfigurationsdatenbasis.");
			throw new ConfigException(error2Throw);
		}

		public bool TryGetKey(DatatypeTokenKeyPath keyPath, out string value)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists())
			{
				value = foundNode.Value as string;
				return true;
			}

			value = null;
			return false;
		}

		public string[] GetKeyNames(DatatypeTokenKeyPath keyPath)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesAllSubNodes);
			if (foundNode.Exists())
			{
				var keyNames = new string[foundNode.CountValidSubNodes];
				uint index = 0;
				foreach (DbNode subNode in foundNode.ValidSubNodes)
				{
					keyNames[index++] = subNode.Name;
				}
				return keyNames;
			}

			return new string[0];
		}

		/// <summary>
		/// A null keyValue skips the length check. The 240-character limit is applied only to the
		/// last path part.
		/// </summary>
		public void SetKey(DatatypeTokenKeyPath keyPath, string keyValue)
		{
			// The error carries keyValue, not the name that failed the check.
			if (keyValue != null && keyPath.LastPart.Length > 240)
			{
				var error2Throw = new CdbErrorSrcEntryNameInvalid(this, keyValue);
				throw new ConfigException(error2Throw);
			}

			DbNode foundNode = FetchNode(keyPath, FetchMode.Set, DbNodeLoadState.AllEntriesNotAllSubNodes);

			// Unchanged values leave the node and the root clean, so no registry write happens for
			// them.
			if (foundNode.IsNewValueMakesSence(keyValue))
			{
				foundNode.Value = keyValue;
				foundNode.MarkAs(TransactionState.Modified);
				isDirty = true;
			}
		}

		/// <summary>
		/// Rename is copy plus delete. The target gets a full deep copy and the source is only
		/// marked deleted, so both take effect on the next write-back.
		/// </summary>
		public virtual void RenameKey(DatatypeTokenKeyPath keyPath, DatatypeTokenKeyPath newKeyPath)
		{
			DbNode sourceNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.Idle);
			InternalCheckParamsForRenameKey(keyPath, sourceNode, newKeyPath.Value);

			DbNode targetNode = FetchNode(newKeyPath, FetchMode.Set, DbNodeLoadState.Idle);
			InternalDeepCopy(targetNode, sourceNode, keyPath);

			// Marking the node deleted is enough. The write-back removes the whole stored key
			// through its parent's DeletedSubNodes.
			sourceNode.MarkAs(TransactionState.Deleted);
			isDirty = true;
		}

		public void DeleteKey(DatatypeTokenKeyPath keyPath)
		{
			// Idle load: deleting needs only the node, not its contents.
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.Idle);
			if (foundNode.Exists())
			{
				foundNode.MarkAs(TransactionState.Deleted);
				isDirty = true;
			}
			else
			{
				var error2Throw = new CdbErrorSrcKeyPathNotValid(this, ServerName, keyPath.Value,
																 "Der zu löschende Schlüssel existiert nicht im internen Cache der Konfigurationsdatenbasis.");
				throw new ConfigException(error2Throw);
			}
		}


		public bool ExistsEntry(DatatypeTokenKeyPath keyPath, string entryName)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists())
			{
				// A deleted leaf stays in the cache until write-back, so existence alone is not
				// enough.
				DbNodeLeaf foundLeaf = foundNode.GetExistingLeaf(entryName);
				return foundLeaf.Exists() && foundLeaf.IsNotMarkedAsDeleted;
			}

			return false;
		}

		/// <summary>
		/// Unlike TryGetEntry this throws. A null name or one longer than 240 characters fails
		/// before any fetch, a missing entry raises NoSuchEntry, and a missing key raises
		/// KeyPathNotValid.
		/// </summary>
		public object GetEntry(DatatypeTokenKeyPath keyPath, string entryName)
		{
			IConfigDBError error2Throw;

			if (entryName == null || entryName.Length > 240)
			{
				error2Throw = new CdbErrorSrcEntryNameInvalid(this, entryName);
				throw new ConfigException(error2Throw);
			}

			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists())
			{
				DbNodeLeaf foundLeaf = foundNode.GetExistingLeaf(entryName);
				if (foundLeaf.Exists() && foundLeaf.IsNotMarkedAsDeleted)
				{
					return foundLeaf.Value;
				}

				error2Throw = new CdbErrorNoSuchEntry(this, ServerName, keyPath.Value, entryName);
				throw new ConfigException(error2Throw);
			}

			error2Throw = new CdbErrorSrcKeyPathNotValid(this, ServerName, keyPath.Value,
														 "Der Vater-Schlüssel des gewünschten Entries existiert nicht im internen Cache der Konfigurationsdatenbasis.");
			throw new ConfigException(error2Throw);
		}

		public bool TryGetEntry(DatatypeTokenKeyPath keyPath, string entryName, out object value)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists() && (entryName != null && entryName.Length <= 240))
			{
				DbNodeLeaf foundLeaf = foundNode.GetExistingLeaf(entryName);
				if (foundLeaf.Exists() && foundLeaf.IsNotMarkedAsDeleted)
				{
					value = foundLeaf.Value;
					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetEntryNames(DatatypeTokenKeyPath keyPath)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists())
			{
				var entryNames = new string[foundNode.CountValidLeaves];
				uint index = 0;
				foreach (DbNodeLeaf dbNodeLeaf in foundNode.ValidLeaves)
				{
					entryNames[index++] = dbNodeLeaf.Name;
				}

				return entryNames;
			}

			return new string[0];
		}

		/// <summary>
		/// Duplicate leaf names among ValidLeaves would make Add throw.
		/// </summary>
		public Dictionary<string, object> GetEntries(DatatypeTokenKeyPath keyPath)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			var dictionaryOfEntries = new Dictionary<string, object>();
			if (foundNode.Exists())
			{
				foreach (DbNodeLeaf dbNodeLeaf in foundNode.ValidLeaves)
				{
					dictionaryOfEntries.Add(dbNodeLeaf.Name, dbNodeLeaf.Value);
				}
			}
			return dictionaryOfEntries;
		}

		/// <summary>
		/// Only string, uint, byte[] and long values are accepted. The exact runtime type is
		/// compared, so subclasses and other integer widths are rejected. Null is rejected as well.
		/// </summary>
		public void SetEntry(DatatypeTokenKeyPath keyPath, string entryName, object newValue)
		{
			using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, keyPath, entryName, newValue))
			{
				if (entryName.IsNullOrEmpty() || entryName.Length > 240)
				{
					var error2Throw = new CdbErrorSrcEntryNameInvalid(this, entryName);
					throw new ConfigException(error2Throw);
				}

				if (newValue == null)
				{
					var error2Throw = new CdbErrorValueInvalid(this, keyPath.Value, null);
					throw new ConfigException(error2Throw);
				}
				Type entryType = newValue.GetType();

				if (entryType != typeof(string) && entryType != typeof(uint)
					&& entryType != typeof(byte[]) && entryType != typeof(long))
				{
					// CdbErrorTypeMismatchNotSupported
					ConfigLog.TraceMessage(trace, "entryType: " + entryType);
					ConfigLog.TraceMessage(trace, "keyPath: " + keyPath);
					ConfigLog.TraceMessage(trace, "entryName: " + entryName);
					ConfigLog.TraceMessage(trace, "newValue: " + newValue);

					var error2Throw = new CdbErrorTypeMismatchNotSupported(this);
					error2Throw.AddInfos.Add("KeyPath", keyPath.Value);
					error2Throw.AddInfos.Add("EntryName", entryName);
					error2Throw.AddInfos.Add("New Value", string.Empty + newValue);
					error2Throw.AddInfos.Add("EntryType", string.Empty + entryType);
					throw new ConfigException(error2Throw);
				}

				// FetchMode.Set creates the key path in memory when it is missing, so setting a
				// value also creates its parent keys.
				DbNode foundNode = FetchNode(keyPath, FetchMode.Set, DbNodeLoadState.AllEntriesNotAllSubNodes);
				DbNodeLeaf foundLeaf = foundNode.GetExistingLeaf(entryName);

				if (foundLeaf.Exists())
				{
					if (foundLeaf.IsNewValueMakesSence(newValue))
					{
						foundLeaf.Value = newValue;
						foundLeaf.MarkAs(TransactionState.Modified);
						isDirty = true;
					}
				}
				else
				{
					// A new leaf is flagged as in-memory only, so deleting it before write-back
					// issues no registry delete.
					foundLeaf = new DbNodeLeaf(entryName, newValue, TransactionState.Modified, true);
					foundNode.InsertLeaf(foundLeaf);
					isDirty = true;
				}
			}
		}

		public void RenameEntry(DatatypeTokenKeyPath keyPath, string oldName, string newName)
		{
			IConfigDBError error2Throw;
			if (newName.IsNullOrEmpty() || newName.Length > 240)
			{
				error2Throw = new CdbErrorSrcEntryNameInvalid(this, newName);
				throw new ConfigException(error2Throw);
			}

			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (!foundNode.Exists())
			{
				error2Throw = new CdbErrorSrcKeyPathNotValid(this, ServerName, keyPath.Value,
															 "Der Vater-Schlüssel des umzubenennenden Entries existiert nicht im internen Cache der Konfigurationsdatenbasis.");
				throw new ConfigException(error2Throw);
			}

			var existingLeaf = foundNode.GetExistingLeaf(newName);
			if (existingLeaf.Exists() && existingLeaf.IsNotMarkedAsDeleted)
			{
				error2Throw = new CdbErrorValueExists(this, keyPath.Value, newName);
				throw new ConfigException(error2Throw);
			}

			var oldLeaf = foundNode.GetExistingLeaf(oldName);
			if (!oldLeaf.Exists() || oldLeaf.IsMarkedAsDeleted)
			{
				error2Throw = new CdbErrorNoSuchEntry(this, ServerName, keyPath.Value, oldName);
				throw new ConfigException(error2Throw);
			}

			// The new leaf is inserted before the old one is marked deleted. Any failure during
			// insertion leaves the old entry untouched.
			existingLeaf = new DbNodeLeaf(newName, oldLeaf.Value, TransactionState.Modified);
			foundNode.InsertLeaf(existingLeaf);

			oldLeaf.MarkAs(TransactionState.Deleted);
			isDirty = true;
		}

		public void DeleteEntry(DatatypeTokenKeyPath keyPath, string entryName)
		{
			DbNode foundNode = FetchNode(keyPath, FetchMode.Get, DbNodeLoadState.AllEntriesNotAllSubNodes);
			if (foundNode.Exists())
			{
				var foundLeaf = foundNode.GetExistingLeaf(entryName);
				if (foundLeaf.Exists() && foundLeaf.IsNotMarkedAsDeleted)
				{
					foundLeaf.MarkAs(TransactionState.Deleted);
					isDirty = true;
				}
				else
				{
					var error2Throw = new CdbErrorNoSuchEntry(this, ServerName, keyPath.Value, entryName);
					throw new ConfigException(error2Throw);
				}
			}
			else
			{
				var error2Throw = new CdbErrorSrcKeyPathNotValid(this, ServerName, keyPath.Value,
																 "Der Vater-Schlüssel des zu löschenden Entries existiert nicht im internen Cache der Konfigurationsdatenbasis.");
				throw new ConfigException(error2Throw);
			}
		}

		public override string ToString()
		{
			string s = string.Format(CultureInfo.InvariantCulture, "DbNodeRoot name={0}(Dirty={1})", Name, isDirty);
			return s;
		}

	}
}
