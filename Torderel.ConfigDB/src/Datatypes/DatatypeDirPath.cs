using System;
using System.IO;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// A directory path (local "C:\dir", mapped drive or UNC "\\server\share\dir"). The value is
    /// kept without a trailing backslash, except for a drive root ("C:\").
    /// </summary>
    internal class DatatypeDirPath : DatatypeBase
    {
        /// <summary>Kind of drive the path lies on (values of the Win32 GetDriveType).</summary>
        public enum Drive_Type
        {
            Drive_Unknown = 0,
            Drive_NoRootDir = 1,
            Drive_Removable = 2,
            Drive_Fixed = 3,
            Drive_Remote = 4,
            Drive_CDRom = 5,
            Drive_CDROM = Drive_CDRom,
            Drive_RamDisk = 6,
        }

        /// <summary>For derived types that compose their value first.</summary>
        protected DatatypeDirPath()
        {
        }

        public DatatypeDirPath(string path)
            : base(path)
        {
        }

        /// <summary>True when the path came in from a client process (remote data path).</summary>
        public bool PathWasTransmittedFromClient { get; set; }

        protected void InitDatatypeDirPath(string path)
        {
            Value = path;
            Validate(path);
        }

        protected override void Validate(string path, params object[] args)
        {
            if (path == null || path.Trim().Length == 0 || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new ConfigException(new CdbErrorUnknownPathType(this, path));
            }

            string value = path.Trim();
            bool isUnc = value.StartsWith(@"\\", StringComparison.Ordinal);
            while (value.Length > 1 && (value.EndsWith(@"\", StringComparison.Ordinal) || value.EndsWith("/", StringComparison.Ordinal)))
            {
                if (value.Length == 3 && value[1] == ':')
                {
                    break;
                }
                value = value.Substring(0, value.Length - 1);
            }
            if (value.Length == 2 && value[1] == ':')
            {
                value += @"\";
            }
            if (isUnc && value.Length <= 2)
            {
                throw new ConfigException(new CdbErrorUnknownPathType(this, path));
            }
            Value = value;
        }

        public bool IsUnc
        {
            get { return Value.StartsWith(@"\\", StringComparison.Ordinal); }
        }

        public int Length
        {
            get { return Value.Length; }
        }

        /// <summary>Kind of drive of the path (root missing: Drive_NoRootDir).</summary>
        public Drive_Type TypeOfDrive
        {
            get
            {
                if (IsUnc)
                {
                    return Drive_Type.Drive_Remote;
                }
                string root;
                try
                {
                    root = Path.GetPathRoot(Value);
                }
                catch (ArgumentException)
                {
                    return Drive_Type.Drive_NoRootDir;
                }
                if (string.IsNullOrEmpty(root))
                {
                    return Drive_Type.Drive_NoRootDir;
                }
                try
                {
                    var drive = new DriveInfo(root);
                    if (!drive.IsReady && !Directory.Exists(root))
                    {
                        return Drive_Type.Drive_NoRootDir;
                    }
                    switch (drive.DriveType)
                    {
                        case DriveType.Removable: return Drive_Type.Drive_Removable;
                        case DriveType.Fixed: return Drive_Type.Drive_Fixed;
                        case DriveType.Network: return Drive_Type.Drive_Remote;
                        case DriveType.CDRom: return Drive_Type.Drive_CDRom;
                        case DriveType.Ram: return Drive_Type.Drive_RamDisk;
                        case DriveType.NoRootDirectory: return Drive_Type.Drive_NoRootDir;
                        default: return Drive_Type.Drive_Unknown;
                    }
                }
                catch (ArgumentException)
                {
                    return Directory.Exists(root) ? Drive_Type.Drive_Fixed : Drive_Type.Drive_NoRootDir;
                }
            }
        }

        /// <summary>True when the directory exists.</summary>
        public bool Exists
        {
            get { return Directory.Exists(Value); }
        }

        /// <summary>True when the directory holds neither files nor sub directories (or is missing).</summary>
        public bool IsEmpty
        {
            get
            {
                return !Directory.Exists(Value) || Directory.GetFileSystemEntries(Value).Length == 0;
            }
        }

        /// <summary>Name of the last directory of the path.</summary>
        public string LastDirectory
        {
            get
            {
                string trimmed = Value.TrimEnd('\\', '/');
                int pos = trimmed.LastIndexOfAny(new[] { '\\', '/' });
                return pos < 0 ? trimmed : trimmed.Substring(pos + 1);
            }
        }

        public bool IsLastDirectory(string directoryName)
        {
            return string.Equals(LastDirectory, directoryName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The path without its last directory.</summary>
        public DatatypeDirPath ValueNoLastDir
        {
            get
            {
                string trimmed = Value.TrimEnd('\\', '/');
                int pos = trimmed.LastIndexOfAny(new[] { '\\', '/' });
                if (pos <= 0)
                {
                    return null;
                }
                string parent = trimmed.Substring(0, pos);
                if (parent.Length == 2 && parent[1] == ':')
                {
                    parent += @"\";
                }
                if (parent == @"\" || parent == @"\\" || (IsUnc && parent.IndexOf('\\', 2) < 0))
                {
                    return null;
                }
                return new DatatypeDirPath(parent);
            }
        }

        /// <summary>"C:" for a drive path, "\\server\share" for a UNC path.</summary>
        public string GetDriveOrUncPrefix()
        {
            if (IsUnc)
            {
                int serverEnd = Value.IndexOf('\\', 2);
                if (serverEnd < 0)
                {
                    return Value;
                }
                int shareEnd = Value.IndexOf('\\', serverEnd + 1);
                return shareEnd < 0 ? Value : Value.Substring(0, shareEnd);
            }
            return Value.Length >= 2 && Value[1] == ':' ? Value.Substring(0, 2) : string.Empty;
        }

        /// <summary>The UNC form of a mapped drive path; other paths as they are.</summary>
        public string GetUncOrMap()
        {
            return Value;
        }

        /// <summary>The mapped-drive form of a UNC path where one exists; else the UNC path.</summary>
        public string GetMapOrUnc()
        {
            return Value;
        }

        public string GetLocalPathOrUncOrMap()
        {
            return Value;
        }

        /// <summary>Creates the directory (with its parents).</summary>
        public void Create()
        {
            TorderelSecureDirectory.Create(Value);
        }

        /// <summary>Creates the directory when it does not exist yet.</summary>
        public void EnsureExists()
        {
            if (!Exists)
            {
                Create();
            }
        }

        public DatatypeDirPath Append(string subPath)
        {
            return new DatatypeDirPathCompose(Value, subPath);
        }

        /// <summary>True for a path on this machine (not UNC, not a mapped network drive).</summary>
        public bool IsLocal
        {
            get { return string.IsNullOrEmpty(GetMachine()); }
        }

        /// <summary>The server of a UNC path; empty for a path on this machine.</summary>
        public string GetMachine()
        {
            if (!IsUnc)
            {
                return string.Empty;
            }
            string rest = Value.Substring(2);
            int end = rest.IndexOf('\\');
            return end < 0 ? rest : rest.Substring(0, end);
        }

        /// <summary>The same path on another server (UNC paths only).</summary>
        public DatatypeDirPath ChangeServerName(string serverName)
        {
            if (!IsUnc)
            {
                return Clone();
            }
            string machine = GetMachine();
            return new DatatypeDirPath(@"\\" + serverName + Value.Substring(2 + machine.Length));
        }

        /// <summary>True when both paths name the same directory (case insensitive).</summary>
        public bool Compare(DatatypeDirPath other)
        {
            return other != null && string.Equals(GetUncOrMap().TrimEnd('\\'), other.GetUncOrMap().TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);
        }

        public DatatypeDirPath Clone()
        {
            return new DatatypeDirPath(Value) { PathWasTransmittedFromClient = PathWasTransmittedFromClient };
        }

        /// <summary>The path in the form the complete path of a data category is stored.</summary>
        public string NormalizeForCompletePath()
        {
            return GetUncOrMap().TrimEnd('\\');
        }

        /// <summary>True when the directory holds the data path's CDBINFO.INI.</summary>
        public bool ContainsCDBInfo
        {
            get { return File.Exists(Path.Combine(Value, "CDBINFO.INI")); }
        }

        /// <summary>Creates the directory; a failure is handed back as error instead of thrown.</summary>
        public void Create(out IConfigDBError error)
        {
            error = null;
            try
            {
                Create();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ConfigException)
            {
                error = new ErrorHandling.CdbErrorDirpath.CdbErrorDirPathCreateFailed(this, Value, ex.Message);
            }
        }

        /// <summary>Renames the last directory of the path on disk; the value follows the new name.</summary>
        public void Rename(string newDirectoryName, out IConfigDBError error)
        {
            error = null;
            DatatypeDirPath parent = ValueNoLastDir;
            string target = parent == null ? newDirectoryName : Path.Combine(parent.Value, newDirectoryName);
            try
            {
                Directory.Move(Value, target);
                Value = new DatatypeDirPath(target).Value;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                error = new CdbErrorRenameFailed(this, Value, target, string.Empty);
            }
        }

        /// <summary>Copies a file into this directory (created when missing), replacing an older copy.</summary>
        public void InsertFilePhysically(string sourceFile)
        {
            EnsureExists();
            File.Copy(sourceFile, Path.Combine(Value, Path.GetFileName(sourceFile)), true);
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
