using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.ServiceCallSystem;


namespace Torderel.ConfigDB.DataAccess
{
	/// <summary>
	/// Registry-backed root. Late fetches read the registry through LowLevelRegistry, and
	/// WriteIntoRegistry applies pending changes and signals the matching change notification.
	/// </summary>
	internal class DbNodeRootRegistry : DbNodeRoot, IServiceCallTarget
	{
		private readonly LowLevelRegistry lowLevelRegistry;

		public bool TolerateUnknownRegTypesOrNullValues
		{
			get { return lowLevelRegistry.TolerateUnknownRegTypesOrNullValues; }
			set { lowLevelRegistry.TolerateUnknownRegTypesOrNullValues = value; }
		}

		public DbNodeRootRegistry(RegistrySection regHive)
				: base(regHive.ToString(), null, string.Empty, TransactionState.Clean, DbNodeLoadState.Idle)
		{
			lowLevelRegistry = new LowLevelRegistry(regHive);
		}

		public DbNodeRootRegistry(RegistrySection regHive, string sBaseKey)
				: base(regHive.ToString(), null, string.Empty, TransactionState.Clean, DbNodeLoadState.Idle)
		{
			lowLevelRegistry = new LowLevelRegistry(regHive, sBaseKey);
		}

		public RegistrySection RegHive => lowLevelRegistry.RegHive;


		/// <summary>
		/// Setting this to false empties the whole cache and resets the load and transaction state.
		/// The next access then reads everything from the registry again.
		/// </summary>
		private bool IsDirtyInternal
		{
			get { return isDirty; }
			set
			{
				isDirty = value;
				if (!value)
				{
					// neu einlesen erzwingen
					SubNodes.Clear();
					Leaves.Clear();
					CurrentLoadState = DbNodeLoadState.Idle;
					CurrentTransactionState = TransactionState.Clean;
				}
			}
		}

		/// <summary>
		/// Überträgt die (veränderten) Datenbasis in die eigentliche Registry
		/// </summary>
		public void WriteIntoRegistry()
		{
			lock (LockObject)
			{
				// The path is empty for the root. Every path is relative to the hive, or to the
				// base key if one was given.
				WriteIntoRegistryRecursive(this, new DatatypeTokenKeyPath(string.Empty));
				IsDirtyInternal = false;

				// CurrentUser changes signal user storage. LocalMachine and DomainLocals changes
				// signal local storage. Other hives send no notification.
				switch (RegHive)
				{
					case RegistrySection.CurrentUser:
						UserStorageChangeNotification.Instance.NotifyChange();
						break;

					case RegistrySection.LocalMachine:
					case RegistrySection.DomainLocals:
						LocalStorageChangeNotification.Instance.NotifyChange();
						break;
				}
			}
		}

		/// <summary>
		/// Each level is written in this order: deleted sub keys are removed, valid sub keys are
		/// written recursively, then the key value, deleted entries and modified entries. Deleting
		/// before the recursion lets a key that was deleted and then re-created start from empty
		/// storage.
		/// </summary>
		private void WriteIntoRegistryRecursive(DbNode node2Write, DatatypeTokenKeyPath keyPath)
		{
			// deal with sub&deleted nodes
			foreach (DbNode deletedNode in node2Write.DeletedSubNodes)
			{
				if (!deletedNode.IsJustInMemoryCreated)
				{
					var deletingNodeKeyPath = keyPath.ExtendKeyPath(deletedNode.Name);
					lowLevelRegistry.DeleteKey(deletingNodeKeyPath.Value);
				}
			}

			foreach (DbNode subNode in node2Write.ValidSubNodes)
			{
				var subNodeKeyPath = keyPath.ExtendKeyPath(subNode.Name);
				WriteIntoRegistryRecursive(subNode, subNodeKeyPath);
			}


			// deal with leaves
			if (node2Write.IsMarkedAsModified)
			{
				lowLevelRegistry.SetKey(keyPath.Value, node2Write.Value as string);
			}

			foreach (DbNodeLeaf deletedLeaf in node2Write.DeletedLeaves)
			{
				if (!deletedLeaf.IsJustInMemoryCreated)
				{
					lowLevelRegistry.DeleteEntry(keyPath.Value, deletedLeaf.Name);
				}
			}

			foreach (DbNodeLeaf modifiedLeaf in node2Write.ModifiedLeaves)
			{
				lowLevelRegistry.SetEntry(keyPath.Value, modifiedLeaf.Name, modifiedLeaf.Value);
			}
		}


		/// <summary>
		/// Returns null unless the full path exists in the registry. On success it caches the
		/// levels from tokenIndex on as clean, unloaded nodes and returns the deepest.
		/// </summary>
		protected internal override DbNode InternalLateFetchKey(DatatypeTokenKeyPath keyFullPath, DbNode dbNodeParentLastExisting, uint tokenIndex)
		{
			DbNode foundNode = null;
			bool isKeyPathValid = lowLevelRegistry.ExistsKey(keyFullPath.Value);
			if (isKeyPathValid)
			{
				// create sub nodes
				for (uint i = tokenIndex; i < keyFullPath.KeyTokens.Length; i++)
				{
					foundNode = new DbNode(keyFullPath.KeyTokens[i], null, TransactionState.Clean, DbNodeLoadState.Idle);
					dbNodeParentLastExisting.InsertSubNode(foundNode, false);
					dbNodeParentLastExisting = foundNode;
				}
			}
			return foundNode;
		}

		protected internal override void InternalLateFetchSubKeys(DatatypeTokenKeyPath keyFullPath, ref DbNode node2load)
		{
			if (node2load.Exists() && node2load.IsSubKeysLoadingNeccessary)
			{
				string[] subKeys = lowLevelRegistry.GetKeyNames(keyFullPath.Value);
				foreach (string subKey in subKeys)
				{
					// create sub nodes
					var foundNode = new DbNode(subKey, null, TransactionState.Clean, DbNodeLoadState.Idle);
					node2load.InsertSubNode(foundNode, false);
				}
				node2load.SetAsCompletelyLoaded();
			}
		}

		protected internal override void InternalLateFetchEntries(DatatypeTokenKeyPath keyFullPath, ref DbNode node2load)
		{
			if (node2load.Exists() && node2load.IsEntriesLoadingNeccessary)
			{
				using (new LowLevelRegistry.TransactedLowLevelRegistry(lowLevelRegistry, keyFullPath.Value))
				{
					// Create Key and its entries - if not exists
					bool isKeyPathValid = lowLevelRegistry.ExistsKey(keyFullPath.Value);
					if (isKeyPathValid)
					{
						// A pending in-memory key value must not be overwritten by the stored
						// value.
						if (!node2load.IsMarkedAsModified)
						{
							string keyValue = lowLevelRegistry.GetKey(keyFullPath.Value);
							node2load.Value = keyValue;
						}

						string[] entryNames = lowLevelRegistry.GetEntryNamesOptimized(keyFullPath.Value);
						foreach (string entryName in entryNames)
						{
							// Empty entry names are skipped and never cached.
							if (string.IsNullOrEmpty(entryName))
							{
								continue;
							}

							try
							{
								object value = lowLevelRegistry.GetEntry(keyFullPath.Value, entryName);
								var nodeLeaf = new DbNodeLeaf(entryName, value, TransactionState.Clean);
								node2load.InsertLeaf(nodeLeaf);
							}
							catch
							{
								;
								// ignored keys with unknown type
							}
						}
					}
				}

				node2load.SetAsAllEntriesLoaded();
			}
		}

		public override string ToString()
		{
			string s = GetType() + " [" + (IsDirtyInternal ? "DIRTY: " : "CLEAN: ") + "] Hive=";
			s += lowLevelRegistry;
			s += base.ToString();
			return s;
		}



		void IServiceCallTarget.OnServiceCall(IServiceCallBase sender)
		{
			// nothing to do
		}
	}
}
