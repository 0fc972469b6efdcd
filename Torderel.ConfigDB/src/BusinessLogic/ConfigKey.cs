using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

using Torderel.ConfigDB;
using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.BusinessLogic
{
	/// <summary>
	/// Complete implementation of the <see cref="IConfigKey">config key interface</see>.
	/// An instance of the class <c>ConfigKey</c> represents a config key within a specific
	/// machine and within a specific directory structure. A config key never exists
	/// physically but rather always functions as a kind of reference. Thus,
	/// several instances of the class <c>ConfigKey</c> can indirectly point to
	/// (and thus logically "be" the same) the same config key within the repository.
	/// With <see cref="MachineName"></see> and <see cref="Location"></see> your
	/// current machine and your current direcotry path within the repository
	/// are defined. At the same time with <see cref="CompleteKeyPath">Complete</see>
	/// the cokpmplete path is defined, whereas with
	/// <see cref="KeyPath">KeyPath</see>  and <see cref="Name">Name</see>
	/// <list type="bullet">
	///   <item>the current path (relative path) </item>
	///	  <item>the key name</item>
	///	  <item>the current value </item>
	///	</list>
	/// are specified. You can create further subelements/-keys with <see cref="GetKey"/>
	/// The interface <see cref="IConfigDB"/> uses this class extensively to
	/// implement the <see cref="IConfigKey">config key interface</see>.
	/// <code title="Example 1: Determine the common App.config settings with this class." language="C#">
	/// string machineName = "server01";
	/// ConfigKeyLocation location1 = ConfigKeyLocation.LocalMachine;
	/// ConfigKey rootKey = new ConfigKey(machinName, location1);
	///
	/// // Reading the protocol file path, <see cref="ConfigKey.Value"/> contains the locate protocol file path 
	/// if (rootKey.ExistsKey("LogFile"))
	/// {
	///		Console.WriteLine(rootKey.GetKey("LogFile").Value);
	/// }
	/// </code>
	/// </summary>
	/// <remarks>It is strictly recommend to use the class <see cref="ConfigDB"/> to create
	/// instances of this class.</remarks>
	internal sealed class ConfigKey : IConfigKey, IConfigCacheControl, IDataStorageInfo, IServiceCallTarget
	{
		#region private Members when using the generic EnvironmentSettings

		private readonly string machineName = string.Empty;

		private readonly StringBuilder completeKeyPathFriendlyName = new StringBuilder(string.Empty);

		private string keyPath = string.Empty;

		// ** Component info **
		private readonly string componentId = string.Empty;

		private readonly string mainVersion = string.Empty;

		#endregion

		// ** general info **
		private string name = string.Empty;

		private readonly ConfigDBBase contextConfigDB = null;  // could be null

		private readonly RegistryAccess contextRegistry = null;  // could be null

		private readonly bool isKonfigDbStorage;

		private readonly StorageWeakReference lastStorageConnection = new StorageWeakReference();  // used for caching


		private readonly RegistrySection regSection;

		private readonly bool isPackage = false;

		private readonly bool withRegSection = false;

		private readonly bool withConfigSection = false;

		private readonly ConfigKey FatherKey;

		#region constructors

		/// <summary>
		/// Create a <c>ConfigKey</c> on the base of the given parameters
		/// </summary>
		/// <param name="context">Configuration context</param>
		/// <param name="regSection">Registry section</param>
		/// <remarks>This constructor is used toaccess to the registry to read old old configurations 
		/// than 2003
		/// System is the current installation folder, registry path local machine
		/// User is the 'AppData\Local' folder of the logicalued used used
		/// </remarks>
		public ConfigKey(object context, RegistrySection regSection)
		{
			using (ConfigLog.StartMethodTracing(this, regSection))
			{
				this.contextRegistry = context as RegistryAccess;
				if (this.contextRegistry == null)
				{
					this.contextConfigDB = context as ConfigDBBase;
				}

				// ** Check for supported registry section **
				this.machineName = string.Empty;
				this.regSection = regSection;
				this.withRegSection = true;

				// Only ClassesRoot and LocalMachine map to LocalMachine. Every other section,
				// including Users and MyComputer, is treated as CurrentUser.
				if (regSection == RegistrySection.ClassesRoot || regSection == RegistrySection.LocalMachine)
				{
					Location = ConfigKeyLocation.LocalMachine;
				}
				else
				{
					Location = ConfigKeyLocation.CurrentUser;
				}
				this.keyPath = string.Empty;

				switch (regSection)
				{
					case RegistrySection.CurrentUser:
						this.completeKeyPathFriendlyName = new StringBuilder("HKEY_CURRENT_USER");
						break;
					case RegistrySection.LocalMachine:
						this.completeKeyPathFriendlyName = new StringBuilder("HKEY_LOCAL_MACHINE");
						break;
					case RegistrySection.ClassesRoot:
						this.completeKeyPathFriendlyName = new StringBuilder("HKEY_CLASSES_ROOT");
						break;
					case RegistrySection.Users:
						this.completeKeyPathFriendlyName = new StringBuilder("HKEY_USERS");
						break;
					case RegistrySection.MyComputer:
						this.completeKeyPathFriendlyName = new StringBuilder("HKEY_LOCAL_MACHINE");
						break;
					// PerformanceData is redirected to MyComputer with the starting path
					// Software\Classes. Connection selection therefore treats it as a managed
					// section.
					case RegistrySection.PerformanceData:
						this.completeKeyPathFriendlyName = new StringBuilder("HKEY_LOCAL_MACHINE\\Software\\Classes");
						this.keyPath = "Software\\Classes";
						this.regSection = RegistrySection.MyComputer;
						break;
					// An unknown section is only traced. The key is still built, with an empty
					// complete path.
					default:
						ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, Properties.Resources.InvalidParameterValue, @"regSection", @"Wrong regSection");
						this.completeKeyPathFriendlyName = new StringBuilder();
						break;
				}

				TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
			}
		}

		/// <summary>
		/// Creates a <c>ConfigKey</c> on the basis of the given parameters.
		/// </summary>
		/// <param name="context">Konfiguration-Context</param>
		/// <param name="machineName">Class <c>ConfigKey</c> gets <paramref name="machineName"/> as <see cref="MachineName"/> and 
		/// allocates the complete path <see cref="CompleteKeyPath"/> from it.</param>
		/// <param name="location">Class <c>ConfigKey</c> gets <paramref name="location"/> as <see cref="Location"/> and 
		/// allocates the complete path <see cref="CompleteKeyPath"/> from it.</param>
		public ConfigKey(ConfigDBBase context, string machineName, ConfigKeyLocation location)
		{
			using (ConfigLog.StartMethodTracing(this, machineName, location))
			{
				this.contextConfigDB = context;
				CheckMachineAndLocation(machineName, location);

				this.machineName = machineName;
				Location = location;

				// A null machine name is stored as an empty string, so ToString and storage calls
				// never receive null.
				if (this.machineName == null)
				{
					this.machineName = string.Empty;
				}

				this.isKonfigDbStorage = true;

				this.completeKeyPathFriendlyName = GetCompletePath(Location);

				TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
			}
		}

		/// <summary>
		/// Creates a <c>ConfigKey</c> on the basis of the given parameters.
		/// </summary>
		///  <param name="context">Konfiguration-Context</param>
		/// <param name="location">Class <c>ConfigKey</c> gets <paramref name="location"/> as <see cref="Location"/> and 
		/// allocates the complete path <see cref="CompleteKeyPath"/> from it.</param>
		/// <param name="section">Class <c>ConfigKey</c> gets <paramref name="section"/> as <see cref="Section"/> and 
		/// allocates the complete path <see cref="CompleteKeyPath"/> from it.</param>
		public ConfigKey(ConfigDBBase context, ConfigKeyLocation location, ConfigKeySection section)
		{
			using (ConfigLog.StartMethodTracing(this, context.MachineName, location, section))
			{
				this.contextConfigDB = context;
				CheckSection(section);
				Section = section;
				this.withConfigSection = true;
				CheckMachineAndLocation(context.MachineName, location);

				this.machineName = context.MachineName;
				Location = location;

				if (this.machineName == null)
				{
					this.machineName = string.Empty;
				}

				this.isKonfigDbStorage = true;

				this.completeKeyPathFriendlyName = GetCompletePath(Location);

				// The backslash is skipped when the location gives an empty prefix (NotAvailable),
				// so the path does not start with "\".
				if (this.completeKeyPathFriendlyName.Length != 0)
				{
					this.completeKeyPathFriendlyName.Append(@"\");
				}

				this.completeKeyPathFriendlyName.Append(ConfigKeySectionMappings.GetSectionName(section));

				TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
			}
		}

		/// <summary>
		/// Creates a <c>ConfigKey</c> on the basis of the given parameters.
		/// </summary>
		/// <param name="context">Konfiguration-Context</param>
		/// <param name="machineName">Machine name. Read from the repository the parameters of the indicated machine: MachineName </param>
		/// <param name="location">New config key gets location: Location </param>
		/// <param name="section">New config key gets section: Section </param>
		public ConfigKey(ConfigProduct context, string machineName, ConfigKeyLocation location, ConfigKeySection section)
		{
			using (ConfigLog.StartMethodTracing(this, context, machineName, location, section))
			{
				DatatypeComponentId datatypeComponentId = new DatatypeComponentId(context.ComponentId);

				this.contextConfigDB = context.Context;
				CheckSection(section);
				Section = section;
				this.withConfigSection = true;
				CheckMachineAndLocation(machineName, location);

				this.machineName = machineName;
				Location = location;

				if (this.machineName == null)
				{
					this.machineName = string.Empty;
				}

				this.isKonfigDbStorage = true;
				this.completeKeyPathFriendlyName = GetCompletePath(Location);

				this.componentId = context.ComponentId;
				// "00.00" is replaced by "1.0", so Value and GetValueOrDefault never see "00.00"
				// on keys built here.
				if (context.MainVersion == "00.00")
				{
					mainVersion = "1.0";
				}
				else
				{
					mainVersion = context.MainVersion;
				}

				// Packages and components are stored under different subtrees. For example,
				// component id "C1" with version "2.0" and section S gives
				// "...\Components\C1\Versions\2.0\S".
				if (context is ConfigPackage)
				{
					this.isPackage = true;
				}

				if (this.completeKeyPathFriendlyName.Length != 0)
				{
					this.completeKeyPathFriendlyName.Append(@"\");
				}

				if (this.isPackage)
				{
					this.completeKeyPathFriendlyName.Append(@"Packages");
				}
				else
				{
					this.completeKeyPathFriendlyName.Append(@"Components");
				}

				this.completeKeyPathFriendlyName.AppendFormat("\\{0}\\Versions\\{1}\\{2}", this.componentId, this.mainVersion, ConfigKeySectionMappings.GetSectionName(section));

				TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
			}
		}

		/// <summary>
		/// Creates a <c>ConfigKey</c> by means of the Subkey-Path <paramref name="subKeyPath"/>
		/// and the alredy existing <c>ConfigKey</c> instance <paramref name="fatherKey"/>.
		/// </summary>
		/// <remarks>This constructor is the officially is used in the CDB software.</remarks>
		/// <param name="fatherKey"><c>ConfigKey</c>, from which only the key path will be used
		/// for the constructor and which will be used as Father for the new reference.</param>
		/// <param name="subKeyPath">Subkey path which will be added to the parent <c>ConfigKey</c> in order to create the new <c>ConfigKey</c>.</param>
		public ConfigKey(ConfigKey fatherKey, string subKeyPath)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, fatherKey, subKeyPath))
			{
				if (string.IsNullOrEmpty(subKeyPath))
				{
					var cdbError = new CdbErrorKeyPathEmpty(this);
					throw new ConfigException(cdbError);
				}

				// The database context wins over the registry context. A father holds at most one
				// of them.
				if (fatherKey.contextConfigDB != null)
				{
					this.contextConfigDB = fatherKey.contextConfigDB;
				}
				else if (fatherKey.contextRegistry != null)
				{
					this.contextRegistry = fatherKey.contextRegistry;
				}

				this.FatherKey = fatherKey;

				this.machineName = fatherKey.machineName;
				Location = fatherKey.Location;
				this.regSection = fatherKey.regSection;
				Section = fatherKey.Section;
				this.componentId = fatherKey.componentId;
				this.mainVersion = fatherKey.mainVersion;
				this.isPackage = fatherKey.isPackage;
				this.withRegSection = fatherKey.withRegSection;
				this.withConfigSection = fatherKey.withConfigSection;

				// keyPath is relative to the storage root, while completeKeyPathFriendlyName also
				// carries the hive prefix. For example, father "X" plus "Y\Z" gives keyPath
				// "X\Y\Z".
				this.keyPath = AppendKeyPath(fatherKey.keyPath, subKeyPath);

				this.completeKeyPathFriendlyName = new StringBuilder();

				if (fatherKey.completeKeyPathFriendlyName.Length != 0)
				{
					this.completeKeyPathFriendlyName.AppendFormat("{0}\\{1}", fatherKey.completeKeyPathFriendlyName.ToString(), subKeyPath);
				}
				else
				{
					this.completeKeyPathFriendlyName.Append(subKeyPath);
				}

				// The name is the last path segment. For example, "A\B\C" gives "C", and "Leaf"
				// with no backslash is used as it is.
				int indexOfDelimiter = subKeyPath.LastIndexOf('\\');
				var keyname = indexOfDelimiter < 0 ? subKeyPath : subKeyPath.Substring(indexOfDelimiter + 1);
				this.name = keyname;

				TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
			}
		}

		#endregion


		#region public Properties

		/// <summary>
		/// This constructor is only reached through InternalCreateConfigKeyCustomStorage. keyPath
		/// stays empty and isKonfigDbStorage false, and the given storage is cached as explicit.
		/// </summary>
		private ConfigKey(ConfigDBBase context, ILowLevelAccess targetStorage, string theTargetMachine, ConfigKeyLocation theTargetLocation)
		{
			this.contextConfigDB = context;
			this.lastStorageConnection.InitStorageWeakReference(targetStorage as LowLevelDualAccess, StorageType.UseThisStorageExplicit);
			Location = theTargetLocation;
			this.machineName = theTargetMachine;
		}

		/// <summary>
		/// Zeigt an, ob die Verbindung zum letzten Datenspeicher wiederverwendet wurde.
		/// </summary>
		public bool LastConnectionReused
		{
			get
			{
				ConfigKey configKey = GetCreationParentConfigKey();
				return configKey.lastConnectionReused;
			}

			set
			{
				ConfigKey configKey = GetCreationParentConfigKey();
				configKey.lastConnectionReused = value;
			}
		}

		private bool lastConnectionReused = false;  // used for caching


		/// <seealso cref="CompleteKeyPath"/>
		public string CompleteKeyPath
		{
			get
			{
				return this.completeKeyPathFriendlyName.ToString();
			}
		}

		public string MainVersion
		{
			get
			{
				return this.mainVersion;
			}
		}

		public string ComponentId
		{
			get
			{
				return this.componentId;
			}
		}

		/// <seealso cref="KeyPath"/>
		public string KeyPath
		{
			get
			{
				return this.keyPath;
			}
		}

		/// <seealso cref="Location"/>
		/// <seealso cref="ConfigKeyLocation"/>
		public ConfigKeyLocation Location { get; private set; }

		private string nameBeforeTransaction = null;

		/// <seealso cref="MachineName"/>
		public string MachineName
		{
			get
			{
				return this.machineName;
			}
		}

		public static TransactionManagerThreadSpecific TheThreadManagerForCurrentThread
		{
			get
			{
				return TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread();
			}
		}

		/// <summary>
		/// Maximum allowed name length. Limited by the Vista Registry. 
		/// </summary>
		public const int MAX_NAME_LENGTH = 240;

		/// <summary>
		/// key name of the current config key. (Example: for config key <c>HKEY_LOCAL_MACHINE\Software\CynoTro\CDB</c>
		/// value of the <c>Name</c> property is <c>CDB</c>).
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}

			set
			{
				using (var configMethodTrace = ConfigLog.StartMethodTracing(this, value))
				{
					string oldName = this.name;
					string newName = value;

					// An empty name marks a root or section key, which the path constructors leave
					// unnamed. Such keys cannot be renamed.
					if (oldName.Length == 0)
					{
						var cdbError = new ErrorHandling.CdbErrorMisc1.CdbErrorCannotRenameRoot(this, this.completeKeyPathFriendlyName.ToString(), value);
						throw new ConfigException(cdbError);
					}

					if (string.IsNullOrEmpty(newName))
					{
						var cdbError = new CdbErrorKeyPathEmpty(this);
						throw new ConfigException(cdbError);
					}

					if (newName.Length > MAX_NAME_LENGTH)
					{
						var cdbError = new ErrorHandling.CdbErrorDTKeypath.CdbErrorDTKeypathWrongKeyName(this, this.completeKeyPathFriendlyName.ToString(), newName, string.Empty);
						throw new ConfigException(cdbError);
					}

					var loWstorage = this.GetLowLevelInstanceForWrite();

					// An entry with the new name under the parent key blocks the rename. The check
					// uses the parent path, not this key's path.
					if (loWstorage.ExistsEntry(RemoveLastKeyInKeyPath(this.keyPath), newName))
					{
						// if there is an entry with the 'newName' we bail out
						var cdbError = new ErrorHandling.CdbErrorMisc1.CdbErrorRenameKeyImpossible(this, MachineName, FatherKey.KeyPath, newName);
						throw new ConfigException(cdbError);
					}

					// Names that differ only in case count as equal here. A rename such as "Key"
					// to "KEY" is traced as nothing done and leaves name and keyPath unchanged.
					if (string.Compare(oldName, newName, StringComparison.OrdinalIgnoreCase) != 0)
					{
						string newKeyPath = RenameLastKeyInKeyPath(this.keyPath, newName);

						if (loWstorage.ExistsKey(newKeyPath))
						{
							var cdbError = new CdbErrorKeyNotEmpty(this, MachineName, newName);
							throw new ConfigException(cdbError);
						}

						// The storage rename runs before the fields change. If RenameKey throws,
						// name and keyPath still describe the old key.
						loWstorage.RenameKey(this.keyPath, newKeyPath);

						if (TheThreadManagerForCurrentThread.WriteTransactionActive)
						{
							// Only the first rename inside a write transaction is recorded. Later
							// renames keep the original name, so ClearCache can restore the name
							// the key had in the storage.
							if (this.nameBeforeTransaction == null)
							{
								this.nameBeforeTransaction = oldName;
							}
						}

						TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);

						// update the old name for further actions
						this.name = newName;
						this.keyPath = newKeyPath;
					}
					else
					{
						ConfigLog.Tracer.Write(ConfigTraceLevel.Message, ConfigLog.DefaultTraceCategory, Properties.Resources.NothingDone);
					}

					ConfigLog.SetMethodReturnValue(configMethodTrace, this.keyPath);
				}
			}
		}

		/// <seealso cref="ConfigKeyLocation"/>
		public ConfigKeySection Section { get; private set; }

		/// <summary>
		/// Value of the current key. (Example: for config key HKEY_LOCAL_MACHINE\Software\CynoTro\CDB), 
		/// value of the property <c>Value</c> is the value of the key <c>Software\CynoTro\CDB</c>).
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String)")]
		public string Value
		{
			get
			{
				string keyValue;
				using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
				{
					var loAstorage = GetLowLevelInstanceForRead();
					TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);

					try
					{
						// A ConfigException from the storage is wrapped with the machine name and
						// both paths, and the original exception is kept as the inner exception.
						keyValue = loAstorage.GetKey(this.keyPath);
					}
					catch (ConfigException configException)
					{
						var cdbError = new ErrorHandling.CdbErrorLowLevel.CdbErrorSrcKeyPathNotValid(this, this.machineName, this.keyPath, configException.Message);
						cdbError.AddAdditionalInfo(@"Complete key Path", this.completeKeyPathFriendlyName.ToString());
						throw new ConfigException(cdbError, configException);
					}
					ConfigLog.SetMethodReturnValue(configMethodTrace, keyValue);
				}
				return keyValue;
			}

			set
			{
				using (var configMethodTrace = ConfigLog.StartMethodTracing(this, value))
				{
					// A main version of "00.00" can only come from a constructor that copies it
					// without mapping it, for example from a father key.
					if (this.mainVersion == "00.00")
					{
						var cdbError = new ErrorHandling.CdbErrorLowLevel.CdbErrorSrcKeyPathNotValid(this, this.machineName, this.keyPath, "Die Hauptversion der Komponente ist nicht gültig");
						cdbError.AddAdditionalInfo(@"Complete key Path", this.completeKeyPathFriendlyName.ToString());
						throw new ConfigException(cdbError);
					}

					var loWstorage = GetLowLevelInstanceForWrite();
					loWstorage.SetKey(this.keyPath, value);
					TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
					ConfigLog.SetMethodReturnValue(configMethodTrace, value);
				}
			}
		}



		/// <summary>
		/// Tries to retrieve the value of the current key. (Example: for config key HKEY_LOCAL_MACHINE\Software\CynoTro\CDB), 
		/// value of the property <c>Value</c> is the value of the key <c>Software\CynoTro\CDB</c>).
		/// This method does not throw exceptions, if key is not found
		/// </summary>
		/// <param name="keyValue">If the key was found, receives the key value. If not found, receives null</param>
		/// <returns>true if the value was read from the storage, otherwise false</returns>
		public bool TryGetValue(out string keyValue)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
			{
				var loAstorage = (ILowLevelAccessDataTyped)GetLowLevelInstanceForRead();
				string dummy;
				// The value is typed storage access. The cast fails if the read connection does
				// not implement ILowLevelAccessDataTyped.
				bool retVal = loAstorage.TryGetKey(new DatatypeTokenKeyPath(this.keyPath), out dummy);
				if (retVal)
				{
					TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);
				}
				// When nothing is found, the out value is whatever TryGetKey left behind.
				ConfigLog.SetMethodReturnValue(configMethodTrace, dummy);
				keyValue = dummy;

				return retVal;
			}
		}



		/// <summary>
		/// Liefert alle Name-Value-Paare des aktuellen Schlüssels. 
		/// </summary>
		public Dictionary<string, string> AllStringValues
		{
			get
			{
				var stringValues = new Dictionary<string, string>();

				using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
				{
					////get all entries of that key
					var allEntries = this.GetEntries();

					foreach (IConfigEntry configEntry in allEntries)
					{
						// Only entries whose value is a string are added. Add throws on a
						// duplicate entry name.
						var entryValue = configEntry.Value as string;
						if (entryValue != null)
						{
							stringValues.Add(configEntry.Name, entryValue);
						}
					}

					ConfigLog.SetMethodReturnValue(configMethodTrace, stringValues);
				}
				return stringValues;
			}
		}
		#endregion

		#region Checks for existing (sub-)keys or entries

		/// <summary>
		/// Checks/ checkt if there is an entry named <c>entryName</c> to the current config key.
		/// </summary>
		/// <param name="entryName">Name the existence of which shall be checked.</param>
		/// <returns>true if the entry exists, false otherwise.</returns>
		public bool ExistsEntry(string entryName)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, entryName))
			{
				var loAstorage = GetLowLevelInstanceForRead();
				bool retVal = loAstorage.ExistsEntry(this.keyPath, entryName);
				ConfigLog.SetMethodReturnValue(configMethodTrace, retVal);
				return retVal;
			}
		}

		/// <summary>
		/// Checks/ checkt if there is an subkey with the name <c>subKeyPath</c> to the current config key.
		/// </summary>
		/// <param name="subKeyPath">Name the existence of which shall be checked.</param>
		/// <returns>true if the subkey exists, false otherwise.</returns>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ExistsKey")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String)")]
		public bool ExistsKey(string subKeyPath)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, subKeyPath))
			{
				string newKeyPath = AppendKeyPath(this.keyPath, subKeyPath);
				var loAstorage = GetLowLevelInstanceForRead();

				bool retVal = loAstorage.ExistsKey(newKeyPath);
				ConfigLog.SetMethodReturnValue(configMethodTrace, retVal);
				return retVal;
			}
		}

		#endregion

		#region Entry-Coll-Methoden

		/// <summary>
		/// Liefert alle (in LowLevelAccess gecacheten) Einträge zum aktuellen Schlüssel, den die Einstellungen referenzieren.
		/// </summary>
		/// <returns>alle Einträge des Schlüssels (entspricht der Registry) oder leeres Array wenn keine Einträge.</returns>
		public IConfigEntry[] GetEntriesCached()
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
			{
				var loAstorage = GetLowLevelInstanceForRead();

				IConfigEntry[] entries = new IConfigEntry[0];
				using (new ConfigTaScopeRead(this))
				{
					// The name/value pairs come from the storage in a single call. GetEntries
					// instead builds entries from names alone, and those read their values later.
					var nameValuePairs = loAstorage.GetEntries(keyPath);
					if (nameValuePairs.Count > 0)
					{
						var entriesAsList = new List<IConfigEntry>();
						foreach (KeyValuePair<string, object> nameValuePair in nameValuePairs)
						{
							var entryName = nameValuePair.Key;
							var entryValue = nameValuePair.Value;
							var newEntry = new ConfigEntry(this, entryName, entryValue);
							entriesAsList.Add(newEntry);
						}
						entries = entriesAsList.ToArray();
					}
				}

				ConfigLog.SetMethodReturnValue(configMethodTrace, entries);
				return entries;
			}
		}


		/// <summary>
		/// Liefert alle Einträge des aktuellen Schlüssels, den die Einstellungen referenzieren.
		/// </summary>
		/// <returns>alle Einträge des Schlüssels (entspricht der Registry) oder leeres Array wenn keine Einträge.</returns>
		public IConfigEntry[] GetEntries()
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
			{
				var loAstorage = GetLowLevelInstanceForRead();

				IConfigEntry[] entries = new IConfigEntry[0];

				using (new ConfigTaScopeRead(this))
				{
					string[] allEntryNames = loAstorage.GetEntryNames(keyPath);
					// A null or empty name array gives an empty array, never null.
					if (allEntryNames != null && allEntryNames.Length != 0)
					{
						entries = new IConfigEntry[allEntryNames.Length];
						for (int iEntryNameCounter = 0; iEntryNameCounter < allEntryNames.Length; iEntryNameCounter++)
						{
							entries[iEntryNameCounter] = new ConfigEntry(this, allEntryNames[iEntryNameCounter]);
						}
					}
				}

				ConfigLog.SetMethodReturnValue(configMethodTrace, entries);
				return entries;
			}
		}


		public string[] GetEntrieNames()
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
			{
				var loAstorage = GetLowLevelInstanceForRead();
				var entrieNames = loAstorage.GetEntryNames(this.keyPath);
				ConfigLog.SetMethodReturnValue(configMethodTrace, entrieNames);
				return entrieNames;
			}
		}

		/// <summary>
		/// Delivers the entry <paramref name="entryName"/> as <c>ConfigEntry</c>.
		/// </summary>
		/// <param name="entryName">name of the entry desired.</param>
		/// <returns>the entry <paramref name="entryName"/>.</returns>
		public IConfigEntry GetEntry(string entryName)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, entryName))
			{
				// storage has to be checked when reading the value !

				ConfigLog.SetMethodReturnValue(configMethodTrace, entryName);
				// The entry is not checked for existence here. A missing entry only shows up when
				// its value is read.
				return new ConfigEntry(this, entryName);
			}
		}

		#endregion

		#region Schlüssel-Coll-Methoden

		/// <summary>
		/// Delivers the subkey corresponding to <paramref name="subKeyPath"/> as config key.
		/// </summary>
		/// <param name="subKeyPath">path of the subkey desired.</param>
		/// <returns>the subkey.</returns>
		public IConfigKey GetKey(string subKeyPath)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, subKeyPath))
			{
				IConfigKey iConfigKey = new ConfigKey(this, subKeyPath);
				ConfigLog.SetMethodReturnValue(configMethodTrace, iConfigKey);
				return iConfigKey;
			}
		}

		/// <summary>
		/// Delivers all child nodes (subkeys) of the current key in/from the hierarchy)
		/// </summary>
		/// <returns>key, production of all subkeys.</returns>
		public IConfigKey[] GetKeys()
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
			{
				var loAstorage = GetLowLevelInstanceForRead();
				IConfigKey[] configKeys = null;

				using (new ConfigTaScopeRead(this))
				{
					string[] allKeyNames = loAstorage.GetKeyNames(this.keyPath);
					var configKeyList = new List<IConfigKey>();

					// If the storage returns null names, the result is null and not an empty
					// array.
					if (allKeyNames != null)
					{
						foreach (string subKeyName in allKeyNames)
						{
							configKeyList.Add(new ConfigKey(this, subKeyName));
						}
						configKeys = configKeyList.ToArray();
					}
				}

				ConfigLog.SetMethodReturnValue(configMethodTrace, configKeys);
				return configKeys;
			}
		}

		/// <summary>
		/// Liefert alle Enary-Namen des aktuellen Schlüssels, den die Einstellungen referenzieren.
		/// </summary>
		/// <returns>alle Enary-Namen des Schlüssels (entspricht der subkeys der Registry) oder leeres Array wenn keine subkeys.</returns>
		public string[] GetKeyNames()
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this))
			{
				var loAstorage = GetLowLevelInstanceForRead();
				var keyNames = loAstorage.GetKeyNames(this.keyPath);
				ConfigLog.SetMethodReturnValue(configMethodTrace, keyNames);
				return keyNames;
			}
		}

		#endregion

		/// <summary>
		/// Liefert den Wert des Schlüssels, falls er gesetzt ist. 
		/// Falls der Schlüssel nicht gesetzt ist, aber ein defaultValue übergeben wurde, so wird der defaultValue zurückgegeben.
		/// Falls weder der Schlüssel gesetzt ist und kein defaultValue übergeben wurde, so wird eine Exception geworfen.
		/// </summary>
		/// <param name="defaultValue">zurückzugebender defaultValue.</param>
		/// <returns>Wert des Schlüssels oder defaultValue.</returns>
		public string GetValueOrDefault(string defaultValue)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, defaultValue))
			{
				if (this.mainVersion == "00.00")
				{
					var cdbError = new ErrorHandling.CdbErrorLowLevel.CdbErrorSrcKeyPathNotValid(this, this.machineName, this.keyPath, "Die Hauptversion der Komponente ist nicht gültig");
					throw new ConfigException(cdbError);
				}
				var loAstorage = GetLowLevelInstanceForRead();
				// Reading Value queries the storage again after the existence check.
				if (loAstorage.ExistsKey(this.KeyPath))
				{
					ConfigLog.SetMethodReturnValue(configMethodTrace, this.Value);
					return this.Value;
				}
				ConfigLog.SetMethodReturnValue(configMethodTrace, defaultValue);
				return defaultValue;
			}
		}

		#region Delete-Methoden

		/// <summary>
		/// Löscht den angegebenen Eintrag aus der angegebenen Registry.
		/// </summary>
		/// <param name="entryName">zu löschender Eintrag im aktuellen Schlüssel</param> 
		public void RemoveEntry(string entryName)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, entryName))
			{
				if (string.IsNullOrEmpty(entryName))
				{
					var cdbError = new CdbErrorSrcEntryNameInvalid(this, string.Empty);
					throw new ConfigException(cdbError);
				}

				var loAstorage = GetLowLevelInstanceForWrite();

				// The key is checked before the entry, so that a missing key and a missing entry
				// give distinct errors.
				if (!loAstorage.ExistsKey(keyPath))
				{
					var cdbError = new ErrorHandling.CdbErrorLowLevel.CdbErrorSrcKeyPathNotValid(this, this.machineName, this.keyPath, "Der Schlüssel unter dem der zu löschende Entry liegen soll, exitiert nicht");
					throw new ConfigException(cdbError);
				}

				if (!loAstorage.ExistsEntry(keyPath, entryName))
				{
					var cdbError = new CdbErrorNoSuchEntry(this, MachineName, keyPath, entryName);
					throw new ConfigException(cdbError);
				}

				loAstorage.DeleteEntry(keyPath, entryName);
			}
		}

		/// <summary>
		/// Determine the parent ConfigKey for operations that are allowed to change the content of the parent ConfigKey.
		/// If the parent ConfigKey has been obtained via GetKey, the ConfigKey itself is returned. It then contains
		/// the entire KeyPath including the current Name. As soon as the public Name is changed via the Setter,
		/// the ConfigKey will reset itself to the FatherKey. From then on all methods that change content result in
		/// the Exception CdbErrorFunctionNotAllowed. ConfigKey.Name must always be accessed via GetterSetter.
		/// Otherwise you could easily end up with an invalid ConfigKey whose KeyPath ends with the name
		/// that is part of the father-ConfigKey too.
		/// </summary>
		private ConfigKey GetCreationParentConfigKey()
		{
			// A null FatherKey marks a key created by a root constructor or by
			// InternalCreateConfigKeyCustomStorage.
			if (FatherKey == null)
			{
				return this;
			}
			// This walks up to the key that was built without a father. That root owns the
			// connection cache and the LastConnectionReused flag.
			return FatherKey.GetCreationParentConfigKey();
		}

		internal ConfigKey GetCreationParentConfigKeyForTest()
		{
			return GetCreationParentConfigKey();
		}

		/// <summary>
		/// Get the path to the upper level
		/// This is necessary because the Name setter can change the current ConfigKey
		/// in such a way that creates a new KeyPath whose complete obtention according to:
		/// new ConfigKey(KeyPath.RemoveLastKeyName()) is no longer correct
		/// Method is internal, because we know what behaviour Name.Setter has and what the impact of this method is
		/// </summary>
		private ConfigKey GetParentConfigKey()
		{
			// drop last element of keyPath
			string parentKeyPath = RemoveLastKeyInKeyPath(keyPath);
			ConfigKey parentConfigKey = null;
			// Keys one level below a root have no parent path, so the recursion stops there and
			// deletes the key itself.
			if (!string.IsNullOrEmpty(parentKeyPath))  // empty path only on LocalMachine Root
			{
				ConfigKey creationParentConfigKey = GetCreationParentConfigKey();
				// The parent is built from the creation root and not from FatherKey, so that a
				// rename on this key does not feed a stale intermediate path into it.
				parentConfigKey = new ConfigKey(creationParentConfigKey, parentKeyPath);
			}
			return parentConfigKey;
		}

		/// <summary>
		/// Delete the last keypath element from this ConfigKey and its containing Entries (recursive method).
		/// It walks upwards to parents. If the Key and the Entries in the last parent did and do not contain a lot else,
		/// the it calls itself with the parent. If not, an empty name is given to RemoveKey and the method returns
		/// with the ConfigKey that it has changed by removal.
		/// So sequence of events is: call to A, A detects B has no other entries or Keys. Then A calls B. B detects C that empty,
		/// parameter-free and no other entries. Then B calls C. C sees that is safe to delete, delete Key
		/// and entries (just to make sure) of itself C (not B!) and calls the method RemoveKeyRecursiveUp with empty parameter.
		/// So the entries and Config data of B are never removed.
		/// </summary>
		public void RemoveKeyRecursiveUp(bool bIgnoreEntries)
		{
			using (var configMethodTrace = ConfigLog.StartMethodTracing(this, string.Empty))
			{
				ConfigLog.TraceParam(configMethodTrace, "bIgnoreEntries", bIgnoreEntries);
				ConfigLog.TraceParam(configMethodTrace, "This KeyPath", keyPath);

				bool bAllowedToDrill = false;   // drill upwards means removing all config keys to the top level containing this key. On way up the stop condition is checked.
				ConfigKey parentOfThisConfigKey = GetParentConfigKey();
				if (parentOfThisConfigKey != null)
				{
					// A count of 1 means the parent holds only the key being removed.
					if (parentOfThisConfigKey.GetKeys().Length == 1)  // counting the key containing this one
					{
						if (!bIgnoreEntries)
						{
							// Only a parent without entries may be removed. Any entry on the
							// parent stops the upward walk.
							if (parentOfThisConfigKey.GetEntries().Length != 0) // counting our entries
							{
								bAllowedToDrill = false;
							}
							else
							{
								bAllowedToDrill = true;
							}
						}
						else
						{
							bAllowedToDrill = true;
						}
					}
					else
					{
						bAllowedToDrill = false;
					}
				}

				if (bAllowedToDrill)
				{
					// always give the register name so that the parent did not change
					ConfigLog.TraceMessage(configMethodTrace, "Drilling upwards");
					parentOfThisConfigKey.RemoveKeyRecursiveUp(bIgnoreEntries);
				}
				else
				{
					// parameter string.EMPTY means remove the KeyPath + into it the current name, the last element of KeyPath
					ConfigLog.TraceMessage(configMethodTrace, "Cancel drilling upwards due to entry or subkey exists.");
					// An empty subkey path makes RemoveKey delete this key's own path. The walk
					// stops here, so the key deleted is the highest one that would otherwise
					// become empty.
					RemoveKey(string.Empty);
				}
			}
		}

		/// <summary>
		/// Löscht den angegebenen Schlüssel aus der Registry.
		/// </summary>
		/// <param name="subKeyPath">zu löschender Schlüssel.</param>
		public void RemoveKey(string subKeyPath)
		{
			using (ConfigLog.StartMethodTracing(this, subKeyPath))
			{
				var loAstorage = GetLowLevelInstanceForWrite();
				string newKeyPath = AppendKeyPath(keyPath, subKeyPath);
				// The path is checked before deleting, so deleting a missing key raises
				// CdbErrorSrcKeyPathNotValid rather than depending on how the storage handles it.
				if (!loAstorage.ExistsKey(newKeyPath))
				{
					var cdbError = new ErrorHandling.CdbErrorLowLevel.CdbErrorSrcKeyPathNotValid(this, this.machineName, newKeyPath, "Der zu löschende Schlüssel existiert nicht.");
					throw new ConfigException(cdbError);
				}
				loAstorage.DeleteKey(newKeyPath);
			}
		}


		#endregion

		#region public helper methods

		/// <summary>
		/// Clears the cache: this means necessary connections to different underlying storages 
		/// (like Registry or KonfigDb) are disposed and cleared. After returning from this method
		/// all cached values are lost and will lead to new connections when the next access to the ConfigKey
		/// instance is done.
		/// </summary>
		public void ClearCache()
		{
			ClearLowLevelAccessInstance();
			// ExistsKey(null) checks this key's own path, because AppendKeyPath returns keyPath
			// when the second part is null. The rename is undone only when the renamed key no
			// longer exists, for example after a write transaction was aborted.
			if (nameBeforeTransaction != null && !ExistsKey(null))
			{
				// restore the keyPath and name corresponding to the original location of the registry key in the storage
				keyPath = RenameLastKeyInKeyPath(keyPath, nameBeforeTransaction);
				name = nameBeforeTransaction;
			}
			// This is cleared in every case, so the next transaction records a fresh original
			// name.
			nameBeforeTransaction = null;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "ConfigKey(machineName=[{0,12}], completeKeyPath=[{1}])", machineName, completeKeyPathFriendlyName);
		}
		#endregion

		#region Private helper methods

		/// <summary>
		/// Holt den passenden LowLevelAccess.
		/// Macht eine Verbindung der LLA-Instanz und speichert diese als privater Member.
		/// </summary>
		public ILowLevelAccess GetLowLevelInstanceForRead()
		{
			return GetLowLevelInstance(GetCurrentStorageAccessModeForRead());
		}


		/// <summary>
		/// Holt den passenden LowLevelAccess.
		/// Macht eine Verbindung der LLA-Instanz und speichert diese als privater Member.
		/// </summary>
		public ILowLevelAccess GetLowLevelInstanceForWrite()
		{
			return GetLowLevelInstance(GetCurrentStorageAccessModeForWrite());
		}


		private ILowLevelAccess GetLowLevelInstance(StorageAccessMode storageAccessMode)
		{
			// Sub-keys never hold their own connection. Every lookup is delegated to the root of
			// the FatherKey chain, so the whole tree shares one cached connection.
			if (FatherKey != null)
			{
				return FatherKey.GetLowLevelInstance(storageAccessMode);
			}

			return CheckAndGetConnection(storageAccessMode);
		}

		/// <summary>
		/// clears the Member variable containing the LowLevelAccess instance. Also search root key
		/// containing LLA instance.
		/// </summary>
		public void ClearLowLevelAccessInstance()
		{
			// The whole FatherKey chain is cleared, but only the root actually holds a cached
			// connection.
			if (FatherKey != null)
			{
				FatherKey.ClearLowLevelAccessInstance();
			}
			// A connection given explicitly survives cache clearing. Only connections this class
			// opened itself are reset.
			if (lastStorageConnection.LastStorageConnectionType != StorageType.UseThisStorageExplicit)
			{
				lastStorageConnection.Reset();
			}
		}
		#endregion

		#region CDB specific individual methods

		private LowLevelDualAccess CheckAndGetConnection(StorageAccessMode storageAccessMode)
		{
			// This goes through the property, so the flag is stored on the creation root, the same
			// object whose cache is used.
			LastConnectionReused = false;

			bool isTransacted = IsTransactedReadOrWrite(storageAccessMode);
			// A connection set up explicitly through InternalCreateConfigKeyCustomStorage is tried
			// first. If it is present, no new connection is made.
			LowLevelDualAccess currentLowLevelAccessConnection = lastStorageConnection.GetLastStorageConnectionIfSuitable(StorageType.UseThisStorageExplicit, isTransacted);
			NewStorageConnectionNeccessary newStorageConnectionNeccessary = IsNewConnectionNeccessary(storageAccessMode, currentLowLevelAccessConnection);
			if (newStorageConnectionNeccessary != NewStorageConnectionNeccessary.No)
			{
				LowLevelDualAccess targetStorage = null;
				if (newStorageConnectionNeccessary == NewStorageConnectionNeccessary.Yes_ReadStorage)
				{
					// For atomic reads, a cached read connection is reused if one is suitable.
					// Writes always open a new write connection, see ConnectToWriteStorage.
					targetStorage = lastStorageConnection.GetLastStorageConnectionIfSuitable(StorageType.ReadStorage, isTransacted);
					if (!IsConnected(targetStorage))
					{
						targetStorage = ConnectToReadStorage();
					}
					else
					{
						LastConnectionReused = true;
					}
				}
				else if (newStorageConnectionNeccessary == NewStorageConnectionNeccessary.Yes_WriteStorage)
				{
					targetStorage = ConnectToWriteStorage();
				}
				else if (newStorageConnectionNeccessary == NewStorageConnectionNeccessary.Yes_WriteNoTorderel)
				{
					// The registry sections listed in IsNoTorderelSection bypass the read/write
					// split and use the managed storage for both reads and writes.
					targetStorage = ConnectToNoTorderelStorage(regSection);
				}
				currentLowLevelAccessConnection = targetStorage;
			}
			else
			{
				LastConnectionReused = true;
			}
			return currentLowLevelAccessConnection;
		}

		private NewStorageConnectionNeccessary IsNewConnectionNeccessary(StorageAccessMode storageAccessMode, LowLevelDualAccess currentLowLevelAccessConnection)
		{
			NewStorageConnectionNeccessary newStorageConnectionNeccessary = NewStorageConnectionNeccessary.No;
			if (IsConnected(currentLowLevelAccessConnection))
			{
				newStorageConnectionNeccessary = NewStorageConnectionNeccessary.No;
			}
			else 
			{
				// The registry section is checked before the access mode, so for these sections
				// even an atomic read gets the managed storage.
				if (IsNoTorderelSection(regSection))
				{
					newStorageConnectionNeccessary = NewStorageConnectionNeccessary.Yes_WriteNoTorderel;
				}
				else
				{
					if (IsAtomicRead(storageAccessMode))
					{
						newStorageConnectionNeccessary = NewStorageConnectionNeccessary.Yes_ReadStorage;
					}
					else
					{
						newStorageConnectionNeccessary = NewStorageConnectionNeccessary.Yes_WriteStorage;
					}
				}
			}

			return newStorageConnectionNeccessary;
		}

		private static bool IsNoTorderelSection(RegistrySection regSection)
		{
			// MyComputer is included here. That also covers the PerformanceData case, which the
			// registry constructor rewrites to MyComputer.
			return regSection == RegistrySection.ClassesRoot || regSection == RegistrySection.Users || regSection == RegistrySection.MyComputer;
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private LowLevelDualAccess ConnectToNoTorderelStorage(RegistrySection regSection)
		{
			var loustorage = DaStorageFactoryUniversal.GetManagedStorage(regSection);

			loustorage.IsNoTorderelStorage = true;
			return loustorage;
		}

		// Test not possible, because properties of supplier classes can not be overridden
		internal LowLevelDualAccess ConnectToReadStorageForTest()
		{
			return ConnectToReadStorage();
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private LowLevelDualAccess ConnectToReadStorage()
		{
			// Storage is file based when either the registry section or the location is
			// CurrentUser. A key built with the database constructors has regSection at its
			// default value, so only Location decides there.
			bool isFileBased = (regSection == RegistrySection.CurrentUser) || (Location == ConfigKeyLocation.CurrentUser);

			LowLevelDualAccess loustorage = DaStorageFactoryUniversal.GetReadStorage(machineName, isKonfigDbStorage, componentId, isPackage, mainVersion, isFileBased, Location, Section);

			loustorage.IsReadStorage = true;

			TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);

			// Only read connections are cached, and the weak reference lets the connection be
			// collected when no one else holds it.
			this.lastStorageConnection.InitStorageWeakReference(loustorage, StorageType.ReadStorage);

			return loustorage;
		}

		// Test not possible, because properties of supplier classes can not be overridden 
		internal LowLevelDualAccess ConnectToWriteStorageForTest()
		{
			return ConnectToWriteStorage();
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private LowLevelDualAccess ConnectToWriteStorage()
		{
			bool isFileBased = (regSection == RegistrySection.CurrentUser) || (Location == ConfigKeyLocation.CurrentUser);

			var loustorage = DaStorageFactoryUniversal.GetWriteStorage(machineName, isKonfigDbStorage, componentId, isPackage, mainVersion, isFileBased, Location, Section);

			loustorage.IsWriteStorage = true;
			// A write connection may only be used on the thread that created it. This call throws
			// if the calling thread differs.
			loustorage.ThrowIfCreationThreadIdDiffersFromCurrentThreadId();

			TheThreadManagerForCurrentThread.RegisterAbortListenerIfWriteTransactionActive(this);

			// Any cached read connection is dropped when a write connection is made, so later
			// reads cannot return data from before the write.
			this.lastStorageConnection.Reset();

			return loustorage;
		}

		private static bool IsConnected(ILowLevelAccess currentLowLevelAccessConnection)
		{
			return currentLowLevelAccessConnection != null;
		}
		private static bool IsAtomicRead(StorageAccessMode storageAccessMode)
		{
			return storageAccessMode == StorageAccessMode.ReadAtomic;
		}

		/// <summary>
		/// Transacted reads and writes may reuse the explicit connection. An atomic read passes
		/// false here.
		/// </summary>
		private static bool IsTransactedReadOrWrite(StorageAccessMode storageAccessMode)
		{
			// Write methods are also always Read methods
			// Note: intelligent storage examination does not check inside the storage here
			// We interpret this state as an already existing storage examination.
			// A history/journal of whether a check has already taken place for this
			// current explicite storage for this read or write access attempt would even result in the fallen open check.
			return (storageAccessMode == StorageAccessMode.ReadInTransaction || storageAccessMode == StorageAccessMode.WriteInTransaction);
		}

		private static StorageAccessMode GetCurrentStorageAccessModeForRead()
		{
			// Inside an internal or external transaction, reads run in transaction mode so they
			// see the uncommitted writes.
			if (ExternalOrInternalTransactionActive())
			{
				return StorageAccessMode.ReadInTransaction;
			}
			else
			{
				return StorageAccessMode.ReadAtomic;
			}
		}

		private static StorageAccessMode GetCurrentStorageAccessModeForWrite()
		{
			// Every write is treated as transacted, even when no transaction is active.
			return StorageAccessMode.WriteInTransaction;
		}

		private static bool ExternalOrInternalTransactionActive()
		{
			bool tlsTransactionActive = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().InternalTlsTransactionActive;
			bool externalWriteTransactionActive = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().ExternalWriteTransactionActive;
			return (tlsTransactionActive || externalWriteTransactionActive);
		}

		internal StorageWeakReference GetLastStorageConnectionForTest()
		{
			return lastStorageConnection;
		}

		private static StringBuilder GetCompletePath(ConfigKeyLocation locationInitValue)
		{
			StringBuilder _completePath;

			switch (locationInitValue)
			{
				// These prefixes are only used for the displayed complete path. Storage calls use
				// keyPath.
				case ConfigKeyLocation.LocalMachine:
					_completePath = new StringBuilder("HKEY_LOCAL_MACHINE\\Software\\CynoTro");
					break;
				case ConfigKeyLocation.CurrentUser:
					_completePath = new StringBuilder("HKEY_CURRENT_USER\\Software\\CynoTro");
					break;
				case ConfigKeyLocation.NotAvailable:
					_completePath = new StringBuilder();
					break;
				case ConfigKeyLocation.Users:
					_completePath = new StringBuilder("HKEY_USERS");
					break;
				default:
					ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, Properties.Resources.InvalidParameterValue, @"locationInitValue", @"Wrong location");
					_completePath = new StringBuilder();
					break;
			}

			return _completePath;
		}

		private static string RenameLastKeyInKeyPath(string oldkeyPath, string newName)
		{
			return AppendKeyPath(RemoveLastKeyInKeyPath(oldkeyPath), newName);
		}

		// ADR-93: begin
		private string GetDataStorageInfo()
		{
			StringBuilder storageInfo = new StringBuilder();
			storageInfo.Append(DaStorageFactoryUniversal.TheOneAndOnlyDaStorageFactoryUniversal.DataStorageInfo());
			storageInfo.Append(Environment.NewLine);
			var storageAccess = GetLowLevelInstanceForRead();
			String dbType = "Unknown";
			if (storageAccess != null)
			{
				var keySupported = storageAccess as DaStorageBaseKeySupported;
				if (keySupported != null)
				{
					// Only key-supporting storages report their target type. All others are
					// reported as "Unknown".
					dbType = keySupported.TargetAccess.GetType().ToString();
				}
			}
			storageInfo.Append("StorageType = " + dbType);
			return storageInfo.ToString();
		}

		public string DataStorageInfo()
		{
			return GetDataStorageInfo();
		}
		// ADR-93: end

		#region private static methods

		private static void CheckMachineAndLocation(string machine, ConfigKeyLocation location)
		{
			// A missing location is only allowed together with an explicit machine name. A null or
			// empty machine name is reported as length "0".
			if (location == ConfigKeyLocation.NotAvailable && string.IsNullOrEmpty(machine))
			{
				var cdbError = new ErrorHandling.CdbErrorDTServername.CdbErrorDTServernameWrongLength(null, machine, "0");
				throw new ConfigException(cdbError);
			}
		}

		private static void CheckSection(ConfigKeySection sectionInitValue)
		{
			// NotAvailable is rejected, because the section name becomes part of the complete
			// path.
			if (sectionInitValue == ConfigKeySection.NotAvailable)
			{
				var cdbError = new ErrorHandling.CdbErrorMisc4.CdbErrorWrongEnumConfigKeySection(null, sectionInitValue.ToString());
				throw new ConfigException(cdbError);
			}
		}

		private static string RemoveLastKeyInKeyPath(string oldkeyPath)
		{
			// The text after the last backslash is dropped. For example, "A\B\C" gives "A\B", and
			// "A" gives an empty string.
			int iLengthOfNewKeyPath = oldkeyPath.LastIndexOf('\\');
			if (iLengthOfNewKeyPath >= 0)
			{
				return oldkeyPath.Substring(0, iLengthOfNewKeyPath);
			}

			return string.Empty;
		}

		internal static string AppendKeyPath(string keyPath1, string keyPath2)
		{
			// Empty parts are skipped, so no doubled or leading backslash appears. For example,
			// ("", "X") gives "X" and ("A", null) gives "A".
			if (string.IsNullOrEmpty(keyPath1))
			{
				return keyPath2;
			}

			if (string.IsNullOrEmpty(keyPath2))
			{
				return keyPath1;
			}

			var newKeyPath = new StringBuilder(keyPath1);
			newKeyPath.AppendFormat(@"\{0}", keyPath2);
			return newKeyPath.ToString();
		}

		internal static ConfigKey InternalCreateConfigKeyCustomStorage(ILowLevelAccess targetStorage, ConfigKeyLocation theTargetLocation, String theTargetMachine)
		{
			// Each call creates a new ConfigDBAccess context, which this key holds as its own
			// context.
			ConfigDBBase modifiedContextConfigDB = new ConfigDBAccess();
			return new ConfigKey(modifiedContextConfigDB, targetStorage, theTargetMachine, theTargetLocation);
		}

		#endregion

		#endregion

		#region IServiceCallTarget Members
			public void OnServiceCall(IServiceCallBase sender)
		{
			return;
		}

		#endregion
	}
}
