namespace Torderel.ConfigDB.DataAccess
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using Torderel.ConfigDB.ErrorHandling;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorDTKeypath;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
    using Torderel.ConfigDB.Logging;
    using Microsoft.Win32;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.ConfigDB.Error;
    using Torderel.ConfigDB.Datatypes;
    using Torderel.ConfigDB.Registry;

    internal sealed class LowLevelRegistry : ILowLevelAccess, ILowLevelRegistryTransacted
    {
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        internal class NativeMethods
        {
            #region DLL-Imports

            [DllImport("advapi32.dll", EntryPoint = "RegEnumValue", CharSet = CharSet.Unicode)]
            public static extern int RegEnumValue(IntPtr keyBase, int index,
                                                  StringBuilder nameBuffer, ref int nameLength, IntPtr reserved,
                                                  ref RegistryValueKind type, IntPtr data, IntPtr dataLength);
            #endregion DLL-Imports
        }
        public RegistrySection RegHive => m_regSectionFromCtor;

        /// <summary>
        /// A section not covered in the switch leaves registryKey null. Later calls would then fail
        /// with a NullReferenceException.
        /// </summary>
        private void SetRegistryKeyFromRegSection(RegistrySection regSection)
        {
            using (ConfigLog.StartMethodTracing(this, regSection))
            {
                switch (regSection)
                {
                    case RegistrySection.LocalMachine:
                        this.registryKey = Microsoft.Win32.Registry.LocalMachine;
                        break;

                    case RegistrySection.CurrentUser:
                        this.registryKey = Microsoft.Win32.Registry.CurrentUser;
                        break;

                    case RegistrySection.ClassesRoot:
                        this.registryKey = Microsoft.Win32.Registry.ClassesRoot;
                        break;

                    case RegistrySection.Users:
                        this.registryKey = Microsoft.Win32.Registry.Users;
                        break;

                    case RegistrySection.RedirectHkLm:
                        this.registryKey = Get64BitRegHiveWithin32BitImage();
                        break;
                }
                m_regSectionFromCtor = regSection;
            }
        }

        /// <summary>
        /// Always opens the 64-bit view of HKLM, so a 32-bit process bypasses WOW64 redirection.
        /// </summary>
        private static RegistryKey Get64BitRegHiveWithin32BitImage()
        {
            return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                                                         RegistryView.Registry64);
        }

        private readonly string m_BaseKeyPath = string.Empty;
        private RegistrySection m_regSectionFromCtor;
        private RegistryKey registryKey;

        // Used to reduce allocation
        private const int MaxNameLength = 240;
        private const int InitialEntryNameLength = 100;
        private const int GrowEntryNameLength = 512;
        private StringBuilder centralEntryNameBuffer = new StringBuilder(InitialEntryNameLength);

        public LowLevelRegistry(RegistrySection regSection, string BaseKeyPath)
        {
            // Tolerance is on by default, so missing values and unexpected DWORD contents are
            // returned instead of throwing.
            this.TolerateUnknownRegTypesOrNullValues = true;
            using (ConfigLog.StartMethodTracing(this, regSection))
            {
                this.SetRegistryKeyFromRegSection(regSection);
                this.m_BaseKeyPath = BaseKeyPath;
            }
        }

        public LowLevelRegistry(RegistrySection regSection)
        {
            this.TolerateUnknownRegTypesOrNullValues = true;
            using (ConfigLog.StartMethodTracing(this, regSection))
            {
                SetRegistryKeyFromRegSection(regSection);
                this.m_BaseKeyPath = string.Empty;
            }
        }

        /// <summary>
        /// With an empty base path the relative path is used as is. Otherwise the two are joined
        /// with one backslash, for example "A\B" plus "C" gives "A\B\C".
        /// </summary>
        private string GetFullKeyPath(string keyPathRel)
        {
           if (String.IsNullOrEmpty(this.m_BaseKeyPath))
                return keyPathRel;

            return this.m_BaseKeyPath + "\\" + keyPathRel;
        }

        public override String ToString()
        {
            return (registryKey?.ToString() + "-" + this.m_BaseKeyPath);
        }
        #region Implementation of ILowLevelAccess

        public bool TolerateUnknownRegTypesOrNullValues { get; set; }

        /// <summary>
        /// Reads one value under the base path. A null name or a name longer than MaxNameLength
        /// characters is rejected before the registry is touched. A REG_DWORD is returned as uint,
        /// matching what SetEntry accepts.
        /// </summary>
        public object GetEntry(string keyPath, string entryName)
        {
            // The base path is prefixed here. Any use of keyPath without going through
            // GetFullKeyPath refers to a path relative to the hive.
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this,
                                                             fullKeyPath, entryName))
            {
                object ret;
                if (entryName == null)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, entryName);
                    throw new ConfigException(errorObj);
                }
                if (MaxNameLength < entryName.Length)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, entryName);
                    throw new ConfigException(errorObj);
                }

                try
                {
                    RegistryKey rk = null;

                    // In transaction mode rk is the key opened by StartTransaction, whatever
                    // fullKeyPath is passed here. Otherwise the key is opened fresh for this call.
                    using (var dummy = new RegistryKeyTransaction(this, fullKeyPath, ref rk))
                    {
                        if (rk != null)
                        {
                            var objValue = rk.GetValue(entryName);
                            // With tolerance on, a missing value returns null. GetValueKind is
                            // not called for a name that has no value.
                            if (objValue == null && !TolerateUnknownRegTypesOrNullValues)
                            {
                                var errorObj = new CdbErrorNoSuchEntry(this, string.Empty, fullKeyPath, entryName);
                                throw new ConfigException(errorObj);
                            }
                            // This runs after GetValue, so the value's type decides whether a
                            // DWORD is converted to uint. Every other type is returned exactly as
                            // the registry API gives it.
                            var regValueKind = objValue != null ? rk.GetValueKind(entryName) : RegistryValueKind.Unknown;

                            if (regValueKind == RegistryValueKind.DWord)
                            {
                                try
                                {
                                    // GetValue returns a REG_DWORD as a signed int. Reinterpreting
                                    // the same four bytes as uint gives the unsigned value, for
                                    // example -1 becomes 4294967295 and -2147483648 becomes
                                    // 2147483648.
                                    if ((int) objValue < 0)
                                    {
                                        var b = BitConverter.GetBytes((int) objValue);
                                        var uintValue = BitConverter.ToUInt32(b, 0);

                                        ret = uintValue;
                                    }
                                    else
                                    {
                                        // A non-negative int is already within uint range, so this
                                        // conversion cannot overflow.
                                        ret = Convert.ToUInt32(objValue, CultureInfo.InvariantCulture);
                                    }
                                }
                                catch (InvalidCastException)
                                {
                                    if (!TolerateUnknownRegTypesOrNullValues)
                                        throw;
                                    ret = objValue;
                                }
                            }
                            else
                                ret = objValue;
                        }
                        else
                        {
                            var errorObj =
                                new CdbErrorSrcKeyPathNotValid(this,
                                                               string.Empty, fullKeyPath,
                                                               "In der Windows-Registry existiert der Vater-Schlüssel des Entries nicht");
                            throw new ConfigException(errorObj);
                        }
                    }
                }

                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }

                ConfigLog.SetMethodReturnValue(tracer, ret);
                return ret;
            }
        }

        /// <summary>
        /// Writes a value and creates the key path first if it does not exist. The value type is
        /// checked before the name, so a bad type is reported even if the name is also invalid.
        /// </summary>
        public void SetEntry(string keyPath, string entryName, object newValue)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (ConfigLog.StartMethodTracing(this,
                                                fullKeyPath, entryName, newValue))
            {
                if (newValue == null)
                {
                    var errorObj = new CdbErrorValueInvalid(this, fullKeyPath, null);
                    throw new ConfigException(errorObj);
                }
                // Only exact string, uint, long and byte[] types are mapped to a registry kind.
                // For example an int or a ulong is rejected with a type mismatch.
                var newValType = newValue.GetType();
                RegistryValueKind newRegType;
                if (newValType == typeof (String))
                {
                    newRegType = RegistryValueKind.String;
                }
                else if (newValType == typeof (uint))
                {
                    newRegType = RegistryValueKind.DWord;
                }
                else if (newValType == typeof (Int64))
                {
                    newRegType = RegistryValueKind.QWord;
                }
                else if (newValType == typeof(Byte[]))
                {
                    newRegType = RegistryValueKind.Binary;
                }
                else
                {
                    var errorObj = new CdbErrorTypeMismatchNotSupported(this);
                    throw new ConfigException(errorObj);
                }

                if (entryName == null)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, entryName);
                    throw new ConfigException(errorObj);
                }
                if (MaxNameLength < entryName.Length)
                {
                    var errorObj = new CdbErrorDTKeypathWrongKeyName(this, keyPath, entryName, "?");
                    throw new ConfigException(errorObj);
                }
                try
                {
                    // CreateSubKey opens the key for writing and creates any missing parent keys
                    // along the path.
                    var regKey = registryKey.CreateSubKey(fullKeyPath);
                    if (regKey != null)
                    {
                        if (newRegType == RegistryValueKind.DWord)
                        {
                            var uintVal = (uint) newValue;
                            // The shift gives 0x80000000, which is the point where a uint no
                            // longer fits a signed int. From there on the value is stored as
                            // uintVal minus 2^32 so that the DWORD keeps the same bit pattern, for
                            // example 0xFFFFFFFF is stored as -1.
                            if (uintVal >= Convert.ToUInt32(0x8000000000 >> 8))
                            {
                                regKey.SetValue(entryName, uintVal - 0x100000000, newRegType);
                            }
                            else
                            {
                                regKey.SetValue(entryName, uintVal, newRegType);
                            }
                        }
                        else
                        {
                            regKey.SetValue(entryName, newValue, newRegType);
                        }
                        regKey.Close();
                    }
                    else
                    {
                        var errorObj =
                            new CdbErrorSrcKeyPathNotValid(this, string.Empty, fullKeyPath,
                                                           "Der Vater-Schlüssel des zu setzenden Entries existiert nicht in der Windows-Registry");
                        throw new ConfigException(errorObj);
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods",
            MessageId = "System.Runtime.InteropServices.SafeHandle.DangerousGetHandle")]
        public string[] GetEntryNamesOptimized(string keyPath)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this, fullKeyPath))
            {
                string[] ret = new string[] { };
                try
                {
                    RegistryKey rk = null;

                    using (var dummy = new RegistryKeyTransaction(this, fullKeyPath, ref rk))
                    {
                        if (rk != null && Environment.OSVersion.Platform != PlatformID.Win32NT)
                        {
                            // Mono's registry has no native key handle for RegEnumValue; the
                            // managed enumeration gives the same names.
                            ret = rk.GetValueNames();
                        }
                        else if (rk != null)
                        {
                            // centralEntryNameBuffer is a single instance field, so concurrent
                            // calls on the same object would share the same buffer.
                            var valueNameStringBuilder = this.centralEntryNameBuffer;
                            var valueNameAllocatedLength = valueNameStringBuilder.Capacity;
                            // The raw handle is valid only while rk is open. The
                            // RegistryKeyTransaction using block keeps it alive for the whole
                            // loop.
                            var keyHandle = rk.Handle.DangerousGetHandle();
                            var entries = new ArrayList();
                            for (var i = 0; ; i++)
                            {
                                valueNameStringBuilder.Clear();

                                // RegEnumValue treats the length as in/out: it takes the buffer
                                // size and returns the name length. It must be reset to the
                                // capacity before every call, or a short name would shrink the
                                // limit for the next one.
                                valueNameAllocatedLength = valueNameStringBuilder.Capacity;

                                RegistryValueKind valueNameType = RegistryValueKind.Unknown;
                                int enumRes = NativeMethods.RegEnumValue(keyHandle, i, valueNameStringBuilder,
                                                                         ref valueNameAllocatedLength, IntPtr.Zero,
                                                                         ref valueNameType, IntPtr.Zero, IntPtr.Zero);

                                // RegEnumValue returns ERROR_MORE_DATA here when the name does not
                                // fit the buffer. The enumeration then retries the same index with
                                // a buffer that is GrowEntryNameLength characters larger than
                                // before, for example 100 then 612.
                                if (enumRes == 0xea)
                                {
                                    var newLength = valueNameStringBuilder.Capacity + GrowEntryNameLength;
                                    valueNameStringBuilder = new StringBuilder(newLength);
                                    // Decrementing before continue cancels the loop increment, so
                                    // the same value index is queried again with the larger
                                    // buffer.
                                    i--;
                                    continue;
                                }
                                if (enumRes == 0)
                                {
                                    entries.Add(valueNameStringBuilder.ToString());
                                    // avoid allocation - when not increased
                                    valueNameStringBuilder = this.centralEntryNameBuffer;
                                    valueNameAllocatedLength = valueNameStringBuilder.Capacity;
                                    continue;
                                }
                                // ERROR_NO_MORE_ITEMS ends the enumeration normally. Any other
                                // non-zero result that is not handled above also leaves the loop
                                // through this check, otherwise the loop would have no exit.
                                if (enumRes == 0x103 || enumRes == 0x3fa)
                                    break;
                            }
                            ret = (string[]) entries.ToArray(typeof (string));
                        }
                        else
                        {
                            ret = new string[] { };
                        }
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
                ConfigLog.SetMethodReturnValue(tracer, ret);
                return ret;
            }
        }

        public string[] GetEntryNames(string keyPath)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this,
                                                             fullKeyPath))
            {
                string[] ret;
                try
                {
                    var regKey = registryKey.OpenSubKey(fullKeyPath);
                    if (regKey != null)
                    {
                        // GetValueNames includes the default value as an empty name, which is
                        // removed here.
                        ret = regKey.GetValueNames().RemoveEmptyStrings();
                        regKey.Close();
                    }
                    else
                    {
                        ret = new string[] {};
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }

                ConfigLog.SetMethodReturnValue(tracer, ret);
                return ret;
            }
        }

        public Dictionary<string, object> GetEntries(string keyPath)
        {
            throw new NotSupportedException("Diese Methode steht im RegistryKontext aus Performancegründen nicht zur Verfügung");
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
            MessageId = "Torderel.ConfigDB.ConfigException")]
        public string GetKey(string keyPath)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this,fullKeyPath))
            {
                string ret = null;
                try
                {
                    RegistryKey rk = null;

                    using (var dummy = new RegistryKeyTransaction(this, fullKeyPath, ref rk))
                    {
                        if (rk != null)
                        {
                            try
                            {
                                // The key's default value is the one with an empty name. When it
                                // does not exist, the method returns null.
                                ret = (string) rk.GetValue(String.Empty);
                            }
                            catch (InvalidCastException)
                            {
                                var val = rk.GetValue(String.Empty);
                                var errorObj = new CdbErrorTypeMismatchNotSupported(this);
                                errorObj.AddAdditionalInfo("KeyPath", keyPath);
                                errorObj.AddAdditionalInfo("Value", String.Empty + (val != null ? val.ToString() : null));
                                errorObj.AddAdditionalInfo("Type", val != null ? val.GetType().ToString() : "<null>");
                                new ConfigException(errorObj);
                            }
                        }
                        else
                        {
                            var errorObj =
                                new CdbErrorSrcKeyPathNotValid(this, String.Empty, fullKeyPath,
                                                               "In der Windows-Registry existiert der Schlüssel nicht");
                            throw new ConfigException(errorObj);
                        }
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
                ConfigLog.SetMethodReturnValue(tracer, ret);
                return ret;
            }
        }

        public void SetKey(string keyPath, string keyValue)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this, fullKeyPath,keyValue))
            {
                try
                {
                    var regKey = registryKey.CreateSubKey(fullKeyPath);
                    if (regKey != null)
                    {
                        // A null keyValue removes the default value instead of writing an empty
                        // one.
                        if (keyValue != null)
                        {
                            regKey.SetValue(string.Empty, keyValue);
                        }
                        else
                        {
                            // This is the throwOnMissingValue argument. Deleting a default value
                            // that does not exist is not an error.
                            var subkeysShouldBeRemoved = false;
                            regKey.DeleteValue(string.Empty,subkeysShouldBeRemoved);
                        }
                        regKey.Close();
                    }
                    else
                    {
                        var errorObj =
                            new CdbErrorSrcKeyPathNotValid(this, string.Empty, keyPath,
                                                           "In der Windows-Registry existiert der Schlüssel nicht");
                        throw new ConfigException(errorObj);
                    }
                }
                catch (SystemException ex)
                {
                    var errorObj = new CdbErrorSrcKeyPathNotValid(this, string.Empty, keyPath, ex.Message);
                    var innerError = new CdbErrorFromException(this, ex);
                    errorObj.AddSubError(innerError);
                    throw new ConfigException(errorObj);
                }
            }
        }

        public string[] GetKeyNames(string keyPath)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this, fullKeyPath))
            {
                string[] ret;
                try
                {
                    using (var regKey = registryKey.OpenSubKey(fullKeyPath))
                    {
                        if (regKey != null)
                        {
                            try
                            {
                                ret = regKey.GetSubKeyNames();
                            }
                            catch (IOException)
                            {
                                // Das dauert aufgrund eines Bugs in .NET Framework ewig (siehe
                                // http://de.wikibooks.org/wiki/Anti-Pattern:_.NET:_Registrydatenbankzugriff)
                                System.Threading.Thread.Sleep(100);
                                ret = regKey.GetSubKeyNames();
                            }
                        }
                        else
                        {
                            ret = new string[] {};
                        }
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
                ConfigLog.SetMethodReturnValue(tracer, ret);
                return ret;
            }
        }

        public bool ExistsEntry(string keyPath, string entryName)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (ConfigLog.StartMethodTracing(this, fullKeyPath, entryName))
            {
                var ret = false;
                try
                {
                    var regKey = registryKey.OpenSubKey(fullKeyPath);
                    if (regKey != null)
                    {
                        if (regKey.GetValue(entryName) != null)
                        {
                            ret = true;
                        }
                        regKey.Close();
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Every failure, including access denied, is treated as "does not exist" and returns
        /// false.
        /// </summary>
        public bool ExistsKey(string keyPath)
        {

            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (ConfigLog.StartMethodTracing(this, fullKeyPath))
            {
                var ret = false;
                try
                {
                    RegistryKey rk = null;

                    using (var dummy = new RegistryKeyTransaction(this, fullKeyPath, ref rk))
                    {
                        if (rk != null)
                        {
                            ret = true;
                        }
                    }
                }
                catch
                {
                }

                return ret;
            }
        }

        public void DeleteEntry(string keyPath, string entryName)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (var tracer = ConfigLog.StartMethodTracing(this, fullKeyPath, entryName))
            {
                if (entryName == null)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, entryName);
                    throw new ConfigException(errorObj);
                }
                if (MaxNameLength < entryName.Length)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, entryName);
                    throw new ConfigException(errorObj);
                }
                try
                {
                    var regKey = registryKey.OpenSubKey(fullKeyPath, true);
                    if (regKey != null)
                    {
                        regKey.DeleteValue(entryName);
                        regKey.Close();
                    }
                    else
                    {
                        var errorObj =
                            new CdbErrorSrcKeyPathNotValid(this,
                                                           string.Empty, keyPath,
                                                           "Der Vater-Schlüssel des zu löschenden Entries existiert nicht in der Windows-Registry");
                        throw new ConfigException(errorObj);
                    }
                }
                catch (SystemException ex)
                {
                    var cdbErrorText = string.Format(CultureInfo.InvariantCulture,
                                                     "Registry: Unter Schlüssel=<{0},{1},{2},{3}> konnte Entry=<{4}> nicht gelöscht werden",
                                                     m_BaseKeyPath, registryKey,
                                                     this.RegHive, fullKeyPath, entryName);
                    var errorObj = new CdbErrorGeneralError(null, cdbErrorText);
                    var innerError = new CdbErrorFromException(this, ex);
                    errorObj.AddSubError(innerError);
                    throw new ConfigException(errorObj);
                }
            }
        }

        public void DeleteKey(string keyPath)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (ConfigLog.StartMethodTracing(this, fullKeyPath))
            {
                // The split works on the relative path. The parent is turned into a full path only
                // when it is opened, so the base path is never split.
                var modifKeyPath = keyPath;
                var keyNameToDelete = SeparateLastKeyNameFromKeyPath(ref modifKeyPath);
                try
                {
                    // The parent is opened writable because DeleteSubKeyTree needs write access to
                    // the key that holds the subtree.
                    var regKey = registryKey.OpenSubKey(GetFullKeyPath(modifKeyPath), true);
                    if (regKey != null)
                    {
                        regKey.DeleteSubKeyTree(keyNameToDelete);
                        regKey.Close();
                    }
                    else
                    {
                        var errorObj =
                            new CdbErrorSrcKeyPathNotValid(this, string.Empty, keyPath,
                                                           "Der zu löschende Schlüssel existiert nicht in der Windows-Registry");
                        throw new ConfigException(errorObj);
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
                
            }
        }

        /// <summary>
        /// Renames by reading the old value, deleting it and writing the new one. The name check
        /// applies only to newName.
        /// </summary>
        public void RenameEntry(string keyPath, string oldName, string newName)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (ConfigLog.StartMethodTracing(this, fullKeyPath, oldName, newName))
            {
                if (newName == null)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, newName);
                    throw new ConfigException(errorObj);
                }
                if (MaxNameLength < newName.Length)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, newName);
                    throw new ConfigException(errorObj);
                }
                try
                {
                    var regKey = registryKey.OpenSubKey(fullKeyPath, true);
                    if (regKey != null)
                    {
                        var newVal = regKey.GetValue(newName);
                        // An existing target is never overwritten. It is reported as an error and
                        // the old value is left alone.
                        if (newVal == null)
                        {
                            var val = regKey.GetValue(oldName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                            if (val != null)
                            {
                                var valKind = regKey.GetValueKind(oldName);
                                regKey.DeleteValue(oldName);
                                // The value is read unexpanded and written back with the kind it
                                // was read with.
                                regKey.SetValue(newName, val, valKind);
                            }
                            else
                            {
                                var errorObj =
                                    new CdbErrorNoSuchEntry(this, string.Empty, fullKeyPath, oldName);
                                throw new ConfigException(errorObj);
                            }
                        }
                        else
                        {
                            var errorObj =
                                new CdbErrorValueExists(this, fullKeyPath, newName);
                            throw new ConfigException(errorObj);
                        }
                        regKey.Close();
                    }
                    else
                    {
                        var errorObj =
                            new CdbErrorSrcKeyPathNotValid(this, string.Empty, fullKeyPath,
                                                           "Der Vater-Schlüssel des umzubenennenden Entries existiert nicht in der Windows-Registry");
                        throw new ConfigException(errorObj);
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
            }
        }

        /// <summary>
        /// Moves a key by copying its subtree under the new name and then deleting the old key. If
        /// the target already exists the method throws and changes nothing.
        /// </summary>
        public void RenameKey(string keyPath, string newKeyPath)
        {
            var fullKeyPath = this.GetFullKeyPath(keyPath);
            using (ConfigLog.StartMethodTracing(this, fullKeyPath, newKeyPath))
            {
                if (newKeyPath == null)
                {
                    var errorObj = new CdbErrorSrcEntryNameInvalid(this, newKeyPath);
                    throw new ConfigException(errorObj);
                }
                if (MaxNameLength < newKeyPath.Length)
                {
                    var errorObj = new CdbErrorDTKeypathWrongKeyName(this, newKeyPath, "?", "?");
                    throw new ConfigException(errorObj);
                }
                try
                {
                    // The target path is resolved under the base path and tested first. An
                    // existing target is reported as not empty.
                    var newRegKeyTest = registryKey.OpenSubKey(GetFullKeyPath(newKeyPath), true);
                    if (newRegKeyTest != null)
                    {
                        var errorObj = new CdbErrorKeyNotEmpty(this, "", fullKeyPath);
                        newRegKeyTest.Close();
                        throw new ConfigException(errorObj);
                    }
                    else
                    {
                        var baseRegKey = registryKey.OpenSubKey(fullKeyPath, true);
                        if (baseRegKey != null)
                        {
                            var copyKeyPath = keyPath;
                            var lastSubKey = SeparateLastKeyNameFromKeyPath(ref copyKeyPath);
                            // Both the old and the new names are created under the old key's
                            // parent. The parent part of newKeyPath is ignored, so only its last
                            // segment counts.
                            var fatherRegKey = registryKey.OpenSubKey(GetFullKeyPath(copyKeyPath), true);
                            copyKeyPath = newKeyPath;
                            var newLastSubKey = SeparateLastKeyNameFromKeyPath(ref copyKeyPath);
                            var newRegKey = fatherRegKey.CreateSubKey(newLastSubKey);
                            CopySubTree(baseRegKey, newRegKey);
                            baseRegKey.Close();
                            // The delete happens after the copy, so a failed copy leaves the
                            // original key in place.
                            fatherRegKey.DeleteSubKeyTree(lastSubKey);
                            fatherRegKey.Close();
                            newRegKey.Close();
                        }
                        else
                        {
                            var errorObj =
                                new CdbErrorSrcKeyPathNotValid(this, string.Empty, GetFullKeyPath(keyPath),
                                                               "Der umzubenennende Schlüssel existiert nicht in der Windows-Registry");
                            throw new ConfigException(errorObj);
                        }
                    }
                }
                catch (SystemException ex)
                {
                    throw InternalError(ex);
                }
            }
        }

        /// <summary>
        /// Splits off the last path segment and returns it, leaving the parent path in keyPath. For
        /// example "A\B\C" returns "C" and leaves "A\B". A path with one segment leaves an empty
        /// parent.
        /// </summary>
        private string SeparateLastKeyNameFromKeyPath(ref string keyPath)
        {
            using (var tracer = ConfigLog.StartMethodTracing(this, keyPath))
            {
                var fatherPath = "";
                var pathKeyNames = keyPath.Split('\\');
                for (var i = 0; i < pathKeyNames.Length - 1; i++)
                {
                    if (i == 0)
                    {
                        fatherPath = pathKeyNames[i];
                    }
                    else
                    {
                        fatherPath = fatherPath + "\\" + pathKeyNames[i];
                    }
                }
                keyPath = fatherPath;
                return pathKeyNames[pathKeyNames.Length - 1];
            }
        }

        /// <summary>
        /// Copies subkeys recursively first and then the values of this level. Values are read
        /// unexpanded and written with the kind of the source value.
        /// </summary>
        private void CopySubTree(RegistryKey rkSource, RegistryKey rkDestination)
        {
            using (ConfigLog.StartMethodTracing(this, rkSource, rkDestination))
            {
                var valNames = rkSource.GetSubKeyNames();
                foreach (var valueName in valNames)
                {
                    var subRkSource = rkSource.OpenSubKey(valueName);
                    var subRkDestination = rkDestination.CreateSubKey(valueName);
                    this.CopySubTree(subRkSource, subRkDestination);
                    subRkSource.Close();
                    subRkDestination.Close();
                }
                var entryNames = rkSource.GetValueNames();
                foreach (var name in entryNames)
                {
                    var val = rkSource.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                    rkDestination.SetValue(name, val, rkSource.GetValueKind(name));
                }
            }
        }

        #endregion

        #region ILowLevelRegistryTransacted

        bool ILowLevelRegistryTransacted.IsTransacted
        {
            get { return this.transactionMode; }
        }

        /// <summary>
        /// Opens one key read-only and keeps it for later reads until CloseTransaction. It returns
        /// false and does not enter transaction mode if the key does not exist. Calling it again
        /// inside an open transaction throws.
        /// </summary>
        bool ILowLevelRegistryTransacted.StartTransaction(string keyPath)
        {
            if (this.transactionMode)
            {
                throw new InvalidOperationException(
                    "Aufruf von StartTransaction innerhalb einer bereits laufenden Transaktion nicht erlaubt.");
            }
            var ret = false;

            // A key left over from an earlier transaction is released before a new one is opened.
            if (this.transactedRegistryKey != null)
            {
                this.transactedRegistryKey.Close();
            }
            this.transactedRegistryKey = null;

            var rk = registryKey.OpenSubKey(this.GetFullKeyPath(keyPath));
            if (rk != null)
            {
                this.transactedRegistryKey = rk;
                this.transactionMode = true;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Closes the kept key and leaves transaction mode. Calling it when no transaction is open
        /// does nothing.
        /// </summary>
        void ILowLevelRegistryTransacted.CloseTransaction()
        {
            if (this.transactionMode == false)
                return;

            if (this.transactedRegistryKey != null)
            {
                this.transactedRegistryKey.Close();
            }
            this.transactedRegistryKey = null;

            this.transactionMode = false;
        }

        private bool transactionMode = false;
        private RegistryKey transactedRegistryKey = null;
        private RegistryKey internalRegistryKey = null;

        /// <summary>
        /// A using scope around StartTransaction and CloseTransaction. If the key did not open,
        /// Dispose finds no transaction and does nothing.
        /// </summary>
        public class TransactedLowLevelRegistry : IDisposable
        {
            private ILowLevelRegistryTransacted lowLevelRegistryTransaction;

            public TransactedLowLevelRegistry(
                ILowLevelRegistryTransacted lowLevelRegistryTransaction, string keyPath)
            {
                this.lowLevelRegistryTransaction = lowLevelRegistryTransaction;
                this.lowLevelRegistryTransaction.StartTransaction(keyPath);
            }

            public void Dispose()
            {
                if (lowLevelRegistryTransaction.IsTransacted)
                {
                    lowLevelRegistryTransaction.CloseTransaction();
                }
            }
        }

        #endregion

        #region ILowLevelRegistryTransacted Interfaces

        /// <summary>
        /// Outside transaction mode this opens the requested path. Inside a transaction it returns
        /// the one key opened at StartTransaction and ignores fullKeyPath, so every transacted read
        /// sees that same key.
        /// </summary>
        RegistryKey ILowLevelRegistryTransacted.StartInternalTransaction(string fullKeyPath)
        {
            RegistryKey rk = null;
            if (!this.transactionMode)
            {
                rk = registryKey.OpenSubKey(fullKeyPath);
                this.internalRegistryKey = rk;
            }
            else
            {
                rk = this.transactedRegistryKey;
            }
            return rk;
        }

        /// <summary>
        /// Outside a transaction this closes the subkey returned by StartInternalTransaction.
        /// Inside a transaction nothing is closed, so the shared key
        /// stays open until CloseTransaction.
        /// </summary>
        void ILowLevelRegistryTransacted.CloseInternalTransaction()
        {
            if (!this.transactionMode && this.internalRegistryKey != null)
            {
                this.internalRegistryKey.Close();
                this.internalRegistryKey = null;
            }
        }

        /// <summary>
        /// Pairs StartInternalTransaction with CloseInternalTransaction so that every read path
        /// releases in the same way. rk is passed as a ref parameter so that the caller receives
        /// the key from the constructor.
        /// </summary>
        internal class RegistryKeyTransaction : IDisposable
        {
            private ILowLevelRegistryTransacted lowLevelRegistryTransaction;

            public RegistryKeyTransaction(
                ILowLevelRegistryTransacted lowLevelRegistryTransaction, string fullKeyPath, ref RegistryKey rk)
            {
                this.lowLevelRegistryTransaction = lowLevelRegistryTransaction;
                rk = lowLevelRegistryTransaction.StartInternalTransaction(fullKeyPath);
            }

            public void Dispose()
            {
                lowLevelRegistryTransaction.CloseInternalTransaction();
            }
        }

        #endregion

        /// <summary>
        /// Wraps the exception into structured error objects but returns the original exception.
        /// Callers therefore rethrow the SystemException itself.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "e")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
            MessageId = "Torderel.ConfigDB.ConfigException")]
        private Exception InternalError(Exception ex)
        {
            var errorObj = new CdbErrorInternalError(this);
            var innerError = new CdbErrorFromException(this, ex);
            errorObj.AddSubError(innerError);
            new ConfigException(errorObj);
            return ex;
        }
    }
}
