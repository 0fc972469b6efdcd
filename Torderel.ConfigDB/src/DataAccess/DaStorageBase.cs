using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.DataAccess
{
	/// <summary>
	/// RuntimeStorage dictionary - holds all cs-accessible database storages
	/// </summary>
	internal class DaStorageDictionary
	{
		/// <summary>
		/// Holds the instanzed storages in a storage -> instanz manner
		/// </summary>
		public ConcurrentDictionary<DaStorageDescriptor, LowLevelDualAccess> LowLevelAccessDictionary {get; private set;}

		/// <summary>
		/// Constructor
		/// </summary>
		public DaStorageDictionary()
		{
			LowLevelAccessDictionary = new ConcurrentDictionary<DaStorageDescriptor, LowLevelDualAccess>();
		}

		/// <summary>
		/// Get an instance of a storage by its descriptor
		/// </summary>
		/// <param name="storageDescriptor">Storage descriptor to lookup</param>
		/// <param name="lowlevelAccess">Instance of lowlevel storage (null if not found)</param>
		/// <returns>Found (true) or not found (false)</returns>
		public bool GetLowlevelInstanzByDescriptor(DaStorageDescriptor storageDescriptor, out LowLevelDualAccess lowlevelAccess)
		{
			// If any storage has changed, the runtime storages are cleared before the lookup, so a
			// cached instance may no longer be there afterwards.
			if (StorageChangeNotification.HasAnyStorageChanged(true))
				StorageChangeNotification.ClearAllRuntimeStoragesBySemaphore();

			return LowLevelAccessDictionary.TryGetValue(storageDescriptor, out lowlevelAccess);
		}

		/// <summary>
		/// Adds a storage instance for a descriptor
		/// </summary>
		/// <param name="storageDescriptor">key</param>
		/// <param name="lowlevelAccess">value</param>
		public bool AddLowlevelInstanzByDescriptor(DaStorageDescriptor storageDescriptor, LowLevelDualAccess lowlevelAccess)
		{
			return LowLevelAccessDictionary.TryAdd(storageDescriptor, lowlevelAccess);
		}

		/// <summary>
		/// Clears a storage instance by its descriptor
		/// </summary>
		/// <param name="storageDescriptorToRemove">Descriptor of the storage to remove</param>
		/// <param name="removedLowlevelAccess">The removed instance</param>
		/// <returns>true if it was removed</returns>
		public bool RemoveLowlevelInstanzByDescriptor(DaStorageDescriptor storageDescriptorToRemove, out LowLevelDualAccess removedLowlevelAccess)
		{
			return LowLevelAccessDictionary.TryRemove(storageDescriptorToRemove, out removedLowlevelAccess);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public int Count()
		{
			return LowLevelAccessDictionary.Count;
		}

		/// <summary>
		/// Return a item in the list by its index
		/// </summary>
		/// <param name="index">Internal index</param>
		/// <param name="descriptor">Related descriptor of the LLS</param>
		/// <returns>The LLS</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public LowLevelDualAccess Get(int index, out DaStorageDescriptor descriptor)
		{
			// Each call takes a fresh snapshot of the dictionary, so the indexes are only stable
			// while nothing is added or removed, and their order is not defined.
			KeyValuePair<DaStorageDescriptor, LowLevelDualAccess>[] keyValue = LowLevelAccessDictionary.ToArray();
			descriptor = keyValue[index].Key;
			return keyValue[index].Value;
		}
	}



	/// <summary>
	/// Basisklasse für die CS-Klassen.
	/// </summary>
	internal abstract class DaStorageBase : LowLevelDualAccess
	{

		/// <summary>
		/// viewmanager holding the current dv view
		/// </summary>
		private readonly ViewManager m_ViewManager;

		/// <summary>
		/// derived classes must implement this function - the returned object MUST EXISTS or exception is thrown!
		/// This function should not take care of lockings as it is only called internally	
		/// </summary>
		/// <param name="TargetStreamName">stream to fetch</param>
		/// <param name="DatabaseType2GetAccess4">lowlevel db type</param>
		/// <returns>The storage for the stream</returns>
		protected abstract ILowLevelAccessDataTyped InternalGetStorage(string TargetStreamName, LowLevelAccessType DatabaseType2GetAccess4);

		/// <summary>
		/// Provides a view manager to deal with DV View logic
		/// </summary>
		protected ViewManager ViewManager { get { return m_ViewManager; } }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="vm">The viewmanager to use</param>
		protected DaStorageBase(ViewManager vm)
		{
			m_ViewManager = vm;
		}

		/// <summary>
		/// Fetches multiple storages depending on the ViewManagerTargetInfos
		/// </summary>
		/// <param name="viewManagerTargetInfos">List of views to fetch</param>
		/// <returns>storage keys and the corresponding lowlevel access instances</returns>
		protected virtual Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> InternalGetMultipleStorages4Write(CollectionTargetViewInfo viewManagerTargetInfos)
		{
			// Each target view info is used as a dictionary key, so a duplicate key makes Add
			// throw and the write fails.
			Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> targetStorages = new Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped>();
			foreach (DatatypeTargetViewInfo dtvi in viewManagerTargetInfos)
			{
				// InternalGetStorage must return an existing storage for every target or throw, so
				// every target has an entry in the result.
				ILowLevelAccessDataTyped actStorage = InternalGetStorage(dtvi.TargetStreamName, dtvi.LowLevelAccessTarget);
				targetStorages.Add(dtvi, actStorage);
			}

			return targetStorages;
		}

		public override void SetKey(DatatypeTokenKeyPath keyPath, string keyValue)
		{
			using (ConfigLog.StartMethodTracing(this))
			{
				//just pass it down
				SetKeyInternal(keyPath, keyValue);
			}
		}

		/// <summary>
		/// Set the key - can be overridden in derived classes to really "set" the key or not.
		/// If not set, the key is only written to the highest database / read from the lower one if the key is not in the runtime storage.
		/// </summary>
		/// <param name="keyPath">Gruppen-Token</param>
		/// <param name="keyValue">Name der anzulegenden Gruppe ohne Pfad</param>
		/// <returns>set of views related to that target key path (needed by the successing DeleteKey-Method)</returns>
		protected CollectionTargetViewInfo SetKeyInternal(DatatypeTokenKeyPath keyPath, string keyValue)
		{
			// The read refresh runs before the write scope is opened, so the view transformation
			// works on current data.
			using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
			{
				//refresh if needed
				SmartTransactionTriggerReadTTL();

				CollectionTargetViewInfo viewManagerTargetInfos;
				Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> targetStorages;
				using (ConfigTaScopeWrite taScope = new ConfigTaScopeWrite())
				{
					viewManagerTargetInfos = m_ViewManager.TransformForWrite(keyPath);

					ConfigLog.TraceMessage(mt, "Collecting target storages...");
					targetStorages = InternalGetMultipleStorages4Write(viewManagerTargetInfos);

					ConfigLog.TraceMessage(mt, "Storing keys to target storages...");
					foreach (KeyValuePair<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> currTarget in targetStorages)
					{
						DatatypeTargetViewInfo dvtargetinfo = currTarget.Key;
						ILowLevelAccessDataTyped targetstorage = currTarget.Value;
						ConfigLog.TraceParam(mt, targetstorage.ToString(), dvtargetinfo.TargetKeyPath);

						// Storages that the derived class rejects are skipped but stay in the
						// returned collection, because the caller uses it for the later delete.
						if (OnReallyModifiyEntryRequest(keyPath, dvtargetinfo, targetstorage))
						{
							targetstorage.SetKey(dvtargetinfo.TargetKeyPath, keyValue);
						}
						else
						{
							ConfigLog.TraceMessage(mt, "Ignored due to derived class rules.");
						}
					}
					// Complete is called only after every target has been handled; an exception
					// before this line leaves the scope incomplete when it is disposed.
					taScope.Complete();
				}
				// The returned targets are the ones used by DeepRenameKey as the exclude list for
				// deleting the source key.
				return viewManagerTargetInfos;
			}
		}
		

		public override object GetEntry(DatatypeTokenKeyPath keyPath, string entryName)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			// A read goes to exactly one storage chosen by the view manager, while a write can go
			// to several.
			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.GetEntry(dvtargetinfo.TargetKeyPath, entryName);
		}

		public override bool TryGetEntry(DatatypeTokenKeyPath keyPath, string entryName, out object value)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.TryGetEntry(dvtargetinfo.TargetKeyPath, entryName, out value);
		}

		public override void SetEntry(DatatypeTokenKeyPath keyPath, string entryName, object newValue)
		{
			using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
			{
				//refresh if needed
				SmartTransactionTriggerReadTTL();

				using (ConfigTaScopeWrite taScope = new ConfigTaScopeWrite())
				{
					CollectionTargetViewInfo viewManagerTargetInfos = m_ViewManager.TransformForWrite(keyPath);

					ConfigLog.TraceMessage(mt, "Collecting target storages...");
					Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> targetStorages = InternalGetMultipleStorages4Write(viewManagerTargetInfos);

					ConfigLog.TraceMessage(mt, "Storing entries to target storages...");
					foreach (KeyValuePair<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> currTarget in targetStorages)
					{
						DatatypeTargetViewInfo dvtargetinfo = currTarget.Key;
						ILowLevelAccessDataTyped targetstorage = currTarget.Value;

						ConfigLog.TraceParam(mt, "targetStorage", targetstorage);
						ConfigLog.TraceParam(mt, "TargetKeyPath", dvtargetinfo.TargetKeyPath);

						if (OnReallyModifiyEntryRequest(keyPath, dvtargetinfo, targetstorage))
						{
							targetstorage.SetEntry(dvtargetinfo.TargetKeyPath, entryName, newValue);
						}
						else
						{
							ConfigLog.TraceMessage(mt, "Ignored due to derived class rules.");
						}
					}

					taScope.Complete();
				}
			}
		}

		/// <summary>
		/// Apply locally set changes to the target storage or ignore it
		/// </summary>
		/// <param name="originalKeyPath">Key request by the user (including the original DV View)</param>
		/// <param name="viewManagerTranslationKeyPath">Key path after it was transformed by the ViewManager</param>
		/// <param name="targetStorage">The target storage fetched by the viewmanager</param>
		/// <returns>true if the change is relevant to the target storage</returns>
		protected virtual bool OnReallyModifiyEntryRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo viewManagerTranslationKeyPath, ILowLevelAccessDataTyped targetStorage)
		{
			return true;
		}

		public override string[] GetEntryNames(DatatypeTokenKeyPath keyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.GetEntryNames(dvtargetinfo.TargetKeyPath);
		}

		public override Dictionary<string, object> GetEntries(DatatypeTokenKeyPath keyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.GetEntries(dvtargetinfo.TargetKeyPath);
		}

		public override string GetKey(DatatypeTokenKeyPath keyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.GetKey(dvtargetinfo.TargetKeyPath);
		}

		public override bool TryGetKey(DatatypeTokenKeyPath keyPath, out string value)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.TryGetKey(dvtargetinfo.TargetKeyPath, out value);
		}

		public override string[] GetKeyNames(DatatypeTokenKeyPath keyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.GetKeyNames(dvtargetinfo.TargetKeyPath);
		}

		public override bool ExistsEntry(DatatypeTokenKeyPath keyPath, string entryName)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.ExistsEntry(dvtargetinfo.TargetKeyPath, entryName);
		}

		public override bool ExistsKey(DatatypeTokenKeyPath keyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			DatatypeTargetViewInfo dvtargetinfo = m_ViewManager.TransformForRead(keyPath);
			ILowLevelAccessDataTyped targetstorage = InternalGetStorage(dvtargetinfo.TargetStreamName, dvtargetinfo.LowLevelAccessTarget);
			return targetstorage.ExistsKey(dvtargetinfo.TargetKeyPath);
		}

		/// <summary>
		/// Deletes an Entry and removes it either from the runtim storage or the persitent store
		/// it depends - the two classes HklmStorage and HkcuStorage overwrite this method to
		/// deny everything or allow all methods.
		/// </summary>
		/// <param name="keyPath">Group Token</param>
		/// <param name="entryName">Name of Entry</param>
		public override void DeleteEntry(DatatypeTokenKeyPath keyPath, string entryName)
		{
			using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
			{
				//refresh if needed
				SmartTransactionTriggerReadTTL();

				using (ConfigTaScopeWrite taScope = new ConfigTaScopeWrite())
				{
					CollectionTargetViewInfo viewManagerTargetInfos = m_ViewManager.TransformForWrite(keyPath);
					Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> targetStorages = InternalGetMultipleStorages4Write(viewManagerTargetInfos);

					ConfigLog.TraceMessage(mt, "Storing to target storages...");
					foreach (KeyValuePair<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> currTarget in targetStorages)
					{
						DatatypeTargetViewInfo dvtargetinfo = currTarget.Key;
						ILowLevelAccessDataTyped targetstorage = currTarget.Value;

						ConfigLog.TraceParam(mt, "targetStorage", targetstorage);
						ConfigLog.TraceParam(mt, "TargetKeyPath", dvtargetinfo.TargetKeyPath);

						if (OnReallyModifiyEntryRequest(keyPath, dvtargetinfo, targetstorage))
						{
							// Deletion needs both hooks to agree: first the general modify check,
							// then the entry-specific delete check.
							if (OnPreEntryDeleteRequest(keyPath, dvtargetinfo, targetstorage, entryName))
							{
								targetstorage.DeleteEntry(dvtargetinfo.TargetKeyPath, entryName);
							}
						}
						else
						{
							ConfigLog.TraceMessage(mt, "Ignored due to derived class rules.");
						}
					}
					taScope.Complete();
				}
			}
		}

		/// <summary>
		/// Removes a key and all of its subkeys including entries.
		/// </summary>
		/// <param name="keyPath">The Interface Token</param>
		public override void DeleteKey(DatatypeTokenKeyPath keyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			using (ConfigTaScopeWrite taScope = new ConfigTaScopeWrite())
			{
				// Delete all subkeys
				string[] allSubKeys = GetKeyNames(keyPath);
				foreach (string curSub in allSubKeys)
				{
					DeleteKey(keyPath.ExtendKeyPath(curSub));
				}

				CollectionTargetViewInfo viewManagerTargetInfos = m_ViewManager.TransformForWrite(keyPath);
				Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> targetStorages = InternalGetMultipleStorages4Write(viewManagerTargetInfos);

				foreach (KeyValuePair<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> currTarget in targetStorages)
				{
					DatatypeTargetViewInfo dvtargetinfo = currTarget.Key;
					ILowLevelAccessDataTyped targetstorage = currTarget.Value;
					// Unlike SetEntry and DeleteEntry, this path does not consult
					// OnReallyModifiyEntryRequest; only OnPreKeyDeleteRequest decides.
					bool deleteit = OnPreKeyDeleteRequest(keyPath, dvtargetinfo, targetstorage);

					if (deleteit)
					{
						targetstorage.DeleteKey(dvtargetinfo.TargetKeyPath);
						// This is called only for storages where the key was actually deleted.
						OnPostKeyDeleted(dvtargetinfo, targetstorage);
					}
				}
				taScope.Complete();
			}
		}


		/// <summary>
		/// Internal function used by rename key to delete the source key path
		/// </summary>
		/// <param name="keyPath">keypath to delete</param>
		/// <param name="excludeList">views written for the new key path</param>
		protected virtual void InternalDeleteKey(DatatypeTokenKeyPath keyPath, CollectionTargetViewInfo excludeList)
		{
			DeleteKey(keyPath);
		}


		/// <summary>
		/// Called before key deletion so a derived class can block the delete or apply different behavior to it
		/// </summary>
		/// <param name="originalKeyPath">Key path to delete</param>
		/// <param name="dtvi">Translated keypath (Viewmanager)</param>
		/// <param name="targetStorage">support for delete</param>
		/// <returns>Ignore the operation (return false)</returns>
		protected virtual bool OnPreKeyDeleteRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage)
		{
			return true;
		}

		/// <summary>
		/// Event when a key was deleted
		/// </summary>
		/// <param name="dtvi">Key and target</param>
		/// <param name="targetStorage">Storage to use</param>
		protected virtual void OnPostKeyDeleted(DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage)
		{
		}

		/// <summary>
		/// Called before entry deletion so a derived class can block the delete or apply different behavior to it.
		/// </summary>
		/// <param name="originalKeyPath">Key path of the entry</param>
		/// <param name="dtvi">Translated keypath (Viewmanager)</param>
		/// <param name="targetStorage">support for delete</param>
		/// <param name="entryName">Name of the entry to delete</param>
		/// <returns>Ignore the operation (return false)</returns>
		protected virtual bool OnPreEntryDeleteRequest(DatatypeTokenKeyPath originalKeyPath, DatatypeTargetViewInfo dtvi, ILowLevelAccessDataTyped targetStorage, string entryName)
		{
			return true;
		}

		public override void RenameEntry(DatatypeTokenKeyPath keyPath, string oldName, string newName)
		{
			using (IConfigMethodTrace mt = ConfigLog.StartMethodTracing(this))
			{
				//refresh if needed
				SmartTransactionTriggerReadTTL();

				using (ConfigTaScopeWrite taScope = new ConfigTaScopeWrite())
				{
					CollectionTargetViewInfo viewManagerTargetInfos = m_ViewManager.TransformForWrite(keyPath);
					Dictionary<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> targetStorages = InternalGetMultipleStorages4Write(viewManagerTargetInfos);

					ConfigLog.TraceMessage(mt, "Storing entries to target storages...");
					foreach (KeyValuePair<DatatypeTargetViewInfo, ILowLevelAccessDataTyped> currTarget in targetStorages)
					{
						DatatypeTargetViewInfo dvtargetinfo = currTarget.Key;
						ILowLevelAccessDataTyped targetstorage = currTarget.Value;

						ConfigLog.TraceParam(mt, "targetStorage", targetstorage);
						ConfigLog.TraceParam(mt, "TargetKeyPath", dvtargetinfo.TargetKeyPath);

						if (OnReallyModifiyEntryRequest(keyPath, dvtargetinfo, targetstorage))
						{
							targetstorage.RenameEntry(dvtargetinfo.TargetKeyPath, oldName, newName);
						}
						else
						{
							ConfigLog.TraceMessage(mt, "Ignored due to derived class rules.");
						}
					}
					taScope.Complete();
				}
			}
		}

		/// <summary>
		/// Changes the name of the Key. All entries will be corrected in this step too.
		/// If the runtime key cannot be renamed, the root key is moved to runtime area
		/// and the keys and entries are copied.
		/// If the new key name is in the runtime area or there are keys in the user area
		/// that cannot be renamed, the user area key is recreated.
		/// </summary>
		/// <param name="keyPath">The Interface Token that should be changed.</param>
		/// <param name="newKeyPath">The new Interface Token.</param>
		public override void RenameKey(DatatypeTokenKeyPath keyPath, DatatypeTokenKeyPath newKeyPath)
		{
			//refresh if needed
			SmartTransactionTriggerReadTTL();

			using (ConfigTaScopeWrite taScope = new ConfigTaScopeWrite())
			{
				// The whole recursive rename runs inside one write scope, so either all of it
				// completes or none of it does.
				DeepRenameKey(keyPath, newKeyPath);
				taScope.Complete();
			}
		}


		/// <summary>
		/// Recursive part of RenameKey where the real stuff happens
		/// </summary>
		/// <param name="kpSource">Source keyPath to be renamed</param>
		/// <param name="kpTarget">Target path for the subtree</param>
		private void DeepRenameKey(DatatypeTokenKeyPath kpSource, DatatypeTokenKeyPath kpTarget)
		{
			//renames all subkeys recursively
			string[] AllSubKeys = GetKeyNames(kpSource);
			// Children are renamed before the parent is created, so the recursion ends with the
			// leaf keys first.
			foreach (string currSub in AllSubKeys)
			{
				DeepRenameKey(kpSource.ExtendKeyPath(currSub), kpTarget.ExtendKeyPath(currSub));
			}

			//Create target 
			CollectionTargetViewInfo DeleteList = SetKeyInternal(kpTarget, GetKey(kpSource));

			//copies all entries
			string[] AllSourceEntries = GetEntryNames(kpSource);
			foreach (string currentEntryName in AllSourceEntries)
			{
				//Read data from source
				object SourceEntryValue = GetEntry(kpSource, currentEntryName);

				//copy data to target
				SetEntry(kpTarget, currentEntryName, SourceEntryValue);
			}

			//Finally delete everything
			InternalDeleteKey(kpSource, DeleteList);
		}
	}
}
